namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.WebUtils.Entidades.GrillaEnlazada;
    using System.Collections.Generic;

    /// <summary>
    /// Parametros Vista Parcial Grilla Enlazada Gráficos
    /// </summary>
    public class ParametrosVistaParcialGrillaEnlazadaGraficos {

        /// <summary>
        /// Nombre de la grilla a cargar
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Columnas por las cuales se debe realizar el ordenamiento
        /// </summary>
        public List<WebUtilsColumnaOrder> ColumnasOrder { get; set; }

        /// <summary>
        /// Indica si el orden es descendente
        /// </summary>
        public bool? OrdenDescendente { get; set; }

        /// <summary>
        /// Cadena de conexión a la cual conectarse, si es nulo se coge la del config
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Indica si debe cargar un ID nuevo en el control
        /// </summary>
        public bool NewId { get; set; }

    }
}
