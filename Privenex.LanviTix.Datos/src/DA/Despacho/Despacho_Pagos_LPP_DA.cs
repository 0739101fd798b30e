/*
 * Inserts LanviTix_LPP rows via SqlUtils and deletes every row of one despacho with an inline
 * delete on LanviTix_DDTID, on a connection opened per call.
 */
using System.Data;
using System.Data.SqlClient;
using Dapper;
using GarneRen.General.BaseDatos.SQL;
using Privenex.LanviTix.Modelo.Model;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_Pagos_LPP_DA
    {
        public static void Insertar(LanviTix_LPP Rensatix_LPP)
        {
            SqlUtils.Insertar(Rensatix_LPP, ConnectionString.LanviTix());
        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("delete from LanviTix_LPP where LanviTix_DDTID = @DespachoID", new { DespachoID });
        }

    }
}
