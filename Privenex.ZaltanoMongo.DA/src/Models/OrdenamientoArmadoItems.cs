/*
 * Sort order for assembled items: by Ncm (0, the default) or by Carga.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum OrdenamientoArmadoItems
    {
        Ncm,
        Carga
    }
}
