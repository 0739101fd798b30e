/*
 * Handles local login and the session state around it. Login wipes the session, seeds the flags
 * and lists that later requests read, and stores the authenticated user under "WebUtilsUsuario".
 * Password change reads that same entry, so it needs a prior successful login. Logout clears
 * everything and redirects to the account login page. The two button actions record which menu
 * entries are highlighted.
 */
using GarneRen.General;
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.LoginLocal;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils.Login;
using GarneRen.WebUtils.Utils;
using System;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsLoginLocalController : Controller
    {
        public ActionResult Login(UtilidadesLoginLocal Login)
        {
            // Clearing first ensures that no data from a previous user carries over into the new
            // login.
            base.Session.Clear();
            
            base.Session["WebUtilsUsuario"] = null;

            base.Session["Contactos"] = null;
            base.Session[WebUtilsSession.Contactos()] = null;

            base.Session[WebUtilsSession.ObtenerSessionValidarLogin()] = true;
            base.Session[WebUtilsSession.UsuariosNoContactos()] = null;
            base.Session[WebUtilsSession.TieneCertificadoVigente()] = null;


            // Each login starts with an empty list of saved lists.
            base.Session[WebUtilsSession.ObtenerSessionListasGuardadas()] = new System.Collections.Generic.List<GarneRen.WebUtils.Entidades.Lista.WebUtilsListaGuardada>();
            WebUtilsUsuarioLoginLocal Usuario = LoginLocalUtils.Login(Login.Usuario, Login.Password);

            // A failed login is only logged, and the client receives JSON null rather than an
            // error.
            if (Usuario != null)
            {
                base.Session["WebUtilsUsuario"] = Usuario;
            }
            else
            {
                LogsUtils.Loguear("Usuario no Logueado", TipoLogEnum.desconocido);
            }

            return new JsonResult() { Data = Usuario, MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }
        

        public JsonResult CambiarPassword(UtilidadesCambioPassword CambioPassword)
        {
            try
            {
                // The user id is taken from the session, not from the request, so the password
                // changed is always the logged-in user's.
                LoginUtils.CambiarContraseña(((WebUtilsUsuarioLoginLocal)base.Session["WebUtilsUsuario"]).ID, CambioPassword.Password, CambioPassword.Bank);

                return base.Json(null, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                // The failure is logged and rethrown unchanged, so the client still receives the
                // error.
                LogsUtils.Loguear(ex.Message, TipoLogEnum.excepcion, ex.ToString());

                throw;
            }
        }


        public ActionResult CerrarSesion()
        {
            base.Session[WebUtilsSession.ObtenerSessionUsuario()] = null;
            base.Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = null;
            base.Session[WebUtilsSession.ObtenerSessionHubConnectionID()] = null;
            base.Session.Clear(); 
            return RedirectToAction("Login", "Account");
        }

        /// <summary>
        /// Choosing a level-one button resets any level-two selection and flags that navigation
        /// came from a button.
        /// </summary>
        public JsonResult SeleccionarBoton(int BotonID, string NombreBoton)
        {
            base.Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = BotonID;
            base.Session[WebUtilsSession.ObtenerSessionBotonNivel2IDSeleccionado()] = null;
            base.Session[WebUtilsSession.NombreBotonSeleccionado()] = NombreBoton;
            base.Session[WebUtilsSession.NombreBotonNivel2Seleccionado()] = null;
            base.Session[WebUtilsSession.ObtenerSessionNavegacionPorBoton()] = true;

            return base.Json(null, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Selecting a level-two button keeps the current level-one button unless its id or name is
        /// passed. For example, passing BotonNivel1ID 4 with no name changes the stored id but
        /// keeps the previous name.
        /// </summary>
        public JsonResult SeleccionarBotonNivel2(int BotonID, string NombreBoton, int? BotonNivel1ID = null, string NombreBotonNivel1 = null)
        {
            if (BotonNivel1ID.HasValue)
            {
                base.Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = BotonNivel1ID;
            }
            base.Session[WebUtilsSession.ObtenerSessionBotonNivel2IDSeleccionado()] = BotonID;
            base.Session[WebUtilsSession.NombreBotonNivel2Seleccionado()] = NombreBoton;
            if (NombreBotonNivel1 != null)
            {
                base.Session[WebUtilsSession.NombreBotonSeleccionado()] = NombreBotonNivel1;
            }
            base.Session[WebUtilsSession.ObtenerSessionNavegacionPorBoton()] = true;

            return base.Json(null, JsonRequestBehavior.AllowGet);
        }
    }
}
