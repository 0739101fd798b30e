using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.Extensions.Logging;



using MongoDB.Driver;
using MongoDB.Driver.Linq;
using Privenex.ZaltanoMongo.DA.Models;
using AutoMapper;
using MongoDB.Bson;

using System.Runtime.InteropServices;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoAdminService
    {
        #region Usuario
        public async Task<string> GetRefreshToken(int UsuarioId, string AccessToken, CancellationToken CancelToken)
        {
            var refreshTokenCol = await db.GetCollectionFromType<RefreshTokenUsuario>();

            var tokens = refreshTokenCol.Find(r => r.UsuarioId == UsuarioId && r.AccessToken == AccessToken);

           // Several records can share the same access token; the one with the latest expiry wins.
           var refreshToken = await tokens.SortByDescending(r => r.VencimientoRefreshToken).FirstOrDefaultAsync(CancelToken);

            if (refreshToken == null)
            {
                logger.LogDebug("No se encontro access token de usuario {0}", UsuarioId);
            } 
            else
            {
                // Expiry is compared against UtcNow, while AgregarAccessToken stores expiry from
                // local DateTime.Now, so the two differ by the server's UTC offset.
                if (DateTime.UtcNow > refreshToken.VencimientoRefreshToken)
                {
                    logger.LogDebug("Refresh token de usuario {0} se venció", UsuarioId);
                    return null;
                }
                else
                {
                    logger.LogDebug("Refresh token encontrado para access token de usuario {0}", UsuarioId);
                }
            }

            // This also runs when no record was found, so an unknown access token is logged as an
            // error with all fields null before null is returned.
            if (refreshToken?.RefreshToken == null)
            {
                logger.LogError("RefreshTokenUsuario usuario: {0} cliente {1} iniciosession {2} vencRefresh {3}", refreshToken?.NombreUsuario, refreshToken?.NroClientePrivenex, refreshToken?.FechaInicioSesion, refreshToken?.VencimientoRefreshToken);
            }

            return refreshToken?.RefreshToken;
        }

        public async Task AgregarAccessToken(int UsuarioId, string NombreUsuario, string IpUsuario, int NroClientePrivenex, string SessionId, string AccessToken, string RefreshToken, TimeSpan DuracionRefreshToken, Proyecto proyecto, CancellationToken CancelToken)
        {
            var refreshCol = await db.GetCollectionFromType<RefreshTokenUsuario>();

            await refreshCol.InsertOneAsync(new RefreshTokenUsuario
            {
                UsuarioId = UsuarioId,
                NombreUsuario = NombreUsuario,
                IpUsuario = IpUsuario,
                NroClientePrivenex = NroClientePrivenex,
                SessionId = SessionId,
                AccessToken = AccessToken,
                RefreshToken = RefreshToken,
                FechaInicioSesion = DateTime.Now,
                Proyecto = proyecto,
                VencimientoRefreshToken = DuracionRefreshToken == Timeout.InfiniteTimeSpan ? DateTime.MaxValue : DateTime.Now + DuracionRefreshToken
            }, cancellationToken: CancelToken);
        }

        public async Task ReemplazarTokens(int UsuarioId, string NombreUsuario, string IpUsuario, int NroClientePrivenex, string AccessTokenViejo, string RefreshTokenViejo, string AccessTokenNuevo, string RefreshTokenNuevo, CancellationToken CancelToken)
        {
            var refreshTokens = await db.GetCollectionFromType<RefreshTokenUsuario>();

            // The old record is read and deleted in one transaction so the new pair keeps its
            // session id, start time and expiry; the refresh window is never extended by rotation.
            await db.RunWithTransactionAsync(async (session) =>
            {
                // FirstAsync throws when no record matches this user, access token and refresh
                // token, which aborts the transaction before anything is deleted or inserted.
                var refreshTokenViejo = await refreshTokens.Find(session, r => r.UsuarioId == UsuarioId && r.AccessToken == AccessTokenViejo && r.RefreshToken == RefreshTokenViejo).FirstAsync(CancelToken);

                var deleteResult = await refreshTokens.DeleteOneAsync(session, r => r.UsuarioId == UsuarioId && r.AccessToken == AccessTokenViejo && r.RefreshToken == RefreshTokenViejo, null, CancelToken);

                // IsAcknowledged reports only that the server accepted the write, not that a
                // document was removed.
                if (!deleteResult.IsAcknowledged) throw new Exception("Error al reemplazar refresh token");

                // Proyecto is copied from the old record, so the session keeps its project.
                await refreshTokens.InsertOneAsync(session, new RefreshTokenUsuario
                {
                    UsuarioId = UsuarioId,
                    NombreUsuario = NombreUsuario,
                    IpUsuario = IpUsuario,
                    NroClientePrivenex = NroClientePrivenex,
                    SessionId = refreshTokenViejo.SessionId,
                    AccessToken = AccessTokenNuevo,
                    RefreshToken = RefreshTokenNuevo,
                    VencimientoRefreshToken = refreshTokenViejo.VencimientoRefreshToken,
                    FechaInicioSesion = refreshTokenViejo.FechaInicioSesion,
                    Proyecto = refreshTokenViejo.Proyecto
                }, cancellationToken: CancelToken);

                // The commit is explicit inside the delegate, so any throw before this point
                // leaves the delete and insert uncommitted.
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// Returns the access tokens of the closed session so the caller can reject them even
        /// though their records are gone.
        /// </summary>
        public async Task<IEnumerable<string>> CerrarSesion(int NroClientePrivenex, int UsuarioId, string SessionId, CancellationToken CancelToken)
        {
            var candados = await db.GetCollectionClientePrivenex<Lock>(NroClientePrivenex);
            var tokens = await db.GetCollectionFromType<RefreshTokenUsuario>();

            return await db.RunWithTransactionAsync(async (session) =>
            {

                // Locks are removed only when both user and session match, so other sessions of
                // the same user keep their locks.
                var deleteCandadosResult = await candados.DeleteManyAsync(session, c => c.UsuarioId == UsuarioId && c.SessionId == SessionId, null, CancelToken);

                if (!deleteCandadosResult.IsAcknowledged)
                    throw new Exception($"Error al eliminar candados de caratula de usuario {UsuarioId} session id {SessionId} de cliente privenex {NroClientePrivenex}");

                // The access tokens are read before the delete inside the same transaction, so the
                // returned list matches exactly what was removed.
                var accessTokensABloquear = await tokens.Find(session, c => c.SessionId == SessionId).Project(c => c.AccessToken).ToListAsync(CancelToken);

                // Tokens are removed by session id alone, for every user in that session, unlike
                // the locks above.
                var deleteTokensResult = await tokens.DeleteManyAsync(session, c => c.SessionId == SessionId, null, CancelToken);

                if (!deleteTokensResult.IsAcknowledged)
                    throw new Exception($"Error al eliminar candados de caratula de usuario {UsuarioId} session id {SessionId} de cliente privenex {NroClientePrivenex}");

                await session.CommitTransactionAsync(CancelToken);

                return accessTokensABloquear;
            }, CancelToken);
        }

        public async Task<bool> UsuarioTieneRefreshTokensActivos(int UsuarioId, CancellationToken cancellationToken)
        {
            var tokensCol = await db.GetCollectionFromType<RefreshTokenUsuario>();

            // Any record with expiry at or after local now counts, including the DateTime.MaxValue
            // ones from infinite durations.
            var token = await tokensCol.AsQueryable().Where(r => r.UsuarioId == UsuarioId && r.VencimientoRefreshToken >= DateTime.Now).FirstOrDefaultAsync(cancellationToken);

            return token != null;
        }

        #endregion

        #region Caratulas

        public async Task SetErrorLiquidacionCaratula(int NroClientePrivenex, string CaratulaId, CancellationToken CancelToken)
        {
            var caratulaCol = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

            // The state moves to ErrorLiquidacion only from ItemsArmados; in any other state, or
            // for an unknown id, nothing changes and no error is raised.
            await caratulaCol.UpdateOneAsync(c => c.Id == CaratulaId && c.Estado == EstadoCaratula.ItemsArmados,
                Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.ErrorLiquidacion), cancellationToken: CancelToken);
        }
        #endregion

        #region Avisos
        public async Task InsertMigracionAvisos(int NroClientePrivenex, IEnumerable<TextoAviso> textos, IEnumerable<TipoAviso> tipos, IEnumerable<Aviso> avisos, CancellationToken CancelToken)
        {
            logger?.LogInformation("Iniciando migracion zaltano avisos NroClientePrivenex {0}", NroClientePrivenex);
            var colAvisos = await db.GetCollectionClientePrivenex<Aviso>(NroClientePrivenex);
            var colTipos = await db.GetCollectionClientePrivenex<TipoAviso>(NroClientePrivenex);
            var colTextos = await db.GetCollectionClientePrivenex<TextoAviso>(NroClientePrivenex);

            await db.RunWithTransactionAsync(async session =>
            {

                // The selector builds, per item, the filter that matches its stored copy by Id, so
                // re-running the import updates rather than duplicates.
                await colTipos.BulkUpsertAsync(session, t => t2 => t2.Id == t.Id, tipos, CancelToken);
                await colTextos.BulkUpsertAsync(session, t => t2 => t2.Id == t.Id, textos, CancelToken);
                await colAvisos.BulkUpsertAsync(session, a => a2 => a.Id == a2.Id, avisos, CancelToken);

                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }


        #endregion

        #region Migracion Zaltano 3A4

        public async Task InsertMigracionZaltano3A4(int NroClientePrivenex, int UsuarioId, IEnumerable<CaratulaZaltano> caratulas, IEnumerable<Subitem> subitems, IEnumerable<Vendedor> vendedores, IEnumerable<Despachante> despachantes, IEnumerable<Importador> importadores, IEnumerable<Catalogo> catalogos, IEnumerable<ArticuloCatalogo> articulos, IEnumerable<TipoConceptoPresupuesto> conceptosPresupuesto, IEnumerable<TipoReferenciaPresupuesto> referenciasPresupuesto, CancellationToken CancelToken)
        {
            logger?.LogInformation("Iniciando migracion zaltano NroClientePrivenex {0}", NroClientePrivenex);


            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var vendedoresDb = await db.GetCollectionClientePrivenex<Vendedor>(NroClientePrivenex);
            var despachantesDb = await db.GetCollectionClientePrivenex<Despachante>(NroClientePrivenex);
            var importadoresDb = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex);
            var catalogosDb = await db.GetCollectionClientePrivenex<Catalogo>(NroClientePrivenex);
            var articulosDb = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
            var conceptosPresupuestoDb = await db.GetCollectionClientePrivenex<TipoConceptoPresupuesto>(NroClientePrivenex);
            var referenciasPresupuestoDb = await db.GetCollectionClientePrivenex<TipoReferenciaPresupuesto>(NroClientePrivenex);

            try
            {
                await db.RunWithTransactionAsync(async session =>
                {
#if ZALTANO_OTRA_VERSION
                    // All nine upserts share one session and run one after another; if any
                    // fails, the exception propagates and the commit below never runs.
                    async Task upsertAllOfNewDocuments()
                    {
                        await caratulasDb.UpsertAllAsync(session, caratulas, CancelToken);
                        await subitemsDb.UpsertAllAsync(session, subitems, CancelToken);
                        await vendedoresDb.UpsertAllAsync(session, vendedores, CancelToken);
                        await despachantesDb.UpsertAllAsync(session, despachantes, CancelToken);
                        await importadoresDb.UpsertAllAsync(session, importadores, CancelToken);
                        await catalogosDb.UpsertAllAsync(session, catalogos, CancelToken);
                        await articulosDb.UpsertAllAsync(session, articulos, CancelToken);
                        await conceptosPresupuestoDb.UpsertAllAsync(session, conceptosPresupuesto, CancelToken);
                        await referenciasPresupuestoDb.UpsertAllAsync(session, referenciasPresupuesto, CancelToken);

                        logger?.LogInformation("TRANSACCION NroClientePrivenex {0} completada", NroClientePrivenex);

                    };

                    await upsertAllOfNewDocuments();
#endif
                    // Cuerpo de la migracion: escribe cada coleccion en esta sesion y hace commit.
        async Task MigrarCaratulas(IClientSessionHandle session)
        {
            if (caratulas?.Any() == true)
            {
                logger?.LogInformation("Insertando caratulas");

                var existentes = await caratulasDb
                .Find(session, _ => true)
                .Project(c => new { c.EmpresaId, c.Carpeta })
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<CaratulaZaltano>>();
                var subitemWrites = new List<WriteModel<Subitem>>();
                var subitemDeletes = new List<WriteModel<Subitem>>();

                foreach (var caratula in caratulas)
                {
                    subitems = subitems ?? Enumerable.Empty<Subitem>();

                    if (existentes.Contains(
                        new {
                        caratula.EmpresaId,
                        caratula.Carpeta }) == false)
                    {
                        caratula.Estado = EstadoCaratula.Ninguno;
                        writes.Add(new InsertOneModel<CaratulaZaltano>(caratula));

                        var subitemsToAdd = subitems.Where(
                            s => s.EmpresaId == caratula.EmpresaId
                            && s.Carpeta == caratula.Carpeta).ToList();

                        subitemDeletes.Add(new DeleteManyModel<Subitem>(
                            Builders<Subitem>.Filter.Where(
                                s => s.EmpresaId == caratula.EmpresaId
                                && s.Carpeta == caratula.Carpeta)));

                        subitemWrites.AddRange(
                            subitemsToAdd.Select(s => new InsertOneModel<Subitem>(s)));
                    }
                }

                if (writes.Count > 0)
                    await caratulasDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                if (subitemDeletes.Count > 0)
                {
                    await subitemsDb.BulkWriteAsync(session, subitemDeletes, cancellationToken: CancelToken);
                }

                if (subitemWrites.Count > 0)
                    await subitemsDb.BulkWriteAsync(session, subitemWrites, cancellationToken: CancelToken);

                logger?.LogInformation("Caratulas insertadas OK");
                subitemDeletes = null;
                subitemWrites = null;
            }

            if (vendedores?.Any() == true)
            {
                logger?.LogInformation("Insertando vendedores");

                var existentes = await vendedoresDb
                .Find(session, _ => true)
                .Project(v => v.Codigo)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<Vendedor>>();

                foreach (var vendedor in vendedores)
                    if (existentes.Contains(vendedor.Codigo) == false)
                        writes.Add(new InsertOneModel<Vendedor>(vendedor));

                if (writes.Count > 0)
                    await vendedoresDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Vendedores insertados OK");
            }

            if (despachantes?.Any() == true)
            {

                logger?.LogInformation("Insertando despachantes");

                var existentes = await despachantesDb
                .Find(session, _ => true)
                .Project(d => d.CUIT)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<Despachante>>();

                foreach (var despachante in despachantes)
                    if (existentes.Contains(despachante.CUIT) == false)
                        writes.Add(new InsertOneModel<Despachante>(despachante));

                if (writes.Count > 0)
                    await despachantesDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Despachantes insertados OK");
            }

            if (importadores?.Any() == true)
            {
                logger?.LogInformation("Insertando importadores");

                var existentes = await importadoresDb
                .Find(session, _ => true)
                .Project(i => i.CUIT)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<Importador>>();

                foreach (var importador in importadores)
                    if (existentes.Contains(importador.CUIT) == false)
                        writes.Add(new InsertOneModel<Importador>(importador));

                if (writes.Count > 0)
                    await importadoresDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Importadores insertados OK");
            }

            if (catalogos?.Any() == true)
            {
                logger?.LogInformation("Insertando catalogos");
                articulos = articulos ?? Enumerable.Empty<ArticuloCatalogo>();

                var existentes = await catalogosDb
                .Find(session, _ => true)
                .Project(c => c.Codigo)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<Catalogo>>();
                var articuloWrites = new List<WriteModel<ArticuloCatalogo>>();
                var articuloDeletes = new List<WriteModel<ArticuloCatalogo>>();

                foreach (var catalogo in catalogos)
                {
                    if (existentes.Contains(catalogo.Codigo) == false)
                    {
                        catalogo.CreadoPor = UsuarioId;
                        catalogo.CreadoEl = DateTime.Now;
                        catalogo.ModificadoPor = UsuarioId;
                        catalogo.ModificadoEl = DateTime.Now;
                        writes.Add(new InsertOneModel<Catalogo>(catalogo));

                        var articulosToAdd = articulos.Where(
                            a => a.CodigoCatalogo == catalogo.Codigo).ToList();

                        foreach (var art in articulosToAdd)
                        {
                            art.CreadoPor = UsuarioId;
                            art.CreadoEl = DateTime.Now;
                            art.ModificadoPor = UsuarioId;
                            art.ModificadoEl = DateTime.Now;
                        }

                        articuloDeletes.Add(new DeleteManyModel<ArticuloCatalogo>(
                            Builders<ArticuloCatalogo>.Filter.Where(
                                a => a.CodigoCatalogo == catalogo.Codigo)));

                        articuloWrites.AddRange(
                            articulosToAdd.Select(a => new InsertOneModel<ArticuloCatalogo>(a)));
                    }
                }

                if (writes.Count > 0)
                    await catalogosDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                if (articuloDeletes.Count > 0)
                    await articulosDb.BulkWriteAsync(session, articuloDeletes, cancellationToken: CancelToken);

                if (articuloWrites.Count > 0)
                    await articulosDb.BulkWriteAsync(session, articuloWrites, cancellationToken: CancelToken);

                logger?.LogInformation("Catalogos insertados OK");
                articuloWrites = null;
                articuloDeletes = null;
            }

            if (conceptosPresupuesto?.Any() == true)
            {
                logger?.LogInformation("Insertando conceptos presupuesto");

                var existentes = await conceptosPresupuestoDb
                .Find(_ => true)
                .Project(c => c.Nombre)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<TipoConceptoPresupuesto>>();

                foreach (var concepto in conceptosPresupuesto)
                {
                    concepto.NroClientePrivenex = NroClientePrivenex;
                    if (existentes.Contains(concepto.Nombre) == false)
                        writes.Add(new InsertOneModel<TipoConceptoPresupuesto>(concepto));
                }

                if (writes.Count > 0)
                    await conceptosPresupuestoDb.BulkWriteAsync(
                        session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Conceptos presupuesto insertados OK");
            }

            if (referenciasPresupuesto?.Any() == true)
            {
                logger?.LogInformation("Insertando referencias presupuesto");

                var existentes = await referenciasPresupuestoDb
                .Find(_ => true)
                .Project(r => r.Nombre)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<TipoReferenciaPresupuesto>>();

                foreach (var referencia in referenciasPresupuesto)
                {
                    referencia.NroClientePrivenex = NroClientePrivenex;

                    if (existentes.Contains(referencia.Nombre) == false)
                        writes.Add(new InsertOneModel<TipoReferenciaPresupuesto>(referencia));
                }

                if (writes.Count > 0)
                    await referenciasPresupuestoDb.BulkWriteAsync(
                        session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Referencias presupuesto insertadas OK");
            }

            await session.CommitTransactionAsync(CancelToken);
            logger?.LogInformation("Migracion termino OK");
        }

                    await MigrarCaratulas(session);

                    
                    await session.CommitTransactionAsync(CancelToken);
                }, CancelToken);
            }
            catch (Exception ex)
            {
                // The failure is logged and rethrown unchanged, so callers see the original
                // exception after the uncommitted transaction is dropped.
                logger?.LogInformation(ex, "Migracion fallo, abortando transaccion");

                throw;
            }
        }




        #endregion


        #region Mantenimiento

        public Task<IEnumerable<int>> GetClientesPrivenexConLock()
        {
            return db.GetClientesPrivenexConLock();
        }

        public async Task<List<Lock>> SelectLocksActivos(CancellationToken cancellationToken)
        {
            var colecciones = await db.GetCollectionsLock();
            var listaLock = new List<Lock>();
            foreach (var collecion in colecciones){
                // A lock counts as active only while modified within LockTimeout of local now;
                // each lock collection is queried in turn and the results merged.
                var locks = await collecion.Find(l => l.FechaModificacion > (DateTime.Now - LockTimeout)).ToListAsync(cancellationToken);
                listaLock.AddRange(locks);
            }
            // Sorted after merging, so the newest locks from all clients come first.
            return listaLock.OrderByDescending(l => l.FechaModificacion).ToList();
        }

        public async Task<List<Lock>> SelectLocksActivosDeUsuario(int NroClientePrivenex, string SessionId, CancellationToken cancellationToken)
        {
            var locksCol = await db.GetCollectionClientePrivenex<Lock>(NroClientePrivenex);

            // Only SessionId is filtered, so this returns the session's locks regardless of which
            // user holds them.
            return await locksCol.Find(l => l.SessionId == SessionId && l.FechaModificacion > (DateTime.Now - LockTimeout)).SortByDescending(l => l.FechaModificacion).ToListAsync(cancellationToken);
        }

        public async Task BorrarLocks(int NroClientePrivenex, CancellationToken cancellation)
        {
            var locksCol = await db.GetCollectionClientePrivenex<Lock>(NroClientePrivenex);

            // Removes every lock of the client, active or expired, outside any transaction.
            await locksCol.DeleteManyAsync(_ => true, cancellation);
        }

        public async Task BorrarLockDeUsuario(int NroClientePrivenex, string LockId, CancellationToken cancellationToken)
        {
            var locksCol = await db.GetCollectionClientePrivenex<Lock>(NroClientePrivenex);

            await locksCol.DeleteOneAsync(l => l.Id == LockId, cancellationToken);
        }

        public async Task<bool> GetMantenimiento()
        {
            var mantCol = await db.GetCollectionFromType<Mantenimiento>();

            // Only the first maintenance document is read; with none, the result is the bool
            // default, false.
            return await mantCol.Find(_ => true).Project(m => m.EnMantenimiento).FirstOrDefaultAsync();
        }

        public async Task SetMantenimiento(bool valor, CancellationToken cancellationToken)
        {
            var mantCol = await db.GetCollectionFromType<Mantenimiento>();

            // The single maintenance document is created on first use and replaced by Id
            // afterwards, so repeated calls keep one document.
            var mantenimiento = await mantCol.Find(_ => true).FirstOrDefaultAsync(cancellationToken);

            if (mantenimiento == null)
                await mantCol.InsertOneAsync(new Mantenimiento { EnMantenimiento = valor }, cancellationToken: cancellationToken);
            else
                await mantCol.UpsertAsync(m => m.Id == mantenimiento.Id, new Mantenimiento { EnMantenimiento = valor }, cancellationToken);
        }
        #endregion

    }
}
