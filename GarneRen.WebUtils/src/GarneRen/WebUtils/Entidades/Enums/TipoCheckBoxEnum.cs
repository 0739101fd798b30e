/*
 * Checkbox styles are numbered from 1, so the default 0 matches none of them.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoCheckBoxEnum
    {
        Normal = 1,
        Icono = 2,
        IconoSwitch = 3
    }
}
