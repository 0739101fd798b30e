/*
 * Horizontal alignment with spelling aliases; Numero shares value 2 with Derecha, so numbers
 * right-align.
 */
namespace GarneRen.General.Entidades.Enums.WebUtils
{
    public enum WebUtilsAlineacionEnum
    {
        Izquierda = 1,
        Derecha = 2,
        Centro = 3,
        IZQUIERDA = Izquierda,
        CENTRO = Centro,
        Centrado = Centro,
        // Números: alineados a la derecha
        Numero = Derecha,
    }
}
