/*
 * Carries the same cancellation data as CancelacionItem, but it is keyed by SubitemId instead of
 * CaratulaId and has no item or subitem numbers of its own.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class CancelacionSubitem
    {
        public string Id { get; set; }
        public string SubitemId { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string Dit { get; set; }
        public string Ncm { get; set; }
        public string Expctit { get; set; }
        public decimal Cantidad { get; set; }
        public decimal FactorPonderacion { get; set; }
        public int NroItemCancelado { get; set; }
        public int NroSubitemCancelado { get; set; }
        
        /// <summary>
        /// OrdenSubitem is nullable, so null means no order given. The other numbers default to 0.
        /// </summary>
        public int? OrdenSubitem { get; set; }
    }
}
