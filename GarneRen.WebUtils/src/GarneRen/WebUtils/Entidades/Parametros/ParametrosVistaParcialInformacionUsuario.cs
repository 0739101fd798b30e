namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Login;
    using System.Web;

    /// <summary>
    /// Parametros
    /// </summary>
    public class ParametrosVistaParcialInformacionUsuario {

        /// <summary>
        /// Usuario mostrado en la información del usuario
        /// </summary>
        public UtilidadesUsuario Usuario { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialInformacionUsuario() {
        }
    }
}
