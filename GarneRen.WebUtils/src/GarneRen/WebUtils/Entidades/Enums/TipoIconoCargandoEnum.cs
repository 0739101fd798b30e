/*
 * Twelve loading icons are numbered 1 to 12 with no gaps, and each suffix equals its value, so
 * IconoCargando7 is 7 and 0 names none.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoIconoCargandoEnum
    {
        IconoCargando1 = 1,
        IconoCargando2 = 2,
        IconoCargando3 = 3,
        IconoCargando4 = 4,
        IconoCargando5 = 5,
        IconoCargando6 = 6,
        IconoCargando7 = 7,
        IconoCargando8 = 8,
        IconoCargando9 = 9,
        IconoCargando10 = 10,
        IconoCargando11 = 11,
        IconoCargando12 = 12
    }
}
