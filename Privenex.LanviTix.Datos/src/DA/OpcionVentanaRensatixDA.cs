/*
 * Reads and inserts OpcionVentanaRensatix rows in the LanviTix database: selection goes through a
 * stored procedure with two optional filters, and insertion is handed to SqlUtils.Insertar.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Privenex.LanviTix.Modelo.Model;
namespace Privenex.LanviTix.Datos.DA
{
    public static class OpcionVentanaRensatixDA
    {
        
        public static List<OpcionVentanaRensatix> Seleccionar(int? ID = null, int? VentanaRensatixID = null)
        {
            var Resultado = new List<OpcionVentanaRensatix>();
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Both filters are sent even when null, and Dapper binds them to the procedure by
                // property name. What a null does to the result is decided inside the stored
                // procedure.
                Resultado = db.Query<OpcionVentanaRensatix>("OpcionVentanaRensatixDA_Seleccionar", new { ID, VentanaRensatixID }, commandType: CommandType.StoredProcedure).ToList();
            }
            return Resultado;
        }
        public static int Insertar(OpcionVentanaRensatix OpcionVentanaRensatix)
        {
            return GarneRen.General.BaseDatos.SQL.SqlUtils.Insertar(OpcionVentanaRensatix, ConnectionString.LanviTix());
			
        }
			
    }
}
