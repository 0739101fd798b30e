/*
 * Log levels: five base levels 1 to 5 carry many spelling aliases, then come levels 6 to 12, whose
 * only aliases belong to Excepcion.
 */
namespace GarneRen.General.Entidades.WebService.Enums
{
    public enum TipoLogEnum
    {
        Info    = 1,
        Debug   = 2,
        Error   = 3,
        Fatal   = 4,
        Warning = 5,
        // Otras grafías de los mismos niveles
        INFO        = Info,
        Informacion = Info,
        Information = Info,
        DEBUG       = Debug,
        ERROR       = Error,
        LogError    = Error,
        Danger      = Error,
        WARNING     = Warning,
        Warn        = Warning,
        // Niveles propios
        Excepcion   = 6,
        EXCEPTION   = Excepcion,
        excepcion   = Excepcion,
        Conexion    = 7,
        Guardado    = 8,
        PROCESO     = 9,
        Trace       = 10,
        Loguear     = 11,
        desconocido = 12,
        /// <summary>
        /// None is 0, the default of any unset TipoLogEnum, though it is declared last.
        /// </summary>
        None        = 0,
    }
}
