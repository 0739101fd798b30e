/*
 * Keeps per-client data in the database and reads it back: customs declarations are saved after
 * being filled in from their matching caratulas, monthly statistics are built from those
 * declarations and caratulas, and caratulas waiting for item assembly are returned with their
 * related records. Client data lives in per-client collections reached through
 * db.GetCollectionClientePrivenex, while NCM lookups use one collection shared by all clients,
 * reached through db.GetCollectionFromType. The declarations written by InsertDeclaracionesMOA are
 * the ones CocinarEstadisticasParaInforme later counts, so the statistics reflect whatever has
 * been inserted up to that run.
 */
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Models.Informes;
using Privenex.ZaltanoMongo.DA.Models.MOA;
using Privenex.ZaltanoMongo.DA.Resultados;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoAdminService
    {
        public async Task InsertDeclaracionesMOA(int NroClientePrivenex, IEnumerable<DeclaracionMOA> declaraciones)
        {
            // A null or empty sequence does nothing and never touches the database.
            if ((declaraciones?.Any() ?? false))
            {
                // Poner el NroClientePrivenex en las declaraciones.
                foreach (var declaracion in declaraciones)
                {
                    // The client number is forced onto every declaration, whatever value it
                    // arrived with.
                    declaracion.NroClientePrivenex = NroClientePrivenex;
                }

                // Actualizar el CodigoVendedor en las declaraciones según el CodigoVendedor de la carátula correspondiente:
                var caratulas = await (await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex)).Find(_ => true).ToListAsync();
                // Each declaration is paired with the caratula whose Carpeta equals its
                // IdentificadorPropio; every caratula of the client is loaded first so the pairing
                // happens in memory.
                foreach ((var declaracion, var caratula) in declaraciones.LeftJoin(caratulas, d => d.IdentificadorPropio, c => c.Carpeta))
                {
                    // When the pairing yields no caratula, the null-conditional access leaves
                    // FechaAperturaCarpeta and CodigoVendedor null instead of keeping earlier
                    // values.
                    declaracion.FechaAperturaCarpeta = caratula?.CreadoEl;
                    declaracion.CodigoVendedor = caratula?.CodigoVendedor;
                }

                // En MongoDB: insert si no existe, update si existe
                var declaracionesDb = await db.GetCollectionClientePrivenex<DeclaracionMOA>(NroClientePrivenex);
                // For each declaration this builds a filter matching stored documents with the
                // same NroDespacho, so NroDespacho is the upsert key and two inputs sharing it
                // target the same document.
                Func<DeclaracionMOA, Expression<Func<DeclaracionMOA, bool>>> identificador = (d) => (d2) => d.NroDespacho == d2.NroDespacho;
                await declaracionesDb.BulkUpsertAsync(identificador, declaraciones, CancellationToken.None);
            }
        }

        /// <summary>
        /// Fills the statistics collection one month at a time, starting after the newest stored
        /// month, and recomputes that newest month if it was computed before the month had ended.
        /// </summary>
        public async Task CocinarEstadisticasParaInforme(int NroClientePrivenex)
        {
            // Declared here and assigned before the local function runs, because
            // RegenerarEstadisticasMes captures these collections instead of taking them as
            // parameters.
            IMongoCollection<DeclaracionMOA> declaracionesDb;
            IMongoCollection<CaratulaZaltano> caratulasDb;
            IMongoCollection<EstadisticasInforme> estadisticasDb;

            declaracionesDb = await db.GetCollectionClientePrivenex<DeclaracionMOA>(NroClientePrivenex);
            caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            estadisticasDb = await db.GetCollectionClientePrivenex<EstadisticasInforme>(NroClientePrivenex);           

            // Newest stored month, found by sorting on Año and then Mes; null when the client has
            // no statistics yet.
            EstadisticasInforme lastEstadistica = await estadisticasDb.AsQueryable()
                                                  .OrderByDescending(e => e.Año)
                                                  .ThenByDescending(e => e.Mes)
                                                  .FirstOrDefaultAsync();

            // Actualizar sólamente lo que falte
            DateTime? ultimaFecha = null;
            if(lastEstadistica != null)
            {
                // The first day of the month after the last stored one. For a last entry of month
                // 3 this is day 1 of month 4, which is where the loop below resumes.
                ultimaFecha = new DateTime(lastEstadistica.Año, lastEstadistica.Mes, 1).AddMonths(1);
                // A FechaActualizacion earlier than that boundary means the month was computed
                // while still in progress, so it is rebuilt with the full data.
                if (lastEstadistica.FechaActualizacion < ultimaFecha)
                {                    
                    await RegenerarEstadisticasMes(lastEstadistica.Año, lastEstadistica.Mes);
                }
            }
            // With no stored statistics the loop starts from a fixed first month and builds every
            // month up to now.
            ultimaFecha = ultimaFecha ?? new DateTime(2021, 1, 1);
            // Day 1 of the current month is always before now, so the current month is rebuilt on
            // every run, while earlier completed months are built once.
            while(ultimaFecha < DateTime.Now)
            {
                await RegenerarEstadisticasMes(ultimaFecha.Value.Year, ultimaFecha.Value.Month);
                ultimaFecha = ultimaFecha.Value.AddMonths(1);
            }                              

        /// <summary>
        /// Elaborar las estadisticas del mes de la aduana
        /// </summary>
        /// <param name="Año"></param>
        /// <param name="Mes"></param>
        /// <returns></returns>
        async Task RegenerarEstadisticasMes(int Año, int Mes) // ElaborarStockMetricas: estadisticas del mes
        {
            // A fresh document replaces the month entirely. Its FechaActualizacion is what the
            // check above compares on the next run.
            EstadisticasInforme estadisticas = new EstadisticasInforme();
            estadisticas.Año = Año;
            estadisticas.Mes = Mes;
            estadisticas.NroClientePrivenex = NroClientePrivenex;
            estadisticas.FechaActualizacion = DateTime.Now;

            // The range includes the start and excludes the end, [day 1 of the month, day 1 of the
            // next month), so a declaration on the boundary counts in one month only.
            DateTime fechaDesde = new DateTime(Año, Mes, 1);
            DateTime fechaHasta = fechaDesde.AddMonths(1);

            var declaraciones = declaracionesDb.AsQueryable()
                .Where(d => d.FechaOficializacion >= fechaDesde && d.FechaOficializacion < fechaHasta);

            // Declarations whose Destinacion is "SIMI" or "SIRA" are left out here and counted
            // separately below, so they never appear in the type or canal counts.
            var porTipo = await declaraciones
                .Where(d => d.Destinacion != "SIMI" && d.Destinacion != "SIRA")
                .GroupBy(d => d.TipoDestinacion)
                .Select(d => new { Tipo = d.Key, Cantidad = d.Count() })
                .ToListAsync();

            var cantidadSimi = await declaraciones
                .Where(d => d.Destinacion == "SIMI" || d.Destinacion == "SIRA")
                .CountAsync();

            // Only the groups "I", "E" and "O" are read. Any other TipoDestinacion value is
            // dropped, and a missing group counts as 0.
            estadisticas.TipoDespacho = new EstadisticasTipoDespacho
            {
                Impo = porTipo.FirstOrDefault(t => t.Tipo == "I")?.Cantidad ?? 0,
                Expo = porTipo.FirstOrDefault(t => t.Tipo == "E")?.Cantidad ?? 0,
                Otros = porTipo.FirstOrDefault(t => t.Tipo == "O")?.Cantidad ?? 0,
                SIMI = cantidadSimi
            };

            var porCanal = await declaraciones
                .Where(d => d.Destinacion != "SIMI" && d.Destinacion != "SIRA")
                .GroupBy(d => d.Canal)
                .Select(d => new { Tipo = d.Key, Cantidad = d.Count() })
                .ToListAsync();

            // As with the types, only "V", "N" and "R" canal groups are kept and a missing one is
            // 0.
            estadisticas.Canal = new EstadisticasCanal
            {
                Verde = porCanal.FirstOrDefault(t => t.Tipo == "V")?.Cantidad ?? 0,
                Naranja = porCanal.FirstOrDefault(t => t.Tipo == "N")?.Cantidad ?? 0,
                Rojo = porCanal.FirstOrDefault(t => t.Tipo == "R")?.Cantidad ?? 0
            };

            // Counts caratulas created in the month per creator name. Null or empty names are
            // excluded, so they never become dictionary keys.
            var porUsuario = await caratulasDb.AsQueryable()
                .Where(d => d.CreadoEl >= fechaDesde && d.CreadoEl < fechaHasta && d.NombreCreadoPor != null && d.NombreCreadoPor != "")
                .GroupBy(d => d.NombreCreadoPor)
                .Select(d => new { Usuario = d.Key, Cantidad = d.Count() })
                .ToListAsync();

            estadisticas.InternosPorUsuario = new EstadisticasInternosPorUsuario
            {
                Valor = porUsuario.ToDictionary(c => c.Usuario, c => c.Cantidad)
            };

            // The filter matches on Año and Mes only; the collection already belongs to this
            // client.
            await estadisticasDb.UpsertAsync<EstadisticasInforme>(e => e.Año == Año && e.Mes == Mes, estadisticas);
        }
        }

        public Task<IEnumerable<int>> SelectClientesPrivenexConCaratula()
        {
            return db.GetClientesPrivenexConCaratula();
        }

        /// <summary>
        /// Null codes, blank codes and repeats are removed first, and an empty result returns an
        /// empty list without querying.
        /// </summary>
        private async Task<List<Catalogo>> SelectCatalogos(int NroClientePrivenex, IEnumerable<string> Codigos, CancellationToken CancelToken)
        {           
            Codigos = Codigos?.Where(c => !string.IsNullOrWhiteSpace(c))?.Distinct() ?? Enumerable.Empty<string>();
            if(!Codigos.Any())
            {
                return new List<Catalogo>();
            }
            var catalogosDb = await db.GetCollectionClientePrivenex<Catalogo>(NroClientePrivenex);
            return await catalogosDb.Find(c => Codigos.Contains(c.Codigo)).ToListAsync(CancelToken);
        }

        /// <summary>
        /// Pairs with a blank catalog or article are dropped and repeats removed; nothing left
        /// returns an empty list without querying.
        /// </summary>
        private async Task<List<ArticuloCatalogo>> SelectArticulosCatalogo(int NroClientePrivenex, IEnumerable<(string Catalogo, string Articulo)> Codigos, CancellationToken CancelToken)
        {            
            Codigos = Codigos?.Where(c => !string.IsNullOrWhiteSpace(c.Catalogo) && !string.IsNullOrWhiteSpace(c.Articulo))?.Distinct() ?? Enumerable.Empty<(string Catalogo, string Articulo)>();           
            if(!Codigos.Any())
            {
                return new List<ArticuloCatalogo>();
            }
            var articulosCatalogoDb = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
            var codigosCatalogo = Codigos.Select(c => c.Catalogo).Distinct().ToList();
            var codigosArticulo = Codigos.Select(c => c.Articulo).Distinct().ToList();

            // The server filter checks catalog and article codes independently, so it can return
            // extra combinations. Asking for (A,1) and (B,2) also brings back (A,2) and (B,1), and
            // the in-memory Join keeps only articles whose exact pair was requested.
            return (await articulosCatalogoDb.Find(a => codigosCatalogo.Contains(a.CodigoCatalogo) && codigosArticulo.Contains(a.CodigoArticulo)).ToListAsync(CancelToken))
                    .Join(Codigos, 
                            a => (a.CodigoCatalogo, a.CodigoArticulo), 
                            c => c, 
                            (a, c) => a)
                    .ToList();
        }

        /// <summary>
        /// Returns every caratula in state ArmadoItemsPendiente with its options, subitems,
        /// catalogs, articles, cancellations and importer advantages, loaded by six sequential
        /// queries per caratula.
        /// </summary>
        public async Task<List<CaratulaCompleta>> GetCaratulasConArmadoItemsPendiente(int NroClientePrivenex, CancellationToken CancelToken)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var opcionesDb = await db.GetCollectionClientePrivenex<OpcionesArmadoItems>(NroClientePrivenex);
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var catalogosDb = await db.GetCollectionClientePrivenex<Catalogo>(NroClientePrivenex);
            var articulosCatalogoDb = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
            var cancelacionesDb = await db.GetCollectionClientePrivenex<CancelacionSubitem>(NroClientePrivenex);
            var ventajasImportadorDb = await db.GetCollectionClientePrivenex<VentajaImportador>(NroClientePrivenex);

            var caratulasCompletas = new List<CaratulaCompleta>();
            var caratulas = await caratulasDb.Find(c => c.Estado == EstadoCaratula.ArmadoItemsPendiente).ToListAsync(CancelToken);

            foreach (var caratula in caratulas)
            {
                // FirstAsync throws when a caratula has no options document, which aborts the
                // whole call rather than skipping that caratula.
                var opciones = await opcionesDb.Find(o => o.CaratulaId == caratula.Id).FirstAsync(CancelToken);
                // Subitems and cancellations are tied to a caratula by EmpresaId plus Carpeta, not
                // by the caratula Id.
                var subitems = await subitemsDb.Find(s => s.EmpresaId == caratula.EmpresaId && s.Carpeta == caratula.Carpeta).ToListAsync(CancelToken);
                var catalogos = await SelectCatalogos(NroClientePrivenex, subitems.Select(s => s.IdCatalogo), CancelToken);
                var articulos = await SelectArticulosCatalogo(NroClientePrivenex, subitems.Select(s => (s.IdCatalogo, s.IdArticulo)), CancelToken);
                var cancelacionesSubitems = await cancelacionesDb.Find(c => c.EmpresaId == caratula.EmpresaId && c.Carpeta == caratula.Carpeta).ToListAsync(CancelToken);
                var ventajasImportador = await ventajasImportadorDb.Find(v => v.CuitImportador == caratula.CuitImportador).ToListAsync(CancelToken);
                caratulasCompletas.Add(new CaratulaCompleta()
                {
                    Caratula = caratula,
                    OpcionesArmadoItems = opciones,
                    Subitems = subitems,
                    Catalogos = catalogos,
                    Articulos = articulos,
                    Cancelaciones = cancelacionesSubitems,
                    VentajasImportador = ventajasImportador
                });
            }
            return caratulasCompletas;
        }

        public async Task<Importador> SelectImportador(int NroClientePrivenex, string Cuit, CancellationToken CancelToken)
        {
            var importadoresDb = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex);
            // Returns the first importer with exactly this CUIT, or null when none matches.
            return await importadoresDb.Find(i => i.CUIT == Cuit).FirstOrDefaultAsync(CancelToken);
        }

        /// <summary>
        /// Searches the shared NCM collection. A blank argument leaves its filter out, so with both
        /// blank every NCM is returned, and with both given they combine as AND.
        /// </summary>
        public async Task<List<ResultadoBusquedaNcm>> BusquedaNcm(string busquedaPosicion, string busquedaDescripcion, bool conSufijos, CancellationToken CancelToken)
        {
            var ncmsCollection = await db.GetCollectionFromType<Ncm>();
            var query = ncmsCollection.AsQueryable();
            if (!String.IsNullOrWhiteSpace(busquedaPosicion))
            {
                // Prefix match, so a shorter position returns every position beneath it.
                query = query.Where(n => n.POSICION_ARANCELARIA.StartsWith(busquedaPosicion));
            }
            if (!String.IsNullOrWhiteSpace(busquedaDescripcion))
            {
                // Matching runs against the joined fields, the same text returned as Descripcion,
                // so a phrase split across two of the fields still matches.
                query = query.Where(n => (n.m004 + n.m005 + n.m006 + n.m007 + n.m008 + n.m009 + n.m010).Contains(busquedaDescripcion));
            }
            var ncms = await query.Select(n => new ResultadoBusquedaNcm()
            {
                Posicion = n.POSICION_ARANCELARIA,
                Descripcion = n.m004 + n.m005 + n.m006 + n.m007 + n.m008 + n.m009 + n.m010
            }).ToListAsync(CancelToken);
            // GetSufijos is awaited once per result in sequence, so the cost grows with the number
            // of matches.
            if(conSufijos)
            {
                foreach(var ncm in ncms)
                {
                    ncm.Sufijos = await GetSufijos(ncm.Posicion, CancelToken);
                }
            }
            return ncms;
        }

        public async Task<string> GetPosArancelaria(string parte1, string parte2, CancellationToken CancelToken)
        {
            var ncmsCollection = await db.GetCollectionFromType<Ncm>();
            // Returns only the POSICION_ARANCELARIA of the first document matching both parts, or
            // null when none matches.
            return await ncmsCollection.Find(n => n.m001 == parte1 && n.m002 == parte2).Project(n => n.POSICION_ARANCELARIA).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<Ncm> GetDetallePorPartes(string parte1, string parte2, CancellationToken CancelToken)
        {
            var ncmsCollection = await db.GetCollectionFromType<Ncm>();
            // Same lookup as GetPosArancelaria, but it returns the whole document.
            return await ncmsCollection.Find(n => n.m001 == parte1 && n.m002 == parte2).FirstOrDefaultAsync(CancelToken);
        }


        public async Task<bool> NcmExiste(string ncmCompleto, CancellationToken CancelToken)
        {
            var ncmsCollection = await db.GetCollectionFromType<Ncm>();
            // Requires an exact match on the whole position; prefixes are not accepted.
            return await ncmsCollection.Find(n => n.POSICION_ARANCELARIA == ncmCompleto).AnyAsync(CancelToken);
        }

        public async Task<List<string>> GetTodosLosNcm(CancellationToken cancellationToken)
        {
            var ncmsCollection = await db.GetCollectionFromType<Ncm>();
            // Every position in the shared collection, with no filter or paging.
            return await ncmsCollection.Find(_ => true).Project(n => n.POSICION_ARANCELARIA).ToListAsync(cancellationToken);
        }
    }
}
