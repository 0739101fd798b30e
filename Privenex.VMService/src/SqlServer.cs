/*
 * Reads and writes the VMS_MaquinasMasterTableEstado table and runs stored procedures against the
 * SQL Server database named by the ServerProduccion connection string. The constructor resolves
 * that string once. Every method then opens and disposes its own connection, so calls share no
 * connection or transaction and can be made in any order. Each update finds its rows by
 * ID_MaquinaRensatix. Failures are written to Log, and depending on the method the caller sees
 * null, false or nothing at all.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Privenex.Coordinador.Interfaces.Models;
using System.Linq;
using Dapper;
using Privenex.VMService.Lib;
using Privenex.Coordinador.Interfaces.Shared;

namespace Privenex.VMService
{
    /// <summary>
    /// The instance holds only the connection string, and no connection stays open between calls.
    /// </summary>
    public class SqlServer
    {
        private string SqlConnectionString = "";

        public SqlServer()
        {
            // The ?. turns a missing ServerProduccion entry into null rather than a
            // NullReferenceException, so the check below can catch it and construction fails
            // instead of leaving an unusable instance.
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ServerProduccion"]?.ToString();

            if (connectionString == null)
            {
                throw new ArgumentNullException("Server connection string for Privenex.VmService returned NULL.");
            }

            SqlConnectionString = connectionString;
        }
        /// <summary>
        /// Runs Store as a stored procedure through Dapper, mapping each result row to T, with
        /// Params supplying named parameters (null when there are none). Any failure, including
        /// opening the connection or mapping a row, is logged with the procedure name and returns
        /// null rather than an empty list, so callers must check for null.
        /// </summary>
        public List<T> RecuperarRegistros<T>(string Store, object Params = null)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(SqlConnectionString))
                {
                    cn.Open();
                    // ToList reads all rows while the connection is still open. The 90-second
                    // timeout applies to running the command, not to opening the connection.
                    return cn.Query<T>(Store, param: Params, transaction: null, commandTimeout: 90, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            catch (Exception ex)
            {
                Log.Add(string.Format("ERROR - Ejecutando STORE: {0} : {1}", Store, ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Sets Token to NULL for every machine in Registros inside one named transaction, so
        /// either all rows are cleared or none are. Returns true after commit and false after
        /// rollback, and an empty list commits nothing and returns true. Open and BeginTransaction
        /// run outside the try, so their errors reach the caller as exceptions.
        /// </summary>
        public bool UpdateTokensMasterTable(List<VMS_MaquinasMasterTableEstado> Registros)
        {
            using (SqlConnection cn = new SqlConnection(SqlConnectionString))
            {
                cn.Open();

                SqlTransaction Transaction = cn.BeginTransaction("Transaccion");
                try
                {

                    // Only ID_MaquinaRensatix is read from each record. A null list throws inside
                    // the try and ends in rollback and false.
                    foreach (VMS_MaquinasMasterTableEstado registro in Registros)
                    {
                        using (SqlCommand cm = new SqlCommand())
                        {
                            cm.Connection = cn;
                            // SqlClient will not run a command on a connection with a pending
                            // local transaction unless the command is enlisted in it.
                            cm.Transaction = Transaction;
                            cm.Parameters.Clear();
                            cm.CommandType = CommandType.Text;
                            cm.CommandTimeout = 90;

                            cm.Parameters.AddWithValue("@ID_MaquinaRensatix", registro.ID_MaquinaRensatix);
                            // DBNull.Value is needed because AddWithValue with a plain null does
                            // not send SQL NULL.
                            cm.Parameters.AddWithValue("@Token", DBNull.Value);
                            cm.CommandText = "Update [dbo].[VMS_MaquinasMasterTableEstado] set Token = @Token where ID_MaquinaRensatix = @ID_MaquinaRensatix";

                            cm.ExecuteNonQuery();
                        }
                    }

                    Transaction.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Add(string.Format("ERROR - Realizando el Update de los Tokens en MasterTable: {0}", ex.ToString()));
                    // Rollback can fail too, for example after the connection breaks. That error
                    // is logged separately so the method still returns false instead of throwing.
                    try
                    {
                        Transaction.Rollback();
                    }
                    catch (Exception ex2)
                    {
                        Log.Add(string.Format("ERROR - en ROLLBACK TRANSACTION - Update de los Tokens en MasterTable: {0}", ex2.ToString()));
                    }
                    return false;
                }
            }
        }
        /// <summary>
        /// Writes one machine's token without a transaction. Returns false only when an exception
        /// was logged, so an ID with no matching row still returns true.
        /// </summary>
        public bool InsertTokenMasterTable(int ID_maquinaRensatix, string token)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(SqlConnectionString))
                {
                    cn.Open();
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cm.Connection = cn;
                        cm.Parameters.Clear();
                        cm.CommandType = CommandType.Text;
                        cm.CommandTimeout = 90;

                        cm.Parameters.AddWithNullableValue("@Token", token);
                        cm.Parameters.AddWithValue("@ID_MaquinaRensatix", ID_maquinaRensatix);
                        // Example: machine 7 with token "abc" sets Token to abc and EnEspera to 0.
                        // Machine 7 with null changes only Token and leaves EnEspera as it was.
                        if (token == null)
                        {
                            cm.CommandText = "Update [dbo].[VMS_MaquinasMasterTableEstado] set Token = @Token where ID_MaquinaRensatix = @ID_MaquinaRensatix";
                        }
                        else
                        {
                            cm.CommandText = "Update [dbo].[VMS_MaquinasMasterTableEstado] set Token = @Token, EnEspera = 0 where ID_MaquinaRensatix = @ID_MaquinaRensatix";
                        }

                        cm.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Add(string.Format("ERROR - Al intentar insertar el token en la Maquina ID: {0} : {1}", ID_maquinaRensatix, ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// Stores estado in ID_MaquinaEstado for one machine. Exceptions are logged and swallowed,
        /// so the caller gets no sign of failure, and an ID with no row changes nothing without
        /// notice.
        /// </summary>
        public void UpdateEstadoMaquinaRensatixMasterTable(int ID_MaquinaRensatix, MaquinasEstado estado)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(SqlConnectionString))
                {
                    cn.Open();
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cm.Connection = cn;
                        cm.Parameters.Clear();
                        cm.CommandType = CommandType.Text;
                        cm.CommandTimeout = 90;

                        cm.Parameters.AddWithValue("@ID_MaquinaEstado", estado);
                        cm.Parameters.AddWithValue("@ID_MaquinaRensatix", ID_MaquinaRensatix);

                        cm.CommandText = "Update [dbo].[VMS_MaquinasMasterTableEstado] set ID_MaquinaEstado = @ID_MaquinaEstado where ID_MaquinaRensatix = @ID_MaquinaRensatix";
                        cm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Add(string.Format("ERROR - Al intentar cambiar el estado en la maquina {0} :{1}", ID_MaquinaRensatix, ex.ToString()));
            }
        }
        /// <summary>
        /// Sets EnEspera to the given integer for one machine. Failures are only logged, with the
        /// same message text as the estado update, so the log does not tell the two apart.
        /// </summary>
        public void UpdateEnEsperaRensatixMasterTable(int ID_MaquinaRensatix, int EnEspera)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(SqlConnectionString))
                {
                    cn.Open();
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cm.Connection = cn;
                        cm.Parameters.Clear();
                        cm.CommandType = CommandType.Text;
                        cm.CommandTimeout = 90;

                        cm.Parameters.AddWithValue("@EnEspera", EnEspera);
                        cm.Parameters.AddWithValue("@ID_MaquinaRensatix", ID_MaquinaRensatix);

                        cm.CommandText = "Update [dbo].[VMS_MaquinasMasterTableEstado] set EnEspera = @EnEspera where ID_MaquinaRensatix = @ID_MaquinaRensatix";
                        cm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Add(string.Format("ERROR - Al intentar cambiar el estado en la maquina {0} :{1}", ID_MaquinaRensatix, ex.ToString()));
            }
        }
        /// <summary>
        /// Writes ApagadoEncendido into the Apagando column for one machine and logs the change.
        /// Errors are logged and not rethrown.
        /// </summary>
        public void FlagApagandoMasterTable(int ID_MaquinaRensatix, int ApagadoEncendido)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(SqlConnectionString))
                {
                    cn.Open();
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cm.Connection = cn;
                        cm.Parameters.Clear();
                        cm.CommandType = CommandType.Text;
                        cm.CommandTimeout = 90;

                        cm.Parameters.AddWithValue("@Apagando", ApagadoEncendido);
                        cm.Parameters.AddWithValue("@ID_MaquinaRensatix", ID_MaquinaRensatix);
                        cm.CommandText = "Update [dbo].[VMS_MaquinasMasterTableEstado] set Apagando = @Apagando where ID_MaquinaRensatix = @ID_MaquinaRensatix";
                        cm.ExecuteNonQuery();
                        // This success entry is written whenever the statement runs without error,
                        // even if no row matched, because the affected-row count from
                        // ExecuteNonQuery is not checked.
                        Log.Add(string.Format("Se cambio el estado a {0} en la maquina rensatix: {1}", ApagadoEncendido, ID_MaquinaRensatix));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Add(string.Format("ERROR - Al intentar cambiar el estado [Apagando] en la maquina {0} :{1}", ID_MaquinaRensatix, ex.ToString()));
            }
        }
    }
}
