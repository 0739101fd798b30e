/*
 * Horizontal is 1 and Vertical is 2, the reverse of the numbering in DisposicionBotonEnum.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum OrientacionTabsEnum
    {
        Horizontal = 1,
        Vertical = 2
    }
}
