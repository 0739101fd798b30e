namespace GarneRen.WebUtils.Entidades.Parametros {
    /// <summary>
    /// Holds the settings for the PDF viewer, with the file passed inline as Base64.
    /// </summary>
    public class ParametrosVistaParcialWebUtilsArchivoPDF {

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Archivo en Base64
        /// </summary>
        public string ArchivoBase64 { get; set; }

        /// <summary>
        /// ReplicarPaginadorAbajo
        /// </summary>
        public bool ReplicarPaginadorAbajo { get; set; }

        /// <summary>
        /// Muestra el botón para ver todas las páginas
        /// </summary>
        public bool ControlVerTodasPaginas { get; set; }

        /// <summary>
        /// Muestra las páginas visitadas dependiendo del scroll del usuario
        /// </summary>
        public bool MostrarPaginasVistas { get; set; }

        /// <summary>
        /// IdVentana
        /// </summary>
        public string IdVentana { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialWebUtilsArchivoPDF() {
            // Only MostrarPaginasVistas defaults to true. The other flags stay false and the IDs
            // stay null.
            this.MostrarPaginasVistas = true;
        }
    }
}
