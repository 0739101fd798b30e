using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;
using GarneRen.General.Entidades.WebUtils.Reportes;
using GarneRen.WebUtils.Entidades.Parametros.General;

namespace ASP
{
    /// <summary>
    /// Reportes del usuario (WebUtilsReporte/ObtenerReportes): cada uno con la vista _Reporte.
    /// </summary>
    [PageVirtualPath("~/Views/General/_Reportes.cshtml")]
    public class _Views_General__Reportes_cshtml : WebViewPage<ParametrosVistaParcialReportes>
    {
        public override void Execute()
        {
            if (Model.Reportes.Count == 0)
            {
                WriteLiteral("<div style=\"text-align:center;font-size:15px;color:#979797;margin-top:50px\">No tiene reportes</div>\r\n");
                return;
            }

            foreach (WebUtilsReporte Reporte in Model.Reportes)
            {
                Write(Html.Partial("~/Views/General/_Reporte.cshtml", new ParametrosVistaParcialReporte
                {
                    Reporte = Reporte,
                    TiposElementos = Model.TiposElementos,
                    UsuariosEncontrados = Model.UsuariosEncontrados
                }));
            }
        }
    }
}
