using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.General.Entidades.Login;

namespace ASP
{
    /// <summary>
    /// Usuarios de la mesa de ayuda (WebUtilsLogin/SeleccionarUsuariosMensajesNoVistos y SeleccionarUsuariosPrivenex):
    /// uno por línea, con sus mensajes sin leer; al hacer click se abre la conversación (SeleccionarUsuario de _ChatMesa,
    /// como contacto interno cuando la lista es la de SeleccionarUsuariosPrivenex).
    /// </summary>
    [PageVirtualPath("~/Views/Shared/Chat/_UsuariosChat.cshtml")]
    public class _Views_Shared_Chat__UsuariosChat_cshtml : WebViewPage<List<UtilidadesUsuario>>
    {
        public override void Execute()
        {
            string Interno = (ViewContext.RouteData.Values["action"] as string) == "SeleccionarUsuariosPrivenex" ? "true" : "false";

            if (Model.Count == 0)
            {
                WriteLiteral("<div style=\"color:#979797;padding:10px\">Sin usuarios</div>\r\n");
                return;
            }

            foreach (UtilidadesUsuario Usuario in Model)
            {
                string Nombre = Usuario.Persona != null ? Usuario.Persona.Nombre + " " + Usuario.Persona.Apellido : Usuario.UserName;
                WriteLiteral("<div class=\"UsuarioChat\" style=\"cursor:pointer;padding:5px\" onclick=\"SeleccionarUsuario(");
                Write(Usuario.UserId);
                WriteLiteral(", '");
                Write(HttpUtility.JavaScriptStringEncode(Nombre));
                WriteLiteral("', " + Interno + ")\">");
                Write(Nombre);
                if (Usuario.MensajesNoVistos > 0)
                {
                    WriteLiteral(" <span style=\"background-color:#d10000;color:#ffffff;border-radius:10px;padding:0 6px\">");
                    Write(Usuario.MensajesNoVistos);
                    WriteLiteral("</span>");
                }
                WriteLiteral("</div>\r\n");
            }
        }
    }
}
