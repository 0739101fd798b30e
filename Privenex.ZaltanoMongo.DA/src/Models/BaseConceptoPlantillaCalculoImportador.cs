/*
 * Base a calculation template concept applies to: FOB (0), CIF or BaseImponible.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum BaseConceptoPlantillaCalculoImportador
    {
        FOB,
        CIF,
        BaseImponible
    }
}
