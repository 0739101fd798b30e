/*
 * Process outcome: correct 1, error 2, warning 3.
 */
namespace GarneRen.General.Entidades.Enums
{
    public enum UtilidadesCodigoResultadoProcesoEnum
    {
        Correcto    = 1,
        Error       = 2,
        Advertencia = 3
    }
}
