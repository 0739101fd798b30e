/*
 * Stores the LanviTix_IEXTS rows of a despacho. A stored procedure reads them, SqlUtils inserts
 * and updates them, and inline SQL deletes all of a despacho's rows or rewrites their REF. Each
 * call opens and disposes its own connection.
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
    public static class Despacho_IEXTS_DA
    {
        public static List<LanviTix_IEXTS> Seleccionar(int? DespachoID = null)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // DespachoID is sent even when null; the procedure decides how that filters.
            return db.Query<LanviTix_IEXTS>("Despacho_IEXTS_DA_Seleccionar",
                new { DespachoID },
                commandType: CommandType.StoredProcedure).ToList();
        }


        public static void Insertar(LanviTix_IEXTS Rensatix_IEXTS)
        {
            SqlUtils.Insertar(Rensatix_IEXTS, ConnectionString.LanviTix());
        }

        public static void Modificar(LanviTix_IEXTS IEXTS)
        {
            SqlUtils.Modificar(IEXTS, ConnectionString.LanviTix());
        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("delete from LanviTix_IEXTS where LanviTix_DDTID = @DespachoID",
                new { DespachoID });
        }

        public static void ActualizarReferencia(string Referencia, int LanviTix_DDTID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // Every row of the despacho gets the same REF value; if the despacho has no rows,
            // nothing changes.
            db.Query("update LanviTix_IEXTS set REF = @Referencia where LanviTix_DDTID = @LanviTix_DDTID",
                new { LanviTix_DDTID, Referencia });
        }
    }
}
