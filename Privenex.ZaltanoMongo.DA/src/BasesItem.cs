// Tipo de pedido/respuesta que faltaba en el primer commit, escrito desde sus usos en este proyecto y desde el espejo del cliente (035).

namespace Privenex.ZaltanoMongo.DA
{
    public class BasesItem
    {
        public int NroItem { get; set; }
        public decimal BaseImponible { get; set; }
        public decimal BaseIva { get; set; }
    }
}
