namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General;
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.General.Entidades.WebUtils.Notificaciones;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// Holds the notifications to render into one container, which gets a generated JavaScript ID
    /// unless the caller replaces it.
    /// </summary>
    public class ParametrosVistaParcialNotificaciones {

        /// <summary>
        /// ID del contenedor que contendrá las notificaciones
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Notificaciones que serán añadidas al contenedor
        /// </summary>
        public List<WebUtilsNotificacion> Notificaciones { get; set; }

        /// <summary>
        /// Bloque inicio
        /// </summary>
        public bool BloqueInicio { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialNotificaciones() {
            this.Notificaciones = new List<WebUtilsNotificacion>();
            // A fresh ID is generated for each instance so that several containers on one page do
            // not collide. The caller can overwrite it.
            this.ID = GarneRen.General.IdentificacionUtils.GenerarIDJavascript();
        }
    }
}
