/*
 * Holds a status value for display: an int ID, icon, text, icon and text colors, and an optional
 * progress bar percentage with its label. ToString returns just the text.
 */
namespace GarneRen.General.Entidades.WebUtils
{
    public class WebUtilsListaCampoEstado
    {
        public int ID { get; set; }
        public string IconoFontAwesome { get; set; }
        public string Texto { get; set; }
        public string ColorHexadecimalIcono { get; set; }
        public string ColorHexadecimalTexto { get; set; }

        public double? BarraProgreso_Porcentaje { get; set; }
        public string BarraProgreso_Texto { get; set; }

        public override string ToString()
        {
            return Texto;
        }
    }
}
