/*
 * Tooltip placement: above, below, left or right, numbered 1 to 4.
 */
namespace GarneRen.General.Entidades.Enums
{
    public enum UbicacionTooltipEnum
    {
        Arriba      = 1,
        Abajo       = 2,
        Izquierda   = 3,
        Derecha     = 4
    }
}
