/*
 * Fetches the Cuerpo text of the Licencias_Convertidas row whose Declaracion equals the given
 * number, from the Robot database.
 */
using Dapper;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.RensatixDA
{
    public static class Licencias_ConvertidasDA
    {
        public static string ObtenerDespacho(string NroDespacho)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Null when no row matches; with several matches and no order by, which row comes
                // back is not fixed.
                return conn.Query<string>("select top 1 Cuerpo from Licencias_Convertidas where Declaracion = @NroDespacho", new {  NroDespacho = NroDespacho}).FirstOrDefault();
            }
        }

    }
}
