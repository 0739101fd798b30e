/*
 * Reads and maintains LanviTix_DVD rows. Reads go through the stored procedure
 * Despacho_Documentos_DVD_DA_Seleccionar, deletes by ID list or by despacho run as inline SQL, and
 * inserts and updates go to SqlUtils. SeleccionarFacturas and the single-ID Eliminar wrap the
 * general methods.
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
    public static class Despacho_Documentos_DVD_DA
    {
        public static List<LanviTix_DVD> Seleccionar(int? ID = null, int? LanviTix_DDTID = null, string NroItem = null, string Codigo = null)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // All four arguments go to the procedure as named parameters, nulls included; the
            // procedure decides how they filter.
            return db.Query<LanviTix_DVD>("Despacho_Documentos_DVD_DA_Seleccionar",
                new { ID, LanviTix_DDTID, NroItem, Codigo },
                commandType: CommandType.StoredProcedure).ToList();
        }

        public static List<LanviTix_DVD> SeleccionarFacturas(string NroDespacho = null, int? ID = null, string NroItem = null, int? LanviTix_DDTID = null)
        {
            // Fixes Codigo to FACTURACOMERCIAL and forwards ID, despacho and item number to
            // Seleccionar.
            return Seleccionar(ID, LanviTix_DDTID, NroItem, "FACTURACOMERCIAL");
        }


        public static void Eliminar(List<int> IDs)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // Dapper expands the list into one parameter per element, so three IDs become in
            // (@IDs1,@IDs2,@IDs3).
            db.Query("delete from LanviTix_DVD where ID in @IDs", new { IDs });
        }

        public static void Eliminar(int ID)
        {
            // Wraps the single ID in a one-element list so both overloads run the same delete.
            Eliminar(new List<int> { ID });
        }


        public static void Modificar(LanviTix_DVD DVD)
        {
            SqlUtils.Modificar(DVD, ConnectionString.LanviTix());
        }

        public static void Insertar(LanviTix_DVD DVD)
        {
            SqlUtils.Insertar(DVD, ConnectionString.LanviTix());
        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("delete from LanviTix_DVD where LanviTix_DDTID = @DespachoID", new { DespachoID });
        }

    }
}
