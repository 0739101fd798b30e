/*
 * Groups the EstadoValidacionEnum values that the method name treats as in progress.
 */
using Privenex.LanviTix.Modelo.Enum;
using Privenex.LanviTix.Modelo.Listas;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Utils
{
    public static class EstadosValidacionUtils
    {
        /// <summary>
        /// Returns a fresh four-element list on each call. It contains Cancelar,
        /// EsperandoRespuesta, Validando and Validar, so changing the result does not alter later
        /// results.
        /// </summary>
        public static List<EstadoValidacionEnum> ObtenerEstadosValidando()
        {
            return new List<EstadoValidacionEnum>()
            {
                EstadoValidacionEnum.Cancelar,
                EstadoValidacionEnum.EsperandoRespuesta,
                EstadoValidacionEnum.Validando,
                EstadoValidacionEnum.Validar
            };
        }
    }
}
