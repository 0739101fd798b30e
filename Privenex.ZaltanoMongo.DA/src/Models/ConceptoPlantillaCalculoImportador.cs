// Modelo que faltaba en el primer commit, escrito desde sus usos en este proyecto y desde el espejo del cliente (035).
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
