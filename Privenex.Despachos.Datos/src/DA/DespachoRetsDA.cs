/*
 * Writes dispatch tracking data to the DespachosContext database, mostly through stored
 * procedures, plus one count query on Despacho_Seguimiento. Each write method builds its own list
 * of named string parameters, points the static BaseDatosUtils.ConnectionString at the
 * DespachosContext entry, and then runs its procedure without reading any result.
 * ExisteStatusSeguimiento is the only method that returns data; it parses the single count cell
 * and falls back to 0. The methods never call each other. Besides that static connection string,
 * they share only file-name pairing: status rows stored by InsertarArchivoEstados can later be
 * removed by passing the same name to EliminarArchivoEstados.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Privenex.Despachos.Datos;
using GarneRen.General;
using Privenex.Despachos.Modelo;
using System.Data.SqlClient;
using System.Data;
using Privenex.Despachos.Modelo.View;
using GarneRen.General.Entidades.Login;

namespace Privenex.Despachos.Datos.DA
{
    /// <summary>
    /// Dispatch tracking writes, each through a stored procedure on the DespachosContext
    /// connection.
    /// </summary>
    public static class DespachoRetsDA
    {
        /// <summary>
        /// Returns the number of tracking rows with this Id, or 0 if the query result cannot be
        /// read, after logging the error.
        /// </summary>
        public static int ExisteStatusSeguimiento(int Id)
        {
            // Setting the connection string just before the query makes the database come from
            // configuration at each call, not from whatever value an earlier caller in the process
            // assigned.
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            // Id is an int, so concatenating it into the SQL text cannot inject anything.
            var data = BaseDatosUtils.EjecutarQuery("SELECT COUNT(*) FROM Despacho_Seguimiento WHERE Id=" + Id.ToString());
            // Reading the result sits inside the try, so a missing table or row is handled by the
            // catch below, as is a null data set or an unparsable cell.
            try
            {
                // COUNT(*) yields one row with one cell; for example, two tracking rows with this
                // Id give "2", which parses to 2.
                return Int32.Parse(data.Tables[0].Rows[0][0].ToString());
            }
            catch (Exception ex)
            {
                // The message and the full exception text are logged at Error level, so the stack
                // trace is kept in the log.
                LogsUtils.Loguear(ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error, ex.ToString());
                // Callers get the same 0 here as for an Id with no rows, so they cannot tell a
                // read failure from a missing record by the return value alone.
                return 0;
            }
        }
        public static void ActualizarCuits(string NroDespacho, string CuitDespachante, string CuitImpoExpo, string NombreImpoExpo)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            // A null argument leaves Value null, which ADO.NET treats as a parameter that was not
            // supplied, so the procedure must have a default for it or the call fails;
            // DBNull.Value would be needed to send an explicit NULL.
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "CuitDespachante", Value = CuitDespachante, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "CuitImpoExpo", Value = CuitImpoExpo, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "NombreImpoExpo", Value = NombreImpoExpo, Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            // The returned data set is not used; callers rely only on the procedure's side
            // effects.
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarCuits", parametros, true);
        }
        /// <summary>
        /// All five values go to the procedure as strings, in parameters named to match it, so the
        /// values are not checked or converted before the call.
        /// </summary>
        public static void ActualizarEstados(string NroDespacho, string Estado, string Canal,string Fecha,string Time)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Estado", Value = Estado, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Canal", Value = Canal, Direction = System.Data.ParameterDirection.Input });
            // Dates and times are passed as strings, so the procedure handles their format and
            // conversion.
            parametros.Add(new SqlParameter() { ParameterName = "Fecha", Value = Fecha, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Time", Value = Time, Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            // The procedure is named ActualizarEstado, singular, unlike this method, and that is
            // the name to look for in the database.
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarEstado", parametros, true);
        }
        /// <summary>
        /// Like ActualizarEstados, the date and the time are passed as two separate strings rather
        /// than as one DateTime.
        /// </summary>
        public static void ActualizarReady(string NroDespacho, string FechaReady, string Time)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "FechaReady", Value = FechaReady, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Time", Value = Time, Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarReady", parametros, true);
        }
        public static void InsertarArchivoEstados(string NombreArchivo,string NroDespacho, string Estado, string Canal, string Fecha1,string MANI, string CUITEmpresa, string CUITDespachante, string Fecha2)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            // NombreArchivo is stored with each entry, and EliminarArchivoEstados later matches on
            // this exact string, so the same spelling must be used for both calls.
            parametros.Add(new SqlParameter() { ParameterName = "NombreArchivo", Value = NombreArchivo, Direction = System.Data.ParameterDirection.Input });            
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Estado", Value = Estado, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Canal", Value = Canal, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Fecha1", Value = Fecha1, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "MANI", Value = MANI, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "CUITEmpresa", Value = CUITEmpresa, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "CUITDespachante", Value = CUITDespachante, Direction = System.Data.ParameterDirection.Input });
            // Fecha1 and Fecha2 are both plain strings, so swapping them at a call site is not
            // caught here; only the parameter name tells the procedure which date is which.
            parametros.Add(new SqlParameter() { ParameterName = "Fecha2", Value = Fecha2, Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("InsertarArchivoEstados", parametros, true);
        }
        /// <summary>
        /// Removes by file name the rows that InsertarArchivoEstados stored under it.
        /// </summary>
        public static void EliminarArchivoEstados(string NombreArchivo)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "NombreArchivo", Value = NombreArchivo, Direction = System.Data.ParameterDirection.Input }); 
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("EliminarArchivoEstados", parametros, true);
        }
        public static void ActualizarUsuario(string NroDespacho, string Usuario)
        {
            // Two parameters identify the dispatch and the user to record on it.
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Usuario", Value = Usuario, Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarUsuario", parametros, true);
        }
        /// <summary>
        /// Has no body, so calling it changes nothing.
        /// </summary>
        public static void CargarDespachoCaratula(string RutaXMLCaratula, bool Actualizar,string Empresa,string Sucursal)
        {

            
        }
    }
}
