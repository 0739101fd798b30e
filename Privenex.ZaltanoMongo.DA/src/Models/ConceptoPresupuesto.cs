// Modelo que faltaba en el primer commit, escrito desde sus usos en este proyecto y desde el espejo del cliente (035).

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ConceptoPresupuesto
    {
        public string Nombre { get; set; }
        public decimal Monto { get; set; }
        public decimal Porcentaje { get; set; }
        public MonedaConceptoPresupuesto Moneda { get; set; }
        public bool? Calculado { get; set; }
    }
}
