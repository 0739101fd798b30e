/*
 * Rebuilds the Saldos table from DepositosAfectaciones. For each distinct despachante and
 * importer/exporter CUIT pair, it deletes the stored balance and inserts a newly summed one, all
 * over one connection.
 */
using Privenex.Despachos.Modelo.View;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    public static class SaldosDA
    {
        public static void ActualizarSaldos()
        {
            using (IDbConnection dBDL = new SqlConnection(ConnectionString.Despachos()))
            {
                List <DespachanteImpoExpoDepositos> Saldos = dBDL.Query<DespachanteImpoExpoDepositos>("Select distinct CuitDespachante, CuitImportadorExportador from DepositosAfectaciones").ToList();

                foreach (var item in Saldos)
                {
                    // Deleting before the insert keeps a single Saldos row per pair.
                    dBDL.Query("delete from Saldos where CuitDespachante = @CuitDespachante and CuitImportadorExportador = @CuitImportadorExportador", new { CuitDespachante = item.CuitDespachante, CuitImportadorExportador= item.CuitImportadorExportador });
                    // The balance is sum(Ingreso) + sum(Egreso), so egresos count with their
                    // stored sign: sums of 500 and -120 give 380.
                    dBDL.Query("insert into Saldos (CuitDespachante,CuitImportadorExportador,Saldo) select CuitDespachante,CuitImportadorExportador,sum(Ingreso) + sum(Egreso) from DepositosAfectaciones where  CuitDespachante = @CuitDespachante and CuitImportadorExportador = @CuitImportadorExportador group by CuitDespachante, CuitImportadorExportador", new { CuitDespachante = item.CuitDespachante, CuitImportadorExportador = item.CuitImportadorExportador });

                }

            }


        }
    }
}
