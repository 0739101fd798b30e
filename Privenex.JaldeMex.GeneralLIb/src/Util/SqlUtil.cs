using System.Data;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class SqlUtil
    {
        /// <summary>
        ///  Returns a SqlCommand with an SQL type command and 0 timeout
        /// </summary>
        public static SqlCommand PrepareSqlCommand(string SqlQuery, SqlConnection conn)
        {
            var sqlCommand = new SqlCommand(SqlQuery, conn);

            // Zero means no time limit, so a long query waits until it finishes.
            sqlCommand.CommandTimeout = 0;
            sqlCommand.CommandType = CommandType.Text;

            return sqlCommand;
        }

        /// <summary>
        ///  Returns a SqlCommand with an SQL type command and 0 timeout
        /// </summary>
        public static SqlCommand PrepareSqlCommand()
        {
            // Text and connection are unset, so the caller must assign both before executing.
            var sqlCommand = new SqlCommand();

            sqlCommand.CommandTimeout = 0;
            sqlCommand.CommandType = CommandType.Text;

            return sqlCommand;
        }
    }
}
