/*
 * Inserts LanviTix_IMP rows via SqlUtils and removes every row of a despacho with an inline delete
 * on LanviTix_DDTID, opening a new connection per call.
 */
using System.Data;
using System.Data.SqlClient;
using Dapper;
using GarneRen.General.BaseDatos.SQL;
using Privenex.LanviTix.Modelo.Model;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_Impresion_IMP_DA
    {
        public static void Insertar(LanviTix_IMP Rensatix_IMP)
        {
            SqlUtils.Insertar(Rensatix_IMP, ConnectionString.LanviTix());
        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("delete from LanviTix_IMP where LanviTix_DDTID = @DespachoID", new { DespachoID });
        }

    }
}
