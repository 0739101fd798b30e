/*
 * Report row with a subitem's duty, reimbursement and VAT rates and its quantities, prices and
 * weight. TieneSYDELIA is not stored: it is computed on each read from NcmValido and AnexoSYDELIA.
 */
namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoReporteGravamenesSubitem
    {
        public int Orden { get; set; }

        public string Catalogo { get; set; }

        public string Articulo { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public string CodigoUnidadEstadistica { get; set; }

        /// <summary>
        /// Every rate is nullable, so a missing rate stays null rather than reading as 0.
        /// </summary>
        public decimal? TasaEstadistica { get; set; }

        public decimal? DerechoExportacion { get; set; }

        public decimal? ReintegroExtrazona { get; set; }

        public decimal? DerImpoIntrazona { get; set; }

        public decimal? DerImpoExtrazona { get; set; }

        public decimal? ReintegroBrasil { get; set; }

        public decimal? ReintegroParaguay { get; set; }

        public decimal? ReintegroUruguay { get; set; }

        public decimal? Iva { get; set; }

        public decimal? IvaAdicional { get; set; }

        public string Descripcion { get; set; }

        public string Otros { get; set; }

        public string Ncm { get; set; }
        /// <summary>
        /// When this is false, TieneSYDELIA reads null no matter what AnexoSYDELIA holds.
        /// </summary>
        public bool NcmValido { get; set; }

        /// <summary>
        /// Three states: null when the NCM is invalid, otherwise true only if an SYDELIA annex number
        /// is present. For example NcmValido=true with AnexoSYDELIA=null gives false.
        /// </summary>
        public bool? TieneSYDELIA => NcmValido == false ? (bool?)null : AnexoSYDELIA.HasValue;

        public int? AnexoSYDELIA { get; set; }

        public string Observaciones { get; set; }

        public bool? SeguridadElectrica { get; set; }

        public decimal CantidadDeclarada { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal TotalFob { get; set; }

        public decimal KgNeto { get; set; }

        public string Sufijos { get; set; }

        /// <summary>
        /// A nullable bool here, while the other reports hold DJCP as a string.
        /// </summary>
        public bool? TieneDJCP { get; set; }
    }
}
