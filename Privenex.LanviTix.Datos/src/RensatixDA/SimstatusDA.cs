/*
 * Reads and updates SimStatus terminal rows in the Robot database and picks a free terminal for a
 * new job. ObtenerTerminalIDDisponible loads the group's terminals of ping type 1 from the Robot
 * database, reads busy terminal IDs from the process tables in the LanviTix database, may narrow
 * the list to terminals logged in with a given holder CUIT and Aduana, and returns the first free
 * one by oldest LastPing. For group 100 it also limits how many active jobs one despachante may
 * hold.
 */
using Privenex.LanviTix.Modelo.RensatixModel;
using GarneRen.General;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.RensatixDA
{
    public static class SimstatusDA
    {
        public static SimStatus SeleccionarPorTerminal(long Terminal)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Null when no row has that terminal ID.
                return conn.Query<SimStatus>("Select * from SimStatus where IdTerminal = @Terminal", new { Terminal = Terminal }).FirstOrDefault();
            }
        }

        public static void Modificar(SimStatus SimStatus)
        {
            SqlUtils.Modificar(SimStatus, ConnectionString.Robot());
        }

        /// <summary>
        /// Returns terminals of group 1 and ping type 1 whose FechaTelecarga is null or earlier
        /// than today at midnight. Run at 15:00, a FechaTelecarga of 23:59 the day before qualifies
        /// and one of 08:00 the same day does not.
        /// </summary>
        public static List<SimStatus> ObtenerTerminalesPendientesTelecarga()
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // FechaHoy is sent as a date parameter holding today at midnight, so the
                // comparison with FechaTelecarga does not depend on the session's date format.
                return conn.Query<SimStatus>("Select * from SimStatus where IdPingType = 1 and IdGrupo = 1 and (FechaTelecarga is null or FechaTelecarga < @FechaHoy)", new { FechaHoy = DateTime.Now.Date }).ToList();

            }
        }

        public static long? ObtenerTerminalIDDisponible(int GrupoID, string CuitDespachante, int CantidadMariasPorDespachante, string LoginTitular_CUIT = null, string LoginTitular_Aduana = null)
        {
            List<SimStatus> Lista = new List<SimStatus>();
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Ordered by LastPing ascending, so the terminal pinged longest ago is tried
                // first.
                Lista = conn.Query<SimStatus>("Select * from SimStatus where IdGrupo = @GrupoID and IdPingType = 1 order by LastPing asc", new { GrupoID = GrupoID }).ToList();
            }

            if (Lista.Count > 0)
            {


                List<long> ListaTerminalesOcupadas = new List<long>();
                using (SqlConnection conn = new SqlConnection(ConnectionString.LanviTix()))
                {
                    // A terminal is busy while any of its ProcesoArchivoDespacho rows has a state
                    // other than 1014, or any of its ProcesoDespacho rows has a state other than
                    // 4. Busy terminals are read from the LanviTix database, not the
                    // Robot one.
                    ListaTerminalesOcupadas.AddRange(conn.Query<long>("select distinct Proceso.Terminal from ProcesoArchivoDespacho join Proceso on Proceso.ID = ProcesoArchivoDespacho.ID where EstadoProcesoArchivoDespachoID <> @EstadoProcesoArchivoDespachoID", new { EstadoProcesoArchivoDespachoID = 1014 }).ToList());
                    // A terminal can appear in both busy lists; duplicates do no harm, since the
                    // list is only searched with Any.
                    ListaTerminalesOcupadas.AddRange(conn.Query<long>("select distinct Proceso.Terminal from ProcesoDespacho join Proceso on Proceso.ID = ProcesoDespacho.ID where EstadoProcesoDespachoID <> @EstadoProcesoDespachoID", new { EstadoProcesoDespachoID = 4 }).ToList());
                }

                // Both holder values must be given for the filter to apply. If no terminal matches
                // them, the whole group list is kept, so the holder acts as a preference rather
                // than a requirement.
                if ((LoginTitular_CUIT != null) && (LoginTitular_Aduana != null))
                {
                    List<SimStatus> ListaTerminalesFiltradas = Lista.Where(T => (T.LoginTitular_CUIT == LoginTitular_CUIT) && (T.LoginTitular_Aduana == LoginTitular_Aduana)).ToList();

                    if (ListaTerminalesFiltradas.Count > 0)
                    {
                        Lista = ListaTerminalesFiltradas;
                    }
                }

                bool HayTerminalesDisponibles = false;
                // Walks the terminals in LastPing order and stops at the first one that is not
                // busy.
                foreach (SimStatus Terminal in Lista)
                {
                    if (!(ListaTerminalesOcupadas.Any(T => T == Terminal.IdTerminal)))
                    {
                        HayTerminalesDisponibles = true;
                        // Group 100 adds a quota per despachante: it counts that despachante's
                        // active ProcesoDespacho rows (state not 4, matched on CDDTAGR) plus
                        // active ProcesoArchivoDespacho rows (state not 1014, matched on
                        // CuitDespachante). With a quota of 3 and 2 active jobs this terminal is
                        // returned; with 3 active jobs null is returned at once, without trying
                        // other free terminals, because the count does not depend on the terminal.
                        if (GrupoID == 100)
                        {
                            using (SqlConnection conn = new SqlConnection(ConnectionString.LanviTix()))
                            {
                                int CantTerminalesUsadasPorCliente = conn.Query<int>("select count(*) from ProcesoDespacho join Proceso on Proceso.ID = ProcesoDespacho.ID join LanviTix_DDT on LanviTix_DDT.ID = ProcesoDespacho.LanviTix_DDTID where CDDTAGR = @CuitDespachante and ProcesoDespacho.EstadoProcesoDespachoID <> @EstadoProcesoDespachoID", new { CuitDespachante = CuitDespachante, EstadoProcesoDespachoID = 4 }).FirstOrDefault();
                                CantTerminalesUsadasPorCliente += conn.Query<int>("select count(*) from ProcesoArchivoDespacho join Proceso on Proceso.ID = ProcesoArchivoDespacho.ID join ArchivoDespacho on ArchivoDespacho.ID = ProcesoArchivoDespacho.ArchivoDespachoID where  ArchivoDespacho.CuitDespachante = @CuitDespachante and ProcesoArchivoDespacho.EstadoProcesoArchivoDespachoID <> @EstadoProcesoArchivoDespachoID", new { CuitDespachante = CuitDespachante, EstadoProcesoArchivoDespachoID = 1014 }).FirstOrDefault();

                                if (CantTerminalesUsadasPorCliente < CantidadMariasPorDespachante)
                                {
                                    return Terminal.IdTerminal;
                                }
                                else
                                {

                                    return null;
                                }
                            }
                        }
                        // Groups other than 100 take the first free terminal with no quota.
                        return Terminal.IdTerminal;
                    }
                }
                // Reached only when every terminal in the list is busy, since a free one returns
                // from inside the loop.
                if (!HayTerminalesDisponibles)
                {
                    LogsUtils.Loguear("No hay terminales disponibles. GrupoID: " + GrupoID + ". CuitDespachante: " + CuitDespachante + ". CantidadMariasPorDespachante: " + CantidadMariasPorDespachante, TipoLogEnum.ERROR);
                }
            }
            else
            {
                // An empty group is logged as an error only for group 100; other groups return
                // null without a log entry.
                if (GrupoID == 100)
                {
                    LogsUtils.Loguear("No hay terminales disponibles. GrupoID: " + GrupoID + ". CuitDespachante: " + CuitDespachante + ". CantidadMariasPorDespachante: " + CantidadMariasPorDespachante, TipoLogEnum.ERROR);
                }
            }



            // Null means no terminal could be assigned: the group is empty, every terminal is
            // busy, or the group 100 quota is reached.
            return null;
        }
    }
}
