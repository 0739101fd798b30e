/*
 * Pairs an item number with two decimal bases, BaseImponible and BaseIva.
 */
namespace Privenex.Zaltano4.DA
{
    public class BasesItem
    {
        public int NroItem { get; set; }
        public decimal BaseImponible { get; set; }
        public decimal BaseIva { get; set; }
    }
}
