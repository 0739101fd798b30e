using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.WebUtils.Utils;

namespace GarneRen.WebUtils.Filters
{
    /// <summary>
    /// Autentica los pedidos de la Web API con el usuario y la contraseña del encabezado Authorization ("Basic", como los
    /// envía GarneRen.General.WebUtils) contra el login del proyecto (WebApiUtils.Proyecto) y deja el usuario en la
    /// propiedad "UsuarioLoginAuthentication" del pedido (WebApiUtils.ObtenerUsuarioLogin). Sin usuario válido responde 401.
    /// </summary>
    public class LoginAuthenticationAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            UtilidadesUsuario Usuario = null;
            var Autorizacion = actionContext.Request.Headers.Authorization;

            if (Autorizacion != null && Autorizacion.Scheme == "Basic" && Autorizacion.Parameter != null)
            {
                try
                {
                    string Credenciales = Encoding.UTF8.GetString(Convert.FromBase64String(Autorizacion.Parameter));
                    int Separador = Credenciales.IndexOf(':');
                    if (Separador > 0)
                    {
                        Usuario = LoginUtils.Login(Credenciales.Substring(0, Separador), Credenciales.Substring(Separador + 1), WebApiUtils.Proyecto);
                    }
                }
                catch (Exception ex)
                {
                    LogsUtils.Loguear(ex.Message, TipoLogEnum.Warn, ex.ToString());
                }
            }

            if (Usuario == null)
            {
                actionContext.Response = WebApiUtils.ObtenerHttpResponseMessage("Usuario no autenticado", HttpStatusCode.Unauthorized);
                return;
            }

            actionContext.Request.Properties["UsuarioLoginAuthentication"] = Usuario;
        }
    }
}
