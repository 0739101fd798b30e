/*
 * Reads and updates dispatch-related records in SQL Server for reports, lot handling and importer
 * blocking, using plain ADO.NET with static methods and no shared state beyond two connection
 * strings. Each method opens its own connection, runs one query or stored procedure, and maps
 * reader rows into model objects by column name, so a renamed column breaks only the method that
 * reads it. Nullable columns are checked with IsDBNull before conversion, while unchecked ones
 * must never come back NULL. The paged methods read an output count after the reader closes, and
 * DesbloquearLote groups three updates in one transaction.
 */
using Privenex.Despachos.Modelo.View.Estadistica;
using GarneRen.General.BaseDatos;
using PagedList;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA
{
    /// <summary>
    /// Static-only class with no instance state, so callers may call any method in any order; every
    /// connection is created and disposed inside the method that uses it.
    /// </summary>
    public class EstadisticaDA
    {
        /// <summary>
        /// Read once in the static initializer on first use of the class; without a "Bank" entry
        /// the indexer returns null, .ConnectionString throws, and that surfaces as a
        /// TypeInitializationException.
        /// </summary>
        public static string ConnString = ConfigurationManager.ConnectionStrings["Bank"].ConnectionString;

        /// <summary>
        /// A missing "DespachosContext" entry fails the same way, for all methods and not just
        /// ReporteQuararen.
        /// </summary>
        public static string ConnStringDespachos = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;

        /// <summary>
        /// Returns every row of Despachantes with only the id and name; with no ORDER BY the row
        /// order is whatever the server returns, and an empty table gives an empty list, never
        /// null.
        /// </summary>
        public static List<Despachante> SelectDespachantes()
        {

            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                // CommandType is already Text by default, so the later assignment only restates
                // it; the same holds in the other text queries.
                using (SqlCommand command = new SqlCommand("SELECT Generadorid,Nombre FROM Despachantes", connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.Text;
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<Despachante> datos = new List<Despachante>();
                        while (reader.Read())
                        {
                            var dr = new Despachante();
                            // Convert.ToInt32 throws on DBNull, so Generadorid must never be NULL;
                            // Convert.ToString turns a NULL Nombre into an empty string.
                            dr.Generadorid = Convert.ToInt32(reader["Generadorid"]);
                            dr.Nombre = Convert.ToString(reader["Nombre"]);
                            datos.Add(dr);
                        }
                        return datos;
                    }
                }
            }
        }

        /// <summary>
        /// Same shape as SelectDespachantes but over ImportadoresExportadores, and it returns the
        /// full unfiltered list.
        /// </summary>
        public static List<ImportadorExportador> SelectImportadoresExportadores()
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand("SELECT Generadorid,Nombre FROM ImportadoresExportadores", connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.Text;
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<ImportadorExportador> datos = new List<ImportadorExportador>();
                        while (reader.Read())
                        {
                            var dr = new ImportadorExportador();
                            dr.Generadorid = Convert.ToInt32(reader["Generadorid"]);
                            dr.Nombre = Convert.ToString(reader["Nombre"]);
                            datos.Add(dr);
                        }
                        return datos;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the importers or exporters linked to one despachante through
        /// ImportadoresBloqueados; an id with no links gives an empty list.
        /// </summary>
        public static List<ImportadorExportador> SelectImportadoresExportadoresBloqueados(int idDespachante)
        {
            // The inner join keeps only importers that have a row in the link table, and a pair
            // stored twice would show the importer twice.
            string query = @"SELECT i.Generadorid,i.Nombre FROM ImportadoresExportadores AS i 
            INNER JOIN ImportadoresBloqueados AS ib ON i.Generadorid=ib.IdImportador WHERE ib.IdDespachante=@IdDespachante";

            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.Text;
                    // Parameterized rather than concatenated, so the id goes to the server as a
                    // typed int value.
                    command.Parameters.AddWithValue("@IdDespachante", idDespachante);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<ImportadorExportador> datos = new List<ImportadorExportador>();
                        while (reader.Read())
                        {
                            var dr = new ImportadorExportador();
                            dr.Generadorid = Convert.ToInt32(reader["Generadorid"]);
                            dr.Nombre = Convert.ToString(reader["Nombre"]);
                            datos.Add(dr);
                        }
                        return datos;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one (despachante, importer) link row, which makes that importer show up in
        /// SelectImportadoresExportadoresBloqueados for that despachante.
        /// </summary>
        public static void InsertImportadorBloqueado(int idDespachante, int idImportador)
        {
            string query = "INSERT INTO [dbo].[ImportadoresBloqueados] ([IdDespachante],[IdImportador]) VALUES (@IdDespachante,@IdImportador)";

            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@IdDespachante", idDespachante);
                    command.Parameters.AddWithValue("@IdImportador", idImportador);
                    // The affected-row count is ignored; whether a duplicate pair is rejected
                    // depends on constraints on the table, not on this code.
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes the link rows for one pair; when no row matches, the delete affects zero rows
        /// and no error is raised.
        /// </summary>
        public static void DeleteImportadorBloqueado(int idDespachante, int idImportador)
        {
            string query = "DELETE FROM [dbo].[ImportadoresBloqueados] WHERE IdDespachante=@IdDespachante AND IdImportador=@IdImportador";

            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@IdDespachante", idDespachante);
                    command.Parameters.AddWithValue("@IdImportador", idImportador);
                    // Deletes every row matching both ids, so duplicate pairs are all removed in
                    // one call.
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Unpaged variant of the quotation report: it calls the Excel procedure and returns every
        /// matching row at once.
        /// </summary>
        public static List<FilaReporteCotizacionDespachos> CotizacionDespachos(DateTime desde, DateTime hasta, int? idDespachante, int? idImportadorExportador)
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand("sp_CotizacionDespachosExcel", connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@Desde", desde);
                    command.Parameters.AddWithValue("@Hasta", hasta);
                    // A null id is sent as DBNull so the procedure receives an explicit SQL NULL
                    // for that filter instead of the parameter being left out.
                    command.Parameters.AddWithValue("@IdDespachante", idDespachante ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@IdImportadorExportador", idImportadorExportador ?? (object)DBNull.Value);

                    // Declared outside the reader block and returned after the reader is disposed,
                    // so the connection stays open only while rows are read.
                    List<FilaReporteCotizacionDespachos> datos = new List<FilaReporteCotizacionDespachos>();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var dr = new FilaReporteCotizacionDespachos();
                            dr.IdDespachante = Convert.ToInt32(reader["IdDespachante"]);
                            // Nro columns, FechaOficializacion and CotizacionVenta may be NULL and
                            // then keep the model's default; IdDespachante, IdImpoExpo and
                            // FechaDigitalizacion are converted unchecked and must be present.
                            if (!Convert.IsDBNull(reader["NroDespachante"])) { dr.NroDespachante = Convert.ToInt32(reader["NroDespachante"]); }
                            dr.NombreDespachante = Convert.ToString(reader["NombreDespachante"]);
                            dr.IdImpoExpo = Convert.ToInt32(reader["IdImpoExpo"]);
                            if (!Convert.IsDBNull(reader["NroImpoExpo"])) { dr.NroImpoExpo = Convert.ToInt32(reader["NroImpoExpo"]); }
                            dr.NombreImpoExpo = Convert.ToString(reader["NombreImpoExpo"]);
                            dr.NumeroDespacho = Convert.ToString(reader["NumeroDespacho"]);
                            if (!Convert.IsDBNull(reader["FechaOficializacion"])) { dr.FechaOficializacion = Convert.ToDateTime(reader["FechaOficializacion"]); }
                            // Convert.ToDateTime throws on DBNull, so a NULL FechaDigitalizacion
                            // row would abort the whole read.
                            dr.FechaDigitalizacion = Convert.ToDateTime(reader["FechaDigitalizacion"]);
                            if (!Convert.IsDBNull(reader["CotizacionVenta"])) { dr.CotizacionVenta = Convert.ToDecimal(reader["CotizacionVenta"]); }
                            datos.Add(dr);
                        }
                    }

                    return datos;
                }
            }
        }

        /// <summary>
        /// Paged variant: it asks the procedure for one page and wraps the rows with the total
        /// count so PagedList can compute the page count without loading all rows.
        /// </summary>
        public static IPagedList<FilaReporteCotizacionDespachos> CotizacionDespachosPaginado(DateTime desde, DateTime hasta, int? idDespachante, int? idImportadorExportador, int pagina)
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand("sp_CotizacionDespachos", connection))
                {
                    // Fixed page size sent to the procedure and reused for the StaticPagedList, so
                    // both sides agree on how many rows a page holds.
                    var pageSize = 20;
                    connection.Open();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@Desde", desde);
                    command.Parameters.AddWithValue("@Hasta", hasta);
                    command.Parameters.AddWithValue("@IdDespachante", idDespachante ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@IdImportadorExportador", idImportadorExportador ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@Pagina", pagina);
                    command.Parameters.AddWithValue("@TamanoPagina", pageSize);

                    // Output parameter that the procedure fills with the total number of matching
                    // rows across all pages.
                    var cantidad = new SqlParameter("@Cantidad", SqlDbType.Int);
                    cantidad.Direction = ParameterDirection.Output;
                    command.Parameters.Add(cantidad);

                    List<FilaReporteCotizacionDespachos> datos = new List<FilaReporteCotizacionDespachos>();
                    // Row mapping matches CotizacionDespachos exactly; a column change has to be
                    // made in both methods.
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var dr = new FilaReporteCotizacionDespachos();
                            dr.IdDespachante = Convert.ToInt32(reader["IdDespachante"]);
                            if (!Convert.IsDBNull(reader["NroDespachante"])) { dr.NroDespachante = Convert.ToInt32(reader["NroDespachante"]); }
                            dr.NombreDespachante = Convert.ToString(reader["NombreDespachante"]);
                            dr.IdImpoExpo = Convert.ToInt32(reader["IdImpoExpo"]);
                            if (!Convert.IsDBNull(reader["NroImpoExpo"])) { dr.NroImpoExpo = Convert.ToInt32(reader["NroImpoExpo"]); }
                            dr.NombreImpoExpo = Convert.ToString(reader["NombreImpoExpo"]);
                            dr.NumeroDespacho = Convert.ToString(reader["NumeroDespacho"]);
                            if (!Convert.IsDBNull(reader["FechaOficializacion"])) { dr.FechaOficializacion = Convert.ToDateTime(reader["FechaOficializacion"]); }
                            dr.FechaDigitalizacion = Convert.ToDateTime(reader["FechaDigitalizacion"]);
                            if (!Convert.IsDBNull(reader["CotizacionVenta"])) { dr.CotizacionVenta = Convert.ToDecimal(reader["CotizacionVenta"]); }
                            datos.Add(dr);
                        }
                    }

                    // The output value is only available once the reader has been closed, which is
                    // why it is read after the using block. For example, pagina 3 with a count of
                    // 45 gives a page count of ceil(45/20) = 3 and a last page of 5 rows.
                    // PagedList rejects page numbers below 1, and the cast needs the procedure to
                    // set @Cantidad.
                    var res = new PagedList.StaticPagedList<FilaReporteCotizacionDespachos>(datos, pagina, pageSize, (int)cantidad.Value);
                    return res;
                }
            }
        }

        /// <summary>
        /// Returns digitalized dispatches that were billed in the date range, mapped one row per
        /// dispatch as returned by the procedure.
        /// </summary>
        public static List<DespachoDigitalizadoFacturado> DespachosDigitalizadosFacturados(DateTime desde, DateTime hasta)
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand("sp_DespachosDigitalizadosFacturados", connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@Desde", desde);
                    command.Parameters.AddWithValue("@Hasta", hasta);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<DespachoDigitalizadoFacturado> datos = new List<DespachoDigitalizadoFacturado>();
                        while (reader.Read())
                        {
                            var dr = new DespachoDigitalizadoFacturado();
                            // FechaWsDok, NroImportadorExportador and NroExportacionAFacturacion
                            // are optional; NroDespachantes and FechaTransferencia are converted
                            // unchecked and must not be NULL.
                            if (!Convert.IsDBNull(reader["FechaWsDok"])) { dr.FechaWsDok = Convert.ToDateTime(reader["FechaWsDok"]); }
                            dr.NroDespachantes = Convert.ToInt32(reader["NroDespachantes"]);
                            dr.NombreDespachante = Convert.ToString(reader["NombreDespachante"]);
                            if (!Convert.IsDBNull(reader["NroImportadorExportador"])) { dr.NroImportadorExportador = Convert.ToInt32(reader["NroImportadorExportador"]); }
                            dr.CuitImpoExpo = Convert.ToString(reader["CuitImpoExpo"]);
                            dr.NombreImpoExpo = Convert.ToString(reader["NombreImpoExpo"]);
                            dr.NumeroDespacho = Convert.ToString(reader["NumeroDespacho"]);
                            // The column is UnidadDeNegocio while the property is UnidadNegocio,
                            // so a rename on either side has to keep this mapping.
                            dr.UnidadNegocio = Convert.ToString(reader["UnidadDeNegocio"]);
                            if (!Convert.IsDBNull(reader["NroExportacionAFacturacion"])) { dr.NroExportacionAFacturacion = Convert.ToInt32(reader["NroExportacionAFacturacion"]); }
                            dr.FechaTransferencia = Convert.ToDateTime(reader["FechaTransferencia"]);
                            datos.Add(dr);
                        }

                        return datos;
                    }
                }
            }
        }

        /// <summary>
        /// Lists pending lots filtered by the three string arguments; the boolean defaults to false
        /// and is sent as its own procedure parameter.
        /// </summary>
        public static List<LotePendiente> LotesPendientes(string NroLote, string NroPreLote, string IdEnvio, bool lotesAndreani = false)
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand("sp_LotesPendientes", connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.StoredProcedure;
                    // Sent before the filters; the order does not matter for stored procedures,
                    // since SqlClient binds parameters by name.
                    command.Parameters.AddWithValue("@LotesAndreani", lotesAndreani);
                    command.Parameters.AddWithValue("@NroLote", NroLote);
                    command.Parameters.AddWithValue("@NroPreLote", NroPreLote);
                    command.Parameters.AddWithValue("@IdEnvio", IdEnvio);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<LotePendiente> datos = new List<LotePendiente>();
                        while (reader.Read())
                        {
                            var dr = new LotePendiente();
                            dr.Despachante = Convert.ToString(reader["Despachante"]);
                            dr.CuitDespachante = Convert.ToString(reader["CUITDespachante"]);
                            // NroLote, FechaCreacion, CantidadGuias, Demora and Estado are all
                            // converted without a DBNull check, so the procedure must return
                            // values for each of them.
                            dr.NroLote = Convert.ToInt32(reader["NroLote"]);
                            dr.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            dr.CantidadGuias = Convert.ToInt32(reader["CantidadGuias"]);
                            dr.Demora = Convert.ToInt32(reader["Demora"]);
                            dr.Estado = Convert.ToInt32(reader["Estado"]);
                            dr.NroPreLote = Convert.ToString(reader["NroPreLote"]);
                            dr.IdEnvio = Convert.ToString(reader["IdEnvio"]);
                            datos.Add(dr);
                        }
                        return datos;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the order guides that belong to one lot, found by NroDeLote, which links these
        /// rows to NumerosLote.GeneradorId used in SelectLote.
        /// </summary>
        public static List<GuiaDePedido> GuiasPedidoPorNroLote(int NroLote)
        {

            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                // Only five columns are selected, and the mapping below reads exactly those names.
                using (SqlCommand command = new SqlCommand("SELECT GeneradorId,NumeroDespacho,idTramite,Estado,IdEnvio FROM GuiasDePedido WHERE NroDeLote=@NroLote", connection))
                {
                    connection.Open();
                    command.Parameters.AddWithValue("@NroLote", NroLote);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<GuiaDePedido> datos = new List<GuiaDePedido>();
                        while (reader.Read())
                        {
                            var dr = new GuiaDePedido();
                            dr.GeneradorId = Convert.ToInt32(reader["GeneradorId"]);
                            dr.NumeroDespacho = Convert.ToString(reader["NumeroDespacho"]);
                            dr.idTramite = Convert.ToString(reader["idTramite"]);
                            dr.Estado = Convert.ToString(reader["Estado"]);
                            dr.IdEnvio = Convert.ToString(reader["IdEnvio"]);
                            datos.Add(dr);
                        }
                        return datos;
                    }
                }
            }
        }

        /// <summary>
        /// Loads a single lot by its id; it returns null when no row matches, so callers must check
        /// for null.
        /// </summary>
        public static Lote SelectLote(int NroLote)
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                // SELECT * fetches every column, but only GeneradorId, Correo and Estado are read
                // into the Lote.
                using (SqlCommand command = new SqlCommand("SELECT * FROM NumerosLote WHERE GeneradorId=@NroLote", connection))
                {
                    connection.Open();
                    command.Parameters.AddWithValue("@NroLote", NroLote);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Only the first row is read; GeneradorId is matched by equality, so at
                        // most one row is expected.
                        if (reader.Read())
                        {
                            return new Lote()
                            {
                                GeneradorId = Convert.ToInt32(reader["GeneradorId"]),
                                Correo = Convert.ToString(reader["Correo"]),
                                Estado = Convert.ToInt32(reader["Estado"])
                            };
                        }
                        else
                        {
                            // Returned while the reader and connection are still inside their
                            // using blocks, and both are disposed on the way out.
                            return null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Date-range report that runs against the DespachosContext database rather than the Bank
        /// one used by every other method here.
        /// </summary>
        public static List<FilaReporteQuararen> ReporteQuararen(DateTime FechaDesde, DateTime FechaHasta)
        {
            // Uses ConnStringDespachos, so the procedure has to exist in that database and not in
            // the one behind ConnString.
            using (SqlConnection connection = new SqlConnection(ConnStringDespachos))
            {
                using (SqlCommand command = new SqlCommand("sp_ReporteQuararen", connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@FechaDesde", FechaDesde);
                    command.Parameters.AddWithValue("@FechaHasta", FechaHasta);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<FilaReporteQuararen> datos = new List<FilaReporteQuararen>();
                        while (reader.Read())
                        {
                            var dr = new FilaReporteQuararen() { NroDespacho = Convert.ToString(reader["NroDespacho"]), CuitImpoExpo = Convert.ToString(reader["CuitImpoExpo"]), CuitDespachante = Convert.ToString(reader["CuitDespachante"]), NroReferenciaInterna = Convert.ToString(reader["NroReferenciaInterna"]) };
                            if (!Convert.IsDBNull(reader["FechaArribo"])) { dr.FechaArribo = Convert.ToDateTime(reader["FechaArribo"]); }
                            if (!Convert.IsDBNull(reader["FechaEmbarque"])) { dr.FechaEmbarque = Convert.ToDateTime(reader["FechaEmbarque"]); }
                            if (!Convert.IsDBNull(reader["FechaOficializacion"])) { dr.FechaOficializacion = Convert.ToDateTime(reader["FechaOficializacion"]); }
                            if (!Convert.IsDBNull(reader["FechaLiberacion"])) { dr.FechaLiberacion = Convert.ToDateTime(reader["FechaLiberacion"]); }
                            if (!Convert.IsDBNull(reader["FechaEstadoSALI"])) { dr.FechaEstadoSALI = Convert.ToDateTime(reader["FechaEstadoSALI"]); }
                            datos.Add(dr);
                        }
                        return datos;
                    }
                }
            }
        }

        /// <summary>
        /// Closed-lot counterpart of LotesPendientes: it has the same filters minus the boolean and
        /// reads Correo where the pending list reads Estado.
        /// </summary>
        public static List<LoteCerrado> LotesCerrados(string NroLote, string NroPreLote, string IdEnvio)
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand("sp_LotesCerrados", connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@NroLote", NroLote);
                    command.Parameters.AddWithValue("@NroPreLote", NroPreLote);
                    command.Parameters.AddWithValue("@IdEnvio", IdEnvio);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<LoteCerrado> datos = new List<LoteCerrado>();
                        while (reader.Read())
                        {
                            // Object initializer: any conversion that throws, such as a NULL
                            // NroLote or FechaCreacion, stops the whole read, and no partial list
                            // is returned.
                            var dr = new LoteCerrado()
                            {
                                Despachante = Convert.ToString(reader["Despachante"]),
                                CuitDespachante = Convert.ToString(reader["CUITDespachante"]),
                                NroLote = Convert.ToInt32(reader["NroLote"]),
                                FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]),
                                CantidadGuias = Convert.ToInt32(reader["CantidadGuias"]),
                                Demora = Convert.ToInt32(reader["Demora"]),
                                Correo = Convert.ToString(reader["Correo"]),
                                NroPreLote = Convert.ToString(reader["NroPreLote"]),
                                IdEnvio = Convert.ToString(reader["IdEnvio"])
                            };
                            datos.Add(dr);
                        }
                        return datos;
                    }
                }
            }
        }

        /// <summary>
        /// Unblocks a lot in three steps: it clears the guides' Estado, marks the matching
        /// ListaDespachosEndo entries unavailable, then sets the lot's Estado. The steps run in one
        /// transaction so either all three apply or none does.
        /// </summary>
        public static void DesbloquearLote(int NroLote, bool EsAndreani)
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                connection.Open();
                // If any ExecuteNonQuery throws, Commit is never reached and disposing the
                // transaction rolls back the updates already made.
                using (SqlTransaction tran = connection.BeginTransaction())
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "UPDATE GuiasDePedido SET Estado='' WHERE NroDeLote=@NroLote";
                        // Needed on every command, because SqlClient refuses to run a command on a
                        // connection with a pending local transaction unless the command is
                        // enlisted in it.
                        command.Transaction = tran;
                        command.Parameters.AddWithValue("@NroLote", NroLote);
                        command.ExecuteNonQuery();
                    }
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // Selects the rows through a join on NumeroDespacho = NroLegajo filtered
                        // by NroDeLote, not by Estado, so clearing Estado in the step before does
                        // not change which rows match.
                        command.CommandText = @"UPDATE lde SET lde.Disponible=0 FROM ListaDespachosEndo AS lde INNER JOIN GuiasDePedido
                            AS g ON g.NumeroDespacho=lde.NroLegajo WHERE g.NroDeLote=@NroLote";
                        command.Transaction = tran;
                        command.Parameters.AddWithValue("@NroLote", NroLote);
                        command.ExecuteNonQuery();
                    }
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "UPDATE NumerosLote SET Estado=@Estado WHERE GeneradorId=@NroLote";
                        command.Transaction = tran;
                        // The boolean flag picks the lot's new Estado: true stores 2 and false
                        // stores 10.
                        var estado = EsAndreani ? 2 : 10;
                        command.Parameters.AddWithValue("@Estado", estado);
                        command.Parameters.AddWithValue("@NroLote", NroLote);
                        command.ExecuteNonQuery();
                    }
                    // Commits all three updates together; a lot id with no rows still commits,
                    // with zero rows changed.
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Looks up status dates for a set of dispatch numbers in one call by passing them as a
        /// table-valued parameter; a null sequence throws at the foreach.
        /// </summary>
        public static List<FilaReporteEstados> ConsultaDeEstados(IEnumerable<string> Despachos)
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("sp_ConsultaEstados", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    DataTable tabla = new DataTable();
                    // One string column; the table-valued parameter is matched by column position
                    // and type, so the column name itself does not need to match the server table
                    // type.
                    tabla.Columns.Add("string", typeof(String));
                    foreach (var nro in Despachos)
                    {
                        tabla.Rows.Add(nro);
                    }
                    // Structured marks the DataTable as a table-valued parameter; for a stored
                    // procedure SqlClient takes the table type from the procedure's parameter, so
                    // no TypeName is set. An empty input sends an empty table.
                    command.Parameters.AddWithValue("@NrosDespacho", tabla).SqlDbType = SqlDbType.Structured;
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<FilaReporteEstados> datos = new List<FilaReporteEstados>();
                        while (reader.Read())
                        {
                            var dr = new FilaReporteEstados();
                            dr.NumeroDespacho = Convert.ToString(reader["NumeroDespacho"]);
                            if (!Convert.IsDBNull(reader["FechaEndo"])) { dr.FechaEndo = Convert.ToDateTime(reader["FechaEndo"]); }
                            if (!Convert.IsDBNull(reader["FechaCreacionPedidoGuia"])) { dr.FechaCreacionPedidoGuia = Convert.ToDateTime(reader["FechaCreacionPedidoGuia"]); }
                            if (!Convert.IsDBNull(reader["FechaCreacionPSAD"])) { dr.FechaCreacionPSAD = Convert.ToDateTime(reader["FechaCreacionPSAD"]); }
                            if (!Convert.IsDBNull(reader["FechaRecepcion"])) { dr.FechaRecepcion = Convert.ToDateTime(reader["FechaRecepcion"]); }
                            dr.Correo = Convert.ToString(reader["Correo"]);
                            dr.LocalidadRecepcion = Convert.ToString(reader["LocalidadRecepcion"]);
                            if (!Convert.IsDBNull(reader["FechaDigitalizacion"])) { dr.FechaDigitalizacion = Convert.ToDateTime(reader["FechaDigitalizacion"]); }
                            datos.Add(dr);
                        }
                        return datos;
                    }
                }
            }
        }

        /// <summary>
        /// Searches clients created in a date range with optional text filters and returns one page
        /// of rows plus the total match count through the out argument.
        /// </summary>
        public static List<Cliente> BusquedaUltimosClientesPaginado(DateTime Desde, DateTime Hasta, string BusquedaCuit,
            string BusquedaNombre, string BusquedaNroCliente, int Pagina, out int CantidadClientes)
        {
            using (SqlConnection connection = new SqlConnection(ConnString))
            {
                using (SqlCommand command = new SqlCommand("sp_BusquedaClientesCreados", connection))
                {
                    connection.Open();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@Desde", Desde);
                    command.Parameters.AddWithValue("@Hasta", Hasta);
                    // The filters are passed as given; no page size is sent, so the number of rows
                    // per page is decided by the procedure.
                    command.Parameters.AddWithValue("@BusquedaCuit", BusquedaCuit);
                    command.Parameters.AddWithValue("@BusquedaNombre", BusquedaNombre);
                    command.Parameters.AddWithValue("@BusquedaNroCliente", BusquedaNroCliente);
                    command.Parameters.AddWithValue("@Pagina", Pagina);

                    // Total-count output parameter, the same pattern used by
                    // CotizacionDespachosPaginado.
                    var cantidad = new SqlParameter("@Cantidad", System.Data.SqlDbType.Int);
                    cantidad.Direction = System.Data.ParameterDirection.Output;
                    command.Parameters.Add(cantidad);

                    List<Cliente> datos = new List<Cliente>();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var dr = new Cliente();
                            dr.CreadoEl = Convert.ToDateTime(reader["CreadoEl"]);
                            dr.CUIT = Convert.ToString(reader["CUIT"]);
                            dr.Nombre = Convert.ToString(reader["Nombre"]);
                            dr.NroCliente = Convert.ToInt32(reader["NroCliente"]);
                            dr.Despachantes = Convert.ToString(reader["Despachantes"]);
                            datos.Add(dr);
                        }
                    }

                    // Read only after the reader is disposed, since output values arrive after the
                    // result set is consumed; if an exception is thrown earlier, the method exits
                    // without returning a count.
                    CantidadClientes = Convert.ToInt32(cantidad.Value);
                    return datos;
                }
            }
        }
    }
}
