/*
 * Alignment for design parameters. Centro is 2 and Derecha is 3 here, the reverse of
 * WebUtilsAlineacionEnum, so map between the two by name, not by number.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public enum ParametrosAlineacionEnum
    {
        Izquierda = 1,
        Centro = 2,
        Derecha = 3
    }
}
