/*
 * Writes dossier (caratula) data to the per-client MongoDB collections: it updates the package
 * fields of one dossier, replaces dossiers in bulk with their subitems and cancellations, toggles
 * the blocked flag and creates an empty dossier. UpdateBultos, SetBloqueoCaratula and
 * CrearCaratula first take a dossier lock through ObtenerLockInterno and throw
 * UsuarioNoObtuvoLockException when it returns false, while InsertVariasCaratulas takes no lock.
 * Work that touches several documents runs inside db.RunWithTransactionAsync and commits
 * explicitly at the end of the callback. A dossier whose Bloqueada is true rejects package updates
 * and bulk replacement with CaratulaBloqueadaException. Audit fields come from the service's
 * UsuarioId and NombreUsuario and from local DateTime.Now.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using MongoDB.Driver;
using MongoDB.Bson;
using System.Threading;
using Microsoft.Extensions.Logging;
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver.Linq;
using static MongoDB.Driver.WriteConcern;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.Extensions.Options;
using Privenex.Util.Ale;
using Newtonsoft.Json.Linq;
using static MongoDB.Driver.ReadConcern;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Http;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Overwrites the package and transport fields of an existing dossier with the values in
        /// bultos, under a dossier lock and a transaction. Null values in bultos are copied as they
        /// are and clear the stored fields; only NoEnviarBultos gets a default.
        /// </summary>
        public async Task UpdateBultos(Bultos bultos, CancellationToken cancellation)
        {
            // The lock is requested before the transaction opens, so a refusal throws without
            // reading or writing any dossier.
            bool habiaLock = await ObtenerLockInterno(bultos.EmpresaId,
                                                            bultos.Carpeta,
                                                            null,
                                                            Models.TipoLock.Caratula,
                                                            cancellation,
                                                            false);

            if (!habiaLock)
            {
                throw new UsuarioNoObtuvoLockException();
            }
            await db.RunWithTransactionAsync(async (session) =>
            {
                // The collection is chosen by the client number carried in bultos, whereas the
                // other methods here use the service's NroClientePrivenex.
                var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(bultos.NroClientePrivenex);

                // FirstAsync throws when no dossier matches, so this method only edits dossiers
                // that already exist.
                var caratulaZaltano = await caratulasDb.Find(session, c => c.EmpresaId == bultos.EmpresaId && c.Carpeta == bultos.Carpeta).FirstAsync(cancellation);
                // The flag is compared to true, so a null Bloqueada counts as unblocked.
                if (caratulaZaltano.Bloqueada == true)
                {
                    throw new CaratulaBloqueadaException();
                }
                caratulaZaltano.MarcaBultos = bultos.MarcaBultos;
                caratulaZaltano.CantidadBultosADespachar = bultos.CantidadBultosADespachar;
                caratulaZaltano.CantidadDisponibleBultos = bultos.CantidadDisponibleBultos;
                caratulaZaltano.CodigoBultos = bultos.CodigoBultos;
                caratulaZaltano.CuitTransporteBultos = bultos.CuitTransporteBultos;
                caratulaZaltano.Bandera = bultos.Bandera;
                caratulaZaltano.NombreTransporte = bultos.NombreTransporte;
                caratulaZaltano.NumeroBultos = bultos.NumeroBultos;
                caratulaZaltano.PesoBultos = bultos.PesoBultos;
                caratulaZaltano.TipoBultos = bultos.TipoBultos;
                caratulaZaltano.VencimientoEmbarque = bultos.VencimientoEmbarque;
                caratulaZaltano.Via = bultos.Via;
                // A null NoEnviarBultos is stored as false; true and false pass through unchanged.
                caratulaZaltano.NoEnviarBultos = bultos.NoEnviarBultos ?? false;

                caratulaZaltano.ModificadoPor = UsuarioId;
                caratulaZaltano.NombreModificadoPor = NombreUsuario;
                caratulaZaltano.ModificadoEl = DateTime.Now;

                // The write uses the same company and folder filter as the read and stores the
                // edited copy of the loaded document, so fields not set above keep their stored
                // values.
                await caratulasDb.UpsertAsync(session, c => c.EmpresaId == bultos.EmpresaId && c.Carpeta == bultos.Carpeta, caratulaZaltano, cancellation);
                await session.CommitTransactionAsync(cancellation);

            }, cancellation);

        }

        /// <summary>
        /// Replaces whole dossiers in bulk. For each dossier, the stored dossier, subitems and
        /// cancellations with the same EmpresaId and Carpeta are deleted and the incoming ones are
        /// inserted, all in one transaction. Subitems and cancellations are assigned to a dossier
        /// by EmpresaId and Carpeta, and one blocked dossier aborts the whole batch.
        /// </summary>
        public async Task InsertVariasCaratulas(IEnumerable<CaratulaZaltano> caratulas, IEnumerable<Subitem> subitems, IEnumerable<CancelacionSubitem> cancelaciones, CancellationToken cancellationToken)
        {
            // Null cancellations become an empty set; caratulas and subitems are enumerated
            // directly, so they must not be null.
            cancelaciones = cancelaciones ?? Enumerable.Empty<CancelacionSubitem>();
            // One timestamp is shared by every created and modified field in the batch, so all
            // documents from one call carry the same time.
            var nowTime = DateTime.Now;
            foreach (var caratula in caratulas)
            {
                // NroClientePrivenex is overwritten with the service's value, which matches the
                // collections selected below.
                caratula.NroClientePrivenex = this.NroClientePrivenex;
                caratula.CreadoPor = UsuarioId;
                caratula.NombreCreadoPor = NombreUsuario;
                caratula.CreadoEl = nowTime;
                caratula.ModificadoPor = UsuarioId;
                caratula.NombreModificadoPor = NombreUsuario;
                caratula.ModificadoEl = nowTime;
            }
            foreach (var subItem in subitems)
            {
                subItem.CreadoPor = UsuarioId;
                subItem.NombreCreadoPor = NombreUsuario;
                subItem.CreadoEl = nowTime;
                subItem.ModificadoPor = UsuarioId;
                subItem.NombreModificadoPor = NombreUsuario;
                subItem.ModificadoEl = nowTime;
            }
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var despachantesDb = await db.GetCollectionClientePrivenex<Despachante>(NroClientePrivenex);
            var importadoresDb = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex); ;
            var vendedoresDb = await db.GetCollectionClientePrivenex<Vendedor>(NroClientePrivenex);
            var cancelacionesDb = await db.GetCollectionClientePrivenex<CancelacionSubitem>(NroClientePrivenex);

            // These caches last for the whole call, so each distinct NCM, CUIT or vendor code is
            // looked up once, even across dossiers. A lookup that finds nothing caches null and is
            // not repeated.
            var dictionaryNcm = new Dictionary<string, Ncm>();
            var dictionaryDespachante = new Dictionary<string, string>();
            var dictionaryImportador = new Dictionary<string, string>();
            var dictionaryVendedor = new Dictionary<string, string>();

            await db.RunWithTransactionAsync(async (session) =>
            {
                foreach (var caratula in caratulas)
                {
                    // Only the flag is projected. FirstOrDefaultAsync yields the default when the
                    // dossier does not exist yet, and that passes the check, so new folders can be
                    // inserted.
                    var estaBloqueada = await caratulasDb
                                                .Find(session, c => c.EmpresaId == caratula.EmpresaId && c.Carpeta == caratula.Carpeta)
                                                .Project(c => c.Bloqueada)
                                                .FirstOrDefaultAsync(cancellationToken);
                    if (estaBloqueada == true)
                    {
                        // Throwing inside the callback stops the batch before the commit at the
                        // end.
                        throw new CaratulaBloqueadaException();
                    }

                    // Every inserted dossier starts with Estado set to Ninguno, whatever the
                    // caller sent.
                    caratula.Estado = EstadoCaratula.Ninguno;
                    if (caratula.Importado == true)
                    {
                        // Imported dossiers drop their incoming Id so the inserted document does
                        // not reuse it.
                        caratula.Id = null;
                    }

                    if (!String.IsNullOrWhiteSpace(caratula.CuitDespachante))
                    {

                        if (!dictionaryDespachante.TryGetValue(caratula.CuitDespachante, out string nombreDespachante))
                        {
                            // The null-conditional access leaves the description null when no
                            // despachante has this CUIT.
                            nombreDespachante = (await despachantesDb.Find(session, d => d.CUIT == caratula.CuitDespachante).FirstOrDefaultAsync(cancellationToken))?.Nombre;
                            dictionaryDespachante.Add(caratula.CuitDespachante, nombreDespachante);
                        }

                        caratula.DescripcionDespachante = nombreDespachante;
                    }
                    if (!String.IsNullOrWhiteSpace(caratula.CuitImportador))
                    {
                        if (!dictionaryImportador.TryGetValue(caratula.CuitImportador, out string nombreImportador))
                        {
                            nombreImportador = (await importadoresDb.Find(session, i => i.CUIT == caratula.CuitImportador).FirstOrDefaultAsync(cancellationToken))?.Nombre;
                            dictionaryImportador.Add(caratula.CuitImportador, nombreImportador);
                        }

                        caratula.DescripcionImportador = nombreImportador;
                    }
                    if (!String.IsNullOrWhiteSpace(caratula.CodigoVendedor))
                    {
                        if (!dictionaryVendedor.TryGetValue(caratula.CodigoVendedor, out string nombreVendedor))
                        {
                            nombreVendedor = (await vendedoresDb.Find(session, v => v.Codigo == caratula.CodigoVendedor).FirstOrDefaultAsync(cancellationToken))?.Nombre;
                            dictionaryVendedor.Add(caratula.CodigoVendedor, nombreVendedor);
                        }

                        caratula.DescripcionVendedor = nombreVendedor;
                    }


                    // Existing data for the same company and folder is replaced rather than
                    // merged: the dossier, its subitems and its cancellations are deleted, then inserted again
                    // inside the same transaction. If anything fails later, the deletes are rolled
                    // back with the rest.
                    var deleteResult = await caratulasDb.DeleteOneAsync(session, c => c.EmpresaId == caratula.EmpresaId && c.Carpeta == caratula.Carpeta, cancellationToken: cancellationToken);
                    // IsAcknowledged reflects the write concern, not the count, so deleting zero
                    // documents for a new folder still passes.
                    if (!deleteResult.IsAcknowledged)
                    {
                        throw new Exception("Error al insertar varias caratulas");
                    }

                    var deleteResultSubitem = await subitemsDb.DeleteManyAsync(session, s => s.EmpresaId == caratula.EmpresaId && s.Carpeta == caratula.Carpeta, cancellationToken: cancellationToken);
                    if (!deleteResultSubitem.IsAcknowledged)
                    {
                        throw new Exception("Error al insertar varias caratulas");
                    }

                    var deleteResultCancelacion = await cancelacionesDb.DeleteManyAsync(session, c => c.EmpresaId == caratula.EmpresaId && c.Carpeta == caratula.Carpeta, cancellationToken: cancellationToken);
                    if (!deleteResultCancelacion.IsAcknowledged)
                    {
                        throw new Exception("Error al insertar varias caratulas");
                    }


                    await caratulasDb.InsertOneAsync(session, caratula, cancellationToken: cancellationToken);

                    // This query is deferred and runs again over subitems on each use below. The
                    // cancellations are materialized with ToList, so the later loops and the
                    // insert all see one fixed list.
                    var subitemsCaratula = subitems.Where(s => s.EmpresaId == caratula.EmpresaId && s.Carpeta == caratula.Carpeta);
                    var cancelacionesCaratula = cancelaciones.Where(c => c.EmpresaId == caratula.EmpresaId && c.Carpeta == caratula.Carpeta).ToList();
                    // Cancellations with a blank SubitemId are left out of this map; a SubitemId
                    // shared by several cancellations maps to all of them.
                    var cancelacionesCaratulaPorSubitem = cancelacionesCaratula.Where(c => !String.IsNullOrWhiteSpace(c.SubitemId)).GroupBy(c => c.SubitemId).ToDictionary(c => c.Key, c => c.ToList());
                    if(caratula.Importado == true)
                    {
                        foreach(var s in subitemsCaratula.Where(s => !String.IsNullOrWhiteSpace(s.Id)))
                        {
                            // For imported dossiers, the link from cancellation to subitem moves
                            // from the old Id to Orden before the Ids are cleared. Example: a
                            // subitem with Id a1 and Orden 3 gives every cancellation with
                            // SubitemId a1 an OrdenSubitem of 3.
                            if(cancelacionesCaratulaPorSubitem.TryGetValue(s.Id, out var cancs)) { 
                                foreach (var c in cancs)
                                {
                                    c.OrdenSubitem = s.Orden;
                                }
                            }
                            // The Id is cleared only after the cancellations are re-keyed, because
                            // the old Id is the lookup key.
                            s.Id = null;
                        }
                        foreach(var c in cancelacionesCaratula)
                        {
                            c.Id = null;
                        }
                    }
                    // Cancellations are inserted only inside this branch, so a dossier with no
                    // subitems is left without cancellations after the delete above.
                    if (subitemsCaratula.Any())
                    {
                        // Subitems with a blank Ncm are skipped, and dictionaryNcm makes
                        // ValidarNCM run once per distinct code in the batch.
                        foreach(var grupo in subitemsCaratula.Where(s => !String.IsNullOrWhiteSpace(s.Ncm)).GroupBy(s => s.Ncm))
                        {
                            if(!dictionaryNcm.TryGetValue(grupo.Key, out var ncm))
                            {
                                ncm = await ValidarNCM(grupo.Key, cancellationToken);
                                dictionaryNcm.Add(grupo.Key, ncm);
                            }
                            // When ValidarNCM returns null, the subitems keep the
                            // CodigoUnidadEstadistica they came with.
                            if(ncm != null)
                            {
                                foreach(var s in grupo)
                                {
                                    s.CodigoUnidadEstadistica = ncm.m012;
                                }
                            }

                        }

                        // The subitem objects were changed in place before this insert, so the
                        // stored documents carry the unit code and the cleared Ids.
                        await subitemsDb.InsertManyAsync(session, subitemsCaratula, cancellationToken: cancellationToken);

                        if (caratula.Importado == true)
                        {
                            // After the insert, cancellations are relinked by matching Orden to
                            // OrdenSubitem and take the Id each subitem holds now. Continuing the
                            // example, the cancellation with OrdenSubitem 3 gets the Id of the
                            // subitem with Orden 3. A cancellation that matches no Orden keeps its
                            // SubitemId unchanged.
                            var idGroups = subitemsCaratula.GroupJoin(cancelacionesCaratula, s => s.Orden, c => c.OrdenSubitem, (subitem, cancs) => (subitem, cancs));

                            foreach(var group in idGroups)
                            {
                                foreach(var c in group.cancs)
                                {
                                    c.SubitemId = group.subitem.Id;
                                }
                            }
                        }
                        if (cancelacionesCaratula.Any())
                        {
                            await cancelacionesDb.InsertManyAsync(session, cancelacionesCaratula, cancellationToken: cancellationToken);
                        }
                      
                    }
                }
                // The commit comes once, after the loop, so every dossier in the batch is written
                // in the same transaction.
                await session.CommitTransactionAsync(cancellationToken);

            }, cancellationToken);
        }

        /// <summary>
        /// Sets Bloqueada to Valor on one dossier under a dossier lock, with a single update and no
        /// transaction. If no dossier matches, the update is still acknowledged and the method
        /// returns without error.
        /// </summary>
        public async Task SetBloqueoCaratula(string EmpresaId, string Carpeta, bool Valor, CancellationToken cancellation)
        {

            bool habiaLock = await ObtenerLockInterno(EmpresaId, Carpeta, null, Models.TipoLock.Caratula, cancellation, false);


            if (!habiaLock)
            {
                throw new UsuarioNoObtuvoLockException();
            }
            // Only Bloqueada is written; the audit fields keep their stored values.
            var updateResult = await (await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex))
                                        .UpdateOneAsync(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
                                                        Builders<CaratulaZaltano>.Update.Set(c => c.Bloqueada, Valor),
                                                        cancellationToken: cancellation);
            if (!updateResult.IsAcknowledged)
            {
                throw new Exception($"Error al setear bloqueo de caratula caratula {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");
            }
        }

        /// <summary>
        /// Creates a dossier that holds only its keys, audit data and operation type. When the
        /// company already has that folder, it returns success false with a message instead of
        /// throwing. Here the lock is taken inside the transaction callback.
        /// </summary>
        public async Task<(bool success, string errorMsg, CaratulaZaltano nuevaCaratula)> CrearCaratula(CrearCaratulaModel modelo, CancellationToken CancelToken)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var tiposOperacionDb = await db.GetCollectionClientePrivenex<TipoOperacion>(NroClientePrivenex);

            return await db.RunWithTransactionAsync(async (session) =>
            {
                var habiaLock = await ObtenerLockInterno(modelo.EmpresaId, modelo.Carpeta, null, TipoLock.Caratula, CancelToken, false);
                if (!habiaLock)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                // The existence check uses the same session as the insert below.
                var existeCaratula = await caratulasDb.Find(session, c => c.EmpresaId == modelo.EmpresaId && c.Carpeta == modelo.Carpeta).AnyAsync(CancelToken);
                if (existeCaratula)
                {
                    return (success: false, errorMsg: $"La caratula {modelo.Carpeta} ya existe", (CaratulaZaltano)null);
                }
                TipoOperacion tipoOperacion = null;
                if (!String.IsNullOrWhiteSpace(modelo.TipoOperacion))
                {
                    // An unknown code leaves TipoOperacion null, while CodigoTipoOperacion still
                    // stores the code given.
                    tipoOperacion = await tiposOperacionDb.Find(session, t => t.EmpresaId == modelo.EmpresaId && t.Codigo == modelo.TipoOperacion).FirstOrDefaultAsync(CancelToken);
                }
                // CreadoEl and ModificadoEl each call DateTime.Now separately, so the two values
                // can differ slightly.
                var caratula = new CaratulaZaltano()
                {
                    NroClientePrivenex = NroClientePrivenex,
                    EmpresaId = modelo.EmpresaId,
                    Carpeta = modelo.Carpeta,

                    CreadoPor = UsuarioId,
                    NombreCreadoPor = NombreUsuario,
                    CreadoEl = DateTime.Now,

                    ModificadoPor = UsuarioId,
                    NombreModificadoPor = NombreUsuario,
                    ModificadoEl = DateTime.Now,

                    NoEnviarBultos = false,
                    Importado = false,

                    TipoOperacion = tipoOperacion?.Descripcion,
                    CodigoTipoOperacion = modelo.TipoOperacion,
                    PermitirModificarTipoOperacion = true,
                };
                await caratulasDb.InsertOneAsync(session, caratula, cancellationToken: CancelToken);
                await session.CommitTransactionAsync(CancelToken);
                // The returned caratula is the same object that was inserted.
                return (success: true, errorMsg: null, nuevaCaratula: caratula);
            }, CancelToken);
        }
    }
}
