/*
 * Deletes every LanviTix_TPR row of one despacho through Dapper on a new SqlConnection, which the
 * using declaration disposes on return.
 */
using Dapper;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_TPR_DA
    {
        public static void EliminarPorDespacho(int DespachoID)
        {
            using var db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("delete from LanviTix_TPR where LanviTix_DDTID = @DespachoID", new { DespachoID });
        }
    }
}
