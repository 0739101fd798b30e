/*
 * Field styles are Caja 1 and Flotante 2, so the default 0 names neither.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum WebUtilsEstiloCampoEnum
    {
        Caja = 1,
        Flotante = 2
    }
}
