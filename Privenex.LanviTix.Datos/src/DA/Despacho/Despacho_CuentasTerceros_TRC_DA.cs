/*
 * Reads, inserts and deletes LanviTix_TRC rows over the LanviTix connection string. Reads run
 * through Dapper on a connection opened and disposed in each call, while inserts and deletes pass
 * the whole entity to SqlUtils.
 */
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_CuentasTerceros_TRC_DA
    {
        public static List<LanviTix_TRC> Seleccionar(int? ID = null, int? DespachoID = null)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // A null argument turns its filter off: with no arguments every row comes back, and
            // with both set only the matching ID within that despacho.
            return db.Query<LanviTix_TRC>("Select * from LanviTix_TRC where (@ID is null or ID = @ID) and (@DespachoID is null or LanviTix_DDTID = @DespachoID)",
                new { ID, DespachoID }).ToList();
        }

        public static void Insertar(LanviTix_TRC LanviTix_TRC)
        {
            SqlUtils.Insertar(LanviTix_TRC, ConnectionString.LanviTix());
        }

        public static void Eliminar(LanviTix_TRC LanviTix_TRC)
        {
            SqlUtils.Eliminar(LanviTix_TRC, ConnectionString.LanviTix());
        }
    }

}
