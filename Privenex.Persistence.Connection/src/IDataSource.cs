/*
 * Supplies SqlConnections and their settings: an entity name and a DAC route for lookup, an
 * optional explicit connection string, and a command timeout.
 */
using System;
using System.Data.SqlClient;

namespace Privenex.Persistence.Connection
{
    public interface IDataSource
    {
        string NombreEntidad
        {
            get;
            set;
        }

        string RutaDac
        {
            get;
            set;
        }

        SqlConnection getConnection();

        void setConnectionString(String connectionString);

        String getConnectionString();

        int getTimeOut();
    }
}
