/*
 * Data access for MOA_CuitImportadores rows on top of DaoBase, following the same pattern as the
 * other DA classes. Each method gets a stored-procedure command from getSqlCommandSP, binds the
 * entity's four data fields plus Id, executes it, and maps reader rows through
 * loadMOA_CuitImportadores. Every database method catches exceptions into setError with _message,
 * and then in finally calls closeConnection, closeCmd, closeDataReader when a reader exists, and
 * checkOK. Callers therefore see failures only as -1, null, false or a list. SqlFactoryDA keeps
 * one shared instance wired to its connection.
 */
using Privenex.DAO.Seguimiento.DAL.Entities;
using Privenex.Persistence.Exceptions;
using Privenex.Util.Vista;
using System;
using System.Collections.Generic;
using System.Linq;
using Privenex.Persistence.Connection;
using System.Data.SqlClient;
using System.Data;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.MOA.WebScraping.DAL.DA
{
	public class MOA_CuitImportadoresDA : DaoBase
	{
		/// <summary>
        /// Sends an SQL INSERT command to save a specific entity in the database.
        /// </summary>
        /// <param name="moa_cuitimportadores">MOA_CuitImportadores entity to insert</param>
        /// <returns>-1 Error | DB Id Ok</returns>
		public int insert(MOA_CuitImportadores moa_cuitimportadores)
		{
			SqlCommand cmd = null;
			try
			{
				cmd =  getSqlCommandSP("sp_MOA_CuitImportadoresInsert");
				// Output parameter that receives the key generated by the insert procedure; it is
				// readable only after execution.
				SqlParameter sqlparamPri = cmd.Parameters.Add("@Id", SqlDbType.Int);
				sqlparamPri.Direction = ParameterDirection.Output;
				// Null strings become DBNull.Value, since a parameter left with a null reference
				// as its Value is not passed to the procedure.
				cmd.Parameters.AddWithValue("@CuitImportador", (object)moa_cuitimportadores.CuitImportador ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@NombreImportador", (object)moa_cuitimportadores.NombreImportador ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@CuitConsulta", (object)moa_cuitimportadores.CuitConsulta ?? DBNull.Value);
				// Seleccionado is an int and is sent as it is, so an insert never writes NULL for
				// it.
				cmd.Parameters.AddWithValue("@Seleccionado", moa_cuitimportadores.Seleccionado);
				// Captures the procedure's RETURN value, used here as a status code.
				SqlParameter sqlparamRe = cmd.Parameters.Add("@Return", SqlDbType.Int);
				sqlparamRe.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				// Positive status means failure: it is logged and -1 is returned, leaving the
				// entity's Id unchanged. For example, status 0 with @Id = 15 sets Id to 15 and
				// returns 15.
				if (Convert.ToInt32(sqlparamRe.Value) > 0)
				{
					Logger.Error("Error");
					return -1;
				}
				// Writes the key back into the caller's object so later update or delete calls
				// target the new row. A NULL @Id makes Convert.ToInt32 throw, which ends in -1
				// through the catch.
				moa_cuitimportadores.Id = Convert.ToInt32(sqlparamPri.Value);
				return moa_cuitimportadores.Id;

			}
            catch (Exception exc) { 
				// After setError, execution continues through finally to the trailing return -1. A
				// null entity lands here too, because reading its CuitImportador throws.
				setError(exc,_message);
			}
			finally
			{
                // The try block's return value is fixed before this cleanup runs.
                closeConnection();
                closeCmd(cmd);
				checkOK();
			}
			return -1;
		}

		/// <summary>
        /// Sends an SQL UPDATE command to update a specific entity in the database. 
        /// </summary>
        /// <param name="moa_cuitimportadores">MOA_CuitImportadores entity to update</param>
        /// <returns>-1 Error | Rows Count Ok</returns>
		public int update(MOA_CuitImportadores moa_cuitimportadores)
		{
			SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_MOA_CuitImportadoresUpdate");
                // Id selects the row. Every other property is sent, null strings as DBNull.Value
                // and Seleccionado as a number, so the procedure gets the full entity state.
                cmd.Parameters.AddWithValue("@Id", moa_cuitimportadores.Id);
                cmd.Parameters.AddWithValue("@CuitImportador", (object)moa_cuitimportadores.CuitImportador ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@NombreImportador", (object)moa_cuitimportadores.NombreImportador ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitConsulta", (object)moa_cuitimportadores.CuitConsulta ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Seleccionado", moa_cuitimportadores.Seleccionado);
                // The result is the affected-row count reported by ExecuteNonQuery, for example 0
                // when no row had this Id. An exception falls through to -1.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                setError(exc, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
			return -1;
		}

		/// <summary>
		/// Method that supplies the search argument
        /// </summary>
        /// <param name="form">ICRUD entity</param>
		public List<MOA_CuitImportadores> selectBy(ICRUD form)
        {
			if (form == null)
			{
				return selectAll();
			}
			if (form.getID() == -1 && form.getID2() == -1)
			{
				return selectAll();
			}
			return selectAll();
		}

		/// <summary>
		/// Method that supplies the id arguments
        /// </summary>
        	/// <param name="id1">number identifier</param>
    	/// <param name="id2">number identifier</param>
		public static List<MOA_CuitImportadores> selectBy(int id1,int id2)
        {
			return null;
		}

		/// <summary>
        /// Insert method from the table - Entity moa_cuitimportadores
        /// </summary>
        /// <param name="id">number identifier</param>
    	/// <param name="cuitimportador">string identifier</param>
    	/// <param name="nombreimportador">string identifier</param>
    	/// <param name="cuitconsulta">string identifier</param>
    	/// <param name="seleccionado">number identifier</param>
		public MOA_CuitImportadores create(int id,string cuitimportador,string nombreimportador,string cuitconsulta,int seleccionado)
		{
			SqlCommand cmd = null;
			try
			{
				// Reuses the insert procedure but returns the row re-read through selectById, so
				// the object reflects what the database stored rather than the arguments.
				cmd =  getSqlCommandSP("sp_MOA_CuitImportadoresInsert");
				SqlParameter sqlparamPri = cmd.Parameters.Add("@Id", SqlDbType.Int);
				sqlparamPri.Direction = ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@CuitImportador", cuitimportador);
				cmd.Parameters.AddWithValue("@NombreImportador", nombreimportador);
				cmd.Parameters.AddWithValue("@CuitConsulta", cuitconsulta);
				cmd.Parameters.AddWithValue("@Seleccionado", seleccionado);
				SqlParameter sqlparamRe = cmd.Parameters.Add("@Return", SqlDbType.Int);
				sqlparamRe.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				// A positive status returns null. An exception, or a key selectById cannot find,
				// also gives null.
				if (Convert.ToInt32(sqlparamRe.Value) > 0)
				{
					Logger.Error("Error");
					return null;
				}
				// selectById opens and cleans up its own command before this method's finally
				// block runs.
				return selectById(Convert.ToInt32(sqlparamPri.Value));

			}
            catch (Exception exc) { 
				setError(exc,_message);
                return null;
			}
			finally
			{
                closeConnection();
                closeCmd(cmd);
				checkOK();
			}
		}

		/// <summary>
        /// Checks whether an entity with the given cuitimportador exists - Entity moa_cuitimportadores
        /// </summary>
    	/// <param name="cuitimportador">string identifier</param>
		public bool selectByCuitImportador(string cuitimportador)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<MOA_CuitImportadores> list= new List<MOA_CuitImportadores>();
			
            try
            {
                // Despite the name, this is an existence check that returns bool. Only
                // @CuitImportador is given; the other four parameters, including @Seleccionado, go
                // as NULL, and one returned row means true.
                cmd = getSqlCommandSP("sp_MOA_CuitImportadoresLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitImportador", cuitimportador);
                cmd.Parameters.AddWithValue("@NombreImportador", DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitConsulta", DBNull.Value);
                cmd.Parameters.AddWithValue("@Seleccionado", DBNull.Value);
                dr = cmd.ExecuteReader();
				// Only the first row matters, so duplicate importer CUITs still give true.
				if (dr.Read())
				{
                    return true;
				}
                return false;
			}
            catch (Exception exc) {
                // A failed query also yields false, after setError.
                setError(exc,_message); 
                return false;
            }
			finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
		}

		/// <summary>
        /// Load method from the table - Entity moa_cuitimportadores
        /// </summary>
        	/// <param name="id">number identifier</param>
    	/// <param name="cuitimportador">string identifier</param>
    	/// <param name="nombreimportador">string identifier</param>
    	/// <param name="cuitconsulta">string identifier</param>
    	/// <param name="seleccionado">number identifier</param>
		public List<MOA_CuitImportadores> selectBy(int id,string cuitimportador,string nombreimportador,string cuitconsulta,int seleccionado)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<MOA_CuitImportadores> list= new List<MOA_CuitImportadores>();
			
            try
			{
				cmd =  getSqlCommandSP("sp_MOA_CuitImportadoresLoadDynamically");
				// id and seleccionado are always sent as numbers, never as NULL, while null
				// strings become DBNull.Value. The procedure decides how each value filters.
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@CuitImportador", (object)cuitimportador ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@NombreImportador", (object)nombreimportador ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@CuitConsulta", (object)cuitconsulta ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@Seleccionado", seleccionado);
				dr = cmd.ExecuteReader();
				// Maps every returned row, in reader order.
				while (dr.Read())
				{
					MOA_CuitImportadores x = loadMOA_CuitImportadores(dr);
					list.Add(x);
				}
				return list;
			}
            catch (Exception exc) {
                setError(exc,_message); 
                // On error the list keeps whatever rows were mapped before the failure, which may
                // be none, so a short or empty list does not by itself mean there were no matches.
                return list;
            }
			finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
		}

		/// <summary>
        /// Load method from the table - Entity moa_cuitimportadores
        /// </summary>
        /// <returns>List of MOA_CuitImportadores</returns>
		public List<MOA_CuitImportadores> selectAll()
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<MOA_CuitImportadores> list= new List<MOA_CuitImportadores>();

            try
			{
				// Takes no parameters. On failure, the catch returns the rows already collected.
				cmd =  getSqlCommandSP("sp_MOA_CuitImportadoresLoadAll");
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					MOA_CuitImportadores x = loadMOA_CuitImportadores(dr);
					list.Add(x);
				}
				return list;
			}
            catch (Exception exc) {
                setError(exc,_message); 
                return list;
            }
			finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
		}

		/// <summary>
        /// Delete method from the table - Entity moa_cuitimportadores
        /// </summary>
        /// <returns>-1 Error | Rows Count Ok</returns>
		public int deleteById(int id)
		{
			SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_MOA_CuitImportadoresDelete");
                cmd.Parameters.AddWithValue("@Id", id);
                // Returns the row count reported by ExecuteNonQuery, 0 when no row had this id.
                // The catch returns -1.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                setError(exc,_message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }

		/// <summary>
        /// Delete method from the table - Entity moa_cuitimportadores
        /// </summary>
        /// <returns>-1 Error | Rows Count Ok</returns>
		public int delete(MOA_CuitImportadores moa_cuitimportadores)
		{
			SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_MOA_CuitImportadoresDelete");
                // Uses only the entity's Id. A null entity throws here and comes back as -1
                // through the catch.
                cmd.Parameters.AddWithValue("@Id", moa_cuitimportadores.Id);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                setError(exc,_message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }
		
		/// <summary>
        /// Load method from the table - Entity moa_cuitimportadores
        /// </summary>
        	/// <param name="id">number identifier</param>
		public MOA_CuitImportadores selectById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
            try
			{
				// Single-row lookup by key. A missing row falls past the if to the final return
				// null, the same result as the catch.
				cmd =  getSqlCommandSP("sp_MOA_CuitImportadoresLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id", id);
				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					// finally still runs after this return, once the row has been mapped.
					return loadMOA_CuitImportadores(dr);
				}
			}
            catch (Exception exc) {
                setError(exc,_message); 
                return null;
            }
			finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
			return null;
		}

		/// <summary>
        /// Checks whether an entity with the given id exists - Entity moa_cuitimportadores
        /// </summary>
        	/// <param name="id">number identifier</param>
		public bool existById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
            try
			{
				// Same query as selectById, but it only reports whether a row came back.
				cmd =  getSqlCommandSP("sp_MOA_CuitImportadoresLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id", id);
				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					return true;
				}
			}
            catch (Exception exc) {
                setError(exc,_message); 
                return false;
            }
			finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
			return false;
		}
		
		/// <summary>
        /// Maps the current reader row - Entity moa_cuitimportadores
        /// </summary>
		/// <returns>Class MOA_CuitImportadores</returns>
		public MOA_CuitImportadores loadMOA_CuitImportadores(SqlDataReader dr)
		{
			// A fresh entity keeps its defaults for NULL columns: Id 0, Seleccionado 0, strings
			// null.
			MOA_CuitImportadores ent = new MOA_CuitImportadores();
			// Columns are read by name from the current row. Read must already have returned true,
			// and the result set must contain all five columns, or the indexer throws.
			Boolean isNull = Convert.IsDBNull(dr["Id"]);
			if (!isNull)
				ent.Id = Convert.ToInt32(dr["Id"]);

			isNull = Convert.IsDBNull(dr["CuitImportador"]);
			if (!isNull)
				ent.CuitImportador = dr["CuitImportador"].ToString();

			isNull = Convert.IsDBNull(dr["NombreImportador"]);
			if (!isNull)
				ent.NombreImportador = dr["NombreImportador"].ToString();

			isNull = Convert.IsDBNull(dr["CuitConsulta"]);
			if (!isNull)
				ent.CuitConsulta = dr["CuitConsulta"].ToString();

			// Convert.ToInt32 also accepts other numeric or boolean column types, so a bit value
			// of true maps to 1.
			isNull = Convert.IsDBNull(dr["Seleccionado"]);
			if (!isNull)
				ent.Seleccionado = Convert.ToInt32(dr["Seleccionado"]);

			return ent;
		}
	}
}
