/*
 * Inserts LanviTix_DCN rows through SqlUtils.Insertar and deletes all LanviTix_DCN rows whose
 * LanviTix_DDTID equals a given ID. Each call runs on its own connection, outside any transaction.
 */
using Privenex.LanviTix.Datos;
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_Cancelaciones_DCN_DA
    {
        public static void Insertar(LanviTix_DCN Rensatix_DCN)
        {
            SqlUtils.Insertar(Rensatix_DCN, ConnectionString.LanviTix());
        }
        /// <summary>
        /// Deleting for an ID that has no rows is not an error.
        /// </summary>
        public static void EliminarPorDespacho(int DespachoID)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString.LanviTix()))
            {
                conn.Query("delete from LanviTix_DCN where LanviTix_DDTID = @DespachoID",
                    new { DespachoID });
            }
        }
    }
}
