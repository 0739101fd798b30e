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
