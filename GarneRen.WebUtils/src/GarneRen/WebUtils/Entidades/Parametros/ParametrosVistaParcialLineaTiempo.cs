namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Enums;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// Parametros Vista Parcial Línea de Tiempo
    /// </summary>
    public class ParametrosVistaParcialLineaTiempo {

        /// <summary>
        /// Titulo mostrado en la línea de tiempo
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Eventos de la línea de tiempo
        /// </summary>
        public List<WebUtilsEventoLineaTiempo> Eventos { get; set; }

        /// <summary>
        /// Ordenar por fecha los eventos de manera automática, será creciente siempre
        /// </summary>
        public bool OrdenamientoAutomatico { get; set; }

        /// <summary>
        /// Orientación de la línea de tiempo, vertical u horizontal
        /// </summary>
        public OrientacionEnum Orientacion { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialLineaTiempo() {
            // Eventos starts empty. Automatic date ordering and a vertical layout are the
            // defaults.
            this.Eventos = new List<WebUtilsEventoLineaTiempo>();
            this.OrdenamientoAutomatico = true;
            this.Orientacion = OrientacionEnum.Vertical;
        }
    }
}
