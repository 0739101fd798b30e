/*
 * Reads BotonVentanaRensatix rows through a stored procedure, optionally filtered by ID or
 * VentanaRensatixID, and inserts new rows through SqlUtils, returning its int result.
 */
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    public static class BotonVentanaRensatixDA
    {
        public static List<BotonVentanaRensatix> Seleccionar(int? ID = null, int? VentanaRensatixID = null)
        {
            // Starts as an empty list, which the query result replaces before the connection is
            // disposed.
            var Lista = new List<BotonVentanaRensatix>();
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
            {
                Lista = Conn.Query<BotonVentanaRensatix>("BotonVentanaRensatixDA_Seleccionar", new { ID, VentanaRensatixID }, null, true, null, System.Data.CommandType.StoredProcedure).ToList();
            }
            return Lista;
        }
        public static int Insertar(BotonVentanaRensatix BotonVentanaRensatix)
        {
            return SqlUtils.Insertar(BotonVentanaRensatix, ConnectionString.LanviTix());
        }

    }
}
