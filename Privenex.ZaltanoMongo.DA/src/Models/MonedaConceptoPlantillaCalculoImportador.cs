/*
 * Currency of a calculation template concept: DolarA is 0, then DolarB and Peso.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum MonedaConceptoPlantillaCalculoImportador
    {
        DolarA,
        DolarB,
        Peso
    }
}
