/*
 * Group layout: vertical 1 or horizontal 2; EnLinea aliases horizontal.
 */
namespace GarneRen.General.Entidades.Enums.WebUtils
{
    public enum WebUtilsDisposicionGrupoListaEnum
    {
        Vertical = 1,
        Horizontal = 2,
        EnLinea = Horizontal
    }
}
