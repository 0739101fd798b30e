/*
 * Loads every BoletaMovimientos row for one boleta number from the MOA database and maps columns
 * onto MOA_BoletaMovimientos by name. ToList runs inside the using, so the connection is still
 * open while rows are read.
 */
using Privenex.Despachos.Modelo.MOA;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using System.Linq;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_BoletaMovimientosDA
    {
        public static List<MOA_BoletaMovimientos> Seleccionar(string NumeroBoleta)
        {
			using (var conn = new SqlConnection(ConnectionString.MOA()))
			{
                return conn.Query<MOA_BoletaMovimientos>("Select * from BoletaMovimientos where NumeroBoleta = @NumeroBoleta", new { NumeroBoleta }).ToList();
			}
        }
    }
}
