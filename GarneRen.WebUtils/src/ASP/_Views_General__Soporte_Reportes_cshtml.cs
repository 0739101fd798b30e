using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.General.Entidades.WebUtils.Reportes;
using GarneRen.WebUtils.Entidades.Parametros.General;

namespace ASP
{
    /// <summary>
    /// Reportes de soporte (WebUtilsReporte/ObtenerReportesSoporte_Vista): tabla con su estado de procesamiento.
    /// </summary>
    [PageVirtualPath("~/Views/General/_Soporte_Reportes.cshtml")]
    public class _Views_General__Soporte_Reportes_cshtml : WebViewPage<ParametrosVistaParcialReportes>
    {
        public override void Execute()
        {
            WriteLiteral("<table class=\"WebUtilsSoporteReportes\" style=\"width:100%\">\r\n    <tr><th>ID</th><th>Nombre</th><th>Stored procedure</th><th>Procesar</th><th>Último procesamiento</th></tr>\r\n");
            foreach (WebUtilsReporte Reporte in Model.Reportes)
            {
                WriteLiteral("    <tr><td>");
                Write(Reporte.ID);
                WriteLiteral("</td><td>");
                Write(Reporte.Nombre);
                WriteLiteral("</td><td>");
                Write(Reporte.StoredProcedure);
                WriteLiteral("</td><td>");
                Write(Reporte.Procesar ? "Si" : "No");
                WriteLiteral("</td><td>");
                Write(Reporte.FechaFinUltimoProcesamiento);
                WriteLiteral("</td></tr>\r\n");
            }
            WriteLiteral("</table>\r\n");
        }
    }
}
