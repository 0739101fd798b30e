/*
 * Owns one SqlConnection and at most one SqlTransaction for a unit of work. Connections come from
 * the IDataSource passed to setDataSource, which must be set before any connection is needed.
 * beginTran opens a new connection and sets the transaction flag. The SqlTransaction itself is
 * started lazily by the first getTransaction call. commitTran or rollBackTran finish it, reset the
 * state and close the connection. Outside a transaction, closeConnection closes the connection
 * after each use. Inside a transaction it keeps the connection open so that all commands share it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;

namespace Privenex.Persistence.Connection
{
    public class DaoSqlConnection : IDaoSqlConnection
    {
        private IDataSource _dataSource = null;
        
        /// <summary>
        /// True from beginTran until commit or rollback. It is reset in their finally blocks even
        /// when those fail.
        /// </summary>
        private bool _isInTransaction = false;

        private SqlConnection _connection;

        private SqlTransaction _transaction;

        public bool isInTransaction()
        {
            return _isInTransaction;
        }

        public int getTimeOut()
        {
            return _dataSource.getTimeOut();
        }

        /// <summary>
        /// Returns null outside a transaction. The first call inside a transaction begins it on the
        /// current _connection, and later calls return the same object. Any failure, including a
        /// null _connection, is wrapped in DAOException.
        /// </summary>
        public SqlTransaction getTransaction()
        {
            try
            {
                if (_isInTransaction)
                { 
                    if (_transaction == null)
                    {
                        _transaction = _connection.BeginTransaction();
                    }

                    return _transaction;
                }

                return null;
            }
            catch (Exception e)
            {
                throw new DAOException("No se puede Iniciar una Transaccion.", e);
            }
        }

        public void closeConnection()
        {
            // During a transaction the connection is deliberately left open; commitTran or
            // rollBackTran close it.
            if (!isInTransaction())
            {
                try
                {
                    closeConn();
                }
                catch (Exception e)
                {
                    throw new DAOException("No se puede Cerrar la coneccion", e);
                }
            }
        }

        public SqlConnection getConnection()
        {
            try
            {
                // Only a missing or Closed connection is replaced; a connection in any other state
                // is returned as is.
                if (_connection == null || _connection.State == ConnectionState.Closed)
                    createConnection();
            }
            catch (Exception e)
            {
                throw new DAOException("Error chequeando si la coneccion estaba cerrada.", e);
            }

            return _connection;
        }

        private void createConnection()
        {
            try
            {
                // Both data sources shown return null instead of throwing when opening fails. In
                // that case _connection becomes null without an exception, and DaoBase's null
                // check reports it.
                _connection = _dataSource.getConnection();
            }
            catch (Exception e)
            {
                throw new DAOException("No se puede crear la conección", e);
            }
        }

        public void setDataSource(IDataSource ds)
        {
            _dataSource = ds;
        }

        public void beginTran()
        {
            Logger.Debug("Begin transaction");
            // Every transaction gets a freshly opened connection, which later getConnection calls
            // reuse.
            createConnection();

            try
            {
                _isInTransaction = true;
            }
            catch (Exception e)
            {
                throw new DAOException("No se puede Iniciar una Transaccion.", e);
            }
        }


        /// <summary>
        /// A transaction that never issued a command has no SqlTransaction, so nothing is
        /// committed. If the commit fails, the connection is closed, a failure of that close is
        /// only logged, and DAOException is thrown. If the commit succeeds, the connection is
        /// closed after the state reset.
        /// </summary>
        public void commitTran()
        {
            try
            {
                try
                {
                    Logger.Debug("End Transaccion");
                    // If no command asked for the transaction, _transaction is null and there
                    // is nothing to commit.
                    if (_transaction != null)
                        _transaction.Commit();
                }
                catch (Exception e)
                {
                    try
                    {
                        closeConn();
                    }
                    catch (Exception e2)
                    {
                        Logger.Error("Fallo el cierre de la coneccion luego que fallo el commit de la transaccion", e2);
                    }

                    throw new DAOException("No se puede hacer Commit", e);
                }
            }
            finally
            {
                // The reset runs on failure too, so a failed commit leaves the instance out of
                // transaction mode and ready for a new beginTran.
                _isInTransaction = false;
                _transaction = null;
            }

            try
            {
                closeConn();
            }
            catch (Exception e)
            {
                throw new DAOException("No se puede cerrar la transaccion", e);
            }
        }


        /// <summary>
        /// Mirrors commitTran: roll back if started, close on failure, reset state, then close the
        /// connection.
        /// </summary>
        public void rollBackTran()
        {
            try
            {
                try
                {
                    Logger.Debug("Rollback Transaction");
                    // Same as commit: if no transaction was started, there is nothing to roll
                    // back.
                    if (_transaction != null)
                        _transaction.Rollback();
                }
                catch (Exception e)
                {
                    try
                    {
                        closeConn();
                    }
                    catch (Exception e2)
                    {
                        Logger.Error("Fallo el cierre de la coneccion luego que fallo el rollback de la transaccion.", e2);
                    }

                    throw new DAOException("No se puede hacer un rollback de la transaccion", e);
                }
            }
            finally
            {
                _isInTransaction = false;
                _transaction = null;
            }

            try
            {
                closeConn();
            }
            catch (Exception e)
            { 
                throw new DAOException("No se puede cerrar la coneccion", e);
            }

        }

        /// <summary>
        /// Disposes the connection and nulls it, so the next getConnection creates a new one. A
        /// null connection is a no-op.
        /// </summary>
        private void closeConn()
        {

            try
            {
                if (_connection != null)
                {
                    if (_connection.State == System.Data.ConnectionState.Open)
                    {
                        _connection.Close();
                    }
                    _connection.Dispose();
                    _connection = null;
                }
            }
            catch (Exception e)
            { 
                throw new DAOException("NO se puede cerrar la coneccion", e);
            }
        }
    }
}
