/*
 * Serves the email notification settings page and receives its per-type saves. ConfiguracionMail
 * loads every notification type and the current user's per-type rows through
 * WebUtilsNotificacionUtils and renders them as a partial view. ActualizarConfiguracionMail is the
 * endpoint the page script posts to after each change; it forwards the values and answers with a
 * generic JSON result.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using GarneRen.General;
using GarneRen.WebUtils.Core;
using GarneRen.WebServices.Utils;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Entidades.Extensores;
using GarneRen.WebUtils.Utils;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.OrganizacionUtils;
using GarneRen.General.Entidades;
using GarneRen.WebUtils.Entidades;
using GarneRen.General.Entidades.WebUtils.Notificaciones;

namespace GarneRen.WebUtils.WebUtilsNotificacion
{
    public class WebUtilsNotificacionController : BaseController
    {
        public ActionResult ConfiguracionMail()
        {
            Parametros_WebUtilsNotificacion_ConfiguracionMail parametros = new Parametros_WebUtilsNotificacion_ConfiguracionMail();

            List<WebUtilsTipoNotificacion> Tipos = WebUtilsNotificacionUtils.ObtenerTiposNotificacion();
            List<WebUtilsUsuarioTipoNotificacion> TiposUsuario = WebUtilsNotificacionUtils.ObtenerTiposNotificacionUsuario();

            parametros.Tipos = Tipos;
            parametros.TiposUsuario = TiposUsuario;

            // The view is rendered as a partial, so the page returns only its own markup and
            // script.
            return new PartialViewRenderer("~/Views/WebUtilsNotificacion/ConfiguracionMail.cshtml").Render(this, parametros);
        }

        public JsonResult ActualizarConfiguracionMail(int TipoID, bool Activada, int OpcionFrecuencia, int? CantidadDias, string EmailsEnviar, string AsuntoMail)
        {
            
            // The client's Activada value fills the RecibirCorreo parameter, and the literal true
            // fills the parameter named Activada.
            bool Resultado = WebUtilsNotificacionUtils.ActualizarConfiguracionNotificacion(TipoID, Activada, OpcionFrecuencia, CantidadDias, true, EmailsEnviar, AsuntoMail);

            JsonRespuestaGenerica Respuesta = new JsonRespuestaGenerica();

            // Only Ok or Error is returned. The page script updates its indicator in the callback
            // without checking which value came back.
            if (Resultado)
            {
                Respuesta.Respuesta = JsonRespuestaGenericaEnum.Ok;
            } else
            {
                Respuesta.Respuesta = JsonRespuestaGenericaEnum.Error;
            }

            return Json(Respuesta);
        }
    }
}
