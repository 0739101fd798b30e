using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    /// <summary>
    /// Mensaje de carga (WebUtilsVistasParciales.MensajeCargando()): un icono girando del color pedido (azul o blanco) y el
    /// mensaje con el color de DiseñoTexto.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_MensajeCargando.cshtml")]
    public class _Views_Shared__MensajeCargando_cshtml : WebViewPage<ParametrosVistaParcialMensajeCargando>
    {
        public override void Execute()
        {
            WriteLiteral("<div class=\"WebUtilsMensajeCargando WebUtils");
            Write(Model.TipoIcono);
            WriteLiteral("\" style=\"text-align:center\">\r\n    <i class=\"fas fa-spinner fa-spin\" style=\"font-size:30px;color:");
            Write(Model.Color == ColorEnum.Blanco ? "#ffffff" : "#1e88e5");
            WriteLiteral("\"></i>\r\n    <div style=\"color:");
            Write(Model.DiseñoTexto.Color);
            WriteLiteral("\">");
            Write(Model.Mensaje);
            WriteLiteral("</div>\r\n</div>\r\n");
        }
    }
}
