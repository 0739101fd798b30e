/*
 * Flat row of a liquidation report under the Excel namespace, one concept per Interno item.
 * Percentage, taxable base and totals are nullable so that blank cells differ from zero.
 */
namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    public class FilaReporteLiquidacion
    {
        public string Interno { get; set; }
        public string NroItem { get; set; }
        public string IdConcepto { get; set; }
        public string Concepto { get; set; }
        public decimal? Porcentaje { get; set; }
        public decimal? BaseImponible { get; set; }
        public decimal? Total { get; set; }
        public string PCG { get; set; }
        public string Motivo { get; set; }
        public decimal? TotalInterno { get; set; }
        public string SIMI { get; set; }
    }
}
