/*
 * Plain data carrier with only get/set auto-properties and no behavior. It groups text
 * identifiers, nullable dates, nullable decimal amounts and nullable integer markers around a
 * boleta, a despachante and an importer or exporter.
 */
using System;

namespace Privenex.Despachos.Modelo.View
{
    public class DepositosAfectacionesViewLista
    {
        public string NumeroBoleta { get; set; }
        public string IdentificadorPropio { get; set; }
        public string NroReferenciaInterna { get; set; }
        public string MedioPagoAfectacion { get; set; }
        public string CuitDespachante { get; set; }
        public string DescripcionDespachante { get; set; }
        public string CuitImportadorExportador { get; set; }
        public string DescripcionImportadorExportador { get; set; }
        public DateTime? FechaAfectacion { get; set; }
        public string AnioBoleta { get; set; }
        public string AduanaBoleta { get; set; }
        public DateTime? FechaAcreditacion { get; set; }
        public string lman { get; set; }
        /// <summary>
        /// The amount fields are decimal?, so a missing value stays null instead of 0, and lifted
        /// arithmetic with a null operand gives null, so any sums need explicit handling.
        /// </summary>
        public decimal? MontoPagoAfectado { get; set; }
        public decimal? SaldoBoleta { get; set; }
        public int? ConsultaID { get; set; }
        public DateTime? FechaConsulta { get; set; }
        public int? Procesado { get; set; }
        public DateTime? FechaProcesado { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        
    }
}
