/*
 * Application configuration keys: debug, debug level, log file path, run frequency.
 */
namespace GarneRen.General.Entidades.WebService.Enums
{
    public enum TipoConfiguracionAplicacionEnum
    {
        Debug = 1,
        NivelDebug = 2,
        RutaArchivoLog = 3,
        FrecuenciaEjecucion = 4
    }
}
