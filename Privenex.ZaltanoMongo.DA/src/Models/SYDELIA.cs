namespace Privenex.ZaltanoMongo.DA.Models
{
    public class SYDELIA
    {
        public string Posicion { get; set; }
        public int Anexo { get; set; }
    }
}
