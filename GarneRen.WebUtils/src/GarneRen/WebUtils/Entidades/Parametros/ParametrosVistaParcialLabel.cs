namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Enums.WebUtils;
    using GarneRen.General.Entidades.WebUtils;
    using System.Web;

    /// <summary>
    /// Parametros para crear una etiqueta
    /// </summary>
    public class ParametrosVistaParcialLabel {

        /// <summary>
        /// Nombre del parámetro a mostrar
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Valor mostrado en la componente vistaparcial ParametrosVistaParcialLabel.cshtml
        /// </summary>
        public string Valor { get; set; }

        /// <summary>
        /// Valor mostrado en la componente vistaparcial ParametrosVistaParcialLabel.cshtml
        /// </summary>
        public string Ayuda { get; set; }

        /// <summary>
        /// Valor mostrado en la componente vistaparcial ParametrosVistaParcialLabel.cshtml secundario
        /// </summary>
        public string SegundoValor { get; set; }

        /// <summary>
        /// Iocono que se mostrará delante del nombre 
        /// </summary>
        public ParametrosDiseño IconoSegundoValor { get; set; }

        /// <summary>
        /// Alineación de la info del campo
        /// </summary>
        public WebUtilsAlineacionEnum Alineacion { get; set; }

        /// <summary>
        /// Contrusctor
        /// </summary>
        public ParametrosVistaParcialLabel() {
            // Left alignment is the default. IconoSegundoValor stays null unless the caller sets
            // it.
            this.Alineacion = WebUtilsAlineacionEnum.Izquierda;
        }
    }
}
