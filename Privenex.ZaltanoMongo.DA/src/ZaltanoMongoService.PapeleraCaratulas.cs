/*
 * Moves a company's folder (caratula) and everything tied to it into a recycle bin, purges old bin
 * entries, and searches the bin. DeleteCaratula works inside one transaction under a folder lock.
 * It deletes the folder and every dependent record matching its EmpresaId and Carpeta, then writes
 * a bin record holding the folder, its tasks and budgets, plus one linked record per subitem.
 * DeleteCaratulasEnPapelera later removes bin records and their linked subitems once they are
 * older than a cutoff. The two search methods read only the bin record collection, with the same
 * filters.
 */
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Resultados;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Deletes one folder of a company for the current client (NroClientePrivenex) and archives
        /// it in the bin. User details come from UsuarioId and NombreUsuario.
        /// </summary>
        public async Task DeleteCaratula(string EmpresaId, string Carpeta, System.Threading.CancellationToken CancelToken)
        {
            // Collections are resolved once, outside the transaction; every read and write below
            // passes the session so it joins that transaction.
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var archivosDb = await db.GetCollectionClientePrivenex<ArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex);
            var infCompDb = await db.GetCollectionClientePrivenex<InformacionComplementariaItem>(NroClientePrivenex);
            var cancelacionesDb = await db.GetCollectionClientePrivenex<CancelacionSubitem>(NroClientePrivenex);
            var tareasDb = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);
            var presupuestosDb = await db.GetCollectionClientePrivenex<Presupuesto>(NroClientePrivenex);
            var candadosDb = await db.GetCollectionClientePrivenex<Lock>(NroClientePrivenex);
            var caratulaPapeleraDb = await db.GetCollectionClientePrivenex<CaratulaZaltanoEliminada>(NroClientePrivenex);
            var subitemPapeleraDb = await db.GetCollectionClientePrivenex<SubitemCaratulaEliminada>(NroClientePrivenex);

            await db.RunWithTransactionAsync(async session =>
            {
                // Pudo obtener lock
                bool pudoObtenerLock = await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false);
                // If the lock cannot be taken, the exception is thrown before any delete, so
                // nothing has changed.
                if (!pudoObtenerLock)
                    throw new UsuarioNoObtuvoLockException();

                // The folder is read before it is deleted further down, since its content is
                // needed both for the armado cleanup and for the bin record.
                var caratula = await caratulasDb.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstOrDefaultAsync(CancelToken);

                // Eliminar archivos del Armado
                if (caratula != null)
                {
                    // Runs with the same session, so this cleanup commits or is discarded together
                    // with the deletes below.
                    await EliminarArmadoItems(session, caratula, CancelToken);
                }

                // Subitems are loaded before they are deleted so they can be copied into the bin
                // afterwards.
                var subitems = await subitemsDb.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta).ToListAsync(CancelToken);

                var del = await subitemsDb.DeleteManyAsync(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta, cancellationToken: CancelToken);
                // Every delete in this method is followed by the same IsAcknowledged check. A
                // throw here leaves the commit at the end unreached, and the message is the same
                // for every collection.
                if (!del.IsAcknowledged)
                    throw new Exception($"Error al eliminar carpeta {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");

                del = await cancelacionesDb.DeleteManyAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, cancellationToken: CancelToken);
                if (!del.IsAcknowledged)
                    throw new Exception($"Error al eliminar carpeta {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");

                del = await infCompDb.DeleteManyAsync(session, i => i.EmpresaId == EmpresaId && i.Carpeta == Carpeta, cancellationToken: CancelToken);
                if (!del.IsAcknowledged)
                    throw new Exception($"Error al eliminar carpeta {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");

                del = await archivosDb.DeleteManyAsync(session, a => a.EmpresaId == EmpresaId && a.Carpeta == Carpeta, cancellationToken: CancelToken);
                if (!del.IsAcknowledged)
                    throw new Exception($"Error al eliminar carpeta {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");

                // Tasks are read before deletion because the bin record stores them.
                var tareas = await tareasDb.Find(session, t => t.EmpresaId == EmpresaId && t.Carpeta == Carpeta).ToListAsync(CancelToken);

                del = await tareasDb.DeleteManyAsync(session, a => a.EmpresaId == EmpresaId && a.Carpeta == Carpeta, cancellationToken: CancelToken);
                if (!del.IsAcknowledged)
                    throw new Exception($"Error al eliminar carpeta {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");

                // Budgets are read before deletion for the same reason as the tasks.
                var presupuestos = await presupuestosDb.Find(session, t => t.EmpresaId == EmpresaId && t.Carpeta == Carpeta).ToListAsync(CancelToken);

                del = await presupuestosDb.DeleteManyAsync(session, a => a.EmpresaId == EmpresaId && a.Carpeta == Carpeta, cancellationToken: CancelToken);
                if (!del.IsAcknowledged)
                    throw new Exception($"Error al eliminar carpeta {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");

                // Only one folder document is expected per EmpresaId and Carpeta, so a
                // single-document delete is used here.
                var delRes = await caratulasDb.DeleteOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, cancellationToken: CancelToken);
                if (!delRes.IsAcknowledged)
                    throw new Exception($"Error al eliminar carpeta {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");

                //Eliminar candado asociado
                delRes = await candadosDb.DeleteManyAsync(session, c => c.EmpresaId == EmpresaId && c.Nombre == Carpeta && c.Tipo == TipoLock.Caratula, cancellationToken: CancelToken);
                // This removes every Caratula-type lock whose Nombre is this folder, including the
                // one taken at the start of this transaction.
                if (!delRes.IsAcknowledged)
                    throw new Exception($"Error al eliminar carpeta {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");

                // A folder goes to the recycle bin whenever the folder document was found, together
                // with its tasks, budgets and any subitems.
                if (caratula != null)
                {
                    // When no folder document was found, the subitems, tasks and budgets above are
                    // still deleted but nothing is archived.
                    CaratulaZaltanoEliminada caratulaPapelera = new CaratulaZaltanoEliminada()
                    {
                        Caratula = caratula,
                        Tareas = tareas,
                        Presupuestos = presupuestos,
                        FechaEliminacion = DateTime.Now,
                        EliminadoPor = UsuarioId,
                        NombreEliminadoPor = NombreUsuario
                    };
                    // The bin record is inserted before the subitems, whose CaratulaEliminadaId
                    // reads caratulaPapelera.Id after this insert.
                    await caratulaPapeleraDb.InsertOneAsync(session, caratulaPapelera, cancellationToken: CancelToken);

                    // The subitem insert is skipped for an empty list, so a folder without
                    // subitems gets only the bin record.
                    if (subitems.Count() > 0)
                    {
                        // Each subitem is wrapped in its own record pointing back to the bin
                        // record. This link is what DeleteCaratulasEnPapelera uses to purge them
                        // together.
                        await subitemPapeleraDb.InsertManyAsync(
                            session,
                            subitems.Select(s => new SubitemCaratulaEliminada()
                            {
                                CaratulaEliminadaId = caratulaPapelera.Id,
                                Subitem = s
                            }),
                            cancellationToken: CancelToken);
                    }
                }

                // The transaction is committed explicitly here; none of the deletes or inserts
                // above are finalized before this call.
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }


        /// <summary>
        /// Purges bin entries whose FechaEliminacion is earlier than FechaLimite, one transaction
        /// per client returned by GetClientesPrivenexConPapelera. For example, with FechaLimite set
        /// 30 days back, an entry deleted 40 days back is removed and one deleted 10 days back
        /// stays. FechaEliminacion is written with DateTime.Now, so FechaLimite is compared against
        /// local-time values.
        /// </summary>
        public async Task DeleteCaratulasEnPapelera(DateTime FechaLimite)
        {
            var clientesPrivenex = await db.GetClientesPrivenexConPapelera();
            foreach (var clientePrivenex in clientesPrivenex)
            {
                var caratulasPapelera = await db.GetCollectionClientePrivenex<CaratulaZaltanoEliminada>(clientePrivenex);
                var subitemsPapelera = await db.GetCollectionClientePrivenex<SubitemCaratulaEliminada>(clientePrivenex);

                await db.RunWithTransactionAsync(async session =>
                {
                    //Filtro
                    var filtro = await caratulasPapelera.Find(session, p => p.FechaEliminacion < FechaLimite).ToListAsync();
                    var idsCaratulas = filtro.Select(c => c.Id).ToList();

                    //Borrado
                    await caratulasPapelera.DeleteManyAsync(session, p => idsCaratulas.Contains(p.Id));
                    // Subitems are matched by their link to a purged bin record, not by date, so
                    // they leave together with their folder.
                    await subitemsPapelera.DeleteManyAsync(session, s => idsCaratulas.Contains(s.CaratulaEliminadaId));

                    await session.CommitTransactionAsync();
                }, System.Threading.CancellationToken.None);
            }
        }

        /// <summary>
        /// Searches one company's bin records and returns at most CantidadMaximaRegistrosBusqueda
        /// results read from the Zaltano configuration.
        /// </summary>
        public async Task<List<ResultadoBusquedaCaratulaEliminada>> BusquedaCaratulasEliminadas(string EmpresaId, string Carpeta, DateTime? FechaCreacionDesde, DateTime? FechaCreacionHasta, DateTime? FechaEliminacionDesde, DateTime? FechaEliminacionHasta, System.Threading.CancellationToken cancellation)
        {
            var configuracion = await SelectConfiguracionZaltano(cancellation);
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltanoEliminada>(NroClientePrivenex);

            // The company filter is always applied. The filters below are added only when their
            // inputs are present.
            var query = caratulasDb.AsQueryable().Where(p => p.Caratula.EmpresaId == EmpresaId);

            if (!string.IsNullOrWhiteSpace(Carpeta))
            {
                // This is a substring match, so searching "12" also matches folders such as "1234"
                // or "A12".
                query = query.Where(p => p.Caratula.Carpeta.Contains(Carpeta));
            }

            // A date range applies only when both bounds are given; a single bound is ignored. The
            // range includes Desde and excludes Hasta. For example, Desde at midnight of one day
            // and Hasta at midnight of the next covers exactly that day.
            if (FechaCreacionDesde.HasValue && FechaCreacionHasta.HasValue)
            {
                query = query.Where(p => p.Caratula.CreadoEl >= FechaCreacionDesde && p.Caratula.CreadoEl < FechaCreacionHasta);
            }

            if (FechaEliminacionDesde.HasValue && FechaEliminacionHasta.HasValue)
            {
                query = query.Where(p => p.FechaEliminacion >= FechaEliminacionDesde && p.FechaEliminacion < FechaEliminacionHasta);
            }

            return await query.Select(p => new ResultadoBusquedaCaratulaEliminada
            {
                Id = p.Id,
                EmpresaId = p.Caratula.EmpresaId,
                Carpeta = p.Caratula.Carpeta,
                FechaCreacion = p.Caratula.CreadoEl,
                FechaEliminacion = p.FechaEliminacion
            })
            .Take(configuracion.CantidadMaximaRegistrosBusqueda)
            .ToListAsync(cancellation);
        }

        /// <summary>
        /// Paged variant of the search: it returns one page sorted by creation date, newest first,
        /// together with the total count of all matches. It has no configured limit.
        /// </summary>
        public async Task<(List<ResultadoBusquedaCaratulaEliminada>, int)> BusquedaCaratulasEliminadasPaginado(string EmpresaId, string Carpeta, DateTime? FechaCreacionDesde, DateTime? FechaCreacionHasta, DateTime? FechaEliminacionDesde, DateTime? FechaEliminacionHasta, int Desde, int Hasta, System.Threading.CancellationToken cancellation)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltanoEliminada>(NroClientePrivenex);

            var query = caratulasDb.AsQueryable().Where(p => p.Caratula.EmpresaId == EmpresaId);

            if (!String.IsNullOrWhiteSpace(Carpeta))
            {
                query = query.Where(p => p.Caratula.Carpeta.Contains(Carpeta));
            }

            if (FechaCreacionDesde.HasValue && FechaCreacionHasta.HasValue)
            {
                query = query.Where(p => p.Caratula.CreadoEl >= FechaCreacionDesde && p.Caratula.CreadoEl < FechaCreacionHasta);
            }

            if (FechaEliminacionDesde.HasValue && FechaEliminacionHasta.HasValue)
            {
                query = query.Where(p => p.FechaEliminacion >= FechaEliminacionDesde && p.FechaEliminacion < FechaEliminacionHasta);
            }

            var result = await query.Select(p => new ResultadoBusquedaCaratulaEliminada
            {
                Id = p.Id,
                EmpresaId = p.Caratula.EmpresaId,
                Carpeta = p.Caratula.Carpeta,
                FechaCreacion = p.Caratula.CreadoEl,
                FechaEliminacion = p.FechaEliminacion
            })
            .OrderByDescending(p => p.FechaCreacion)
            .Paginado(Desde, Hasta)
            .ToListAsync(cancellation);

            // The count runs on the filtered query without sorting or paging, so it is the full
            // number of matches. It is a separate round trip from the page read above.
            var total = await query.CountAsync(cancellation);

            return (result, total);
        }

    }
}
