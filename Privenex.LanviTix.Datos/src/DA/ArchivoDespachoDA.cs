/*
 * Reads and writes ArchivoDespacho rows in the LanviTix database. Reads go through stored
 * procedures via Dapper, and each method opens and disposes its own SqlConnection. Inserts,
 * updates and per-row deletes are handed to SqlUtils, and ObtenerUserId queries through
 * LanviTixContext instead. Eliminar first selects the matching rows with Seleccionar and then
 * deletes them one at a time.
 */
using System.Linq;
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;

namespace Privenex.LanviTix.Datos.DA
{
    public static class ArchivoDespachoDA
    {
        public static List<ArchivoDespacho> Seleccionar(int? UserId = null, int? ID = null, string IEXT = null, int? DespachoID = null)
        {
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
                return Conn.Query<ArchivoDespacho>("ArchivoDespachoDA_Seleccionar", new { ID, UserId, IEXT, DespachoID }, null, true, null, System.Data.CommandType.StoredProcedure).ToList();
        }

        /// <summary>
        /// The SubregimenHabilitado filter runs in memory after the stored procedure returns, so
        /// rows with a subregimen outside the accepted set are still read from the database before
        /// being dropped.
        /// </summary>
        public static List<ArchivoDespacho> SeleccionarSinProvisorio(int? UserId = null)
        {
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
                return Conn.Query<ArchivoDespacho>("ArchivoDespachoDA_SeleccionarSinProvisorio", new { UserId }, null, true, null, System.Data.CommandType.StoredProcedure).ToList().Where(A => SubregimenHabilitado(A.Subregimen)).ToList();
        }

        public static void Eliminar(int? ArchivoID = null, int? DespachoID = null)
        {
            var Archivos = Seleccionar(ID: ArchivoID, DespachoID: DespachoID);
            foreach (var Archivo in Archivos)
            {
                SqlUtils.Eliminar(Archivo, ConnectionString.LanviTix());
            }
        }

        /// <summary>
        /// Runs the stored procedure and discards whatever it returns.
        /// </summary>
        public static void EliminarPorDespacho(int DespachoID)
        {
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
                Conn.Query("ArchivoDespachoDA_EliminarPorDespacho", new { DespachoID }, null, true, null, System.Data.CommandType.StoredProcedure).FirstOrDefault();

        }

        /// <summary>
        /// Compares the trimmed, upper-cased value against three codes, so " simi " becomes "SIMI"
        /// and passes, while any other code returns false.
        /// </summary>
        public static bool SubregimenHabilitado(string Subregimen)
        {
            var Sub = Subregimen.Trim().ToUpper();
            if (Sub == "SIMI" || Sub == "IC04" || Sub == "SIRA")
            {
                return true;
            }

            return false;
        }

        public static int Insertar(ArchivoDespacho ArchivoDespacho)
        {
            return SqlUtils.Insertar(ArchivoDespacho, ConnectionString.LanviTix());
        }

        public static void Modificar(ArchivoDespacho ArchivoDespacho)
        {
            SqlUtils.Modificar(ArchivoDespacho, ConnectionString.LanviTix());
        }

        /// <summary>
        /// Returns the UserId of the first ArchivoDespacho whose LanviTix_DDTID equals DespachoID,
        /// or null when none matches.
        /// </summary>
        public static int? ObtenerUserId(int DespachoID)
        {
            using (LanviTixContext Context = new LanviTixContext())
            {
                var ArchivoDespacho = Context.ArchivosDespachos.Where(A => A.LanviTix_DDTID == DespachoID).FirstOrDefault();
                if (ArchivoDespacho != null)
                {
                    return ArchivoDespacho.UserId;
                }
            }
            return null;
        }
    }
}
