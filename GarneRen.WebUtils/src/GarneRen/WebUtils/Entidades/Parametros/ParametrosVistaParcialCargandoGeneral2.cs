namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Enums.WebUtils;
    using GarneRen.General.Entidades.Login;
    using GarneRen.WebUtils.Entidades.Enums;
    using System.Web;
    using System.Web.UI;

    /// <summary>
    /// Parametros de carga general para personalizar el efecto cargando general de cada aplicación
    /// </summary>
    public class ParametrosVistaParcialCargandoGeneral2 {

        /// <summary>
        /// Aplicacion de la aplicacion
        /// </summary>
        public UtilidadesAplicacionEnum Aplicacion { get; set; }

        /// <summary>
        /// Tipo de cargando general
        /// </summary>
        public TipoSpinnerEnum TipoSpinner { get; set; }

        /// <summary>
        /// Fuente del spinner, si es null se utilza 24px
        /// </summary>
        public string FontSize { get; set; }

        /// <summary>
        /// Color del spinner
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialCargandoGeneral2() {
            // Spinner1 is the default here, unlike ParametrosVistaParcialCargando, which starts
            // with Spinner3. FontSize and Color stay null unless set.
            TipoSpinner = TipoSpinnerEnum.Spinner1;
        }
    }
}
