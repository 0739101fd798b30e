/*
 * Inserts LanviTix_DHA rows through SqlUtils and deletes every row of one despacho by matching
 * LanviTix_DDTID.
 */
using System.Data;
using System.Data.SqlClient;
using Dapper;
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_DiasNoHabiles_DHA_DA
    {
        public static void Insertar(LanviTix_DHA Rensatix_DHA)
        {
            SqlUtils.Insertar(Rensatix_DHA, ConnectionString.LanviTix());
        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // A despacho with no matching rows deletes nothing and raises no error.
            db.Query("delete from LanviTix_DHA where LanviTix_DDTID = @DespachoID",
                new { DespachoID });
        }
    }
}
