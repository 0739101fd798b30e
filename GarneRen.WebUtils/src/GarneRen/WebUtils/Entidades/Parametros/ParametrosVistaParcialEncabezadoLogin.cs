namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Login;
    using GarneRen.WebUtils.Entidades.Enums;
    using System.Web;

    /// <summary>
    /// Parametros para poder generar el encabezado de loggin específico para el proyecto.
    /// </summary>
    public class ParametrosVistaParcialEncabezadoLogin {

        /// <summary>
        /// Proyecto del que se quiere generar el encabezado
        /// </summary>
        public string Proyecto { get; set; }

        /// <summary>
        /// Aplicacion del que se quiere generar el encabezado
        /// </summary>
        public UtilidadesAplicacionEnum Aplicacion { get; set; }

        /// <summary>
        /// Subdirectorio en que se hosteará la aplicación, no debe incluir "/"
        /// </summary>
        public string SubDirectorioWeb { get; set; }

        /// <summary>
        /// Mostrar menú
        /// </summary>
        public bool MostrarMenu { get; set; }

        /// <summary>
        /// Disposición Menú
        /// </summary>
        public DisposicionMenuEnum DisposicionMenu { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialEncabezadoLogin() {
            // Set to "" rather than left null, unlike the local variant,
            // ParametrosVistaParcialEncabezadoLoginLocal.
            this.SubDirectorioWeb = "";
            // The menu is shown horizontally by default.
            this.MostrarMenu = true;
            this.DisposicionMenu = DisposicionMenuEnum.Horizontal;
        }
    }
}
