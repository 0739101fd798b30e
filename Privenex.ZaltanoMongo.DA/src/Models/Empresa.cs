namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Empresa
    {
        public string Id { get; set; }
    }
}
