/*
 * Inserts LanviTix_LIT rows via SqlUtils and deletes every row of one despacho with an inline
 * delete on LanviTix_DDTID, on a connection opened per call.
 */
using System.Data;
using System.Data.SqlClient;
using Dapper;
using GarneRen.General.BaseDatos.SQL;
using Privenex.LanviTix.Modelo.Model;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_LiquidacionTotal_LIT_DA
    {
        public static void Insertar(LanviTix_LIT Rensatix_LIT)
        {
            SqlUtils.Insertar(Rensatix_LIT, ConnectionString.LanviTix());
        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("delete from LanviTix_LIT where LanviTix_DDTID = @DespachoID", new { DespachoID });
        }

    }
}
