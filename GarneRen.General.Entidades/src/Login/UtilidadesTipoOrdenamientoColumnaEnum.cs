/*
 * Ascending is 1 and descending 2, the reverse of TipoOrderByEnum's numbering.
 */
namespace GarneRen.General.Entidades.Login
{
    public enum UtilidadesTipoOrdenamientoColumnaEnum
    {
        Ascendente = 1,
        Descente = 2
    }
}
