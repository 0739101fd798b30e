/*
 * Reads, writes and deletes customs dispatch rows in the LanviTix_DDT table through Dapper, with
 * each method opening its own SqlConnection from ConnectionString.LanviTix(). Seleccionar is the
 * main read path. It turns list filters into comma-separated strings, calls a paged or unpaged
 * stored procedure, and then attaches processes and a window profile to each dispatch by calling
 * the other data-access classes. Several methods reset validation state: InvalidarDespacho clears
 * it for one row, InvalidarDespachos for many rows, and ValidacionNocturna queues the flagged rows
 * for a new validation and records a history action for each.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.Enum;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.Grilla;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    public static class DespachoDA
    {
        /// <summary>
        /// Filters that are null or empty are sent as null, so the stored procedure gets one string
        /// per list filter. After the query, each dispatch triggers its own follow-up calls for
        /// processes and profile, so a page of 20 rows with both options on makes up to 40 further
        /// lookups.
        /// </summary>
        public static List<LanviTix_DDT> Seleccionar(int? DespachoID = null, string NroDespacho = null, List<string> CuitsDespachantes = null, List<string> CuitsImpoExpo = null, List<string> Aduanas = null, List<int> EstadosValidacionID = null, List<int> EstadosConversionLicenciaID = null, List<int> EstadosOficializacionID = null, string IdentificadorPropio = null, string Referencia = null, List<string> Subregimenes = null, bool CargaFinalizada = true, Paginador Paginador = null, bool? IncluirProcesos = null, bool? IncluirPerfilVentanasRensatix = null, bool? IncluirRespuestasPerfil = null)
        {
            List<LanviTix_DDT> Despachos = new List<LanviTix_DDT>();
            string cuitsDespachante = null;
            string CuitsImporExport = null;
            string estadoValidacionID = null;
            string estadosConversionLicenciaID = null;
            string estadosOficializacionID = null;
            string aduanas = null;
            string subRegimenes = null;

            // Lists are flattened to a plain comma-joined string, for example EstadosValidacionID
            // [1, 3] becomes "1,3". An empty list is treated like null, so it applies no filter
            // instead of matching nothing.
            if (CuitsDespachantes != null && CuitsDespachantes.Count > 0)
            {
                cuitsDespachante = String.Join(",", CuitsDespachantes);
            }

            if (CuitsImpoExpo != null && CuitsImpoExpo.Count > 0)
            {
                CuitsImporExport = String.Join(",", CuitsImpoExpo);
            }

            if (EstadosValidacionID != null && EstadosValidacionID.Count > 0)
            {
                estadoValidacionID = String.Join(",", EstadosValidacionID);
            }

            if (EstadosConversionLicenciaID != null && EstadosConversionLicenciaID.Count > 0)
            {
                estadosConversionLicenciaID = String.Join(",", EstadosConversionLicenciaID);
            }

            if (EstadosOficializacionID != null && EstadosOficializacionID.Count > 0)
            {
                estadosOficializacionID = String.Join(",", EstadosOficializacionID);
            }

            if (Aduanas != null && Aduanas.Count > 0)
            {
                aduanas = String.Join(",", Aduanas);
            }

            if (Subregimenes != null && Subregimenes.Count > 0)
            {
                subRegimenes = String.Join(",", Subregimenes);
            }

            // A non-null Paginador selects the paged procedure and adds its Pagina and
            // TamañoPagina. Without it, every matching row is returned.
            if (Paginador != null)
            {
                using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
                {
                    Despachos = connection.Query<LanviTix_DDT>("DespachoDA_Seleccionar", new { Pagina = Paginador.Pagina, TamañoPagina = Paginador.TamañoPagina, DespachoID, NroDespacho, cuitsDespachante, CuitsImporExport, estadoValidacionID, estadosConversionLicenciaID, estadosOficializacionID, aduanas, IdentificadorPropio, Referencia, subRegimenes, CargaFinalizada }, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else
            {
                using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
                {
                    Despachos = connection.Query<LanviTix_DDT>("DespachoDA_SeleccionarSinPaginar", new { DespachoID, NroDespacho, cuitsDespachante, CuitsImporExport, estadoValidacionID, estadosConversionLicenciaID, estadosOficializacionID, aduanas, IdentificadorPropio, Referencia, subRegimenes, CargaFinalizada }, commandType: CommandType.StoredProcedure).ToList();
                }
            }

            foreach (LanviTix_DDT Despacho in Despachos)
            {
                // A null option counts as true, so callers that leave these flags unset get
                // processes and profiles loaded; only an explicit false skips them.
                if (IncluirProcesos ?? true)
                {
                    Despacho.Procesos = ProcesoDespachoDA.Seleccionar(Despacho.ID);
                }

                if (IncluirPerfilVentanasRensatix ?? true)
                {
                    // Dispatches without a window profile keep PerfilVentanasRensatix unset, with no
                    // lookup made.
                    if (Despacho.PerfilVentanasRensatixID != null)
                    {
                        // IncluirRespuestasPerfil is passed through as given, including null, and
                        // only the first profile returned for the ID is kept.
                        var PerfilVentanaRensatix = PerfilVentanasRensatixDA.Seleccionar(PerfilID: Despacho.PerfilVentanasRensatixID, IncluirRespuestasVentanaRensatix: IncluirRespuestasPerfil).FirstOrDefault();

                        Despacho.PerfilVentanasRensatix = PerfilVentanaRensatix;
                    }
                }
            }

            return Despachos;
        }

        public static void Insertar(LanviTix_DDT Rensatix_DDT)
        {
            SqlUtils.Insertar(Rensatix_DDT, ConnectionString.LanviTix());
        }

        public static void Modificar(LanviTix_DDT DDT)
        {
            // A failed update is only logged as an error; no exception is thrown and the caller is
            // not told.
            bool ModificarDespacho = SqlUtils.Modificar(DDT, ConnectionString.LanviTix());

            if (!ModificarDespacho)
            {
                GarneRen.General.LogsUtils.Loguear("LanviTix_DDTDA - Error al modificar", GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error);
            }
        }

        public static void Eliminar(int DespachoID)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The process rows are found through a subquery on ConversionLicencia, so they
                // must be deleted while those ConversionLicencia rows still exist. The dispatch
                // row itself goes last, after the rows that point to it.
                connection.Query("delete from ProcesoConversionLicencia where ConversionLicenciaID in (select ID from ConversionLicencia where LanviTix_DDTID = @ID)", new { ID = DespachoID });
                connection.Query("delete from ConversionLicencia where LanviTix_DDTID = @ID", new { ID = DespachoID });
                connection.Query("delete from LanviTix_DDT where ID = @ID", new { ID = DespachoID });
            }
        }

        public static void InvalidarDespacho(int DespachoID)
        {
            using (IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Only the validation state is cleared; the oficialization state is left as it is.
                connection.Query("Update LanviTix_DDT set EstadoValidacionID = null where ID = @ID", new { ID = DespachoID });
            }
        }

        public static List<string> ObtenerImportadoresExportadores(List<string> CuitsDespachantes)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Dapper expands the list into one parameter per CUIT for the IN clause, and
                // DISTINCT returns each importer or exporter once.
                return connection.Query<string>("select distinct NDDTIMMIOE from LanviTix_DDT where CDDTAGR in @CuitsDespachantes", new { CuitsDespachantes }).ToList();
            }
        }

        public static int ObtenerUltimoIdDdt(string Conn = null)
        {
            string connection;

            if (Conn == null)
            {
                connection = ConnectionString.LanviTix();
            }
            else
            {
                connection = Conn;
            }

            using (System.Data.IDbConnection con = new SqlConnection(connection))
            {
                // MAX(ID) gives NULL on an empty table, which reads as a null int? and becomes 0.
                // The Conn argument lets callers query a database other than the default one.
                return con.Query<int?>("SELECT MAX(ID) FROM LanviTix_DDT").FirstOrDefault() ?? 0;
            }
        }

        public static void ValidacionMasiva(List<int> DespachosID, int UserId)
        {
            using IDbConnection connection = new SqlConnection(ConnectionString.LanviTix());
            // The stored procedure takes the IDs as one comma string, for example [4, 9] becomes
            // "4,9". The using declaration keeps the connection open until the method returns.
            string DespachosString = String.Join(",", DespachosID);

            connection.Query("DespachoDA_ValidacionMasiva", new { DespachosID = DespachosString, UserId }, commandType: CommandType.StoredProcedure);
        }

        public static void InvalidarDespachos()
        {
            using (IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The explicit "is null" test is needed because "<> 2" is not true for NULL in
                // SQL. Rows with EstadoOficializacionID 2 keep both states.
                connection.Query("update LanviTix_DDT set EstadoValidacionID = null, EstadoOficializacionID = null where (EstadoOficializacionID is null or EstadoOficializacionID <> 2)", null);
            }
        }

        public static void ValidacionNocturna()
        {
            List<int> IDs = new List<int>();

            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The IDs are read first and the connection is closed before the loop, because
                // each iteration opens its own connections.
                IDs = connection.Query<int>("Select ID from LanviTix_DDT where ValidacionNocturna = 1", null).ToList();
            }

            foreach (int ID in IDs)
            {
                // Processes and profile are not loaded, since only scalar fields of the dispatch
                // are changed and saved.
                LanviTix_DDT Despachos = Seleccionar(DespachoID: ID, IncluirProcesos: false, IncluirPerfilVentanasRensatix: false).FirstOrDefault();

                // The row is set back to a pending fast validation, with the earlier validation
                // and oficialization results and their acceptances cleared.
                Despachos.EstadoValidacionID = (int)EstadoValidacionEnum.Validar;
                Despachos.ErrorValidacion = "";
                Despachos.ErrorValidacionAceptado = false;
                Despachos.EstadoOficializacionID = null;
                Despachos.ErrorOficializacion = "";
                Despachos.ErrorOficializacionAceptado = false;
                Despachos.ValidacionCorrectaAceptada = false;
                Despachos.TipoValidacionID = (int)TipoValidacionEnum.Rapida;
                // Open processes are finished before the reset dispatch is saved and before its
                // new history action is recorded.
                ProcesoDespachoDA.FinalizarProcesos(Despachos.ID);
                Modificar(Despachos);
                // Only the action type, dispatch and start time are set; no end date is written
                // here.
                HistorialAccionDA.Insertar(new HistorialAcciones()
                {
                    AccionID = (int)AccionEnum.Validacion,
                    LanviTix_DDTID = Despachos.ID,
                    FechaInicio = DateTime.Now
                });
            }
        }

        public static int? SeleccionarEstadoValidacionID(int DespachoID)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                // A missing row and a NULL state both give null, so callers can't tell them apart.
                return connection.Query<int?>("Select EstadoValidacionID from LanviTix_DDT where ID = @ID", new { ID = DespachoID }).FirstOrDefault();
            }
        }

        public static int? SeleccionarEstadoOficializacionID(int DespachoID)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                return connection.Query<int?>("Select EstadoOficializacionID from LanviTix_DDT where ID = @ID", new { ID = DespachoID }).FirstOrDefault();
            }
        }
    }
}
