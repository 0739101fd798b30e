/*
 * Alignment choices for list attributes, numbered from 1, so a zero value matches no member.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum WebUtilsAlineacionEnum
    {
        Izquierda = 1,
        Derecha = 2,
        Centro = 3,
    }
}
