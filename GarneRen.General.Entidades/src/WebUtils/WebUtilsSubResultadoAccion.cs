/*
 * Holds the outcome of one step within a WebUtilsResultadoAccion, with the same fields except the
 * nested sub-result list.
 */
using GarneRen.General.Entidades.WebUtils.Enums;


namespace GarneRen.General.Entidades.WebUtils
{
    public class WebUtilsSubResultadoAccion
    {
        public CodigoResultadoAccionEnum? CodigoResultado { get; set; }
        public int CodigoResultadoAplicacion { get; set; }
        public string Mensaje { get; set; }
        public object Resultado { get; set; }
    }
}
