/*
 * Reports the outcome of an action: an optional result code, an application-level code, a message,
 * any result object, and a list of sub-results. The constructor starts SubResultados empty so
 * items can be added directly.
 */
using GarneRen.General.Entidades.WebUtils.Enums;

using System.Collections.Generic;

namespace GarneRen.General.Entidades.WebUtils
{
    public class WebUtilsResultadoAccion
    {
        public CodigoResultadoAccionEnum? CodigoResultado { get; set; }
        public int CodigoResultadoAplicacion { get; set; }
        public string Mensaje { get; set; }
        public object Resultado { get; set; }
        public List<WebUtilsSubResultadoAccion> SubResultados { get; set; }

        public WebUtilsResultadoAccion()
        {
            SubResultados = new List<WebUtilsSubResultadoAccion>();
        }
    }
}
