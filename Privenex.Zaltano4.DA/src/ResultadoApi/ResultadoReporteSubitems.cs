namespace Privenex.Zaltano4.ResultadoApi
{
    /// <summary>
    /// Sub-item report row; TieneSYDELIA is derived as display text rather than as a flag.
    /// </summary>
    public class ResultadoReporteSubitems
    {
        public int Orden { get; set; }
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
        public string CodigoUnidadDeclarada { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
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
        /// An invalid NCM gives an empty string; a valid one gives "AFECTADA" when AnexoSYDELIA has a
        /// value and "No posee" when it doesn't.
        /// </summary>
        public string TieneSYDELIA => NcmValido ? AnexoSYDELIA.HasValue ? "AFECTADA" : "No posee" : "";

        public bool? Dumping { get; set; }
        public string CodigoProrrateo { get; set; }
    }
}
