using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ConceptoPlantillaCalculoImportador
    {
        public string Nombre { get; set; }
        public decimal PorcentajeGravado { get; set; }
        public MonedaConceptoPlantillaCalculoImportador Moneda { get; set; }
        public BaseConceptoPlantillaCalculoImportador Base { get; set; }
        public List<RangoPlantillaCalculoImportador> Rangos { get; set; }
    }
}
