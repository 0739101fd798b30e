/*
 * Fetches DespachoPendienteAFIP rows that are still waiting on AFIP queries, using the query text
 * from QueryBuilder.ParsearQueryPendientesWS.
 */
using Privenex.Despachos.Datos.DA.SoporteDA.Helpers;
using Privenex.Despachos.Modelo.Enums;
using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System.Collections.Generic;
using System.Configuration;


namespace Privenex.Despachos.Datos.DA.SoporteDA
{
    public class SoporteWSDA
    {
        /// <summary>
        /// Obtiene los pendientes del grid para enviarlos a procesar
        /// </summary>
        public static IEnumerable<DespachoPendienteAFIP> GetPendientes(IEnumerable<TipoPendienteWSEnum> PendientesAIncluir = null)
        {
            // Passing null selects rows where any of the six Fin* flags is 0. Dapper buffers the
            // rows before the connection closes.
            var Query = QueryBuilder.ParsearQueryPendientesWS(PendientesAIncluir);
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return con.Query<DespachoPendienteAFIP>(Query);
            }
        }

        
    }
}
