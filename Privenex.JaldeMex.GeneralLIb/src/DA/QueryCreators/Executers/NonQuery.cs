/*
 * Runs a built query as a non-query command on a new connection and returns the affected row
 * count.
 */
using System.Data.SqlClient;
using System.Linq;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Executers
{
    public static class NonQuery
    {

        /// <summary>
        /// Executes a Non query
        /// </summary>
        /// <param name="Builder">Query to execute</param>
        /// <param name="ConnectionString">Connection string of the SQL Server</param>
        /// <returns>Number of affected rows</returns>
        public static int ExNonQuery(this IRunnableQuery Builder, string ConnectionString)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                using (var SqlComm = new SqlCommand(Builder.Query.QueryString, con))
                {
                    // The shared command's parameters are added first. An update query also adds
                    // the SET parameters it collected, so both lists reach the same SqlCommand.
                    if (Builder.Query.Parameters != null)
                        SqlComm.Parameters.AddRange(Builder.Query.Parameters.ToArray());
                    if (Builder is IUQuery Update)
                        SqlComm.Parameters.AddRange(Update.SqlParameters.ToArray());
                    // The connection opens only after all parameters are attached, and both the
                    // command and the connection are disposed on return or on an exception.
                    con.Open();
                    return SqlComm.ExecuteNonQuery();
                }
            }
        }
    }
}
