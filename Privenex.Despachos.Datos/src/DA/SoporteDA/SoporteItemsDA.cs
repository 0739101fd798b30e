/*
 * Counts untransferred items for a SoporteItem in two forms: one returns the count, the other
 * stores it in the item's CountPendientes. Both send the builder's SQL and parameters to Dapper as
 * a scalar query.
 */
using Privenex.Despachos.Datos.DA.SoporteDA.Helpers;
using Privenex.Despachos.Modelo.Model.Soporte.Items;
using Dapper;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA.SoporteDA
{
    public static class SoporteItemsDA
    {
        public static int GetCountItemsNoTransferidos(SoporteItem Table)
        {
            var queryData = QueryBuilder.SelectCountNoTransferidos(Table, " OR ");
            using (IDbConnection db = new SqlConnection(
                 ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Item1 is the SQL text and Item2 its parameter object. Each call opens and
                // disposes its own connection.
                return db.ExecuteScalar<int>(queryData.Item1, queryData.Item2);
            }

        }
        public static void ExtGetCountItemsNoTransferidos(this SoporteItem Table)
        {
            var queryData = QueryBuilder.SelectCountNoTransferidos(Table, " OR ");
            using (IDbConnection db = new SqlConnection(
            ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Same query as GetCountItemsNoTransferidos, but the result is written onto the
                // item instead of returned.
                Table.CountPendientes = db.ExecuteScalar<int>(
                queryData.Item1, queryData.Item2);
            }
        }
    }
}
