/*
 * Reads and writes dispatch process rows, which extend a general Proceso row under the same ID,
 * and reads and writes the Proceso dates that go with them. Every method opens its own
 * SqlConnection from ConnectionString.LanviTix() and runs Dapper queries or stored procedures on
 * it. Insertar creates the parent Proceso first when none exists with the given ID, and Modificar
 * updates both tables by that shared ID. Lookups by dispatch match the LanviTix_DDTID column.
 * Cancelling is done by inserting a cancel event, not by changing a row here.
 */
using Privenex.LanviTix.Datos.RensatixDA;
using Privenex.LanviTix.Modelo.RensatixModel;
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.Enum;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;


namespace Privenex.LanviTix.Datos.DA
{
    public static class ProcesoDespachoDA
    {
        /// <summary>
        /// Returns the rows the stored procedure yields for a dispatch and a set of states; either
        /// filter can be left null.
        /// </summary>
        public static List<ProcesoDespacho> Seleccionar(int? DespachoID = null, List<int> EstadosProcesoDespachoID = null)
        {
            string sEstadosProcesoDespachoID = null;
            // A null or empty list both send null, so the procedure receives no state filter; for
            // example, states 1 and 3 become the text "1,3".
            if (EstadosProcesoDespachoID != null && EstadosProcesoDespachoID.Count > 0)
            {
                sEstadosProcesoDespachoID = string.Join(",", EstadosProcesoDespachoID);
            }
            using IDbConnection dbRensatix = new SqlConnection(ConnectionString.LanviTix());
            return dbRensatix.Query<ProcesoDespacho>("ProcesoDespachoDA_Seleccionar", new
            {
                DespachoID,
                EstadosProcesoDespachoID = sEstadosProcesoDespachoID
            }, null, true, null, CommandType.StoredProcedure).ToList();
        }

        public static List<ProcesoDespacho> SeleccionarPrueba(int? DespachoID = null)
        {
            return null;
        }

        /// <summary>
        /// Marks every process of the dispatch as Finalizado, whatever its current state.
        /// </summary>
        public static void FinalizarProcesos(int DespachoID)
        {
            using (IDbConnection dbRensatix = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Selects by LanviTix_DDTID, the column the dispatch ID is stored in.
                List<ProcesoDespacho> ProcesosAuxiliares = dbRensatix.Query<ProcesoDespacho>(
                    "Select * from ProcesoDespacho where LanviTix_DDTID = @DespachoID", new {
                        DespachoID = DespachoID
                }).ToList();

                // Each row is updated by its own statement, so n matching processes cost one
                // select plus n updates; with no matches nothing is written.
                foreach (var ProcesoAux in ProcesosAuxiliares)
                {
                    dbRensatix.Query(
                    "Update ProcesoDespacho set EstadoProcesoDespachoID = @EstadoID where ID = @ID", new
                    {
                        ID = ProcesoAux.ID,
                        EstadoID = (int)EstadoProcesoDespachoEnum.Finalizado
                    });
                }
            }
        }

        /// <summary>
        /// Returns the ID under which the dispatch row was stored, which may differ from the ID
        /// passed in.
        /// </summary>
        public static int Insertar(ProcesoDespacho ProcesoDespacho)
        {
            using (IDbConnection dbRensatix = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The dispatch row shares its key with a Proceso row, so that parent is looked up
                // by the same ID first.
                int existeProceso = dbRensatix.Query<int>("select count(*) from Proceso where ID = @ID", new { ID = ProcesoDespacho.ID }).FirstOrDefault();
                int id = ProcesoDespacho.ID;

                // Only when no Proceso has this ID is one built from the dispatch's dates,
                // terminal and group; the ID that ProcesoDA.Insertar returns replaces the incoming
                // one. For example, an incoming ID of 0 with no Proceso 0 stores both rows under
                // the returned ID.
                if (existeProceso == 0)
                {
                    Proceso proceso = new Proceso();
                    proceso.FechaCreado = ProcesoDespacho.FechaCreado;
                    proceso.FechaUltimoEvento = ProcesoDespacho.FechaUltimoEvento;
                    proceso.Terminal = ProcesoDespacho.Terminal;
                    proceso.GrupoID = ProcesoDespacho.GrupoID;
                    id = ProcesoDA.Insertar(proceso);
                }

                dbRensatix.Query(
                    "Insert into ProcesoDespacho(ID,EstadoProcesoDespachoID,LanviTix_DDTID,TokenDespachanteID)" +
                    "values(@ID, @EstadoProcesoDespachoID,@LanviTix_DDTID,@TokenDespachanteID)", new
                    {
                        ID = id,
                        ProcesoDespacho.EstadoProcesoDespachoID,
                        ProcesoDespacho.LanviTix_DDTID,
                        ProcesoDespacho.TokenDespachanteID
                    });

                // The caller gets the ID actually used, which is needed when a new Proceso was
                // created.
                return id;
            }
        }

        /// <summary>
        /// Finds the newest process for a dispatch, judged by the highest ID; returns null when the
        /// dispatch has none.
        /// </summary>
        public static ProcesoDespacho SeleccionarUltimo(int DespachoID)
        {
            ProcesoDespacho ProcesoDespacho = new ProcesoDespacho();
            List<GarneRen.General.BaseDatos.FiltroWhere> filtroWheres = new List<GarneRen.General.BaseDatos.FiltroWhere>();
            ProcesoDespacho.LanviTix_DDTID = DespachoID;
            // The filter names only the column; the value it is compared with is the DespachoID
            // set on the entity passed next to it.
            filtroWheres.Add(new GarneRen.General.BaseDatos.FiltroWhere() { NombreColumna = "LanviTix_DDTID", TipoComparacion = GarneRen.General.BaseDatos.TipoComparacionFiltroWhereEnum.IgualQue});
            GarneRen.General.BaseDatos.OrderBy orderBy = new GarneRen.General.BaseDatos.OrderBy();
            orderBy.NombreColumna = "ID";
            orderBy.Tipo = GarneRen.General.BaseDatos.TIpoOrderByEnum.DESC;
            return SqlUtils.Seleccionar<ProcesoDespacho>(ProcesoDespacho, ConnectionString.LanviTix(), filtroWheres, 1, orderBy).FirstOrDefault();
        }

        /// <summary>
        /// Writes the state, dispatch and token columns, then copies FechaUltimoEvento onto the
        /// parent Proceso with the same ID.
        /// </summary>
        public static void Modificar(ProcesoDespacho ProcesoDespacho)
        {
            using (IDbConnection dbRensatix = new SqlConnection(ConnectionString.LanviTix()))
            {
                dbRensatix.Query(
                    "update ProcesoDespacho set EstadoProcesoDespachoID = @EstadoProcesoDespachoID, LanviTix_DDTID = @LanviTix_DDTID,TokenDespachanteID = @TokenDespachanteID  where ID = @ID", new
                    {
                        ProcesoDespacho.ID,
                        ProcesoDespacho.EstadoProcesoDespachoID,
                        ProcesoDespacho.LanviTix_DDTID,
                        ProcesoDespacho.TokenDespachanteID                         
                    });

                dbRensatix.Query(
                    "update Proceso set FechaUltimoEvento = @FechaUltimoEvento where ID = @ID", new
                    {
                        ProcesoDespacho.ID,
                        ProcesoDespacho.FechaUltimoEvento
                    });
            }
        }

        public static void Eliminar(int DespachoID)
        {
            using IDbConnection dbRensatix = new SqlConnection(ConnectionString.LanviTix());
            dbRensatix.Query("ProcesoDespachoDA_EliminarPorDespacho", new
            {
                DespachoID
            }, null, true, null, CommandType.StoredProcedure).FirstOrDefault();

        }
        /// <summary>
        /// Returns when the newest event of the dispatch's process was inserted, or null when the
        /// dispatch has no process or that process has no events.
        /// </summary>
        public static DateTime? ObtenerFechaUltimoEvento(int DespachoID)
        {
            // Seleccionar is called with no state filter, and the first row it returns is the one
            // used.
            var proceso = Seleccionar(DespachoID).FirstOrDefault();
            using (var rensatixContext = new LanviTixContext())
            {
                if (proceso != null)
                {
                    // The event with the highest ID counts as the latest.
                    var eventoPendiente = RensatixDA.EventsDA.SeleccionarPorProcesoID(proceso.ID).OrderByDescending(E => E.ID).FirstOrDefault();
                    return eventoPendiente?.Inserted;
                }
                return null;
            }
        }

        /// <summary>
        /// Records the cancellation as an event built from the source, the process's terminal and
        /// its ID; the dispatch row's state is not changed here.
        /// </summary>
        public static void CancelarProceso(ProcesoDespacho Proceso, int Source)
        {
            Events eventCancelar = EventsUtils.GenerarEventsCancelar(Source, Proceso.Terminal, Proceso.ID);
            EventsDA.Insertar(eventCancelar);
        }
    }
}
