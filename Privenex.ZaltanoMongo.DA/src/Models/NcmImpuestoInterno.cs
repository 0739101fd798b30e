namespace Privenex.ZaltanoMongo.DA.Models
{
    public class NcmImpuestoInterno
    {
        public string Ncm { get; set; }
        public decimal TasaNominal { get; set; }
        public decimal TasaEfectiva { get; set; }
        public string Decreto { get; set; }
        public string Opciones { get; set; }
    }
}
