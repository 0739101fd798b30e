namespace GarneRen.WebUtils.Entidades.Parametros {
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// Parametros para generar un carrusel
    /// </summary>
    public class ParametrosVistaParcialCarrusel {

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Icono FontAwesome de la aplicación
        /// </summary>
        public string IconoClaseFontAwesome { get; set; }

        /// <summary>
        /// Opciones que se mostrarán en el carrusel
        /// </summary>
        public List<OpcionCarrusel> Opciones { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialCarrusel() {
            // Opciones starts empty, so an instance without added options has nothing to show.
            this.Opciones = new List<OpcionCarrusel>();
        }
    }
}
