/*
 * Handles LanviTix_ART item rows. Stored procedures select and delete them, SqlUtils inserts and
 * updates them, and CantidadItems counts a despacho's items with inline SQL. Each method opens and
 * disposes its own connection.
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
    public static class Item_ART_DA
    {
        public static List<LanviTix_ART> Seleccionar(int? ID = null, int? LanviTix_DDTID = null)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // ID and despacho go to the procedure as named parameters even when null; the
            // procedure applies the filtering.
            return db.Query<LanviTix_ART>("Item_ART_DA_Seleccionar",
                new { ID, LanviTix_DDTID },
                commandType: CommandType.StoredProcedure).ToList();
        }

        public static void Insertar(LanviTix_ART LanviTix_ART)
        {
            SqlUtils.Insertar(LanviTix_ART, ConnectionString.LanviTix());
        }

        public static void Eliminar(List<int> ID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // The IDs go to the procedure as a single comma-separated string, so [3, 8, 12]
            // arrives as '3,8,12'.
            db.Query("Item_ART_DA_Eliminar",
                new { ID = string.Join(",", ID) },
                commandType: CommandType.StoredProcedure);
        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("Item_ART_DA_EliminarPorDespacho",
                new { DespachoID },
                commandType: CommandType.StoredProcedure);
        }

        public static int CantidadItems(int DespachoID)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // count(*) always returns one row, so a despacho with no items yields 0.
                return db.Query<int>("select count(*) from LanviTix_ART where LanviTix_DDTID = @DespachoID", new { DespachoID }).FirstOrDefault();

            }
        }

        public static void Modificar(LanviTix_ART ART)
        {
            SqlUtils.Modificar(ART, ConnectionString.LanviTix());
        }
    }
}
