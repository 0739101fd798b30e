/*
 * Reads CodeExceptionTypes rows by ID from the Robot database with Dapper, opening and disposing a
 * new connection on each call.
 */
using Dapper;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Privenex.LanviTix.Modelo.RensatixModel;

namespace Privenex.LanviTix.Datos.RensatixDA
{
    public static class CodeExceptionTypesDA
    {
        public static List<CodeExceptionTypes> Seleccionar(int ID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Returns a list, which is empty when no row has the ID.
                return conn.Query<CodeExceptionTypes>("select * from CodeExceptionTypes where ID = @ID", new { ID = ID }).ToList();
            }
        }
    }
}
