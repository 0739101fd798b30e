namespace GarneRen.WebUtils.Entidades.Parametros {
    using System.Web;

    /// <summary>
    /// Parametros para crear la barra de progreso
    /// </summary>
    public class ParametrosVistaParcialBarraProgreso {

        /// <summary>
        /// ID generado para la barra
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Hub al que se debe estar suscrito para ver los progresos
        /// </summary>
        public string NombreHub { get; set; }

        /// <summary>
        /// Color del texto descriptivo
        /// </summary>
        public string ColorTexto { get; set; }

        /// <summary>
        /// Color de la barra
        /// </summary>
        public string ColorBarra { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialBarraProgreso() {
            // Only the text colour has a default, black. ColorBarra, NombreHub and ID stay null
            // unless the caller sets them.
            this.ColorTexto = "#000000";
        }
    }
}
