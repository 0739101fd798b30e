/*
 * Kinds of record that can be locked, from Caratula (0) to ReglaValidacionRensatix (6).
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum TipoLock
    {
        Caratula, CaratulaProcesoExcel, Catalogo, Importador, Despachante, Vendedor,ReglaValidacionRensatix
    }
}
