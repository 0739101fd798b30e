/*
 * Entity-mapped row for the ReporteImpo table summarizing one import declaration. It covers dates,
 * customs office, supplier, weights and volume, FOB, freight and insurance with currencies, each
 * tax amount, channel, fees and delivery. Every amount is a nullable decimal, so a missing tax
 * reads null rather than 0. CarpetaSelderixParaReporte is the only computed member.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    [Table("ReporteImpo")]
    public class FilaReporteImpo
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Carpeta { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string Despacho { get; set; }
        public string Aduana { get; set; }
        public string SIMI { get; set; }
        public string Proveedor { get; set; }
        public string PaisProcedencia { get; set; }
        /// <summary>
        /// AjusteIncluir and AjusteDeducir are stored separately; this class neither nets them nor
        /// folds them into BaseImponible.
        /// </summary>
        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteDeducir { get; set; }
        /// <summary>
        /// Arrival, officialization and release dates are nullable, and unlike the daily export row
        /// no lead time is derived from them here.
        /// </summary>
        public DateTime? FechaArribo { get; set; }
        public decimal? TotalBultos { get; set; }
        public decimal? PesoBruto { get; set; }
        public decimal? PesoGuia { get; set; }
        public decimal? Volumen { get; set; }
        public string CondicionVenta { get; set; }
        public decimal? MontoFob { get; set; }
        public string DivisaFob { get; set; }
        public decimal? BaseImponible { get; set; }
        public decimal? MontoFlete { get; set; }
        public string DivisaFlete { get; set; }
        public decimal? MontoSeguro { get; set; }
        public string DivisaSeguro { get; set; }
        /// <summary>
        /// The tax columns start here; none is summed or checked against BaseImponible within this
        /// class.
        /// </summary>
        public decimal? DerImportacion { get; set; }
        public decimal? TasaEstadistica { get; set; }
        public decimal? Iva { get; set; }
        public decimal? IvaAdic { get; set; }
        public decimal? ImpGanancias { get; set; }
        public decimal? Sim { get; set; }
        public decimal? IngBrutos { get; set; }
        public decimal? CombustLiquidos { get; set; }
        public decimal? CombustLiquidosL246992 { get; set; }
        public decimal? ImpDioxidoCarbono { get; set; }
        public decimal? AntImpGanExpo { get; set; }
        public string Canal { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        public string NroFacturaSelderix { get; set; }
        public string Estado { get; set; }
        public string GastosCuentaYOrden { get; set; }
        public decimal? Honorarios { get; set; }
        public string NroDocumento { get; set; }
        public DateTime? FechaEntrega { get; set; }
        public string CarpetaSelderix { get; set; }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }
        /// <summary>
        /// Returns a placeholder text for the spreadsheet when CarpetaSelderix is null, empty or
        /// only whitespace. Otherwise it returns the stored value unchanged.
        /// </summary>
        public string CarpetaSelderixParaReporte
        {
            // Evaluated on every read, so it tracks later changes to CarpetaSelderix: "" or "  "
            // gives the placeholder, while "123" gives "123".
            get
            {
                if (string.IsNullOrWhiteSpace(this.CarpetaSelderix))
                    return "Desconocido, no se pudo retornar";
                return this.CarpetaSelderix;
            }
        }
        /// <summary>
        /// Declared after Fecha, but still mapped. It is distinct from NroFacturaSelderix.
        /// </summary>
        public string NroFactura { get; set; }
    }
}
