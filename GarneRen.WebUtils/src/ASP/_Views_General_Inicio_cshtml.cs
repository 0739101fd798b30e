using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;

namespace ASP
{
    /// <summary>
    /// Página de inicio (InicioController.Index): los reportes del usuario (WebUtilsReporte/ObtenerReportes).
    /// </summary>
    [PageVirtualPath("~/Views/General/Inicio.cshtml")]
    public class _Views_General_Inicio_cshtml : WebViewPage<dynamic>
    {
        public override void Execute()
        {
            ViewBag.Title = "Inicio";
            WriteLiteral("<div id=\"divWebUtilsInicio\">\r\n");
            Write(Html.Action("ObtenerReportes", "WebUtilsReporte"));
            WriteLiteral("</div>\r\n");
        }
    }
}
