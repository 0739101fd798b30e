namespace ASP {
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/Chat/_MensajeVistos.cshtml")]
    public class _Views_Shared_Chat__MensajeVistos_cshtml : System.Web.Mvc.WebViewPage<System.Collections.Generic.List<GarneRen.General.Entidades.Login.UtilidadesMensajeVisto>> {
        public _Views_Shared_Chat__MensajeVistos_cshtml() {
        }
        public override void Execute() {
WriteLiteral("\r\n");

  
    GarneRen.General.Entidades.Login.UtilidadesUsuario UsuarioWebUtils = (GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"];

WriteLiteral("\r\n\r\n<style>\r\n    \r\n    .TablaMensajesVistos{\r\n        border-style:solid;\r\n        border-width:thin;\r\n        border-color:#808080;\r\n    }\r\n\r\n    .FilaMensajesVistos{\r\n        border-style:solid;\r\n        border-width:thin;\r\n        border-color:#808080;\r\n    }\r\n\r\n    .CeldaMensajesVistos{\r\n        border-style:solid;\r\n        border-width:thin;\r\n        border-color:#808080;\r\n        padding:5px;\r\n    }\r\n\r\n    .ColumnaMensajesVistos{\r\n        background-color:#054c89;\r\n        color:#ffffff;\r\n        padding:10px;\r\n        text-align:center;\r\n    }\r\n\r\n</style>\r\n\r\n\r\n\r\n<script>\r\n\r\n    \r\n\r\n    $(document).ready(function () {\r\n\r\n        \r\n    });\r\n    \r\n\r\n    \r\n\r\n</script>\r\n\r\n\r\n<div style=\"width:100%;padding-left:10px;padding-right:10px\">\r\n\r\n    <table align=\"center\" cellpadding=\"0\" cellspacing=\"0\" class=\"TablaMensajesVistos\">\r\n        <tr>\r\n            <td class=\"ColumnaMensajesVistos\">\r\n                Usuario\r\n            </td>\r\n            <td class=\"ColumnaMensajesVistos\">\r\n                Fecha que vio el mensaje\r\n            </td>\r\n        </tr>\r\n\r\n");

        foreach (GarneRen.General.Entidades.Login.UtilidadesMensajeVisto VistoMensaje in Model)
        {

WriteLiteral("                <tr class=\"FilaMensajesVistos\">\r\n                    <td class=\"CeldaMensajesVistos\">\r\n");

WriteLiteral("                        ");

                   Write(VistoMensaje.Usuario.UserName);

WriteLiteral("\r\n                    </td>\r\n                    <td class=\"CeldaMensajesVistos\">\r\n");

WriteLiteral("                        ");

                   Write(VistoMensaje.FechaVisto);

WriteLiteral("\r\n                    </td>\r\n                </tr>       \r\n");

        }

WriteLiteral("\r\n\r\n    </table>\r\n\r\n</div>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
