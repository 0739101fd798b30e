using System;

namespace Privenex.ZaltanoMongo.DA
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
