/*
 * Alignment numbered left 1, center 2, right 3, unlike the order in WebUtilsAlineacionEnum.
 */
namespace GarneRen.General.Entidades.WebUtils.Enums
{
    public enum ParametrosAlineacionEnum
    {
        Izquierda = 1,
        Centro = 2,
        Derecha = 3,
        Centrado = Centro
    }
}
