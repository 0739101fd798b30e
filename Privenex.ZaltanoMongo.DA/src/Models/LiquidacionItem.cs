namespace Privenex.ZaltanoMongo.DA.Models
{
    public class LiquidacionItem
    {
        public string CaratulaId { get; set; }
        public string Carpeta { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public int NroItem { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public decimal Porcentaje { get; set; }
        public decimal BaseImponible { get; set; }
        public decimal Total { get; set; }
        public string PGC { get; set; }
        public string Motivo { get; set; }
        public bool conceptoItemCero { get; set; }
    }
}
