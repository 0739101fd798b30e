namespace Privenex.ZaltanoMongo.DA.Models
{
    public class NcmPase3
    {
        public string Posicion { get; set; }
        public decimal Tope { get; set; }
    }
}
