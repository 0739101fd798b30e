namespace GarneRen.WebUtils.Entidades.Parametros {
    /// <summary>
    /// Modelo vista circulo
    /// </summary>
    public class ParametrosVistaParcialCirculo {

        /// <summary>
        /// ID del círculo
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Tamaño tipo de fuente del círculo
        /// </summary>
        public string FontSizeCirculoPx { get; set; }

        /// <summary>
        /// Tamaño tipo de fuente del icono
        /// </summary>
        public string FontSizeContenidoPx { get; set; }

        /// <summary>
        /// Texto a mostrar del circulo
        /// </summary>
        public string Texto { get; set; }

        /// <summary>
        /// Icono a mostrar en el circulo
        /// </summary>
        public string ClaseIconoFontAwesome { get; set; }

        /// <summary>
        /// Color hexadecimal del círculo
        /// </summary>
        public string ColorHexadecimalCirculo { get; set; }

        /// <summary>
        /// Color hexadecimal del contenido
        /// </summary>
        public string ColorHexadecimalContenido { get; set; }

        /// <summary>
        /// Icono de seleccionado
        /// </summary>
        public bool Seleccionado { get; set; }

        /// <summary>
        /// OnClick que se ejecutará en caso de ciclar el botón
        /// </summary>
        public string OnClick { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialCirculo() {
            // Default circle: text "1", a 40px circle with 30px content, in #3371a3 with white
            // content.
            this.Texto = "1";
            this.FontSizeCirculoPx = "40px";
            this.FontSizeContenidoPx = "30px";
            this.ColorHexadecimalCirculo = "#3371a3";
            this.ColorHexadecimalContenido = "#ffffff";
            // Each instance gets its own generated JavaScript ID, so several circles on one page
            // do not share an ID. The caller can overwrite it.
            this.ID = GarneRen.General.IdentificacionUtils.GenerarIDJavascript();
        }
    }
}
