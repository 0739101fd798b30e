/*
 * Data for the dispatch detail view: the dispatch, the window div, the script that loads it and a
 * Local flag.
 */
using GarneRen.General.Entidades.Despacho;

namespace GarneRen.WebUtils.Entidades.Parametros.Despacho
{
    public class ParametrosVistaParcialDetalleDespacho
    {
        public UtilidadesDespacho Despacho { get; set; }
        public string divVentana { get; set; }
        public string JavascriptCargarDespacho { get; set; }
        public bool Local { get; set; }
    }
}
