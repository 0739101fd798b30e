/*
 * Loads Despacho_Liquidacion rows selected by a set of flags, using SQL text that QueryBuilder
 * builds from those flags.
 */
using Privenex.Despachos.Datos.DA.SoporteDA.Helpers;
using Privenex.Despachos.Modelo.Enums;
using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA.SoporteDA
{
    public class SoporteFinanzasDA
    {
        public static IEnumerable<Despacho_Liquidacion>
            GetDespachosLiquidacion(IEnumerable<Despacho_LiquidacionFlagsEnum> Flags)
        {
            string Query = QueryBuilder.SelectDespacho_Liquidacion(Flags);
            using (IDbConnection db = new SqlConnection(
                     ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Dapper buffers the rows into a list by default, so the result is complete before
                // the using block closes the connection.
                return db.Query<Despacho_Liquidacion>(Query);
            }
        }

    }
}
