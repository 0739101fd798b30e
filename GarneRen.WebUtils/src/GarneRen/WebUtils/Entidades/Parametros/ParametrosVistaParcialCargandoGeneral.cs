namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Login;
    using System.Web;

    /// <summary>
    /// Parametros de carga general para personalizar el efecto cargando general de cada aplicación
    /// </summary>
    public class ParametrosVistaParcialCargandoGeneral {

        /// <summary>
        /// Aplicacion de la aplicacion
        /// </summary>
        public UtilidadesAplicacionEnum Aplicacion { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialCargandoGeneral() {
        }
    }
}
