/*
 * Two colors numbered from 1, so the default value 0 matches neither.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum ColorEnum
    {
        Azul = 1,
        Blanco = 2
    }
}
