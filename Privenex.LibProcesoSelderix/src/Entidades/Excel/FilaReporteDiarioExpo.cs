/*
 * Entity-mapped row for the ReporteDiarioExpo table describing one export invoice with its
 * shipment, officialization, release, refund and fine figures. Three getters derive values from
 * stored fields on each read: two lead times between dates, and a payment amount from Reintegros
 * and TipoCambio. Clonar returns a field-by-field copy.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    [Table("ReporteDiarioExpo")]
    public class FilaReporteDiarioExpo
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string NroFactura { get; set; }
        public string Carpeta { get; set; }
        public DateTime? FechaFactura { get; set; }
        public string Consignatario { get; set; }
        public string PaisDestino { get; set; }
        public string MedioTransporte { get; set; }
        public string Transportista { get; set; }
        public string DocumentoTransporte { get; set; }
        public string Patentes { get; set; }
        public string AgenteTransporte { get; set; }
        public Boolean? CertificadoOrigen { get; set; }
        public string Intervencion { get; set; }
        public Boolean? CertificacionGastos { get; set; }
        public Boolean? Courier { get; set; }
        public string DepositoFiscal { get; set; }
        public string AduanaSalida { get; set; }
        public string NroOficializacion { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue, and both lead times are computed
        /// against it.
        /// </summary>
        public DateTime FechaOficializacion { get; set; }
        /// <summary>
        /// Lifted subtraction: null when FechaFactura is null. Otherwise it is officialization
        /// minus invoice date; officialized the 10th and invoiced the 7th gives 3 days, and a later
        /// invoice gives a negative span.
        /// </summary>
        public TimeSpan? LeadTimeOficializacionAFactura { get { return FechaOficializacion - FechaFactura; } }
        public int? Bultos { get; set; }
        public decimal? PesoBruto { get; set; }
        public decimal? Volumen { get; set; }
        public decimal? CantidadUnidades { get; set; }
        public decimal? ValorFactura { get; set; }
        public string DivisaFactura { get; set; }
        public string CondicionVenta { get; set; }
        public decimal? BaseImponible { get; set; }
        public decimal? ValorLiquidacion { get; set; }
        public decimal? DiferenciaFCPE { get; set; }
        public decimal? TipoCambio { get; set; }
        public string Canal { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        public TimeSpan? LeadTimeLiberacionAOficializacion
        {
            // Release minus officialization, null until FechaLiberacion is set; released the 12th
            // after officializing the 10th gives 2 days.
            get { return FechaLiberacion - FechaOficializacion; }
        }
        public DateTime? FechaCumplido { get; set; }
        public decimal? GastosDORNENIA { get; set; }
        public string EstadoReintegro { get; set; }
        public string Reintegros { get; set; }
        public string AccionRequerida { get; set; }
        public DateTime? FechaDevolucion { get; set; }
        public DateTime? FechaReintegroPago { get; set; }
        public decimal? MontoPago
        {
            get
            {
                // Reintegros is text, and TryParse reads it with the current culture. If the text
                // is null or not a number, monto stays 0, so the result is 0 rather than null.
                decimal monto; decimal.TryParse(this.Reintegros, out monto);
                    // Nullable multiply: null when TipoCambio is null; Reintegros "100" with
                    // TipoCambio 2 gives 200.
                    return monto * this.TipoCambio;
            }
        }
        public Boolean? Multas { get; set; }
        public string MotivoDenuncia { get; set; }
        public string NroSIGEA { get; set; }
        public decimal? MontoMulta { get; set; }
        public DateTime? FechaPagoMulta { get; set; }
        public string NroDocumento { get; set; }
        public decimal? DerExpoAdic { get; set; }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }

        public FilaReporteDiarioExpo Clonar()
        {
            // Shallow copy of every field, Id included. Every field is a string, value type or
            // nullable, so setting a property on the copy leaves the original unchanged.
            return (FilaReporteDiarioExpo)this.MemberwiseClone();
        }
    }
}
