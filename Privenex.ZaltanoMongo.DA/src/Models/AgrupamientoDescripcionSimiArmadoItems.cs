/*
 * Four ways to treat descriptions: skip, mix, use Descripcion or use DescripcionRensatix.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum AgrupamientoDescripcionSimiArmadoItems
    {
        NoUsarDescripcion,
        MezclarDescripcion,
        UsarDescripcion,
        UsarDescripcionRensatix
    }
}
