namespace GarneRen.WebUtils.Entidades.Parametros {
    using System.Collections.Generic;

    /// <summary>
    /// Parametros Vista Parcial Formulario
    /// </summary>
    public class ParametrosVistaParcialFormulario {

        /// <summary>
        /// ID del formulario
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Formularios
        /// </summary>
        public List<WebUtilsFormulario> Formularios { get; set; }

        /// <summary>
        /// Nombre del formulario foto reporte
        /// </summary>
        public string NombreReporte { get; set; }

        /// <summary>
        /// Ancho imagen
        /// </summary>
        public string AnchoImagen { get; set; }

        /// <summary>
        /// Alto imagen
        /// </summary>
        public string AltoImagen { get; set; }



        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialFormulario() {

        }
    }
}
