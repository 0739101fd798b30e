/*
 * Stores and reads uploaded file records for a dispatch number in the ArchivoDespacho table
 * through Dapper. Each method opens its own connection from the DespachosContext connection string
 * in the application configuration and disposes it after its single statement, so the calls share
 * no state and need no set order.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using Privenex.Despachos.Modelo.Model;
using Dapper;

namespace Privenex.Despachos.Datos.DA
{
    public static class ArchivoDespachoDA
    {
        /// <summary>
        /// Returns null when no row has the given ID, because FirstOrDefault runs over an empty
        /// result.
        /// </summary>
        public static ArchivoDespacho Seleccionar(int ArchivoDespachoID)
        {
            using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
                return conn.Query<ArchivoDespacho>("select * from ArchivoDespacho where ID = @ID", new { ID = ArchivoDespachoID }).FirstOrDefault();
        }

        /// <summary>
        /// Returns every file for the dispatch number, or an empty list when none match.
        /// </summary>
        public static List<ArchivoDespacho> Seleccionar(string NroDespacho)
        {
            using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
                return conn.Query<ArchivoDespacho>("select * from ArchivoDespacho where NroDespacho = @NroDespacho", new { NroDespacho }).ToList();
        }

        /// <summary>
        /// FechaSubido takes the database server's current time, and the new identity comes back
        /// from SCOPE_IDENTITY in the same batch.
        /// </summary>
        public static int Insertar(string NroDespacho, string Nombre, int UserId)
        {
            using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
                return conn.Query<int>("insert into ArchivoDespacho(NroDespacho,Nombre,FechaSubido,UserIdCreador)" +
                  "values(@NroDespacho,@Nombre,getdate(),@UserId);SELECT CAST(SCOPE_IDENTITY() as int)", new { NroDespacho, Nombre, UserId })
                    .FirstOrDefault();
        }

        public static void Eliminar(int ArchivoDespachoID)
        {
            using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
                conn.Query("delete from ArchivoDespacho where ID = @ID", new { ID = ArchivoDespachoID });
        }
    }
}
