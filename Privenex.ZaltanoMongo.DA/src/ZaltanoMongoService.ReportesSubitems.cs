/*
 * Builds three reports over the subitems of one company and folder, each read from the client's
 * subitem collection and projected into its own result row type. The detailed report checks each
 * NCM's format with FormatoValidoNCM. It then looks up the well-formed positions in the Ncm and
 * SYDELIA collections, one batch query each, and copies the dumping, capital-good and annex data
 * onto matching rows, marking rows with no known position as invalid. The cancellation report is a
 * plain projection. The criterion report keeps rows that have both an origin country and an NCM,
 * and returns only those whose country and NCM pair matches a ValorCriterio, carrying its unit and
 * value.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Privenex.ZaltanoMongo.DA.Models;
using System.Linq.Expressions;
using System.Net.Http;
using Privenex.ZaltanoMongo.DA.Resultados;
using Newtonsoft.Json;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Logging;
using AutoMapper;
using System.Runtime.CompilerServices;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        #region Reportes
        public async Task<List<ResultadoReporteSubitem>> ReporteSubitems(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            // The filter and projection run as one server-side query, so only the mapped fields
            // come back; note that DJCP is filled from CodigoEAN.
            var subitems = await (from s in (await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex)).AsQueryable()
                                  where s.EmpresaId == EmpresaId && s.Carpeta == Carpeta
                                  select new ResultadoReporteSubitem
                                  {
                                      Orden = s.Orden,
                                      Id = s.Id,
                                      CantidadDeclarada = s.CantidadDeclarada,
                                      Catalogo = s.IdCatalogo,
                                      CodigoEstadoMercaderia = s.CodigoEstadoMercaderia,
                                      CodigoUnidadDeclarada = s.CodigoUnidadDeclarada,
                                      DJCP = s.CodigoEAN,
                                      CodigoPaisOrigen = s.CodigoPaisOrigen,
                                      Descripcion = s.Descripcion,
                                      DescripcionRensatix = s.DescripcionRensatix,
                                      Filler = s.Filler,
                                      Naladisa = s.Naladisa,
                                      NroFactura = s.NroFactura,
                                      Articulo = s.IdArticulo,
                                      Ncm = s.Ncm,
                                      PrecioUnitario = s.PrecioUnitario,
                                      TotalFob = s.TotalFob,
                                      KgNeto = s.KgNeto,
                                      Sufijos = s.Sufijos,
                                      NroItemRensatix = s.NroItemRensatix,
                                      NroSubitemRensatix = s.NroSubitemRensatix,
                                      CodigoProrrateo = s.CodigoProrrateo
                                  }).ToListAsync(CancelToken);

            // Armar LOOKUP
            foreach (var ncmGroup in subitems.GroupBy(r => r.Ncm))
            {
                // The format check runs once per distinct NCM rather than once per row, and the
                // result is copied to every row in that group.
                var valido = FormatoValidoNCM(ncmGroup.Key).valido;
                foreach (var subitem in ncmGroup)
                    subitem.NcmValido = valido;
            }

            // Obtener NCMs existentes
            var ncmsValidos = subitems.Where(r => r.NcmValido);
            // Only rows that passed the format check enter the lookup, so malformed NCMs are never
            // sent to the database and keep NcmValido false.
            var lookup = ncmsValidos.ToLookup(r => r.Ncm);

            // Consulta MongoDB para verificar si existen
            var ncmsABuscar = (from l in lookup
                               select l.Key).ToList();

            // These two collections are resolved by model type, not by client number as the
            // subitem collection is.
            var ncms = await db.GetCollectionFromType<Ncm>();
            var lnas = await db.GetCollectionFromType<Models.SYDELIA>();

            // Contains over the key list becomes a single membership query, so each collection
            // costs one round trip whatever the number of distinct NCMs.
            var ncmsExistentes = await ncms.Find(n => ncmsABuscar.Contains(n.POSICION_ARANCELARIA)).ToListAsync(CancelToken);

            var lnasExistentes = await lnas.Find(l => ncmsABuscar.Contains(l.Posicion)).ToListAsync(CancelToken);

            foreach (var grupo in lookup)
            {
                // This is a linear search per group; if the Ncm collection holds several records
                // for one position, the first returned wins.
                var ncmExistente = ncmsExistentes.FirstOrDefault(n => n.POSICION_ARANCELARIA == grupo.Key);
                if (ncmExistente != null)
                {
                    // A flag is true only when its field is exactly "*"; any other value,
                    // including null, gives false.
                    var dumping = ncmExistente.m046 == "*";
                    var bienCapital = ncmExistente.m056 == "*";
                    // Several SYDELIA records may share a position; only the first found supplies the
                    // annex, and null is used when none exists.
                    var anexoSydelia = lnasExistentes.FirstOrDefault(l => l.Posicion == grupo.Key)?.Anexo;

                    // Actualizar en memoria
                    foreach (var subitem in grupo)
                    {
                        subitem.Dumping = dumping;
                        subitem.AnexoSYDELIA = anexoSydelia;
                        subitem.BienCapital = bienCapital;
                    }
                }
                else
                {
                    // Dumping, BienCapital and AnexoSYDELIA are left at their defaults for these
                    // subitems and for those that failed the format check.
                    foreach (var subitem in grupo)
                        subitem.NcmValido = false;
                }
            }

            // Every fetched row is returned, valid or not, with validity and enrichment set in
            // place on the same objects.
            return subitems;
        }

        /// <summary>
        /// No NCM validation or lookup happens here; rows come back exactly as projected, in the
        /// order the query yields them.
        /// </summary>
        public async Task<List<ResultadoReporteParaCancelaciones>> ReporteParaCancelaciones(string EmpresaId, string Carpeta, CancellationToken cancellationToken)
        {
            var subitems = await (from s in (await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex)).AsQueryable()
                                  where s.EmpresaId == EmpresaId && s.Carpeta == Carpeta
                                  select new ResultadoReporteParaCancelaciones
                                  {
                                      Orden = s.Orden,
                                      CantidadDeclarada = s.CantidadDeclarada,
                                      CodigoArticulo = s.IdArticulo,
                                      Ncm = s.Ncm,
                                      NroItemRensatix = s.NroItemRensatix,
                                      NroSubitemRensatix = s.NroSubitemRensatix
                                  }).ToListAsync(cancellationToken);

            return subitems;
        }

        public async Task<List<ResultadoReporteSubitemValorCriterio>> ReporteSubitemsConValorCriterio(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            // Null and empty country or NCM are filtered in the query, so every later grouping key
            // has both parts filled.
            var subitems = await (from s in (await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex)).AsQueryable()
                                  where s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && s.CodigoPaisOrigen != null && s.CodigoPaisOrigen != "" && s.Ncm != null && s.Ncm != ""
                                  select new ResultadoReporteSubitemValorCriterio
                                  {
                                      CodigoUnidadDeclarada = s.CodigoUnidadDeclarada,
                                      Catalogo = s.IdCatalogo,
                                      Articulo = s.IdArticulo,
                                      Ncm = s.Ncm,
                                      PrecioUnitario = s.PrecioUnitario,
                                      CodigoPaisOrigen = s.CodigoPaisOrigen,
                                      Orden = s.Orden,
                                      Sufijos = s.Sufijos
                                  }).ToListAsync(CancelToken);

            // The whole ValorCriterio collection is loaded into memory and searched there for each
            // country and NCM pair.
            var valoresCriterio = await (await db.GetCollectionFromType<ValorCriterio>()).Find(_ => true).ToListAsync(CancelToken);

            List<ResultadoReporteSubitemValorCriterio> maches = new List<ResultadoReporteSubitemValorCriterio>();
            // Rows are grouped by country and NCM so each pair is matched once; for example, three
            // rows sharing a pair cost one search and all three get the same unit and value.
            foreach (var grupo in subitems.GroupBy(s => new { s.CodigoPaisOrigen, s.Ncm }))
            {
                // A criterion matches when its country list contains the row's country and its
                // position list contains the row's NCM; when several match, the first in load
                // order wins.
                var valorCriterio = valoresCriterio.FirstOrDefault(v =>
                    v.Paises.Contains(grupo.Key.CodigoPaisOrigen) &&
                    v.Posiciones.Contains(grupo.Key.Ncm));

                // Groups with no matching criterion are dropped, so the result can be shorter than
                // the query result or empty.
                if (valorCriterio is not null)
                {
                    foreach (var subitem in grupo)
                    {
                        subitem.CodigoUnidadValorCriterio = valorCriterio.Unidad;
                        subitem.PrecioUnitarioValorCriterio = valorCriterio.Valor;
                        maches.Add(subitem);
                    }
                }
            }

            // Rows come out clustered by pair, with pairs in order of first appearance and rows in
            // query order within each pair, not in the original overall order.
            return maches;
        }
        #endregion
    }
}
