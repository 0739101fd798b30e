/*
 * Searches a company's subitems within one folder and returns one page of them together with the
 * total number of matches. The query starts in MongoDB on the client's collection, restricted to
 * EmpresaId and Carpeta, and TipoBusqueda adds a filter there whenever the driver can translate
 * it. The rows are then projected to ResultadoBusquedaSubitem and loaded into memory. Filters that
 * need NCM format checks, lookups in the Ncm or SYDELIA collections, or parsing of suffix values
 * run on that in-memory list. The remaining rows are sorted by the chosen column and sliced with
 * Paginado, while the count covers every remaining row before paging.
 */
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using Privenex.ZaltanoMongo.DA.Resultados;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Driver.Linq;
using Privenex.ZaltanoMongo.DA.Models;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Desde and Hasta go only to Paginado, and the returned int is the size of the filtered
        /// list rather than of the page. A caller can therefore see 30 matches while receiving only
        /// the slice that Paginado picks.
        /// </summary>
        public async Task<(List<ResultadoBusquedaSubitem>, int)> BuscarSubitems(TipoBusquedaSubitems TipoBusqueda, string EmpresaId, string Carpeta, string ValorBusqueda, OrdenBusquedaSubitems ColumnaOrden, Ordenamiento Orden, int Desde, int Hasta, CancellationToken CancelToken)
        {
            var configuracion = await SelectConfiguracionZaltano(CancelToken);

            // NroClientePrivenex selects the client's own collection. The company and folder
            // conditions apply before any search type, so every search stays within one folder.
            IMongoQueryable<Subitem> subitems = (await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex)).AsQueryable().Where(s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta);
            
            // Only cases the driver can turn into a server-side query narrow the queryable here.
            // Types not listed, such as FormatoNcmIncorrecto, ConNCMInexistente,
            // AfectadosPorSYDELIA and ConSufijoSinValor, load the whole folder and are filtered
            // after loading.
            switch (TipoBusqueda)
            {
                case TipoBusquedaSubitems.ConKgNeto:
                    subitems = subitems.Where(s => s.KgNeto > 0);
                    break;
                case TipoBusquedaSubitems.SinKgNeto:
                    // A negative KgNeto matches neither ConKgNeto nor SinKgNeto.
                    subitems = subitems.Where(s => s.KgNeto == 0);
                    break;
                case TipoBusquedaSubitems.ConPaisOrigen:
                    // Null and empty string both count as missing, so for each string field the
                    // Con and Sin cases select exact complements.
                    subitems = subitems.Where(s => s.CodigoPaisOrigen != null && s.CodigoPaisOrigen != "");
                    break;
                case TipoBusquedaSubitems.SinPaisOrigen:
                    subitems = subitems.Where(s => s.CodigoPaisOrigen == null || s.CodigoPaisOrigen == "");
                    break;
                case TipoBusquedaSubitems.ConEstadoMercaderia:
                    subitems = subitems.Where(s => s.CodigoEstadoMercaderia != null && s.CodigoEstadoMercaderia != "");
                    break;
                case TipoBusquedaSubitems.SinEstadoMercaderia:
                    subitems = subitems.Where(s => s.CodigoEstadoMercaderia == null || s.CodigoEstadoMercaderia == "");
                    break;
                case TipoBusquedaSubitems.SinSufijosCargados:
                    subitems = subitems.Where(s => s.Sufijos == null || s.Sufijos == "");
                    break;
                case TipoBusquedaSubitems.CantidadEstadisticaEnCero:
                    subitems = subitems.Where(s => s.CantidadEstadistica == 0);
                    break;
                case TipoBusquedaSubitems.ConFiller:
                    subitems = subitems.Where(s => s.Filler != null && s.Filler != "");
                    break;
                case TipoBusquedaSubitems.PorNCM:
                    // This is a substring match, so a ValorBusqueda of 8471 matches any NCM that
                    // contains those digits anywhere, not only at the start.
                    subitems = subitems.Where(s => s.Ncm.Contains(ValorBusqueda));
                    break;
                case TipoBusquedaSubitems.PorPaisOrigen:
                    subitems = subitems.Where(s => s.CodigoPaisOrigen == ValorBusqueda);
                    break;
                case TipoBusquedaSubitems.PorDescripcion:
                    // Both sides are upper-cased, so the description match ignores letter case.
                    subitems = subitems.Where(s => s.Descripcion.ToUpper().Contains(ValorBusqueda.ToUpper()));
                    break;
                case TipoBusquedaSubitems.ValorEnSufijos: // Esta consulta se hace por último desde el código pues no se puede con los Regex elegidos
                break;
                // No filter is added and no later branch handles this type, so it returns every
                // subitem of the folder.
                case TipoBusquedaSubitems.SubitemsAgrupados: 
                break;
            }

            // The projection runs on the server and ToListAsync materializes it; everything below
            // works on this list. DJCP is filled from CodigoEAN.
            var resultadoBusqueda = await subitems.Select(s => new ResultadoBusquedaSubitem { Id = s.Id, NroClientePrivenex = s.NroClientePrivenex, EmpresaId = s.EmpresaId, Carpeta = s.Carpeta, Orden = s.Orden, CantidadDeclarada = s.CantidadDeclarada, CodigoUnidadDeclarada = s.CodigoUnidadDeclarada, IdArticulo = s.IdArticulo, Ncm = s.Ncm, PrecioUnitario = s.PrecioUnitario, TotalFob = s.TotalFob, KgNeto = s.KgNeto, Sufijos = s.Sufijos, CodigoPaisOrigen = s.CodigoPaisOrigen, DJCP = s.CodigoEAN, Filler = s.Filler, NroItemRensatix = s.NroItemRensatix, NroSubitemRensatix = s.NroSubitemRensatix, DescripcionRensatix = s.DescripcionRensatix, CodigoUnidadEstadistica = s.CodigoUnidadEstadistica, CantidadEstadistica = s.CantidadEstadistica }).ToListAsync(CancelToken);

            if (TipoBusqueda == TipoBusquedaSubitems.FormatoNcmIncorrecto)
            {
                // Grouping by NCM checks each distinct code only once with FormatoValidoNCM, of
                // which only the first tuple element is used. Groups with a valid format are
                // handed to RemoveRange, so only rows with badly formatted codes remain.
                foreach (var grupo in resultadoBusqueda.GroupBy(r => r.Ncm).ToList())
                {
                    if (FormatoValidoNCM(grupo.Key).Item1) resultadoBusqueda.RemoveRange(grupo);
                }
            }
            else if (TipoBusqueda == TipoBusquedaSubitems.ConNCMInexistente)
            {
                // ToLookup groups the rows by NCM immediately, so the distinct keys can feed one
                // Find over all codes instead of one query per row.
                var ncms = resultadoBusqueda.ToLookup(r => r.Ncm);

                var ncmsABuscar = ncms.Select(l => l.Key).ToList();
                // Only the POSICION_ARANCELARIA strings are projected, and the HashSet makes each
                // membership test below a constant-time lookup.
                var ncmsEncontrados = new HashSet<string>(
                    await (await db.GetCollectionFromType<Ncm>())
                                    .Find(n => ncmsABuscar.Contains(n.POSICION_ARANCELARIA))
                                    .Project(n => n.POSICION_ARANCELARIA)
                                    .ToListAsync(CancelToken)
                );

                // Groups whose code exists in the Ncm collection are removed, which leaves rows
                // with unknown codes. For NCMs A, A and B where only A exists, only the B row
                // remains.
                foreach (var grupo in ncms.ToList())
                {
                    if (ncmsEncontrados.Contains(grupo.Key))
                    {
                        resultadoBusqueda.RemoveRange(grupo);
                    }
                }
            }
            else if (TipoBusqueda == TipoBusquedaSubitems.AfectadosPorSYDELIA)
            {
                var ncms = resultadoBusqueda.ToLookup(r => r.Ncm);

                var ncmsABuscar = ncms.Select(l => l.Key).ToList();
                var ncmsEncontrados = new HashSet<string>(
                    await (await db.GetCollectionFromType<SYDELIA>())
                                    .Find(l => ncmsABuscar.Contains(l.Posicion))
                                    .Project(l => l.Posicion)
                                    .ToListAsync(CancelToken)
                );

                foreach (var grupo in ncms.ToList())
                {
                    // This is the opposite test of the previous branch: rows are kept only when
                    // their NCM appears as a Posicion in SYDELIA.
                    if (!ncmsEncontrados.Contains(grupo.Key))
                    {
                        resultadoBusqueda.RemoveRange(grupo);
                    }
                }
            }
            else if (TipoBusqueda == TipoBusquedaSubitems.ConSufijoSinValor)
            {
                // The loop runs over a copy because removing from resultadoBusqueda while
                // enumerating it directly would throw InvalidOperationException.
                foreach (var subitem in resultadoBusqueda.ToList())
                {
                    // A subitem stays only if at least one suffix parsed by ValidadorSufijos has a
                    // null, empty or whitespace value.
                    if (!ValidadorSufijos.ObtenerValoresSufijos(subitem.Sufijos).Any(a => string.IsNullOrWhiteSpace(a.Value)))
                    {
                        resultadoBusqueda.Remove(subitem);
                    }
                }
            }
            // Puse el resto de las consultas en este if, por el warning de sonarlint
			else if (TipoBusqueda == TipoBusquedaSubitems.ValorEnSufijos)
            {
                foreach (var subitem in resultadoBusqueda.ToList())
                {
                    // Each suffix value is compared with ValorBusqueda exactly and
                    // case-sensitively, and a single matching suffix is enough to keep the
                    // subitem.
                    if (!ValidadorSufijos.ObtenerValoresSufijos(subitem.Sufijos).Any(a => a.Value == ValorBusqueda))
                    {
                        resultadoBusqueda.Remove(subitem);
                    }
                }
            }

            // Sorting happens in memory after all filters, so the order and the returned count
            // refer to the same rows.
            IOrderedEnumerable<ResultadoBusquedaSubitem> Ordenado;
            switch (ColumnaOrden)
            {
                case OrdenBusquedaSubitems.NroOrden:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.Orden)
                                                                 : resultadoBusqueda.OrderBy(r => r.Orden);
                    break;
                }
                case OrdenBusquedaSubitems.CantidadDeclarada:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.CantidadDeclarada)
                                                                 : resultadoBusqueda.OrderBy(r => r.CantidadDeclarada);
                    break;
                }
                case OrdenBusquedaSubitems.CodigoArticulo:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.IdArticulo)
                                                                 : resultadoBusqueda.OrderBy(r => r.IdArticulo);
                    break;
                }
                case OrdenBusquedaSubitems.DescripcionRensatix:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.DescripcionRensatix)
                                                                 : resultadoBusqueda.OrderBy(r => r.DescripcionRensatix);
                    break;
                }
                case OrdenBusquedaSubitems.Filler:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.Filler)
                                                                 : resultadoBusqueda.OrderBy(r => r.Filler);
                    break;
                }
                case OrdenBusquedaSubitems.KgNeto:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.KgNeto)
                                                                 : resultadoBusqueda.OrderBy(r => r.KgNeto);
                    break;
                }
                case OrdenBusquedaSubitems.Ncm:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.Ncm)
                                                                 : resultadoBusqueda.OrderBy(r => r.Ncm);
                    break;
                }
                case OrdenBusquedaSubitems.NroItemRensatix:
                {
                    // Ties on item number are broken by subitem number, which stays ascending even
                    // when Orden is Descendente.
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.NroItemRensatix).ThenBy(r => r.NroSubitemRensatix)
                                                                 : resultadoBusqueda.OrderBy(r => r.NroItemRensatix).ThenBy(r => r.NroSubitemRensatix);
                    break;
                }
                case OrdenBusquedaSubitems.PaisOrigen:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.CodigoPaisOrigen)
                                                                 : resultadoBusqueda.OrderBy(r => r.CodigoPaisOrigen);
                    break;
                }
                case OrdenBusquedaSubitems.PrecioUnitario:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.PrecioUnitario)
                                                                 : resultadoBusqueda.OrderBy(r => r.PrecioUnitario);
                    break;
                }
                case OrdenBusquedaSubitems.Sufijos:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.Sufijos)
                                                                 : resultadoBusqueda.OrderBy(r => r.Sufijos);
                    break;
                }
                case OrdenBusquedaSubitems.TotalFob:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.TotalFob)
                                                                 : resultadoBusqueda.OrderBy(r => r.TotalFob);
                    break;
                }
                case OrdenBusquedaSubitems.UnidadDeclarada:
                {
                    Ordenado = Orden == Ordenamiento.Descendente ? resultadoBusqueda.OrderByDescending(r => r.CodigoUnidadDeclarada)
                                                                 : resultadoBusqueda.OrderBy(r => r.CodigoUnidadDeclarada);
                    break;
                }
                // An unmapped column throws only here, after the database queries have already
                // run.
                default: throw new Exception("Columna ordenamiento desconocida");
            }
            // Paginado receives the ordered sequence, so the page follows the chosen sort, and
            // ToList fixes the page before it is returned.
            return (Ordenado.Paginado(Desde, Hasta).ToList(), resultadoBusqueda.Count);
        }
    }
}
