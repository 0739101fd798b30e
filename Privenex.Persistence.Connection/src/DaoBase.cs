/*
 * Base class for data access objects. It holds one DaoSqlConnection, passed in through
 * setConnection, and builds SqlCommands bound to that connection's open SqlConnection, its current
 * transaction (if any) and the configured timeout. Setting the connection must come before any
 * command helper is called; otherwise they throw DAOException. Close failures and errors passed to
 * setError are not thrown right away. They are stored in _error and _message, and checkOK later
 * rethrows them as a DAOException and clears them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;

namespace Privenex.Persistence.Connection
{
    public class DaoBase
    {
        /// <summary>
        /// _message and _error form one pending-error slot. checkOK empties it, and only then is an
        /// error thrown.
        /// </summary>
        protected string _message = string.Empty;
        private DaoSqlConnection _daoSqlConn;

        protected Exception _error;

        public DaoBase()
        {
        }

        /// <summary>
        /// Overwrites any pending error. The close helpers, by contrast, keep the first error. An
        /// empty message logs only the exception text and stack; otherwise the message is logged as
        /// well.
        /// </summary>
        protected void setError(Exception error, string message)
        {
            _error = error;
            _message = message;

            if (_message == string.Empty)
            {

                Logger.Error(error.ToString());
                Logger.Error(error.StackTrace);
            }
            else
            {
                Logger.Error(error.ToString());
                Logger.Error(error.StackTrace);
                Logger.Error(_message, error);
            }
        }

        public void setConnection(IDaoSqlConnection conn)
    {
        // The cast throws InvalidCastException for any IDaoSqlConnection that is not a
        // DaoSqlConnection.
        _daoSqlConn = (DaoSqlConnection) conn;
    }

        protected SqlTransaction getTransaction()
    {
        if (_daoSqlConn == null)
        {
            throw new DAOException("La instancia de la transaccion no ha sido inicializada.");
        }

        return _daoSqlConn.getTransaction();
    }

    protected SqlConnection getSqlConnection()
    {
        if (_daoSqlConn == null)
        {
            throw new DAOException("La instancia de la transaccion no esta inicializada");
        }

        SqlConnection connection = _daoSqlConn.getConnection();

        if (connection == null)
        {
            throw new DAOException("La instancia de la transaccion retorno un valor null para la coneccion");
        }

        // DaoSqlConnection.getConnection replaces only a null or Closed connection, so the state
        // is checked again here before use.
        if (connection.State != ConnectionState.Open)
            connection.Open();

        return connection;
    }

    protected int getTimeOut()
    {
        // Requires setConnection to have been called first.
        return _daoSqlConn.getTimeOut();
    }

        private SqlCommand getSqlCommand(string sql, CommandType commandType)
    {
        // The connection must be fetched before the transaction. getTransaction begins a lazily
        // created transaction on that same connection. Outside a transaction it returns null, and
        // the command runs without one.
        SqlConnection connection = getSqlConnection();
        SqlTransaction transaction = getTransaction();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = commandType;
        cmd.CommandText = sql;
        cmd.CommandTimeout = getTimeOut();
        cmd.Connection = connection;
        cmd.Transaction = transaction;
        return cmd;
    }

    protected SqlCommand getSqlCommandText(string sql)
    {
        return getSqlCommand(sql, CommandType.Text);
    }

    protected SqlCommand getSqlCommandSP(string sql)
    {
        return getSqlCommand(sql, CommandType.StoredProcedure);
    }

    /// <summary>
    /// Throws the pending error as a DAOException. The pending message is used; if it is empty, the
    /// exception's ToString is used instead. The slot is cleared before throwing so that the next
    /// call starts empty.
    /// </summary>
    protected void checkOK()
    {
        DAOException de = null;

        if (_error != null)
        {
            if (_message == string.Empty)
            {
                de = new DAOException(_error.ToString(), _error);
            }
            else
            {
                de = new DAOException(_message, _error);
            }
            _error = null;
            _message = "";
            throw de;
        }
    }
    

    /// <summary>
    /// Inside a transaction, DaoSqlConnection leaves the connection open, so this call has no
    /// effect until commit or rollback.
    /// </summary>
    protected void closeConnection()
    {
        if (_daoSqlConn != null)
        {
            _daoSqlConn.closeConnection();
        }
    }

    protected void closeCmd(SqlCommand cmd)
    {
        if (cmd != null)
        {
            try
            {
                cmd.Dispose();
            }
			catch (Exception exception)
            {
                // Only the first error is kept, so a close failure does not hide an earlier, more
                // relevant error.
                if (_error == null)
                {
                    _error = exception;
                    _message = "Problemas al cerrar el command";
                }
            }
        }
    }



    protected void closeDataReader(SqlDataReader dr)
    {
        if (dr != null)
        {
            try
            {
                dr.Close();
            }
            catch (Exception exception)
            {
                // Same first-error-wins rule as closeCmd.
                if (_error == null)
                {
                    _error = exception;
                   _message = "Problemas al cerrar el DataReader.";
                }
            }
        }
    }


	}
}
