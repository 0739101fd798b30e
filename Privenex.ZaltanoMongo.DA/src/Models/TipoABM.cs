/*
 * Kind of ABM operation, with fixed values: Alta 0, Baja 1, Modificacion 2.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum TipoABM
    {
        Alta = 0,
        Baja = 1,
        Modificacion = 2
    }
}
