/*
 * Creates, searches, reads and deletes the current client's mapping documents of three kinds
 * (country, goods state, unit), each keyed by its Valor, and reads Excel process headers together
 * with their articles. Every method gets its collection from db.GetCollectionClientePrivenex with
 * the service's NroClientePrivenex, so all reads and writes stay inside that client's data.
 * Mapping writes run inside db.RunWithTransactionAsync. Each one stamps audit fields from
 * UsuarioId and NombreUsuario, stores the mapping, and then calls RealizarMapeoArticulos and
 * RealizarMapeoArticulosExcel with the same session before committing. Deletes, searches and reads
 * use no session and do not trigger that remapping.
 */
using Privenex.ZaltanoMongo.DA.Resultados;
using AutoMapper;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson.Serialization;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Privenex.ZaltanoMongo.DA.Models;
using System.Linq;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Upserts one country mapping by Valor. The original creation data of an existing document
        /// is kept, and the modification data is set to the current user.
        /// </summary>
        public async Task InsertMapeoPais(string EmpresaId, MapeoPaisCargaMasiva mapeoNuevo, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async (session) =>
            {
                var mapeos = await db.GetCollectionClientePrivenex<MapeoPaisCargaMasiva>(NroClientePrivenex);                

                // The lookup passes the session, so it reads inside the transaction;
                // FirstOrDefaultAsync yields null when no document has this Valor.
                var mapeoExistente = await mapeos.Find(session, m => m.Valor == mapeoNuevo.Valor)
                      .FirstOrDefaultAsync(CancelToken);

                // Example: if "ARG" was stored by user A and user B now saves "ARG", CreadoPor and
                // CreadoEl stay A's, and only the Modificado fields take B's values.
                if (mapeoExistente != null)
                {
                    mapeoNuevo.CreadoPor = mapeoExistente.CreadoPor;
                    mapeoNuevo.NombreCreadoPor = mapeoExistente.NombreCreadoPor;
                    mapeoNuevo.CreadoEl = mapeoExistente.CreadoEl;
                }
                else
                {
                    mapeoNuevo.CreadoPor = UsuarioId;
                    mapeoNuevo.NombreCreadoPor = NombreUsuario;
                    mapeoNuevo.CreadoEl = DateTime.Now;
                }

                // NroClientePrivenex is forced from the service context so a caller cannot store a
                // mapping under another client.
                mapeoNuevo.NroClientePrivenex = NroClientePrivenex;
                // The Modificado fields are set on both paths, so a brand new mapping has the same
                // user in both its creation and modification fields.
                mapeoNuevo.ModificadoPor = UsuarioId;
                mapeoNuevo.NombreModificadoPor = NombreUsuario;
                mapeoNuevo.ModificadoEl = DateTime.Now;

                // The replace writes the whole mapeoNuevo object over the first document whose
                // Valor matches, or inserts it when none matches. Stored fields survive only when
                // copied onto mapeoNuevo, as the creation fields are above.
                await mapeos.FindOneAndReplaceAsync(session,
                    Builders<MapeoPaisCargaMasiva>.Filter.Where(m => m.Valor == mapeoNuevo.Valor),
                    mapeoNuevo,
                    new FindOneAndReplaceOptions<MapeoPaisCargaMasiva, MapeoPaisCargaMasiva>
                    {
                        IsUpsert = true
                    },
                    CancelToken);

                // Según el tipo del mapeo cambiado, se debe realizar la impotación nuevamente en
                // cada registro detalle de esta empresa
                await RealizarMapeoArticulos(session, CancelToken);
                // Both remap calls receive the session, so their writes belong to the same
                // transaction as the mapping. The commit below is reached only if both finish
                // without throwing.
                await RealizarMapeoArticulosExcel(session, EmpresaId, "", CancelToken);

                // Cuando todo finaliza bien, se "aplica" la transaccción
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// Deletes at most one country mapping with this Valor, outside any transaction and without
        /// rerunning the article remapping.
        /// </summary>
        public async Task DeleteMapeoPais(string Valor, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<MapeoPaisCargaMasiva>(NroClientePrivenex);
            var result = await coleccion.DeleteOneAsync(m => m.Valor == Valor, CancelToken);

            // An acknowledged delete that matched nothing (DeletedCount 0) does not throw; only an
            // unacknowledged write raises the exception.
            if (!result.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar mapeo pais para valor {Valor} de cliente privenex {NroClientePrivenex}");
            }
        }

        /// <summary>
        /// Lists country mappings whose Valor starts with Busqueda. For example, "AR" returns "ARG"
        /// but not "BRA".
        /// </summary>
        public async Task<List<MapeoPaisCargaMasiva>> BusquedaMapeosPais(string Busqueda, CancellationToken CancelToken)
        {
            // A null search becomes "", which makes the filter's first condition true, so every
            // mapping of the client is returned, with no limit.
            Busqueda = Busqueda ?? "";
            var coleccion = await db.GetCollectionClientePrivenex<MapeoPaisCargaMasiva>(NroClientePrivenex);
            return await coleccion
                .Find(m => Busqueda == "" || m.Valor.StartsWith(Busqueda))
                .ToListAsync(CancelToken);
        }

        /// <summary>
        /// Returns the first country mapping with exactly this Valor, or null when there is none.
        /// </summary>
        public async Task<MapeoPaisCargaMasiva> SelectMapeoPais(string Valor, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<MapeoPaisCargaMasiva>(NroClientePrivenex);
            return await coleccion
                .Find(m => m.Valor == Valor)
                .FirstOrDefaultAsync(CancelToken);
        }


        /// <summary>
        /// Follows the same flow as InsertMapeoPais for goods-state mappings, but stores the
        /// document through the collection's UpsertAsync helper instead of FindOneAndReplaceAsync.
        /// </summary>
        public async Task InsertMapeoEstadoMercaderia(string EmpresaId, MapeoEstadoMercaderiaCargaMasiva mapeoNuevo, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async (session) =>
            {
                var mapeos = await db.GetCollectionClientePrivenex<MapeoEstadoMercaderiaCargaMasiva>(NroClientePrivenex);                

                var mapeoExistente = await mapeos.Find(session, m => m.Valor == mapeoNuevo.Valor)
                      .FirstOrDefaultAsync(CancelToken);

                if (mapeoExistente != null)
                {
                    mapeoNuevo.CreadoPor = mapeoExistente.CreadoPor;
                    mapeoNuevo.NombreCreadoPor = mapeoExistente.NombreCreadoPor;
                    mapeoNuevo.CreadoEl = mapeoExistente.CreadoEl;
                }
                else
                {
                    mapeoNuevo.CreadoPor = UsuarioId;
                    mapeoNuevo.NombreCreadoPor = NombreUsuario;
                    mapeoNuevo.CreadoEl = DateTime.Now;
                }

                mapeoNuevo.NroClientePrivenex = NroClientePrivenex;
                mapeoNuevo.ModificadoPor = UsuarioId;
                mapeoNuevo.NombreModificadoPor = NombreUsuario;
                mapeoNuevo.ModificadoEl = DateTime.Now;
                
                // The upsert is keyed by Valor and runs in the session, so the remapping below
                // works in the same transaction.
                await mapeos.UpsertAsync(session, m => m.Valor == mapeoNuevo.Valor, mapeoNuevo, CancelToken);

                // Según el tipo del mapeo cambiado, se debe realizar la impotación nuevamente en
                // cada registro detalle de esta empresa
                await RealizarMapeoArticulos(session, CancelToken);
                await RealizarMapeoArticulosExcel(session, EmpresaId, "", CancelToken);

                // Cuando todo finaliza bien, se "aplica" la transaccción
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// Inserts a batch of goods-state mappings as new documents. Existing documents are not
        /// looked up, so creation and modification fields always get the current user and time.
        /// </summary>
        public async Task InsertMapeosEstadoMercaderia(string EmpresaId, IEnumerable<MapeoEstadoMercaderiaCargaMasiva> mapeos, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async (session) =>
            {
                // Se setean los valores comunes para todos
                foreach (var mapeo in mapeos)
                {
                    mapeo.NroClientePrivenex = NroClientePrivenex;
                    mapeo.CreadoPor = UsuarioId;
                    mapeo.NombreCreadoPor = NombreUsuario;
                    mapeo.CreadoEl = DateTime.Now;
                    mapeo.ModificadoPor = UsuarioId;
                    mapeo.NombreModificadoPor = NombreUsuario;
                    // Each DateTime.Now is read separately, so CreadoEl and ModificadoEl, and the
                    // times of different items, can differ by a few ticks.
                    mapeo.ModificadoEl = DateTime.Now;
                }

                var coleccion = await db.GetCollectionClientePrivenex<MapeoEstadoMercaderiaCargaMasiva>(NroClientePrivenex);
                
                // The sequence is enumerated twice, once by the loop above and once here. The
                // stamped values reach the database only when it yields the same objects each
                // time, as a list or array does.
                await coleccion.InsertManyAsync(session, mapeos, null, CancelToken);
                
                // Según el tipo del mapeo cambiado, se debe realizar la impotación nuevamente en
                // cada registro detalle de esta empresa
                await RealizarMapeoArticulos(session, CancelToken);
                await RealizarMapeoArticulosExcel(session, EmpresaId, "", CancelToken);

                // Cuando todo finaliza bien, se "aplica" la transaccción
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// Removes at most one goods-state mapping by Valor. A missing Valor is not an error, and
        /// no remapping runs.
        /// </summary>
        public async Task DeleteMapeoEstadoMercaderia(string Valor, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<MapeoEstadoMercaderiaCargaMasiva>(NroClientePrivenex);
            var result = await coleccion.DeleteOneAsync(m => m.Valor == Valor, CancelToken);

            if (!result.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar mapeo estado mercaderia para valor {Valor} de cliente privenex {NroClientePrivenex}");
            }
        }

        /// <summary>
        /// Returns the first goods-state mapping with exactly this Valor, or null.
        /// </summary>
        public async Task<MapeoEstadoMercaderiaCargaMasiva> SelectMapeoEstadoMercaderia(string Valor, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<MapeoEstadoMercaderiaCargaMasiva>(NroClientePrivenex);
            return await coleccion
                .Find(m => m.Valor == Valor)
                .FirstOrDefaultAsync(CancelToken);
        }

        /// <summary>
        /// Works the same way as the country search: a null or empty Busqueda returns all
        /// goods-state mappings, and otherwise Valor must start with it.
        /// </summary>
        public async Task<List<MapeoEstadoMercaderiaCargaMasiva>> BusquedaMapeosEstadoMercaderia(string Busqueda, CancellationToken CancelToken)
        {
            Busqueda = Busqueda ?? "";
            var coleccion = await db.GetCollectionClientePrivenex<MapeoEstadoMercaderiaCargaMasiva>(NroClientePrivenex);
            return await coleccion
                .Find(m => Busqueda == "" || m.Valor.StartsWith(Busqueda))
                .ToListAsync(CancelToken);
        }

        /// <summary>
        /// Inserts a batch of unit mappings as new documents, with the same stamping, double
        /// enumeration and remap-then-commit order as InsertMapeosEstadoMercaderia.
        /// </summary>
        public async Task InsertMapeosUnidad(string EmpresaId, IEnumerable<MapeoUnidadCargaMasiva> mapeosNuevos, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async (session) =>
            {
                // Se setean los valores comunes para todos
                foreach (var mapeo in mapeosNuevos)
                {
                    mapeo.NroClientePrivenex = NroClientePrivenex;
                    mapeo.CreadoPor = UsuarioId;
                    mapeo.NombreCreadoPor = NombreUsuario;
                    mapeo.CreadoEl = DateTime.Now;
                    mapeo.ModificadoPor = UsuarioId;
                    mapeo.NombreModificadoPor = NombreUsuario;
                    mapeo.ModificadoEl = DateTime.Now;
                }

                var coleccion = await db.GetCollectionClientePrivenex<MapeoUnidadCargaMasiva>(NroClientePrivenex);

                await coleccion.InsertManyAsync(session, mapeosNuevos, null, CancelToken);

                // Según el tipo del mapeo cambiado, se debe realizar la impotación nuevamente en
                // cada registro detalle de esta empresa
                await RealizarMapeoArticulos(session, CancelToken);
                await RealizarMapeoArticulosExcel(session, EmpresaId, "", CancelToken);

                // Cuando todo finaliza bien, se "aplica" la transaccción
                await session.CommitTransactionAsync();
            }, CancelToken);
        }

        /// <summary>
        /// Upserts one unit mapping by Valor. Only the creation fields and NroClientePrivenex are
        /// set here, so the Modificado fields are stored as the caller left them on mapeoNuevo.
        /// </summary>
        public async Task InsertMapeoUnidad(string EmpresaId, MapeoUnidadCargaMasiva mapeoNuevo, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async (session) =>
            {
                var mapeos = await db.GetCollectionClientePrivenex<MapeoUnidadCargaMasiva>(NroClientePrivenex);

                var mapeoExistente = await mapeos.Find(session, m => m.Valor == mapeoNuevo.Valor)
                      .FirstOrDefaultAsync(CancelToken);

                if (mapeoExistente != null)
                {
                    mapeoNuevo.CreadoPor = mapeoExistente.CreadoPor;
                    mapeoNuevo.NombreCreadoPor = mapeoExistente.NombreCreadoPor;
                    mapeoNuevo.CreadoEl = mapeoExistente.CreadoEl;
                }
                else
                {
                    mapeoNuevo.CreadoPor = UsuarioId;
                    mapeoNuevo.NombreCreadoPor = NombreUsuario;
                    mapeoNuevo.CreadoEl = DateTime.Now;
                }

                mapeoNuevo.NroClientePrivenex = NroClientePrivenex;

                // Replaces the whole matching document, or inserts a new one when none has this
                // Valor.
                await mapeos.FindOneAndReplaceAsync(session,
                    Builders<MapeoUnidadCargaMasiva>.Filter.Where(m => m.Valor == mapeoNuevo.Valor),
                    mapeoNuevo,
                    new FindOneAndReplaceOptions<MapeoUnidadCargaMasiva, MapeoUnidadCargaMasiva> { IsUpsert = true },
                    CancelToken);

                // Según el tipo del mapeo cambiado, se debe realizar la impotación nuevamente en
                // cada registro detalle de esta empresa
                await RealizarMapeoArticulos(session, CancelToken);
                await RealizarMapeoArticulosExcel(session, EmpresaId, "", CancelToken);

                // Cuando todo finaliza bien, se "aplica" la transaccción
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// Removes at most one unit mapping by Valor. It throws only when the delete is not
        /// acknowledged.
        /// </summary>
        public async Task DeleteMapeoUnidad(string Valor, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<MapeoUnidadCargaMasiva>(NroClientePrivenex);
            var result = await coleccion.DeleteOneAsync(m => m.Valor == Valor, CancelToken);

            if (!result.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar mapeo unidad para valor {Valor} de cliente privenex {NroClientePrivenex}");
            }
        }

        /// <summary>
        /// Returns all unit mappings when Busqueda is null or empty; otherwise it returns those
        /// whose Valor starts with Busqueda.
        /// </summary>
        public async Task<List<MapeoUnidadCargaMasiva>> BusquedaMapeosUnidad(string Busqueda, CancellationToken CancelToken)
        {
            Busqueda = Busqueda ?? "";
            var coleccion = await db.GetCollectionClientePrivenex<MapeoUnidadCargaMasiva>(NroClientePrivenex);
            return await coleccion
                .Find(m => Busqueda == "" || m.Valor.StartsWith(Busqueda))
                .ToListAsync(CancelToken);
        }

        /// <summary>
        /// Returns the first unit mapping with exactly this Valor, or null.
        /// </summary>
        public async Task<MapeoUnidadCargaMasiva> SelectMapeoUnidad(string Valor, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<MapeoUnidadCargaMasiva>(NroClientePrivenex);
            return await coleccion
                .Find(m => m.Valor == Valor)
                .FirstOrDefaultAsync(CancelToken);
        }

        /// <summary>
        /// Lists process headers of one company, projected to EmpresaId, Carpeta and creation date,
        /// and capped by the configured maximum result count.
        /// </summary>
        public async Task<List<ResultadoBusquedaProcesoExcel>> BusquedaCaratulaProcesoExcel(string EmpresaId, DateTime? FechaCreacionDesde, DateTime? FechaCreacionHasta, string Carpeta, CancellationToken CancelToken)
        {
            Carpeta = Carpeta ?? "";
            // The configuration is read first because its CantidadMaximaRegistrosBusqueda is the
            // Limit applied below; in MongoDB a limit of 0 means no limit.
            var configuracion = await SelectConfiguracionZaltano(CancelToken);
            var coleccion = await db.GetCollectionClientePrivenex<CaratulaProcesoExcel>(NroClientePrivenex);

            // EmpresaId must match exactly. Carpeta is a prefix match that is skipped when empty,
            // and each date bound is inclusive and skipped when null. No sort is applied, so when
            // more rows match than the limit allows, which ones are returned is not defined.
            return await coleccion
                .Find(c => (Carpeta == "" || c.Carpeta.StartsWith(Carpeta)) && c.EmpresaId == EmpresaId && (FechaCreacionDesde == null || c.CreadoEl >= FechaCreacionDesde) && (FechaCreacionHasta == null || c.CreadoEl <= FechaCreacionHasta))
                .Project(c => new ResultadoBusquedaProcesoExcel
                {
                    EmpresaId = c.EmpresaId,
                    Carpeta = c.Carpeta,
                    FechaCreacion = c.CreadoEl
                })
                .Limit(configuracion.CantidadMaximaRegistrosBusqueda)
                .ToListAsync(CancelToken);
        }

        /// <summary>
        /// Builds the same filter as BusquedaCaratulaProcesoExcel without a result cap. It returns
        /// the total number of matches together with one page, ordered from newest to oldest.
        /// </summary>
        public async Task<(int, List<ResultadoBusquedaProcesoExcel>)> BusquedaCaratulaProcesoExcelPaginado(string EmpresaId, DateTime? FechaCreacionDesde, DateTime? FechaCreacionHasta, string Carpeta, int Desde, int Hasta, CancellationToken CancelToken)
        {
            Carpeta = Carpeta ?? "";
            var coleccion = await db.GetCollectionClientePrivenex<CaratulaProcesoExcel>(NroClientePrivenex);

            var query = coleccion
                .AsQueryable()
                .Where(c => (Carpeta == "" || c.Carpeta.StartsWith(Carpeta)) && c.EmpresaId == EmpresaId && (FechaCreacionDesde == null || c.CreadoEl >= FechaCreacionDesde) && (FechaCreacionHasta == null || c.CreadoEl <= FechaCreacionHasta));


            // The count runs on the filtered query before ordering and paging, so it gives the
            // total number of matches that a caller can use to size its pager, not the size of the
            // page.
            int cantidad = await query.CountAsync(CancelToken);

            // Rows are ordered by CreadoEl, newest first, before Paginado applies the Desde and
            // Hasta bounds, so a given page stays stable while the data does not change.
            var busquedas = await query
                .OrderByDescending(c => c.CreadoEl)
                .Paginado(Desde, Hasta)
                .Select(c => new ResultadoBusquedaProcesoExcel
                {
                    EmpresaId = c.EmpresaId,
                    Carpeta = c.Carpeta,
                    FechaCreacion = c.CreadoEl
                })
                .ToListAsync(CancelToken);

            return (cantidad, busquedas);
        }

        /// <summary>
        /// Loads one header and all of its articles by EmpresaId and Carpeta, using two separate
        /// queries without a session.
        /// </summary>
        public async Task<(CaratulaProcesoExcel Caratula, List<ArticuloProcesoExcel> Articulos)> SelectCaratulaProcesoExcel(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<CaratulaProcesoExcel>(NroClientePrivenex);
            var coleccionArticulos = await db.GetCollectionClientePrivenex<ArticuloProcesoExcel>(NroClientePrivenex);

            // Null when no header matches; the article query still runs in that case.
            var caratula = await coleccion
                .Find(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta)
                .FirstOrDefaultAsync(CancelToken);

            // Articles are matched by the same EmpresaId and Carpeta pair rather than through the
            // header. The list is empty, not null, when none match.
            var articulos = await coleccionArticulos
                .Find(a => a.EmpresaId == EmpresaId && a.Carpeta == Carpeta)
                .ToListAsync(CancelToken);

            // The tuple may hold a null header with articles, or a header with an empty list,
            // because neither query depends on the other.
            return (caratula, articulos);
        }
    }
}
