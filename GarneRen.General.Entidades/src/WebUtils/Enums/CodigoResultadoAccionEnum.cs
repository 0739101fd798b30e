using System.Security.Cryptography.X509Certificates;

namespace GarneRen.General.Entidades.WebUtils.Enums
{
    /// <summary>
    /// Result of a web action. Error is a handled failure and ErrorInterno is an internal one.
    /// </summary>
    public enum CodigoResultadoAccionEnum
    {
        /// <summary>
        /// La acción fue correcta
        /// </summary>
        OK = 1,

        /// <summary>
        /// Hubo un error en la acción, pero controlado
        /// </summary>
        Error = 2,

        /// <summary>
        /// Hubo un error interno
        /// </summary>
        ErrorInterno = 3,

        /// <summary>
        /// El usuario no tiene permisos para la acción
        /// </summary>
        SinPermisos = 4,
        /// <summary>
        /// Mismo valor que Error
        /// </summary>
        ResultadoNoOk = Error
    }
}
