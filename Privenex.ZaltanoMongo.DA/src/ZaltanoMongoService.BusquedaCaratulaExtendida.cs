/*
 * Searches a company's caratulas in a client-scoped Mongo collection using optional filters,
 * returns them newest first up to a configured maximum, and then enriches each row in memory.
 * After the main query, all subregimen records are loaded to set each row's type. Presupuestos and
 * caratula tasks for the returned carpetas are then fetched to set a presupuesto flag and a task
 * list. The configuration is read first because its limit bounds the query, and the carpeta list
 * built from the results drives both follow-up lookups.
 */
#region Using Directives

using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System;
using System.Net.Http;
using Newtonsoft.Json;
using MongoDB.Bson;
using MongoDB.Driver.Linq;
using Privenex.ZaltanoMongo.DA.Resultados;

#endregion

namespace Privenex.ZaltanoMongo.DA {
    public partial class ZaltanoMongoService {

        public async Task<List<ResultadoBusquedaCaratulaExtendida>> BusquedaCaratulaExtendida(string EmpresaId, IEnumerable<string> CuitsDespachante, string CuitImportador, DateTime? FechaCreacionDesde, DateTime? FechaCreacionHasta,
            string Carpeta, bool MostrarCaratulasSinDespachante, CancellationToken CancelToken) {
            // Null text filters become empty strings, and the filters below are skipped when the
            // value is blank.
            Carpeta = Carpeta ?? "";
            CuitImportador = CuitImportador ?? "";

            var configuracion = await SelectConfiguracionZaltano(CancelToken);

            var colCarat = (await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex)).AsQueryable().Where(c => c.EmpresaId == EmpresaId);

            // The date range is applied only when both bounds are given, so a single bound is
            // ignored; both ends are inclusive.
            if (FechaCreacionDesde.HasValue && FechaCreacionHasta.HasValue) {
                colCarat = colCarat.Where(c => c.CreadoEl >= FechaCreacionDesde && c.CreadoEl <= FechaCreacionHasta);
            }

            // A null or empty list applies no despachante filter. When
            // MostrarCaratulasSinDespachante is set, caratulas whose CuitDespachante is null or
            // empty are kept alongside the listed ones.
            if (CuitsDespachante?.Any() == true) {
                if (MostrarCaratulasSinDespachante)
                    colCarat = colCarat.Where(c => c.CuitDespachante == null || c.CuitDespachante == "" || CuitsDespachante.Contains(c.CuitDespachante));
                else
                    colCarat = colCarat.Where(c => CuitsDespachante.Contains(c.CuitDespachante));
            }

            if (!string.IsNullOrWhiteSpace(CuitImportador)) {
                colCarat = colCarat.Where(c => c.CuitImportador == CuitImportador);
            }

            if (!string.IsNullOrWhiteSpace(Carpeta)) {
                // This is a case-insensitive prefix match, so "ab" matches a carpeta "AB-123".
                colCarat = colCarat.Where(c => c.Carpeta.ToUpper().StartsWith(Carpeta.ToUpper()));
            }

            // Sorting happens before Take, so the limit keeps the most recent caratulas.
            var resultado = await colCarat.OrderByDescending(c => c.CreadoEl).Select(c => new ResultadoBusquedaCaratulaExtendida {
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
            }).Take(configuracion.CantidadMaximaRegistrosBusqueda).ToListAsync(CancelToken);

            var subregimenes = await (await db.GetCollectionFromType<Subregimen>()).Find(_ => true).ToListAsync(CancelToken);
            // Rows are matched to subregimenes by code, and a row whose code matches several
            // subregimenes takes the last matching type; rows left without a type fall back to "O"
            // below.
            foreach (var (r, s) in resultado.Join(subregimenes, r => r.CodigoSubregimen, s => s.Codigo, (r, s) => (r, s))) {
                r.TipoSubregimen = s.Tipo;
            }
            foreach (var r in resultado.Where(r => string.IsNullOrWhiteSpace(r.TipoSubregimen))) {
                r.TipoSubregimen = "O";
            }

            var colPres = await db.GetCollectionClientePrivenex<Presupuesto>(NroClientePrivenex);
            var carpetas = resultado.Select(r => r.Carpeta).ToList();
            // Presupuestos are fetched for the same company and only for the carpetas in the
            // result.
            var presupuestos = await colPres.Find(p => p.EmpresaId == EmpresaId && carpetas.Contains(p.Carpeta)).ToListAsync(CancelToken);

            resultado = resultado.
                GroupJoin(presupuestos, r => r.Carpeta, p => p.Carpeta, (r, p) => {
                    // The flag is true when at least one presupuesto shares the row's carpeta.
                    r.TienePresupuesto = p != null ? p.Any() : false;
                    return r;
                }).ToList();

            var colTareasCaratula = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);
            var tareas = await colTareasCaratula.Find(t => t.EmpresaId == EmpresaId && carpetas.Contains(t.Carpeta)).ToListAsync(CancelToken);

            resultado = resultado.
                GroupJoin(tareas, r => r.Carpeta, t => t.Carpeta, (r, t) => {
                    // Each row gets the tasks that share its carpeta, and Finalizada is true only
                    // for tasks in the Realizada state.
                    r.Tareas = t?.Select(i => new ResultadoBusquedaCaratulaExtendida.Tarea {
                        Nombre = i.Nombre,
                        Descripcion = i.Descripcion,
                        Finalizada = i.Estado == EstadoTareaCaratula.Realizada
                    })?.ToList();
                    return r;
                }).ToList();
            return resultado;
        }
    }
}
