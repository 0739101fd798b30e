/*
 * Keeps Font Awesome CSS class strings for status icons and maps them to IconType names and hex
 * colours. ObtenerIconoValidacion chooses between two of the constants. ObtenerColorHexadecimal
 * compares against those same constants, so the icon it returns also gets a colour.
 * ObtenerCodigoFontAwesome and ObtenerIconoFontAwesome convert an IconType to and from its member
 * name, so one's output feeds the other.
 */
using GarneRen.FontAwesome;

namespace GarneRen.General
{
    public static class FontAwesomeUtils
    {
        public const string IconoPendiente = "fa-solid fa-clock";
        public const string IconoCargando = "fas fa-spinner fa-spin";
        public const string IconoFinalizado = "fa-solid fa-check";
        public const string IconoFinalizadoCirculo = "fa-solid fa-circle-check";
        public const string IconoError = "fa-solid fa-circle-exclamation";
        public const string IconoDescargar = "fa-solid fa-download";
        public const string IconoFirmar = "fa-solid fa-pen-nib";
        public const string IconoAdvertencia = "fa-solid fa-triangle-exclamation";

        /// <summary>
        /// A valid result gets the check circle and an invalid one gets the exclamation circle;
        /// both have colours, so true gives "#07ad4c" and false gives "#ad1a07".
        /// </summary>
        public static string ObtenerIconoValidacion(bool Valido)
        {
            if (Valido)
            {
                return FontAwesomeUtils.IconoFinalizadoCirculo;
            }
            return FontAwesomeUtils.IconoError;
        }

        /// <summary>
        /// Obtener el Codigo de FontAwesome del icono
        /// </summary>
        /// <param name="Icono">El Icono</param>
        /// <returns>El codigo</returns>
        public static string ObtenerCodigoFontAwesome(IconType Icono)
        {
            // Enum.GetName returns null for a value that is not a defined IconType member.
            return System.Enum.GetName(typeof(IconType), Icono);
        }

        /// <summary>
        /// Obtener el icono de FontAwesome desde su codigo
        /// </summary>
        /// <param name="Codigo">El codigo del icono</param>
        /// <returns>El icono</returns>
        public static IconType ObtenerIconoFontAwesome(string Codigo)
        {
            // Enum.Parse is case-sensitive here and throws on a null, empty or unknown name; a
            // numeric string such as "3" is also accepted.
            return (IconType)System.Enum.Parse(typeof(IconType), Codigo);
        }

        /// <summary>
        /// Devuelve un valor de color en formato HEX, de  acuerdo a un icono de font awesome
        /// </summary>
        /// <param name="IconoFontAwesome">Codigo de icono</param>
        /// <returns>El color a usar</returns>
        public static string ObtenerColorHexadecimal(string IconoFontAwesome)
        {
            // The comparisons are exact and case-sensitive, so "fa-solid fa-folder" does not match
            // "fas fa-folder". IconoPendiente, IconoCargando, IconoDescargar, IconoFirmar, null
            // and any string not listed below fall through to black.
            if (IconoFontAwesome == "fas fa-folder")
            {
                return "#7ba2c9";
            }
            //PDF
            else if (IconoFontAwesome == "fas fa-file-pdf")
            {
                return "#b82a2a";
            }
            //DOC
            else if (IconoFontAwesome == "fas fa-file-word")
            {
                return "#0d61b5";
            }
            //XLS
            else if (IconoFontAwesome == "fas fa-file-excel")
            {
                return "#1dad22";
            }
            //Imagenes
            else if (IconoFontAwesome == "fas fa-file-image")
            {
                return "#986eba";
            }
            else if (IconoFontAwesome == "fa-solid fa-share-nodes")
            {
                return "#9b7fb5";
            }
            else if (IconoFontAwesome == "fa-solid fa-info")
            {
                return "#39913f";
            }
            else if (IconoFontAwesome == FontAwesomeUtils.IconoAdvertencia)
            {
                return "#ba6b16";
            }
            else if (IconoFontAwesome == FontAwesomeUtils.IconoFinalizado)
            {
                // Both completed icons, with and without the circle, share this green.
                return "#07ad4c";
            }
            else if (IconoFontAwesome == FontAwesomeUtils.IconoFinalizadoCirculo)
            {
                return "#07ad4c";
            }
            else if (IconoFontAwesome == FontAwesomeUtils.IconoError)
            {
                return "#ad1a07";
            }

            else
            {
                return "#000000";
            }
        }
    }
}
