/*
 * Reads and writes the answers stored for a history action. Seleccionar returns the answer rows
 * with their RespuestaVentanaRensatix loaded one by one, while SeleccionarRespuestasItems returns
 * a flattened view built by joins.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.View;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    public static class HistorialAccionesRespuestasDA
    {
        public static List<HistorialAccionesRespuestas> Seleccionar(int HistorialAccionesID)
        {
            List<HistorialAccionesRespuestas> respuestas;

            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                respuestas = connection.Query<HistorialAccionesRespuestas>("Select * from HistorialAccionesRespuestas where HistorialAccionesID = @HistorialAccionesID", new { HistorialAccionesID }).ToList();
            }

            // This makes one extra query per answer. If no window answer matches,
            // RespuestaVentanaRensatix stays null.
            foreach (HistorialAccionesRespuestas respuesta in respuestas)
            {
                respuesta.RespuestaVentanaRensatix = RespuestaVentanaRensatixDA.Seleccionar(respuesta.RespuestaVentanaRensatixID).FirstOrDefault();
            }

            return respuestas;
        }

        public static void Insertar(HistorialAccionesRespuestas HistorialRespuesta)
        {
            SqlUtils.Insertar(HistorialRespuesta, ConnectionString.LanviTix());
        }

        /// <summary>
        /// Inner joins drop any answer whose window answer or window has no matching row. The
        /// answer ID is aliased to RespuestaID so it maps onto the view's property.
        /// </summary>
        public static List<RespuestaItemView> SeleccionarRespuestasItems(int HistorialAccionesID)
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The unqualified VentanaRensatixID and RespuestaVentanaRensatixID columns must each be
                // found in only one joined table, or SQL Server rejects the query as ambiguous.
                return connection.Query<RespuestaItemView>("select RespuestaVentanaRensatix.ID as RespuestaID,RespuestaVentanaRensatix.Item, VentanaRensatix.Titulo, VentanaRensatix.TipoVentanaRensatixID from HistorialAccionesRespuestas join RespuestaVentanaRensatix on RespuestaVentanaRensatix.ID = RespuestaVentanaRensatixID join VentanaRensatix on VentanaRensatix.ID = VentanaRensatixID where HistorialAccionesID = @HistorialAccionesID", new { HistorialAccionesID }).ToList();
            }
        }
    }
}
