namespace Privenex.ZaltanoMongo.DA.Models
{
    public class NcmImpuestoPais
    {
        public string NCM { get; set; }
        public decimal Porcentaje { get; set; }
        public int CodOBS { get; set; }
    }
}
