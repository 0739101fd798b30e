/*
 * Vertical and Horizontal have the same numbers as in DisposicionBotonEnum, with VerticalColapsado
 * added as 3.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum DisposicionMenuEnum
    {
        Vertical = 1,
        Horizontal = 2,
        VerticalColapsado = 3
    }
}
