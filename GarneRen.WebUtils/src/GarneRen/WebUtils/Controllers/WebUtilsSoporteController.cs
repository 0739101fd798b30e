/*
 * Builds the support page by wrapping the support reports in the partial-view parameters that the
 * page embeds, then rendering the full view with them.
 */
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Entidades.Parametros.General;
using GarneRen.WebUtils.Entidades.Parametros.Vistas.General;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsSoporteController : WebUtilsBaseUtilidadesController
    {
        public ActionResult Soporte()
        {
            ParametrosVistaSoporte ParametrosVista = new ParametrosVistaSoporte();
            // Only Reportes is filled here; TiposElementos keeps its default value.
            ParametrosVistaParcialReportes ParametrosVistaParcialReportes = new ParametrosVistaParcialReportes();
            ParametrosVistaParcialReportes.Reportes = ReporteUtils.ObtenerReportesSoporte();
            ParametrosVista.ParametrosVistaParcialReportes = ParametrosVistaParcialReportes;
            return base.View("~/Views/General/Soporte.cshtml", ParametrosVista);
        }
    }
}
