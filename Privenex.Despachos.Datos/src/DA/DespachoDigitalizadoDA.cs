/*
 * Reads and updates dispatch records ("despachos") in two SQL Server databases, chosen through the
 * "Bank" and "DespachosContext" connection strings. The search methods turn a WebSearch into a
 * list of SqlParameter, run a stored procedure through BaseDatosUtils and map the first result
 * table into model objects. Seleccionar returns one page of results, and SeleccionarCantidad
 * returns the row count for the same filters without the paging pair.
 * SeleccionarPendientesActualizacion joins two pending lists and converts each row with
 * CargarDespacho, and the two ActualizarFecha methods each run one update procedure per dispatch
 * number. The two SeleccionarPorNroDespacho variants do not use BaseDatosUtils: they query the
 * Despachos table directly with Dapper on a connection they open themselves, so they need no lock.
 */
using Privenex.DatosGenericos.Modelo;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using Privenex.Despachos.Modelo.View.Bank;
using Privenex.Despachos.Modelo.Views;
using GarneRen.General.BaseDatos;
using Dapper;
using System.Configuration;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using GarneRen.General.Entidades;
using System.Data;
using Privenex.Persistence;
using GarneRen.General.Entidades.Grilla;

namespace Privenex.Despachos.Datos.DA
{
    /// <summary>
    /// Static data-access helpers over the "Bank" and "DespachosContext" connection strings. Every
    /// stored-procedure call first assigns the shared static BaseDatosUtils.ConnectionString and
    /// then executes, so the two steps must stay together and in that order. Within this class
    /// both steps run under one lock, so concurrent callers do not interleave between them.
    /// </summary>
    public static class DespachoDigitalizadoDA
    {
        /// <summary>
        /// Private, so it only serializes callers that go through this class; other code that
        /// assigns BaseDatosUtils.ConnectionString without taking this lock can still change it
        /// between the two steps.
        /// </summary>
        private static readonly object ConexionLock = new object();
        /// <summary>
        /// Returns one page of WebDespacho rows. NUM_PAGINA and TAM_PAGINA go straight to
        /// sp_DespachosWebLoadPage, which does the paging, so this method never skips or trims rows
        /// itself.
        /// </summary>
        public static List<WebDespacho> Seleccionar(WebSearch ParametrosBusqueda)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "NUM_PAGINA", Value = ParametrosBusqueda.NUM_PAGINA, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "TAM_PAGINA", Value = ParametrosBusqueda.TAM_PAGINA, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "IdUsuario", Value = ParametrosBusqueda.IdUsuario, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "IdDespachante", Value = ParametrosBusqueda.IdDespachante, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "IdImpoExpo", Value = ParametrosBusqueda.IdImpoExpo, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "FechaRecepcionDesde", Value = ParametrosBusqueda.FechaRecepcionDesde, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "FechaRecepcionHasta", Value = ParametrosBusqueda.FechaRecepcionHasta, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "FechaWsDokDesde", Value = ParametrosBusqueda.FechaWsDokDesde, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "FechaWsDokHasta", Value = ParametrosBusqueda.FechaWsDokHasta, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Aduana", Value = ParametrosBusqueda.Aduana, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Anio", Value = ParametrosBusqueda.Anio, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "GeneradorId ", Value = ParametrosBusqueda.GeneradorId, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NumeroDespacho", Value = ParametrosBusqueda.NumeroDespacho, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Estado", Value = ParametrosBusqueda.Estado, Direction = ParameterDirection.Input });
            // Despachante gets the same IdDespachante value that is also sent as the IdDespachante
            // parameter above.
            Parametros.Add(new SqlParameter { ParameterName = "Despachante", Value = ParametrosBusqueda.IdDespachante, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Ticket", Value = ParametrosBusqueda.NroTicket, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Sigea", Value = ParametrosBusqueda.Sigea, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NroFactura", Value = ParametrosBusqueda.NroFactura, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "DocumentoAdicional", Value = ParametrosBusqueda.DocumentoAdicional, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Referencia", Value = ParametrosBusqueda.Referencia, Direction = ParameterDirection.Input });

            // Only the assignment and the procedure call run inside the lock; the rows are mapped
            // after the lock is released, so other callers do not wait while the loop runs.
            DataSet DS;
            lock (ConexionLock)
            {
                GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["Bank"].ConnectionString;
                DS = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("sp_DespachosWebLoadPage", Parametros);
            }
            List<WebDespacho> Despachos = new List<WebDespacho>();
            // Reads only the first result table. An empty table gives an empty list, and a result
            // with no tables at all makes Tables[0] throw.
            foreach (DataRow fila in DS.Tables[0].Rows)
            {
                WebDespacho Despacho = new WebDespacho();

                // Each column is copied only when it is not DBNull, so a NULL leaves the
                // WebDespacho property at its default value. Every column named here must exist in
                // the result, because the DataRow indexer throws ArgumentException for an unknown
                // column name.
                if (!Convert.IsDBNull(fila["GeneradorId"]))
                    Despacho.GeneradorId = Convert.ToInt32(fila["GeneradorId"]);
                if (!Convert.IsDBNull(fila["NumeroDespacho"]))
                    Despacho.NumeroDespacho = fila["NumeroDespacho"].ToString();
                if (!Convert.IsDBNull(fila["IdDespachante"]))
                    Despacho.IdDespachante = Convert.ToInt32(fila["IdDespachante"]);
                if (!Convert.IsDBNull(fila["NombreDespachante"]))
                    Despacho.NombreDespachante = fila["NombreDespachante"].ToString();
                if (!Convert.IsDBNull(fila["CuitDespachante"]))
                    Despacho.CuitDespachante = fila["CuitDespachante"].ToString();
                if (!Convert.IsDBNull(fila["IdImpoExpo"]))
                    Despacho.IdImpoExpo = Convert.ToInt32(fila["IdImpoExpo"]);
                if (!Convert.IsDBNull(fila["CuitImportadorExportador"]))
                    Despacho.CuitImportadorExportador = fila["CuitImportadorExportador"].ToString();
                if (!Convert.IsDBNull(fila["NombreImportadoresExportadores"]))
                    Despacho.NombreImportadoresExportadores = fila["NombreImportadoresExportadores"].ToString();
                if (!Convert.IsDBNull(fila["Estado"]))
                    Despacho.Estado = fila["Estado"].ToString();
                if (!Convert.IsDBNull(fila["CantidadPaginas"]))
                    Despacho.CantidadPaginas = Convert.ToInt32(fila["CantidadPaginas"]);
                // Converted to decimal here, while CargarDespacho reads its TamañoArchivo column
                // with double.Parse.
                if (!Convert.IsDBNull(fila["TamanoArchivo"]))
                    Despacho.TamanoArchivo = Convert.ToDecimal(fila["TamanoArchivo"]);
                if (!Convert.IsDBNull(fila["FechaRecepcion"]))
                    Despacho.FechaRecepcion = Convert.ToDateTime(fila["FechaRecepcion"]);
                if (!Convert.IsDBNull(fila["FechaWsDok"]))
                    Despacho.FechaWsDok = Convert.ToDateTime(fila["FechaWsDok"]);
                if (!Convert.IsDBNull(fila["CreadoEl"]))
                    Despacho.CreadoEl = Convert.ToDateTime(fila["CreadoEl"]);
                if (!Convert.IsDBNull(fila["FechaDigitalizacion"]))
                    Despacho.FechaDigitalizacion = Convert.ToDateTime(fila["FechaDigitalizacion"]);
                if (!Convert.IsDBNull(fila["Referencia"]))
                    Despacho.Referencia = fila["Referencia"].ToString();

                Despachos.Add(Despacho);
            }
            return Despachos;

        }

        /// <summary>
        /// Unlike the other procedure calls, this one uses the DespachosContext connection string
        /// and passes no parameter list. It returns only the numerodespacho column, and a NULL
        /// value becomes an empty string because DBNull.ToString() returns "".
        /// </summary>
        public static List<string> ObtenerDespachosSelrozoNoTraidosPorAFIP()
        {
            List<string> Despachos = new List<string>();
            DataSet DS;
            lock (ConexionLock)
            {
                // The shared connection string keeps this value after the call until the next
                // method assigns it again, which is why every method sets it first instead of
                // relying on whatever value the previous call left.
                GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
                DS = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("sp_rep_DespachosDigitalizadosSinRet", null);
            }
            foreach (DataRow fila in DS.Tables[0].Rows)
            {
                Despachos.Add(fila["numerodespacho"].ToString());
            }
            return Despachos;

        }

        /// <summary>
        /// Sends the same filters as Seleccionar, leaving out NUM_PAGINA and TAM_PAGINA, to a
        /// different procedure, and returns the total number of matches instead of the rows.
        /// </summary>
        public static int SeleccionarCantidad(WebSearch ParametrosBusqueda)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "IdUsuario", Value = ParametrosBusqueda.IdUsuario, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "IdDespachante", Value = ParametrosBusqueda.IdDespachante, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "IdImpoExpo", Value = ParametrosBusqueda.IdImpoExpo, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "FechaRecepcionDesde", Value = ParametrosBusqueda.FechaRecepcionDesde, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "FechaRecepcionHasta", Value = ParametrosBusqueda.FechaRecepcionHasta, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "FechaWsDokDesde", Value = ParametrosBusqueda.FechaWsDokDesde, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "FechaWsDokHasta", Value = ParametrosBusqueda.FechaWsDokHasta, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Aduana", Value = ParametrosBusqueda.Aduana, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Anio", Value = ParametrosBusqueda.Anio, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "GeneradorId ", Value = ParametrosBusqueda.GeneradorId, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NumeroDespacho", Value = ParametrosBusqueda.NumeroDespacho, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Estado", Value = ParametrosBusqueda.Estado, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Despachante", Value = ParametrosBusqueda.IdDespachante, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Ticket", Value = ParametrosBusqueda.NroTicket, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Sigea", Value = ParametrosBusqueda.Sigea, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NroFactura", Value = ParametrosBusqueda.NroFactura, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "DocumentoAdicional", Value = ParametrosBusqueda.DocumentoAdicional, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "Referencia", Value = ParametrosBusqueda.Referencia, Direction = ParameterDirection.Input });
            DataSet DS;
            lock (ConexionLock)
            {
                GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["Bank"].ConnectionString;
                DS = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("sp_DespachosWebCantidadRegistros", Parametros);
            }
            // The value is converted through its string form. A NULL Cantidad becomes "", and
            // Convert.ToInt32 then throws FormatException; an empty result makes Rows[0] throw
            // IndexOutOfRangeException.
            return Convert.ToInt32(DS.Tables[0].Rows[0]["Cantidad"].ToString());

        }

        /// <summary>
        /// Looks up the GeneradorId for a dispatch number through the ObtenerIdDespacho procedure
        /// on the Bank connection.
        /// </summary>
        public static int ObtenerID(string NroDespacho)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            DataSet DS;
            lock (ConexionLock)
            {
                GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["Bank"].ConnectionString;
                DS = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ObtenerIdDespacho", Parametros);
            }
            // When there are no rows the method returns 0. When there are several, only the first
            // row's GeneradorId is used.
            if (DS.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(DS.Tables[0].Rows[0]["GeneradorId"].ToString());
            }
            return 0;
        }

        /// <summary>
        /// The result holds the rows from the first procedure followed by the rows from the second.
        /// No rows are removed as duplicates, so a dispatch returned by both procedures appears
        /// twice.
        /// </summary>
        public static List<DespachoDigitalizadoBank> SeleccionarPendientesActualizacion()
        {
            List<DespachoDigitalizadoBank> despachos = new List<DespachoDigitalizadoBank>();
            DataSet DS1;
            DataSet DS2;
            lock (ConexionLock)
            {
                // Both procedures run under the same lock, so the second one is sure to run
                // against Bank as well.
                GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["Bank"].ConnectionString;
                DS1 = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachosPendientesActualizacion", null);
                DS2 = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachosPendientesTransferir", null);
            }
            foreach (DataRow fila in DS1.Tables[0].Rows)
            {
                despachos.Add(CargarDespacho(fila));
            }

            foreach (DataRow fila in DS2.Tables[0].Rows)
            {
                despachos.Add(CargarDespacho(fila));
            }
            return despachos;

        }
        /// <summary>
        /// Builds a DespachoDigitalizadoBank from a row returned by either pending procedure. Text
        /// columns are copied with ToString, so NULL becomes "". Numeric and date columns are
        /// parsed from their string form inside try/catch, so an empty, NULL, unparsable or missing
        /// value leaves the property at its default and does not stop the row.
        /// </summary>
        private static DespachoDigitalizadoBank CargarDespacho(DataRow Fila)
        {
            DespachoDigitalizadoBank Despacho = new DespachoDigitalizadoBank();
            try
            {
                Despacho.Aa = int.Parse(Fila["Aa"].ToString());
            }
            catch (Exception ex)
            {
            }
            // Columns read without a try block, like this one, must be present in the row: a
            // missing column throws from the indexer and stops the mapping of the whole row, while
            // the wrapped columns are effectively optional.
            Despacho.Aduana = Fila["Aduana"].ToString();
            Despacho.Año = Fila["Año"].ToString();
            try
            {
                Despacho.CantFojas = int.Parse(Fila["CantFojas"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.CantidadPaginas = int.Parse(Fila["CantidadPaginas"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                // The date goes through ToString() and DateTime.Parse, both with the current
                // culture, so the round trip works for the date and time but drops fractions of a
                // second. For example, 10:15:30.250 is formatted without milliseconds and comes
                // back as 10:15:30.
                Despacho.CreadoEl = DateTime.Parse(Fila["CreadoEl"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.CreadoPor = int.Parse(Fila["CreadoPor"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.CuitDespachante = Fila["CuitDespachante"].ToString();
            Despacho.CuitImportadorExportador = Fila["CuitImportadorExportador"].ToString();
            Despacho.CUITPSAD = Fila["CUITPSAD"].ToString();
            Despacho.CuitTransporte = Fila["CuitTransporte"].ToString();
            // Like the numeric fields around it, a null or non-numeric DigitalizadoPor leaves the
            // default value in place.
            try
            {
                Despacho.DigitalizadoPor = int.Parse(Fila["DigitalizadoPor"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.DigitoControl = Fila["DigitoControl"].ToString();
            Despacho.Estado = Fila["Estado"].ToString();
            Despacho.EstadoAfip = Fila["EstadoAfip"].ToString();
            try
            {
                Despacho.EstadoFacturado = int.Parse(Fila["EstadoFacturado"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.EtiquetaOneil = Fila["EtiquetaOneil"].ToString();
            try
            {
                Despacho.Familia1Desde = int.Parse(Fila["Familia1Desde"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.Familia1Hasta = int.Parse(Fila["Familia1Hasta"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.Familia2Desde = int.Parse(Fila["Familia2Desde"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.Familia2Hasta = int.Parse(Fila["Familia2Hasta"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.Familia3Desde = int.Parse(Fila["Familia3Desde"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.Familia3Hasta = int.Parse(Fila["Familia3Hasta"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.Familia4Desde = int.Parse(Fila["Familia4Desde"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.Familia4Hasta = int.Parse(Fila["Familia4Hasta"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.Familia5Desde = int.Parse(Fila["Familia5Desde"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.Familia5Hasta = int.Parse(Fila["Familia5Hasta"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.FechaDespacho = DateTime.Parse(Fila["FechaDespacho"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.FechaDigitalizacion = DateTime.Parse(Fila["FechaDigitalizacion"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.FechaEstadoAfip = DateTime.Parse(Fila["FechaEstadoAfip"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.FechaHashOK = DateTime.Parse(Fila["FechaHashOK"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.FechaPdfExiste = DateTime.Parse(Fila["FechaPdfExiste"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.FechaRecepcion = DateTime.Parse(Fila["FechaRecepcion"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.FechaTransferenciaFacturacion = DateTime.Parse(Fila["FechaTransferenciaFacturacion"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.FechaWsDok = DateTime.Parse(Fila["FechaWsDok"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.GeneradorId = int.Parse(Fila["GeneradorId"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                // No parsing happens here, so the only thing that can throw is a missing Hash
                // column; in that case Hash keeps its default value.
                Despacho.Hash = Fila["Hash"].ToString();
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.HashOk = int.Parse(Fila["HashOk"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.IdDespachante = int.Parse(Fila["IdDespachante"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.IdEnvio = Fila["IdEnvio"].ToString();
            try
            {
                Despacho.IdImpoExpo = int.Parse(Fila["IdImpoExpo"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.IdNumeroCaja = int.Parse(Fila["IdNumeroCaja"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.idTramite = Fila["idTramite"].ToString();
            try
            {
                Despacho.IdTransporte = int.Parse(Fila["IdTransporte"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.IndLugarFisico = Fila["IndLugarFisico"].ToString();
            Despacho.JJJ = Fila["JJJ"].ToString();
            try
            {
                Despacho.ModificadoEl = DateTime.Parse(Fila["ModificadoEl"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.ModificadoPor = int.Parse(Fila["ModificadoPor"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.NombreArchivo = Fila["NombreArchivo"].ToString();
            try
            {
                Despacho.NroExportacionAFacturacion = int.Parse(Fila["NroExportacionAFacturacion"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.NroFactura = Fila["NroFactura"].ToString();
            Despacho.NroReferencia = Fila["NroReferencia"].ToString();
            Despacho.NumeroDespacho = Fila["NumeroDespacho"].ToString();
            Despacho.NumeroLegajo = Fila["NumeroLegajo"].ToString();
            try
            {
                Despacho.OldId = int.Parse(Fila["OldId"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.PdfExiste = int.Parse(Fila["PdfExiste"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.RecibidoPor = int.Parse(Fila["RecibidoPor"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.Referencia = Fila["Referencia"].ToString();
            Despacho.RutaArchivo = Fila["RutaArchivo"].ToString();
            Despacho.RutaArchivo1 = Fila["RutaArchivo1"].ToString();
            Despacho.SIGEA = Fila["SIGEA"].ToString();
            try
            {
                // ToString and double.Parse both use the current culture, so the decimal separator
                // written out is the one expected when the value is read back.
                Despacho.TamañoArchivo = double.Parse(Fila["TamañoArchivo"].ToString());
            }
            catch (Exception ex)
            {
            }
            Despacho.Ticket = Fila["Ticket"].ToString();
            Despacho.Tipo = Fila["Tipo"].ToString();
            Despacho.UnidadDeNegocio = Fila["UnidadDeNegocio"].ToString();
            Despacho.UnidadServicio = Fila["UnidadServicio"].ToString();
            Despacho.Via = Fila["Via"].ToString();
            try
            {
                Despacho.WebDespachos_Actualizado = DateTime.Parse(Fila["WebDespachos_Actualizado"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.WebDespachos_Transferido = DateTime.Parse(Fila["WebDespachos_Transferido"].ToString());
            }
            catch (Exception ex)
            {
            }
            try
            {
                Despacho.WsDokPor = int.Parse(Fila["WsDokPor"].ToString());
            }
            catch (Exception ex)
            {
            }
            return Despacho;

        }
        /// <summary>
        /// Runs the ActualizarFechaTransferido procedure for one dispatch number on Bank. The
        /// returned DataSet is discarded, so the caller learns neither whether a row matched nor
        /// how many rows changed.
        /// </summary>
        public static void ActualizarFechaTransferido(string NroDespacho)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            lock (ConexionLock)
            {
                GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["Bank"].ConnectionString;
                GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ActualizarFechaTransferido", parametros);
            }
        }

        /// <summary>
        /// The counterpart of ActualizarFechaTransferido: it runs ActualizarFechaActualizado the
        /// same way, and its result is likewise discarded.
        /// </summary>
        public static void ActualizarFechaActualizado(string NroDespacho)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            lock (ConexionLock)
            {
                GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["Bank"].ConnectionString;
                GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ActualizarFechaActualizado", parametros);
            }
        }

        /// <summary>
        /// Finds a dispatch by number, matching only rows whose SIGEA is NULL or blank after
        /// trimming. It opens and disposes its own SqlConnection and never touches BaseDatosUtils,
        /// so it takes no lock.
        /// </summary>
        public static DespachoDigitalizadoBank SeleccionarPorNroDespacho(string NroDespacho)
        {
            var conexion = ConfigurationManager.ConnectionStrings["Bank"].ConnectionString;
            using (IDbConnection db = new SqlConnection(conexion))
            {
                // The number is sent as the @NumeroDespacho parameter, not placed in the SQL text.
                // There is no ORDER BY, so when several rows match, FirstOrDefault takes whichever
                // row the server returns first; it returns null when nothing matches. Dapper maps
                // columns to properties by name.
                return db.Query<Privenex.Despachos.Modelo.View.Bank.DespachoDigitalizadoBank>("select * from Despachos where NumeroDespacho = @NumeroDespacho and (SIGEA is null or ltrim(rtrim(SIGEA)) = '')", new { NumeroDespacho = NroDespacho }).FirstOrDefault();
            }

        }

        /// <summary>
        /// Same query pattern as SeleccionarPorNroDespacho, but SIGEA must equal the given value.
        /// </summary>
        public static DespachoDigitalizadoBank SeleccionarPorNroDespachoSIGEA(string NroDespacho, string SIGEA)
        {
            var conexion = ConfigurationManager.ConnectionStrings["Bank"].ConnectionString;
            using (IDbConnection db = new SqlConnection(conexion))
            {
                // With the default ANSI_NULLS setting, "SIGEA = @SIGEA" is never true for a null
                // argument, so passing null always gives a null result; rows with no SIGEA are
                // found by SeleccionarPorNroDespacho instead.
                return db.Query<Privenex.Despachos.Modelo.View.Bank.DespachoDigitalizadoBank>("select * from Despachos where NumeroDespacho = @NumeroDespacho and SIGEA = @SIGEA", new { NumeroDespacho = NroDespacho, SIGEA = SIGEA }).FirstOrDefault();
            }

        }

    }
}
