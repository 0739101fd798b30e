namespace GarneRen.WebUtils.Entidades.Parametros {
    /// <summary>
    /// Parametros Vista Parcial Gráfico Torta
    /// </summary>
    public class ParametrosVistaParcialGraficoTorta {


        /// <summary>
        /// ID, obtenido automáticamente
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Mostrar la tabla
        /// </summary>
        public bool MostrarTabla { get; set; }

        /// <summary>
        /// Nombre de la columna de la etiqueta
        /// </summary>
        public string NombreColumnaNombre { get; set; }

        /// <summary>
        /// Nombre de la columna valor
        /// </summary>
        public string NombreColumnaValor { get; set; }

        /// <summary>
        /// Ancho
        /// </summary>
        public string Ancho { get; set; }

        /// <summary>
        /// Alto
        /// </summary>
        public string Alto { get; set; }

        /// <summary>
        /// Ancho canvas
        /// </summary>
        public string AnchoCanvas { get; set; }

        /// <summary>
        /// Alto canvas
        /// </summary>
        public string AltoCanvas { get; set; }



        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialGraficoTorta() {
            // The table is shown by default, with the column headers "Nombre" and "Valor".
            this.MostrarTabla = true;
            this.NombreColumnaNombre = "Nombre";
            this.NombreColumnaValor = "Valor";
            // The outer box is 600px by 600px and the canvas inside it 500px by 500px.
            this.Ancho = "600px";
            this.Alto = "600px";
            this.AnchoCanvas = "500px";
            this.AltoCanvas = "500px";
        }
    }
}
