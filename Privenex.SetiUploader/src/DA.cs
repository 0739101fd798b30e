/*
 * Reads and writes the work queue of F3101 operations and their FamiliasXF3101 file families, on
 * either SQL Server or Access as chosen by Configuracion.WorkSqlServer. Most database methods get
 * their own connection from Base, open it, run one or two statements and close it in finally, so
 * no connection or transaction spans two methods. Claiming the next operation runs from
 * getF3101ProximoPendiente through getNewF3101Id, which inserts a Listado row with getNewListado,
 * stamps a candidate F3101 row with that number, and reads the claimed Id back through
 * getIdF3101ByListado. The static LastId carries the search position from one claim to the next
 * until resetF3101ProximoPendiente clears it. Per-family updates record progress (10, then 15
 * through updateTicket) or failure (5, 7, 8, 9), updateOperacionOk promotes an operation to 15
 * once all its families are there, and the list methods feed state-filtered views whose texts come
 * from getDescripcionEstado.
 */
using System;
using System.Collections.Generic;

using System.Data.OleDb;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Privenex.SetiUploader.Http;
using Privenex.Util.Log;
using System.Security.Principal;

namespace Privenex.Privenex.SetiUploader
{
    /// <summary>
    /// The class holds no instance state. Its one mutable static field, LastId, is shared by every
    /// thread and caller in the process, so two claims running at the same time read and overwrite
    /// the same cursor.
    /// </summary>
    public static class DA
    {

        /// <summary>
        /// This returns SQL text that is pasted into statements, not a value: GetDate() for SQL
        /// Server and Now() for Access. Both forms are surrounded by spaces so they can be
        /// concatenated directly.
        /// </summary>
        public static string myGetDate()
        {
            // The same flag also selects the claiming path in getNewF3101Id, so both choices have
            // to match the real database engine.
            if (Configuracion.WorkSqlServer)
            {
                return " GetDate() ";
            }
            else
            {
                // Now() in Access and GetDate() in SQL Server both give a date with time of day,
                // so FechaInsert, FechaCreacion, FechaProcesado and FechaLog carry the server time
                // on either engine. The time comes from the database host, not from the machine
                // running this code.
                return " Now() ";
            }
        }

        /// <summary>
        /// The parameter is typed object, so even a null string argument goes through
        /// Convert.ToString(object) and comes back as an empty string rather than null. DBNull also
        /// becomes an empty string, and other values use their own ToString with the current
        /// culture, so numbers and dates are formatted by the running thread's culture settings
        /// before they are bound.
        /// </summary>
        private static string valorTexto(object valor)
        {
            return Convert.ToString(valor);
        }

        /// <summary>
        /// Maps a state code to the message shown to the user. States 0 and 2 share the
        /// initial-state text. State 6 and any unlisted code give an empty string.
        /// </summary>
        public static string getDescripcionEstado(int estado)
        {
            // The message starts empty and is replaced only by a matching case, so codes with no
            // case, such as 1, 3, 4 or 11 to 14, fall through the default branch and return that
            // empty text.
            String descripcion = "";
            // Codes 5, 7, 8, 9, 10 and 15 are the ones the update methods in this class write. The
            // ratification codes 19, 20, 21, 25 and 26 are only read, by the list queries further
            // down, and are never written by this class.
            switch (estado)
            {
                // Codes 0 and 2 share one text. 2 is the state getNewF3101Id stamps on a row when
                // it claims it, before any submission is done, so to the user the operation still
                // looks pending.
                case 0:
                    descripcion = "Estado inicial. Operación pendiente de presentar en Seti Aduana Nivel 4. ";
                    break;
                case 2:
                    descripcion = "Estado inicial. Operación pendiente de presentar en Seti Aduana Nivel 4. ";
                    break;

                // 5 is the general error state. Both claim variants and loadItemFamilia pick state
                // 5 rows up again, which is why the text asks the user to reprocess and try later
                // instead of contacting anyone.
                case 5:
                    descripcion = "Operacion con Error, no se pudo presentar en Seti Aduana Nivel 4.\n Seleccione de menu contextual \"Reprocesar Operación\" y pruebe más tarde.";
                    break;
                case 6:
                    descripcion = "";
                    break;
                // 7 is written by updateOperacionProblema and updateProcesadoProblema. It is in
                // neither claim list nor in loadItemFamilia, so such operations are not retried
                // automatically and the text points the user to the help desk instead of
                // reprocessing.
                case 7:
                    descripcion = "No se puede presetan la operación debe comunicarse con la mesa de ayuda al 5555-0100. ";
                    break;

                // 8 is written by updateOperacionErrorTicket and updateProcesadoErrorTicket. Both
                // claim variants and loadItemFamilia include 8, so a later claim picks the
                // operation and its family up again.
                case 8:
                    descripcion = "No se puede recuperar el ticket. \n Seleccione de menu contextual \"Reprocesar Operación\" y pruebe mas tarde. ";
                    break;
                // 9 is written after a captcha failure. The SQL Server claim includes 9 in its
                // candidates, while the Access claim does not, so on Access a state 9 operation
                // waits until something else changes its state.
                case 9:
                    descripcion = "Error al resolver el captcha. \n Seleccione de menu contextual \"Reprocesar Operación\" y pruebe mas tarde. ";
                    break;
                // 10 is written per family by updateProcesadoOK once the submission went through.
                // loadItemFamilia does not reload families at 10, and isProccess already counts 10
                // as processed.
                case 10:
                    descripcion = "Oficialización presentada en Seti Aduana Nivel 4, y no se pudo bajar el ticket. \n Seleccione de menu contextual \"Reprocesar Operación\" y pruebe más tarde.";
                    break;
                // 15 is the state updateTicket gives a family and UpdateOperacionTo gives an
                // operation. getFinalizadasF3101 lists operations at this state.
                case 15:
                    descripcion = "Presentada ante el afip.";
                    break;
                // Codes 19 to 26 belong to the ratification step. getActivasF3101 lists them as
                // active, and getPendientesRatificacion, getRatificadas and getNoRatificadas
                // filter on them.
                case 19:
                    descripcion = "Error al intentar Ratificar una operacion. \n Seleccione la operacion para Ratificar o No Ratificar y vuelva intentar más tarde.";
                    break;
                case 20:
                    descripcion = "Seleccionada para ratificar.";
                    break;
                case 21:
                    descripcion = "Seleccionada para No Ratificar.";
                    break;
                case 25:
                    descripcion = "Operación Ratificada.";
                    break;
                case 26:
                    descripcion = "Operación No Ratificada.";
                    break;
                default:
                    break;
            }
            return descripcion;
        }
        /// <summary>
        /// Inserts one filed declaration row for the given family. Every field passes through
        /// valorTexto, so each is sent as a string. Returns the affected row count.
        /// </summary>
        static public int insertDatoDJPresentada(int idFamilia, DatoDJPresenada dj)
        {
            // On failure the message is logged and the same exception object is thrown again. The
            // using block below has already disposed the connection by the time the catch runs.
            try
            {
                MyLog.getLog().Debug("DA.getNewListado() INI.");
                // idFamilia is an int, so concatenating it cannot change the statement. The text
                // fields go through parameters.
                String sql = "INSERT INTO DJPresentada (IdFamilia,  Cuit, Formulario, Periodo, Transaccion, FechaPresentado ) " +
                    "VALUES (" + idFamilia.ToString() + ", @cuit ,@formulario,@periodo,@transaccion, @fechaPresentado)";
                // Base.getConexion is wrapped in using, so the connection is disposed on every
                // exit, including a throw from Open or ExecuteNonQuery, without an explicit
                // finally block.
                using (DbConnection conn = Base.getConexion())
                {
                    DbCommand comando = Base.getCommand(sql, conn);
                    // Each value is bound in the same order as its placeholder appears in the
                    // VALUES list. That order matters if the provider binds parameters by position
                    // rather than by name, as OLE DB does for Access.
                    comando.Parameters.Add(Base.getParameter("@cuit", valorTexto(dj.Cuit)));
                    comando.Parameters.Add(Base.getParameter("@formulario", valorTexto(dj.Formulario)));
                    comando.Parameters.Add(Base.getParameter("@periodo", valorTexto(dj.Periodo)));
                    comando.Parameters.Add(Base.getParameter("@transaccion", valorTexto(dj.Transaccion)));
                    comando.Parameters.Add(Base.getParameter("@fechaPresentado", valorTexto(dj.FechaPresentado)));
                    // The connection is opened only after the command and all five parameters are
                    // ready. So the connection is held open only for the single ExecuteNonQuery
                    // that follows.
                    conn.Open();
                    // For this single-row VALUES insert the affected-row count is normally 1. It
                    // is returned as is, and the caller is left to decide what a 0 would mean.
                    return comando.ExecuteNonQuery();

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getNewListado() Error:" + ex.Message);
                throw ex; ;
            }

        }

        /// <summary>
        /// Inserts a Listado row stamped with the current database time and returns its new
        /// identity. Returns -1 if the insert affected no rows.
        /// </summary>
        static public int getNewListado()
        {
            // The insert and the identity read share one connection inside the using block. If
            // either throws, the error is logged and rethrown unchanged, and no Listado number
            // reaches the caller.
            try
            {
                MyLog.getLog().Debug("DA.getNewListado() INI.");
                // myGetDate is spliced in as SQL text, not bound as a value, so FechaInsert gets
                // the database server's clock at the moment the row is written.
                string sql = "INSERT INTO Listado (FechaInsert) VALUES (" + myGetDate() + ")";
                using (DbConnection conn = Base.getConexion())
                {
                    DbCommand comando = Base.getCommand(sql, conn);
                    conn.Open();
                    // A count above 0 means the row exists, and its identity is read next. A count
                    // of 0 returns -1 without reading @@IDENTITY, and getNewF3101Id passes that
                    // value on as the Listado number.
                    int filasAfe = comando.ExecuteNonQuery();
                    if (filasAfe > 0)
                    {
                        // @@IDENTITY is read on the same open connection as the INSERT, since it
                        // only reports identities generated within that connection.
                        String sqlT = "SELECT @@IDENTITY";
                        DbCommand comando2 = Base.getCommand(sqlT, conn);
                        MyLog.getLog().Debug("DA.getNewListado() FIN.");
                        // On SQL Server @@IDENTITY comes back as a numeric value (decimal in
                        // SqlClient), and the Access OLE DB provider returns its own integer type.
                        // Convert.ToInt32 accepts both, where a direct cast would fail on the
                        // decimal.
                        return Convert.ToInt32(comando2.ExecuteScalar());
                    }
                    else
                    {
                        MyLog.getLog().Debug("DA.getNewListado() FIN.");
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getNewListado() Error:" + ex.Message);
                throw ex; ;
            }

        }

        /// <summary>
        /// Returns the F3101 Id tagged with this Listado number, or -1 when there is none yet.
        /// Callers poll on -1.
        /// </summary>
        public static int getIdF3101ByListado(int nroListado)
        {
            // The result is read with a fresh connection on every call. Inside the Access claim's
            // wait loop this means a new connection is opened and closed on each pass.
            MyLog.getLog().Debug("DA.getIdF3101ByListado() INI.");
            String sql;
            // The connection is created before try so the finally block can inspect and close it.
            // Only failures after this point are logged by the catch below.
            DbConnection conn = Base.getConexion();
            DbDataReader reader = null;
            try
            {
                MyLog.getLog().Debug("DA.getIdF3101ByListado() INI");


                conn.Open();
                // nroListado is an int, so splicing it into the text cannot change the statement.
                // If several F3101 rows carry the same Listado number, only the first one the
                // engine returns is read.
                sql = "SELECT Id FROM F3101 WHERE (Listado = " + nroListado.ToString() + ")";
                MyLog.getLog().Debug(sql);
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                if (reader.Read() == true)
                {
                    MyLog.getLog().Debug("getIdF3101ByListado" + reader["Id"].ToString());
                    // Convert.ToInt32 reads the Id whatever integer type the provider reports for
                    // the column. It is also what the SQL Server claim stores into LastId.
                    return Convert.ToInt32(reader["Id"]);
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getIdF3101ByListado() Error:" + ex.ToString());
                // A new Exception is thrown with only the message. The full exception, including
                // its original type and stack, survives only in the error log line above.
                throw new System.Exception(ex.Message);
            }
            finally
            {
                // The reader is closed before the connection, the same cleanup order every
                // reader-based method in this class follows. Both checks tolerate a failure that
                // happened before either object was fully set up.
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getIdF3101ByListado Fin");
            }

        }

        /// <summary>
        /// This is shared by every caller in the process and is only reset by
        /// resetF3101ProximoPendiente.
        /// </summary>
        public static int LastId = 0;
        /// <summary>
        /// This picks the SQL Server or the Access claiming path from Configuracion.WorkSqlServer.
        /// Both paths advance the shared static LastId.
        /// </summary>
        public static int getNewF3101Id()
        {
            // The result is the claimed F3101 Id or -1. getF3101ProximoPendiente splices it into
            // its next query as is, and -1 matches no row there, so the caller gets null.
            if (Configuracion.WorkSqlServer)
                return getNewF3101IdSQL();
            return getNewF3101IdAccess();
        }
        /// <summary>
        /// Access variant: the candidate is selected first and then updated by Id as two separate
        /// statements on one connection.
        /// </summary>
        private static int getNewF3101IdAccess()
        {
            // The Listado row is created before this method's own connection opens. So it is
            // already committed in its own statement even when every later step here fails.
            MyLog.getLog().Debug("DA.getNewF3101IdAccess() INI.");
            int idF3101;
            DbConnection conn = Base.getConexion();
            // One command object serves both statements that follow. Its text and its parameters
            // are replaced between the SELECT and the UPDATE.
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // A new Listado row is inserted on every call, even when no operation is claimed
            // afterwards.
            idF3101 = getNewListado();

            string NameComputer = null;

            NameComputer = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString();
            // A candidate is an operation in state 8, 5 or 0, or one in state 2 already claimed
            // under this Windows account name. No ORDER BY is given, so TOP 1 picks whichever row
            // the engine returns first.
            command.CommandText = "SELECT TOP 1 F.Id " +
                "    FROM F3101 F " +
                "    WHERE ((F.Estado IN (8, 5, 0)) OR " +
                "    ((F.Estado = 2 ) AND (F.NameComputer = @nameComputer))) AND " +
                "    (F.Id > " + LastId.ToString() + ") ";
            // Only the account name is bound as a parameter. LastId is an int spliced into the
            // text, so it cannot change the statement's shape.
            command.Parameters.Add(Base.getParameter("@nameComputer", NameComputer));

            MyLog.getLog().Info("DA.getNewF3101IdAccess() : " + command.CommandText);


            try
            {
                // Opening this connection after getNewListado means two connections are in use
                // during one claim: the one inside getNewListado, already disposed, and this one.
                // getIdF3101ByListado adds a third inside the loop below.
                conn.Open();
                // LastId acts as a forward cursor. Each call takes the next candidate with an Id
                // above the previous one, until resetF3101ProximoPendiente sets it back to 0. When
                // no row matches, ExecuteScalar yields null, Convert.ToInt32 turns that into 0,
                // and the method returns -1.
                LastId = Convert.ToInt32(command.ExecuteScalar());
                if (LastId > 0)
                {
                    // Claiming the row stamps it with the new Listado number, the account name and
                    // state 2. From then on it is found again by getIdF3101ByListado.
                    command.CommandText = "UPDATE F3101 SET Listado =  " + idF3101.ToString() + ", "+
                       "       NameComputer = @nameComputer, " +
                       "       Estado = 2 WHERE Id = " + LastId.ToString() + " " +
                       "       AND ((Estado IN (8, 5, 0)) OR ((Estado = 2) AND (NameComputer = @nameComputerPrevio))) ";
                    // The SELECT's parameter is removed so that the UPDATE binds only its own
                    // parameters.
                    command.Parameters.Clear();
                    // As in the SQL Server variant, the stored name gets a trailing space, while
                    // @nameComputerPrevio and the earlier SELECT compare against the bare name.
                    command.Parameters.Add(Base.getParameter("@nameComputer", NameComputer + " "));
                    command.Parameters.Add(Base.getParameter("@nameComputerPrevio", NameComputer));
                    // The UPDATE repeats the state test, so a row whose state changed between the
                    // SELECT and this statement is not claimed. In that case 0 rows change and -1
                    // is returned, while LastId keeps the skipped Id, so the next call searches
                    // above it.
                    int filasAfetadas = command.ExecuteNonQuery();
                    if (filasAfetadas == 0)
                        return -1;

                    // This loop spins with no delay and no limit until a F3101 row carrying the
                    // new Listado number becomes visible. The method does not return before that
                    // row exists.
                    while (getIdF3101ByListado(idF3101) == -1)
                    {
                        //esperar que ingrese el nuevo registro
                    }

                    // LastId now holds the claimed Id, so the next call's SELECT starts above it.
                    // Example: claiming Id 40 makes the next search consider only Ids from 41 up.
                    return LastId;
                }
                else
                    return -1;
                

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getNewF3101IdAccess() Error: " + ex.Message, ex);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                // Only this method's own connection is closed here. getNewListado and
                // getIdF3101ByListado opened and closed their own.
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }
        /// <summary>
        /// Returns the claimed Id or -1. Unlike the Access variant it makes no separate zero-rows
        /// check: the result depends only on whether some row now carries the new Listado number.
        /// </summary>
        private static int getNewF3101IdSQL()
        {
            MyLog.getLog().Debug("DA.getNewF3101Id() INI.");
            int idF3101;
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // A Listado row is created on every call, whether or not the UPDATE below finds a row
            // to claim.
            idF3101 = getNewListado();

            string NameComputer = null;
            try
            {

                // The account name is read inside the outer try, so a failure here is logged and
                // rethrown by the outer catch. The Listado row created just above remains either
                // way.
                NameComputer = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString();
                // The claim is a single UPDATE whose subquery picks the next candidate above
                // LastId. Candidates are states 9, 8, 5 and 0, plus state 2 rows held by this
                // account. The Access variant leaves out state 9.
                string strFull = "UPDATE F3101 SET Listado =  " + idF3101.ToString() + ", "+
                    "       NameComputer = @nameComputerListado, " +
                    "       Estado = 2 WHERE Id = (SELECT TOP 1 F.Id " +
                "                FROM F3101 F " +
                "                WHERE ((F.Estado IN (9, 8, 5, 0)) OR " +
                "             ((F.Estado = 2 ) AND (F.NameComputer = @nameComputer))) AND " +
                "             (F.Id > " + LastId.ToString() + "))";
                command.CommandText = strFull;
                // Two separate parameter names are used for the same account name: one is written
                // with a trailing space, the other is compared without one.
                command.Parameters.Add(Base.getParameter("@nameComputerListado", NameComputer + " "));
                command.Parameters.Add(Base.getParameter("@nameComputer", NameComputer));
                MyLog.getLog().Info("DA.getNewF3101IdSQL() : " + strFull);


                try
                {
                    // Open runs inside the inner try. A failure there or in either statement is
                    // logged and wrapped by the inner catch, then logged once more by the outer
                    // catch before it reaches the caller.
                    conn.Open();

                    // cantFilas is 1 when a candidate was claimed and 0 when none exists above
                    // LastId. It is only logged; the read-back below decides what is returned.
                    int cantFilas = command.ExecuteNonQuery();
                    MyLog.getLog().Info("Update Estado Listado :" + cantFilas.ToString());

                    // The claimed Id is read back through its Listado number. When nothing was
                    // updated, this returns -1 and LastId becomes -1, so the next call considers
                    // every Id above -1.
                    LastId = getIdF3101ByListado(idF3101);
                    return LastId;
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("DA->getNewF3101IdSQL() Error: " + ex.Message, ex);
                    throw new System.Exception(ex.Message);
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                }


            }

            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getNewF3101IdSQL() Error:" + ex.Message);
                throw ex;
            }
            finally
            {

                MyLog.getLog().Debug("DA.getNewF3101IdSQL() FIN.");
            }
        }

        /// <summary>
        /// Copies the newest LogError entry for a family into f3101.CodError and DescError. A
        /// missing entry or a null Codigo leaves both untouched.
        /// </summary>
        public static void fillFamiliaLogById(int id, F3101 f3101)
        {
            // Both CodError and DescError are left as the caller set them unless a log row with a
            // non-null Codigo exists, so a freshly created F3101 keeps its defaults.
            MyLog.getLog().Debug("DA.fillFamiliaLogById() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            DbDataReader reader = null;
            try
            {
                conn.Open();
                // id is an int spliced into the text. ORDER BY FechaLog DESC with top 1 picks the
                // newest entry. On Access, TOP can return tied rows, but only the first row is
                // ever read.
                sql = "SELECT top 1 " +
                    " LogError.Codigo, LogError.Descripcion, " +
                   "LogError.FechaLog " +
                    "FROM LogError WHERE (LogError.IdFamilia = " + id.ToString() + ") ORDER BY LogError.FechaLog DESC";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();

                if (reader.Read() == true)
                {

                    if ((reader["Codigo"] is DBNull) == false)
                    {
                        // Codigo is converted with Convert.ToInt32. Descripcion is read with
                        // ToString, so a null description becomes an empty string while the code
                        // is still set.
                        f3101.CodError = Convert.ToInt32(reader["Codigo"]);
                        f3101.DescError = reader["Descripcion"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->fillFamiliaLogById() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.fillFamiliaLogById() FIN.");
            }

        }

        /// <summary>
        /// Looks up by family (FamiliasXF3101) Id, not by operation Id. Returns null when the
        /// family does not exist.
        /// </summary>
        public static F3101 getF3101ById(int id)
        {
            // The F3101 object returned here mixes operation data (IdF3101, NroOperacion) with
            // family data (path, state, ticket), and includes the latest error loaded through
            // fillFamiliaLogById.
            MyLog.getLog().Debug("DA.getF3101ById() INI.");

            String sql;
            DbConnection conn = Base.getConexion();
            DbDataReader reader = null;
            try
            {

                conn.Open();
                // id is an int spliced into the text. The INNER JOIN drops families whose IdF3101
                // has no matching F3101 row, so such a family also gives null.
                sql = "SELECT top 1 F3101.Id AS IdF3101, F3101.NroOperacion, FamiliasXF3101.Path, " +
                "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia, " +
                "       FamiliasXF3101.Ticket, FamiliasXF3101.FechaProcesado " +
                "FROM   F3101 INNER JOIN " +
                "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                "WHERE (FamiliasXF3101.Id = " + id.ToString() + ") ";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();

                if (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    // Id and IdFamilias both come from the family row.
                    f.Id = Convert.ToInt32(reader["IdFamilias"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();
                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    // Ticket holds the path stored by updateTicket. Before that it is null in the
                    // row, and DBNull.ToString gives an empty string.
                    f.Ticket = reader["Ticket"].ToString();
                    // The family Id is passed here, because LogError is keyed by IdFamilia.
                    fillFamiliaLogById(id, f);
                    return f;
                }
                else
                {
                    // The reader and connection are still closed by the finally block on this null
                    // path, just as on the success path.
                    return null;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getF3101ById() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getF3101ById() FIN.");
            }
        }


        /// <summary>
        /// Marks the family as submitted (15) and stores the ticket path. Both the operation Id and
        /// the family Id must match, or no row changes.
        /// </summary>
        public static void updateTicket(ItemFamilia f, string fullPathTicket)
        {
            // The family is identified by its parent operation's IdOperacion together with its own
            // Id, so an ItemFamilia with no parent throws here before any SQL runs.
            MyLog.getLog().Debug("DA.updateTicket() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // Both Ids are ints spliced into the text, and the free-form path goes through
            // @ticket. FechaProcesado is not touched, so it keeps whatever updateProcesadoOK or an
            // error update last wrote.
            command.CommandText = "UPDATE FamiliasXF3101 " +
                    "SET Estado = 15, " +
                    "    Ticket = @ticket " +
                    "WHERE IdF3101 = " + f.parent.IdOperacion.ToString() +
                    " AND Id = " + f.Id.ToString();
            MyLog.getLog().Info("updateTicket Estado : " + command.CommandText);

            try
            {
                // The connection is opened before the parameter is added; order between these two
                // does not matter as long as both precede execution.
                conn.Open();
                // The parameter is added after Open; that only has to happen before
                // ExecuteNonQuery.
                command.Parameters.Add(Base.getParameter("@ticket", valorTexto(fullPathTicket)));
                int filasAfe = command.ExecuteNonQuery();
                // A count of 0 is only logged, and the caller gets no signal that no row matched.
                MyLog.getLog().Info("Update Estado ticket ok Cantidad de filas afectadas :" + filasAfe.ToString());
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->updateTicket() Error: " + ex.Message, ex);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateTicket() FIN.");
            }


        }
        /// <summary>
        /// The backup file name is built from the server clock's parts with no zero padding.
        /// Example: 2024-03-05 09:07:02.045 becomes 2024359724, followed by "_", the database name
        /// with ':' replaced, and ".bak". Different timestamps can therefore produce the same
        /// digits.
        /// </summary>
        public static void bkupSql()
        {
           

            // Unlike most methods here, nothing is logged on entry, exit or failure. Errors reach
            // the caller only as a plain Exception with the original message.
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            try
            {
                conn.Open();
                // The whole batch runs as one command: a DECLARE, a SET that builds the file name
                // from DATEPART pieces of getdate(), and BACKUP DATABASE. DECLARE and BACKUP are
                // T-SQL, so this works only over a SQL Server connection. The name has no folder,
                // so SQL Server writes the file to its default backup directory.
                command.CommandText = "declare @DBFileName varchar(255) set @DBFileName  = "+
                          "CAST(DATEPART(yyyy, getdate()) AS VARCHAR(4)) + "+
                          "CAST(DATEPART(mm, getdate()) AS VARCHAR(2)) + "+
                          "CAST(DATEPART(dd, getdate()) AS VARCHAR(2)) + "+
                          "CAST(DATEPART(hh, getdate()) AS VARCHAR(2)) + "+
                          "CAST(DATEPART(mi, getdate()) AS VARCHAR(2)) + "+
                          "CAST(DATEPART(ss, getdate()) AS VARCHAR(2)) + "+
                          "CAST(DATEPART(ms , getdate()) AS VARCHAR(3)) + "+
                          " + '_' + "+
                          "replace(replace(@dbName,':','_'),'','_')"+
                          "+ '.bak'"+
                              " BACKUP DATABASE @dbName TO DISK = @DBFileName ";
                // The connection's database name shapes the file name and names the database that
                // gets backed up.
                command.Parameters.Add(Base.getParameter("@dbName", valorTexto(conn.Database)));

                int filasAfe = command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // The original exception is wrapped with its message only. The finally block still
                // closes the connection.
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }


        }
        /// <summary>
        /// Sets the operation to state 9 (captcha error) and refreshes FechaCreacion.
        /// </summary>
        public static void updateOperacionErrorCaptcha(Operacion operacion)
        {

            // Only the F3101 row changes here. Families are moved separately by
            // updateProcesadoErrorCaptcha, and the caller decides the order of the two calls.
            MyLog.getLog().Debug("DA.updateOperacionErrorCaptcha() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // IdOperacion is an int spliced into the text. FechaCreacion is overwritten with the
            // server time of this failure, so after an error that column no longer holds the
            // original creation time.
            command.CommandText = "UPDATE F3101 " +
                "   SET [FechaCreacion] = " + myGetDate() + ", [Estado] = 9 " +
              "WHERE Id = " + operacion.IdOperacion.ToString();
            MyLog.getLog().Info(" updateOperacionErrorTicket : " + command.CommandText);

            try
            {
                conn.Open();
                // The row count is not checked. An unknown IdOperacion changes nothing and raises
                // no error.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateOperacionErrorCaptcha() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateOperacionErrorCaptcha() FIN.");
            }
        }
        /// <summary>
        /// Sets the operation to state 8 (ticket could not be retrieved) and refreshes
        /// FechaCreacion.
        /// </summary>
        public static void updateOperacionErrorTicket(Operacion operacion)
        {

            MyLog.getLog().Debug("DA.updateOperacionErrorTicket() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // State 8 is in both claim lists, so the operation becomes eligible again on the next
            // claim pass that reaches its Id, or after resetF3101ProximoPendiente when the cursor
            // has already passed it.
            command.CommandText = "UPDATE F3101 " +
                "   SET [FechaCreacion] = " + myGetDate() + ", [Estado] = 8 " +
              "WHERE Id = " + operacion.IdOperacion.ToString();
            MyLog.getLog().Info(" updateOperacionErrorTicket : " + command.CommandText);

            try
            {
                conn.Open();
                // As with the other operation updates, a missing Id is not reported, and only
                // exceptions from Open or execution reach the caller.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateOperacionErrorTicket() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateOperacionErrorTicket() FIN.");
            }
        }
        /// <summary>
        /// Sets the operation to state 5 (error, can be reprocessed) and refreshes FechaCreacion.
        /// </summary>
        public static void updateOperacionError(Operacion operacion)
        {

            // Same shape as updateOperacionErrorTicket and updateOperacionErrorCaptcha. Only the
            // state value written differs.
            MyLog.getLog().Debug("DA.updateOperacionError() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // State 5 is in both claim lists and in loadItemFamilia, so both the operation and its
            // families at 5 return to the queue.
            command.CommandText = "UPDATE F3101 " +
                "   SET [FechaCreacion] = " + myGetDate() + ", [Estado] = 5 " +
              "WHERE Id = " + operacion.IdOperacion.ToString();
            MyLog.getLog().Info(" updateOperacionError : " + command.CommandText);

            try
            {
                conn.Open();
                // The count is discarded. hasError later looks at family rows only, so this
                // operation-level state alone does not make hasError true.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateOperacionError() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateOperacionError() FIN.");
            }
        }

        /// <summary>
        /// Sets the operation to state 7, the one that needs help-desk contact, and refreshes
        /// FechaCreacion.
        /// </summary>
        public static void updateOperacionProblema(Operacion operacion)
        {

            // Sets a state that no claim path selects, so after this call the operation leaves the
            // automatic queue until its state is changed elsewhere.
            MyLog.getLog().Debug("DA.updateOperacionProblema() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // Like the other operation updates, the row is matched by Id alone, with no check on
            // its current state, so any earlier state, including 15, is overwritten.
            command.CommandText = "UPDATE F3101 " +
                "   SET [FechaCreacion] = " + myGetDate() + ", [Estado] = 7 " +
              "WHERE Id = " + operacion.IdOperacion.ToString();
            MyLog.getLog().Info(" updateOperacionError : " + command.CommandText);

            try
            {
                conn.Open();
                // The log lines in this method reuse the updateOperacionError text, so in logs the
                // two calls can only be told apart by the state value in the logged SQL.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateOperacionError() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateOperacionProblema() FIN.");
            }
        }
        /// <summary>
        /// Sets one family to state 9 and stamps FechaProcesado. The family is matched by both its
        /// parent operation Id and its own Id.
        /// </summary>
        public static void updateProcesadoErrorCaptcha(ItemFamilia f)
        {

            // The family is matched by its parent's IdOperacion and its own Id. FechaProcesado
            // records when the failure happened, using the server clock.
            MyLog.getLog().Debug("DA.updateProcesadoErrorTicket() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // State 9 is in loadItemFamilia's list, so this family is attached again when its
            // operation is next claimed. On Access the operation itself must first be in a
            // claimable state.
            command.CommandText = "UPDATE FamiliasXF3101 " +
                    "SET Estado = 9, " +
                    "    FechaProcesado = " + myGetDate() + " " +
                    "WHERE IdF3101 = " + f.parent.IdOperacion.ToString() +
                    " AND Id = " + f.Id.ToString();
            MyLog.getLog().Info(" updateProcesadoErrorTicket : " + command.CommandText);

            try
            {
                conn.Open();
                // No row-count check: a family that no longer matches both Ids is silently left as
                // it was.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateProcesadoErrorTicket() Error: " + ex.Message, ex);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateProcesadoErrorTicket() FIN.");
            }
        }
        /// <summary>
        /// Sets one family to state 8 and stamps FechaProcesado.
        /// </summary>
        public static void updateProcesadoErrorTicket(ItemFamilia f)
        {

            // The log lines here share their text with updateProcesadoErrorCaptcha, so only the
            // state value in the logged SQL tells the two apart.
            MyLog.getLog().Debug("DA.updateProcesadoErrorTicket() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // State 8 is in loadItemFamilia's list, so the family is reloaded on the next claim of
            // its operation.
            command.CommandText = "UPDATE FamiliasXF3101 " +
                    "SET Estado = 8, " +
                    "    FechaProcesado = " + myGetDate() + " " +
                    "WHERE IdF3101 = " + f.parent.IdOperacion.ToString() +
                    " AND Id = " + f.Id.ToString();
            MyLog.getLog().Info(" updateProcesadoErrorTicket : " + command.CommandText);

            try
            {
                conn.Open();
                // The count is discarded, like in the other family updates.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateProcesadoErrorTicket() Error: " + ex.Message, ex);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateProcesadoErrorTicket() FIN.");
            }
        }

        /// <summary>
        /// Sets one family to state 5 and stamps FechaProcesado.
        /// </summary>
        public static void updateProcesadoError(ItemFamilia f)
        {

            // A family at 5 makes hasError return true until some later update moves it out of
            // that state.
            MyLog.getLog().Debug("DA.updateProcesadoError() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // State 5 is in loadItemFamilia's list, so the family is reloaded on the next claim.
            // getAllsF3101Error also lists it.
            command.CommandText = "UPDATE FamiliasXF3101 " +
                    "SET Estado = 5, " +
                    "    FechaProcesado = " + myGetDate() + " " +
                    "WHERE IdF3101 = " + f.parent.IdOperacion.ToString() +
                    " AND Id = " + f.Id.ToString();
            MyLog.getLog().Info(" updateProcesadoError : " + command.CommandText);

            try
            {
                conn.Open();
                // No row-count check; a mismatch between parent and family Id goes unreported.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateProcesadoError() Error: " + ex.Message, ex);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateProcesadoError() FIN.");
            }
        }

        /// <summary>
        /// Sets one family to state 7 and stamps FechaProcesado.
        /// </summary>
        public static void updateProcesadoProblema(ItemFamilia f)
        {

            // State 7 is missing from loadItemFamilia's list, so this family is not attached when
            // its operation is claimed again. getAllsF3101Error still lists it.
            MyLog.getLog().Debug("DA.updateProcesadoProblema() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // Both Ids are ints spliced into the text, and FechaProcesado takes the server clock.
            command.CommandText = "UPDATE FamiliasXF3101 " +
                    "SET Estado = 7, " +
                    "    FechaProcesado = " + myGetDate() + " " +
                    "WHERE IdF3101 = " + f.parent.IdOperacion.ToString() +
                    " AND Id = " + f.Id.ToString();
            MyLog.getLog().Info(" updateProcesadoError : " + command.CommandText);

            try
            {
                conn.Open();
                // The count is discarded. Failures are logged under the updateProcesadoError text
                // before being rethrown.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateProcesadoError() Error: " + ex.Message, ex);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateProcesadoProblema() FIN.");
            }
        }

        /// <summary>
        /// True only when the family's stored state is 15. Throws when no family matches both Ids,
        /// so a missing row is never read as false.
        /// </summary>
        public static bool isProccess15(F3101 f)
        {
            // The query matches on f.IdF3101 and on f.Id taken as the family Id, which is how
            // getF3101ById and the list methods fill those two fields.
            MyLog.getLog().Debug("DA.isProccess15() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            DbDataReader reader = null;
            try
            {
                conn.Open();
                // Apart from requiring the parent F3101 row to exist, the INNER JOIN adds no
                // filter. A family whose IdF3101 has no F3101 row counts as missing and throws.
                sql = "SELECT FamiliasXF3101.Estado " +
                  "FROM F3101 INNER JOIN " +
                  "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                  "WHERE FamiliasXF3101.IdF3101 = " + f.IdF3101.ToString() +
                  " AND    FamiliasXF3101.Id = " + f.Id.ToString();
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                // Convert.ToInt32 on a null Estado would throw, and that error is then wrapped by
                // the catch below like any other.
                if (reader.Read() == true)
                {
                    return (Convert.ToInt32(reader["Estado"]) == 15);
                }
                else
                {
                    // This exception is raised inside try, so the catch below logs it a second
                    // time and rethrows a new Exception with the same message.
                    MyLog.getLog().Error("La familia no existe Id = " + f.Id.ToString() + " IdF3101 = " + f.IdF3101.ToString());
                    throw new System.Exception("La familia no existe Id = " + f.Id.ToString() + " IdF3101 = " + f.IdF3101.ToString());
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->isProccess15() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.isProccess15() FIN.");
            }
        }

        /// <summary>
        /// True only when the family's stored state is 10. Throws when the family does not exist.
        /// </summary>
        public static bool isProccess10(F3101 f)
        {
            // Same lookup as isProccess15. Only the compared state differs, so the two can be read
            // as separate questions about one row.
            MyLog.getLog().Debug("DA.isProccess10() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            DbDataReader reader = null;
            try
            {
                conn.Open();
                // Both Ids are ints spliced into the text; there are no parameters.
                sql = "SELECT FamiliasXF3101.Estado " +
                  "FROM F3101 INNER JOIN " +
                  "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                  "WHERE FamiliasXF3101.IdF3101 = " + f.IdF3101.ToString() +
                  " AND    FamiliasXF3101.Id = " + f.Id.ToString();
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                if (reader.Read() == true)
                {
                    // A family already at 15 returns false here, since the test is an exact match
                    // on 10.
                    return (Convert.ToInt32(reader["Estado"]) == 10);
                }
                else
                {
                    // As in isProccess15, this exception is caught below, logged again and
                    // rethrown with the same message.
                    MyLog.getLog().Error("La familia no existe Id = " + f.Id.ToString() + " IdF3101 = " + f.IdF3101.ToString());
                    throw new System.Exception("La familia no existe Id = " + f.Id.ToString() + " IdF3101 = " + f.IdF3101.ToString());
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->isProccess10() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.isProccess10() FIN.");
            }
        }

        /// <summary>
        /// A family counts as processed when it is at 10 (submitted, ticket pending) or at 15
        /// (submitted with ticket). Any other state returns false, and a missing family throws.
        /// </summary>
        public static bool isProccess(ItemFamilia itemFamilia)
        {
            // The operation Id comes from itemFamilia.parent, so an item with no parent throws
            // before any query runs.
            MyLog.getLog().Debug("DA.isProccess() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            DbDataReader reader = null;
            try
            {
                conn.Open();
                // The parent operation is matched through F3101.Id here, while isProccess15 and
                // isProccess10 match through FamiliasXF3101.IdF3101. Through the join these are
                // the same value.
                sql = "SELECT FamiliasXF3101.Estado " +
                  "FROM F3101 INNER JOIN " +
                  "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                  "WHERE (F3101.Id = " + itemFamilia.parent.IdOperacion.ToString() + " ) AND " +
                  "   (FamiliasXF3101.Id = " + itemFamilia.Id.ToString() + ")";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                if (reader.Read() == true)
                {
                    // Estado is read and converted twice, once for each comparison. Both reads
                    // return the same value.
                    if (Convert.ToInt32(reader["Estado"]) == 10 || Convert.ToInt32(reader["Estado"]) == 15)
                    {
                        return true;
                    }
                    else
                    { return false; }
                }
                else
                {
                    // The catch below logs this a second time and rethrows it as a new Exception
                    // with the same message.
                    MyLog.getLog().Error("La familia no existe Id = " + itemFamilia.Id.ToString() + " IdF3101 = " + itemFamilia.parent.IdOperacion.ToString());
                    throw new System.Exception("La familia no existe Id = " + itemFamilia.Id.ToString() + " IdF3101 = " + itemFamilia.parent.IdOperacion.ToString());
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->isProccess() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.isProccess() FIN.");
            }
        }

        /// <summary>
        /// Promotes the operation to 15 when every state group read sums to zero. The string Id
        /// must parse as an int, or Convert throws before the query runs.
        /// </summary>
        public static void updateOperacionOkById(String IdOperacion)
        {

            // Callers that hold the Id only as text use this overload. Promotion itself is done by
            // UpdateOperacionTo on its own connection.
            MyLog.getLog().Debug("DA.updateOperacionOk() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            DbDataReader reader = null;
           
            // The query groups by Estado, so it returns one row per distinct state. For a group
            // the value is SUM(Estado) - COUNT(Estado) * 15, which is 0 only when that group's
            // state is 15. Example: three families all at 15 give a single row, 45 - 3*15 = 0.
            // Families at 15 and 10 give two rows, 0 and -5. The operation is promoted to 15 only
            // when every row read here is 0.
            command.CommandText = "SELECT SUM(FamiliasXF3101.Estado) - COUNT(FamiliasXF3101.Estado) * 15 AS IsAllProcesado " +
                "FROM F3101 INNER JOIN " +
                "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                "WHERE (F3101.Id = @idOperacion) " +
                "GROUP BY FamiliasXF3101.Estado";
            
            try
            {
                conn.Open();
                // Convert.ToInt32 runs after Open, so a non-numeric IdOperacion throws while the
                // connection is open. The finally block still closes it. The parameter is bound as
                // an int.
                command.Parameters.Add(Base.getParameter("@idOperacion", Convert.ToInt32(IdOperacion)));
                reader = command.ExecuteReader();
                // No row means the operation has no families, and then the operation state is left
                // unchanged.
                if (reader.Read() == true)
                {
                    bool isAll = true;
                    do
                    {
                        // Convert.ToInt32 accepts whichever numeric type the provider returns for
                        // the expression. A group of null Estado values gives a null sum, which
                        // Convert.ToInt32 rejects with an exception that the catch wraps.
                        if (Convert.ToInt32(reader["IsAllProcesado"]) != 0)
                            isAll = false;
                    } while (reader.Read());
                    if (isAll)
                    {
                        // This opens a second connection while this method's reader is still open
                        // on the first one.
                        UpdateOperacionTo(Convert.ToInt32(IdOperacion));
                    }
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateProcesadoOK() Error: " + ex.Message);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateOperacionOk() FIN.");
            }
        }

        /// <summary>
        /// Same check as updateOperacionOkById, but the Id comes from the Operacion and is spliced
        /// into the text as an int instead of being bound as a parameter.
        /// </summary>
        public static void updateOperacionOk(Operacion operacion)
        {

            MyLog.getLog().Debug("DA.updateOperacionOk() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            DbDataReader reader = null;
            // Same per-state grouping as updateOperacionOkById. The value is zero only for the
            // group of families in state 15, and every returned row must be zero.
            string commandText = "SELECT SUM(FamiliasXF3101.Estado) - COUNT(FamiliasXF3101.Estado) * 15 AS IsAllProcesado " +
                "FROM F3101 INNER JOIN " +
                "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                "WHERE (F3101.Id = " + operacion.IdOperacion.ToString() + ") " +
                "GROUP BY FamiliasXF3101.Estado";
            command.CommandText = commandText;
            try
            {
                conn.Open();
                // The reader stays open on this connection while UpdateOperacionTo runs on
                // another, since the loop below finishes before the call but the reader is not
                // closed first.
                reader = command.ExecuteReader();
                if (reader.Read() == true)
                {
                    bool isAll = true;
                    do
                    {
                        if (Convert.ToInt32(reader["IsAllProcesado"]) != 0)
                            isAll = false;
                    } while (reader.Read());
                    if (isAll)
                    {
                        // Promotion happens only here and in updateOperacionOkById.
                        // updateProcesadoOK and updateTicket change family rows and never the
                        // operation row.
                        UpdateOperacionTo(operacion.IdOperacion);
                    }
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateProcesadoOK() Error: " + ex.Message);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateOperacionOk() FIN.");
            }
        }

        /// <summary>
        /// Sets the operation to 15 and refreshes FechaCreacion. No family rows are changed.
        /// </summary>
        static void UpdateOperacionTo(int idOperacion)
        {
            // Every call opens a connection of its own, separate from the caller's connection,
            // which may still have a reader open.
            MyLog.getLog().Debug("DA.UpdateOperacionTo() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // Estado is set with no check on its current value, so calling this on an operation
            // already at 15 just refreshes FechaCreacion with the server time.
            command.CommandText = "UPDATE F3101 " +
                "SET  Estado = 15, " +
                      "FechaCreacion = " + DA.myGetDate() + "  WHERE Id = " + idOperacion.ToString() + " ";

            try
            {
                conn.Open();
                // The row count is discarded. An Id with no row changes nothing and raises
                // nothing.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->UpdateOperacionTo: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.UpdateOperacionTo() FIN.");
            }
        }
        /// <summary>
        /// State 10 records that the family was submitted but its ticket has not been stored yet.
        /// updateTicket then moves it to 15.
        /// </summary>
        public static void updateProcesadoOK(ItemFamilia f)
        {

            // isProccess already counts 10 as processed, while the SUM check in updateOperacionOk
            // waits until updateTicket has moved every family on to 15.
            MyLog.getLog().Debug("DA.updateProcesadoOK() INI.");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;
            // FechaProcesado takes the server clock here. updateTicket later changes state and
            // ticket but leaves this timestamp in place.
            command.CommandText = "UPDATE FamiliasXF3101 " +
                "SET Estado = 10 , " +
                    "FechaProcesado =  " + myGetDate() + "" +
                    " WHERE IdF3101 = " + f.parent.IdOperacion.ToString() +
                    " AND    Id = " + f.Id.ToString();
            MyLog.getLog().Info(" updateProcesadoOK : " + command.CommandText);
            try
            {
                conn.Open();
                // The count is discarded. The finally block's log line carries the INI marker
                // instead of FIN, so entry and exit lines of this method look alike in the log.
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->updateProcesadoOK() Error: " + ex.Message);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.updateProcesadoOK() INI.");
            }
        }


        /// <summary>
        /// Writes one LogError row per family the operation currently holds. With no families
        /// loaded, nothing is written.
        /// </summary>
        public static void InsertError(ResultadoUpload codigo, string descripcion, Operacion operacion)
        {
            // Each family gets its own call, with its own connection and insert. If one insert
            // throws, the loop stops and the remaining families get no row.
            List<ItemFamilia> col = operacion.getFamilia();
            foreach (ItemFamilia item in col)
            {
                // item.Id is the family Id, which is the key fillFamiliaLogById later queries
                // LogError by.
                InsertError(codigo, descripcion, item.Id);
            }
        }
        /// <summary>
        /// Each row is stamped with the database clock. fillFamiliaLogById later returns the newest
        /// row per family.
        /// </summary>
        public static void InsertError(ResultadoUpload codigo, string descripcion, int IdFamilia)
        {
            // A LogError row is never updated or removed here, so a family accumulates one row per
            // reported error.
            MyLog.getLog().Debug("DA.InsertError() INI");
            DbConnection conn = Base.getConexion();
            DbCommand command = Base.getNewCommand();
            command.Connection = conn;
            command.CommandType = CommandType.Text;

            // The numeric code and the description are logged before the insert, so they appear in
            // the log even when the insert fails.
            MyLog.getLog().Info((int)codigo);
            MyLog.getLog().Info(descripcion);

            command.CommandText = "INSERT INTO LogError " +
           "           (Codigo, " +
           "            Descripcion, " +
           "            IdFamilia, " +
           "            FechaLog ) " +
           "      VALUES " +
           "            (@codigo, " +
           "            @descripcion, " +
           "           @idfamilia, " +
           "            " + myGetDate() + ")";
            MyLog.getLog().Info("DA->InsertError(): " + command.CommandText);
            try
            {
                conn.Open();
                // The enum is cast to int so Codigo stores its numeric value. fillFamiliaLogById
                // reads it back with Convert.ToInt32 into CodError.
                command.Parameters.Add(Base.getParameter("@codigo", (int)codigo));
                command.Parameters.Add(Base.getParameter("@descripcion", descripcion));
                // The three values are added in the order their placeholders appear in VALUES,
                // which matters if the provider binds by position. Only FechaLog is spliced in as
                // text.
                command.Parameters.Add(Base.getParameter("@idfamilia", IdFamilia));
                int filasAfe = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->InsertError() Error: " + ex.Message);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.InsertError() FIN");
            }
        }

        /// <summary>
        /// True when any family, in any operation, is in state 5.
        /// </summary>
        public static bool hasError()
        {
            String sql;
            DbConnection conn;
            DbDataReader reader = null;
            int cantidad = 0;
            conn = Base.getConexion();
            MyLog.getLog().Debug("DA.hasError INI.");
            try
            {

                conn.Open();

                // The count covers families of every operation, with no restriction by operation
                // or account.
                sql = "SELECT COUNT(Id) AS Cantidad FROM FamiliasXF3101 WHERE (Estado = 5)";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                cantidad = 0;
                // COUNT returns one row even when nothing matches, so cantidad is 0 or more here.
                // The Read check only guards against a provider returning no row.
                if (reader.Read() == true)
                {
                    cantidad = Convert.ToInt32(reader["Cantidad"]);
                }
                if (cantidad == 0)
                    return false;
                return true;

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->hasError() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.hasError FIN.");
            }
        }




        /// <summary>
        /// Attaches every family of the operation to oper through oper.add, in every state. oper is
        /// not cleared first, so families attached earlier stay in place.
        /// </summary>
        static public void loadItemFamiliaFinalizadas(Operacion oper)
        {
            MyLog.getLog().Debug("DA.loadItemFamilia() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            DbDataReader reader = null;
            try
            {

                conn.Open();
                // All families of the operation are loaded regardless of state.
                sql = "SELECT Id, IdF3101, Familia, Path, Estado, FechaProcesado, EsFinal, Ticket " +
                  "FROM FamiliasXF3101 WHERE (IdF3101 = " + oper.IdOperacion.ToString() +
                  ") ORDER BY FamiliasXF3101.Id, FamiliasXF3101.EsFinal ";
                // oper.IdOperacion is an int spliced into the text. Sorting by Id first means
                // EsFinal only orders rows that share the same Id.
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {

                    ItemFamilia itemFamilia = new ItemFamilia();
                    itemFamilia.Id = Convert.ToInt32(reader["Id"]);
                    itemFamilia.FullPath = reader["Path"].ToString();
                    itemFamilia.Estado = Convert.ToInt32(reader["Estado"]);
                    itemFamilia.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    itemFamilia.Familia = reader["Familia"].ToString();
                    // The parent link comes from oper itself, not from the row's IdF3101 column,
                    // which is selected but not read.
                    itemFamilia.parent = oper;
                    oper.add(itemFamilia);


                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->loadItemFamilia() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.loadItemFamilia() FIN.");
            }
        }

        /// <summary>
        /// Same as loadItemFamiliaFinalizadas, but limited to states 0, 2, 5, 8 and 9. Families at
        /// 7, 10, 15 or the ratification states are left out, so a claimed operation carries only
        /// the families still to be submitted.
        /// </summary>
        static public void loadItemFamilia(Operacion oper)
        {
            MyLog.getLog().Debug("DA.loadItemFamilia() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            DbDataReader reader = null;
            try
            {

                conn.Open();
                // Here too the Id is spliced as an int. State 2 is included, so families of an
                // operation this account claimed earlier are attached again.
                sql = "SELECT Id, IdF3101, Familia, Path, Estado, FechaProcesado, EsFinal, Ticket " +
                  "FROM FamiliasXF3101 WHERE (IdF3101 = " + oper.IdOperacion.ToString() +
                  ") AND " +
                  "       (Estado in (0, 2, 5, 8, 9))" +
                  "ORDER BY FamiliasXF3101.Id, FamiliasXF3101.EsFinal ";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {

                    ItemFamilia itemFamilia = new ItemFamilia();
                    itemFamilia.Id = Convert.ToInt32(reader["Id"]);
                    itemFamilia.FullPath = reader["Path"].ToString();
                    itemFamilia.Estado = Convert.ToInt32(reader["Estado"]);
                    itemFamilia.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    itemFamilia.Familia = reader["Familia"].ToString();
                    itemFamilia.parent = oper;
                    oper.add(itemFamilia);


                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->loadItemFamilia() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.loadItemFamilia() FIN.");
            }
        }

        /// <summary>
        /// Sets the pending-operation cursor back to 0, so the next claim searches from the lowest
        /// Id again.
        /// </summary>
        public static void resetF3101ProximoPendiente()
        {
            // Setting it back to 0 also clears the -1 the SQL Server variant leaves after an empty
            // claim. Both values let every positive Id through the next search.
            LastId = 0;
        }

        /// <summary>
        /// This always returns an empty list. No query is run.
        /// </summary>
        public static List<Operacion> getPendientesARatificar()
        {
            MyLog.getLog().Debug("DA.getPendientesARatificar() INI");
            // A connection is obtained but never opened, so the finally block's state check finds
            // it closed and only the log line runs.
            DbConnection conn = Base.getConexion();
            List<Operacion> temporal = new List<Operacion>();
            DbDataReader reader = null;
            try
            {
                // The list returned is new on every call, so callers may change it without
                // affecting later calls.
                return temporal;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->getPendientesARatificar() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("Da->getPendientesARatificar() Fin");

            }
        }

        /// <summary>
        /// Claims the next pending operation, reads its header, and attaches its families that are
        /// still to be submitted. Returns null when nothing was claimed or when the claimed
        /// operation has no family rows.
        /// </summary>
        public static Operacion getF3101ProximoPendiente()
        {
            MyLog.getLog().Debug("DA.getF3101ProximoPendiente() INI");

            using (DbConnection conn = Base.getConexion())
            {
                DbDataReader reader = null;
                try
                {

                    conn.Open();

                    // getNewF3101Id opens and closes its own connections. The connection opened
                    // above is used only for the SELECT below.
                    int id = getNewF3101Id();
                    // The WHERE fixes a single Id, so the GROUP BY yields at most one row and the
                    // ORDER BY cannot reorder anything. The SUM collapses all of that operation's
                    // families into SizeOperacion.
                    String sql =
                        "SELECT F3101.Id, F3101.NroOperacion, F3101.FechaCreacion, F3101.Raiz, F3101.Estado, F3101.Listado, " +
                        "       SUM(FamiliasXF3101.SizeFile) AS SizeOperacion " +
                        "FROM F3101 INNER JOIN " +
                        "        FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                        "WHERE (F3101.id = " + id.ToString() + ") " +
                        "GROUP BY F3101.Id, F3101.NroOperacion, F3101.FechaCreacion, F3101.Raiz, " +
                      "       F3101.Estado, F3101.Listado " +
                      "ORDER BY F3101.FechaCreacion, SUM(FamiliasXF3101.SizeFile) ";

                    DbCommand comando = Base.getCommand(sql, conn);
                    // The reader is not closed explicitly; it lives on the using connection, which
                    // is disposed on every exit from this block.
                    reader = comando.ExecuteReader();
                    MyLog.getLog().Debug(sql);
                    // No row is returned when the claim yielded -1 or when the operation has no
                    // families. In both cases the caller gets null.
                    if (reader.Read() == true)
                    {
                        // The operation is already at state 2 in the database when this object is
                        // built, so Estado reflects the claim just made.
                        Operacion op = new Operacion();
                        op.IdOperacion = Convert.ToInt32(reader["Id"]);
                        op.NroOperacion = reader["NroOperacion"].ToString();
                        op.Raiz = reader["Raiz"].ToString();
                        op.Estado = Convert.ToInt32(reader["Estado"]);
                        // Only families in a retryable or initial state are attached; see
                        // loadItemFamilia.
                        loadItemFamilia(op);
                        return op;
                    }
                    // A null here still leaves behind the Listado row and, on a successful claim,
                    // the row stamped with state 2.
                    return null;

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Da->getF3101ProximoPendiente() Error: " + ex.ToString());
                    throw new System.Exception(ex.Message);
                }
                finally
                {
                    MyLog.getLog().Debug("Da->getF3101ProximoPendiente() Fin");
                }

            }
        }
        /// <summary>
        /// Lists operations in state 0 or 5 with their retryable families loaded. Each
        /// loadItemFamilia call opens its own connection while this reader is still open.
        /// </summary>
        public static List<Operacion> getF3101Pendientes()
        {
            // Unlike getF3101ProximoPendiente, this method claims nothing and leaves LastId
            // untouched; it only reads.
            MyLog.getLog().Debug("DA.getF3101Pendientes() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<Operacion> listOperacion = new List<Operacion>();
            DbDataReader reader = null;
            try
            {
                conn.Open();

                // Only the operation state is filtered. An operation at 0 or 5 whose families are
                // all past the retryable states still appears, with no families attached.
                sql = "SELECT Id, NroOperacion, FechaCreacion, Raiz, Estado " +
                                        "FROM F3101 WHERE " +
                                        "(F3101.Estado in (0,5) ) ORDER BY F3101.Id ";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                // The list was just created, so this branch cannot run here.
                if (listOperacion.Count > 0)
                {
                    MyLog.getLog().Error("La coleccion listOperacion posee elemento no deberia");
                    listOperacion.Clear();
                }
                // Each row triggers loadItemFamilia, so an operation list of n rows opens n extra
                // connections while this reader stays open.
                while (reader.Read() == true)
                {
                    Operacion op = new Operacion();
                    op.IdOperacion = Convert.ToInt32(reader["Id"]);
                    op.NroOperacion = reader["NroOperacion"].ToString();
                    op.Raiz = reader["Raiz"].ToString();
                    op.Estado = Convert.ToInt32(reader["Estado"]);
                    // The family filter is the same as the one used for claimed operations, so
                    // both paths show the same families for one operation.
                    loadItemFamilia(op);
                    listOperacion.Add(op);
                }

                // The final order comes from Operacion's own comparison, not from the SQL ORDER
                // BY.
                listOperacion.Sort();
                return listOperacion;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->getF3101Pendientes() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getF3101Pendientes() FIN.");
            }
        }
        /// <summary>
        /// Lists families in states 2, 5, 7, 8 or 10, newest family first.
        /// </summary>
        public static List<F3101> getAllsF3101Error()
        {
            MyLog.getLog().Debug("DA.getAllsF3101Error() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {
                conn.Open();

                // FamiliasXF3101.Id is selected twice under two aliases, FamiliasXF3101Id and
                // IdFamilias, so Id and IdFamilias of each result hold the same value. Only the
                // family state is tested; the operation row may be in any state.
                sql = "SELECT F3101.Id AS IdF3101, F3101.NroOperacion, F3101.Raiz, FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                        "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                        "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                        "FROM F3101 INNER JOIN " +
                        "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                        "WHERE  (FamiliasXF3101.Estado in (2, 5, 7, 8, 10 ))" +
                        "ORDER BY FamiliasXF3101.Id DESC";


                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    // Id is the family Id here, matching what getF3101ById and isProccess15 expect
                    // as f.Id.
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();
                    f.Raiz = reader["Raiz"].ToString();
                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getAllsF3101Error() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getAllsF3101Error() FIN.");
            }
        }

        /// <summary>
        /// Lists only families still at state 0, newest first.
        /// </summary>
        public static List<F3101> getAllsF3101Pendientes()
        {
            MyLog.getLog().Debug("DA.getAllsF3101Pendientes() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {
                conn.Open();

                // Only family state 0 qualifies. Families already claimed at 2 are excluded, even
                // when their operation has not been submitted yet.
                sql = "SELECT F3101.Id AS IdF3101, F3101.NroOperacion, F3101.Raiz, FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                        "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                        "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                        "FROM F3101 INNER JOIN " +
                        "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                        "WHERE  (FamiliasXF3101.Estado = 0) ORDER BY FamiliasXF3101.Id DESC";
                MyLog.getLog().Debug(sql);

                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();
                    f.Raiz = reader["Raiz"].ToString();
                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getAllsPendientes() Error:" + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getAllsF3101Pendientes() FIN.");
            }
        }

        /// <summary>
        /// An empty number means no filter on operation number.
        /// </summary>
        public static List<F3101> getActivasF3101()
        {
            // All flags are passed as false, and with an empty number the filtered branches that
            // read them are never reached.
            return getActivasF3101("", false, false, false, false);
        }


        /// <summary>
        /// Finished operations are those whose operation row is at 15. The search rules match
        /// getActivasF3101.
        /// </summary>
        public static List<F3101> getFinalizadasF3101(String NroOperacion, Boolean exacta, Boolean empieze, Boolean termine, Boolean contenga)
        {
            MyLog.getLog().Debug("DA.getFinalizadasF3101() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {
                // estados is spliced into the text, so only operations at 15, the state set by
                // UpdateOperacionTo, qualify, whatever state each of their families is in.
                String estados="15";
                String valorNroOperacion = null;
                conn.Open();

                sql = "SELECT F3101.Id AS IdF3101, F3101.Raiz, F3101.NroOperacion, F3101.TipoDocumentacion, F3101.NroTicketEntregaAdicional, " +
                        "       FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                        "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                        "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                        "FROM F3101 INNER JOIN " +
                        "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 ";

                // Only an empty string turns the filter off; null goes to the filtered branch.
                if (NroOperacion == "")
                {
                    // With no number filter there is no placeholder, and valorNroOperacion stays
                    // null so no parameter is added below.
                    sql = sql + "WHERE (F3101.Estado in (" + estados + ")) ";
                }
                else
                {
                    if (exacta == true)
                    {
                        // Example: a null number with exacta true binds an empty string through
                        // valorTexto, so only operations whose number is empty match.
                        sql = sql + "WHERE (F3101.Estado in (" + estados + ")) AND (F3101.NroOperacion = @nroOperacion) ";
                        valorNroOperacion = valorTexto(NroOperacion);
                    }
                    else
                    {
                        // contenga wins over the other flags. termine puts '%' first, so the
                        // pattern matches values ending in the number. empieze puts '%' last, so
                        // it matches values starting with it. Example: "123" with both flags gives
                        // "%123%". With neither flag the LIKE behaves as an exact match.
                        String val = "";
                        if (contenga == true)
                        {
                            // With contenga and a null number the pattern becomes "%%", which
                            // matches every non-null operation number.
                            val = val + "%" + NroOperacion + "%";
                        }
                        else
                        {
                            if (termine == true)
                                val += "%";

                            val += NroOperacion;
                            if (empieze == true)
                                val += "%";
                        }
                        sql = sql + "WHERE (F3101.Estado in (" + estados + ")) AND (F3101.NroOperacion like @nroOperacion) ";
                        valorNroOperacion = val;
                    }

                }

                // Every WHERE branch above ends with a space, so appending ORDER BY keeps the text
                // valid. Newest family first follows from the descending family Id.
                sql += "Order by FamiliasXF3101.Id desc";
                MyLog.getLog().Debug(sql);
                DbCommand comando = Base.getCommand(sql, conn);
                // valorNroOperacion is null only on the empty-number path, the one with no
                // @nroOperacion placeholder, so the parameter is added exactly when the text uses
                // it.
                if (valorNroOperacion != null)
                    comando.Parameters.Add(Base.getParameter("@nroOperacion", valorNroOperacion));
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();
                    // Type "000" is shown as a complete file (Leg. Completo). Every other value,
                    // including an empty one, is shown as additional documentation.
                    if (reader["TipoDocumentacion"].ToString() == "000")
                    {
                        f.TipoDocumentacion = "Leg. Completo";
                    }
                    else
                    {
                        f.TipoDocumentacion = "Doc. Adicional";
                    }
                    // An empty or null ticket number is displayed as "--".
                    if (reader["NroTicketEntregaAdicional"].ToString().Length > 0)
                    {
                        f.NroTicketEntregaAdicional = reader["NroTicketEntregaAdicional"].ToString();
                    }
                    else
                    {
                        f.NroTicketEntregaAdicional = "--";
                    }

                    f.Raiz = reader["Raiz"].ToString();
                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getFinalizadasF3101() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getFinalizadasF3101() FIN.");
            }
        }

        /// <summary>
        /// Active means the operation row is in any state other than 15, among those listed:
        /// submission, error and ratification states.
        /// </summary>
        public static List<F3101> getActivasF3101(String NroOperacion, Boolean exacta, Boolean empieze, Boolean termine, Boolean contenga)
        {
            MyLog.getLog().Debug("DA.getActivasF3101() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {
                // This list is spliced into the SQL text, so it has to stay a comma-separated list
                // of integers.
                String estados = "0, 2, 5, 7, 8, 9, 10, 19, 20, 21, 25, 26";
                String valorNroOperacion = null;
                conn.Open();

                sql = "SELECT F3101.Id AS IdF3101, F3101.Raiz, F3101.NroOperacion, F3101.TipoDocumentacion, F3101.NroTicketEntregaAdicional, " +
                        "       FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                        "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                        "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                        "FROM F3101 INNER JOIN " +
                        "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 ";

                // Branches and pattern rules are the same as in getFinalizadasF3101, and only the
                // state list differs. The same null and "%%" cases apply.
                if (NroOperacion == "")
                {
                    sql = sql + "WHERE (F3101.Estado in (" + estados + ")) ";
                }
                else
                {
                    if (exacta == true)
                    {
                        // The exact branch binds the number through valorTexto; the LIKE branch
                        // below binds the built pattern directly.
                        sql = sql + "WHERE (F3101.Estado in (" + estados + ")) AND (F3101.NroOperacion = @nroOperacion) ";
                        valorNroOperacion = valorTexto(NroOperacion);
                    }
                    else
                    {
                        String val = "";
                        if (contenga == true)
                        {
                            // Any '%' or '_' inside NroOperacion keeps its LIKE meaning, since the
                            // number is not escaped before it is wrapped.
                            val = val + "%" + NroOperacion + "%";
                        }
                        else
                        {
                            if (termine == true)
                                val += "%";

                            val += NroOperacion;
                            if (empieze == true)
                                val += "%";
                        }
                        // The operation state filter comes first in every branch, so a number
                        // search never returns operations at 15; those are listed by
                        // getFinalizadasF3101.
                        sql = sql + "WHERE (F3101.Estado in (" + estados + ")) AND (F3101.NroOperacion like @nroOperacion) ";
                        valorNroOperacion = val;
                    }

                }
                
                sql += "Order by FamiliasXF3101.Id desc";
                MyLog.getLog().Debug(sql);
                DbCommand comando = Base.getCommand(sql, conn);
                if (valorNroOperacion != null)
                    comando.Parameters.Add(Base.getParameter("@nroOperacion", valorNroOperacion));
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();
                    if (reader["TipoDocumentacion"].ToString() == "000")
                    {
                        f.TipoDocumentacion = "Leg. Completo";
                    }
                    else
                    {
                        f.TipoDocumentacion = "Doc. Adicional";
                    }
                    if (reader["NroTicketEntregaAdicional"].ToString().Length > 0)
                    {
                        f.NroTicketEntregaAdicional = reader["NroTicketEntregaAdicional"].ToString();
                    }
                    else
                    {
                        f.NroTicketEntregaAdicional = "--";
                    }

                    f.Raiz = reader["Raiz"].ToString();
                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getActivasF3101() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getActivasF3101() FIN.");
            }
        }


        /// <summary>
        /// Lists operations stuck at 2 (claimed) whose families are in any of the listed states,
        /// including 10 and 15. These are operations whose state does not match their families'
        /// progress.
        /// </summary>
        public static List<F3101> getInconsistenciasF3101()
        {
            MyLog.getLog().Debug("DA.getInconsistenciasF3101() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {

                conn.Open();

                // The family list includes 6 and excludes 8 and 9, so an operation at 2 whose
                // families are all at 8 or 9 does not appear. Each matching family gives its own
                // row.
                sql = "SELECT F3101.Id AS IdF3101, F3101.NroOperacion, F3101.Raiz, F3101.TipoDocumentacion, F3101.NroTicketEntregaAdicional, " +
                        "       FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                        "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                        "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                        "FROM F3101 INNER JOIN " +
                        "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                        "WHERE (F3101.Estado in (2)) AND FamiliasXF3101.Estado in (0,2,5,6,7,10,15)" +
                        "Order by FamiliasXF3101.Id desc";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();
                    f.Raiz = reader["Raiz"].ToString();

                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getInconsistenciasF3101() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getInconsistenciasF3101() FIN.");
            }
        }
        /// <summary>
        /// State 25 means the family was ratified.
        /// </summary>
        public static List<F3101> getRatificadas()
        {
            MyLog.getLog().Debug("DA.getRatificadas() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {

                conn.Open();

                // Only the family state is tested, so the operation row may be in any state. Raiz
                // is not selected, so it stays at its default on these results.
                sql = "SELECT F3101.Id AS IdF3101, F3101.NroOperacion, F3101.TipoDocumentacion, F3101.NroTicketEntregaAdicional, " +
                        "       FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                        "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                        "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                        "FROM F3101 INNER JOIN " +
                        "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                        "WHERE FamiliasXF3101.Estado in (25) " +
                    "Order by FamiliasXF3101.Id desc";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();

                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getRatificadas() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getRatificadas() FIN.");
            }
        }
        /// <summary>
        /// State 26 means the family was not ratified.
        /// </summary>
        public static List<F3101> getNoRatificadas()
        {
            MyLog.getLog().Debug("DA.getNoRatificadas() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {

                conn.Open();

        // Mirrors getRatificadas with family state 26. Results are newest family first by Id.
        sql = "SELECT F3101.Id AS IdF3101, F3101.NroOperacion, F3101.TipoDocumentacion, F3101.NroTicketEntregaAdicional, " +
                "       FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                "FROM F3101 INNER JOIN " +
                "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                "WHERE FamiliasXF3101.Estado in (26) "+
            "Order by FamiliasXF3101.Id desc";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();

                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getNoRatificadas() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getNoRatificadas() FIN.");
            }
        }
        /// <summary>
        /// Matches the operation number exactly and returns families in every state.
        /// </summary>
        public static List<F3101> getPendientesRatificacionByLegajo(String NroLegajo)
        {
            MyLog.getLog().Debug("DA.getPendientesRatificacion() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {

                conn.Open();

                sql = "SELECT F3101.Id AS IdF3101, F3101.NroOperacion, F3101.TipoDocumentacion, F3101.NroTicketEntregaAdicional, " +
                        "       FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                        "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                        "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                        "FROM F3101 INNER JOIN " +
                        "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                        "WHERE F3101.NroOperacion = @nroLegajo " + 
                    "Order by FamiliasXF3101.Id desc";
                DbCommand comando = Base.getCommand(sql, conn);
                // valorTexto makes a null number bind as an empty string, so it then matches only
                // operations whose number is empty. There is no state filter.
                comando.Parameters.Add(Base.getParameter("@nroLegajo", valorTexto(NroLegajo)));
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();

                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getPendientesRatificacion() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getPendientesRatificacion() FIN.");
            }
        }
        /// <summary>
        /// The operation is at 15, 20 or 21, and the family is at 15 (submitted) or 20 (selected to
        /// ratify).
        /// </summary>
        public static List<F3101> getPendientesRatificacion()
        {
            MyLog.getLog().Debug("DA.getPendientesRatificacion() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {

                conn.Open();

                // Operation state 21 is accepted but family state 21 is not, so families selected
                // not to ratify drop out while families at 15 or 20 remain.
                sql = "SELECT F3101.Id AS IdF3101, F3101.NroOperacion, F3101.TipoDocumentacion, F3101.NroTicketEntregaAdicional, " +
                        "       FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                        "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                        "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                        "FROM F3101 INNER JOIN " +
                        "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                        "WHERE (F3101.Estado in (15,20, 21) ) AND FamiliasXF3101.Estado in (15,20) "+
                    "Order by FamiliasXF3101.Id desc";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();

                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getPendientesRatificacion() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getPendientesRatificacion() FIN.");
            }
        }

        /// <summary>
        /// Every family of every operation, newest family first.
        /// </summary>
        public static List<F3101> getAllsF3101()
        {
            MyLog.getLog().Debug("DA.getAllsF3101() INI.");
            String sql;
            DbConnection conn = Base.getConexion();
            List<F3101> listF3101 = new List<F3101>();
            DbDataReader reader = null;
            try
            {
                conn.Open();

                // With no WHERE, every family joined to an existing operation is read into memory
                // in one list. Families with no F3101 row are still dropped by the INNER JOIN.
                sql = "SELECT F3101.Id AS IdF3101, F3101.NroOperacion, F3101.TipoDocumentacion, F3101.NroTicketEntregaAdicional, " +
                        "       FamiliasXF3101.Id as FamiliasXF3101Id  , FamiliasXF3101.Path, " +
                        "       FamiliasXF3101.Estado, FamiliasXF3101.EsFinal, " +
                        "       FamiliasXF3101.Id AS IdFamilias, FamiliasXF3101.Familia " +
                        "FROM F3101 INNER JOIN " +
                        "       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 "+
                    "Order by FamiliasXF3101.Id desc";
                DbCommand comando = Base.getCommand(sql, conn);
                reader = comando.ExecuteReader();
                while (reader.Read() == true)
                {
                    F3101 f = new F3101();
                    f.Id = Convert.ToInt32(reader["FamiliasXF3101Id"]);
                    f.IdF3101 = Convert.ToInt32(reader["IdF3101"]);
                    f.NroOperacion = reader["NroOperacion"].ToString();

                    f.FullPath = reader["Path"].ToString();
                    f.Estado = Convert.ToInt32(reader["Estado"]);
                    f.EsFinal = Convert.ToInt32(reader["EsFinal"]);
                    f.IdFamilias = Convert.ToInt32(reader["IdFamilias"]);
                    f.Familia = reader["Familia"].ToString();
                    listF3101.Add(f);
                }

                return listF3101;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getAllsF3101() Error: " + ex.ToString());
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                MyLog.getLog().Debug("DA.getAllsF3101() FIN.");
            }
        }
       
        /// <summary>
        /// True when a connection opens and a trivial SELECT runs. Only DbException is turned into
        /// false; other exceptions propagate.
        /// </summary>
        public static bool checkConnection()
        {
            String sql;
            DbConnection conn = null;
            DbDataReader reader = null;
            try
            {
                MyLog.getLog().Debug("DA->checkConnection() INI.");
                conn = Base.getConexion();
                conn.Open();
                // Querying F3101 also fails when that table is missing, so true means the table is
                // reachable and not merely the server.
                sql = "SELECT Top 1 Id FROM F3101 ";
                MyLog.getLog().Debug(sql);
                DbCommand comando = Base.getCommand(sql, conn);
                // The reader is never advanced; a successful ExecuteReader is enough to prove
                // access, even when F3101 has no rows.
                reader = comando.ExecuteReader();

                
                // The reader is closed and nulled here so the finally block does not close it a
                // second time.
                reader.Close();
                reader = null;
                return true;
            }
            catch (DbException ex)
            {
                
                MyLog.getLog().Error("DA->checkConnetion() Error:" + ex.ToString());
                // A DbException turns into false after logging. The finally block still closes and
                // disposes the connection before the value is returned.
                return false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                // Dispose runs on every path, because each call creates its own connection.
                conn.Dispose();
                MyLog.getLog().Debug("DA->checkConnetion() Fin");
            
            }
        }
    }
}
