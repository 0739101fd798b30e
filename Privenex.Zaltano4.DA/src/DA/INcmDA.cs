using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Interface para las operaciones relacionadas con los ncm
    /// </summary>
    public interface INcmDA
    {
        /// <summary>
        /// obtiene la lista de sufijos segun la posicion arancelaria (con filler y sin filler)
        /// o solo con filler, segun lo seleccionado.
        /// </summary>
        /// <param name="PosicionArancelaria"></param>
        /// <returns></returns>
        Task<List<Sufijo>> SufijosDeNcm(string PosicionArancelaria);
        /// <summary>
        /// obtiene el detalle completo de un ncm, en donde viene: el ncm, los impuestos internos, los SYDELIA, unidades, los paises de impuestos, tasas, etc.
        /// </summary>
        /// <param name="PosicionArancelaria"></param>
        /// <returns></returns>
        Task<(Ncm Ncm, SYDELIA SYDELIA, NcmImpuestoInterno ImpuestoInterno, List<string> ImpuestosAdicionales, NcmImpuestoPais ImpuestoPais)> DetalleNcm(string PosicionArancelaria);
        /// <summary>
        /// obtiene el detalle de un ncm, dividiendolo en 2 partes, ej 123456/789101
        /// </summary>
        /// <param name="Parte1">primera parte del ncm (sin la /)</param>
        /// <param name="Parte2">segunda parte del ncm (sin la /)</param>
        /// <returns></returns>
        Task<(Ncm Ncm, SYDELIA SYDELIA, NcmImpuestoInterno ImpuestoInterno, List<string> ImpuestosAdicionales, NcmImpuestoPais ImpuestoPais)> DetalleNcm(string Parte1, string Parte2);
        /// <summary>
        /// obtiene los sufijos posibles para una lista de ncms, usado para la validacion masiva de articulos
        /// </summary>
        /// <param name="ncms"></param>
        /// <returns></returns>
        Task<List<ResultadoSufijos>> GetSufijos(IEnumerable<string> ncms);

        /// <summary>
        /// Logger exposed by the implementation so callers can log with the same sink.
        /// </summary>
        ILogger Logger { get; }
    }
}
