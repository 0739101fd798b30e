/*
 * Tabs of a caratula: Operacion (0) and Carpeta (1).
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum PestañaCaratula
    {
        Operacion,
        Carpeta
    }
}
