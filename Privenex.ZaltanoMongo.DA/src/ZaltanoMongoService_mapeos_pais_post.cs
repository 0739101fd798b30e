/*
 * Inserts a batch of country mappings for the current client and then, in the same transaction,
 * reapplies every stored country, unit and goods-state mapping to catalog articles and to
 * Excel-process articles whose code fields are still empty. InsertMapeosPais stamps audit fields,
 * inserts the batch, runs RealizarMapeoArticulos and then RealizarMapeoArticulosExcel, and commits
 * only after both return. Both mapping methods read the mapping collections through the session,
 * so they see the rows just inserted. An unacknowledged write throws before the commit is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MongoDB.Bson;
using MongoDB.Driver;
using Privenex.ZaltanoMongo.DA.Models;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// The audit and client fields are written onto the caller's objects, replacing any values
        /// they already held.
        /// </summary>
        public async Task InsertMapeosPais(string EmpresaId, IEnumerable<MapeoPaisCargaMasiva> mapeosNuevos, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async (session) =>
            {
                foreach (var m in mapeosNuevos)
                {
                    m.NroClientePrivenex = this.NroClientePrivenex;
                    m.CreadoPor = this.UsuarioId;
                    m.NombreCreadoPor = this.NombreUsuario;
                    // DateTime.Now is local time and is read twice, so CreadoEl and ModificadoEl
                    // can differ by a few ticks.
                    m.CreadoEl = DateTime.Now;
                    m.ModificadoPor = this.UsuarioId;
                    m.NombreModificadoPor = this.NombreUsuario;
                    m.ModificadoEl = DateTime.Now;
                }
                // The insert goes through the session, which lets the mapping reads that follow
                // inside this transaction see the new documents.
                await (await db.GetCollectionClientePrivenex<MapeoPaisCargaMasiva>(this.NroClientePrivenex))
                    .InsertManyAsync(session, mapeosNuevos, null, CancelToken);
                // Catalog articles are mapped first, then the Excel-process articles of EmpresaId;
                // passing "" as Carpeta matches every folder of that company.
                await this.RealizarMapeoArticulos(session, CancelToken);
                await this.RealizarMapeoArticulosExcel(session, EmpresaId, "", CancelToken);
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// Fills empty country, unit and goods-state codes on every catalog article of the client,
        /// with no company filter, using one UpdateManyAsync per stored mapping. Because each
        /// filter requires the code to be null or "", existing codes are never overwritten. If two
        /// mappings share a Valor, the one processed first wins: after it sets the code, the second
        /// one's filter no longer matches.
        /// </summary>
        private async Task RealizarMapeoArticulos(IClientSessionHandle session, CancellationToken CancelToken)
        {
            var articulos = await this.db.GetCollectionClientePrivenex<ArticuloCatalogo>(this.NroClientePrivenex);
            // Mapear Paises

            var mapeos = await (await db.GetCollectionClientePrivenex<MapeoPaisCargaMasiva>(this.NroClientePrivenex)).Find(session, _ => true)
                .ToListAsync(CancelToken);

            foreach (var mapeo in mapeos)
            {
                // Both sides are uppercased, so an Excel value "abc" matches a mapping Valor
                // "ABC".
                if (!(await articulos.UpdateManyAsync(
                    session,
                    a => (a.CodigoPaisOrigen == null || a.CodigoPaisOrigen == "")
                         && a.ValorPaisOrigenExcel.ToUpper() == mapeo.Valor.ToUpper(),
                    Builders<ArticuloCatalogo>.Update.Set(a => a.CodigoPaisOrigen, mapeo.CodigoPais),
                    null,
                    CancelToken)

                ).IsAcknowledged)
                {
                    // Throwing here means CommitTransactionAsync in InsertMapeosPais is never
                    // reached.
                    throw new Exception("Error al realizar mapeo de articulos");
                }
            }

            // Mapear Unidad

            var mapeosUnidad = await (await db.GetCollectionClientePrivenex<MapeoUnidadCargaMasiva>(this.NroClientePrivenex)).Find(session, _ => true)
                .ToListAsync(CancelToken);

            foreach (var mapeo in mapeosUnidad)
            {
                if (!(await articulos.UpdateManyAsync(
                    session,
                    a => (a.CodigoUnidadDeclarada == null || a.CodigoUnidadDeclarada == "")
                         && a.ValorUnidadExcel.ToUpper() == mapeo.Valor.ToUpper(),
                    Builders<ArticuloCatalogo>.Update.Set(a => a.CodigoUnidadDeclarada, mapeo.CodigoUnidad),
                    null,
                    CancelToken)

                ).IsAcknowledged)
                {
                    throw new Exception("Error al realizar mapeo de articulos");
                }
            }

            // Mapear Estado Mercaderia
            var mapeosEstadoMercaderia = await (await db.GetCollectionClientePrivenex<MapeoEstadoMercaderiaCargaMasiva>(this.NroClientePrivenex)).Find(session, _ => true)
                .ToListAsync(CancelToken);

            foreach (var mapeo in mapeosEstadoMercaderia)
            {
                if (!(await articulos.UpdateManyAsync(
                    session,
                    a => (a.CodigoEstadoMercaderia == null || a.CodigoEstadoMercaderia == "")
                         && a.ValorEstadoMercaderiaExcel.ToUpper() == mapeo.Valor.ToUpper(),
                    Builders<ArticuloCatalogo>.Update.Set(a => a.CodigoEstadoMercaderia, mapeo.CodigoEstadoMercaderia),
                    null,
                    CancelToken)

                ).IsAcknowledged)
                {
                    throw new Exception("Error al realizar mapeo de articulos");
                }
            }
        }

        /// <summary>
        /// Maps Excel-process articles of one company, and of one folder when Carpeta is not empty.
        /// Matching runs in memory. The updates are collected as UpdateOneModels keyed by
        /// EmpresaId, Carpeta and LineaNro, then sent in a single bulk write. A null Carpeta is
        /// treated like "", meaning all folders.
        /// </summary>
        private async Task RealizarMapeoArticulosExcel(IClientSessionHandle session, string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            Carpeta = Carpeta ?? "";
            var articulos = await this.db.GetCollectionClientePrivenex<ArticuloProcesoExcel>(this.NroClientePrivenex);
            // Mapear Paises
            var articulosSinPaisOrigen = await articulos.Find(session, a =>
                a.EmpresaId == EmpresaId
                && (Carpeta == "" || a.Carpeta == Carpeta)
                && (a.CodigoPaisOrigen == null || a.CodigoPaisOrigen == "")
            ).ToListAsync(CancelToken);

            // The country mappings are loaded once and reused for both the origin and the
            // provenance passes.
            var mapeosPais = await (await db.GetCollectionClientePrivenex<MapeoPaisCargaMasiva>(this.NroClientePrivenex)).Find(session, _ => true)
                .ToListAsync(CancelToken);

            var operaciones = new List<WriteModel<ArticuloProcesoExcel>>();

            // Enumerable.Join skips articles whose Excel value is null. If several mappings share
            // a Valor, one article yields several updates for the same row.
            foreach (var tupla in articulosSinPaisOrigen.Join(mapeosPais, a => a.ValorPaisOrigenExcel, m => m.Valor, (articulo, mapeo) => (articulo, mapeo), caseInsensitiveStringComparer))
            {
                // The filter uses the row's composite key rather than the selected document, so it
                // depends on EmpresaId, Carpeta and LineaNro identifying one row.
                operaciones.Add(new UpdateOneModel<ArticuloProcesoExcel>(
                        Builders<ArticuloProcesoExcel>.Filter.Where(a =>
                            a.EmpresaId == tupla.articulo.EmpresaId
                            && a.Carpeta == tupla.articulo.Carpeta
                            && a.LineaNro == tupla.articulo.LineaNro
                        ),
                        Builders<ArticuloProcesoExcel>.Update.Set(a => a.CodigoPaisOrigen, tupla.mapeo.CodigoPais)
                    ));

            }



            // Provenance is selected separately from origin because a row can lack one code and
            // not the other. Such a row then gets two updates, one per field.
            var articulosSinPaisProcedencia = await articulos.Find(session, a =>
                a.EmpresaId == EmpresaId
                && (Carpeta == "" || a.Carpeta == Carpeta)
                && (a.CodigoPaisProcedencia == null || a.CodigoPaisProcedencia == "")
            ).ToListAsync(CancelToken);

            foreach (var tupla in articulosSinPaisProcedencia.Join(mapeosPais, a => a.ValorPaisProcedenciaExcel, m => m.Valor, (articulo, mapeo) => (articulo, mapeo), caseInsensitiveStringComparer))
            {
                operaciones.Add(
                    new UpdateOneModel<ArticuloProcesoExcel>(
                        Builders<ArticuloProcesoExcel>.Filter.Where(a =>
                            a.EmpresaId == tupla.articulo.EmpresaId
                            && a.Carpeta == tupla.articulo.Carpeta
                            && a.LineaNro == tupla.articulo.LineaNro
                        ),
                        Builders<ArticuloProcesoExcel>.Update.Set(a => a.CodigoPaisProcedencia, tupla.mapeo.CodigoPais)
                    )
                );
            }

            // Units are matched on ValorUnidadDeclaradaExcel, while catalog articles use
            // ValorUnidadExcel.
            var articulosSinUnidad = await articulos.Find(session, a =>
                a.EmpresaId == EmpresaId
                && (Carpeta == "" || a.Carpeta == Carpeta)
                && (a.CodigoUnidadDeclarada == null || a.CodigoUnidadDeclarada == "")
            ).ToListAsync(CancelToken);

            // Mapear Unidad
            var mapeosUnidad = await (await db.GetCollectionClientePrivenex<MapeoUnidadCargaMasiva>(this.NroClientePrivenex)).Find(session, _ => true)
                .ToListAsync(CancelToken);

            foreach (var tupla in articulosSinUnidad.Join(mapeosUnidad, a => a.ValorUnidadDeclaradaExcel, m => m.Valor, (articulo, mapeo) => (articulo, mapeo), caseInsensitiveStringComparer))
            {
                operaciones.Add(
                    new UpdateOneModel<ArticuloProcesoExcel>(
                        Builders<ArticuloProcesoExcel>.Filter.Where(a =>
                            a.EmpresaId == tupla.articulo.EmpresaId
                            && a.Carpeta == tupla.articulo.Carpeta
                            && a.LineaNro == tupla.articulo.LineaNro
                        ),
                        Builders<ArticuloProcesoExcel>.Update.Set(a => a.CodigoUnidadDeclarada, tupla.mapeo.CodigoUnidad)
                    )
                );
            }

            // Here the emptiness test and the written field are EstadoMercaderia, not a
            // Codigo-prefixed field as on catalog articles.
            var articulosSinEstadoMercaderia = await articulos.Find(session, a =>
                a.EmpresaId == EmpresaId
                && (Carpeta == "" || a.Carpeta == Carpeta)
                && (a.EstadoMercaderia == null || a.EstadoMercaderia == "")
            ).ToListAsync(CancelToken);

            // Mapear Estado Mercaderia
            var mapeosEstadoMercaderia = await (await db.GetCollectionClientePrivenex<MapeoEstadoMercaderiaCargaMasiva>(this.NroClientePrivenex)).Find(session, _ => true)
                .ToListAsync(CancelToken);

            // This join compares with StringComparer.CurrentCultureIgnoreCase, so its matching can
            // depend on the thread's culture.
            foreach (var tupla in articulosSinEstadoMercaderia.Join(mapeosEstadoMercaderia, a => a.ValorEstadoMercaderiaExcel, m => m.Valor, (articulo, mapeo) => (articulo, mapeo), StringComparer.CurrentCultureIgnoreCase))
            {
                operaciones.Add(
                    new UpdateOneModel<ArticuloProcesoExcel>(
                        Builders<ArticuloProcesoExcel>.Filter.Where(a =>
                            a.EmpresaId == tupla.articulo.EmpresaId
                            && a.Carpeta == tupla.articulo.Carpeta
                            && a.LineaNro == tupla.articulo.LineaNro
                        ),
                        Builders<ArticuloProcesoExcel>.Update.Set(a => a.EstadoMercaderia, tupla.mapeo.CodigoEstadoMercaderia)
                    )
                );
            }

            // The MongoDB driver rejects a bulk write with no requests, so the write is skipped
            // when no row matched any mapping.
            if (operaciones.Any() && !(await articulos.BulkWriteAsync(session, operaciones, null, CancelToken)).IsAcknowledged)
            {
                throw new Exception("Error al realizar mapeo de articulos excel");
            }

        }
    }
}
