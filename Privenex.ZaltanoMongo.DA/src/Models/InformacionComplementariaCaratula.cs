namespace Privenex.ZaltanoMongo.DA.Models
{
    public class InformacionComplementariaCaratula
    {
        public string Codigo { get; set; }
        public string Valor { get; set; }
    }
}
