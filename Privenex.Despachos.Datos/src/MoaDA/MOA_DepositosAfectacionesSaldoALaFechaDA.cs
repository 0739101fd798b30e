/*
 * Reads deposit, assignment and balance-to-date rows from the MOA database, either filtered by
 * CUIT lists or in full. TraerSaldos loads all rows into memory and closes the MOA connection
 * first. It then replaces the contents of SaldosSubtotales in the Despachos database inside one
 * transaction.
 */
using Privenex.Despachos.Modelo.MOA;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using System.Linq;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_DepositosAfectacionesSaldoALaFechaDA
    {
        public static List<MOA_DepositosAfectacionesSaldoALaFecha> Seleccionar(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
			using (var conn = new SqlConnection(ConnectionString.MOA()))
			{
                // Each list expands to one parameter per element, so an empty list matches
                // nothing.
                return conn.Query<MOA_DepositosAfectacionesSaldoALaFecha>("Select * from DepositosAfectacionesSaldoALaFecha where CuitDsp in @CuitsDespachantes and cuitImEx in @CuitsImpoExpo", new { CuitsDespachantes, CuitsImpoExpo }).ToList();
			}
        }

        public static void TraerSaldos()
        {
            List<MOA_DepositosAfectacionesSaldoALaFecha> DepositosAfectacionesSaldoALaFecha = new List<MOA_DepositosAfectacionesSaldoALaFecha>();

            using (var conn = new SqlConnection(ConnectionString.MOA()))
            {
                DepositosAfectacionesSaldoALaFecha = conn.Query<MOA_DepositosAfectacionesSaldoALaFecha>("Select * from DepositosAfectacionesSaldoALaFecha").ToList();
            }

            using (var conn = new SqlConnection(ConnectionString.Despachos()))
            {
                conn.Open();
                using (var tx = conn.BeginTransaction())
                {
                    // The delete and every insert share tx. If any insert throws, the transaction
                    // is disposed without a commit and rolls back, which leaves the earlier rows
                    // in place.
                    conn.Query("delete from SaldosSubtotales", transaction: tx);

                    foreach (MOA_DepositosAfectacionesSaldoALaFecha d in DepositosAfectacionesSaldoALaFecha)
                    {
                        // There is one insert round trip per source row. Source property names
                        // differ from the SaldosSubtotales columns, and the anonymous object maps
                        // them.
                        conn.Query("insert into SaldosSubtotales (CuitImportadorExportador,CuitDespachante,Aduana, NroBono, Moneda, Saldo, TipoReg, FechaModificado)" +
                            "values(@CuitImportadorExportador,@CuitDespachante, @Aduana, @NroBono, @Moneda, @Saldo, @TipoReg, @FechaModificado)", new { CuitImportadorExportador = d.cuitImEx, CuitDespachante = d.cuitDsp, Aduana = d.aduana, NroBono = d.NroBono, Moneda = d.moneda, Saldo = d.ObtenerSaldo(), TipoReg = d.TipoReg, FechaModificado = d.FechaModificado}, tx);
                    }

                    tx.Commit();
                }
            }
        }
    }
}
