/*
 * Merges or copies carátula folders, together with their subitems and subitem cancellations, and
 * also reads and updates single carátula fields. UnificarCaratulas and CopiarCaratula follow the
 * same path inside one database transaction. First they check that the target folder name is free
 * and that the sources exist. Then they insert the new carátula and build copies of each subitem
 * with fresh ObjectIds. Each copied cancellation is repointed to its new subitem's Id, everything
 * is bulk-inserted, and the session is committed. SelectBultos reads the package-related fields of
 * one carátula, and UpdateDatosIDA4 overwrites its freight, insurance and invoice data after
 * taking a carátula lock.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using Privenex.ZaltanoMongo.DA.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Builds a new carátula named NombreCarpeta from at least two existing carátulas of the
        /// same company; the source carátulas and their subitems are read and copied, never
        /// modified or removed. Returns (true, null) on success, or false with a message when the
        /// name is taken or fewer than two sources match.
        /// </summary>
        public async Task<(bool, string)> UnificarCaratulas(string EmpresaId, IEnumerable<string> CarpetasAUnificar, string NombreCarpeta, CancellationToken CancelToken)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(this.NroClientePrivenex);

            return await db.RunWithTransactionAsync(async session =>
            {
                // Both rejection checks run before any insert, so a rejected call writes nothing.
                if (await caratulasDb.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == NombreCarpeta).AnyAsync(CancelToken))
                    return (false, $"Ya existe la caratula {NombreCarpeta}");

                // Folder names in CarpetasAUnificar that match no carátula are skipped; only the
                // matches found here count toward the minimum of two.
                var caratulasAUnificar = await caratulasDb.Find(session, c => c.EmpresaId == EmpresaId && CarpetasAUnificar.Contains(c.Carpeta)).ToListAsync(CancelToken);

                if (caratulasAUnificar.Count < 2)
                    return (false, "Hay menos de dos caratulas con las carpetas indicadas");

                // Starts blank with Estado Ninguno; agreement-dependent fields below are filled
                // only when every source agrees.
                var caratulaUnificada = new CaratulaZaltano()
                {
                    EmpresaId = EmpresaId,
                    NroClientePrivenex = NroClientePrivenex,
                    Estado = EstadoCaratula.Ninguno,
                    Carpeta = NombreCarpeta,
                    CreadoPor = UsuarioId,
                    NombreCreadoPor = NombreUsuario,
                    CreadoEl = DateTime.Now,
                    ModificadoPor = UsuarioId,
                    NombreModificadoPor = NombreUsuario,
                    ModificadoEl = DateTime.Now
                };

                // Distinct treats a null CUIT as one more value, so a source with no despachante
                // and one with a CUIT yields two entries and the field stays unset.
                var destinadores = caratulasAUnificar.Select(c => c.CuitDespachante).Distinct().ToList();

                if (destinadores.Count == 1)
                    caratulaUnificada.CuitDespachante = destinadores[0];

                var importadores = caratulasAUnificar.Select(c => c.CuitImportador).Distinct().ToList();

                if (importadores.Count == 1)
                    caratulaUnificada.CuitImportador = importadores[0];

                // Amounts are summed only when every source uses the same non-blank currency. For
                // example, FOB 100 USD plus 250 USD gives TotalFob 350 with code USD; if one
                // source is in EUR, both currency and total are left at their defaults.
                var divisasFOB = caratulasAUnificar.Select(c => c.CodigoDivisaFob).Distinct().ToList();

                if (divisasFOB.Count == 1 && !string.IsNullOrWhiteSpace(divisasFOB[0]))
                {
                    caratulaUnificada.CodigoDivisaFob = divisasFOB[0];
                    caratulaUnificada.TotalFob = caratulasAUnificar.Sum(c => c.TotalFob);
                }

                // The divisasFOB list is reused here for freight currencies, then for insurance
                // currencies below.
                divisasFOB = caratulasAUnificar.Select(c => c.CodigoDivisaFlete).Distinct().ToList();

                if (divisasFOB.Count == 1 && !string.IsNullOrWhiteSpace(divisasFOB[0]))
                {
                    caratulaUnificada.CodigoDivisaFlete = divisasFOB[0];
                    caratulaUnificada.Flete = caratulasAUnificar.Sum(c => c.Flete);
                }


                divisasFOB = caratulasAUnificar.Select(c => c.CodigoDivisaSeguro).Distinct().ToList();

                if (divisasFOB.Count == 1 && !string.IsNullOrWhiteSpace(divisasFOB[0]))
                {
                    caratulaUnificada.CodigoDivisaSeguro = divisasFOB[0];
                    caratulaUnificada.Seguro = caratulasAUnificar.Sum(c => c.Seguro);
                }

                await caratulasDb.InsertOneAsync(session, caratulaUnificada, null, CancelToken);

                var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
                var cancelacionesSubitemsDb = await db.GetCollectionClientePrivenex<CancelacionSubitem>(NroClientePrivenex);

                var subitemsAUnificar = await subitemsDb.Find(s => s.EmpresaId == EmpresaId && CarpetasAUnificar.Contains(s.Carpeta)).ToListAsync(CancelToken);

                // Subitems are renumbered 1..n in the order the query returns them, across all
                // merged folders, so original per-folder Orden values are discarded.
                int orden = 0;

                var nuevosSubitems = new List<Subitem>();
                var nuevasCancelacionesSubitems = new List<CancelacionSubitem>();

                foreach (var subitem in subitemsAUnificar)
                {
                    var nuevoSubitem = subitem.Copy();

                    nuevoSubitem.Carpeta = NombreCarpeta;
                    nuevoSubitem.Orden = ++orden;
                    // A new Id is required because the copy would otherwise collide with the
                    // source subitem, which stays in its folder.
                    nuevoSubitem.Id = ObjectId.GenerateNewId().ToString();
                    nuevoSubitem.CreadoPor = UsuarioId;
                    nuevoSubitem.NombreCreadoPor = NombreUsuario;
                    nuevoSubitem.CreadoEl = DateTime.Now;
                    nuevoSubitem.ModificadoPor = UsuarioId;
                    nuevoSubitem.NombreModificadoPor = NombreUsuario;
                    nuevoSubitem.ModificadoEl = DateTime.Now;

                    nuevosSubitems.Add(nuevoSubitem);

                    // Cancellations are looked up by the source subitem Id, then repointed to the
                    // new subitem Id so they attach to the merged folder rather than the original.
                    foreach (var cancelacion in await cancelacionesSubitemsDb.Find(session, c => c.SubitemId == subitem.Id).ToListAsync(CancelToken))
                    {
                        var nuevaCancelacion = cancelacion.Copy();

                        nuevaCancelacion.Id = ObjectId.GenerateNewId().ToString();
                        nuevaCancelacion.SubitemId = nuevoSubitem.Id;
                        nuevaCancelacion.Carpeta = NombreCarpeta;

                        nuevasCancelacionesSubitems.Add(nuevaCancelacion);
                    }
                }

                // Cancellations are derived only from subitems, so they can exist only when there
                // are subitems; InsertManyAsync is skipped for empty lists.
                if (nuevosSubitems.Any())
                {
                    await subitemsDb.InsertManyAsync(session, nuevosSubitems, null, CancelToken);

                    if (nuevasCancelacionesSubitems.Any())
                        await cancelacionesSubitemsDb.InsertManyAsync(session, nuevasCancelacionesSubitems, null, CancelToken);
                }

                await session.CommitTransactionAsync(CancelToken);

                return (true, (string)null);
            }, CancelToken);

        }

        /// <summary>
        /// Duplicates one carátula and its subitems and cancellations into folder NombreCopia,
        /// possibly under another company (EmpresaCopia). When ConvertirNCMtoCODAFIP is set, each
        /// subitem's Ncm is replaced through the NCM table and Sufijos is cleared. Returns (true,
        /// null) or false with a message.
        /// </summary>
        public async Task<(bool, string)> CopiarCaratula(string EmpresaId, string CarpetaACopiar, string EmpresaCopia, string NombreCopia, bool ConvertirNCMtoCODAFIP, CancellationToken CancelToken)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(this.NroClientePrivenex);

            return await db.RunWithTransactionAsync(async session =>
            {
                var caratula = await caratulasDb.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == CarpetaACopiar).FirstOrDefaultAsync(CancelToken);

                if (caratula == null)
                    return (false, $"No existe la caratula {CarpetaACopiar}");

                if (await caratulasDb.Find(session, c => c.EmpresaId == EmpresaCopia && c.Carpeta == NombreCopia).AnyAsync(CancelToken))
                    return (false, $"Ya existe la caratula {NombreCopia} en la empresa {EmpresaCopia}");

                // The copy keeps every field of the source, including amounts and currencies; only
                // identity, ownership, audit fields and Estado are reset.
                var caratulaNueva = caratula.Copy();

                caratulaNueva.Id = ObjectId.GenerateNewId().ToString();
                caratulaNueva.EmpresaId = EmpresaCopia;
                caratulaNueva.Carpeta = NombreCopia;
                caratulaNueva.CreadoPor = UsuarioId;
                caratulaNueva.NombreCreadoPor = NombreUsuario;
                caratulaNueva.CreadoEl = DateTime.Now;
                caratulaNueva.ModificadoPor = UsuarioId;
                caratulaNueva.NombreModificadoPor = NombreUsuario;
                caratulaNueva.ModificadoEl = DateTime.Now;
                caratulaNueva.Estado = EstadoCaratula.Ninguno;

                // The carátula is inserted in the session before the subitem unit check below, so
                // that check can fail after this insert but before the commit.
                await caratulasDb.InsertOneAsync(session, caratulaNueva, null, CancelToken);

                var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);

                var subitems = await subitemsDb.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == CarpetaACopiar).ToListAsync(CancelToken);

                var cancelacionesSubitemsDb = await db.GetCollectionClientePrivenex<CancelacionSubitem>(NroClientePrivenex);

                var nuevosSubitems = new List<Subitem>();
                var nuevasCancelacionesSubitems = new List<CancelacionSubitem>();

                // Conversion is refused unless every subitem's CodigoUnidadEstadistica is one of
                // these codes; a null code also fails the check.
                string[] unidadesValidas = new string[] { "01", "03", "05", "07", "08" };

                if (ConvertirNCMtoCODAFIP)
                {
                    if (subitems.AsQueryable().Where(a => !unidadesValidas.Contains(a.CodigoUnidadEstadistica)).Count() > 0)
                    {
                        return (false, "Hay subitems con Unidad Estadisticas no permitidas para convertir de NCM a Codigo AFIP. Las Unidades Permitidas son: 01 03 05 07 08 ");
                    }
                }
                foreach (var subitem in subitems)
                {
                    var subitemNuevo = subitem.Copy();

                    //Conversion de El codigo de NCM con codigo AFIP
                    if (ConvertirNCMtoCODAFIP)
                    {
                        subitemNuevo.Sufijos = "";
                        // The NCM table is requested again for every subitem, and its Result is
                        // read synchronously inside the try.
                        var codigoAfip = db.GetNCMByType<BsonDocument>(1);
                        try
                        {
                            // Takes the first table entry whose POSICION_ARANCELARIA has
                            // characters 3–4 equal to the first two characters of the subitem's
                            // Ncm, and uses that position as the new Ncm. For example, an Ncm
                            // starting with "84" matches an entry of the form "xx84…". First
                            // throws when nothing matches, and Substring throws for values that
                            // are too short.
                            subitemNuevo.Ncm = (string)codigoAfip.Result.First(a => a.GetElement("POSICION_ARANCELARIA").Value.AsString.Substring(2, 2) == subitemNuevo.Ncm.Substring(0, 2))?.GetElement("POSICION_ARANCELARIA").Value ?? "";
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }

                    }

                    subitemNuevo.Id = ObjectId.GenerateNewId().ToString();
                    // Subitems and their cancellations move to EmpresaCopia, unlike
                    // UnificarCaratulas, which keeps the same company.
                    subitemNuevo.EmpresaId = EmpresaCopia;
                    subitemNuevo.Carpeta = NombreCopia;
                    subitemNuevo.CreadoPor = UsuarioId;
                    subitemNuevo.NombreCreadoPor = NombreUsuario;
                    subitemNuevo.CreadoEl = DateTime.Now;
                    subitemNuevo.ModificadoPor = UsuarioId;
                    subitemNuevo.NombreModificadoPor = NombreUsuario;
                    subitemNuevo.ModificadoEl = DateTime.Now;

                    nuevosSubitems.Add(subitemNuevo);

                    foreach (var cancelacion in await cancelacionesSubitemsDb.Find(session, c => c.SubitemId == subitem.Id).ToListAsync())
                    {
                        var nuevaCancelacion = cancelacion.Copy();

                        nuevaCancelacion.Id = ObjectId.GenerateNewId().ToString();
                        nuevaCancelacion.SubitemId = subitemNuevo.Id;
                        nuevaCancelacion.EmpresaId = EmpresaCopia;
                        nuevaCancelacion.Carpeta = NombreCopia;

                        nuevasCancelacionesSubitems.Add(nuevaCancelacion);
                    }
                }

                if (nuevosSubitems.Any())
                {
                    await subitemsDb.InsertManyAsync(session, nuevosSubitems, null, CancelToken);

                    if (nuevasCancelacionesSubitems.Any())
                        await cancelacionesSubitemsDb.InsertManyAsync(session, nuevasCancelacionesSubitems, null, CancelToken);
                }

                await session.CommitTransactionAsync(CancelToken);

                return (true, (string)null);
            }, CancelToken);
        }

        /// <summary>
        /// Projects only the package, transport and route fields of the carátula for this company
        /// and folder into a Bultos object. Returns null when no carátula matches.
        /// </summary>
        public async Task<Bultos> SelectBultos(string EmpresaId, string Carpeta, CancellationToken cancellationToken)
        {
            var record = await (await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex))
                .Find(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta)
                .Project(c => new Bultos
                {
                    NroClientePrivenex = c.NroClientePrivenex,
                    EmpresaId = c.EmpresaId,
                    Carpeta = c.Carpeta,
                    MarcaBultos = c.MarcaBultos,
                    CantidadBultosADespachar = c.CantidadBultosADespachar,
                    CantidadDisponibleBultos = c.CantidadDisponibleBultos,
                    CodigoBultos = c.CodigoBultos,
                    CuitTransporteBultos = c.CuitTransporteBultos,
                    Bandera = c.Bandera,
                    NombreTransporte = c.NombreTransporte,
                    NumeroBultos = c.NumeroBultos,
                    PesoBultos = c.PesoBultos,
                    TipoBultos = c.TipoBultos,
                    VencimientoEmbarque = c.VencimientoEmbarque,
                    Via = c.Via,
                    NoEnviarBultos = c.NoEnviarBultos,
                }).FirstOrDefaultAsync(cancellationToken);
            return record;
        }

        /// <summary>
        /// Overwrites freight, insurance, billing country, dates, sale condition, suspensive
        /// destination reason and term on the carátula identified by datosIDA4. It throws
        /// UsuarioNoObtuvoLockException if the caller cannot obtain the carátula lock, and returns
        /// the updated in-memory document.
        /// </summary>
        public async Task<CaratulaZaltano> UpdateDatosIDA4(DatosIDA4 datosIDA4, CancellationToken cancellation)
        {
            // The lock is taken before the transaction starts, so a concurrent editor is rejected
            // before anything is read.
            if (!await this.ObtenerLockInterno(datosIDA4.EmpresaId, datosIDA4.Carpeta, null, TipoLock.Caratula, cancellation))
                throw new UsuarioNoObtuvoLockException();

            return await db.RunWithTransactionAsync(async session =>
            {
                // The collection comes from datosIDA4.NroClientePrivenex, not from this service's
                // own NroClientePrivenex.
                var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(datosIDA4.NroClientePrivenex);

                // FirstAsync throws when the carátula does not exist, so no new document is
                // created from missing data.
                var caratula = await caratulasDb.Find(session, c => c.EmpresaId == datosIDA4.EmpresaId && c.Carpeta == datosIDA4.Carpeta).FirstAsync(cancellation);

                caratula.Flete = datosIDA4.MontoFlete;
                caratula.CodigoDivisaFlete = datosIDA4.MonedaFlete;
                caratula.Seguro = datosIDA4.MontoSeguro;
                caratula.CodigoDivisaSeguro = datosIDA4.MonedaSeguro;
                caratula.CodigoPaisFacturacion = datosIDA4.PaisFacturacion;
                caratula.FechaEmbarque = datosIDA4.FechaEmbarque;
                caratula.FechaEmisionFactura = datosIDA4.FechaEmisionFactura;
                caratula.CondicionVenta = datosIDA4.CondicionVenta;
                caratula.MotivoDestSuspensiva = datosIDA4.MotivoDestSuspensiva;
                caratula.PlazoAutorizacion = datosIDA4.Plazo;

                caratula.ModificadoPor = UsuarioId;
                caratula.NombreModificadoPor = NombreUsuario;
                caratula.ModificadoEl = DateTime.Now;

                // Writes the whole modified document back, replacing the stored one, using the
                // same company and folder filter as the read.
                await caratulasDb.UpsertAsync(session, c => c.EmpresaId == datosIDA4.EmpresaId && c.Carpeta == datosIDA4.Carpeta, caratula, cancellation);

                await session.CommitTransactionAsync(cancellation);

                return caratula;
            }, cancellation);
        }
    }
}
