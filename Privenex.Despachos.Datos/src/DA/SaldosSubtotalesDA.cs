/*
 * Returns the SaldosSubtotales rows whose importer/exporter CUIT and despachante CUIT both appear
 * in the given lists.
 */
using Privenex.Despachos.Modelo.Model;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    public static class SaldosSubtotalesDA
    {
        public static List<SaldosSubtotales> Seleccionar(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (IDbConnection dBDL = new SqlConnection(ConnectionString.Despachos()))
            {

                // Dapper expands each list into an IN list of parameters, so two CUITs become
                // (@p1,@p2). An empty list matches no rows.
                var Saldos = dBDL.Query<SaldosSubtotales>("Select * from SaldosSubtotales where CuitImportadorExportador in @CuitsImpoExpo and CuitDespachante in @CuitsDespachantes", new { CuitsImpoExpo = CuitsImpoExpo, CuitsDespachantes = CuitsDespachantes }).ToList();


                return Saldos;

            }

			

		}
	}
}
