/*
 * Reads catalog articles from a per-client collection selected by NroClientePrivenex and shapes
 * them into report rows, code lists, existence checks and single-article lookups. The main report
 * filters and projects on the server, then enriches the rows in memory with flags from the shared
 * tariff (Ncm) and SYDELIA collections. Batch lookups by (catalog, article) pairs query with two
 * independent IN lists and then narrow to the exact pairs in memory. No state is shared between
 * the methods beyond the db accessor and the client number.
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
        /// Dumping and SYDELIA flags are filled in memory after the main query, from the tariff and SYDELIA
        /// collections keyed by the distinct Ncm values in the result.
        /// </summary>
        public async Task<List<ResultadoReporteArticuloCatalogo>> BusquedaReporteArticulosCatalogo(string CodigoCatalogo, string CodigoArticulo, string Ncm, bool SoloConSYDELIA, DateTime? FechaModificadoDesde, DateTime? FechaModificadoHasta, CancellationToken CancelToken)
        {
            // Each filter is added only when its argument is non-blank. Article code matches
            // case-insensitively anywhere in the code, while Ncm matches as a case-insensitive
            // prefix, so "8471" finds "8471.30.12".
            var Busqueda = (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex)).AsQueryable();
            if (!string.IsNullOrWhiteSpace(CodigoCatalogo)) Busqueda = Busqueda.Where(a => a.CodigoCatalogo == CodigoCatalogo);
            if (!string.IsNullOrWhiteSpace(CodigoArticulo)) Busqueda = Busqueda.Where(a => a.CodigoArticulo.ToUpper().Contains(CodigoArticulo.ToUpper()));
            if (!string.IsNullOrWhiteSpace(Ncm)) Busqueda = Busqueda.Where(a => a.Ncm.ToUpper().StartsWith(Ncm.ToUpper()));
            // The date range applies only when both bounds are given, and it is half-open: Desde
            // is included and Hasta is excluded.
            if (FechaModificadoDesde.HasValue && FechaModificadoHasta.HasValue) Busqueda = Busqueda.Where(a => a.ModificadoEl >= FechaModificadoDesde && a.ModificadoEl < FechaModificadoHasta);

            var resultado = await Busqueda.Select(a => new ResultadoReporteArticuloCatalogo
            {
                CodigoCatalogo = a.CodigoCatalogo,
                CodigoArticulo = a.CodigoArticulo,
                Descripcion = a.Descripcion,
                NCM = a.Ncm,
                PrecioUnitario = a.PrecioUnitario,
                ModificadoPor = a.ModificadoPor,
                NombreModificadoPor = a.NombreModificadoPor,
                ModificadoEl = a.ModificadoEl,
                KgNeto = a.KgNeto,                                          
                CodigoPaisOrigen = a.CodigoPaisOrigen,
                DescripcionRensatix = a.DescripcionRensatix,
                DJCP = a.DJCP,
                CodigoEstadoMercaderia = a.CodigoEstadoMercaderia,
                Naladisa = a.Naladisa,
                Sufijos = a.Sufijos,
                Otros = a.Otros,
                Observaciones = a.Observaciones,
                KgUnitario = a.KgUnitario,
            }).ToListAsync(CancelToken);

            // Only the distinct positions in this result are sent to the tariff and SYDELIA
            // lookups, which keeps those queries bounded by the report size.
            var ncmsEnResultado = resultado.Select(r => r.NCM).Distinct().ToList();
            var ncms = await (await db.GetCollectionFromType<Ncm>()).Find(n => ncmsEnResultado.Contains(n.POSICION_ARANCELARIA)).ToListAsync(CancelToken);
            var lnas = await (await db.GetCollectionFromType<SYDELIA>()).Find(l => ncmsEnResultado.Contains(l.Posicion)).ToListAsync(CancelToken);

            // Rows with no matching tariff position keep the default Dumping value; a match sets
            // it only when m046 is exactly "*".
            foreach (var r in resultado.Join(ncms, r => r.NCM, n => n.POSICION_ARANCELARIA, (r, n) => (r, n)))
                r.r.Dumping = r.n.m046 == "*";

            // A position with several SYDELIA rows sets AnexoSYDELIA once per row, so the last joined
            // annex is the one kept.
            foreach (var r in resultado.Join(lnas, r => r.NCM, l => l.Posicion, (r, l) => (r, l)))
            {
                // Rows without a matching SYDELIA entry keep the defaults of TieneSYDELIA and
                // AnexoSYDELIA.
                r.r.TieneSYDELIA = true;
                r.r.AnexoSYDELIA = r.l.Anexo;
            }

            // This filter relies on TieneSYDELIA, so it must stay after the join loop that sets
            // it.
            if (SoloConSYDELIA)
                resultado.RemoveRange(resultado.Where(r => !r.TieneSYDELIA));

            return resultado;

        }

        public async Task<List<ResultadoReporteArticuloCatalogoNcmNoVigente>> ReporteArticulosCatalogoNcmNoVigente(string CodigoCatalogo, CancellationToken cancellationToken)
        {
            // Loads every tariff position that does not start with "00"; positions starting with
            // "00" therefore count as not valid for the check below.
            var ncms = await (await db.GetCollectionFromType<Ncm>()).Find(n => !n.POSICION_ARANCELARIA.StartsWith("00")).Project(n => n.POSICION_ARANCELARIA).ToListAsync(cancellationToken);
            // Selects articles of the catalog whose Ncm is null, empty or only whitespace (the
            // regex matches both), or absent from the valid list. For example, an article with Ncm
            // "0012" is reported because that position was left out of the list.
            return await (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex)).Find(Builders<ArticuloCatalogo>.Filter.And(
                Builders<ArticuloCatalogo>.Filter.Eq(a => a.CodigoCatalogo, CodigoCatalogo),
                Builders<ArticuloCatalogo>.Filter.Or(
                    Builders<ArticuloCatalogo>.Filter.Eq(a => a.Ncm, null),
                    Builders<ArticuloCatalogo>.Filter.Regex(a => a.Ncm, new BsonRegularExpression("^\\s*$")),
                    Builders<ArticuloCatalogo>.Filter.Not(Builders<ArticuloCatalogo>.Filter.In(a => a.Ncm, ncms))))).Project(a => new ResultadoReporteArticuloCatalogoNcmNoVigente
                    {
                        CodigoCatalogo = a.CodigoCatalogo,
                        CodigoArticulo = a.CodigoArticulo,
                        NCM = a.Ncm,
                    }).ToListAsync(cancellationToken);
        }

        public async Task<List<string>> BusquedaCodigosArticulosCatalogo(string CodigoCatalogo, string Busqueda, CancellationToken CancelToken)
        {
            // A null search is treated as empty, and an empty search returns every article code of
            // the catalog; otherwise codes are matched as a case-insensitive prefix.
            Busqueda = Busqueda ?? "";
            return await (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex))
                .Find(a => a.CodigoCatalogo == CodigoCatalogo && (Busqueda == "" || a.CodigoArticulo.ToUpper().StartsWith(Busqueda.ToUpper())))
                .Project(a => a.CodigoArticulo).ToListAsync(CancelToken);
        }

        public async Task<List<ArticuloCatalogo>> SelectArticulosCatalogo(IEnumerable<(string CodigoCatalogo, string CodigoArticulo)> Codigos, CancellationToken CancelToken)
        {
            // Pairs with a blank part are dropped and duplicates removed; with nothing left, the
            // method returns an empty list without querying.
            Codigos = Codigos?.Where(c => !string.IsNullOrWhiteSpace(c.CodigoCatalogo) && !string.IsNullOrWhiteSpace(c.CodigoArticulo))?.Distinct() ?? Enumerable.Empty<(string, string)>();
            if (!Codigos.Any())
                return new List<ArticuloCatalogo>();

            var articulos = (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex));
            var codigosCatalogo = Codigos.Select(c => c.CodigoCatalogo).Distinct().ToList();
            var codigosArticulo = Codigos.Select(c => c.CodigoArticulo).Distinct().ToList();
            // The two IN lists match a cross product: for pairs (C1,A1) and (C2,A2) the query also
            // returns (C1,A2) if it exists. Joining against the exact pairs discards those extra
            // rows, and because Codigos is distinct each fetched article appears at most once.
            return (await articulos.Find(a => codigosCatalogo.Contains(a.CodigoCatalogo) && codigosArticulo.Contains(a.CodigoArticulo)).ToListAsync(CancelToken))
                .Join(Codigos, a => (a.CodigoCatalogo, a.CodigoArticulo), c => c, (a, c) => a)
                .ToList();
        }

        public async Task<List<ResultadoExisteArticuloCatalogo>> ExistenArticulosCatalogo(IEnumerable<(string CodigoCatalogo, string CodigoArticulo)> Codigos, CancellationToken CancelToken)
        {
            // Unlike SelectArticulosCatalogo, duplicates are kept, so the result has one entry per
            // non-blank input pair in input order, repeats included; blank pairs get no entry at
            // all.
            Codigos = Codigos?.Where(c => !string.IsNullOrWhiteSpace(c.CodigoCatalogo) && !string.IsNullOrWhiteSpace(c.CodigoArticulo)) ?? Enumerable.Empty<(string, string)>();

            List<ArticuloCatalogo> listArticulos;
            if (Codigos.Any())
            {
                var articulos = (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex));
                var codigosCatalogo = Codigos.Select(c => c.CodigoCatalogo).Distinct().ToList();
                var codigosArticulo = Codigos.Select(c => c.CodigoArticulo).Distinct().ToList();
                // This query has the same cross-product superset as above; the exact pair check
                // happens when Existe is computed below.
                listArticulos = await articulos.Find(a => codigosCatalogo.Contains(a.CodigoCatalogo) && codigosArticulo.Contains(a.CodigoArticulo)).ToListAsync(CancelToken);
            }
            else
                listArticulos = new List<ArticuloCatalogo>();

            var result = new List<ResultadoExisteArticuloCatalogo>();
            foreach (var codigo in Codigos)
                result.Add(new ResultadoExisteArticuloCatalogo { CodigoCatalogo = codigo.CodigoCatalogo, CodigoArticulo = codigo.CodigoArticulo, Existe = listArticulos.Any(a => a.CodigoCatalogo == codigo.CodigoCatalogo && a.CodigoArticulo == codigo.CodigoArticulo) });
            return result;
        }

        public async Task<(ArticuloCatalogo articulo, List<Intervencion> intervenciones)> SelectArticuloCatalogo(string CodigoCatalogo, string CodigoArticulo, CancellationToken CancelToken)
        {
            // Matching is exact on both codes, and only the first matching document is returned.
            var articulo = await (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex)).Find(a => a.CodigoCatalogo == CodigoCatalogo && a.CodigoArticulo == CodigoArticulo).FirstOrDefaultAsync(CancelToken);
            // A missing article yields (null, null), while an article with no intervention ids
            // yields a null list rather than an empty one, so callers must handle both.
            if (articulo == null)
                return (null, null);

            if (articulo.IdsIntervencion is null || !articulo.IdsIntervencion.Any())
                return (articulo, null);

            // Interventions are loaded from the same client's collection by the article's id list.
            var intervenciones = await (await db.GetCollectionClientePrivenex<Intervencion>(NroClientePrivenex))
                             .Find(i => articulo.IdsIntervencion.Contains(i.Id)).ToListAsync();

            return (articulo, intervenciones);
        }
    }
}
