/*
 * Inserts LanviTix_LQA rows via SqlUtils and deletes every row of one despacho with an inline
 * delete on LanviTix_DDTID, on a connection opened per call.
 */
using System.Data;
using System.Data.SqlClient;
using Dapper;
using GarneRen.General.BaseDatos.SQL;
using Privenex.LanviTix.Modelo.Model;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Item_Liquidacion_LQA_DA
    {
        public static void Insertar(LanviTix_LQA Rensatix_LQA)
        {
            SqlUtils.Insertar(Rensatix_LQA, ConnectionString.LanviTix());
        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("delete from LanviTix_LQA where LanviTix_DDTID = @DespachoID", new { DespachoID });
        }

    }
}
