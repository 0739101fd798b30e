using System;

namespace Privenex.ZaltanoMongo.DA
{
    public class DatosIDA4
    {
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public decimal MontoFlete { get; set; }
        public string MonedaFlete { get; set; }
        public decimal MontoSeguro { get; set; }
        public string MonedaSeguro { get; set; }
        public string PaisFacturacion { get; set; }
        public DateTime FechaEmbarque { get; set; }
        public DateTime FechaEmisionFactura { get; set; }
        public string CondicionVenta { get; set; }
        public string MotivoDestSuspensiva { get; set; }
        public int Plazo { get; set; }
    }
}
