/*
 * Data for the notification mail settings view: the notification types, the user's notification
 * types, and the mail configuration. Both lists start empty, while ConfiguracionMails stays null
 * until it is set.
 */
using GarneRen.General.Entidades.WebUtils.Notificaciones;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class Parametros_WebUtilsNotificacion_ConfiguracionMail
    {
        public List<WebUtilsTipoNotificacion> Tipos { get; set; }
        public List<WebUtilsUsuarioTipoNotificacion> TiposUsuario { get; set; }
        public WebUtilsNotificacionConfiguracionUsuarioEmails ConfiguracionMails { get; set; }

        public Parametros_WebUtilsNotificacion_ConfiguracionMail()
        {
            this.Tipos = new List<WebUtilsTipoNotificacion>();
            this.TiposUsuario = new List<WebUtilsUsuarioTipoNotificacion>();
        }
    }
}
