/*
 * Per-subitem tax report row with catalog and article, declared and statistical units, the
 * nullable rates and refunds for the NCM, whether that NCM is valid, and declared quantity, price,
 * FOB and weight. TieneSYDELIA is the only computed member, derived from NcmValido and
 * AnexoSYDELIA.
 */
namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoReporteGravamenesSubitem
    {
        public int Orden { get; set; }

        public string Catalogo { get; set; }

        public string Articulo { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public string CodigoUnidadEstadistica { get; set; }

        /// <summary>
        /// Each rate is nullable, so a rate that is absent for the NCM stays null rather than
        /// reading as zero.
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

        public bool NcmValido { get; set; }

        /// <summary>
        /// Three states: null when the NCM is invalid, otherwise true only if AnexoSYDELIA has a value.
        /// For example, NcmValido false gives null, and NcmValido true with AnexoSYDELIA 2 gives true.
        /// </summary>
        public bool? TieneSYDELIA => NcmValido ? AnexoSYDELIA.HasValue : (bool?) null;

        public int? AnexoSYDELIA { get; set; }

        public string Observaciones { get; set; }

        public bool? SeguridadElectrica { get; set; }

        public decimal CantidadDeclarada { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal TotalFob { get; set; }

        public decimal KgNeto { get; set; }

        public string Sufijos { get; set; }

        /// <summary>
        /// TieneDJCP and SeguridadElectrica are nullable flags kept as assigned; unlike
        /// TieneSYDELIA, nothing derives them from NcmValido.
        /// </summary>
        public bool? TieneDJCP { get; set; }
    }
}
