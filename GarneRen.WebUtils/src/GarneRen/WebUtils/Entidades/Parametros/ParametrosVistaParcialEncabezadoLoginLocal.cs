namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Login;
    using GarneRen.WebUtils.Entidades.Enums;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// Parametros para poder generar el encabezado de loggin específico para el proyecto.
    /// </summary>
    public class ParametrosVistaParcialEncabezadoLoginLocal {

        /// <summary>
        /// Proyecto del que se quiere generar el encabezado
        /// </summary>
        public string Proyecto { get; set; }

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
        /// Color de fondo del header
        /// </summary>
        public string ColorHexadecimalEncabezado { get; set; }

        /// <summary>
        /// Nombre de aplicación
        /// </summary>
        public string NombreAplicacion { get; set; }

        /// <summary>
        /// Icono de aplicación
        /// </summary>
        public string IconoFontAwesomeAplicacion { get; set; }

        /// <summary>
        /// Botones mostrados en el encabezado de la aplicación
        /// </summary>
        public List<UtilidadesBotonNivel1Aplicacion> Botones { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialEncabezadoLoginLocal() {
            // The menu is shown horizontally by default. Botones starts empty, so the view can
            // iterate over it without a null check.
            this.MostrarMenu = true;
            this.DisposicionMenu = DisposicionMenuEnum.Horizontal;
            // SubDirectorioWeb is not initialised here and stays null, unlike
            // ParametrosVistaParcialEncabezadoLogin, which sets it to "".
            Botones = new List<UtilidadesBotonNivel1Aplicacion>();
        }
    }
}
