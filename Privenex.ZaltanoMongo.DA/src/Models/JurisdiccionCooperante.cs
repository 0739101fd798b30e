namespace Privenex.ZaltanoMongo.DA.Models
{
    public class JurisdiccionCooperante
    {
        public string Codigo { get; set; }
    }
}
