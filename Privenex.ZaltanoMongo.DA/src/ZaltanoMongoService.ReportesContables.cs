using System;
using AutoMapper;
using MongoDB.Driver;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using MongoDB.Driver.Linq;

using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix;
using Privenex.ZaltanoMongo.DA.Models.ReportesContable;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        #region Select
        /// <summary>
        /// Rows are matched by id and by the current client number, so an id that belongs to
        /// another client returns null.
        /// </summary>
        public async Task<FilaDespachoRensatix> SelectValidacionDespachoRensatix(string id, CancellationToken cancellation) => await (await db.GetCollectionFromType<FilaDespachoRensatix>()).Find(f => f.Id == id && f.NroClientePrivenex == NroClientePrivenex).FirstOrDefaultAsync(cancellation);
        #endregion

        #region Insert
        public async Task InsertReportesContable(
            IEnumerable<ReporteCuentaCorrienteCliente> reporteCuentaCorrienteClientes,
            IEnumerable<ReporteCuentaCorrienteProveedor> reporteCuentaCorrienteProveedores,
            IEnumerable<ReporteCuentaCorrienteProveedorTerceros> reporteCuentaCorrienteProveedoresTerceros,
            IEnumerable<InformeIvaCompras> informeIvaCompras,
            IEnumerable<InformeIvaVentas> informeIvaVentas,
            IEnumerable<InformeOrdenesPago> informeOrdenesPago,
            CancellationToken cancellation
        )
        {
            var tablaCuentaCorrienteClientes = await db.GetCollectionClientePrivenex<ReporteCuentaCorrienteCliente>(NroClientePrivenex);
            var tablaCuentaCorrienteProveedores = await db.GetCollectionClientePrivenex<ReporteCuentaCorrienteProveedor>(NroClientePrivenex);
            var tablaCuentaCorrienteProveedoresTerceros = await db.GetCollectionClientePrivenex<ReporteCuentaCorrienteProveedorTerceros>(NroClientePrivenex);
            var tablaIvaCompras = await db.GetCollectionClientePrivenex<InformeIvaCompras>(NroClientePrivenex);
            var tablaIvaVentas = await db.GetCollectionClientePrivenex<InformeIvaVentas>(NroClientePrivenex);
            var tablaOrdenesPago = await db.GetCollectionClientePrivenex<InformeOrdenesPago>(NroClientePrivenex);

            // The delete and insert steps for all six report collections share one session. A
            // failure or cancellation part-way through leaves the earlier collections as they
            // were. It cannot leave them empty or half replaced.
            await db.RunWithTransactionAsync(async (session) => {
                // Every existing document in this client's collection is removed before the
                // insert. A null or empty input therefore leaves the collection empty, so the
                // report is cleared rather than kept.
                await tablaCuentaCorrienteClientes.DeleteManyAsync(session, _ => true, cancellationToken: cancellation);
                // The insert is skipped for an empty sequence because InsertMany rejects an empty
                // batch. Each input may be enumerated twice here, once by Any and once by the
                // insert.
                if (reporteCuentaCorrienteClientes?.Any() == true)
                    await tablaCuentaCorrienteClientes.InsertManyAsync(session, reporteCuentaCorrienteClientes, cancellationToken: cancellation);

                await tablaCuentaCorrienteProveedores.DeleteManyAsync(session, _ => true, cancellationToken: cancellation);
                if (reporteCuentaCorrienteProveedores?.Any() == true)
                    await tablaCuentaCorrienteProveedores.InsertManyAsync(session, reporteCuentaCorrienteProveedores, cancellationToken: cancellation);

                await tablaCuentaCorrienteProveedoresTerceros.DeleteManyAsync(session, _ => true, cancellationToken: cancellation);
                if (reporteCuentaCorrienteProveedoresTerceros?.Any() == true)
                    await tablaCuentaCorrienteProveedoresTerceros.InsertManyAsync(session, reporteCuentaCorrienteProveedoresTerceros, cancellationToken: cancellation);

                await tablaIvaCompras.DeleteManyAsync(session, _ => true, cancellationToken: cancellation);
                if (informeIvaCompras?.Any() == true)
                    await tablaIvaCompras.InsertManyAsync(session, informeIvaCompras, cancellationToken: cancellation);

                await tablaIvaVentas.DeleteManyAsync(session, _ => true, cancellationToken: cancellation);
                if (informeIvaVentas?.Any() == true)
                    await tablaIvaVentas.InsertManyAsync(session, informeIvaVentas, cancellationToken: cancellation);

                await tablaOrdenesPago.DeleteManyAsync(session, _ => true, cancellationToken: cancellation);
                if (informeOrdenesPago?.Any() == true)
                    await tablaOrdenesPago.InsertManyAsync(session, informeOrdenesPago, cancellationToken: cancellation);

                // The commit is explicit and runs inside the callback after all six replacements,
                // so none of them becomes visible before the others.
                await session.CommitTransactionAsync(cancellation);
            }, cancellation);
        }
        #endregion


        #region Reporte Cuenta Corriente de Clientes, Proveedores y Proveedores Terceros
#if ZALTANO_OTRA_VERSION
        public async Task<List<AgenteContable>> SelectAgentesReporteCuentaCorriente<T>(CancellationToken cancellationToken)
            where T : IReporteCuentaCorriente
        {
            IMongoCollection<T> t = (IMongoCollection<T>)await db.GetCollectionClientePrivenex<T>(NroClientePrivenex);

            // Rows are made distinct by AgenteId, and only the code, agent and CUIT fields are
            // projected, to build one entry per agent.
            var documentos = t.DistinctByFilter(
                d => d.AgenteId,
                FilterDefinition<T>.Empty,
                Builders<T>.Projection.Include(d => d.Codigo).Include(d => d.Agente).Include(d => d.CUIT),
                cancellationToken
            );

            var agentes = Mapper.Map<List<AgenteContable>>(await documentos.ToListAsync(cancellationToken));
            var regex_CODIGO = new Regex(@"(?<=^\()(\w*(?=\)))", RegexOptions.Compiled);
            foreach (var agente in agentes)
            {
                // Only the text between a leading "(" and the following ")" is kept. For example,
                // "(A12) Foo" gives "A12". A code without that shape becomes an empty string, and
                // NombreCompleto then falls back to the name alone after the Trim.
                agente.Codigo = regex_CODIGO.Match(agente.Codigo).Value;
                agente.NombreCompleto = $"{agente.Codigo} {agente.Nombre}".Trim();
            }

            return agentes;
        }
        public async Task<(List<T> Documentos, string ClientePrivenex)> SelectReporteCuentaCorriente<T>(DateTime FechaDesde, DateTime FechaHasta, int IdAgente, CancellationToken cancellationToken)
            where T : IReporteCuentaCorriente, new()
        {
            var MONGO_CLIENT = NroClientePrivenex;
            var t = await db.GetCollectionClientePrivenex<T>(MONGO_CLIENT);

            // Notar que para los primeros dos parámetors se invierten entre T.Debe y T.Haber
            var compensaciones = t.AggregateByDate<T, T>(
                new[]
                {
                    ("_ReciboOPC", "_ReciboOPV", FechaDesde, FechaHasta ),
                    ("_ReciboOPV", "_ReciboOPC", FechaDesde, FechaHasta ),
                    ("FV", "FC", FechaDesde, FechaHasta ),
                },
                cancellationToken
            ).GroupBy(d => d.Id).Select(comps =>
            {
                // Every row grouped under one Id contributes its Izquierda and Derecha values. For
                // two matches A/B and C/D, the Id reads "key Recibos: A, C, correspondientes a
                // Recibos: B, D".
                var secuenciasIzquierdas = String.Join(", ", comps.Select(c => c.Izquierda));
                var secuenciasDerechas = String.Join(", ", comps.Select(c => c.Derecha));
                // Compensation rows carry zero Debe and Haber, so they add nothing to balances.
                // They are tagged with the requested agent so they sit alongside that agent's
                // documents.
                return new T
                {
                    Id = $"{comps.Key} Recibos: {secuenciasIzquierdas}, correspondientes a Recibos: {secuenciasDerechas}",
                    Debe = 0m,
                    Haber = 0m,
                    AgenteId = IdAgente,
                    FechaFactura = DateTime.MinValue
                };
            }).ToList();

            var documentos = t.Aggregate(
                ("T.AgenteId", IdAgente),
                ("_F_Comprobante", FechaDesde, FechaHasta),
                cancellationToken,
                docs => docs.Union(compensaciones).OrderBy(d => d.T_F_Comprobante)
            );

            var cliente = await db.GetClientePrivenex(MONGO_CLIENT);

            // The second element is the first key of the client record, or null when the client or
            // its keys are missing.
            return (await documentos.ToListAsync(cancellationToken), cliente?.Keys?.FirstOrDefault());
        }
        public async Task<(List<T> Documentos, int Desde, decimal SumDebe, decimal SumHaber)> SelectReporteCuentaCorrientePaginado<T>(DateTime FechaDesde, DateTime FechaHasta, int IdAgente, int Desde, int Hasta, CancellationToken cancellationToken)
            where T : IReporteCuentaCorriente
        {
            var MONGO_CLIENT = NroClientePrivenex;
            var t = await db.GetCollectionClientePrivenex<T>(MONGO_CLIENT);

            // Notar que para los primeros dos parámetors se invierten entre T.Debe y T.Haber
            var compensaciones = t.AggregateByDate<T, T>(
                new[]
                {
                    ("_ReciboOPC", "_ReciboOPV", FechaDesde, FechaHasta ),
                    ("_ReciboOPV", "_ReciboOPC", FechaDesde, FechaHasta ),
                    ("FV", "FC", FechaDesde, FechaHasta ),
                },
                cancellationToken
            ).GroupBy(d => d.Id).Select(comps =>
            {
                var secuenciasIzquierdas = String.Join(", ", comps.Select(c => c.Izquierda));
                var secuenciasDerechas = String.Join(", ", comps.Select(c => c.Derecha));
                // The paginated overload has no new() constraint, so instances are created through
                // Activator. T still needs a public parameterless constructor, or this throws at
                // runtime.
                var compensacion = Activator.CreateInstance<T>();
                compensacion.Id = $"{comps.Key} Recibos: {secuenciasIzquierdas}, correspondientes a Recibos: {secuenciasDerechas}";
                compensacion.Debe = 0m;
                compensacion.Haber = 0m;
                compensacion.AgenteId = IdAgente;
                compensacion.FechaFactura = DateTime.MinValue;
                return compensacion;
            }).ToList();

            var query = t.AggregateAsQuery(
                    ("T.AgenteId", IdAgente),
                    ("_F_Comprobante", FechaDesde, FechaHasta)
                ).Union(compensaciones)
                .OrderBy(d => d.T_F_Comprobante);

            // The whole filtered result set is loaded before Paginado slices it. SumDebe and
            // SumHaber add up every row in the range, so they are range totals and not page totals.
            // The compensation rows contribute zero to both.
            var todos = await query.ToListAsync(cancellationToken);
            var documentos = todos.Paginado(Desde, Hasta).ToList();

            return (documentos, await query.CountAsync(cancellationToken), todos.Sum(d => d.Debe), todos.Sum(d => d.Haber));
        }
#endif
        #endregion Reporte Cuenta Corriente de Clientes, Proveedores y Proveedores Terceros

        #region Reporte Iva Compras y Ventas
        public async Task<List<InformeIvaCompras>> SelectInformeIvaCompras(DateTime Desde, DateTime Hasta, CancellationToken cancellationToken)
        {
            // The range includes Desde and excludes Hasta. To cover whole days, pass the day after
            // the last one wanted.
            var documentos = (await db.GetCollectionClientePrivenex<InformeIvaCompras>(NroClientePrivenex)).Find(t => t.F_Comprobante >= Desde && t.F_Comprobante < Hasta).SortBy(t => t.F_Comprobante);

            return await documentos.ToListAsync(cancellationToken);
        }
        public async Task<(List<InformeIvaCompras> Documentos, int Desde, decimal SumTotal)> SelectInformeIvaComprasPaginado(DateTime FechaDesde, DateTime FechaHasta, int Desde, int Hasta, CancellationToken cancellation)
        {
            var queryAll = (await db.GetCollectionClientePrivenex<InformeIvaCompras>(NroClientePrivenex))
                    .AsQueryable()
                    .Where(t => t.F_Comprobante >= FechaDesde && t.F_Comprobante < FechaHasta);

            var documentos = await queryAll.ToListAsync(cancellation);
            // The count and the total cover every row in the range, while the list holds only the
            // requested slice. A null Total is counted as zero.
            return (documentos.OrderBy(t => t.F_Comprobante).Paginado(Desde, Hasta).ToList(), documentos.Count, documentos.Sum(r => r.Total.GetValueOrDefault()));
        }
        public async Task<List<InformeIvaVentas>> SelectInformeIvaVentas(DateTime Desde, DateTime Hasta, CancellationToken cancellationToken)
        {
            var documentos = (await db.GetCollectionClientePrivenex<InformeIvaVentas>(NroClientePrivenex)).Find(t => t.F_Comprobante >= Desde && t.F_Comprobante < Hasta).SortBy(t => t.F_Comprobante);

            return await documentos.ToListAsync(cancellationToken);
        }
        public async Task<(List<InformeIvaVentas> Documentos, int Desde, decimal SumTotal)> SelectInformeIvaVentasPaginado(DateTime FechaDesde, DateTime FechaHasta, int Desde, int Hasta, CancellationToken cancellation)
        {
            var queryAll = (await db.GetCollectionClientePrivenex<InformeIvaVentas>(NroClientePrivenex))
                .AsQueryable()
                .Where(t => t.F_Comprobante >= FechaDesde && t.F_Comprobante < FechaHasta);

            var documentos = await queryAll.ToListAsync(cancellation);
            return (documentos.OrderBy(t => t.F_Comprobante).Paginado(Desde, Hasta).ToList(), documentos.Count, documentos.Sum(r => r.Total.GetValueOrDefault()));
        }
        #endregion Reporte Iva Compras y Ventas

        #region Reporte Ordenes de Pago
        public async Task<List<InformeOrdenesPago>> SelectInformeOrdenesPago(DateTime Desde, DateTime Hasta, CancellationToken cancellationToken)
        {
            var documentos = (await db.GetCollectionClientePrivenex<InformeOrdenesPago>(NroClientePrivenex)).Find(t => t.FechaRecibo >= Desde && t.FechaRecibo < Hasta).SortBy(t => t.FechaRecibo);

            return await documentos.ToListAsync(cancellationToken);
        }
        public async Task<(List<InformeOrdenesPago> Documentos, int Filas)> SelectInformeOrdenesPagoPaginado(DateTime FechaDesde, DateTime FechaHasta, int Desde, int Hasta, CancellationToken cancellation)
        {
            var query = (await db.GetCollectionClientePrivenex<InformeOrdenesPago>(NroClientePrivenex))
                    .AsQueryable()
                    .Where(t => t.FechaRecibo >= FechaDesde && t.FechaRecibo < FechaHasta);

            // In this overload, paging and ordering are applied to the queryable itself. The count
            // is a separate query over the same filter, so it is the full range size.
            var documentos = await query.OrderBy(t => t.FechaRecibo).Paginado(Desde, Hasta).ToListAsync(cancellation);
            var count = await query.CountAsync(cancellation);

            return (documentos, count);
        }
        #endregion

        #region Proveedores y TerceroProveedores
        /// <summary>
        /// Every catalogue item state for the current client is returned, with no filter or
        /// ordering.
        /// </summary>
        public async Task<List<EstadoArticuloCatalogo>> SelectEstadosArticuloCatalogo(CancellationToken cancellationToken) =>
            await (await db.GetCollectionClientePrivenex<EstadoArticuloCatalogo>(NroClientePrivenex))
                .Find(_ => true)
                .ToListAsync(cancellationToken);
        #endregion Proveedores y TerceroProveedores
    }
}
