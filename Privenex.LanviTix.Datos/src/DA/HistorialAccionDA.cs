/*
 * Stores and reads HistorialAcciones rows, the actions recorded against a dispatch, through
 * SqlUtils and Dapper. SeleccionarUltimo builds on Seleccionar and can attach the action's answers
 * from HistorialAccionesRespuestasDA.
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
    public static class HistorialAccionDA
    {
        public static HistorialAcciones SeleccionarPorID(int HistorialAccionesID)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                return connection.Query<HistorialAcciones>("Select * from HistorialAcciones where ID = @ID", new { ID = HistorialAccionesID }).FirstOrDefault();
            }
        }

        public static List<HistorialAcciones> Seleccionar(int DespachoID)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                return connection.Query<HistorialAcciones>("Select * from HistorialAcciones where LanviTix_DDTID = @DespachoID", new { DespachoID }).ToList();
            }
        }

        public static HistorialAcciones SeleccionarUltimo(int DespachoID, bool? IncluirRespuestas = null)
        {
            HistorialAcciones historial = null;

            using (IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The latest action is the one with the highest ID; the ordering is done in memory
                // after all of the dispatch's actions are loaded. With no actions the result is
                // null and no answers are fetched.
                historial = Seleccionar(DespachoID).OrderByDescending(H => H.ID).FirstOrDefault();

                // Answers are loaded only for an explicit true; null counts as false.
                if (historial != null && IncluirRespuestas == true)
                {
                    historial.Respuestas = HistorialAccionesRespuestasDA.Seleccionar(historial.ID);
                }
            }

            return historial;
        }

        public static int Insertar(HistorialAcciones Historial)
        {
            // The int from SqlUtils.Insertar is handed back to the caller unchanged.
            return SqlUtils.Insertar(Historial, ConnectionString.LanviTix());
        }

        public static void Modificar(HistorialAcciones Historial)
        {
            SqlUtils.Modificar(Historial, ConnectionString.LanviTix());
        }
    }
}
