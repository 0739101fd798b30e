// Modelo que faltaba en el primer commit, escrito desde sus usos en este proyecto y desde el espejo del cliente (035).

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class SYDELIA
    {
        public string Posicion { get; set; }
        public int Anexo { get; set; }
    }
}
