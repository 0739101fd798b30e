namespace Privenex.ZaltanoMongo.DA.Resultados
{
    /// <summary>
    /// Full subitem report row.
    /// </summary>
    public class ResultadoReporteSubitem
    {
        public int Orden { get; set; }

        public string Id { get; set; }

        public string Catalogo { get; set; }

        public string Articulo { get; set; }

        public string Descripcion { get; set; }

        public string DescripcionRensatix { get; set; }

        public string Ncm { get; set; }

        public string Naladisa { get; set; }

        public decimal CantidadDeclarada { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal TotalFob { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public decimal KgNeto { get; set; }

        public string Sufijos { get; set; }

        public string Filler { get; set; }

        public string NroFactura { get; set; }

        public string DJCP { get; set; }

        public int? NroItemRensatix { get; set; }

        public int? NroSubitemRensatix { get; set; }

        public int? AnexoSYDELIA { get; set; }

        public bool NcmValido { get; set; }

        /// <summary>
        /// Nullable, so an unknown value stays separate from false.
        /// </summary>
        public bool? Dumping { get; set; }

        public string CodigoProrrateo { get; set; }

        public bool? BienCapital { get; set; }

        /// <summary>
        /// Text column: empty when the NCM is invalid, otherwise "AFECTADA" if AnexoSYDELIA has a value
        /// and "No posee" if it does not. TieneSYDELIA holds text here, unlike the bool in other
        /// reports.
        /// </summary>
        public string TieneSYDELIA =>
            NcmValido ? (AnexoSYDELIA.HasValue ? "AFECTADA" : "No posee") : "";
    }
}
