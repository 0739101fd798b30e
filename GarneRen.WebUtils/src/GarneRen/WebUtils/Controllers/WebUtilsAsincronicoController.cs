/*
 * Reports a logged-in user's connection from an AJAX call. It reads the user and project from
 * session, maps the project to an application enum and passes both to LoginUtils.EnviarConexion.
 * It returns that call's result as JSON, or the string WebUtilsSinLogin when no user is in
 * session.
 */
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    /// <summary>
    /// Read-only session state lets ASP.NET run these calls without taking the exclusive session
    /// lock, which fits because the action only reads Session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class WebUtilsAsincronicoController : WebUtilsBaseUtilidadesController
    {
        public JsonResult EnviarConexion()
        {
            var usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];

            if (usuario != null)
            {
                string proyecto = Session["Proyecto"].ToString();
                UtilidadesAplicacionEnum? aplicacion = AplicacionUtils.ObtenerAplicacionEnum(proyecto);

                int? aplicacionInt = null;
                if (aplicacion != null)
                    aplicacionInt = (int)aplicacion;

                var ID = LoginUtils.EnviarConexion(usuario.UserId, usuario.IdConexion, aplicacionInt, null);
                return Json(ID, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json("WebUtilsSinLogin", JsonRequestBehavior.AllowGet);
            }
            
        }
    }
}
