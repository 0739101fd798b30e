/*
 * Manages edit locks in a per-client MongoDB collection and searches caratula documents, on behalf
 * of the one ClaimsPrincipal the instance is built with. The constructor copies the client number,
 * user id, name and session id from the claims, and the lock methods filter by them. ObtenerLock
 * goes through ObtenerLockInterno, which works inside a transaction from RunWithTransactionAsync
 * and either refreshes the caller's newest live lock, creates one when none is live, or refuses.
 * Both search methods build the same filtered LINQ query, project it to result rows, then fill
 * TipoSubregimen from the shared Subregimen collection, with "O" as the default.
 */
#nullable enable
using AutoMapper;
using Microsoft.Extensions.Logging;
using System;
using System.Security.Claims;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        private readonly ILogger? logger;
        private readonly IMapper mapper;
        private readonly MongoServiceDatabase db;

        private readonly ZaltanoAdminService adminService;

        /// <summary>
        /// These identity fields are set only for an authenticated principal; otherwise they keep
        /// their defaults (0 and null), and the lock queries and inserts use those values.
        /// </summary>
        private readonly int NroClientePrivenex;
        private readonly int UsuarioId;
        private readonly string NombreUsuario;
        private readonly string SessionId;
        private readonly ClaimsPrincipal user;

        /// <summary>
        /// 16777216 is 16 × 1024 × 1024 bytes, MongoDB's maximum BSON document size.
        /// </summary>
        private const int mongoMaxDocumentSize = 16777216;

        public ZaltanoMongoService(ILogger<ZaltanoMongoService> logger, IMapper mapper, ClaimsPrincipal user, MongoServiceDatabase mongoServiceDatabase, ZaltanoAdminService adminService)
        {
            this.logger = logger;

            // The logger may be null; the mapper, principal, database and admin service are
            // required.
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.user = user ?? throw new ArgumentNullException(nameof(user));
            db = mongoServiceDatabase ?? throw new ArgumentNullException(nameof(mongoServiceDatabase));
            this.adminService = adminService ?? throw new ArgumentNullException(nameof(adminService));
            

            if (user.Identity.IsAuthenticated)
            {
                NroClientePrivenex = user.GetNroClientePrivenex();
                UsuarioId = user.GetId();
                NombreUsuario = user.Identity.Name;
                SessionId = user.GetSessionId();
            }
        }

        /// <summary>
        /// Takes the client, user and session as arguments instead of the instance fields, so it
        /// can clear another session's locks. It deletes every lock row of that user and session in
        /// that client's collection, whatever its type, company or age.
        /// </summary>
        public async Task EliminarLocksDeUsuario(int NroClientePrivenex, int UsuarioId, string SessionId, CancellationToken CancelToken)
        {
            var LockCollection = await db.GetCollectionClientePrivenex<Models.Lock>(NroClientePrivenex);

            // Deleting zero rows is still acknowledged, so only a write the server did not
            // acknowledge raises the exception.
            if (!(await LockCollection.DeleteManyAsync(c => c.UsuarioId == UsuarioId && c.SessionId == SessionId, CancelToken)).IsAcknowledged)
            {
                throw new Exception(String.Format("Error al eliminar candados de caratula de usuario {0} session id {1} de cliente privenex {2}",
                    UsuarioId, SessionId, NroClientePrivenex));
            }
        }

        /// <summary>
        /// Deletes only the caller's own locks, matched on the instance UsuarioId and SessionId.
        /// </summary>
        public async Task EliminarLock(string EmpresaId, string Nombre, string Nombre2, Models.TipoLock Tipo, CancellationToken CancelToken)
        {
            // A null Nombre2 becomes "", which acts as a wildcard. For example, Nombre2 null
            // removes every lock with that Tipo, EmpresaId and Nombre, whatever its Nombre2.
            Nombre2 = Nombre2 ?? "";
            var LockCollection = await db.GetCollectionClientePrivenex<Models.Lock>(NroClientePrivenex);

            if (!(await LockCollection.DeleteManyAsync(c => c.Tipo == Tipo && c.EmpresaId == EmpresaId && c.Nombre == Nombre &&
                (Nombre2 == "" || c.Nombre2 == Nombre2) && c.UsuarioId == this.UsuarioId && c.SessionId == SessionId, CancelToken)).IsAcknowledged)
            {
                throw new Exception(String.Format("Error al eliminar candado de usuario {0} session id {1} de cliente privenex {2}",
                    UsuarioId, SessionId, NroClientePrivenex));
            }
        }

        /// <summary>
        /// Returns true only when the caller holds a live lock on the key after the call. With
        /// CrearLockSiNoExiste false it never inserts: it only refreshes a lock the session already
        /// holds.
        /// </summary>
        private async Task<bool> ObtenerLockInterno(string EmpresaId, string Nombre, string Nombre2, Models.TipoLock Tipo, CancellationToken CancelToken, bool CrearLockSiNoExiste = false)
        {
            return await db.RunWithTransactionAsync(
                async session =>
                {
                    // Normalised as in EliminarLock. A lock created with no Nombre2 is stored with
                    // "", so a later request with a specific Nombre2 will not match it.
                    Nombre2 = Nombre2 ?? "";

                    var LockCollection = await db.GetCollectionClientePrivenex<Models.Lock>(NroClientePrivenex);

                    // Decides whether EmpresaId is part of the lock key for this type.
                    bool nivelEmpresa = new[] { Models.TipoLock.Caratula, Models.TipoLock.CaratulaProcesoExcel, Models.TipoLock.Vendedor }.Contains(Tipo);

                    // A lock only counts while its FechaModificacion is newer than now minus
                    // ZaltanoAdminService.LockTimeout; older rows are ignored here but never
                    // deleted. Only Caratula, CaratulaProcesoExcel and Vendedor locks are scoped
                    // by EmpresaId; every other type matches across all companies of the client.
                    var Locks = await LockCollection.Find(session, c => c.Tipo == Tipo && (!nivelEmpresa || c.EmpresaId == EmpresaId) && c.Nombre == Nombre && (Nombre2 == "" || c.Nombre2 == Nombre2) && c.FechaModificacion > DateTime.Now - ZaltanoAdminService.LockTimeout).ToListAsync(CancelToken);

                    // Only the newest live row for the key decides who owns it; older rows only
                    // matter for the cleanup below.
                    var Lock = Locks.OrderByDescending(c => c.FechaModificacion).FirstOrDefault();
                    if (Lock == null)
                    {
                        if (CrearLockSiNoExiste)
                        {
                            // The new row is stamped with this instance's user and session, which
                            // later calls compare to decide ownership.
                            Lock = new Models.Lock()
                            {
                                EmpresaId = EmpresaId,
                                UsuarioId = UsuarioId,
                                Nombre = Nombre,
                                Nombre2 = Nombre2,
                                Tipo = Tipo,
                                NroClientePrivenex = NroClientePrivenex,
                                SessionId = SessionId,
                                FechaModificacion = DateTime.Now
                            };
                            await LockCollection.InsertOneAsync(session, Lock, cancellationToken: CancelToken);
                            // The insert is committed first so the check below, which runs outside
                            // the session, can see rows other sessions committed in the same
                            // window.
                            await session.CommitTransactionAsync(CancelToken);
                            // Once committed, a live lock of another session on the same key means
                            // both inserted at once; this row is removed and the lock is not taken.
                            if (await LockCollection.Find(c => c.Tipo == Tipo && (!nivelEmpresa || c.EmpresaId == EmpresaId) && c.Nombre == Nombre && (Nombre2 == "" || c.Nombre2 == Nombre2) && c.SessionId != SessionId && c.FechaModificacion > DateTime.Now - ZaltanoAdminService.LockTimeout).AnyAsync(CancelToken))
                            {
                                // Runs without the session because the transaction has already
                                // been committed.
                                await LockCollection.DeleteOneAsync(MongoDB.Driver.Builders<Models.Lock>.Filter.Eq(c => c.Id, Lock.Id), CancelToken);
                                return false;
                            }
                            return true;
                        }
                        return false;
                    }

                    // Ownership is decided by session id alone. When another session holds the
                    // newest live row, this returns false and writes nothing.
                    if (SessionId == Lock.SessionId)
                    {
                        var Updates = new List<MongoDB.Driver.WriteModel<Models.Lock>>();

                        // Removes this session's other live rows for the key so only one remains.
                        // Example: two live rows from this session leave only the newer one, which
                        // is then refreshed.
                        foreach (var item in Locks.Where(c => c != Lock && c.SessionId == SessionId && c.UsuarioId == UsuarioId))
                        {
                            Updates.Add(new MongoDB.Driver.DeleteOneModel<Models.Lock>(MongoDB.Driver.Builders<Models.Lock>.Filter.Eq(c => c.Id, item.Id)));
                        }

                        // Setting FechaModificacion to now keeps the lock live for another
                        // LockTimeout from this call.
                        Updates.Add(new MongoDB.Driver.UpdateOneModel<Models.Lock>(MongoDB.Driver.Builders<Models.Lock>.Filter.Eq(c => c.Id, Lock.Id), MongoDB.Driver.Builders<Models.Lock>.Update.Set(c => c.FechaModificacion, DateTime.Now)));

                        if (!(await LockCollection.BulkWriteAsync(session, Updates, cancellationToken: CancelToken)).IsAcknowledged)
                        {
                            throw new Exception(String.Format("Error al actualizar candado de usuario {0} session {1} tipo {2} nombre {3} {4}", UsuarioId, SessionId, Tipo, Nombre, Nombre2));
                        }

                        await session.CommitTransactionAsync(CancelToken);
                        return true;
                    }
                    return false;
                },
                CancelToken
            );
        }

        /// <summary>
        /// Always lets the lock be created when no live lock exists.
        /// </summary>
        public Task<bool> ObtenerLock(string EmpresaId, string Nombre, string Nombre2, Models.TipoLock Tipo, CancellationToken CancelToken)
        {
            return ObtenerLockInterno(EmpresaId, Nombre, Nombre2, Tipo, CancelToken, true);
        }

        /// <summary>
        /// Returns the newest caratulas of the company that match the filters, limited to
        /// CantidadMaximaRegistrosBusqueda from the Zaltano configuration.
        /// </summary>
        public async Task<List<Resultados.ResultadoBusquedaCaratula>> BusquedaCaratula(string EmpresaId, IEnumerable<string> CuitsDespachante, string? CuitImportador,
                                               DateTime? FechaCreacionDesde, DateTime? FechaCreacionHasta, string Carpeta, bool MostrarCaratulasSinDespachante,
                                               CancellationToken CancelToken)
        {
            try
            {

                Carpeta = Carpeta ?? "";
                CuitImportador = CuitImportador ?? "";
                var configuracion = await SelectConfiguracionZaltano(CancelToken);
                var collection = await db.GetCollectionClientePrivenex<Models.CaratulaZaltano>(NroClientePrivenex);
                var query = collection.AsQueryable().Where(c => c.EmpresaId == EmpresaId);

                // The date range applies only when both bounds are given; a single bound is
                // ignored. Both ends are inclusive.
                if (FechaCreacionDesde != null && FechaCreacionHasta != null)
                    query = query.Where(c => c.CreadoEl >= FechaCreacionDesde && c.CreadoEl <= FechaCreacionHasta);

                // A null or empty dispatcher list applies no dispatcher filter. A non-empty list
                // can also admit caratulas whose dispatcher is null or empty.
                if (CuitsDespachante?.Any() == true)
                {
                    if (MostrarCaratulasSinDespachante)
                    {
                        query = query.Where(c => c.CuitDespachante == null || c.CuitDespachante == "" || CuitsDespachante.Contains(c.CuitDespachante));
                    }
                    else
                    {
                        query = query.Where(c => CuitsDespachante.Contains(c.CuitDespachante));
                    }
                }

                // Exact match; an empty or whitespace-only CuitImportador adds no filter.
                if (!String.IsNullOrWhiteSpace(CuitImportador))
                    query = query.Where(c => c.CuitImportador == CuitImportador);

                if (!String.IsNullOrWhiteSpace(Carpeta))
                    query = query.Where(c => c.Carpeta.ToUpper().StartsWith(Carpeta.ToUpper()));

                // Take comes after the descending sort on CreadoEl, so the limit keeps the most
                // recent rows.
                var resultado = await query.OrderByDescending(c => c.CreadoEl).Select(c => new Resultados.ResultadoBusquedaCaratula()
                {
                    Id = c.Id,
                    Carpeta = c.Carpeta,
                    CodigoSubregimen = c.CodigoSubregimen,
                    CuitDespachante = c.CuitDespachante,
                    CuitImportador = c.CuitImportador,
                    EmpresaId = c.EmpresaId,
                    TotalFob = c.TotalFob,
                    FechaCreacion = c.CreadoEl,
                    VuestraReferencia = c.IdentificadorExterno,
                    NombreDespachante = c.DescripcionDespachante,
                    NombreImportador = c.DescripcionImportador,
                    Vendedor = c.DescripcionVendedor,
                    FechaModificacion = c.ModificadoEl,
                    UsuarioModificacion = c.NombreModificadoPor
                }).Take(configuracion.CantidadMaximaRegistrosBusqueda).ToListAsync(CancelToken);

                // Subregimen is read with GetCollectionFromType, not from the client's collection,
                // and all of its rows are loaded.
                var subregimenes = await (await db.GetCollectionFromType<Models.Subregimen>()).Find(_ => true).ToListAsync(CancelToken);

                // This is an inner join on CodigoSubregimen = Codigo. If several Subregimen rows
                // share a Codigo, the last one joined sets the value.
                foreach (var item in resultado.Join(subregimenes, r => r.CodigoSubregimen, s => s.Codigo, (r, s) => (r, s)))
                {
                    item.r.TipoSubregimen = item.s.Tipo;
                }

                // Rows with no matching Subregimen, or with a blank Tipo, get "O".
                foreach (var item in resultado.Where(r => string.IsNullOrWhiteSpace(r.TipoSubregimen)))
                {
                    item.TipoSubregimen = "O";
                }

                return resultado;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the same filters as BusquedaCaratula without the configured row cap. It returns
        /// one page and the total number of matching rows.
        /// </summary>
        public async Task<(List<Resultados.ResultadoBusquedaCaratula>, Int32)> BusquedaCaratulaPaginado(string EmpresaId, IEnumerable<string> CuitsDespachante, string? CuitImportador,
                                                    DateTime? FechaCreacionDesde, DateTime? FechaCreacionHasta, string Carpeta, bool MostrarCaratulasSinDespachante,
                                                    int Desde, int Hasta, CancellationToken CancelToken)
        {
            Carpeta = Carpeta ?? "";
            CuitImportador = CuitImportador ?? "";
            var collection = await db.GetCollectionClientePrivenex<Models.CaratulaZaltano>(NroClientePrivenex);
            var query = collection.AsQueryable().Where(c => c.EmpresaId == EmpresaId);

            if (FechaCreacionDesde != null && FechaCreacionHasta != null)
                query = query.Where(c => c.CreadoEl >= FechaCreacionDesde && c.CreadoEl <= FechaCreacionHasta);

            if (CuitsDespachante?.Any() == true)
            {
                if (MostrarCaratulasSinDespachante)
                {
                    query = query.Where(c => c.CuitDespachante == null || c.CuitDespachante == "" || CuitsDespachante.Contains(c.CuitDespachante));
                }
                else
                {
                    query = query.Where(c => CuitsDespachante.Contains(c.CuitDespachante));
                }
            }

            if (!String.IsNullOrWhiteSpace(CuitImportador))
                query = query.Where(c => c.CuitImportador == CuitImportador);

            if (!String.IsNullOrWhiteSpace(Carpeta))
                query = query.Where(c => c.Carpeta.ToUpper().StartsWith(Carpeta.ToUpper()));

            // Paging is applied after the sort and before the projection, so pages follow the
            // descending CreadoEl order.
            var items = await query.OrderByDescending(c => c.CreadoEl).Paginado(Desde, Hasta).Select(c => new Resultados.ResultadoBusquedaCaratula()
            {
                Id = c.Id,
                Carpeta = c.Carpeta,
                CodigoSubregimen = c.CodigoSubregimen,
                CuitDespachante = c.CuitDespachante,
                CuitImportador = c.CuitImportador,
                EmpresaId = c.EmpresaId,
                TotalFob = c.TotalFob,
                FechaCreacion = c.CreadoEl,
                VuestraReferencia = c.IdentificadorExterno,
                NombreDespachante = c.DescripcionDespachante,
                NombreImportador = c.DescripcionImportador,
                Vendedor = c.DescripcionVendedor,
                FechaModificacion = c.ModificadoEl,
                UsuarioModificacion = c.NombreModificadoPor
            }).ToListAsync(CancelToken);

            var subregimenes = await (await db.GetCollectionFromType<Models.Subregimen>()).Find(_ => true).ToListAsync(CancelToken);

            foreach (var item in items.Join(subregimenes, r => r.CodigoSubregimen, s => s.Codigo, (r, s) => (r, s)))
            {
                item.r.TipoSubregimen = item.s.Tipo;
            }

            foreach (var item in items.Where(r => string.IsNullOrWhiteSpace(r.TipoSubregimen)))
            {
                item.TipoSubregimen = "O";
            }

            // The count runs on the filtered but unpaged query as a second round trip, so it is
            // the total across all pages, not the size of this page.
            return (items, await query.CountAsync(CancelToken));


        }
    }
}
