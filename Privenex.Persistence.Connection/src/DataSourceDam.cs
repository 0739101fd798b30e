/*
 * Resolves connection strings through DamNetMain, looking up the entity name with an optional DAC
 * route, unless an explicit string was set with setConnectionString. getConnectionString stores
 * the resolved string in _connectionString, so it acts as a cache. getConnection resolves into a
 * local variable and stores nothing. NombreEntidad must be set before either method resolves a
 * string. getConnectionString reports failures by throwing; getConnection reports them by
 * returning null.
 */
using System;
using System.Data.SqlClient;
using Privenex.DamNet;
using Privenex.Util.Log;

namespace Privenex.Persistence.Connection
{
    public class DataSourceDam : IDataSource
    {
        private string _nombreEntidad = "";
        private string _connectionString = null;
        private string _rutaDac = null;

        public void setConnectionString(String connectionString)
        {
            _connectionString = connectionString;
        }

        public string getConnectionString()
        {
            // A new DamNetMain is created on every call.
            DamNetMain damNet = new DamNetMain();
            try
            {
                if (_connectionString == null)
                {
                    // The DAC route is applied only when one was set.
                    if (_rutaDac != null)
                    {
                        damNet.setRutaDAC(_rutaDac);
                    }

                    // Entity must be set first; for example, calling with NombreEntidad still ""
                    // throws DAOException here.
                    if (_nombreEntidad == "")
                    {
                        Logger.Error("DataSourceDam.getConnection() Debe definir la entidad previamente a obtener el string de conexión.");
                        throw new DAOException("Debe definir la entidad previamente a obtener el string de conexión.");
                    }

                    DatosConexionNet dc = damNet.getDatosConexion(_nombreEntidad);

                    // Only a non-null result of type NET is accepted; any other type is rejected.
                    if (dc != null && dc.Tipo == Tipos.NET)
                    {
                        // Cached here. Later calls take the else branch and return this value
                        // without contacting DamNetMain, so later changes to NombreEntidad or
                        // RutaDac have no effect.
                        _connectionString = dc.ConnectionStringNet;
                    }
                    else
                    {
                        Logger.Error("DataSourceDam.getConnection() Error obteniendo el objeto DatosConexion del DamNetMain.");
                        throw new DAOException("Error obteniendo el objeto DatosConexion del DamNetMain.");
                    }

                    if (_connectionString.Equals(""))
                    {
                        Logger.Error("DataSourceDam.getConnection() Error obteniendo el string de conexion a la base de datos.");
                        throw new DAOException("Error obteniendo el string de conexion a la base de datos.");
                    }

                    return _connectionString;
                }
                else
                {
                    return _connectionString;
                }
            }
            catch (Exception e)
            {
                Logger.Error("DataSourceDam.getConnection() " + e.Message);
                // Errors are logged and rethrown, so this method throws, while getConnection
                // returns null.
                throw e;
            }
        }

        public string NombreEntidad
        {
            get { return _nombreEntidad;}
            set { _nombreEntidad = value;}
        }

        public string RutaDac
        {
            get { return _rutaDac;}
            set { _rutaDac = value;}
        }

        /// <summary>
        /// Resolves the same way as getConnectionString. Every exception, including the
        /// DAOExceptions thrown inside the try, is caught, logged and turned into a null return.
        /// </summary>
        public SqlConnection getConnection()
        {
            SqlConnection sqlConnection = null;
            // Kept local, so when no explicit string is set each call looks the entity up in
            // DamNetMain again.
            string conn = "";
            DamNetMain damNet = new DamNetMain();
            try
            {
                if (_connectionString == null)
                {
                    if (_rutaDac != null)
                    {
                        damNet.setRutaDAC(_rutaDac);
                    }

                    if (_nombreEntidad == "")
                    {
                        Logger.Error("DataSourceDam.getConnection() Debe definir la entidad previamente a obtener el string de conexión.");
                        throw new DAOException("Debe definir la entidad previamente a obtener el string de conexión.");
                    }

                    DatosConexionNet dc = damNet.getDatosConexion(_nombreEntidad);

                    if (dc != null && dc.Tipo == Tipos.NET)
                    {
                        conn = dc.ConnectionStringNet;
                    }
                    else
                    {
                        Logger.Error("DataSourceDam.getConnection() Error obteniendo el objeto DatosConexion del DamNetMain.");
                        throw new DAOException("Error obteniendo el objeto DatosConexion del DamNetMain.");
                    }

                    if (conn.Equals(""))
                    {
                        Logger.Error("DataSourceDam.getConnection() Error obteniendo el string de conexion a la base de datos.");
                        throw new DAOException("Error obteniendo el string de conexion a la base de datos.");
                    }

                    sqlConnection = new SqlConnection(conn);
                    sqlConnection.Open();

                    return sqlConnection;
                }
                else
                {
                    sqlConnection = new SqlConnection(_connectionString);
                    sqlConnection.Open();

                    return sqlConnection;
                }
            }
            catch (Exception e)
            {
                Logger.Error("DataSourceDam.getConnection() " + e.Message);
                if (sqlConnection != null)
                {
                    sqlConnection.Dispose();
                }
                sqlConnection = null;
                return null;
            }
        }

        /// <summary>
        /// Same configured timeout as DataSource, regardless of entity.
        /// </summary>
        public int getTimeOut()
        {
            return Configuracion.TimeOutConn;
        }
    }
}
