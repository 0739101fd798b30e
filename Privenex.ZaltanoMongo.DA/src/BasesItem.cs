namespace Privenex.ZaltanoMongo.DA
{
    public class BasesItem
    {
        public int NroItem { get; set; }
        public decimal BaseImponible { get; set; }
        public decimal BaseIva { get; set; }
    }
}
