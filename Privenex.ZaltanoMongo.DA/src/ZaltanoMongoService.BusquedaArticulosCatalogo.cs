/*
 * Searches one client's article catalogue and the log of catalogue article changes in MongoDB,
 * each method building a LINQ query over the collection for the current NroClientePrivenex.
 * Optional filters are added to the query only when their argument is given. The methods then
 * either cap the query by a configured maximum or page it and count all matches.
 * SelectBitacoraArticuloCatalogo loads one log entry and resolves its referenced interventions.
 * For interventions no longer present, it falls back to their creation log entry or to a
 * placeholder.
 */
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Resultados;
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


        /// <summary>
        /// Returns one page of log entries, newest first, together with the number of entries
        /// matching the filters, not just those on the page.
        /// </summary>
        public async Task<(List<ResultadoBusquedaBitacoraArticuloCatalogo>,int)> BusquedaBitacoraArticulosCatalogoPaginado(
            int desde, int hasta,
            string CodigoCatalogo, string CodigoArticulo, 
            string NombreUsuario, DateTime? FechaDesde, DateTime? FechaHasta, 
            CancellationToken CancelToken
        )
        {
            // The collection is picked per client through NroClientePrivenex, so every query here
            // only sees that client's documents.
            var query = (await db.GetCollectionClientePrivenex<BitacoraArticuloCatalogo>(NroClientePrivenex)).AsQueryable();

            // Text filters compare upper-cased values with Contains, so a search for "abc" matches
            // a stored "xABCy"; null, empty or whitespace input adds no filter.
            if (!string.IsNullOrWhiteSpace(CodigoCatalogo))
            {
                query = query.Where(a => a.CodigoCatalogo.ToUpper().Contains(CodigoCatalogo.ToUpper()));
            }

            if (!string.IsNullOrWhiteSpace(CodigoArticulo))
            {
                query = query.Where(a => a.CodigoArticulo.ToUpper().Contains(CodigoArticulo.ToUpper()));
            }

            if (!string.IsNullOrWhiteSpace(NombreUsuario))
            {
                query = query.Where(a => a.NombreUsuario.ToUpper().Contains(NombreUsuario.ToUpper()));
            }

            // The date range applies only when both bounds are given, and both ends are inclusive;
            // a FechaDesde without FechaHasta adds no date filter at all.
            if (FechaDesde.HasValue && FechaHasta.HasValue)
            {
                query = query.Where(a =>
                    a.Fecha >= FechaDesde &&
                    a.Fecha <= FechaHasta
                );
            }

            // Sorting by Fecha happens before Paginado so that each page is cut from a fixed
            // newest-first order.
            var list = await query
                .OrderByDescending(a => a.Fecha)
                .Paginado(desde,hasta)
                .Select(a => new ResultadoBusquedaBitacoraArticuloCatalogo
                {
                    NroClientePrivenex = a.NroClientePrivenex,
                    CodigoCatalogo = a.CodigoCatalogo,
                    CodigoArticulo = a.CodigoArticulo,
                    Descripcion = a.Descripcion,
                    Ncm = a.Ncm,
                    Sufijos = a.Sufijos,
                    CodigoPaisOrigen = a.CodigoPaisOrigen,
                    PrecioUnitario = a.PrecioUnitario,
                    Id = a.Id,
                    Fecha = a.Fecha,
                    NombreUsuario = a.NombreUsuario,
                    Tipo = a.Tipo,
                    UsuarioId = a.UsuarioId,
                }).
                ToListAsync(CancelToken);

            // The count runs on the filtered query before ordering and paging, giving the total
            // number of matches for the caller's pager.
            var queryCount = await query.CountAsync(CancelToken);

            return (list,queryCount);
        }
        /// <summary>
        /// Returns (null, null) when no entry has this id, and (entry, null) when the entry
        /// references no interventions; otherwise it returns the entry and one Intervencion per
        /// distinct referenced id.
        /// </summary>
        public async Task< (BitacoraArticuloCatalogo,List<Intervencion>) > SelectBitacoraArticuloCatalogo(string id, CancellationToken cancellationToken)
        {
            var bitacora = await (await db.GetCollectionClientePrivenex<BitacoraArticuloCatalogo>(NroClientePrivenex)).
                Find(b => b.Id == id).
                FirstOrDefaultAsync(cancellationToken);

            if (bitacora == null)
            {
                return (null, null);
            }
            // A null list and an empty list are treated alike, and no intervention query is run
            // for either.
            if (bitacora.IdsIntervencion is null || !bitacora.IdsIntervencion.Any())
            {
                return (bitacora, null);
            }

            // All referenced interventions still in the collection are fetched in one query by
            // matching their ids against the entry's list.
            var intervenciones = await (await db.GetCollectionClientePrivenex<Intervencion>(NroClientePrivenex)).
                Find(i => bitacora.IdsIntervencion.Contains(i.Id)).
                ToListAsync();

            var bitacorasIntervencion = await db.GetCollectionClientePrivenex<BitacoraIntervencion>(NroClientePrivenex);

            // Except yields each referenced id that the query did not return, once per distinct
            // id, so every such id still gets an entry in the result.
            foreach (var idIntervencionFaltante in bitacora.IdsIntervencion.Except(intervenciones.Select(i => i.Id)))
            {
                // The Alta record of the intervention log holds the description the intervention
                // had when it was created, so it is used to rebuild a name for an intervention
                // that is gone.
                var bitacoraIntervencion = await
                    bitacorasIntervencion.
                    Find(b => b.IdIntervencion == idIntervencionFaltante && b.Tipo == TipoABM.Alta ).
                    FirstOrDefaultAsync();

                if (bitacoraIntervencion != null)
                {
                    // Rebuilt interventions carry only Id, Descripcion and the client number, and
                    // they are appended after the ones found in the collection.
                    intervenciones.Add(new Models.Intervencion
                    {
                        Id = idIntervencionFaltante,
                        Descripcion = bitacoraIntervencion.Descripcion,
                        NroClientePrivenex = NroClientePrivenex
                    });
                }
                else
                {
                    // With neither the intervention nor its Alta log record, the id is still
                    // reported, with a fixed placeholder description.
                    intervenciones.Add(new Models.Intervencion
                    {
                        Id = idIntervencionFaltante,
                        Descripcion = "INTERVENCION DESCONOCIDA",
                        NroClientePrivenex = NroClientePrivenex
                    });
                }

            }

            return (bitacora, intervenciones);
        }

        /// <summary>
        /// Returns catalogue articles as projected results, capped by the configured maximum unless
        /// ignorarLimite is true.
        /// </summary>
        public async Task<List<ResultadoBusquedaArticuloCatalogo>> BusquedaArticulosCatalogo(
            IEnumerable<string> CodigosCatalogos,
            string CodigoArticulo,
            string Descripcion,
            string Ncm,
            DateTime? ModificadoDesde, 
            DateTime? ModificadoHasta,
            bool ignorarLimite,
            CancellationToken CancelToken
        )
        {
            var query = (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex)).AsQueryable();
            // Catalogue codes are matched exactly, without the upper-casing used for other fields;
            // a null or empty list adds no filter.
            if (CodigosCatalogos?.Any() == true)
            {
                query = query.Where(a => CodigosCatalogos.Contains(a.CodigoCatalogo));
            }
            if (!string.IsNullOrWhiteSpace(CodigoArticulo))
            {
                query = query.Where(a => a.CodigoArticulo.ToUpper().Contains(CodigoArticulo.ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(Descripcion))
            {
                query = query.Where(a => a.Descripcion.ToUpper().Contains(Descripcion.ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(Ncm))
            {
                // NCM is matched as a case-insensitive prefix, so "8471" matches "8471.30.12" but
                // not "98471".
                query = query.Where(a => a.Ncm.ToUpper().StartsWith(Ncm.ToUpper()));
            }

            // As with the log search, the modification range is used only when both bounds are
            // set, and both ends are inclusive.
            if (ModificadoDesde.HasValue && ModificadoHasta.HasValue)
            {
                query = query.
                    Where(a =>
                        a.ModificadoEl >= ModificadoDesde &&
                        a.ModificadoEl <= ModificadoHasta
                    );
            }

            // The cap is read from the client's configuration on each call; Take is applied with
            // no ordering, so which matches fill the cap is left to the server.
            if (!ignorarLimite)
            {
                var config = await SelectConfiguracionZaltano(CancelToken);

                query = query.Take(config.CantidadMaximaRegistrosBusqueda);
            }

            // The projection copies the article fields into the result type and exposes Estado as
            // EstadoArticulo.
            return await query.
                Select(a => new ResultadoBusquedaArticuloCatalogo
                {
                    NroClientePrivenex = a.NroClientePrivenex,
                    CodigoCatalogo = a.CodigoCatalogo,
                    CodigoArticulo = a.CodigoArticulo,
                    Descripcion = a.Descripcion,
                    Ncm = a.Ncm,
                    Sufijos = a.Sufijos,
                    CodigoPaisOrigen = a.CodigoPaisOrigen,
                    PrecioUnitario = a.PrecioUnitario,
                    CreadoPor = a.CreadoPor,
                    CreadoEl = a.CreadoEl,
                    NombreCreadoPor = a.NombreCreadoPor,
                    ModificadoPor = a.ModificadoPor,
                    NombreModificadoPor = a.NombreModificadoPor,
                    ModificadoEl = a.ModificadoEl,
                    EstadoArticulo = a.Estado
                }).ToListAsync(CancelToken);
        }
        /// <summary>
        /// Paged variant of the article search, returning one page plus the total number of
        /// matching articles, with no configured cap applied.
        /// </summary>
        public async Task<(List<ResultadoBusquedaArticuloCatalogo>,int)> BusquedaArticulosCatalogoPaginado(
            IEnumerable<string> CodigosCatalogos,
            string CodigoArticulo,
            string Descripcion,
            string Ncm,
            DateTime? ModificadoDesde,
            DateTime? ModificadoHasta,
            int Desde,
            int Hasta,
            CancellationToken CancelToken
        )
        {
            var query = (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex)).AsQueryable();
            if (CodigosCatalogos?.Any() == true)
            {
                query = query.Where(a => CodigosCatalogos.Contains(a.CodigoCatalogo));
            }
            if (!string.IsNullOrWhiteSpace(CodigoArticulo))
            {
                query = query.Where(a => a.CodigoArticulo.ToUpper().Contains(CodigoArticulo.ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(Descripcion))
            {
                query = query.Where(a => a.Descripcion.ToUpper().Contains(Descripcion.ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(Ncm))
            {
                query = query.Where(a => a.Ncm.ToUpper().StartsWith(Ncm.ToUpper()));
            }

            if (ModificadoDesde.HasValue && ModificadoHasta.HasValue)
            {
                query = query.
                    Where(a =>
                        a.ModificadoEl >= ModificadoDesde &&
                        a.ModificadoEl <= ModificadoHasta
                    );
            }



            // Ordering by catalogue code and then article code gives the pages a fixed order, so
            // consecutive pages line up.
            var list=  await query
                .OrderBy(a => a.CodigoCatalogo)
                .ThenBy(a=>a.CodigoArticulo)
                .Paginado(Desde, Hasta).
                Select(a => new ResultadoBusquedaArticuloCatalogo
                {
                    NroClientePrivenex = a.NroClientePrivenex,
                    CodigoCatalogo = a.CodigoCatalogo,
                    CodigoArticulo = a.CodigoArticulo,
                    Descripcion = a.Descripcion,
                    Ncm = a.Ncm,
                    Sufijos = a.Sufijos,
                    CodigoPaisOrigen = a.CodigoPaisOrigen,
                    PrecioUnitario = a.PrecioUnitario,
                    CreadoPor = a.CreadoPor,
                    CreadoEl = a.CreadoEl,
                    NombreCreadoPor = a.NombreCreadoPor,
                    ModificadoPor = a.ModificadoPor,
                    NombreModificadoPor = a.NombreModificadoPor,
                    ModificadoEl = a.ModificadoEl,
                    EstadoArticulo = a.Estado
                }).ToListAsync(CancelToken);

            // Counted on the filtered but unordered and unpaged query, so the number covers all
            // matches.
            var count = await query.CountAsync(CancelToken);
            return (list, count);
        }
        /// <summary>
        /// Same filters and cap as BusquedaArticulosCatalogo, but returns whole ArticuloCatalogo
        /// documents instead of a projection.
        /// </summary>
        public async Task<List<ArticuloCatalogo>> BusquedaArticulosCatalogoCompleto(
            IEnumerable<string> CodigosCatalogos,
            string CodigoArticulo,
            string Descripcion,
            string Ncm,
            DateTime? ModificadoDesde,
            DateTime? ModificadoHasta,
            bool ignorarLimite,
            CancellationToken CancelToken
        )
        {
            var query = (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex)).AsQueryable();
            if (CodigosCatalogos?.Any() == true)
            {
                query = query.Where(a => CodigosCatalogos.Contains(a.CodigoCatalogo));
            }
            if (!string.IsNullOrWhiteSpace(CodigoArticulo))
            {
                query = query.Where(a => a.CodigoArticulo.ToUpper().Contains(CodigoArticulo.ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(Descripcion))
            {
                query = query.Where(a => a.Descripcion.ToUpper().Contains(Descripcion.ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(Ncm))
            {
                query = query.Where(a => a.Ncm.ToUpper().StartsWith(Ncm.ToUpper()));
            }

            if (ModificadoDesde.HasValue && ModificadoHasta.HasValue)
            {
                query = query.
                    Where(a =>
                        a.ModificadoEl >= ModificadoDesde &&
                        a.ModificadoEl <= ModificadoHasta
                    );
            }

            // Without ignorarLimite the configured maximum caps the result; with it, every
            // matching document is loaded into memory.
            if (!ignorarLimite)
            {
                var config = await SelectConfiguracionZaltano(CancelToken);

                query = query.Take(config.CantidadMaximaRegistrosBusqueda);
            }

            return await query.
                   ToListAsync(CancelToken);
        }
    }
}
