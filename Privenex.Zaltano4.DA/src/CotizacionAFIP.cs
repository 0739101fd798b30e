/*
 * Holds one quote record with CodigoSIM and NombreSIM strings; every numeric and date field is
 * nullable, so an absent value reads as null rather than zero.
 */
using System;

namespace Privenex.Zaltano4
{
    public class CotizacionAFIP
    {
        public string CodigoSIM { get; set; }
        public string NombreSIM { get; set; }
        public decimal? TipoPaseCompra { get; set; }
        public decimal? TipoPaseVenta { get; set; }
        public DateTime? FechaCotizacion { get; set; }
        public decimal? Venta { get; set; }
        public decimal? Compra { get; set; }
    }
}
