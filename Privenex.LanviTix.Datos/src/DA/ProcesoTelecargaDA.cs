/*
 * Reads and writes download process rows, which use the same ID as their Proceso row. Selection
 * goes through a stored procedure with an optional list of states. Updates change the state in
 * this table and FechaUltimoEvento in the Proceso table, each on its own connection.
 */
using Privenex.LanviTix.Modelo.Model;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;


namespace Privenex.LanviTix.Datos.DA
{
    public static class ProcesoTelecargaDA
    {
        /// <summary>
        /// A null or empty list sends null, so no state filter is applied; otherwise the IDs are
        /// sent as one comma-separated text, such as "2,5".
        /// </summary>
        public static List<ProcesoTelecarga> Seleccionar(List<int> EstadosProcesoTelecargaID = null)
        {
            string sEstadosProcesoTelecargaID = null;
            if (EstadosProcesoTelecargaID != null && EstadosProcesoTelecargaID.Count > 0)
            {
                sEstadosProcesoTelecargaID = string.Join(",", EstadosProcesoTelecargaID);
            }
            using IDbConnection dbRensatix = new SqlConnection(ConnectionString.LanviTix());
            return dbRensatix.Query<ProcesoTelecarga>("ProcesoTelecargaDA_Seleccionar", new
            {
                EstadosProcesoTelecargaID = sEstadosProcesoTelecargaID
            }, null, true, null, CommandType.StoredProcedure).ToList();
        }

        /// <summary>
        /// The row is written under the ID it carries, and no Proceso row is created here, unlike
        /// the dispatch insert.
        /// </summary>
        public static void Insertar(ProcesoTelecarga ProcesoTelecarga)
        {
            using (IDbConnection dbRensatix = new SqlConnection(ConnectionString.LanviTix()))
            {
                dbRensatix.Query(
                    "Insert into ProcesoTelecarga(ID,EstadoProcesoTelecargaID)" +
                    "values(@ID, @EstadoProcesoTelecargaID)", new
                    {
                        ProcesoTelecarga.ID,
                        ProcesoTelecarga.EstadoProcesoTelecargaID

                    });
            }
        }

        /// <summary>
        /// Both updates are keyed by the same ID: the state goes into ProcesoTelecarga and the last
        /// event date into the matching Proceso.
        /// </summary>
        public static void Modificar(ProcesoTelecarga ProcesoTelecarga)
        {
            using (IDbConnection dbRensatix = new SqlConnection(ConnectionString.LanviTix()))
            {
                dbRensatix.Query(
                    "update ProcesoTelecarga set EstadoProcesoTelecargaID = @EstadoProcesoTelecargaID where ID = @ID", new
                    {
                        ProcesoTelecarga.ID,
                        ProcesoTelecarga.EstadoProcesoTelecargaID
                    });

                dbRensatix.Query(
                    "update Proceso set FechaUltimoEvento = @FechaUltimoEvento where ID = @ID", new
                    {
                        ProcesoTelecarga.ID,
                        ProcesoTelecarga.FechaUltimoEvento
                    });
            }
        }
    }
}
