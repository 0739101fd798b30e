/*
 * Records one cancellation against a CaratulaId. It holds the item and subitem numbers on this
 * side, the cancelled item and subitem numbers, and the quantity with its weighting factor.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class CancelacionItem
    {
        public string Id { get; set; }
        public string CaratulaId { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public int NroItem { get; set; }
        public int NroSubitem { get; set; }
        public string Dit { get; set; }
        public string Ncm { get; set; }
        public string Expctit { get; set; }
        /// <summary>
        /// Cantidad and FactorPonderacion are non-nullable decimals, so an unset value reads 0.
        /// </summary>
        public decimal Cantidad { get; set; }
        public decimal FactorPonderacion { get; set; }
        public int NroItemCancelado { get; set; }
        public int NroSubitemCancelado { get; set; }
    }
}
