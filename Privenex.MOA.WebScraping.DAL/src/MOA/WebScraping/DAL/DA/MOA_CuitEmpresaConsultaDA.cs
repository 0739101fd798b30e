/*
 * Data access for MOA_CuitEmpresaConsulta rows on top of DaoBase. Each method gets a command for a
 * named stored procedure from getSqlCommandSP, binds parameters, runs it and, for reads, maps rows
 * through loadMOA_CuitEmpresaConsulta. Every database method has the same shape: the work runs
 * inside try, any exception goes to setError with _message, and finally calls closeConnection,
 * closeCmd, closeDataReader when a reader was opened, and then checkOK. Exceptions from the try
 * blocks do not reach callers; they surface as -1, null, false or a list. SqlFactoryDA creates one
 * shared instance and attaches its connection through setConnection.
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
	public class MOA_CuitEmpresaConsultaDA : DaoBase
	{
		/// <summary>
        /// Sends an SQL INSERT command to save a specific entity in the database.
        /// </summary>
        /// <param name="moa_cuitempresaconsulta">MOA_CuitEmpresaConsulta entity to insert</param>
        /// <returns>-1 Error | DB Id Ok</returns>
		public int insert(MOA_CuitEmpresaConsulta moa_cuitempresaconsulta)
		{
			SqlCommand cmd = null;
			try
			{
				cmd =  getSqlCommandSP("sp_MOA_CuitEmpresaConsultaInsert");
				// @Id is an output parameter. The procedure writes the new key into it, and that
				// key can only be read after ExecuteNonQuery completes.
				SqlParameter sqlparamPri = cmd.Parameters.Add("@Id", SqlDbType.Int);
				sqlparamPri.Direction = ParameterDirection.Output;
				// Null strings are sent as DBNull.Value because ADO.NET does not pass a parameter
				// whose Value is a null reference to the procedure.
				cmd.Parameters.AddWithValue("@Cuit", (object)moa_cuitempresaconsulta.Cuit ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@Nombre", (object)moa_cuitempresaconsulta.Nombre ?? DBNull.Value);
				// @Return captures the procedure's RETURN value, which this class treats as a
				// status code.
				SqlParameter sqlparamRe = cmd.Parameters.Add("@Return", SqlDbType.Int);
				sqlparamRe.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				// Any positive status is a failure: "Error" is logged and -1 is returned without
				// touching the entity. Zero or a negative status counts as success. For example,
				// status 0 with @Id = 42 sets Id to 42 and returns 42.
				if (Convert.ToInt32(sqlparamRe.Value) > 0)
				{
					Logger.Error("Error");
					return -1;
				}
				// The caller's object is updated in place, so after success it can go straight to
				// update or delete. If @Id came back NULL, Convert.ToInt32 throws and the catch
				// path yields -1.
				moa_cuitempresaconsulta.Id = Convert.ToInt32(sqlparamPri.Value);
				return moa_cuitempresaconsulta.Id;

			}
            catch (Exception exc) { 
				// After setError, control passes through finally and reaches the trailing return
				// -1. A null entity also ends here, because reading its Cuit throws inside the
				// try.
				setError(exc,_message);
			}
			finally
			{
                // Any return value from the try is already computed before these cleanup calls
                // run, so closing here does not change what the caller receives.
                closeConnection();
                closeCmd(cmd);
				checkOK();
			}
			return -1;
		}

		/// <summary>
        /// Sends an SQL UPDATE command to update a specific entity in the database. 
        /// </summary>
        /// <param name="moa_cuitempresaconsulta">MOA_CuitEmpresaConsulta entity to update</param>
        /// <returns>-1 Error | Rows Count Ok</returns>
		public int update(MOA_CuitEmpresaConsulta moa_cuitempresaconsulta)
		{
			SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_MOA_CuitEmpresaConsultaUpdate");
                // Id identifies the row to change. All other properties are sent as well, with
                // null strings as DBNull.Value, so the procedure receives the whole entity rather
                // than only the changed fields.
                cmd.Parameters.AddWithValue("@Id", moa_cuitempresaconsulta.Id);
                cmd.Parameters.AddWithValue("@Cuit", (object)moa_cuitempresaconsulta.Cuit ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Nombre", (object)moa_cuitempresaconsulta.Nombre ?? DBNull.Value);
                // Returns the affected-row count that ExecuteNonQuery reports, for example 1 when
                // the Id matched a row and 0 when none did. Exceptions fall through to the -1
                // below.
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
		public List<MOA_CuitEmpresaConsulta> selectBy(ICRUD form)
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
		public static List<MOA_CuitEmpresaConsulta> selectBy(int id1,int id2)
        {
			return null;
		}

		/// <summary>
        /// Insert method from the table - Entity moa_cuitempresaconsulta
        /// </summary>
        /// <param name="id">number identifier</param>
    	/// <param name="cuit">string identifier</param>
    	/// <param name="nombre">string identifier</param>
		public MOA_CuitEmpresaConsulta create(int id,string cuit,string nombre)
		{
			SqlCommand cmd = null;
			try
			{
				// Uses the same insert procedure as insert. The new row is then re-read through
				// selectById, so the returned object reflects what was stored rather than the
				// arguments.
				cmd =  getSqlCommandSP("sp_MOA_CuitEmpresaConsultaInsert");
				SqlParameter sqlparamPri = cmd.Parameters.Add("@Id", SqlDbType.Int);
				sqlparamPri.Direction = ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@Cuit", cuit);
				cmd.Parameters.AddWithValue("@Nombre", nombre);
				SqlParameter sqlparamRe = cmd.Parameters.Add("@Return", SqlDbType.Int);
				sqlparamRe.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				// A positive status logs and yields null. An exception, or a key that selectById
				// cannot find, also yields null.
				if (Convert.ToInt32(sqlparamRe.Value) > 0)
				{
					Logger.Error("Error");
					return null;
				}
				// selectById runs its own command and its own cleanup before this method's finally
				// block executes.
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
        /// Checks whether an entity with the given cuit exists - Entity moa_cuitempresaconsulta
        /// </summary>
    	/// <param name="cuit">string identifier</param>
		public bool existsByCuit(string cuit)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<MOA_CuitEmpresaConsulta> list= new List<MOA_CuitEmpresaConsulta>();
			
            try
            {
                // Calls the dynamic-load procedure with only @Cuit given and @Id and @Nombre as
                // NULL. Whatever matching rule the procedure applies, one returned row is enough
                // to answer true.
                cmd = getSqlCommandSP("sp_MOA_CuitEmpresaConsultaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Cuit", cuit);
                cmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                dr = cmd.ExecuteReader();
				// Only the first row is checked, so several rows with the same CUIT still give
				// true.
				if (dr.Read())
				{
                    return true;
				}
                return false;
			}
            catch (Exception exc) {
                // An exception also yields false, after setError.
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
		/// Runs the same query as existsByCuit but maps the first returned row into an entity. It
		/// returns null when no row comes back or the query fails, and any further matching rows
		/// are ignored.
		/// </summary>
		public MOA_CuitEmpresaConsulta selectByCuit(string cuit)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			MOA_CuitEmpresaConsulta moa_cuitempresaconsulta= null;
			
            try
            {
                cmd = getSqlCommandSP("sp_MOA_CuitEmpresaConsultaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Cuit", cuit);
                cmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                dr = cmd.ExecuteReader();
				if (dr.Read())
				{
                    moa_cuitempresaconsulta = loadMOA_CuitEmpresaConsulta(dr);
				}
                return moa_cuitempresaconsulta;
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
		}

		/// <summary>
        /// Load method from the table - Entity moa_cuitempresaconsulta
        /// </summary>
        	/// <param name="id">number identifier</param>
    	/// <param name="cuit">string identifier</param>
    	/// <param name="nombre">string identifier</param>
		public List<MOA_CuitEmpresaConsulta> selectBy(int id,string cuit,string nombre)
        {
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<MOA_CuitEmpresaConsulta> list= new List<MOA_CuitEmpresaConsulta>();
			
            try
			{
				// The id is always sent as a value, never as NULL, while null strings go as
				// DBNull.Value. How each value filters is decided by the procedure.
				cmd =  getSqlCommandSP("sp_MOA_CuitEmpresaConsultaLoadDynamically");
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@Cuit", (object)cuit ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@Nombre", (object)nombre ?? DBNull.Value);
				dr = cmd.ExecuteReader();
				// Each returned row becomes one entity, in reader order.
				while (dr.Read())
				{
					MOA_CuitEmpresaConsulta x = loadMOA_CuitEmpresaConsulta(dr);
					list.Add(x);
				}
				return list;
			}
            catch (Exception exc) {
                setError(exc,_message); 
                // On error the list holds the rows mapped before the failure, possibly none. An
                // empty or short list therefore does not by itself mean there were no matches.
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
        /// Load method from the table - Entity moa_cuitempresaconsulta
        /// </summary>
        /// <returns>List of MOA_CuitEmpresaConsulta</returns>
		public List<MOA_CuitEmpresaConsulta> selectAll()
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<MOA_CuitEmpresaConsulta> list= new List<MOA_CuitEmpresaConsulta>();

            try
			{
				// Takes no parameters and maps every row the procedure returns. On failure, the
				// catch returns the rows collected so far.
				cmd =  getSqlCommandSP("sp_MOA_CuitEmpresaConsultaLoadAll");
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					MOA_CuitEmpresaConsulta x = loadMOA_CuitEmpresaConsulta(dr);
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
        /// Delete method from the table - Entity moa_cuitempresaconsulta
        /// </summary>
        /// <returns>-1 Error | Rows Count Ok</returns>
		public int deleteById(int id)
		{
			SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_MOA_CuitEmpresaConsultaDelete");
                cmd.Parameters.AddWithValue("@Id", id);
                // Returns the row count from ExecuteNonQuery, for example 0 when no row had this
                // id. The catch returns -1.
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
        /// Delete method from the table - Entity moa_cuitempresaconsulta
        /// </summary>
        /// <returns>-1 Error | Rows Count Ok</returns>
		public int delete(MOA_CuitEmpresaConsulta moa_cuitempresaconsulta)
		{
			SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_MOA_CuitEmpresaConsultaDelete");
                // Only the entity's Id is used and the other properties are ignored. A null entity
                // throws here, and the catch turns that into -1.
                cmd.Parameters.AddWithValue("@Id", moa_cuitempresaconsulta.Id);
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
        /// Load method from the table - Entity moa_cuitempresaconsulta
        /// </summary>
        	/// <param name="id">number identifier</param>
		public MOA_CuitEmpresaConsulta selectById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
            try
			{
				// Looks up a single row by key. A missing row skips the if and reaches the final
				// return null, the same value the catch returns.
				cmd =  getSqlCommandSP("sp_MOA_CuitEmpresaConsultaLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id", id);
				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					// Returning from inside the if still runs finally, after the row has been
					// mapped.
					return loadMOA_CuitEmpresaConsulta(dr);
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
        /// Checks whether an entity with the given id exists - Entity moa_cuitempresaconsulta
        /// </summary>
        	/// <param name="id">number identifier</param>
		public bool existById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
            try
			{
				// Same lookup as selectById, but it only tests whether a row came back and does
				// not map it.
				cmd =  getSqlCommandSP("sp_MOA_CuitEmpresaConsultaLoadByPrimaryKey");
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
        /// Maps the current reader row - Entity moa_cuitempresaconsulta
        /// </summary>
		/// <returns>Class MOA_CuitEmpresaConsulta</returns>
		public MOA_CuitEmpresaConsulta loadMOA_CuitEmpresaConsulta(SqlDataReader dr)
		{
			// Starts from a fresh entity, so any NULL column keeps its default: Id 0, Cuit and
			// Nombre null.
			MOA_CuitEmpresaConsulta ent = new MOA_CuitEmpresaConsulta();
			// Columns are read by name from the current row. The caller must already have had Read
			// return true, and the result set must contain Id, Cuit and Nombre, or the reader's
			// indexer throws.
			Boolean isNull = Convert.IsDBNull(dr["Id"]);
			if (!isNull)
				ent.Id = Convert.ToInt32(dr["Id"]);

			isNull = Convert.IsDBNull(dr["Cuit"]);
			if (!isNull)
				ent.Cuit = dr["Cuit"].ToString();

			isNull = Convert.IsDBNull(dr["Nombre"]);
			if (!isNull)
				ent.Nombre = dr["Nombre"].ToString();

			return ent;
		}
	}
}
