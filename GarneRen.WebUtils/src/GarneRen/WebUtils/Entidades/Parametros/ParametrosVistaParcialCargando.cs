namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.WebUtils.Entidades.Enums;
    using System.Web;

    /// <summary>
    /// Parametros de carga para personalizar el efecto cargando de cada aplicación
    /// </summary>
    public class ParametrosVistaParcialCargando {

        /// <summary>
        /// Mensaje descriptivo a mostrar cuando carga
        /// </summary>
        public string Mensaje { get; set; }

        /// <summary>
        /// Tipo de Spinner a mostrar
        /// </summary>
        public TipoSpinnerEnum TipoSpinner { get; set; }

        /// <summary>
        /// Contrctor de parametros
        /// </summary>
        public ParametrosVistaParcialCargando() {
            // Defaults to the message "Cargando" with Spinner3.
            this.Mensaje = "Cargando";
            this.TipoSpinner = TipoSpinnerEnum.Spinner3;
        }
    }
}
