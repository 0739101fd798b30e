/*
 * Static data-access helpers over two tables: F3101 holds operations and FamiliasXF3101 holds
 * families, each tied to an operation through IdF3101. Most methods take a family Id and find the
 * operation it belongs to through a join or subquery. They then read one column, test the Estado
 * codes of that operation and its sibling families, or rewrite those Estado values. Each method
 * gets its own connection from Base.getConexion, runs one SQL statement, and closes the connection
 * in a finally block, so no connection or transaction is shared between calls. Failures are logged
 * through MyLog and rethrown as a plain Exception carrying the original message.
 */
using Privenex.Util.Log;
using System;
using System.Data;
using System.Data.Common;
using System.IO;

namespace Privenex.Privenex.SetiUploader {
    /// <summary>
    /// Has no fields, so calls share no in-memory state; any ordering between them comes from the
    /// Estado values they read and write in the database.
    /// </summary>
    public static class OperacionDA {

#region Consultas
        /// <summary>
        /// Builds the ticket file path for a family from FamiliasXF3101.Path by dropping the
        /// extension and appending ".ticket.pdf" in the same directory. It returns "" when no row
        /// matches. Set15CuandoEstaEn8 uses this to fill the Ticket column.
        /// </summary>
        public static string getNameTicketByIdFamilia(int IdFamilia) {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;
            MyLog.getLog().Debug("OperacionDa.getIdOperacionByIdFamilia() INI");
            try {
                cnn.Open();
                // The inner join means a family whose IdF3101 has no F3101 row yields no row, so
                // the method returns "" even though the family exists.
                sql = "SELECT FamiliasXF3101.Path, F3101.Raiz FROM F3101 INNER JOIN         FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 WHERE (FamiliasXF3101.id = " + IdFamilia.ToString() + ")";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                MyLog.getLog().Debug(sql);
                if(reader.Read()) {
                    // Example: Path "C:\in\lote.txt" gives n = "lote" and a result of
                    // "C:\in\lote.ticket.pdf". A bare "lote.txt" has an empty directory part,
                    // giving "\lote.ticket.pdf".
                    string n = Path.GetFileNameWithoutExtension(reader["Path"].ToString());
                    return Path.GetDirectoryName(reader["Path"].ToString()) + "\\" + n + ".ticket.pdf";
                } else
                    return "";
            } catch(Exception err) {
                MyLog.getLog().Error("OperacionDa.getIdOperacionByIdFamilia() Error: " + err.ToString());
                // Callers receive a plain Exception with only the message; the full text of the
                // original error, stack included, reaches only the log written just above.
                throw new Exception(err.Message);
            } finally {
                // The return value is computed inside the try before this block runs, so closing
                // the reader and then the connection does not affect it. The State check skips
                // Close when Open itself failed.
                if(reader != null) reader.Close();
                if(cnn.State == ConnectionState.Open) cnn.Close();
                MyLog.getLog().Debug("OperacionDa.getIdOperacionByIdFamilia() Fin");
            }
        }
        /// <summary>
        /// Returns the Id of the operation owning the family as a string, or "" when the family or
        /// its operation is missing. A caller passing that "" to set15Operacion would make its
        /// long.Parse throw.
        /// </summary>
        public static string getIdOperacionByIdFamilia(int IdFamilia)
        {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;            
            MyLog.getLog().Debug("OperacionDa.getIdOperacionByIdFamilia() INI");
            try {
                cnn.Open();
                // Same join and family filter as getNameTicketByIdFamilia, so both methods agree
                // on when a family counts as having an operation.
                sql = "SELECT F3101.ID FROM F3101 INNER JOIN         FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 WHERE (FamiliasXF3101.id = " + IdFamilia.ToString() + ")";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                MyLog.getLog().Debug(sql);
                if( reader.Read() ) {
                    return reader["ID"].ToString() ;
                } else 
                    return "";
            } catch (Exception err) {                
                MyLog.getLog().Error("OperacionDa.getIdOperacionByIdFamilia() Error: " + err.ToString());
                throw new Exception(err.Message);
            } finally {
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
                MyLog.getLog().Debug("OperacionDa.getIdOperacionByIdFamilia() Fin");
            }
        }

        /// <summary>
        /// Returns F3101.NroOperacion for the family's operation. A NULL column becomes "" through
        /// DBNull.ToString, so callers cannot tell a NULL number from a missing family.
        /// </summary>
        public static string getNroOperacionByIdFamilia(int IdFamilia)
        {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;

            MyLog.getLog().Debug("OperacionDa.getNroOperacionByIdFamilia() INI");
            try {
                cnn.Open();
                sql = "SELECT F3101.NroOperacion FROM F3101 INNER JOIN         FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 WHERE (FamiliasXF3101.id = " + IdFamilia.ToString() + ")";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                MyLog.getLog().Debug(sql);
                if(reader.Read()) {
                    return reader["NroOperacion"].ToString() ;
                } else 
                    return "";
            } catch( Exception err) {
                MyLog.getLog().Error("OperacionDa.getNroOperacionByIdFamilia() Error: " + err.ToString());
                throw new Exception(err.Message);
            } finally {
                if( reader != null ) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
                MyLog.getLog().Debug("OperacionDa.getNroOperacionByIdFamilia() Fin");
            }
        }

        /// <summary>
        /// Reads the family's Familia column straight from FamiliasXF3101 without joining F3101. A
        /// family with no matching operation still returns its description here, unlike the three
        /// lookups above.
        /// </summary>
        public static string getFamiliaDescById(int IdFamilia) {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;

            MyLog.getLog().Debug("OperacionDa.getFamiliaDescById() INI");
            try {
                cnn.Open();
                sql = "SELECT FamiliasXF3101.Familia FROM  FamiliasXF3101  WHERE (FamiliasXF3101.id = " + IdFamilia.ToString() + ")";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                MyLog.getLog().Debug(sql);
                if( reader.Read() ) {
                    return reader["Familia"].ToString();
                } else
                    return "";
            } catch (Exception err) {                
                MyLog.getLog().Error("OperacionDa.getFamiliaDescById() Error: " + err.ToString());
                throw new Exception(err.Message);
            } finally {
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
                MyLog.getLog().Debug("OperacionDa.getFamiliaDescById() Fin");
            }
        }
#endregion

#region Persistencia
        /// <summary>
        /// Sets F3101.Estado to 0 on the operation that owns the family; the families' own Estado
        /// values are left unchanged.
        /// </summary>
        public static void resetEstado(int idFamilia)
        {
            DbConnection cnn = Base.getConexion();
            DbCommand cmd = Base.getNewCommand();
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;                        
            try{                
                // The = comparison needs the subquery to yield at most one row. When no family
                // matches, the comparison is NULL and no row is updated, without an error.
                cmd.CommandText = "UPDATE F3101 SET Estado = 0 WHERE     (F3101.Id =                   (SELECT F.Id FROM         F3101 F INNER JOIN                       FamiliasXF3101 FxF ON F.Id = FxF.IdF3101 WHERE     (FxF.Id = "+ idFamilia.ToString()+" ))) ";
                // Written before the update runs, so it appears in the log even when the statement
                // then fails.
                MyLog.getLog().Info("OperacionDA.borrarOperacion(), la operacion a la que pertenece la familia: " + idFamilia.ToString() + " fue eliminada.");

                // The inner catch logs with the exception object and wraps it. The outer catch
                // logs the wrapped message again and rethrows it, so one failure produces two
                // error entries.
                try{
                    cnn.Open();
                    int r = cmd.ExecuteNonQuery();
                }catch (Exception err){
                    MyLog.getLog().Error("OperacionDA.borrarOperacion(), IdFamilia: " + idFamilia.ToString() + ", " + err.Message, err);
                    throw new Exception(err.Message);
                }finally{
                    if (cnn.State == ConnectionState.Open) cnn.Close();
                }                
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA.borrarOperacion() Error:" + err.Message);
                throw err;
            }            
        }

        /// <summary>
        /// Like resetEstado, but also sets Listado to NULL on the same operation row in the same
        /// statement, so both columns change together or not at all.
        /// </summary>
        public static void resetListado(int idFamilia) {
            DbConnection cnn = Base.getConexion();
            DbCommand cmd = Base.getNewCommand();
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;                        
            try{                
                cmd.CommandText = "UPDATE F3101 SET Estado = 0,     Listado = NULL   WHERE     (F3101.Id =                   (SELECT F.Id FROM         F3101 F INNER JOIN                       FamiliasXF3101 FxF ON F.Id = FxF.IdF3101 WHERE     (FxF.Id = "+ idFamilia.ToString()+" ))) ";
                MyLog.getLog().Info("OperacionDA.borrarOperacion(), la operacion a la que pertenece la familia: " + idFamilia.ToString() + " fue eliminada.");

                try{
                    cnn.Open();
                    int r = cmd.ExecuteNonQuery();
                }catch (Exception err){
                    MyLog.getLog().Error("OperacionDA.borrarOperacion(), IdFamilia: " + idFamilia.ToString() + ", " + err.Message, err);
                    throw new Exception(err.Message);
                }finally{
                    if (cnn.State == ConnectionState.Open) cnn.Close();
                }                
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA.borrarOperacion() Error:" + err.Message);
                throw err;
            }            
        }

        /// <summary>
        /// Sets Estado to 0 on every family of the operation that owns the given family, itself
        /// included, whatever their current Estado. Example: siblings at 6, 8 and 15 all become 0.
        /// </summary>
        public static void resetFamilia(int idFamilia)
        {            
            DbConnection cnn = Base.getConexion();
            DbCommand cmd = Base.getNewCommand();
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;

            try {                
                // The subquery reads only FamiliasXF3101, so this runs even when the owning F3101
                // row does not exist.
                cmd.CommandText = "UPDATE FamiliasXF3101 SET Estado = 0 WHERE (FamiliasXF3101.IdF3101 =                   (SELECT FxF.IdF3101 FROM FamiliasXF3101 FxF WHERE     (FxF.Id = " + idFamilia.ToString()+" )))";
                MyLog.getLog().Info("OperacionDA.borrarFamilias(), la operacion a la que pertenece la familia: " + idFamilia.ToString() + " fue eliminada.");

                try{
                    cnn.Open();
                    int r = cmd.ExecuteNonQuery();
                }catch (Exception err){
                    MyLog.getLog().Error("OperacionDA.borrarFamilias(), IdFamilia: " + idFamilia.ToString() + ", " + err.Message, err);
                    throw new Exception(err.Message);
                }finally{
                    if (cnn.State == ConnectionState.Open) cnn.Close();
                }                
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA.borrarFamilias() Error:" + err.Message);
                throw err;
            }
        }

        /// <summary>
        /// Resets sibling families to Estado 0 only when their current Estado is 2, 5, 7, 8, 9 or
        /// 10. Example: siblings at 8, 15 and 6 end as 0, 15 and 6.
        /// </summary>
        public static void reprocesarFamilias(int idFamilia)
        {
            DbConnection cnn = Base.getConexion();
            DbCommand cmd = Base.getNewCommand();            
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;                        
            try {
                // The Estado list matches the one tested by esReProcesableOperacion and
                // hasFamiliaEn7, so a true result from those means this update changes at least
                // one row.
                cmd.CommandText = "UPDATE FamiliasXF3101 SET Estado = 0 WHERE (FamiliasXF3101.IdF3101 =                   (SELECT FxF.IdF3101 FROM FamiliasXF3101 FxF WHERE     (FxF.Id = " + idFamilia.ToString() + " ))) " + "AND        (FamiliasXF3101.Estado  IN (2, 5,  7, 8, 9, 10))";
                
                MyLog.getLog().Info("OperacionDA.borrarFamilias(), la operacion a la que pertenece la familia: " + idFamilia.ToString() + " fue eliminada.");

                try{
                    cnn.Open();
                    int r = cmd.ExecuteNonQuery();
                }catch (Exception err){
                    MyLog.getLog().Error("OperacionDA.borrarFamilias(), IdFamilia: " + idFamilia.ToString() + ", " + err.Message, err);
                    throw new Exception(err.Message);
                }finally{
                    if (cnn.State == ConnectionState.Open) cnn.Close();
                }                
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA.borrarFamilias() Error:" + err.Message);
                throw err;
            }
        }

        /// <summary>
        /// Differs from reprocesarFamilias in two ways: Estado 8 is not in the list, so a family at
        /// 8 keeps it, and the subquery joins F3101, so nothing is updated when the owning
        /// operation row is missing.
        /// </summary>
        public static void reprocesarFamiliasEn2(int idFamilia) {
            DbConnection cnn = Base.getConexion();
            DbCommand cmd = Base.getNewCommand();            
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;                        
            try{
                // The Estado list 2, 5, 7, 9, 10 covers every value hasFamiliaEn2 tests (2, 5, 7,
                // 10), plus 9.
                cmd.CommandText = "UPDATE FamiliasXF3101 SET Estado = 0 WHERE (FamiliasXF3101.IdF3101 =       (SELECT F.Id        FROM  F3101 F INNER JOIN FamiliasXF3101 FxF ON F.Id = FxF.IdF3101        WHERE     (FxF.Id = " + idFamilia.ToString() + " )) ) AND (FamiliasXF3101.Estado IN (2, 5, 7, 9, 10) )";
                
                MyLog.getLog().Info("OperacionDA.borrarFamilias(), la operacion a la que pertenece la familia: " + idFamilia.ToString() + " fue eliminada.");

                try{
                    cnn.Open();
                    int r = cmd.ExecuteNonQuery();
                }catch (Exception err){
                    MyLog.getLog().Error("OperacionDA.borrarFamilias(), IdFamilia: " + idFamilia.ToString() + ", " + err.Message, err);
                    throw new Exception(err.Message);
                }finally{
                    if (cnn.State == ConnectionState.Open) cnn.Close();
                }                
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA.borrarFamilias() Error:" + err.Message);
                throw err;
            }
        }
#endregion


//consultas
#region SQLConsultas

        public static bool hasFamiliaEn2(int idFamilia)
        {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;            
            
            try{                
                cnn.Open();
                 // True only when the owning operation has F3101.Estado 2 and at least one of its
                 // families has Estado 2, 5, 7 or 10. The outer join walks all families of that
                 // operation, so a sibling can satisfy the test instead of the given family.
                 sql = "SELECT F3101.Id, F3101.Estado AS EstadoOperacion, FamiliasXF3101.Estado AS EstadoFamilia "+
                "FROM         F3101 INNER JOIN "+
                "                       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 "+
                "WHERE     (F3101.Id = (SELECT F.Id "+
                "FROM         F3101 F INNER JOIN "+
                "                       FamiliasXF3101 FxF ON F.Id = FxF.IdF3101 "+
                "WHERE     (FxF.Id = "+ idFamilia.ToString() + " ))) "+
                "AND    (F3101.Estado = 2) AND (FamiliasXF3101.Estado  in (2, 5, 7, 10)) ";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                // Only whether any row exists matters; the selected columns are never read.
                if (reader.Read())
                    return true;
                else
                    return false;
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA->esBorrableOperacion() Error:" + err.ToString());
                throw new Exception(err.Message);
            }finally{
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }            
        }

        /// <summary>
        /// Ignores the operation's own Estado. It is true when any family of the owning operation
        /// has Estado 2, 5, 7, 8, 9 or 10. The filter is the same as in esReProcesableOperacion, so
        /// both give the same answer for any Id.
        /// </summary>
        public static bool hasFamiliaEn7(int idFamilia) {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;            
            
            try{                
                cnn.Open();
                 sql = "SELECT F3101.Id, F3101.Estado AS EstadoOperacion, FamiliasXF3101.Estado AS EstadoFamilia "+
                "FROM         F3101 INNER JOIN "+
                "                       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 "+
                "WHERE     (F3101.Id = (SELECT F.Id "+
                "FROM         F3101 F INNER JOIN "+
                "                       FamiliasXF3101 FxF ON F.Id = FxF.IdF3101 "+
                "WHERE     (FxF.Id = "+ idFamilia.ToString() + " ))) "+
                "AND        (FamiliasXF3101.Estado IN (2, 5,  7, 8, 9, 10) )";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                if (reader.Read())
                    return true;
                else
                    return false;
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA->esBorrableOperacion() Error:" + err.ToString());
                throw new Exception(err.Message);
            }finally{
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }            
        }

        /// <summary>
        /// Closes every family of an operation given by its operation Id as text. Each family gets
        /// Estado 15, the date from DA.myGetDate and the fixed Ticket text, whatever its current
        /// Estado.
        /// </summary>
        public static void set15Operacion(string id)
        {           
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;            
            
            try{                
                cnn.Open();
                // long.Parse turns " 42" into 42 and back into "42", so only digits reach the SQL.
                // Empty or non-numeric input throws FormatException, which the catch below logs
                // and rethrows. The DA.myGetDate result is spliced in as-is, so it must be valid
                // SQL at that spot.
                sql = "UPDATE FamiliasXF3101 SET Estado = 15, FechaProcesado =  " + DA.myGetDate()  + ", Ticket = 'Operacion Cerrada.' WHERE (FamiliasXF3101.IdF3101 = "+long.Parse(id).ToString()+" )  ";
                DbCommand cmd = Base.getCommand(sql, cnn);
                cmd.ExecuteNonQuery();                
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA->esBorrableOperacion() Error:" + err.ToString());
                throw new Exception(err.Message);
            }finally{
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }            
        }
        /// <summary>
        /// Sets a single family to Estado 15, stamps the date and stores its ticket path, but only
        /// when its Estado is 0, 7, 8 or 9. A second call finds it at 15 and changes nothing.
        /// </summary>
        public static void Set15CuandoEstaEn8(int idFamilia) {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;            

            try{
                cnn.Open();
                // getNameTicketByIdFamilia opens its own connection while this one is already
                // open, so two connections are in use at once. Doubling quotes turns
                // "C:\lote's\a.txt" into the literal 'C:\lote''s\a.ticket.pdf'. A family with no
                // ticket path gets an empty Ticket.
                sql = "UPDATE FamiliasXF3101 SET Estado = 15, FechaProcesado =  " + DA.myGetDate() + ", Ticket = '" + getNameTicketByIdFamilia(idFamilia).Replace("'", "''") + "' WHERE (FamiliasXF3101.Id = "+ idFamilia.ToString() + " ) AND        (FamiliasXF3101.Estado  in (0, 7, 8, 9)) ";
                
                DbCommand cmd = Base.getCommand(sql, cnn);
                cmd.ExecuteNonQuery();
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA->esBorrableOperacion() Error:" + err.ToString());
                throw new Exception(err.Message);
            }finally{
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }            
        }

        /// <summary>
        /// True when any family of the owning operation has Estado 2, 5, 7, 8, 9 or 10, whatever
        /// the operation's own Estado; reprocesarFamilias resets exactly those families.
        /// </summary>
        public static bool esReProcesableOperacion(int idFamilia) {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;            
            
            try{                
                cnn.Open();
                 sql = "SELECT F3101.Id, F3101.Estado AS EstadoOperacion, FamiliasXF3101.Estado AS EstadoFamilia "+
                "FROM         F3101 INNER JOIN "+
                "                       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 "+
                "WHERE     (F3101.Id = (SELECT F.Id "+
                "FROM         F3101 F INNER JOIN "+
                "                       FamiliasXF3101 FxF ON F.Id = FxF.IdF3101 "+
                "WHERE     (FxF.Id = "+ idFamilia.ToString() + " ))) "+
                "AND        (FamiliasXF3101.Estado  in (2, 5, 7, 8, 9, 10)) ";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                return reader.Read();
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA->esBorrableOperacion() Error:" + err.ToString());
                throw new Exception(err.Message);
            }finally{
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }            
        }

        /// <summary>
        /// Adds the condition that the operation itself is at Estado 2. Compared with
        /// hasFamiliaEn2, families at 8 or 9 also count, so this can be true where that one is
        /// false.
        /// </summary>
        public static bool esReProcesableInconsistente(int idFamilia) {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;            
            
            try{                
                cnn.Open();
                sql = "SELECT F3101.Id, F3101.Estado AS EstadoOperacion, FamiliasXF3101.Estado AS EstadoFamilia "+
                "FROM         F3101 INNER JOIN "+
                "                       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 "+
                "WHERE     (F3101.Id = (SELECT F.Id "+
                "FROM         F3101 F INNER JOIN "+
                "                       FamiliasXF3101 FxF ON F.Id = FxF.IdF3101 "+
                "WHERE     (FxF.Id = "+ idFamilia.ToString() + " ))) "+
                "AND    (F3101.Estado = 2) AND (FamiliasXF3101.Estado  in (2, 5, 7, 8, 9, 10)) ";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                return reader.Read();
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA->esBorrableOperacion() Error:" + err.ToString());
                throw new Exception(err.Message);
            }finally{
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }            
        }

        /// <summary>
        /// The test is inverted: it returns true when no family of the owning operation has Estado
        /// 8, 10 or 15. Example: siblings at 0 and 7 give true; one sibling at 15 gives false. An
        /// unknown family Id finds no rows and also gives true.
        /// </summary>
        public static bool esBorrableOperacion(int idFamilia)
        {            
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;            
            
            try{                
                cnn.Open();
                sql = "SELECT F3101.Id, F3101.Estado AS EstadoOperacion, FamiliasXF3101.Estado AS EstadoFamilia "+
                "FROM         F3101 INNER JOIN "+
                "                       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 "+
                "WHERE     (F3101.Id = (SELECT F.Id "+
                "FROM         F3101 F INNER JOIN "+
                "                       FamiliasXF3101 FxF ON F.Id = FxF.IdF3101 "+
                "WHERE     (FxF.Id = "+ idFamilia.ToString() + " ))) "+
                "AND        (FamiliasXF3101.Estado  in (8, 10, 15))";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                if (reader.Read())
                    return false;
                else
                    return true;
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA->esBorrableOperacion() Error:" + err.ToString());
                throw new Exception(err.Message);
            }finally{
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }            
        }

        /// <summary>
        /// Returns true when the operation with this Id has F3101.Estado in 0, 7, 8 or 9. The callers
        /// pass the operation Id (F3101.Id), whatever the parameter's name says.
        /// </summary>
        public static bool esCerrableOperacion(int idFamilia) {
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;            
            
            try{                
                cnn.Open();

                // The filter is on the operation's Id and on its F3101.Estado.
                sql = "SELECT F3101.Id, F3101.Estado FROM F3101 WHERE (F3101.Id = @idOperacion) AND (F3101.Estado in (0, 7, 8, 9)) ";
                DbCommand cmd = Base.getCommand(sql, cnn);
                // Unlike the other queries here, the Id is bound as a parameter through
                // Base.getParameter; its name must match the @idOperacion placeholder in the SQL
                // text.
                cmd.Parameters.Add(Base.getParameter("@idOperacion", idFamilia));
                reader = cmd.ExecuteReader();
                if (reader.Read())
                    return true;
                else
                    return false;
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA->esBorrableOperacion() Error:" + err.ToString());
                throw new Exception(err.Message);
            }finally{
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }
        }

        /// <summary>
        /// Tests the given family row itself rather than its siblings. Both the family and its
        /// operation must have Estado 0, 7, 8 or 9. Example: a family at 7 whose operation is at 2
        /// gives false.
        /// </summary>
        public static bool esCerrableFamilia(int idFamilia)
        {            
            string sql;
            DbConnection cnn = Base.getConexion();
            DbDataReader reader = null;
            
            try{                
                cnn.Open();
                sql = "SELECT F3101.Id, F3101.Estado AS EstadoOperacion, FamiliasXF3101.Estado AS EstadoFamilia "+
                "FROM         F3101 INNER JOIN "+
                "                       FamiliasXF3101 ON F3101.Id = FamiliasXF3101.IdF3101 "+
                "WHERE     (FamiliasXF3101.Id = " + idFamilia.ToString() + ") AND (F3101.Estado in (0, 7, 8, 9)) AND (FamiliasXF3101.Estado in (0, 7, 8, 9)) ";
                DbCommand cmd = Base.getCommand(sql, cnn);
                reader = cmd.ExecuteReader();
                if (reader.Read())
                    return true;
                else
                    return false;
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA->esBorrableOperacion() Error:" + err.ToString());
                throw new Exception(err.Message);
            }finally{
                if (reader != null) reader.Close();
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }            
        }
#endregion

		//Persistencia
#region SQLPersistencia
		public static void borrarOperacion(int idFamilia)
        {            
            DbConnection cnn = Base.getConexion();
            DbCommand cmd = Base.getNewCommand();
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;            
            
            try {
                // Marks only the owning operation with Estado 6. Its families are set to 6 by
                // borrarFamilias in a separate call and connection, so nothing here makes the two
                // updates happen together.
                cmd.CommandText = "UPDATE F3101 SET Estado = 6 WHERE     (F3101.Id =                   (SELECT F.Id FROM         F3101 F INNER JOIN                       FamiliasXF3101 FxF ON F.Id = FxF.IdF3101 WHERE     (FxF.Id = "+ idFamilia.ToString()+" ))) ";
                MyLog.getLog().Info("OperacionDA.borrarOperacion(), la operacion a la que pertenece la familia: " + idFamilia.ToString() + " fue eliminada.");

                try{
                    cnn.Open();
                    int r = cmd.ExecuteNonQuery();
                }catch (Exception err){
                    MyLog.getLog().Error("OperacionDA.borrarOperacion(), IdFamilia: " + idFamilia.ToString() + ", " + err.Message, err);
                    throw new Exception(err.Message);
                }finally{
                    if (cnn.State == ConnectionState.Open) cnn.Close();
                }                
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA.borrarOperacion() Error:" + err.Message);
                throw err;
            }            
        }

        /// <summary>
        /// Writes one LogError row for each family of the operation that owns idFamilia, all with
        /// the same code, message and date. Example: an operation with three families gets three
        /// rows. When no family matches, the INSERT…SELECT adds nothing and raises no error.
        /// </summary>
        public static void updateLogError(int idFamilia, int cod, string msg) {
            DbConnection cnn = Base.getConexion();
            DbCommand cmd = Base.getNewCommand();
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;

            // A null message is stored as an empty string, and each single quote is doubled so the
            // text stays one SQL string literal.
            string msgSql = msg == null ? "" : msg.Replace("'", "''");

            string sql = "  INSERT INTO [LogError] " +
            "           ([IdFamilia] " +
            "           ,[Codigo] " +
            "           ,[Descripcion] " +
            "           ,[FechaLog]) "+
            "SELECT FamiliasXF3101.ID, " + cod.ToString() + ", '" + msgSql + "', "  + DA.myGetDate() +" " + 
            "FROM F3101 INNER JOIN FamiliasXF3101 on F3101.Id = FamiliasXF3101.IdF3101 " +
            "WHERE     (F3101.Id =                   (SELECT F.Id FROM         F3101 F INNER JOIN                       FamiliasXF3101 FxF ON F.Id = FxF.IdF3101 WHERE     (FxF.Id = " + idFamilia.ToString() + " ))) ";

            cmd.CommandText = sql;
            
            // The full statement, message text included, is logged at Info before it runs.
            MyLog.getLog().Info("OperacionDA.updateLogError(), " + sql);

            try {
                cnn.Open();
                int r = cmd.ExecuteNonQuery();
            } catch(Exception err) {
                MyLog.getLog().Error("OperacionDA.updateLogError(), " + err.Message, err);
                throw new Exception(err.Message);
            } finally {
                if(cnn.State == ConnectionState.Open) cnn.Close();
            }
        }

        /// <summary>
        /// Sets Estado 6 on every family of the operation owning the given family, itself included,
        /// whatever their current Estado.
        /// </summary>
        public static void borrarFamilias(int idFamilia)
        {
            int newFamiliaId;
            DbConnection cnn = Base.getConexion();
            DbCommand cmd = Base.getNewCommand();
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;            
            // DA.getNewListado runs before the try, so an exception from it leaves this method
            // without the logging done by the catch blocks below.
            newFamiliaId = DA.getNewListado();
            try{                
                // As in resetFamilia, the subquery reads only FamiliasXF3101, so the update does
                // not depend on the F3101 row still existing.
                cmd.CommandText = "UPDATE FamiliasXF3101 SET Estado = 6 WHERE     (FamiliasXF3101.IdF3101 =                   (SELECT FxF.IdF3101            FROM FamiliasXF3101 FxF WHERE     (FxF.Id = " + idFamilia.ToString() + " ))) ";
                MyLog.getLog().Info("OperacionDA.borrarFamilias(), la operacion a la que pertenece la familia: " + idFamilia.ToString() + " fue eliminada.");

                try{
                    cnn.Open();
                    int r = cmd.ExecuteNonQuery();
                }catch (Exception err){
                    MyLog.getLog().Error("OperacionDA.borrarFamilias(), IdFamilia: " + idFamilia.ToString() + ", " + err.Message, err);
                    throw new Exception(err.Message);
                }finally{
                    if (cnn.State == ConnectionState.Open) cnn.Close();
                }                
            }catch (Exception err){
                MyLog.getLog().Error("OperacionDA.borrarFamilias() Error:" + err.Message);
                throw err;
            }
        }
#endregion
	}
}
