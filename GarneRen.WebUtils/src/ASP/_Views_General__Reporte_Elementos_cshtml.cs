using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.General.Entidades.WebUtils.Reportes;
using GarneRen.WebUtils.Entidades.Parametros.General;

namespace ASP
{
    /// <summary>
    /// Elementos de un reporte (vista _Reporte): nombre de cada elemento y su cantidad.
    /// </summary>
    [PageVirtualPath("~/Views/General/_Reporte_Elementos.cshtml")]
    public class _Views_General__Reporte_Elementos_cshtml : WebViewPage<ParametrosVistaParcialReporteElementos>
    {
        public override void Execute()
        {
            WriteLiteral("<table id=\"tblReporteElementos");
            Write(Model.ID);
            WriteLiteral("\" style=\"width:100%\">\r\n");
            foreach (WebUtilsElementoReporte Elemento in Model.Elementos)
            {
                WriteLiteral("    <tr><td>");
                Write(Elemento.ObtenerNombre(Model.UsuariosEncontrados));
                WriteLiteral("</td><td style=\"text-align:right\">");
                Write(Elemento.Cantidad);
                WriteLiteral("</td></tr>\r\n");
            }
            WriteLiteral("</table>\r\n");
        }
    }
}
