namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.WebUtils.Entidades.Enums;
    using System.Web;

    /// <summary>
    /// Parametros para crear un botón de descarga
    /// </summary>
    public class ParametrosVistaParcialBotonDescarga {

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Ruta del archivo temporal
        /// </summary>
        public string RutaArchivo { get; set; }

        /// <summary>
        /// Nombre de archivo
        /// </summary>
        public string NombreArchivo { get; set; }

        /// <summary>
        /// Diseño del icono
        /// </summary>
        public GarneRen.General.Entidades.WebUtils.ParametrosDiseño DiseñoIcono { get; set; }

        /// <summary>
        /// Diseño del botón
        /// </summary>
        public GarneRen.General.Entidades.WebUtils.ParametrosDiseño DiseñoBoton { get; set; }

        /// <summary>
        /// Tipo de botón
        /// </summary>
        public ParametrosTipoBotonEnum TipoBoton { get; set; }

        /// <summary>
        /// Texto a mostrar en el botón
        /// </summary>
        public string Texto { get; set; }

        /// <summary>
        /// Texto tooltip
        /// </summary>
        public string TextoTooltip { get; set; }

        /// <summary>
        /// Tipo de Tooltip
        /// </summary>
        public TipoTooltipEnum TipoTooltip { get; set; }

        /// <summary>
        /// OnClick
        /// </summary>
        public string OnClick { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialBotonDescarga() {
            // The default icon is "cloud_download" at 40px in black.
            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño();
            DiseñoIcono.IconoFontAwesome = "cloud_download";
            DiseñoIcono.FontSize = "40px";
            DiseñoIcono.Color = "#000000";
            // Default button look: 20px text on #334cbd with auto width.
            DiseñoBoton = new ParametrosDiseño();
            DiseñoBoton.BackgroundColor = "#334cbd";
            DiseñoBoton.Color = "#f2f2f";
            DiseñoBoton.FontSize = "20px";
            DiseñoBoton.Width = "auto";
        }
    }
}
