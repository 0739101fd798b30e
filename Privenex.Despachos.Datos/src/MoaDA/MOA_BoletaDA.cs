/*
 * Returns every Boleta row in the MOA database that matches both the despachante CUIT and the
 * importer/exporter CUIT, mapped by column name through Dapper. The connection is disposed after
 * the list is built.
 */
using Privenex.Despachos.Modelo.MOA;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using System.Linq;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_BoletaDA
    {
        public static List<MOA_Boleta> Seleccionar(string CuitDespachante, string CuitImpoExpo)
        {
			using (var conn = new SqlConnection(ConnectionString.MOA()))
			{
                return conn.Query<MOA_Boleta>("Select * from Boleta where CuitImpoExpo = @CuitImpoExpo and CuitDsp = @CuitDespachante", new { CuitDespachante, CuitImpoExpo }).ToList();
			}
        }
    }
}
