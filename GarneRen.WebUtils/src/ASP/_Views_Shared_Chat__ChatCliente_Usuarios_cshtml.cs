using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.General.Entidades.Login;

namespace ASP
{
    /// <summary>
    /// Usuarios de los servicios del cliente (WebUtilsChatCliente/ObtenerUsuarios): nombre y servicio de cada uno.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/Chat/_ChatCliente_Usuarios.cshtml")]
    public class _Views_Shared_Chat__ChatCliente_Usuarios_cshtml : WebViewPage<List<UtilidadesUsuario>>
    {
        public override void Execute()
        {
            foreach (UtilidadesUsuario Usuario in Model)
            {
                WriteLiteral("<div class=\"UsuarioChatCliente\" style=\"padding:5px\">");
                Write(Usuario.Persona != null ? Usuario.Persona.Nombre + " " + Usuario.Persona.Apellido : Usuario.UserName);
                if (Usuario.ServicioNombre != null)
                {
                    WriteLiteral(" <small style=\"color:#808080\">");
                    Write(Usuario.ServicioNombre);
                    WriteLiteral("</small>");
                }
                WriteLiteral("</div>\r\n");
            }
        }
    }
}
