/*
 * Horizontal or vertical orientation, numbered 1 and 2.
 */
namespace GarneRen.General.Entidades.Enums
{
    public enum OrientacionEnum
    {
        Horizontal = 1,
        Vertical   = 2
    }
}
