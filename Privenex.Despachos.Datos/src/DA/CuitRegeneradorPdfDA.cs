/*
 * Lists the CUIT values of the rows in CuitRegeneradorPdf whose Active flag is 1, read with Dapper
 * on the Despachos connection string.
 */
using Dapper;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA
{
    public class CuitRegeneradorPdfDA
    {
        public static IEnumerable<string> GetCuitsRegeneradorPdf()
        {
            using (var conn = new SqlConnection(ConnectionString.Despachos()))
                return conn.Query<string>("SELECT CUIT FROM [CuitRegeneradorPdf] WHERE Active = 1");
        }
    }
}
