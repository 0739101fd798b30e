/*
 * Currency of a budget concept; it has the same names as the template currency enum, but Peso
 * comes first, so the numeric values differ.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum MonedaConceptoPresupuesto
    {
        Peso,
        DolarA,
        DolarB
    }
}
