/*
 * Searches and reports on subitems kept in MongoDB. BuscarSubitemaNCM returns one page of subitems
 * for a single NCM code, together with the total number of matches. ReporteSubitemIntervenciones
 * works on a company and folder. It collects subitems for the codes given by ObtenerSubitems and
 * ObtenerSubitemsMineria, maps them and the NCM records into shared report rows, and groups those
 * rows by code. Each group then gets its deduplicated interventions, the matching advantage items
 * and the catalog articles.
 */
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Param;
using AutoMapper;
using Dapper;
using Microsoft.Data.SqlClient;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Privenex.ZaltanoMongo.DA.Resultados;
namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        public async Task<(List<ResultadoBusquedaSubitem>, int)> BuscarSubitemaNCM(string sCodigoNCM, int start, int length)
        {
            var mongoClient = await Conexion.GetConexionMongo();
            var collection = mongoClient.GetCollection<Subitem>("subitemid");
            var collectionNcm = mongoClient.GetCollection<Ncm>("ncmid");
            var collectionNcmVentajas = mongoClient.GetCollection<VentajaItem>("ventajaitemsnid");
            var collectionCaratula = mongoClient.GetCollection<CaratulaZaltano>("caratulamineriaid");

            var filter = Builders<Subitem>.Filter.Eq(s => s.CodigoNcm, sCodigoNCM);
            // The count uses the same filter as the page query, so the total covers all matches
            // and not only the page. The long result is cast to int.
            var totalResults = (int)await collection.CountDocumentsAsync(filter);
            // start is the number of documents to skip and length the page size. For example,
            // start 20 and length 10 return matches 21 to 30.
            var subitems = await collection.Find(filter)
                .Skip(start)
                .Limit(length)
                .ToListAsync();

            return (await ResultadoBusquedaSubitem(subitems), totalResults);
        }

        public async Task<List<ResultadoReporteSubitemIntervenciones>> ReporteSubitemIntervenciones(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var db = await Conexion.GetConexionMongo();

            var collection = db.GetCollection<Subitem>("subitemid");
            var collectioncaratula = db.GetCollection<CaratulaZaltano>("caratulamineriaid");
            // Selects the first caratula for the company and folder. Its Id later limits the
            // interventions to that caratula.
            var caratula = await collectioncaratula.Find(i => i.EmpresaId == EmpresaId && i.Carpeta == Carpeta).FirstOrDefaultAsync();

            var ncmsSubitems = await ObtenerSubitems(EmpresaId, Carpeta, CancelToken);
            var ncmsMineriaSubitems = await ObtenerSubitemsMineria(EmpresaId, Carpeta, CancelToken);

            var reporte = new List<Subitem>();

            foreach (var ncm in ncmsSubitems)
            {
                // One query runs per code. A code in both lists adds its subitems twice to
                // reporte.
                var filter = Builders<Subitem>.Filter.Eq(s => s.CodigoNcm, ncm);
                var subcodigos = await collection.Find(filter)
                    .ToListAsync();
                reporte.AddRange(subcodigos);
            }

            foreach (var ncm in ncmsMineriaSubitems)
            {
                var filter = Builders<Subitem>.Filter.Eq(s => s.CodigoNcm, ncm);
                var subcodigos = await collection.Find(filter)
                    .ToListAsync();
                reporte.AddRange(subcodigos);
            }

            var collectionNcm = db.GetCollection<Ncm>("ncmid");

            // The mapping configuration is local to this call, so other users of AutoMapper
            // in the process are unaffected.
            var mapper = new MapperConfiguration(cfg =>
        {
            // Both maps fill Codigo, from CodigoNcm for subitems and from Codigo for NCM records.
            // Rows from either source with the same code therefore fall into one group later.
            cfg.CreateMap<Subitem, Resultados.ResultadoReporteSubitemIntervenciones>().ForMember(o => o.Codigo, opt => opt.MapFrom(i => i.CodigoNcm))
            .ForMember(o => o.DescripcionArancelaria, opt => opt.MapFrom(i => i.DescripcionSubitem));
            cfg.CreateMap<Ncm, Resultados.ResultadoReporteSubitemIntervenciones>()
            .ForMember(o=>o.Codigo, opt => opt.MapFrom(i=>i.Codigo));
        }).CreateMapper();

            var modelos = new List<Resultados.ResultadoReporteSubitemIntervenciones>();

            var mapeo = new List<Resultados.ResultadoReporteSubitemIntervenciones>();

            foreach (var item in reporte)
            {
                var sub = mapper.Map<Resultados.ResultadoReporteSubitemIntervenciones>(item);
                mapeo.Add(sub);
            }
            // Only codes from ObtenerSubitems add NCM records; the mining list contributes
            // subitems alone.
            foreach (var ncm in ncmsSubitems)
            {
                var filter = Builders<Models.Ncm>.Filter.Eq(s => s.Codigo, ncm);
                var subcodigos = await collectionNcm.Find(filter)
                    .ToListAsync();
                
                foreach (var item in subcodigos)
                {
                    var ncmD = mapper.Map<Resultados.ResultadoReporteSubitemIntervenciones>(item);
                    mapeo.Add(ncmD);
                }  
            }

            // llenado catalogo
            var collectionVenataja = db.GetCollection<VentajaItem>("ventajaitemsnid");
            var collectionIntervenciones = db.GetCollection<Intervencion>("intervencionid");

            // This step expects the caratula lookup to have found a document, because its Id is
            // read here.
            var intervencionesbdd = await collectionIntervenciones.Find(i=> i.Caratula == caratula.Id).ToListAsync();
            var intervenciones = new List<Intervencion>(); 
            // Keeps the first intervention for each combination of caratula, tax level, advantage
            // type, intervention type, tariff code and country. Later duplicates are dropped.
            foreach (var item in intervencionesbdd)
            {
                if (!intervenciones.Any(i => i.Caratula == item.Caratula && i.CodigoNivelGravamen == item.CodigoNivelGravamen && i.TipoVentaja == item.TipoVentaja && i.TipoIntervencion == item.TipoIntervencion && i.CodigoArancel == item.CodigoArancel && i.CodigoPais == item.CodigoPais))
                {
                    intervenciones.Add(item);
                }

            }
            var collectionArticuloComercioExterior = db.GetCollection<Models.ArticuloCatalogo>("acid");

            var elemenos = new List<VentajaItem>();

            // Each group holds every subitem and NCM row that shares one Codigo.
            foreach (var grupo in mapeo.GroupBy(i=> i.Codigo))
            {
                if (grupo.Key != null)
                {
                    // Groups with a null key or a code of four characters or fewer get no
                    // enrichment. They are still added to the result at the end.
                    if (grupo.Key.Length > 4)
                    {
                        if (intervenciones.Where(i => i.CodigoArancel == grupo.Key).Any())
                        {
                            var intervencionDocumentos = intervenciones.Where(i => i.CodigoArancel == grupo.Key);
                            foreach (var item in grupo)
                            {
                                // Each row in the group gets new lists, and all of the code's
                                // interventions are copied into each of them.
                                item.Intervenciones = new List<Intervencion>();
                                item.VentajaItems = new List<VentajaItem>();
                                item.Intervenciones.AddRange(intervencionDocumentos);
                            }
                            foreach (var item in intervencionDocumentos)
                            {
                                // Advantage items are looked up by the intervention's advantage
                                // type and tax level.
                                var filter = Builders<VentajaItem>.Filter.Eq(s => s.TipoVentaja, item.TipoVentaja) & Builders<VentajaItem>.Filter.Eq(s => s.NivelGravamen, item.CodigoNivelGravamen);
                                elemenos.AddRange(await collectionVenataja.Find(filter)
                                    .ToListAsync());
                                // Keeps one advantage item per NroItem, the first one returned.
                                elemenos = elemenos.GroupBy(i => i.NroItem).Select(y => y.First()).ToList();

                                // Keeps items whose NroItem equals the character count of the
                                // code. An eight-character code such as 01012100 keeps only items
                                // with NroItem 8. These items go only to the group's first row.
                                foreach (var ventaja in elemenos.Where(u => u.NroItem == grupo.Key.Count()).ToList())
                                {
                                    grupo.FirstOrDefault().VentajaItems.Add(ventaja);
                                }
                                // The list is emptied so that each intervention's lookup starts
                                // fresh.
                                elemenos.Clear();
                            }
                        }
                        // Runs even when the earlier intervention check found nothing. It only
                        // selects CR_CE interventions for this code.
                        var interDoc = intervenciones.Where(i => i.TipoIntervencion == "CR_CE").Where(i => i.CodigoArancel == grupo.Key);
                        foreach (var item in interDoc)
                        {
                            // Articles are matched on both the catalog code and the article code
                            // of the intervention.
                            var filterDocumentos = Builders<ArticuloCatalogo>.Filter.Eq(a => a.CodigoCatalogo, item.CodigoCatalogo) & Builders<ArticuloCatalogo>.Filter.Eq(a => a.CodigoArticulo, item.CodigoArticulo);
                            var interis = await collectionArticuloComercioExterior.Find(filterDocumentos).ToListAsync();
                            foreach (var item1 in interis)
                            {
                                // Catalog articles are attached only to the group's first row.
                                grupo.First().CatalogoItems.Add(item1);
                            }

                        }
                        
                    }
                }
 
                // Every row of every group is returned, whether or not it was enriched.
                modelos.AddRange(grupo);
            }


            return modelos;
        }
    }
}
