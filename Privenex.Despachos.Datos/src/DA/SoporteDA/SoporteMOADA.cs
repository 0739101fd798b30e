/*
 * Reads and edits CuitLoginMOA rows with Dapper. Each call takes its SQL text from QueryBuilder
 * and opens a new connection from the DespachosContext connection string.
 */
using Privenex.Despachos.Datos.DA.SoporteDA.Helpers;
using Privenex.Despachos.Modelo.Enums;
using Privenex.Despachos.Modelo.Model.Maestras;
using Privenex.Despachos.Modelo.Model.Soporte;
using Dapper;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.SoporteDA
{
    public class SoporteMOADA
    {
        public static IEnumerable<CuitLoginMOA> GetCuits()
        {
            var Query = QueryBuilder.GetAllCuitsMoa();
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Dapper's Query buffers rows by default, so the results are read before the
                // connection is disposed.
                return con.Query<CuitLoginMOA>(Query, null);
            }
        }

        public static CuitLoginMOA GetCuit(string CUIT)
        {
            var Query = QueryBuilder.GetCuitMoa();
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Returns null when no row has that CUIT.
                return con.Query<CuitLoginMOA>(Query, new { Cuit = CUIT }).FirstOrDefault();
            }
        }

        public static int AddCuit (string Cuit,string Nombre)
        {
            var Query = QueryBuilder.InsertCuitMoa();
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Execute returns the number of affected rows, so 0 means nothing was inserted.
                return con.Execute(Query, new { CUIT = Cuit, Nombre = Nombre });
            }

        }

        public static int DeleteCuit(string Cuit)
        {
            var Query = QueryBuilder.DeleteCuitMoa();
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Returns 0 when no row has that CUIT.
                return con.Execute(Query, new { CUIT = Cuit });
            }
        }

        /// <summary>
        /// Clears the columns named by the FlagsMoaEnum fields. A blank Cuit clears them on every
        /// row, and the result is the affected row count.
        /// </summary>
        public static int Nullify(string Cuit, FlagsMoaEnum Enum)
        {
            var Query = QueryBuilder.NullifyCuitMoa(Cuit, Enum);
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return con.Execute(Query.Item1, Query.Item2);
            }
        }
       
    }
}
