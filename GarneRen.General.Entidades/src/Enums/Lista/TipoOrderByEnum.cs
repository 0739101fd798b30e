/*
 * List sort direction, implicitly numbered: descending 1, ascending 2, no sorting 3.
 */
namespace GarneRen.General.Entidades.Enums.Lista
{
    public enum TipoOrderByEnum
    {
        Descendente = 1,
        Ascendente,
        NoOrdenar,
    }
}
