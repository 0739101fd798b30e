namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Login;
    using System.Web;

    /// <summary>
    /// Parametros
    /// </summary>
    public class ParametrosVistaParcialInformacionAplicacionLogin {

        /// <summary>
        /// Aplicacion que se está usando
        /// </summary>
        public UtilidadesAplicacionEnum Aplicacion { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialInformacionAplicacionLogin() {
        }
    }
}
