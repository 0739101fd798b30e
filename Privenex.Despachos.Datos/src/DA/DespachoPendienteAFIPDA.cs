/*
 * Reads and writes rows of the DespachoPendienteAFIP table, each keyed by dispatch number and
 * carrying a login CUIT, a consultation date per AFIP data kind (carátula, items, estados,
 * bloqueos, liquidaciones), a flag for whether that kind loaded, and a finished flag per kind.
 * Seleccionar builds a filtered Entity Framework query from optional criteria. The other methods
 * use Dapper on a short-lived SqlConnection from the "DespachosContext" connection string, calling
 * stored procedures or inline SQL. Insertar adds a row only when none exists for the number, and
 * Actualizar writes every date and flag back by number.
 */
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo;
using Privenex.Despachos.Modelo.Model.Despacho;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Privenex.Despachos.Modelo.Enums;
using GarneRen.General.BaseDatos;
using System.Data.Entity;
using System.Configuration;
using Dapper;

namespace Privenex.Despachos.Datos.DA
{
    /*
	 * Clase de acceso a datos para la tabla DespachoPendienteAFIP.
	 */
    public static class DespachoPendienteAFIPDA
    {
        /// <summary>
        /// Returns the rows matching every non-null argument, ANDed together; a null argument or an
        /// empty list adds no condition, so calling with no arguments returns the whole table
        /// ordered by NroDespacho descending. The result is materialized before the context is
        /// disposed, so the entities can be used after the method returns.
        /// </summary>
        public static List<DespachoPendienteAFIP> Seleccionar(string NroDespacho = null
            , List<string> NrosDespachoContiene = null
            , List<string> NrosDespachoNoContiene = null
            , List<string> NrosDespachoComienza = null
            , List<string> NrosDespachoNoComienza = null
            , string CUIT = null
            , bool? PendienteConsultaCaratula = null
            , bool? PendienteConsultaItem = null
            , bool? PendienteConsultaEstado = null
            , bool? PendienteConsultaBloqueos = null
            , bool? PendienteConsultaLiquidaciones = null
            , bool? ConsultaViejaCaratula = null
            , bool? ConsultaViejaItem = null
            , bool? ConsultaViejaEstado = null
            , bool? ConsultaViejaBloqueo = null
            , bool? ConsultaViejaLiquidaciones = null
            , bool? CaratulaCargada = null
            , bool? EstadosCargados = null
            , bool? ItemsCargados = null
            , bool? BloqueosCargados = null
            , bool? LiquidacionesCargadas = null
            , bool? FinConsultaCaratula = null
            , bool? FinConsultaEstados = null
            , bool? FinConsultaBloqueos = null
            , bool? FinConsultaLiquidaciones = null
            , bool? FinConsultaEstadosReintegros = null
            , bool? FinConsultaItems = null
            , int? Maximo = null
            , ColumnaOrdenamientoDespachoPendienteAFIPEnum? ColumnaOrdenamiento = null)
        {
            // Null lists become empty lists so the query can test Count == 0 uniformly instead of
            // null-checking inside the expression tree.
            if (NrosDespachoComienza == null) NrosDespachoComienza = new List<string>();
            if (NrosDespachoNoComienza == null) NrosDespachoNoComienza = new List<string>();
            if (NrosDespachoNoContiene == null) NrosDespachoNoContiene = new List<string>();
            if (NrosDespachoContiene == null) NrosDespachoContiene = new List<string>();

            // Age thresholds in days for the ConsultaVieja filters; estados use the shorter 3-day
            // window, all other kinds use 10. Example: a carátula consulted on the 1st counts as
            // old (ConsultaViejaCaratula true) from just after the 11th, while estados consulted
            // on the 1st count as old from just after the 4th.
            int CantidadDiasConsulta = 10;
            int CantidadDiasConsultaEstados = 3;

            using (var db = new DespachosContext())
            {
                // The list filters match on any element: Contiene ["A","B"] keeps numbers
                // containing A or B, NoContiene drops numbers containing any listed text; Comienza
                // and NoComienza do the same with prefixes. NroDespacho is compared with both
                // sides trimmed, but CUIT is compared exactly. PendienteConsulta true means the
                // matching date is null, false means it is set. ConsultaVieja true or false
                // compares now with date plus the threshold; a row whose date is null yields a
                // null sum, so it matches neither true nor false. The Cargada filters also require
                // the date to be set, so a never-consulted row matches neither value. Fin filters
                // compare the stored flag directly.
                var Query = from D in db.DespachosPendientesAFIP
                            where
                            (
                            (NroDespacho == null || D.NroDespacho.Trim() == NroDespacho.Trim())
                            && (NrosDespachoContiene.Count == 0 || NrosDespachoContiene.Any(N => D.NroDespacho.Contains(N)))
                            && (NrosDespachoNoContiene.Count == 0 || !NrosDespachoNoContiene.Any(N => D.NroDespacho.Contains(N)))
                            && (NrosDespachoComienza.Count == 0 || NrosDespachoComienza.Any(N => D.NroDespacho.StartsWith(N)))
                            && (NrosDespachoNoComienza.Count == 0 || !NrosDespachoNoComienza.Any(N => D.NroDespacho.StartsWith(N)))
                            && (CUIT == null || D.CUITLogin == CUIT)
                            && (PendienteConsultaCaratula == null || (PendienteConsultaCaratula == true && D.FechaConsultaCaratula == null) || (PendienteConsultaCaratula == false && D.FechaConsultaCaratula != null))
                            && (PendienteConsultaItem == null || (PendienteConsultaItem == true && D.FechaConsultaItems == null) || (PendienteConsultaItem == false && D.FechaConsultaItems != null))
                            && (PendienteConsultaEstado == null || (PendienteConsultaEstado == true && D.FechaConsultaEstados == null) || (PendienteConsultaEstado == false && D.FechaConsultaEstados != null))
                            && (PendienteConsultaBloqueos == null || (PendienteConsultaBloqueos == true && D.FechaConsultaBloqueos == null) || (PendienteConsultaBloqueos == false && D.FechaConsultaBloqueos != null))
                            && (PendienteConsultaLiquidaciones == null || (PendienteConsultaLiquidaciones == true && D.FechaConsultaLiquidaciones == null) || (PendienteConsultaLiquidaciones == false && D.FechaConsultaLiquidaciones != null))
                            && (ConsultaViejaCaratula == null || (ConsultaViejaCaratula == true && DateTime.Now > DbFunctions.AddDays(D.FechaConsultaCaratula, CantidadDiasConsulta)) || (ConsultaViejaCaratula == false && DateTime.Now < DbFunctions.AddDays(D.FechaConsultaCaratula, CantidadDiasConsulta)))
                            && (ConsultaViejaItem == null || (ConsultaViejaItem == true && DateTime.Now > DbFunctions.AddDays(D.FechaConsultaItems, CantidadDiasConsulta)) || (ConsultaViejaItem == false && DateTime.Now < DbFunctions.AddDays(D.FechaConsultaItems, CantidadDiasConsulta)))
                            && (ConsultaViejaEstado == null || (ConsultaViejaEstado == true && DateTime.Now > DbFunctions.AddDays(D.FechaConsultaEstados, CantidadDiasConsultaEstados)) || (ConsultaViejaEstado == false && DateTime.Now < DbFunctions.AddDays(D.FechaConsultaEstados, CantidadDiasConsultaEstados)))
                            && (ConsultaViejaBloqueo == null || (ConsultaViejaBloqueo == true && DateTime.Now > DbFunctions.AddDays(D.FechaConsultaBloqueos, CantidadDiasConsulta)) || (ConsultaViejaBloqueo == false && DateTime.Now < DbFunctions.AddDays(D.FechaConsultaBloqueos, CantidadDiasConsulta)))
                            && (ConsultaViejaLiquidaciones == null || (ConsultaViejaLiquidaciones == true && DateTime.Now > DbFunctions.AddDays(D.FechaConsultaLiquidaciones, CantidadDiasConsulta)) || (ConsultaViejaLiquidaciones == false && DateTime.Now < DbFunctions.AddDays(D.FechaConsultaLiquidaciones, CantidadDiasConsulta)))
                            && (CaratulaCargada == null || (CaratulaCargada == true && D.FechaConsultaCaratula != null && D.CaratulaCargada == true) || (CaratulaCargada == false && D.FechaConsultaCaratula != null && D.CaratulaCargada == false))
                            && (EstadosCargados == null || (EstadosCargados == true && D.FechaConsultaEstados != null && D.EstadosCargados == true) || (EstadosCargados == false && D.FechaConsultaEstados != null && D.EstadosCargados == false))
                            && (BloqueosCargados == null || (BloqueosCargados == true && D.FechaConsultaBloqueos != null && D.BloqueosCargados == true) || (BloqueosCargados == false && D.FechaConsultaBloqueos != null && D.BloqueosCargados == false))
                            && (ItemsCargados == null || (ItemsCargados == true && D.FechaConsultaItems != null && D.ItemsCargados == true) || (ItemsCargados == false && D.FechaConsultaItems != null && D.ItemsCargados == false))
                            && (LiquidacionesCargadas == null || (LiquidacionesCargadas == true && D.FechaConsultaLiquidaciones != null && D.LiquidacionesCargadas == true) || (LiquidacionesCargadas == false && D.FechaConsultaLiquidaciones != null && D.LiquidacionesCargadas == false))
                            && (FinConsultaCaratula == null || FinConsultaCaratula == D.FinConsultaCaratula)
                            && (FinConsultaEstados == null || FinConsultaEstados == D.FinConsultaEstados)
                            && (FinConsultaLiquidaciones == null || FinConsultaLiquidaciones == D.FinConsultaLiquidaciones)
                            && (FinConsultaBloqueos == null || FinConsultaBloqueos == D.FinConsultaBloqueos)
                            && (FinConsultaEstadosReintegros == null || FinConsultaEstadosReintegros == D.FinConsultaEstadosReintegros)
                            && (FinConsultaItems == null || FinConsultaItems == D.FinConsultaItems)
                            )
                            select D;

                // No column given, or NroDespacho, sorts by number descending; the two date
                // columns sort ascending, so the oldest consultations come first. Any other enum
                // value leaves the query with no ordering.
                if (ColumnaOrdenamiento == null)
                    Query = Query.OrderByDescending(D => D.NroDespacho);
                else
                    if (ColumnaOrdenamiento == ColumnaOrdenamientoDespachoPendienteAFIPEnum.FechaConsultaEstados)
                    Query = Query.OrderBy(D => D.FechaConsultaEstados);
                else
                        if (ColumnaOrdenamiento == ColumnaOrdenamientoDespachoPendienteAFIPEnum.FechaConsultaBloqueos)
                    Query = Query.OrderBy(D => D.FechaConsultaBloqueos);
                else
                            if (ColumnaOrdenamiento == ColumnaOrdenamientoDespachoPendienteAFIPEnum.NroDespacho)
                    Query = Query.OrderByDescending(D => D.NroDespacho);

                // Maximo limits the row count after ordering, so with a date column chosen it
                // yields the N rows with the oldest dates.
                if (Maximo != null)
                    Query = Query.Take((int)Maximo);

                return Query.ToList();
            }
        }

        /// <summary>
        /// Returns true when the ExisteDespachoPendienteAFIP stored procedure returns at least one
        /// row for the number; the row contents are ignored.
        /// </summary>
        public static bool Existe(string NroDespacho)
        {

            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                var parametros = new
                {
                    NroDespacho = NroDespacho
                };
                // The procedure's first column is read as a string and the rows are counted after
                // the whole result is buffered into a list.
                return cn.Query<string>(@"ExisteDespachoPendienteAFIP", parametros, commandType: CommandType.StoredProcedure).ToList().Count > 0;
            }
        }

        /// <summary>
        /// Looks up a single row by the exact pair of number and CUIT with parameterized inline
        /// SQL; returns null when no row matches, and the first row if several match.
        /// </summary>
        public static DespachoPendienteAFIP SeleccionarPorDespachoCuit(string NroDespacho, string CUITLogin)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return cn.Query<DespachoPendienteAFIP>("Select * from DespachoPendienteAFIP where NroDespacho = @NroDespacho and CUITLogin = @CUITLogin", new { NroDespacho = NroDespacho, CUITLogin = CUITLogin }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the rows of Caratulas_a_bajar_Selrozo_Reporte whose procesada column is '0',
        /// oldest FechaOficializacion first, mapped onto DespachoPendienteAFIP objects.
        /// </summary>
        public static List<DespachoPendienteAFIP> SeleccionarProcesoSelrozoCorreccionItems()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Only NroDespacho and CUITLogin are selected, and CUITLogin is the same fixed
                // literal for every row, so all other properties of the returned objects keep
                // their defaults.
                return cn.Query<DespachoPendienteAFIP>("Select NroDespacho, '20000000001' as CUITLogin from Caratulas_a_bajar_Selrozo_Reporte where procesada = '0' order by FechaOficializacion asc").ToList();
            }
        }

        /// <summary>
        /// Adds a row for the dispatch number with its CUIT only when no row exists for that
        /// number; a second call with the same number, even under another CUIT, does nothing.
        /// </summary>
        public static void Insertar(DespachoPendienteAFIP DespachoPendiente)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // The existence check uses only NroDespacho, so CUIT plays no part in detecting
                // duplicates; the insert passes just number and CUIT, leaving dates and flags to
                // the procedure.
                if (cn.Query<DespachoPendienteAFIP>(@"SeleccionarDespachoPendienteAFIP", new { NroDespacho = DespachoPendiente.NroDespacho }, commandType: CommandType.StoredProcedure).ToList().Count == 0)
                    cn.Query(@"InsertarDespachoPendienteAFIP", new { NroDespacho = DespachoPendiente.NroDespacho, CUITLogin = DespachoPendiente.CUITLogin }, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Writes back all five consultation dates, five loaded flags and six finished flags for
        /// the row identified by NroDespacho; CUITLogin is not passed, so it cannot be changed
        /// here. Callers should start from a fully loaded object, since every listed field is sent
        /// as it stands, nulls included.
        /// </summary>
        public static void Actualizar(DespachoPendienteAFIP DespachoPendiente)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Query is used to run the procedure, so the call waits for it to complete before
                // the connection is disposed.
                cn.Query(@"ActualizarDespachoPendienteAFIP", new
                {
                    NroDespacho = DespachoPendiente.NroDespacho,
                    FechaConsultaCaratula = DespachoPendiente.FechaConsultaCaratula,
                    FechaConsultaItems = DespachoPendiente.FechaConsultaItems,
                    FechaConsultaEstados = DespachoPendiente.FechaConsultaEstados,
                    FechaConsultaBloqueos = DespachoPendiente.FechaConsultaBloqueos,
                    FechaConsultaLiquidaciones = DespachoPendiente.FechaConsultaLiquidaciones,
                    CaratulaCargada = DespachoPendiente.CaratulaCargada,
                    ItemsCargados = DespachoPendiente.ItemsCargados,
                    EstadosCargados = DespachoPendiente.EstadosCargados,
                    BloqueosCargados = DespachoPendiente.BloqueosCargados,
                    LiquidacionesCargadas = DespachoPendiente.LiquidacionesCargadas,
                    FinConsultaCaratula = DespachoPendiente.FinConsultaCaratula,
                    FinConsultaEstados = DespachoPendiente.FinConsultaEstados,
                    FinConsultaBloqueos = DespachoPendiente.FinConsultaBloqueos,
                    FinConsultaLiquidaciones = DespachoPendiente.FinConsultaLiquidaciones,
                    FinConsultaEstadosReintegros = DespachoPendiente.FinConsultaEstadosReintegros,
                    FinConsultaItems = DespachoPendiente.FinConsultaItems
                }, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Returns the rows chosen by the SeleccionarPendientesFechaVencimientoSuspensiva stored
        /// procedure; selection and column mapping happen there.
        /// </summary>
        public static List<DespachoPendienteAFIP> SeleccionarPendientesFechaVencimientoSuspensiva()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return cn.Query<DespachoPendienteAFIP>(@"SeleccionarPendientesFechaVencimientoSuspensiva", commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// The method name differs from the procedure it runs,
        /// SeleccionarPendientesActualizarMontoDevolucionReintegro; the procedure's columns map
        /// onto DespachoPendienteAFIP by name.
        /// </summary>
        public static List<DespachoPendienteAFIP> SeleccionarPendientesMontoDevolucionReintegro()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return cn.Query<DespachoPendienteAFIP>(@"SeleccionarPendientesActualizarMontoDevolucionReintegro", commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Runs a stored procedure and returns whatever rows it produces as DespachoPendienteAFIP
        /// objects; any changes it makes happen inside the procedure.
        /// </summary>
        public static List<DespachoPendienteAFIP> ActualizarPendientesConsultaEstadosMalMarcados()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return cn.Query<DespachoPendienteAFIP>(@"ActualizarPendientesConsultaEstadosMalMarcados", commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Same pattern as the estados variant, running the procedure for bloqueos and returning
        /// its result rows.
        /// </summary>
        public static List<DespachoPendienteAFIP> ActualizarPendientesConsultaBloqueosMalMarcados()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return cn.Query<DespachoPendienteAFIP>(@"ActualizarPendientesConsultaBloqueosMalMarcados", commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Returns the rows selected by the SeleccionarDespachosSinFactura stored procedure,
        /// buffered into a list before the connection closes.
        /// </summary>
        public static List<DespachoPendienteAFIP> SeleccionarDespachosSinFactura()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return cn.Query<DespachoPendienteAFIP>(@"SeleccionarDespachosSinFactura", commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Este metodo selecciona los despachos AFIP sin fecha de cumplido.
        /// </summary>
        /// <returns></returns>
        public static List<DespachoPendienteAFIP> SeleccionarDespachosSinFechaCumplido()
        {
            // The selection rule lives in the stored procedure; this method only maps and buffers
            // its rows.
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return cn.Query<DespachoPendienteAFIP>(@"SeleccionarDespachosSinFechaCumplido", commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Returns the rows selected by the SeleccionarDespachosDocumentosPendientes stored
        /// procedure, with an empty list when it returns none.
        /// </summary>
        public static List<DespachoPendienteAFIP> SeleccionarDespachosDocumentosPendientes()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return cn.Query<DespachoPendienteAFIP>(@"SeleccionarDespachosDocumentosPendientes", commandType: CommandType.StoredProcedure).ToList();
            }
        }
    }
}
