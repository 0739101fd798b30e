using System.Linq;
using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.General.Entidades.WebUtils.Notificaciones;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    /// <summary>
    /// Notificaciones del usuario (WebUtilsNotificacion/ObtenerNotificaciones), escrita a partir de la vista de la
    /// versión 2.5.1 (src/GarneRen/WebUtils/Views/Shared/_WebUtilsNotificaciones.cshtml): icono y color del tipo,
    /// fecha, mensaje y objeto; las no vistas resaltadas.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_WebUtilsNotificaciones.cshtml")]
    public class _Views_Shared__WebUtilsNotificaciones_cshtml : WebViewPage<ParametrosVistaParcialNotificaciones>
    {
        public override void Execute()
        {
            WriteLiteral("<style>\r\n    .WebUtilsNotificacion");
            Write(Model.ID);
            WriteLiteral(Model.BloqueInicio
                ? " {\r\n        padding: 10px;\r\n        background-color: #ffffff;\r\n        font-family: 'roboto';\r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #cccccc;\r\n        margin: 7px;\r\n        font-size:13px;\r\n    }\r\n"
                : " {\r\n        padding: 10px;\r\n        background-color: #ffffff;\r\n        border-radius: 10px;\r\n        font-family: 'roboto';\r\n        margin: 7px;\r\n        font-size:13px;\r\n    }\r\n");
            WriteLiteral("    .WebUtilsNombreObjetoNotificacion");
            Write(Model.ID);
            WriteLiteral(" {\r\n        color: #7186ac;\r\n        font-size: 11px;\r\n    }\r\n    .WebUtilsDescripcionObjetoNotificacion");
            Write(Model.ID);
            WriteLiteral(" {\r\n        color:#719eac;\r\n        font-size:11px;\r\n    }\r\n</style>\r\n");

            if (Model.Notificaciones.Count == 0)
            {
                WriteLiteral("<div style=\"text-align:center;font-size:15px;color:#979797;margin-top:50px\">\r\n    No tiene notificaciones\r\n</div>\r\n");
                return;
            }

            foreach (WebUtilsNotificacion Notificacion in Model.Notificaciones)
            {
                string Icono = "fas fa-bell";
                string ColorIconoHexadecimal = "#debc00";
                string ColorFondo = "";
                string Separador = "solid";

                if (Notificacion == Model.Notificaciones.Last() || Model.BloqueInicio == false)
                    Separador = "none";

                if (Notificacion.Vista == false)
                {
                    ColorFondo = "#fff8e3";
                    Separador = "none";
                }

                if (Notificacion.TipoNotificacion != null)
                {
                    if (Notificacion.TipoNotificacion.IconoFontAwesome != null && Notificacion.TipoNotificacion.IconoFontAwesome.Trim() != "")
                        Icono = Notificacion.TipoNotificacion.IconoFontAwesome;
                    if (Notificacion.TipoNotificacion.ColorIconoHexadecimal != null && Notificacion.TipoNotificacion.ColorIconoHexadecimal.Trim() != "")
                        ColorIconoHexadecimal = Notificacion.TipoNotificacion.ColorIconoHexadecimal;
                }

                WriteLiteral("<div class=\"WebUtilsNotificacion");
                Write(Model.ID);
                WriteLiteral("\" style=\"background-color:");
                Write(ColorFondo);
                WriteLiteral(";border-bottom-style:");
                Write(Separador);
                WriteLiteral("\">\r\n    <table style=\"margin:0px\">\r\n        <tr>\r\n            <td style=\"padding-right:15px\">\r\n                <i class=\"");
                Write(Icono);
                WriteLiteral("\" style=\"font-size:30px;color:");
                Write(ColorIconoHexadecimal);
                WriteLiteral("\"></i>\r\n            </td>\r\n            <td style=\"padding-left:15px;border-left-style:solid;border-left-width:thin;border-left-color:#cccccc\">\r\n                <div style=\"color:#6d8bc2\">");
                Write(Notificacion.Fecha.ToString("dd/MM/yyyy HH:mm:ss"));
                WriteLiteral("</div>\r\n                <div style=\"margin-top:5px\">");
                Write(Notificacion.TipoNotificacion != null ? Notificacion.TipoNotificacion.Mensaje : Notificacion.Mensaje);
                WriteLiteral("</div>\r\n");
                if (Notificacion.NombreObjeto != null && Notificacion.NombreObjeto.Trim() != "")
                {
                    WriteLiteral("                <div class=\"WebUtilsNombreObjetoNotificacion");
                    Write(Model.ID);
                    WriteLiteral("\">");
                    Write(Notificacion.NombreObjeto);
                    WriteLiteral("</div>\r\n");
                }
                if (Notificacion.DescripcionObjeto != null && Notificacion.DescripcionObjeto.Trim() != "")
                {
                    WriteLiteral("                <div class=\"WebUtilsDescripcionObjetoNotificacion");
                    Write(Model.ID);
                    WriteLiteral("\">");
                    Write(Notificacion.DescripcionObjeto);
                    WriteLiteral("</div>\r\n");
                }
                WriteLiteral("            </td>\r\n        </tr>\r\n    </table>\r\n</div>\r\n");
            }
        }
    }
}
