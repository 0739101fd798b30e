/*
 * Reads and writes AvisoCarga rows. Seleccionar calls a stored procedure through Dapper,
 * SeleccionarSinResultado runs inline SQL, and inserts, updates and deletes go through SqlUtils.
 * Eliminar loads matching rows with Seleccionar and deletes each one in turn.
 */
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using System.Collections.Generic;
using Dapper;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    public static class AvisoCargaDA
    {
        public static List<AvisoCarga> Seleccionar(int? AvisoCargaID = null, List<string> CuitsDespachantes = null)
        {
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
            {
                // A list such as ["20111", "30222"] is passed as "20111,30222", and a null or
                // empty list leaves the parameter null.
                string CuitsDespachantesCommaSeparated = null;
                if (CuitsDespachantes != null && CuitsDespachantes.Count > 0)
                {
                    CuitsDespachantesCommaSeparated = string.Join(",", CuitsDespachantes);
                }
                return Conn.Query<AvisoCarga>("AvisoCargaDA_Seleccionar", new { AvisoCargaID, CuitsDespachantesCommaSeparated }, null, true, null, System.Data.CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Returns the rows on which neither Resultado nor Error has been set.
        /// </summary>
        public static List<AvisoCarga> SeleccionarSinResultado()
        {
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
                return Conn.Query<AvisoCarga>("Select * from AvisoCarga where Resultado is null and Error is null").ToList();
        }

        public static int Insertar(AvisoCarga AvisoCarga)
        {
            return SqlUtils.Insertar(AvisoCarga, ConnectionString.LanviTix());
        }

        public static void Modificar(AvisoCarga AvisoCarga)
        {
            SqlUtils.Modificar(AvisoCarga, ConnectionString.LanviTix());
        }

        /// <summary>
        /// Passes AvisoCargaID positionally, so CuitsDespachantes stays null and no CUIT filter is
        /// sent.
        /// </summary>
        public static void Eliminar(int? AvisoCargaID = null)
        {
            var Archivos = Seleccionar(AvisoCargaID);
            foreach (var Archivo in Archivos)
            {
                SqlUtils.Eliminar(Archivo, ConnectionString.LanviTix());
            }
        }

    }
}
