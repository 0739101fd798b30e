/*
 * Holds per-row state for a list. It covers error and warning flags with their messages, which
 * actions the row allows, per-property display settings, navigation targets and the tags of
 * buttons to hide. WebUtilsListaObjeto owns one as DatosFila, and ProcesarDatosFila rebuilds it.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.WebUtils
{
    public class WebUtilsListaDatosFila
    {
        public bool Error { get; set; }
        public bool Advertencia { get; set; }
        public ParametrosDiseño Diseño { get; set; }
        public List<string> Errores { get; set; }
        public bool Eliminable { get; set; }
        public bool Modificable { get; set; }
        public bool Visualizable { get; set; }
        public bool Descargable { get; set; }
        public bool Compartible { get; set; }
        public bool Seleccionado { get; set; }
        public bool Clickeable { get; set; }
        public List<WebUtilsListaPropiedadObjeto> Propiedades { get; set; }
        public string RutaNavegacion { get; set; }
        public string RutaNavegacionID { get; set; }

        public string OnClickDescargar { get; set; }

        public List<string> BotonesTagEsconder { get; set; }

        /// <summary>
        /// Rows allow delete, modify, view, download and share by default. Seleccionado,
        /// Clickeable, Error and Advertencia start false and Diseño stays null. The lists start
        /// empty so callers can Add without null checks.
        /// </summary>
        public WebUtilsListaDatosFila()
        {
            Errores = new List<string>();
            Eliminable = true;
            Modificable = true;
            Visualizable = true;
            Descargable = true;
            Compartible = true;
            Propiedades = new List<WebUtilsListaPropiedadObjeto>();
            BotonesTagEsconder = new List<string>();
        }
    }
}
