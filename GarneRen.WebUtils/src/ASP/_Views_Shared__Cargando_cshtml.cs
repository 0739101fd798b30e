using System.Web.Mvc;
using System.Web.WebPages;

namespace ASP
{
    /// <summary>
    /// Aviso de carga: un icono girando y el mensaje de ViewData["Mensaje"] ("Cargando" si no viene), del tamaño de
    /// ViewData["Size"] si viene.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_Cargando.cshtml")]
    public class _Views_Shared__Cargando_cshtml : WebViewPage<dynamic>
    {
        public override void Execute()
        {
            object Mensaje = ViewData["Mensaje"] ?? "Cargando";
            object Tamaño = ViewData["Size"] ?? "20px";

            WriteLiteral("<div class=\"WebUtilsCargando\" style=\"text-align:center;color:#808080\">\r\n    <i class=\"fas fa-spinner fa-spin\" style=\"font-size:");
            Write(Tamaño);
            WriteLiteral("\"></i>\r\n    <div>");
            Write(Mensaje);
            WriteLiteral("</div>\r\n</div>\r\n");
        }
    }
}
