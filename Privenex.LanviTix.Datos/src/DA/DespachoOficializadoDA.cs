/*
 * Reads and writes DespachoOficializado rows. Seleccionar filters through a stored procedure by
 * NroDespacho and two optional CUIT lists, and SeleccionarNoProcesados returns rows with Procesado
 * = 0 via inline SQL. Insertar and Modificar delegate to SqlUtils, with Modificar passing back its
 * bool result.
 */
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    public static class DespachoOficializadoDA
    {
        public static List<DespachoOficializado> Seleccionar(string NroDespacho = null, List<string> CuitsDespachantes = null, List<string> CuitsImpoExpo = null)
        {
            // Each CUIT list is joined on its own. A list like ["20111", "30222"] becomes
            // "20111,30222", while a null or empty list sends a null parameter.
            string CuitsDespachantesCommaSeparated = null;
            string CuitsImpoExpoCommaSeparated = null;
            if (CuitsDespachantes != null && CuitsDespachantes.Count > 0)
            {
                CuitsDespachantesCommaSeparated = string.Join(",", CuitsDespachantes);
            }
            if (CuitsImpoExpo != null && CuitsImpoExpo.Count > 0)
            {
                CuitsImpoExpoCommaSeparated = string.Join(",", CuitsImpoExpo);
            }
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
                return Conn.Query<DespachoOficializado>("DespachoOficializadoDA_Seleccionar", new { NroDespacho, CuitsDespachantesCommaSeparated, CuitsImpoExpoCommaSeparated }, null, true, null, System.Data.CommandType.StoredProcedure).ToList();
        }

        public static void Insertar(DespachoOficializado Despacho)
        {
            SqlUtils.Insertar(Despacho, ConnectionString.LanviTix());
        }

        public static bool Modificar(DespachoOficializado Despacho)
        {
            return SqlUtils.Modificar(Despacho, ConnectionString.LanviTix());
        }

        /// <summary>
        /// Selects every column of the rows whose Procesado is 0, and Dapper maps them by column
        /// name onto DespachoOficializado.
        /// </summary>
        public static List<DespachoOficializado> SeleccionarNoProcesados()
        {
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
                return Conn.Query<DespachoOficializado>("Select * from DespachoOficializado where Procesado = 0").ToList();
        }
    }
}
