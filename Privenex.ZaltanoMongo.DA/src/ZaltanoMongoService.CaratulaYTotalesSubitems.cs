/*
 * Reads folder headers (CaratulaZaltano) and their subitems from the collections picked by
 * NroClientePrivenex, filtering every lookup by EmpresaId. The paged search builds one LINQ query
 * from its optional filters and fetches one page ordered by creation date. It then fills in
 * subregime type, budget presence and task lists in memory from three more collections, and lastly
 * counts the whole unpaged query. The other methods each run a single find, count, sum or distinct
 * over the subitems of one folder. Only the paged search calls SelectConfiguracionZaltano; the
 * other methods use NroClientePrivenex as it already stands.
 */
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Resultados;
using AutoMapper;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Returns one page of enriched header rows plus the total number of headers matching the
        /// filters. Desde and Hasta are handed unchanged to Paginado.
        /// </summary>
        public async Task<(List<ResultadoBusquedaCaratulaExtendida>, int)> BusquedaCaratulaExtendidaPaginado(
            string EmpresaId,
            IEnumerable<string> CuitsDespachante,
            string CuitImportador,
            DateTime? FechaCreacionDesde,
            DateTime? FechaCreacionHasta,
            string Carpeta,
            bool MostrarCaratulasSinDespachante,
            int Desde,
            int Hasta,
            CancellationToken CancelToken)
        {
            // Null and empty both mean "no filter" here; the whitespace checks further down skip
            // either.
            Carpeta ??= "";
            CuitImportador ??= "";


            // Runs before NroClientePrivenex is read to pick the client collections below, so keep it
            // first.
            await SelectConfiguracionZaltano(CancelToken);
            var cols = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var query = from c in cols.AsQueryable()
                        where c.EmpresaId == EmpresaId
                        select c;

            // The date range applies only when both bounds are given, and both ends are inclusive;
            // a single bound on its own is ignored.
            if (FechaCreacionDesde is not null && FechaCreacionHasta is not null)
            {
                query = from c in query
                        where c.CreadoEl >= FechaCreacionDesde && c.CreadoEl <= FechaCreacionHasta
                        select c;
            }

            // A null or empty dispatcher list adds no dispatcher filter, so
            // MostrarCaratulasSinDespachante then has no effect.
            if (CuitsDespachante?.Any() is true)
            {
                if (MostrarCaratulasSinDespachante)
                {
                    // Keeps headers with a null or empty CuitDespachante as well as those in the
                    // list.
                    query = from c in query
                            where c.CuitDespachante == null || c.CuitDespachante == "" || CuitsDespachante.Contains(c.CuitDespachante)
                            select c;
                }
                else
                {

                    // Headers with no dispatcher drop out here unless the list itself holds a
                    // matching null or empty value.
                    query = from c in query
                            where CuitsDespachante.Contains(c.CuitDespachante)
                            select c;
                }
            }

            if (!string.IsNullOrWhiteSpace(CuitImportador))
            {
                query = from c in query
                        where c.CuitImportador == CuitImportador
                        select c;
            }


            if (!string.IsNullOrWhiteSpace(Carpeta))
            {
                // Case-insensitive prefix match, e.g. Carpeta "ab" keeps a header with Carpeta
                // "AB-001" but not "XAB".
                query = from c in query
                        where c.Carpeta.ToUpper().StartsWith(Carpeta.ToUpper())
                        select c;
            }


            // Sorting newest first happens before Paginado, so each page is a slice of the date
            // order. The projection runs as part of the same query.
            var resultado =
                await (from c in query.OrderByDescending(c => c.CreadoEl).Paginado(Desde, Hasta)
                       select new ResultadoBusquedaCaratulaExtendida
                       {
                           Id = c.Id,
                           Carpeta = c.Carpeta,
                           CuitDespachante = c.CuitDespachante,
                           NombreDespachante = c.DescripcionDespachante,
                           CodigoSubregimen = c.CodigoSubregimen,
                           FechaCreacion = c.CreadoEl,
                           CuitImportador = c.CuitImportador,
                           EmpresaId = c.EmpresaId,
                           TotalFob = c.TotalFob,
                           ReferenciaCliente = c.IdentificadorExterno,
                           NombreImportador = c.DescripcionImportador,
                           Vendedor = c.DescripcionVendedor,
                           FechaArribo = c.FechaArriboAprox,
                           NroAnticipoContable = c.NroAnticipoContable,
                           TotalAnticipoContable = c.TotalAnticipoContable
                       })
                    .ToListAsync(CancelToken);

            // Reads the entire Subregimen collection on every call, with no filter.
            var subregimenes = await (await db.GetCollectionFromType<Subregimen>()).Find(_ => true).ToListAsync(CancelToken);

            // An inner join, so rows with no matching Codigo are left untouched here. If several
            // subregimes share a code, the last one joined sets the value.
            foreach (var (r, s) in from r in resultado
                                   join s in subregimenes on r.CodigoSubregimen equals s.Codigo
                                   select (r, s))
            {
                r.TipoSubregimen = s.Tipo;
            }
            foreach (var r in resultado.Where(r => string.IsNullOrWhiteSpace(r.TipoSubregimen)))
            {
                // Rows left without a type, whether unmatched or blank in the subregime data, get
                // "O" as a fallback.
                r.TipoSubregimen = "O";
            }

            var coleccionPresupuestos = await db.GetCollectionClientePrivenex<Presupuesto>(NroClientePrivenex);
            // Only the folders on the current page are looked up below, which keeps the budget and
            // task queries limited to the page.
            var carpetas = resultado.Select(r => r.Carpeta).ToList();
            var presupuestos = await coleccionPresupuestos.Find(p => p.EmpresaId == EmpresaId && carpetas.Contains(p.Carpeta)).ToListAsync(CancelToken);
            // A group join yields an empty group, not a missing row, for folders without budgets.
            // TienePresupuesto is therefore true exactly when at least one Presupuesto shares the
            // folder, and page order is kept. The result objects are modified in place and
            // collected again.
            resultado =
                (from r in resultado
                 join p in presupuestos
                 on r.Carpeta equals p.Carpeta into gp
                 select new
                 {
                     r,
                     TienePresupuesto = gp != null ? gp.Any() : false
                 })
                 .Select(x => { x.r.TienePresupuesto = x.TienePresupuesto; return x.r; })
                .ToList();


            // Reuses the same folder list, so tasks are fetched for this page only and within the
            // same EmpresaId.
            var coleccionTareas = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);
            var tareas = await coleccionTareas.Find(t => t.EmpresaId == EmpresaId && carpetas.Contains(t.Carpeta)).ToListAsync(CancelToken);
            resultado =
               (from r in resultado
                join t in tareas
                on r.Carpeta equals t.Carpeta into gt
                select new
                {
                    r,
                    t = gt
                })
                .Select(x =>
                {
                    // Each row gets a list, empty when the folder has no tasks. Finalizada is true
                    // only for the Realizada state.
                    x.r.Tareas = x.t?.Select(i => new ResultadoBusquedaCaratulaExtendida.Tarea
                    {
                        Nombre = i.Nombre,
                        Descripcion = i.Descripcion,
                        Finalizada = i.Estado == EstadoTareaCaratula.Realizada
                    }).ToList();
                    return x.r;
                })
               .ToList();

            // The count runs on the filtered query without ordering or paging, so it is the total
            // match count used for paging, fetched in a separate round trip.
            return (resultado, await query.CountAsync(CancelToken));
        }

        /// <summary>
        /// Returns the first header matching company and folder, or null when none exists.
        /// </summary>
        public async Task<CaratulaZaltano?> GetCaratula(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            return await coleccion.Find(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstOrDefaultAsync(CancelToken);
        }

        /// <summary>
        /// Same lookup as GetCaratula, but only the listed fields are projected on the server.
        /// </summary>
        public async Task<ResultadoBusquedaCaratula?> GetCaratulaSimple(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);            
            return await coleccion.Find(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta)
                .Project(c => new ResultadoBusquedaCaratula
                {
                    Carpeta = c.Carpeta,
                    CuitDespachante = c.CuitDespachante,
                    TotalFob = c.TotalFob,
                    EmpresaId = c.EmpresaId,
                    Id = c.Id,
                    Estado = c.Estado
                }).FirstOrDefaultAsync(CancelToken);
        }

        /// <summary>
        /// Counts a folder's subitems whose Descripcion is blank. A MongoDB equality test against
        /// null also matches documents lacking the field. The regex ^\s*$ covers whitespace-only
        /// text such as "   ".
        /// </summary>
        public async Task<long> CantidadSubitemsSinDescripcion(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
           
            var regexVacios = new BsonRegularExpression("^\\s*$");
            var filter = Builders<Subitem>.Filter.And(
                Builders<Subitem>.Filter.Eq(s => s.EmpresaId, EmpresaId),
                Builders<Subitem>.Filter.Eq(s => s.Carpeta, Carpeta),
                Builders<Subitem>.Filter.Or(
                    Builders<Subitem>.Filter.Eq(s => s.Descripcion, (string)null!),
                    Builders<Subitem>.Filter.Eq(s => s.Descripcion, ""),
                    Builders<Subitem>.Filter.Regex(s => s.Descripcion, regexVacios)
                )
            );
            // The count is done by the server, so no subitems are loaded.
            return await coleccion.Find(filter).CountDocumentsAsync(CancelToken);
        }
        /// <summary>
        /// Same rule as CantidadSubitemsSinDescripcion, applied to DescripcionRensatix.
        /// </summary>
        public async Task<long> CantidadSubitemsSinDescripcionRensatix(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var regexVacios = new BsonRegularExpression("^\\s*$");
            var filter = Builders<Subitem>.Filter.And(
                Builders<Subitem>.Filter.Eq(s => s.EmpresaId, EmpresaId),
                Builders<Subitem>.Filter.Eq(s => s.Carpeta, Carpeta),
                Builders<Subitem>.Filter.Or(
                    Builders<Subitem>.Filter.Eq(s => s.DescripcionRensatix, (string)null!),
                    Builders<Subitem>.Filter.Eq(s => s.DescripcionRensatix, ""),
                    Builders<Subitem>.Filter.Regex(s => s.DescripcionRensatix, regexVacios)
                )
            );
            return await coleccion.Find(filter).CountDocumentsAsync(CancelToken);

        }

        /// <summary>
        /// The sum is computed by the server over all subitems of the folder.
        /// </summary>
        public async Task<decimal> SelectTotalFobSubitems(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var query = from s in coleccion.AsQueryable()
                        where s.EmpresaId == EmpresaId && s.Carpeta == Carpeta
                        select s;
            return await query.SumAsync(s => s.TotalFob, CancelToken);
        }

        /// <summary>
        /// Same filter as SelectTotalFobSubitems, summing KgNeto instead.
        /// </summary>
        public async Task<decimal> SelectTotalKgNetoSubitems(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var query = from s in coleccion.AsQueryable()
                        where s.EmpresaId == EmpresaId && s.Carpeta == Carpeta
                        select s;
            return await query.SumAsync(s => s.KgNeto, CancelToken);
        }

        public async Task<int> SelectCantidadSubitems(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var query = from s in coleccion.AsQueryable()
                        where s.EmpresaId == EmpresaId && s.Carpeta == Carpeta
                        select s;
            // Returns an int count of the folder's subitems, computed on the server.
            return await query.CountAsync(CancelToken);
        }

        public async Task<string?> SelectCatalogoSubitems(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var coleccion = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var query = from s in coleccion.AsQueryable()
                        where s.EmpresaId == EmpresaId && s.Carpeta == Carpeta
                        select s.IdCatalogo;
            // Distinct catalog ids across the folder's subitems. For example, "C1","C1" gives one
            // value and returns "C1". "C1","C2" gives two and returns null. A single null or blank
            // id, or no subitems at all, also returns null.
            var resultados = await query.Distinct().ToListAsync(CancelToken);
            // solo es valido si hay un unico catalogo
            if (resultados.Count == 1 && !string.IsNullOrWhiteSpace(resultados[0]))
                return resultados[0];
            return null;
        }

    }
}
