/*
 * Groups the EstadoOficializacionEnum values that the method name treats as in progress.
 */
using Privenex.LanviTix.Modelo.Enum;
using Privenex.LanviTix.Modelo.Listas;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Utils
{
    public static class EstadosOficializacionUtils
    {
        /// <summary>
        /// Builds a new five-element list on every call. Callers may change it without affecting
        /// later calls. It includes Cancelar and EsperandoRespuesta as well as the three
        /// officializing stages.
        /// </summary>
        public static List<EstadoOficializacionEnum> ObtenerEstadosOficializando()
        {
            return new List<EstadoOficializacionEnum>()
            {
                EstadoOficializacionEnum.Cancelar,
                EstadoOficializacionEnum.EsperandoRespuesta,
                EstadoOficializacionEnum.Oficializando,
                EstadoOficializacionEnum.Oficializar,
                EstadoOficializacionEnum.PreOficializando
            };
        }
    }
}
