/*
 * One report row holding despacho identifiers, parties, currencies, amounts and nullable dates,
 * with no logic.
 */
using System;

namespace Privenex.Despachos.Modelo.Views
{
    public class FilaReporteDespachosFacturacion
    {
        public string NroFactura { get; set; }
        public string NumeroDestinacion { get; set; }
        public string TipoOperacion { get; set; }
        public string NroFacturaImpoExpo { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string Despachante { get; set; }
        public string CuitImportadorExportador { get; set; }
        public string Nombre { get; set; }
        public string DivisaFOB { get; set; }

        /// <summary>
        /// These amounts are float?, which keeps about seven significant digits, so a FOB of
        /// 12345678.9 is stored as 12345679.
        /// </summary>
        public float? FOB { get; set; }
        public string DIVISAFLETE { get; set; }
        public float? FLETE { get; set; }
        public float? BASEIMPONIBLE { get; set; }
        public float? TIPODECAMBIO { get; set; }
        public string PaisOrigen { get; set; }
        /// <summary>
        /// The three dates are nullable, so a step with no recorded date keeps null here.
        /// </summary>
        public DateTime? FechaRetiroDocumentacion { get; set; }
        public DateTime? FechaRecepcion { get; set; }
        public DateTime? FechaDigitalizacion { get; set; }
    }
}
