/*
 * Manages the LanviTix_CPL rows of a despacho. A stored procedure reads them, SqlUtils inserts and
 * updates them, and inline SQL deletes them by ID list, by despacho, or only the SIMI entries of a
 * despacho.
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
    public static class Despacho_InformacionComplementaria_CPL_DA
    {
        public static List<LanviTix_CPL> Seleccionar(int? ID = null, string NroItem = null, int? LanviTix_DDTID = null)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // ID, despacho and item number go to the procedure as named parameters, nulls
            // included.
            return db.Query<LanviTix_CPL>("Despacho_InformacionComplementaria_CPL_DA_Seleccionar",
                new { ID, LanviTix_DDTID, NroItem },
                commandType: CommandType.StoredProcedure).ToList();
        }

        public static void Insertar(LanviTix_CPL Rensatix_CPL)
        {
            // This is the only insert in these classes that passes IdentityInsert: true to
            // SqlUtils.
            SqlUtils.Insertar(Rensatix_CPL, ConnectionString.LanviTix(), IdentityInsert: true);
        }

        public static void Eliminar(List<int> ID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // The list becomes an array that Dapper expands into one parameter per ID, so [4, 9]
            // becomes in (@IDs1,@IDs2).
            db.Query("delete from LanviTix_CPL where ID in @IDs", new { IDs = ID.ToArray() });
        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("delete from LanviTix_CPL where LanviTix_DDTID = @DespachoID",
                new { DespachoID });
        }

        public static void EliminarInformacionSIMI(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // Only rows whose CCPL starts with SIMI-DESC-MERC or equals one of the three other
            // SIMI codes are removed; the rest of the despacho's complementary data stays.
            db.Query("delete from LanviTix_CPL where (CCPL like 'SIMI-DESC-MERC%' or CCPl = 'SIMI-FECHA-ARRIB' or CCPL = 'SIMI-FECHA-EMBAR' or CCPL = 'SIMI-URGENTE-TXT') and LanviTix_DDTID = @DespachoID",
                new { DespachoID });
        }

        public static void Modificar(LanviTix_CPL CPL)
        {
            SqlUtils.Modificar(CPL, ConnectionString.LanviTix());
        }
    }
}
