/*
 * Sides are numbered 1 to 4 and match TipoTooltipEnum member for member.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum UbicacionEnum
    {
        Arriba = 1,
        Abajo = 2,
        Izquierda = 3,
        Derecha = 4
    }
}
