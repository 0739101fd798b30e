/*
 * Opens SqlConnections from an explicit connection string, or from Configuracion.ConnectionString
 * when none was set. The command timeout comes from configuration.
 */
using System;
using System.Data.SqlClient;
using Privenex.Util.Log;

namespace Privenex.Persistence.Connection
{
    public class DataSource : IDataSource
    {
        private string _nombreEntidad = "";
        private string _connectionString = null;
        private string _rutaDac = null;

        public void setConnectionString(String connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// The configured fallback is read on each call and is not copied into _connectionString.
        /// </summary>
        public string getConnectionString()
        {
            if (_connectionString == null)
            {
                return Configuracion.ConnectionString;
            }
            else
            {
                return _connectionString;
            }
        }

        public string NombreEntidad
        {
            get { return _nombreEntidad; }
            set { _nombreEntidad = value; }
        }

        public string RutaDac
        {
            get { return _rutaDac;}
            set { _rutaDac = value; }
        }

        /// <summary>
        /// Returns an opened connection. On any failure it logs, disposes the partly built
        /// connection and returns null instead of throwing, so callers must check for null.
        /// </summary>
        public SqlConnection getConnection()
        {
            SqlConnection sqlConnection = null;
            try
            { 
                if (_connectionString != null)
                {
                    sqlConnection = new SqlConnection(_connectionString);
                }
                else
                {
                    sqlConnection = new SqlConnection(Configuracion.ConnectionString);
                }

                sqlConnection.Open();
                return sqlConnection;
            }
            catch (Exception e)
            {
                Logger.Error("DataSource.getConnection() " + e.Message);
                if (sqlConnection != null)
                {
                    sqlConnection.Dispose();
                }
                sqlConnection = null;
                return null;
            }
        }

        /// <summary>
        /// Every instance shares the same configured timeout, whatever its connection string.
        /// </summary>
        public int getTimeOut()
        {
            return Configuracion.TimeOutConn;
        }
    }
}
