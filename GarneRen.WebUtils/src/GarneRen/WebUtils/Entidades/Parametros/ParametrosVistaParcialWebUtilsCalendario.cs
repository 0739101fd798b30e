namespace GarneRen.WebUtils.Entidades.Parametros {
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// Holds the events shown in one calendar.
    /// </summary>
    public class ParametrosVistaParcialWebUtilsCalendario {

        /// <summary>
        /// Eventos
        /// </summary>
        public List<WebUtilsEventoCalendario> Eventos { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialWebUtilsCalendario() {
            // Eventos starts empty and ID stays null until the caller assigns it.
            this.Eventos = new List<WebUtilsEventoCalendario>();
        }
    }
}
