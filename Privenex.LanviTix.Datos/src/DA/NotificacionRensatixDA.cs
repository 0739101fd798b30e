/*
 * Reads and writes NotificacionRensatix rows, the messages tied to a history action. The per-CUIT
 * methods first find, for each CUIT, the newest finished and not-cancelled action on a dispatch of
 * that party, and then return that action's notifications marked for the party.
 * SeleccionarPorDespachantes instead returns the notifications of every action on the agents'
 * dispatches, without those filters.
 */
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    public static class NotificacionRensatixDA
    {
        public static void Insertar(NotificacionRensatix NotificacionRensatix)
        {
            SqlUtils.Insertar(NotificacionRensatix, ConnectionString.LanviTix());
        }

        public static List<NotificacionRensatix> Seleccionar(int HistorialAccionesID)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                return connection.Query<NotificacionRensatix>("select * from NotificacionRensatix where HistorialAccionesID = @HistorialAccionesID", new { HistorialAccionesID }).ToList();
            }
        }

        public static List<NotificacionRensatix> SeleccionarPorDespachante(List<string> CuitsDespachante)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                List<NotificacionRensatix> Notificaciones = new List<NotificacionRensatix>();

                // All CUITs share one open connection, with two queries per CUIT. A CUIT with no
                // finished, non-cancelled action adds nothing. A CUIT listed twice adds its
                // notifications twice.
                foreach (string CuitDespachante in CuitsDespachante)
                {
                    // The newest action is chosen by highest ID, across all dispatches of that
                    // agent, and only one is kept.
                    HistorialAcciones Historial = connection.Query<HistorialAcciones>("Select top 1 HistorialAcciones.* from HistorialAcciones join LanviTix_DDT on LanviTix_DDT.ID = LanviTix_DDTID where LanviTix_DDT.CDDTAGR = @CuitDespachante and HistorialAcciones.Cancelado = 0 and HistorialAcciones.FechaFin is not null order by HistorialAcciones.ID desc", new { CuitDespachante }).FirstOrDefault();

                    if (Historial != null)
                    {
                        Notificaciones.AddRange(connection.Query<NotificacionRensatix>("Select * from NotificacionRensatix where HistorialAccionesID = @HistorialAccionesID and CorrespondeDespachante = 1", new { HistorialAccionesID = Historial.ID }).ToList());
                    }
                }

                return Notificaciones;
            }
        }

        public static List<NotificacionRensatix> SeleccionarPorImpoExpo(List<string> CuitsImpoExpo)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                List<NotificacionRensatix> Notificaciones = new List<NotificacionRensatix>();

                // This works like SeleccionarPorDespachante, but matches the importer or exporter
                // CUIT in NDDTIMMIOE and keeps notifications with CorrespondeImpoExpo set.
                foreach (string CuitImpoExpo in CuitsImpoExpo)
                {
                    HistorialAcciones Historial = connection.Query<HistorialAcciones>("Select top 1 HistorialAcciones.* from HistorialAcciones join LanviTix_DDT on LanviTix_DDT.ID = LanviTix_DDTID where LanviTix_DDT.NDDTIMMIOE = @CuitImpoExpo and HistorialAcciones.Cancelado = 0 and HistorialAcciones.FechaFin is not null order by HistorialAcciones.ID desc", new { CuitImpoExpo }).FirstOrDefault();

                    if (Historial != null)
                    {
                        // Only the listed columns are read, and DISTINCT folds rows that repeat
                        // them. Any other NotificacionRensatix properties stay at their defaults.
                        Notificaciones.AddRange(connection.Query<NotificacionRensatix>("Select distinct NotificacionRensatix.Mensaje,NotificacionRensatix.HistorialAccionesID,NotificacionRensatix.Hash,NotificacionRensatix.CorrespondeDespachante,NotificacionRensatix.CorrespondeImpoExpo from NotificacionRensatix where HistorialAccionesID = @HistorialAccionesID and CorrespondeImpoExpo = 1", new { HistorialAccionesID = Historial.ID }).ToList());
                    }
                }

                return Notificaciones;
            }
        }

        public static List<NotificacionRensatix> SeleccionarPorDespachantes(List<string> CuitsDespachantes)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Unlike the per-CUIT methods, this one does not filter on Cancelado, FechaFin or
                // CorrespondeDespachante. The list is turned into an array so Dapper expands it
                // for the IN clause, and a null list throws before any query runs.
                return connection.Query<NotificacionRensatix>("select NotificacionRensatix.* from NotificacionRensatix join HistorialAcciones on HistorialAcciones.ID = HistorialAccionesID join LanviTix_DDT on LanviTix_DDT.ID = LanviTix_DDTID where LanviTix_DDT.CDDTAGR in @CuitsDespachantes", new { CuitsDespachantes = CuitsDespachantes.ToArray() }).ToList();
            }
        }
    }
}
