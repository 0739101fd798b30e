using System.Web.Mvc;
using System.Web.WebPages;

namespace ASP
{
    /// <summary>
    /// Botón de un ícono de Google (Material Icons) sin modelo: lo describen los ViewData que pasan las vistas (ID,
    /// ClaseGoogleIcons, SizeIcono, Color, Tooltip y OnClick, que se ejecuta al hacerle clic).
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_BotonIcono.cshtml")]
    public class _Views_Shared__BotonIcono_cshtml : WebViewPage
    {
        public override void Execute()
        {
            WriteLiteral("<i class=\"material-icons WebUtilsBotonIcono\"");
            if (ViewData["ID"] != null)
            {
                WriteLiteral(" id=\"");
                Write(ViewData["ID"]);
                WriteLiteral("\"");
            }
            WriteLiteral(" style=\"cursor:pointer;font-size:");
            Write(ViewData["SizeIcono"] ?? "24px");
            WriteLiteral(";color:");
            Write(ViewData["Color"] ?? "inherit");
            WriteLiteral("\" title=\"");
            Write(ViewData["Tooltip"]);
            WriteLiteral("\" onclick=\"");
            Write(ViewData["OnClick"]);
            WriteLiteral("\">");
            Write(ViewData["ClaseGoogleIcons"]);
            WriteLiteral("</i>\r\n");
        }
    }
}
