/*
 * Table or list layout numbered from 1, so the default 0 names neither.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum DiseñoListaEnum
    {
        Tabla = 1,
        Lista = 2
    }
}
