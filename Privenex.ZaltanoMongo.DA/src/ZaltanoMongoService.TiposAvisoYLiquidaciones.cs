/*
 * Reads and writes avisos, tipos de aviso, carátula liquidations and configuration in MongoDB.
 * Most collections are scoped to a client number through GetCollectionClientePrivenex, while
 * criterion values and cooperating jurisdictions come from shared collections. Writes that touch
 * several collections run inside RunWithTransactionAsync and commit explicitly inside the
 * callback. A carátula moves from ErrorLiquidacion back to ItemsArmados through
 * VolverAIntentarLiquidacion, which also clears the item bases. InsertLiquidacion accepts only
 * ItemsArmados or LiquidacionHecha, replaces the liquidation items and leaves the carátula in
 * LiquidacionHecha. Audit fields are filled from the service's UsuarioId and NombreUsuario.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using MongoDB.Bson;
using Newtonsoft.Json;
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA;
using MongoDB.Driver;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        // aviso

        public async Task<List<Aviso>> SelectAvisosArmadoItemsExterno(
            string EmpresaId, string Subregimen, string CodigoCatalogo, IEnumerable<(string Nombre, string Valor)> Items, CancellationToken cancellation)
        {
            // The collection belongs to this service's own client number, so avisos of other
            // clients are never read.
            var coll = await this.db.GetCollectionClientePrivenex<Aviso>(this.NroClientePrivenex);

            // Pairs with a blank name or value are dropped and duplicates removed; a null list
            // behaves as empty, so only avisos without armado data are returned.
            Items = Items?.Where(i => !string.IsNullOrWhiteSpace(i.Nombre) && !string.IsNullOrWhiteSpace(i.Valor)).Distinct() ?? Enumerable.Empty<(string Nombre, string Valor)>();

            // A null or empty subregimen or catalog on an aviso acts as a wildcard. With
            // Subregimen "X", avisos with "" or "X" pass and avisos with "Y" do not. Avisos tied
            // to a specific CodigoArticulo are excluded entirely.
            var avisos = await coll.Find(a => a.EmpresaId == EmpresaId &&
                (a.CodigoSubregimen == null || a.CodigoSubregimen == "" || a.CodigoSubregimen == Subregimen) &&
                (a.CatalogoId == null || a.CatalogoId == "" || a.CatalogoId == CodigoCatalogo) &&
                (a.CodigoArticulo == null || a.CodigoArticulo == ""))
                .ToListAsync(cancellation);

            // Avisos without armado data are always included; the loop below adds those matched by
            // one of the items, keyed by Id so each appears once.
            var diccionario = avisos
                .Where(a => !a.TieneAlgunDatoArmado())
                .ToDictionary(a => a.Id);

            // The in-memory aviso list is scanned once per item, so the work grows with items
            // times avisos.
            foreach (var item in Items)
            {
                foreach (var aviso in avisos.Where(a => a.MatcheaItemArmado(item)))
                {
                    // An aviso matched by several items, or already present because it has no
                    // armado data, is kept only once.
                    if (!diccionario.ContainsKey(aviso.Id))
                    {
                        diccionario.Add(aviso.Id, aviso);
                    }
                }
            }

            // Results follow the dictionary's enumeration, not the query order.
            return diccionario.Values.ToList();
        }

        // tipoaviso

        public async Task<List<TipoAviso>> SelectTiposAviso(string EmpresaId, bool IncluirAviso, CancellationToken CancelToken)
        {
            var collectionTipoAviso = await this.db.GetCollectionClientePrivenex<TipoAviso>(this.NroClientePrivenex);
            // When IncluirAviso is true, types whose Nombre contains "Aviso" are added even if
            // they belong to another company.
            return await collectionTipoAviso.Find(t => t.EmpresaId == EmpresaId || (IncluirAviso && t.Nombre.Contains("Aviso")))
                .ToListAsync(CancelToken);
        }

        public async Task<TipoAviso> SelectTipoAviso(string Id, CancellationToken CancelToken)
        {
            var collectionTipoAviso = await this.db.GetCollectionClientePrivenex<TipoAviso>(this.NroClientePrivenex);
            // Returns null when no type has that Id.
            return await collectionTipoAviso.Find(t => t.Id == Id).FirstOrDefaultAsync(CancelToken);
        }

        /// <summary>
        /// Acts as an upsert: an existing Id is replaced, and the creation audit data is preserved.
        /// The client number is stamped before the transaction so the stored document always
        /// carries this service's client.
        /// </summary>
        public async Task<TipoAviso> InsertTipoAviso(TipoAviso tipoAviso, CancellationToken CancelToken)
        {
            tipoAviso.NroClientePrivenex = this.NroClientePrivenex;
            var collectionTipoAviso = await this.db.GetCollectionClientePrivenex<TipoAviso>(this.NroClientePrivenex);
            var collectionAviso = await this.db.GetCollectionClientePrivenex<Aviso>(this.NroClientePrivenex);
            return await this.db.RunWithTransactionAsync(async session =>
            {
                // A blank Id gets a fresh ObjectId, so the upsert below inserts a new document.
                if (string.IsNullOrWhiteSpace(tipoAviso.Id))
                {
                    tipoAviso.Id = ObjectId.GenerateNewId().ToString();
                }

                // The stored document is read inside the session so creator and creation date come
                // from the database rather than from the caller's object.
                var tipoAvisoMongo = await collectionTipoAviso.Find(session, t => t.Id == tipoAviso.Id).FirstOrDefaultAsync(CancelToken);
                if (tipoAvisoMongo != null)
                {
                    tipoAviso.CreadoPor = tipoAvisoMongo.CreadoPor;
                    tipoAviso.NombreCreadoPor = tipoAvisoMongo.NombreCreadoPor;
                    tipoAviso.CreadoEl = tipoAvisoMongo.CreadoEl;
                }
                else
                {
                    tipoAviso.CreadoPor = this.UsuarioId;
                    tipoAviso.NombreCreadoPor = this.NombreUsuario;
                    // Timestamps use local server time.
                    tipoAviso.CreadoEl = DateTime.Now;
                }
                tipoAviso.ModificadoPor = this.UsuarioId;
                tipoAviso.NombreModificadoPor = this.NombreUsuario;
                tipoAviso.ModificadoEl = DateTime.Now;

                // The value returned by the upsert replaces the local reference, and the aviso
                // update below uses its Id and Nombre.
                tipoAviso = await collectionTipoAviso.UpsertAsync(session, t => t.Id == tipoAviso.Id, tipoAviso, CancelToken);

                // Avisos keep a copy of the type name in NombreTipo. It is refreshed in the same
                // transaction so a rename never leaves avisos with a stale name.
                var updateResult = await collectionAviso.UpdateManyAsync(session, a => a.TipoAvisoId == tipoAviso.Id,
                    Builders<Aviso>.Update.Set(a => a.NombreTipo, tipoAviso.Nombre), cancellationToken: CancelToken);
                if (!updateResult.IsAcknowledged)
                {
                    // Throwing here prevents the commit below from running.
                    throw new Exception($"Error al insertar tipo aviso con id {tipoAviso.Id} de cliente privenex {tipoAviso.NroClientePrivenex}");
                }

                await session.CommitTransactionAsync(CancelToken);

                return tipoAviso;
            }, CancelToken);
        }

        public async Task DeleteTipoAviso(string Id, CancellationToken CancelToken)
        {
            var collectionTipoAviso = await this.db.GetCollectionClientePrivenex<TipoAviso>(this.NroClientePrivenex);
            // Runs outside any transaction and leaves avisos that point to this type untouched. An
            // unknown Id deletes nothing and raises no error.
            var delete = await collectionTipoAviso.DeleteOneAsync(t => t.Id == Id, CancelToken);
            if (!delete.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar tipo aviso con id {Id} de cliente privenex {this.NroClientePrivenex}");
            }
        }

        public async Task<List<LiquidacionItem>> GetLiquidacionesCaratula(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var collLiquidacionItems = await this.db.GetCollectionClientePrivenex<LiquidacionItem>(this.NroClientePrivenex);
            // Returns every liquidation item of the company's folder, or an empty list.
            return await collLiquidacionItems.Find(l => l.EmpresaId == EmpresaId && l.Carpeta == Carpeta)
                .ToListAsync(CancelToken);
        }

        /// <summary>
        /// Returns (false, false) when the carátula does not exist and (true, false) when it is not
        /// in ErrorLiquidacion. It returns (true, true) after resetting the carátula.
        /// </summary>
        public async Task<(bool CaratulaEncontrada, bool Ok)> VolverAIntentarLiquidacion(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var caratulas = await this.db.GetCollectionClientePrivenex<CaratulaZaltano>(this.NroClientePrivenex);
            return await this.db.RunWithTransactionAsync(async session =>
            {
                // The carátula lock must be obtained before anything is read. Failing to obtain it
                // throws instead of returning a tuple.
                var stateObtenido = await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false);

                if (!stateObtenido)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstOrDefaultAsync(CancelToken);

                if (caratula == null)
                {
                    return (false, false);
                }

                if (caratula.Estado != EstadoCaratula.ErrorLiquidacion)
                {
                    return (true, false);
                }

                // Moving back to ItemsArmados, together with clearing the bases below, means the
                // next InsertLiquidacion must send bases again.
                await caratulas.UpdateOneAsync(session, Builders<CaratulaZaltano>.Filter.Where(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta),
                    Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.ItemsArmados), cancellationToken: CancelToken);

                var items = await this.db.GetCollectionClientePrivenex<Item>(this.NroClientePrivenex);
                // Clears both bases on every item of the folder, not only those of a particular
                // carátula Id.
                await items.UpdateManyAsync(session, i => i.EmpresaId == EmpresaId && i.Carpeta == Carpeta,
                    Builders<Item>.Update.Set(i => i.BaseImponible, null).Set(i => i.BaseIva, null), cancellationToken: CancelToken);

                await session.CommitTransactionAsync(CancelToken);

                return (true, true);
            }, CancelToken);
        }

        /// <summary>
        /// Uses the client number passed as an argument rather than the service's own, for every
        /// collection touched here.
        /// </summary>
        public async Task<(bool Writed, string Message)> InsertLiquidacion(int NroClientePrivenex, string CaratulaId, IEnumerable<BasesItem> basesItems,
            IEnumerable<LiquidacionItem> liquidacionItems, bool verificarLock, CancellationToken CancelToken)
        {
            return await this.db.RunWithTransactionAsync(async session =>
            {
                var caratulas = await this.db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
                // FirstAsync throws when the carátula Id does not exist, so no tuple is returned
                // in that case.
                var caratula = await caratulas.Find(session, c => c.Id == CaratulaId).FirstAsync(CancelToken);

                // The comparison with true also covers a nullable flag; a null Bloqueada is
                // treated as not blocked.
                if (caratula.Bloqueada == true)
                {
                    throw new CaratulaBloqueadaException();
                }

                if (caratula.Estado != EstadoCaratula.ItemsArmados && caratula.Estado != EstadoCaratula.LiquidacionHecha)
                {
                    // Validation failures abort explicitly and report a message instead of
                    // throwing.
                    await session.AbortTransactionAsync();
                    return (false, $"No se puede insertar la liquidación con la caratula en el estado {caratula.Estado}");
                }

                // The first liquidation after items are armados needs bases. A re-liquidation from
                // LiquidacionHecha may omit them and keep the existing bases.
                if (caratula.Estado == EstadoCaratula.ItemsArmados && (basesItems is null || !basesItems.Any()))
                {
                    await session.AbortTransactionAsync();
                    return (false, $"Debe enviar las bases de los items para insertar la liquidacion en una caratula con estado {caratula.Estado}");
                }

                // Each item is stamped with the client, company, carátula and folder so the caller
                // does not need to supply them.
                foreach (var liquidacionItem in liquidacionItems)
                {
                    liquidacionItem.NroClientePrivenex = NroClientePrivenex;
                    liquidacionItem.EmpresaId = caratula.EmpresaId;
                    liquidacionItem.CaratulaId = CaratulaId;
                    liquidacionItem.Carpeta = caratula.Carpeta;
                }

                // The lock is checked only when the caller asks for it, and only after the state
                // validations pass.
                if (verificarLock && !await ObtenerLockInterno(caratula.EmpresaId, caratula.Carpeta, null, TipoLock.Caratula, CancelToken, false))
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                var liquidacionItemsMongo = await this.db.GetCollectionClientePrivenex<LiquidacionItem>(NroClientePrivenex);
                // Previous items of the carátula are deleted first, so the stored set is fully
                // replaced. An empty liquidacionItems leaves the carátula with no items.
                var delete = await liquidacionItemsMongo.DeleteManyAsync(session, i => i.CaratulaId == CaratulaId, cancellationToken: CancelToken);
                if (!delete.IsAcknowledged)
                {
                    throw new Exception($"Error al hacer liquidacion de caratula {CaratulaId} de cliente privenex {NroClientePrivenex}");
                }

                if (liquidacionItems.Any())
                {
                    await liquidacionItemsMongo.InsertManyAsync(session, liquidacionItems, cancellationToken: CancelToken);
                }

                // A null version becomes 1 and version 3 becomes 4. Each successful call adds
                // exactly one.
                var version = (caratula.VersionLiquidacion ?? 0) + 1;
                await caratulas.UpdateOneAsync(session, c => c.Id == CaratulaId,
                    Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.LiquidacionHecha).Set(c => c.VersionLiquidacion, version),
                    cancellationToken: CancelToken);

                if (basesItems?.Any() ?? false)
                {
                    var collItems = await this.db.GetCollectionClientePrivenex<Item>(NroClientePrivenex);
                    var writes = new List<WriteModel<Item>>();
                    foreach (var item in basesItems)
                    {
                        // Each base updates the item with the same carátula and NroItem. Bases
                        // without a matching item change nothing, and unmatched items keep their
                        // values.
                        writes.Add(new UpdateOneModel<Item>(Builders<Item>.Filter.Where(i => i.CaratulaId == CaratulaId && i.NroItem == item.NroItem),
                            Builders<Item>.Update.Set(i => i.BaseImponible, item.BaseImponible).Set(i => i.BaseIva, item.BaseIva)));
                    }

                    await collItems.BulkWriteAsync(session, writes, cancellationToken: CancelToken);
                }

                await session.CommitTransactionAsync(CancelToken);
                // The null is cast so the lambda's tuple type matches the declared (bool, string)
                // result.
                return (true, (string)null);
            }, CancelToken);
        }

        public async Task<List<ValorCriterio>> SelectValoresCriterio(CancellationToken CancelToken)
        {
            // Criterion values come from a shared collection that is not scoped by client.
            var collection = await this.db.GetCollectionFromType<ValorCriterio>();
            return await collection.Find(_ => true).ToListAsync(CancelToken);
        }

        public async Task<List<JurisdiccionCooperante>> SelectJurisdiccionesCooperantes(CancellationToken CancelToken)
        {
            // Returns every cooperating jurisdiction, also unscoped by client.
            var collection = await this.db.GetCollectionFromType<JurisdiccionCooperante>();
            return await collection.Find(_ => true).ToListAsync(CancelToken);
        }

        public async Task<ConfiguracionZaltano> SelectConfiguracionZaltano(CancellationToken cancellationToken)
        {
            var collectionConfiguracion = await this.db.GetCollectionClientePrivenex<ConfiguracionZaltano>(this.NroClientePrivenex);
            // Only the first stored document is used. When there is none, the default
            // configuration is used instead.
            ConfiguracionZaltano configuracion = await collectionConfiguracion.Find(_ => true).FirstOrDefaultAsync(cancellationToken) ?? ConfiguracionZaltano.ConfiguracionPorDefecto;

            // A zero limit is treated as unset and replaced by 300.
            if (configuracion.CantidadMaximaRegistrosBusqueda == 0)
            {
                configuracion.CantidadMaximaRegistrosBusqueda = 300;
            }

            return configuracion;
        }

        public async Task<ConfiguracionZaltanoAdmin> SelectConfiguracionZaltanoAdmin(CancellationToken cancellationToken)
        {
            var collectionConfiguracion = await this.db.GetCollectionClientePrivenex<ConfiguracionZaltanoAdmin>(this.NroClientePrivenex);

            // Unlike the previous method, no field is adjusted after falling back to the default.
            return await collectionConfiguracion.Find(_ => true).FirstOrDefaultAsync(cancellationToken) ?? ConfiguracionZaltanoAdmin.ConfiguracionPorDefecto;
        }
    }
}
