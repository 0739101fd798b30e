// Modelo que faltaba en el primer commit, escrito desde sus usos en este proyecto y desde el espejo del cliente (035).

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
