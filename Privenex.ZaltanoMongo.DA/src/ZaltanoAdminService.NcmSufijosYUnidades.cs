
/*
 * Read-only lookups over the Mongo collections for tariff positions (NCM), suffixes, units, taxes
 * and update dates, plus reading and upserting pending Rensatix dispatch-validation rows. Each
 * method gets its typed collection from db and runs one filter, except GetSufijosArmadoItems,
 * which batches two queries and then calls GetSufijos once for each position it finds. The suffix
 * queries build prefix masks from a dotted position such as "1234.56.78.901A", so those inputs
 * need at least 14 characters. ValidarNcmProcesoExcel normalizes four spreadsheet formats of a
 * position into one of two lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using Privenex.ZaltanoMongo.DA.Models;
using System.Collections.Concurrent;
using Privenex.ZaltanoMongo.DA.Resultados;
using Privenex.ZaltanoMongo.DA.Models.MOA;
using System.ComponentModel.Design;
using System.Threading;
using Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoAdminService
    {
        private static readonly System.Globalization.CultureInfo culturaAr = new System.Globalization.CultureInfo("es-AR");
        internal static readonly TimeSpan LockTimeout = TimeSpan.FromMinutes(15d);


        public async Task<Models.Ncm> GetDetalleNcm(string ncmCompleto, CancellationToken CancelToken)
        {
            return await (await db.GetCollectionFromType<Models.Ncm>()).Find(n => n.POSICION_ARANCELARIA == ncmCompleto).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<ValorCriterio> GetValorCriterio(string ncm, string paisOrigen, CancellationToken cancellation)
        {
            // Both lists must contain their value. If several documents match, the first one
            // returned wins, because no sort is applied. Null means no criterion exists for that
            // pair.
            return await (await db.GetCollectionFromType<ValorCriterio>()).Find(v => v.Paises.Contains(paisOrigen) && v.Posiciones.Contains(ncm)).FirstOrDefaultAsync(cancellation);
        }

        public async Task<NcmImpuestoInterno> GetImpuestosInternos(string ncmCompleto, CancellationToken CancelToken)
        {
            return await (await db.GetCollectionFromType<Models.NcmImpuestoInterno>()).Find(i => i.Ncm == ncmCompleto).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<NcmImpuestoPais> GetImpuestoPais(string ncmCompleto, CancellationToken CancelToken)
        {
            return await (await db.GetCollectionFromType<Models.NcmImpuestoPais>()).Find(i => i.NCM == ncmCompleto).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<SYDELIA> GetSYDELIA(string ncmCompleto, CancellationToken CancelToken)
        {
            return await (await db.GetCollectionFromType<SYDELIA>()).Find(l => l.Posicion == ncmCompleto).FirstOrDefaultAsync(CancelToken);
        }



        public async Task<bool> NcmTieneMineria(string ncmCompleto, CancellationToken CancelToken)
        {
            var collection = await db.GetCollectionFromType<NcmMineria>();
            // Keeps only "1234.56.78" of "1234.56.78.901A", so every suffix and variant of that
            // subheading shares one answer. Inputs shorter than 10 characters throw
            // ArgumentOutOfRangeException.
            var posicion = ncmCompleto.Substring(0, 10);
            return await (collection.Find(n => n.Posicion == posicion)).AnyAsync(CancelToken);
        }

        public async Task<List<Models.Sufijo>> GetSufijos(string ncm, CancellationToken CancelToken)
        {
            var collection = await db.GetCollectionFromType<Models.Sufijo>();
            // For "1234.56.78.901A" the masks are "12  .  .  .", "1234.  .  .", "1234.56.  ." and
            // "1234.56.78.901". This matches suffixes declared at chapter, heading, subheading or
            // full-position level, with spaces padding the levels left open.
            var mask1 = ncm.Substring(0, 2) + "  .  .  .";
            var mask2 = ncm.Substring(0, 4) + ".  .  .";
            var mask3 = ncm.Substring(0, 7) + ".  .";
            var mask4 = ncm.Substring(0, 14);
            // Results are ordered by Codigo, so callers see the suffixes in code order.
            return await (collection.Find(s => s.SIM.Contains(mask1) || s.SIM.Contains(mask2) || s.SIM.Contains(mask3) || s.SIM.Contains(mask4)).SortBy(s => s.Codigo)).ToListAsync(CancelToken);
        }


        public async Task<List<Models.Sufijo>> GetTodosLosSufijos(CancellationToken cancellationToken)
        {
            var collection = await db.GetCollectionFromType<Models.Sufijo>();
            return await (collection.Find(_ => true)).ToListAsync(cancellationToken);
        }

        public async Task<List<ResultadoSufijosArmadoItems>> GetSufijosArmadoItems(IEnumerable<string> ncms, CancellationToken CancelToken)
        {
            var colletionNcm = await db.GetCollectionFromType<Models.Ncm>();
            var colletionSydelia = await db.GetCollectionFromType<SYDELIA>();

            // Both collections are read once for the whole batch rather than once per code. The
            // SYDELIA annex is then matched in memory.
            var ncmsQueExisten = await (colletionNcm.Find(n => ncms.Contains(n.POSICION_ARANCELARIA))).ToListAsync(CancelToken);
            var lnas = await (colletionSydelia.Find(l => ncms.Contains(l.Posicion))).ToListAsync(CancelToken);

            var resultado = new List<ResultadoSufijosArmadoItems>();

            // The loop treats a default (null) n as meaning that the code has no Ncm document.
            foreach (var (ncm, n) in ncms.LeftJoin(ncmsQueExisten, n => n, n2 => n2.POSICION_ARANCELARIA))
            {
                // Only existing positions get details, an annex and suffixes. Each one costs an
                // extra GetSufijos query.
                if (n != default)
                {
                    resultado.Add(new ResultadoSufijosArmadoItems
                    {
                        Ncm = ncm,
                        DatosNCM = n,
                        ExisteNCM = true,
                        AnexoSYDELIA = lnas.FirstOrDefault(l => l.Posicion == ncm)?.Anexo,
                        Sufijos = await GetSufijos(ncm,CancelToken),
                    });

                }
                else
                    resultado.Add(new Resultados.ResultadoSufijosArmadoItems
                    {
                        Ncm = ncm,
                        ExisteNCM = false,

                    });
            }


            return resultado;
        }

        internal async Task<IEnumerable<string>> GetSufijosDistintos(string ncm, CancellationToken CancelToken)
        {
            // Null or blank input yields an empty sequence instead of throwing. A non-blank value
            // shorter than 14 characters still throws in the Substring calls below.
            if (String.IsNullOrWhiteSpace(ncm))
                return Enumerable.Empty<string>();


            var collection = await db.GetCollectionFromType<Models.Sufijo>();
            var mask1 = ncm.Substring(0, 2) + "  .  .  .";
            var mask2 = ncm.Substring(0, 4) + ".  .  .";
            var mask3 = ncm.Substring(0, 7) + ".  .";
            var mask4 = ncm.Substring(0, 14);

            // Uses the same four masks as GetSufijos, but projects only the first two characters
            // of each suffix code. The distinct step runs in the database.
            IEnumerable<string> codigos = await (collection.AsQueryable().Where(s => s.SIM.Contains(mask1) || s.SIM.Contains(mask2) || s.SIM.Contains(mask3) || s.SIM.Contains(mask4))
                                                           .Select(s => s.Codigo.Substring(0, 2)))
                                                 .Distinct()
                                                 .ToListAsync(CancelToken);


            return codigos;
        }


        public async Task<FechasActualizacion> SelectFechasActualizacion(CancellationToken cancellationToken)
        {
            var collection = await db.GetCollectionFromType<FechasActualizacion>();

            // Never returns null: an empty collection yields a fresh FechasActualizacion with
            // default values.
            return await collection.Find(_ => true).FirstOrDefaultAsync(cancellationToken) ?? new FechasActualizacion();
        }

        public async Task<List<NcmPase3>> SelectNcmPase3(CancellationToken CancelToken)
        {
            var collection = await db.GetCollectionFromType<NcmPase3>();
            return await (collection.Find(_ => true)).ToListAsync(CancelToken);
        }

        internal async Task<(bool, Ncm)> ValidarNcmProcesoExcel(string ncm, CancellationToken cancellation)
        {
            if (ncm == null)
                return (false, null);

            // Commas count as dots, so "1234,56,78,901" is handled like the dotted 14-character
            // form.
            ncm = ncm.Replace(',', '.');

            switch (ncm.Length)
            {
                // An 11-digit value such as "12345678901" splits into "1234.56.78" and suffix
                // "901" for the lookup by parts.
                case 11:
                    if (ncm.Any(c => !Char.IsDigit(c)))
                        return (false, null);

                    string ncmReducido = ncm.Substring(0, 4) + '.' + ncm.Substring(4, 2) + '.' + ncm.Substring(6, 2);
                    string sim__ = ncm.Substring(8, 3);

                    var detalleN = await GetDetallePorPartes(ncmReducido, sim__, cancellation);

                    if (detalleN == null)
                        return (false, null);
                    return (true, detalleN);

                case 12:
                    // Only the first 10 characters must be digits; the trailing two are not
                    // checked. For example, "1234567890AB" becomes "1234.56.78.90AB" and is looked
                    // up directly.
                    if (ncm.Substring(0, 10).Any(c => !Char.IsDigit(c)))
                        return (false, null);

                    string ncmCompleto = ncm.Substring(0, 4) + '.' + ncm.Substring(4, 2) + '.' + ncm.Substring(6, 2) + '.' + ncm.Substring(8, 4);

                    var detalle = await GetDetalleNcm(ncmCompleto, cancellation);

                    if (detalle == null)
                        return (false, null);
                    return (true, detalle);
                case 14:
                    // Dotted form without a trailing letter: the dots must sit at indices 4, 7 and
                    // 10, and every other character must be a digit.
                    if (ncm[4] != '.' || ncm[7] != '.' || ncm[10] != '.')
                        return (false, null);

                    if (ncm.Replace(".", "").Any(c => !Char.IsDigit(c)))
                        return (false, null);
                    string ncmReducido2 = ncm.Substring(0, 10);
                    string sim_ = ncm.Substring(11, 3);

                    var detalle2 = await GetDetallePorPartes(ncmReducido2, sim_, cancellation);

                    if (detalle2 == null)
                        return (false, null);
                    return (true, detalle2);
                case 15:
                    // Full dotted form: the first 14 characters are checked like the 14-character
                    // case, and the 15th character is not validated before the exact lookup.
                    if (ncm[4] != '.' || ncm[7] != '.' || ncm[10] != '.')
                        return (false, null);

                    if (ncm.Substring(0, 14).Replace(".", "").Any(c => !Char.IsDigit(c)))
                        return (false, null);

                    var detalle15 = await GetDetalleNcm(ncm, cancellation);

                    if (detalle15 == null)
                        return (false, null);
                    return (true, detalle15);
                // Any other length is rejected without querying.
                default:
                    return (false, null);
            }
        }

        public async Task<List<FilaDespachoRensatix>> SelectDespachosRensatixPendientes(CancellationToken cancellation)
        {
            var collection = await db.GetCollectionFromType<FilaDespachoRensatix>();

            return await (collection.Find(t=> t.Resultado == ResultadoValidacionRensatix.Pendiente)).ToListAsync(cancellation);
        }

        public async Task UpdateValidacionDespachoRensatix(FilaDespachoRensatix filaDespachoRensatix, CancellationToken cancellationToken)
        {
            var collection = await db.GetCollectionFromType<FilaDespachoRensatix>();

            // Matches on Id, so the row that was read as pending is written back with its new
            // result.
            await collection.UpsertAsync(f => f.Id == filaDespachoRensatix.Id, filaDespachoRensatix, cancellationToken);
        }

        public async Task<List<ReglaValidacionRensatix>> SelectReglasValidacionRensatix(int NroClientePrivenex, CancellationToken cancellationToken)
        {
            // Rules come from a collection chosen by the client number, so each client has its own
            // rule set.
            var collection = await db.GetCollectionClientePrivenex<ReglaValidacionRensatix>(NroClientePrivenex);

            return await (collection.Find(_ => true)).ToListAsync(cancellationToken);
        }

        public async Task<Unidad> GetUnidad(string Codigo, CancellationToken CancelToken)
        {
            var collection = await db.GetCollectionFromType<Models.Unidad>();
            // Exact, case-sensitive match on Codigo. Null if the unit does not exist.
            return await (collection.Find(u => u.Codigo == Codigo)).FirstOrDefaultAsync(CancelToken);
        }
        public async Task<List<Models.Unidad>> GetUnidades(CancellationToken CancelToken)
        {
            var collection = await db.GetCollectionFromType<Models.Unidad>();
            // Sorted by Descripcion for display order.
            return await (collection.Find(_ => true).SortBy(u => u.Descripcion)).ToListAsync(CancelToken);
        }
    }
}
