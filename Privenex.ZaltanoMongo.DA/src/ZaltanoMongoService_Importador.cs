/*
 * Stores importers together with their advantages and calculation templates, deletes them, and
 * reads and writes subitem cancellations, all in MongoDB collections resolved from the service's
 * NroClientePrivenex. Writes run inside the callback of db.RunWithTransactionAsync, and each
 * callback commits explicitly before it returns. Advantages and templates are tied to their
 * importer by CuitImportador, not by the importer Id, so updates rewrite that field and deletions
 * match on it. Editing or deleting an existing importer first takes an internal lock through
 * ObtenerLockInterno. Audit fields come from UsuarioId and NombreUsuario, and on update the
 * creation fields are copied from the stored documents.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using MongoDB.Bson;
using System.Threading;
using System.Linq.Expressions;
using MongoDB.Driver.Linq;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Creates or updates an importer, syncing its advantages and templates, and chooses the
        /// path by whether a document with the importer's Id already exists. On a duplicate CUIT it
        /// returns false with a message and a null importer, without committing. On success it
        /// returns true, a null message and the stamped importer.
        /// </summary>
        public async Task<(bool Resultado, string Mensaje, Importador importador)>
            InsertImportadorConVentajas(Importador importador, IEnumerable<VentajaImportador> ventajas, IEnumerable<PlantillaCalculoImportador> plantillas, string EmpresaId, CancellationToken CancelToken)
        {
            // Null child lists become empty so the later Any, Except and LeftJoin calls can run
            // without null checks.
            ventajas = ventajas ?? Enumerable.Empty<VentajaImportador>();
            plantillas = plantillas ?? Enumerable.Empty<PlantillaCalculoImportador>();

            foreach(var p in plantillas)
            {
                // For concepts in Peso, only the first range is overwritten with fixed bounds and
                // a zero percentage; First throws if Rangos is empty. This runs before the
                // transaction, for both insert and update.
                foreach (var c in p.Conceptos.Where(c => c.Moneda == MonedaConceptoPlantillaCalculoImportador.Peso))
                {
                    var rango = c.Rangos.First();
                    rango.Minimo = 0;
                    rango.Maximo = 999999999999;
                    rango.Porcentaje = 0;
                }
            }

            // Collections are resolved from the service's NroClientePrivenex, the same number the
            // importer is then stamped with.
            var importadores = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex);
            var ventajasDb = await db.GetCollectionClientePrivenex<VentajaImportador>(NroClientePrivenex);
            var plantillasDb = await db.GetCollectionClientePrivenex<PlantillaCalculoImportador>(NroClientePrivenex);

            return await db.RunWithTransactionAsync(async session =>
            {
                // Only an importer that arrives with an Id is locked. An Id that is given but not
                // stored still takes the lock and then follows the insert path.
                if (!String.IsNullOrWhiteSpace(importador.Id))
                {
                    var lockok = await ObtenerLockInterno(EmpresaId, importador.Id, null, TipoLock.Importador, CancelToken, false);
                    if (!lockok)
                        throw new UsuarioNoObtuvoLockException();
                }

                importador.NroClientePrivenex = NroClientePrivenex;
                importador.Id = importador.Id ?? ObjectId.GenerateNewId().ToString();
                // Blank addresses are dropped; a null list stays null because of the ?. operator.
                importador.DomiciliosEstampillado = importador.DomiciliosEstampillado?.Where(d => !String.IsNullOrWhiteSpace(d)).ToList();

                var importadorDb = await importadores.Find(session, i => i.Id == importador.Id).FirstOrDefaultAsync(CancelToken);

                if (importadorDb == null)
                {
                    // On insert, any stored importer with the same CUIT blocks the operation.
                    if (await importadores.Find(session, i => i.CUIT == importador.CUIT).AnyAsync(CancelToken))
                    {
                        return (false, "Ya existe el importador con cuit " + importador.CUIT, null);
                    }

                    importador.CreadoPor = UsuarioId;
                    importador.NombreCreadoPor = NombreUsuario;
                    importador.CreadoEl = DateTime.Now;
                    importador.ModificadoPor = UsuarioId;
                    importador.NombreModificadoPor = NombreUsuario;
                    importador.ModificadoEl = DateTime.Now;

                    await importadores.InsertOneAsync(session, importador, null, CancelToken);

                    // On insert, every advantage gets a new Id, replacing any Id the caller
                    // supplied. The guard skips InsertManyAsync when there is nothing to insert.
                    if (ventajas?.Any() == true)
                    {
                        foreach (var v in ventajas)
                        {
                            v.Id = ObjectId.GenerateNewId().ToString();
                            v.CuitImportador = importador.CUIT;
                            v.NroClientePrivenex = importador.NroClientePrivenex;
                            v.CreadoPor = UsuarioId;
                            v.NombreCreadoPor = NombreUsuario;
                            v.CreadoEl = DateTime.Now;
                            v.ModificadoPor = UsuarioId;
                            v.NombreModificadoPor = NombreUsuario;
                            v.ModificadoEl = DateTime.Now;
                        }

                        await ventajasDb.InsertManyAsync(session, ventajas, null, CancelToken);
                    }

                    // Templates follow the same insert rules as advantages: new Ids and audit
                    // fields, and they are linked by CUIT.
                    if (plantillas?.Any() == true)
                    {
                        foreach (var p in plantillas)
                        {
                            p.Id = ObjectId.GenerateNewId().ToString();
                            p.CuitImportador = importador.CUIT;
                            p.NroClientePrivenex = importador.NroClientePrivenex;
                            p.CreadoPor = UsuarioId;
                            p.NombreCreadoPor = NombreUsuario;
                            p.CreadoEl = DateTime.Now;
                            p.ModificadoPor = UsuarioId;
                            p.NombreModificadoPor = NombreUsuario;
                            p.ModificadoEl = DateTime.Now;
                        }

                        await plantillasDb.InsertManyAsync(session, plantillas, null, CancelToken);
                    }
                }
                else
                {
                    // On update, CUIT uniqueness is checked only when the CUIT changes, and the
                    // importer's own document is excluded from the search.
                    if (importador.CUIT != importadorDb.CUIT && await importadores.Find(session, i => i.CUIT == importador.CUIT && i.Id != importador.Id).AnyAsync(CancelToken))
                    {
                        return (false, "Ya existe el importador con cuit " + importador.CUIT, null);
                    }

                    // ReplaceOneAsync overwrites the whole document, so the original creation
                    // fields are copied in first to keep them.
                    importador.CreadoPor = importadorDb.CreadoPor;
                    importador.NombreCreadoPor = importadorDb.NombreCreadoPor;
                    importador.CreadoEl = importadorDb.CreadoEl;

                    importador.ModificadoPor = UsuarioId;
                    importador.NombreModificadoPor = NombreUsuario;
                    importador.ModificadoEl = DateTime.Now;

                    await importadores.ReplaceOneAsync(session, i => i.Id == importador.Id, importador, new ReplaceOptions { IsUpsert = false }, CancelToken);

                    // Stored advantages are found by the old CUIT, so they are still found when
                    // the CUIT changes; the loop below then moves them to the new CUIT.
                    var ventajasExistentes = await ventajasDb.Find(session, v => v.CuitImportador == importadorDb.CUIT).ToListAsync(CancelToken);

                    // Ids to delete are the stored Ids missing from the caller's non-blank Ids.
                    // Example: stored {a, b, c}, incoming {a, one with no Id} gives {b, c}.
                    var idsVentajasABorrar = ventajasExistentes.Select(v => v.Id).Except(ventajas.Where(v => !String.IsNullOrWhiteSpace(v.Id)).Select(v => v.Id)).ToList();

                    // An empty Id list matches nothing. An unacknowledged delete throws, so the
                    // commit below is never reached.
                    if (!(await ventajasDb.DeleteManyAsync(session, i => idsVentajasABorrar.Contains(i.Id), null, CancelToken)).IsAcknowledged)
                        throw new Exception("Error al insertar importador con ventajas");

                    // Deleted advantages are removed from the in-memory list so they cannot be
                    // joined below.
                    ventajasExistentes = ventajasExistentes.Where(v => !idsVentajasABorrar.Contains(v.Id)).ToList();

                    // Each incoming advantage is paired with its stored match by Id, and ev is
                    // null when there is no match. An unmatched item, including one with an
                    // unknown or blank Id, gets a fresh Id and new creation fields. A matched item
                    // keeps its stored creation fields.
                    foreach (var (v, ev) in ventajas.LeftJoin(ventajasExistentes, v => v.Id, v => v.Id))
                    {
                        v.CuitImportador = importador.CUIT;
                        v.NroClientePrivenex = importador.NroClientePrivenex;
                        v.ModificadoPor = UsuarioId;
                        v.NombreModificadoPor = NombreUsuario;
                        v.ModificadoEl = DateTime.Now;

                        if (ev != null)
                        {
                            v.CreadoPor = ev.CreadoPor;
                            v.NombreCreadoPor = ev.NombreCreadoPor;
                            v.CreadoEl = ev.CreadoEl;
                        }
                        else
                        {
                            v.Id = ObjectId.GenerateNewId().ToString();
                            v.CreadoPor = UsuarioId;
                            v.NombreCreadoPor = NombreUsuario;
                            v.CreadoEl = DateTime.Now;
                        }
                    }

                    // The filter factory builds, for each advantage, a match on its own Id. These
                    // Ids were all set in the loop above.
                    await ventajasDb.BulkUpsertAsync(session, v => v2 => v2.Id == v.Id, ventajas, CancelToken);

                    // Templates go through the same sync as advantages: find them by the old CUIT,
                    // delete the ones missing from the input, rejoin by Id, then upsert.
                    var plantillasExistentes = await plantillasDb.Find(session, v => v.CuitImportador == importadorDb.CUIT).ToListAsync(CancelToken);

                    var idsPlantillasABorrar = plantillasExistentes.Select(v => v.Id).Except(plantillas.Where(v => !String.IsNullOrWhiteSpace(v.Id)).Select(v => v.Id)).ToList();

                    if (!(await plantillasDb.DeleteManyAsync(session, i => idsPlantillasABorrar.Contains(i.Id), null, CancelToken)).IsAcknowledged)
                        throw new Exception("Error al insertar importador con ventajas");

                    plantillasExistentes = plantillasExistentes.Where(v => !idsPlantillasABorrar.Contains(v.Id)).ToList();

                    foreach (var (v, ev) in plantillas.LeftJoin(plantillasExistentes, v => v.Id, v => v.Id))
                    {
                        v.CuitImportador = importador.CUIT;
                        v.NroClientePrivenex = importador.NroClientePrivenex;
                        v.ModificadoPor = UsuarioId;
                        v.NombreModificadoPor = NombreUsuario;
                        v.ModificadoEl = DateTime.Now;

                        if (ev != null)
                        {
                            v.CreadoPor = ev.CreadoPor;
                            v.NombreCreadoPor = ev.NombreCreadoPor;
                            v.CreadoEl = ev.CreadoEl;
                        }
                        else
                        {
                            v.Id = ObjectId.GenerateNewId().ToString();
                            v.CreadoPor = UsuarioId;
                            v.NombreCreadoPor = NombreUsuario;
                            v.CreadoEl = DateTime.Now;
                        }
                    }

                    await plantillasDb.BulkUpsertAsync(session, v => v2 => v2.Id == v.Id, plantillas, CancelToken);
                }



                // The commit happens inside the callback; the early duplicate-CUIT returns leave
                // the method without reaching it.
                await session.CommitTransactionAsync(CancelToken);

                return (true, (string)null, importador);
            }, CancelToken);
        }

        /// <summary>
        /// Deletes an importer, its advantages, its templates and its lock records in one
        /// transaction, and only after the lock is obtained.
        /// </summary>
        public async Task DeleteImportador(string ImportadorId, string EmpresaId, CancellationToken CancelToken)
        {
            var importadores = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex);
            var ventajas = await db.GetCollectionClientePrivenex<VentajaImportador>(NroClientePrivenex);
            var plantillas = await db.GetCollectionClientePrivenex<PlantillaCalculoImportador>(NroClientePrivenex);
            var candados = await db.GetCollectionClientePrivenex<Lock>(NroClientePrivenex);

            await db.RunWithTransactionAsync(async session =>
            {
                var lockok = await ObtenerLockInterno(EmpresaId, ImportadorId, null, TipoLock.Importador, CancelToken, false);
                if (!lockok)
                    throw new UsuarioNoObtuvoLockException();

                // FirstAsync throws when no importer has this Id, so a missing importer ends the
                // operation before anything is deleted.
                var importador = await importadores.Find(session, i => i.Id == ImportadorId).FirstAsync(CancelToken);

                // Children are matched by the stored importer's CUIT, so they must be deleted
                // while that document is still loaded.
                if (!(await ventajas.DeleteManyAsync(session, v => v.CuitImportador == importador.CUIT, null, CancelToken)).IsAcknowledged)
                    throw new Exception($"Error eliminando importador {ImportadorId} de cliente privenex {NroClientePrivenex}");

                if (!(await plantillas.DeleteManyAsync(session, p => p.CuitImportador == importador.CUIT, null, CancelToken)).IsAcknowledged)
                    throw new Exception($"Error eliminando importador {ImportadorId} de cliente privenex {NroClientePrivenex}");

                if (!(await importadores.DeleteOneAsync(session, d => d.Id == ImportadorId, null, CancelToken)).IsAcknowledged)
                    throw new Exception($"Error eliminando importador {ImportadorId} de cliente privenex {NroClientePrivenex}");

                // Removes every Importador lock whose Nombre is this importer's Id, including the
                // lock taken above, so no stale lock remains for the deleted Id.
                if (!(await candados.DeleteManyAsync(session, c => c.Tipo == TipoLock.Importador && c.Nombre == ImportadorId, null, CancelToken)).IsAcknowledged)
                    throw new Exception($"Error eliminando importador {ImportadorId} de cliente privenex {NroClientePrivenex}");

                await session.CommitTransactionAsync(CancelToken);

            }, CancelToken);
        }

        /// <summary>
        /// Returns cancellations for one company and folder; a blank SubitemId returns all subitems
        /// in the folder instead of narrowing to one.
        /// </summary>
        public async Task<List<CancelacionSubitem>> SelectCancelacionesSubitems(string EmpresaId, string Carpeta, string SubitemId, CancellationToken CancelToken)
        {
            // The filters are added to an IMongoQueryable, so they run on the server when
            // ToListAsync executes the query.
            IMongoQueryable<CancelacionSubitem> mq = (await db.GetCollectionClientePrivenex<CancelacionSubitem>(NroClientePrivenex)).AsQueryable()
                    .Where(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta);

            if (!String.IsNullOrWhiteSpace(SubitemId))
                mq = mq.Where(c => c.SubitemId == SubitemId);

            return await mq.ToListAsync(CancelToken);
        }

        /// <summary>
        /// Upserts a cancellation by Id and returns the stored document as it is after the write. A
        /// null Id gets a new ObjectId, so that call always inserts.
        /// </summary>
        public async Task<CancelacionSubitem> InsertCancelacionSubitem(CancelacionSubitem cancelacion, CancellationToken CancelToken)
        {
            var cancelaciones = await db.GetCollectionClientePrivenex<CancelacionSubitem>(NroClientePrivenex);

            return await db.RunWithTransactionAsync(async session =>
            {
                cancelacion.NroClientePrivenex = NroClientePrivenex;
                cancelacion.Id = cancelacion.Id ?? ObjectId.GenerateNewId().ToString();

                // With IsUpsert, a missing Id inserts instead of failing, and ReturnDocument.After
                // makes the result the written document rather than the previous one.
                var res = await cancelaciones.FindOneAndReplaceAsync(session,
                                            Builders<CancelacionSubitem>.Filter.Where(c => c.Id == cancelacion.Id),
                                            cancelacion, new FindOneAndReplaceOptions<CancelacionSubitem> { IsUpsert = true, ReturnDocument = ReturnDocument.After }, CancelToken);

                await session.CommitTransactionAsync(CancelToken);
                return res;
            }, CancelToken);
        }
    }
}
