using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Models.ReportesContable;
using Privenex.Util.Ale;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
#if ZALTANO_OTRA_VERSION
        public async Task<(bool isValid, string Message, string nombreCarpeta, bool MustAddTipoName)> 
            AddAutonumerico(string EmpresaId, string CodigoTipo, IClientSessionHandle session, CancellationToken cancellation)
        {
            var (contador, contadorPOST, mascara) = await SelectContadorAutonumericoActual(session, EmpresaId, CodigoTipo, cancellation);
            // A missing counter starts from 0, so the first folder number tried is 1.
            var nro = contador?.AutonumericoCaratula ?? 0;
            var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            do
            {
                nro++;
                var (isOk, nombreCarpeta) = MetodosExtension.GetNameCarpetaFromMascara(mascara, nro);
                if (!isOk) return (false, "La máscara no tiene constante número", null, false);

                // A folder name that already exists for this company is skipped, and the counter
                // moves on to the next number.
                if (await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == nombreCarpeta).AnyAsync(cancellation))
                    continue;

                if (contador == null)
                {
                    contador = new ContadorAutonumerico
                    {
                        Id = ObjectId.GenerateNewId().ToString(),
                        EmpresaId = contadorPOST.EmpresaId,
                        Mes = contadorPOST.Mes,
                        Año = contadorPOST.Año,
                        Tipo = contadorPOST.Tipo,
                        AutonumericoCaratula = nro
                    };
                }
                else contador.AutonumericoCaratula = nro;

                var ac = await db.GetCollectionClientePrivenex<ContadorAutonumerico>(NroClientePrivenex);
                await ac.UpsertAsync(session, acActualizar => acActualizar.Id == contador.Id, contador, cancellation);
                // The counter is saved only once a free number is found, so numbers that were
                // skipped are never stored.
                return (true, null, nombreCarpeta, mascara.Contains("##tipo##"));
            } while (true);
        }
#endif

        public async Task<List<AgenteContable>> CuentasCorrientes<T>(CancellationToken cancellationToken) where T: IReporteCuentaCorriente
        {
            var collection = await db.GetCollectionClientePrivenex<T>(NroClientePrivenex);
            return (await collection.AsQueryable()
                .Where(t => ( (IReporteCuentaCorriente)t).Id_Agente_Asiento != null)
                .Select(t => new AgenteContable
                {
                    Id = ((IReporteCuentaCorriente)t).Id_Agente_Asiento,
                    Nombre = ((IReporteCuentaCorriente)t).NombreAgente
                })
                .Distinct()
                .ToListAsync(cancellationToken)).DistinctBy(c => c.Id)
                .ToList();
        }

#if ZALTANO_OTRA_VERSION
        public async Task<(List<T> informe, string nombreAgente)> UltimosMovimientosOSaldoAnterior<T>(int IdAgente, DateTime FechaDesde, DateTime FechaHasta, CancellationToken cancellationToken) where T : IReporteCuentaCorriente, new()
        {
            var collection = await db.GetCollectionClientePrivenex<T>(NroClientePrivenex);
            var movimientos = await collection
                .AsQueryable()
                .Where(r => r.Id_Agente_Asiento == IdAgente)
                .ToListAsync(cancellationToken);
            Func<T, bool> saldoAnterior = r => r.F_Comprobante < FechaDesde;
            // FechaHasta is exclusive. Rows with a blank NombreAgente are left out of the range,
            // but still count toward the opening balance.
            var reportes = movimientos
                .Where(r => r.F_Comprobante >= FechaDesde && r.F_Comprobante < FechaHasta)
                .Where(c => !string.IsNullOrWhiteSpace(c.NombreAgente))
                .OrderBy(r => r.F_Comprobante)
                .ThenBy(c => c.N_ComprobanteFiscal_Editado)
                .ToList();

            // Opening balance sums FixD - FixH over every movement dated before FechaDesde; rows
            // where the difference is null are dropped. Example: debits 500 and 200, credits 300
            // give 400. With no earlier rows it is 0.
            var ultimoSaldoAnt = movimientos
                .Where(saldoAnterior)
                .Select(r => r.FixD - r.FixH)
                .Where(imp => imp != null)
                .Sum() ?? 0;
            if (!reportes.Any(r => r.N_ComprobanteFiscal_Editado?.Trim() == "Saldo Anterior"))
            {
                // Saldo Anterior is only added when the range holds no row already labelled that
                // way, so at most one such row is generated. It goes first, dated FechaDesde, with
                // FixP set to the opening balance.
                reportes.Insert(0, new T
                {
                    NombreAgente = reportes.FirstOrDefault()?.NombreAgente,
                    F_Comprobante = FechaDesde,
                    N_ComprobanteFiscal_Editado = "Saldo Anterior",
                    FixP = ultimoSaldoAnt
                });
            }
            // The agent name is taken from the first row. When the range is empty it is null,
            // because the inserted opening row copies its name from an empty list.
            return (reportes, reportes.FirstOrDefault()?.NombreAgente);
        }
#endif
    }
}
