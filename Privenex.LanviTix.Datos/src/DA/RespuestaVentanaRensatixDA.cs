/*
 * Loads, saves and deletes the answers given in Rensatix windows. Seleccionar runs a stored
 * procedure with optional filters and then fills each answer's related button, option and window
 * through their own data classes. Insert and update are handed to the generic SqlUtils helpers,
 * while the last-item lookup and delete run their own commands.
 */
using Privenex.LanviTix.Datos.RensatixDA;
using Privenex.LanviTix.Modelo.RensatixModel;
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    public static class RespuestaVentanaRensatixDA
    {
        /// <summary>
        /// Every filter is optional; the three Incluir flags choose which related objects are
        /// loaded after the main query.
        /// </summary>
        public static List<RespuestaVentanaRensatix> Seleccionar(int? ID = null, int? PerfilID = null, string HashVentana = null, int? VentanaRensatixID = null, int? HistorialAccionesID = null, bool? IncluirBotonVentanaRensatix = null, bool? IncluirOpcionVentanaRensatix = null, bool? IncluirVentanaRensatix = null)
        {
            List<RespuestaVentanaRensatix> Respuestas = new List<RespuestaVentanaRensatix>();
            using (var dbRensatix = new SqlConnection(ConnectionString.LanviTix()))
            {
                Respuestas = dbRensatix.Query<RespuestaVentanaRensatix>("RespuestaVentanaRensatixDA_Seleccionar", new
                {
                    ID,
                    PerfilID,
                    HashVentana,
                    VentanaRensatixID,
                    HistorialAccionesID
                }, null, true, null, CommandType.StoredProcedure).ToList();
            }

            // The connection is already closed here; each related object is fetched by a separate
            // call, so n answers can cost up to 3n extra lookups.
            foreach (var Respuesta in Respuestas)
            {
                // Only an explicit false skips a lookup; null and true both load it.
                if (IncluirBotonVentanaRensatix != false)
                {
                    // Button and option lookups run only when the answer holds their ID; the
                    // window lookup below runs whenever it is included.
                    if (Respuesta.BotonVentanaRensatixID != null)
                        Respuesta.BotonVentanaRensatix = BotonVentanaRensatixDA.Seleccionar(Respuesta.BotonVentanaRensatixID).FirstOrDefault();
                }
                if (IncluirOpcionVentanaRensatix != false)
                {
                    if (Respuesta.OpcionVentanaRensatixID != null)
                        Respuesta.OpcionVentanaRensatix = OpcionVentanaRensatixDA.Seleccionar(Respuesta.OpcionVentanaRensatixID).FirstOrDefault();
                }
                if (IncluirVentanaRensatix != false)
                {
                    Respuesta.VentanaRensatix = VentanaRensatixDA.Seleccionar(Respuesta.VentanaRensatixID).FirstOrDefault();
                }
            }

            return Respuestas;
        }

        /// <summary>
        /// Returns the int that SqlUtils.Insertar gives back for the new row.
        /// </summary>
        public static int Insertar(RespuestaVentanaRensatix Respuesta)
        {
            return SqlUtils.Insertar(Respuesta, ConnectionString.LanviTix());
        }

        public static void Modificar(RespuestaVentanaRensatix Respuesta)
        {
            SqlUtils.Modificar(Respuesta, ConnectionString.LanviTix());
        }

        /// <summary>
        /// Returns null when the stored procedure yields no rows, since FirstOrDefault on int?
        /// gives null.
        /// </summary>
        public static int? ObtenerUltimoItem(int DespachoID)
        {
            using IDbConnection dbRensatix = new SqlConnection(ConnectionString.LanviTix());
            return dbRensatix.Query<int?>("RespuestaVentanaRensatixDA_ObtenerUltimoItem", new
            {
                DespachoID
            }, null, true, null, CommandType.StoredProcedure).FirstOrDefault();
        }

        /// <summary>
        /// Deletes by primary key; an ID with no row deletes nothing and raises no error.
        /// </summary>
        public static void Eliminar(int RespuestaVentanaRensatixID)
        {
            using (var dbRensatix = new SqlConnection(ConnectionString.LanviTix()))
            {
                dbRensatix.Query(
                    "delete from RespuestaVentanaRensatix where ID = @ID", new
                    {
                        ID = RespuestaVentanaRensatixID
                    });
            }
        }
    }
}
