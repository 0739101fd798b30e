/*
 * Adds connection access and data source setup to IDaoTransaction's begin, commit and rollback.
 */
using System.Data.SqlClient;

namespace Privenex.Persistence.Connection
{
    public interface IDaoSqlConnection : IDaoTransaction
    {
        SqlConnection getConnection();

        void setDataSource(IDataSource ds);
    }
}
