/*
 * Counts the pending, untransferred despatch records for a SoporteDespacho and stores the count on
 * that object. QueryBuilder supplies the SQL and parameters, and Dapper runs them as a scalar
 * query.
 */
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Dapper;
using Privenex.Despachos.Modelo.Model.Soporte;
using Privenex.Despachos.Modelo.Model.Soporte.Items;
using Privenex.Despachos.Modelo.Enums;
using Privenex.Despachos.Datos.DA.SoporteDA.Helpers;

namespace Privenex.Despachos.Datos.DA.SoporteDA
{
    public static class SoporteDespachoDA
    {
        public static void ExtGetCountDespachosNoTransferidos(this SoporteDespacho Table)
        {
            var queryData = QueryBuilder.SelectCountNoTransferidos(Table, " OR ");
            using (IDbConnection db = new SqlConnection(
                 ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Item1 is the SQL text and Item2 its parameter object. A fresh connection is
                // opened for this one call.
                Table.CountPendientes = db.ExecuteScalar<int>(
                queryData.Item1, queryData.Item2);
            }
        }
    }
}
