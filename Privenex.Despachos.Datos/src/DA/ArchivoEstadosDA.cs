  /*
   * Reads and writes ArchivoEstados records in the Despachos database in two ways. An Entity
   * Framework DespachosContext lists unprocessed rows and inserts new ones. Stored procedures run
   * through GarneRen's BaseDatosUtils handle the state, CUIT and processed-flag updates. Each
   * stored-procedure method first sets the shared static BaseDatosUtils.ConnectionString from the
   * "DespachosContext" configuration entry, so it runs against that database even if other code
   * changed the static. No method keeps state between calls.
   */
  using Privenex.Despachos.Modelo.Model.Despacho;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using System.Configuration;
using GarneRen.General.BaseDatos;

namespace Privenex.Despachos.Datos.DA
{
    public static class ArchivoEstadosDA
    {
        /// <summary>
        /// The query filters on the Procesado flag, and ToList runs it before the context is
        /// disposed, so the returned list does not need a live context.
        /// </summary>
        public static List<ArchivoEstados> SeleccionarPendientes()
        {
            using(DespachosContext context = new DespachosContext())
            {
                return context.ArchivosEstados.Where(A => !A.Procesado).ToList();
            }
        }
        public static void Insertar(ArchivoEstados ArchivoEstados)
        {
            // A fresh context per call means SaveChanges commits only this one added record.
            using (DespachosContext context = new DespachosContext())
            {
                context.ArchivosEstados.Add(ArchivoEstados);
                context.SaveChanges();
            }
        }
        public static void ActualizarEstado(ArchivoEstados ArchivoEstados)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            // Every string field is trimmed before it is sent, so a null NroDespacho, Estado,
            // Canal, Fecha1 or NombreArchivo throws a NullReferenceException before any database
            // call.
            Parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = ArchivoEstados.NroDespacho.Trim(), Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Estado", Value = ArchivoEstados.Estado.Trim(), Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Canal", Value = ArchivoEstados.Canal.Trim(), Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Fecha", Value = ArchivoEstados.Fecha1.Trim(), Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Time", Value = ArchivoEstados.NombreArchivo.Trim(), Direction = ParameterDirection.Input });            
            // The connection string lives in a static that every BaseDatosUtils caller shares, so
            // it is set immediately before the procedure runs.
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ActualizarEstado", Parametros);
        }
        public static void ActualizarCUITS(ArchivoEstados ArchivoEstados)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            // As in ActualizarEstado, a null NroDespacho, CUITDespachante or CUITEmpresa throws
            // before the procedure is called.
            Parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = ArchivoEstados.NroDespacho.Trim(), Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "CuitDespachante", Value = ArchivoEstados.CUITDespachante.Trim(), Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "CuitImpoExpo", Value = ArchivoEstados.CUITEmpresa.Trim(), Direction = ParameterDirection.Input });
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ActualizarSoloCUITS", Parametros);
        }
        public static void ActualizarCUITSNombres()
        {            
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            // Runs with a null parameter list and takes no input from any record.
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("sp_actualizarNombreImpoExpoDRAVARIO", null, false);
        }
        public static void MarcarProcesado(ArchivoEstados ArchivoEstados)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            // Only the ID is sent, so the record must carry the ID it was loaded with, for example
            // from SeleccionarPendientes.
            Parametros.Add(new SqlParameter { ParameterName = "ID", Value = ArchivoEstados.ID, Direction = ParameterDirection.Input });
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("MarcarProcesadoArchivoEstados", Parametros);
        }
    }
}
