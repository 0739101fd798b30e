using System.Data.SqlClient;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;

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
                    con.Open();
                    return SqlComm.ExecuteNonQuery();
                }
            }
        }
    }
}
