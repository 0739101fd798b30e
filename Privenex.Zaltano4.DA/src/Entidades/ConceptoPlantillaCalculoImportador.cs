/*
 * One concept of an importer calculation template. It has a name, a taxed percentage, a currency,
 * a base, and a list of RangoPlantillaCalculoImportador ranges that starts null.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.Entidades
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
