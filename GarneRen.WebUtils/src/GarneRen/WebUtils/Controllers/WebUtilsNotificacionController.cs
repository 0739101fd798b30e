/*
 * Serves the logged-in user's notifications and their e-mail settings. Listing and counting read
 * the user from session and fall back to an empty list or zero when nobody is logged in. The
 * settings page shows only the types whose mail sending is configurable, together with the user's
 * current choices. The update action saves the configuration for one type at a time.
 */
using GarneRen.General;
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.General.Entidades.WebUtils.Notificaciones;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Entidades.Parametros.Notificaciones;
using GarneRen.WebUtils.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;

namespace GarneRen.WebUtils.Controllers
{
    /// <summary>
    /// Read-only session access means these requests do not take the exclusive session lock and can
    /// run alongside other requests from the same user, but they cannot change session values.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class WebUtilsNotificacionController : WebUtilsBaseUtilidadesController
    {
        public ActionResult ObtenerNotificaciones(Parametros_Notificacion_ObtenerNotificaciones ParametrosObtenerNotificaciones)
        { 
            var U = WebUtilsSession.UsuarioLogueado;
            List<WebUtilsNotificacion> Notificaciones = new List<WebUtilsNotificacion>();

            if (U != null)
            {
                Notificaciones = NotificacionUtils.Obtener(U.UserId, true);
            }

            var ParametrosVista = new ParametrosVistaParcialNotificaciones();
            ParametrosVista.Notificaciones = Notificaciones;

            // BloqueInicio keeps its default value when no parameters are bound.
            if (ParametrosObtenerNotificaciones!=null)
            {
                ParametrosVista.BloqueInicio = ParametrosObtenerNotificaciones.BloqueInicio;
            }

            return base.PartialView("~/Views/Shared/_WebUtilsNotificaciones.cshtml", ParametrosVista);
        }

        public JsonResult ObtenerCantidadNoVistas()
        {
            var U = WebUtilsSession.UsuarioLogueado;
            int Cantidad = 0;

            if (U != null)
            {
                Cantidad = NotificacionUtils.ObtenerCantidadNoVistas(U.UserId);
            }

            return new JsonResult() { Data = Cantidad, MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }
        

        public ActionResult ConfiguracionMail()
        {
            var ParametrosView = new Parametros_WebUtilsNotificacion_ConfiguracionMail();
            ParametrosView.Tipos = NotificacionUtils.ObtenerTiposNotificacion().Where(T => T.EnvioMailConfigurable).ToList();

            var Usuario = WebUtilsSession.UsuarioLogueado;

            if (Usuario != null)
            {
                ParametrosView.TiposUsuario = NotificacionUtils.ObtenerTiposNotificacionUsuario(Usuario.UserId);

                var ConfiguracionesMails = NotificacionUtils.ObtenerConfiguracionesUsuarioEmails();

                // All users' e-mail configurations are loaded and filtered here; FirstOrDefault
                // leaves ConfiguracionMails null when this user has none.
                ParametrosView.ConfiguracionMails = ConfiguracionesMails.Where(C => C.UserId == Usuario.UserId).FirstOrDefault();


            }


            return base.View(ParametrosView);
        }


        /// <summary>
        /// Builds a fresh configuration for the given type and user, always enabled, and hands it
        /// to NotificacionUtils to store.
        /// </summary>
        public JsonResult ActualizarConfiguracionMail(int TipoID, bool Activada, int OpcionFrecuencia, int? CantidadDias, string EmailsEnviar, string AsuntoMail)
        {
            var Usuario = WebUtilsSession.UsuarioLogueado;

            WebUtilsUsuarioTipoNotificacion Configuracion = new WebUtilsUsuarioTipoNotificacion();
            Configuracion.WebUtilsTipoNotificacionID = TipoID;
            Configuracion.EnviarMail = Activada;
            Configuracion.UserId = Usuario.UserId;
            Configuracion.Habilitado = true;

            // Blank or whitespace-only text becomes null, so "  " is stored as null, while null
            // passes through unchanged.
            if (AsuntoMail != null && AsuntoMail.Trim() == "")
            {
                AsuntoMail = null;
            }

            Configuracion.AsuntoMail = AsuntoMail;

            // Option 1 means no repeat, so the day count is dropped; option 2 uses CantidadDias as
            // given; any other option leaves the field unset.
            if (OpcionFrecuencia == 1)
            {
                Configuracion.CantidadDiasReiterarMail = null;
            }
            else if (OpcionFrecuencia == 2)
            {
                Configuracion.CantidadDiasReiterarMail = CantidadDias;
            }

            if (EmailsEnviar != null && EmailsEnviar.Trim() == "")
            {
                EmailsEnviar = null;
            }

            Configuracion.EmailsEnviar = EmailsEnviar;

            NotificacionUtils.ConfigurarTipoNotificacionUsuario(Configuracion);

            return new JsonResult() { Data = null, MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }
    }
}
