/*
 * Base controller for the utility screens. It pushes progress updates to the hub connection whose
 * id is kept in session. Before each action runs, it checks for a logged-in session user. Callers
 * without a user get the JSON string "WebUtilsSinLogin" for AJAX requests, or a redirect to
 * Account/Login otherwise. Any unhandled action exception is logged along with the session user.
 */
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.WebUtils.Hubs;
using GarneRen.WebUtils.Utils;
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsBaseUtilidadesController : Controller
    {
        #region Progreso

        /// <summary>
        /// Reads the hub connection id stored in session and sends the percentage and text to that
        /// connection's general loading bar. ProgresoCargandoVentana does the same for the window
        /// bar.
        /// </summary>
        public void ProgresoCargandoGeneral(double Porcentaje, string Texto)
        {
            WebUtilsHub.ActualizarBarraProgresoCargandoGeneral(Porcentaje, Texto, Session[WebUtilsSession.ObtenerSessionHubConnectionID()]);
        }

        public void ProgresoCargandoVentana(double Porcentaje, String Texto)
        {
            WebUtilsHub.ActualizarBarraProgresoCargandoVentana(Porcentaje, Texto, Session[WebUtilsSession.ObtenerSessionHubConnectionID()]);
        }

        #endregion

        #region Filtro

        /// <summary>
        /// Runs before every action of a derived controller. Setting filterContext.Result skips the
        /// action, so the login response is returned instead.
        /// </summary>
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            string controlador = filterContext.RouteData.Values["controller"].ToString();
            string accion = filterContext.RouteData.Values["action"].ToString();

            if (ChequearSesionActiva(controlador, accion))
            {
                if (Session == null)
                {                    
                    if (filterContext.HttpContext.Request.IsAjaxRequest())
                    {
                        filterContext.Result = new JsonResult { Data = "WebUtilsSinLogin", JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                    }
                    else
                        filterContext.Result = RedirectToAction("Login", "Account");
                }                
            }

            // Set on every request, before the permission check, so it is set even when the action
            // is then refused.
            Session[WebUtilsSession.ObtenerSessionPantallaUtilidades()] = true;

            if (!Habilitado(controlador, accion))
            {
                if (Session["WebUtilsUsuario"] == null)
                {
                    Session["WebUtilsBotonIDSeleccionado"] = null;
                    if (filterContext.HttpContext.Request.IsAjaxRequest())
                    {
                        filterContext.Result = new JsonResult { Data = "WebUtilsSinLogin", JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                    }
                    else
                        filterContext.Result = RedirectToAction("Login", "Account");
                }
                else
                {
                    return;
                }
            }
        }


        private bool ChequearSesionActiva(string Controlador, string Accion)
        {
            if (Controlador.Equals("WebUtilsListaController"))
            {
                return true;
            }

            return false;
        }

        private bool Habilitado(string Controlador, string Accion)
        {
            // An action is allowed when a user is in session, or its controller is WebUtilsLogin
            // or WebUtilsAsincronico, or the action is named Login. This keeps the login page
            // reachable without a session.
            return Session["WebUtilsUsuario"] != null || Controlador == "WebUtilsLogin" || Controlador == "WebUtilsAsincronico" || Accion == "Login";
        }       

        #endregion

        #region Excepciones

        /// <summary>
        /// The user is cast from session only when present, so the log entry carries it. Otherwise
        /// the exception is logged with a null user.
        /// </summary>
        protected override void OnException(ExceptionContext filterContext)
        {
            UtilidadesUsuario usuario = null;
            if (Session[WebUtilsSession.ObtenerSessionUsuario()] != null)
                usuario = (UtilidadesUsuario)Session[WebUtilsSession.ObtenerSessionUsuario()];
            LogsUtils.Loguear(null, TipoLogEnum.LogError, null, null, null, null, filterContext.Exception, usuario);
        }


        #endregion
    }
}
