/*
 * Options for a file selection control, including the accepted file types and a MaxLimit value;
 * ObtenerAcceptInputTiposArchivo turns the type list into an accept string.
 */
using GarneRen.WebUtils.Entidades.Enums;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialSeleccionArchivos
    {
        public string ID { get; set; }
        public TipoBotonSeleccionArchivosEnum TipoBoton { get; set; }
        public string TextoSeleccionArchivos { get; set; }
        public string TextoArchivosSeleccionados { get; set; }
        public bool Multiple { get; set; }
        public List<TipoArchivoEnum> TiposArchivo { get; set; }
        public long MaxLimit { get; set; }
        public string OnChange { get; set; }

        public ParametrosVistaParcialSeleccionArchivos()
        {
            OnChange = "";
        }

        /// <summary>
        /// Joins each type's enum name with a leading dot, comma-separated with no spaces; for
        /// members named A and B it returns ".A,.B", and a null or empty list gives an empty
        /// string.
        /// </summary>
        public string ObtenerAcceptInputTiposArchivo()
        {
            var resultado = "";
            if (TiposArchivo != null)
            {
                foreach (var tipo in TiposArchivo)
                {
                    // The still-empty result marks the first item, so no comma comes before it.
                    if (resultado != "")
                    {
                        resultado += ",";
                    }
                    resultado += "." + tipo;
                }
            }
            return resultado;
        }
    }
}
