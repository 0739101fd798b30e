/*
 * Vertical is 1 and Horizontal is 2, the reverse of the numbering in OrientacionTabsEnum.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum DisposicionBotonEnum
    {
        Vertical = 1,
        Horizontal = 2
    }
}
