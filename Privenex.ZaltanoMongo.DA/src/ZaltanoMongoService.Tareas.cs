/*
 * Data-access operations for catalog article states, tasks and cover-sheet ("caratula") tasks,
 * each run against a collection scoped to the current client. Every method gets its collection
 * through db.GetCollectionClientePrivenex with NroClientePrivenex. Check-then-write operations run
 * inside db.RunWithTransactionAsync and commit on the session themselves. Branches that return
 * early do so before writing anything. Cover-sheet task changes first obtain a Caratula lock keyed
 * on company and folder, then stamp the matching CaratulaZaltano's modified-by fields with
 * UsuarioId, NombreUsuario and the current time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using Privenex.Util.Ale;
using Privenex.ZaltanoMongo.DA.Models;
using Microsoft.Extensions.Logging;

namespace Privenex.ZaltanoMongo.DA
{
  public partial class ZaltanoMongoService
  {
    /// <summary>
    /// Returns one page of states sorted by Nombre, together with the total number of states, so
    /// callers can size their paging.
    /// </summary>
    public async Task<(List<EstadoArticuloCatalogo>, int)> SelectEstadosArticuloCatalogoPaginado(int Desde, int Hasta, CancellationToken cancellationToken)
    {
      var collection = await db.GetCollectionClientePrivenex<EstadoArticuloCatalogo>(NroClientePrivenex);
      var query = collection
        .AsQueryable();
      var lista = await query
        .OrderBy(e => e.Nombre)
        .Paginado(Desde, Hasta)
        .ToListAsync(cancellationToken);
      // Counts the unordered, unpaged query, so the total covers every state in the collection,
      // not just the returned page.
      var nroResultados = await query
        .CountAsync(cancellationToken);
      return (lista, nroResultados);
    }
    /// <summary>
    /// Inserts the state only when no state with the same Nombre exists. Otherwise it returns the
    /// stored document unchanged and writes nothing, although NroClientePrivenex has already been
    /// set on the argument.
    /// </summary>
    public async Task<EstadoArticuloCatalogo> InsertEstadoArticuloCatalogo(EstadoArticuloCatalogo estadoArticuloCatalogo, CancellationToken cancellationToken)
    {
      estadoArticuloCatalogo.NroClientePrivenex = NroClientePrivenex;
      var estados = await db.GetCollectionClientePrivenex<EstadoArticuloCatalogo>(NroClientePrivenex);
      return await db.RunWithTransactionAsync(async session =>
        {
          // The name lookup uses the session, so the check and the insert share one transaction.
          var dBestadoArticuloCatalogo = await estados.Find(session, e => e.Nombre == estadoArticuloCatalogo.Nombre)
          .FirstOrDefaultAsync(cancellationToken);
          if (dBestadoArticuloCatalogo == null)
          {
            estadoArticuloCatalogo.CreadoPor = UsuarioId;
            estadoArticuloCatalogo.NombreCreadoPor = NombreUsuario;
            estadoArticuloCatalogo.CreadoEl = DateTime.Now;
            await estados.InsertOneAsync(session, estadoArticuloCatalogo, null, cancellationToken);
            // Only this branch commits; the existing-name branch returns without having written
            // anything.
            await session.CommitTransactionAsync(cancellationToken);
            return estadoArticuloCatalogo;
          }
          return dBestadoArticuloCatalogo;
        }, cancellationToken);
    }
    /// <summary>
    /// Removes the first state whose Nombre matches; a missing name is not reported.
    /// </summary>
    public async Task DeleteEstadoArticuloCatalogo(string Nombre, CancellationToken cancellationToken)
    {
      var collection = await db.GetCollectionClientePrivenex<EstadoArticuloCatalogo>(NroClientePrivenex);
      await collection.DeleteOneAsync(ea => ea.Nombre == Nombre, cancellationToken);
    }

    /// <summary>
    /// Returns all of the company's tasks, unordered.
    /// </summary>
    public async Task<List<Tarea>> SelectTareas(string EmpresaId, CancellationToken cancellationToken)
    {
      var collection = await db.GetCollectionClientePrivenex<Tarea>(NroClientePrivenex);
      return await collection
      .Find(t => t.EmpresaId == EmpresaId)
      .ToListAsync(cancellationToken);
    }
    /// <summary>
    /// Upserts the task by Id and returns (false, message) when another task in the same company
    /// already uses the name.
    /// </summary>
    public async Task<(bool ok, string mensaje)> InsertTarea(Tarea tarea, CancellationToken cancellationToken)
    {
      tarea.NroClientePrivenex = NroClientePrivenex;
      // The Id is filled before the transaction, so the duplicate check can exclude this task
      // itself. For example, saving task X with its own name "A" unchanged does not match X.
      if (string.IsNullOrWhiteSpace(tarea.Id))
      {
        tarea.Id = ObjectId.GenerateNewId().ToString();
      }
      var collection = await db.GetCollectionClientePrivenex<Tarea>(NroClientePrivenex);
      return await db.RunWithTransactionAsync(async session =>
      {
        var existente = await collection.Find(session, t => t.Id != tarea.Id && t.EmpresaId == tarea.EmpresaId && t.Nombre == tarea.Nombre).AnyAsync(cancellationToken);
        if (existente)
        {
          return (false, "Ya existe una tarea con el mismo nombre");
        }
        await collection.UpsertAsync(session, t => t.Id == tarea.Id, tarea, cancellationToken);
        await session.CommitTransactionAsync(cancellationToken);
        return (true, null);
      }, cancellationToken);
    }
    public async Task DeleteTarea(string Id, CancellationToken cancellationToken)
    {
      // Throws only when the delete is not acknowledged; an unknown Id deletes nothing and passes
      // silently.
      var resultado = await (await db.GetCollectionClientePrivenex<Tarea>(NroClientePrivenex))
            .DeleteOneAsync(t => t.Id == Id, cancellationToken);
      if (!resultado.IsAcknowledged)
      {
        throw new Exception($"Error al eliminar tarea {Id} de cliente privenex {NroClientePrivenex}");
      }
    }

    /// <summary>
    /// Results are not sorted; display order lives in Orden.
    /// </summary>
    public async Task<List<TareaCaratula>> SelectTareasCaratula(string EmpresaId, string Carpeta, CancellationToken cancellationToken)
    {
      var collection = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);
      return await collection
      .Find(t => t.EmpresaId == EmpresaId && t.Carpeta == Carpeta)
      .ToListAsync(cancellationToken);
    }
    /// <summary>
    /// Moves a cover-sheet task one place up by swapping its Orden with the task before it.
    /// FirstAsync throws if the Id is unknown, and a failed lock throws
    /// UsuarioNoObtuvoLockException.
    /// </summary>
    public async Task SubirOrdenTareaCaratula(string Id, CancellationToken cancellation)
    {
      var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
      var tareas = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);
      await db.RunWithTransactionAsync(async session =>
      {
        var tarea = await tareas.Find(session, t => t.Id == Id).FirstAsync(cancellation);
        var obtenidoLock = await ObtenerLockInterno(tarea.EmpresaId, tarea.Carpeta, null, TipoLock.Caratula, cancellation, false);
        if (!obtenidoLock)
        {
          throw new UsuarioNoObtuvoLockException();
        }
        var lista = await tareas.Find(session, t
          => t.EmpresaId == tarea.EmpresaId
          && t.Carpeta == tarea.Carpeta
       ).ToListAsync(cancellation);
        // A null Orden sorts as 0. For example, orders null, 2, 1 sort as 0, 1, 2.
        lista = lista.OrderBy(t => t.Orden ?? 0).ToList();
        var pos = lista.FindIndex(t => t.Id == tarea.Id);
        // Position 0 is already first, so nothing is written and nothing is committed. Example:
        // with orders 1, 2, 3 and the task at position 2, the task gets 2 and its predecessor gets
        // 3.
        if (pos > 0)
        {
          tarea = lista[pos];
          var tareaB = lista[pos - 1];
          var ordenA = tarea.Orden ?? 0;
          tarea.Orden = tareaB.Orden ?? 0;
          tareaB.Orden = ordenA;
          await tareas.UpsertAsync(session, t => t.Id == tarea.Id, tarea, cancellation);
          await tareas.UpsertAsync(session, t => t.Id == tareaB.Id, tareaB, cancellation);
          // Records on the folder's cover sheet who reordered its tasks and when.
          await caratulas.UpdateOneAsync(session
          , c => c.EmpresaId == tarea.EmpresaId && c.Carpeta == tarea.Carpeta
          , Builders<CaratulaZaltano>.Update.Set(c => c.ModificadoPor, UsuarioId).Set(c => c.NombreModificadoPor, NombreUsuario).Set(c => c.ModificadoEl, DateTime.Now)
          , null
          , cancellation);
          await session.CommitTransactionAsync(cancellation);
        }
      }, cancellation);
    }
    /// <summary>
    /// Mirror of SubirOrdenTareaCaratula: it swaps Orden with the next task instead of the previous
    /// one.
    /// </summary>
    public async Task BajarOrdenTareaCaratula(string Id, CancellationToken cancellation)
    {
      var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
      var tareas = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);
      await db.RunWithTransactionAsync(async session =>
      {
        var tarea = await tareas.Find(session, t => t.Id == Id).FirstAsync(cancellation);
        var obtenidoLock = await ObtenerLockInterno(tarea.EmpresaId, tarea.Carpeta, null, TipoLock.Caratula, cancellation, false);
        if (!obtenidoLock)
        {
          throw new UsuarioNoObtuvoLockException();
        }
        var lista = await tareas.Find(session, t
          => t.EmpresaId == tarea.EmpresaId
          && t.Carpeta == tarea.Carpeta
       ).ToListAsync(cancellation);
        lista = lista.OrderBy(t => t.Orden ?? 0).ToList();
        var pos = lista.FindIndex(t => t.Id == tarea.Id);
        // The last task (pos == Count - 1) cannot move down, so nothing is written; pos -1 would
        // mean the task was not in its own folder's list.
        if (pos > -1 && pos < lista.Count - 1)
        {
          tarea = lista[pos];
          var tareaB = lista[pos + 1];
          var ordenA = tarea.Orden ?? 0;
          tarea.Orden = tareaB.Orden ?? 0;
          tareaB.Orden = ordenA;
          await tareas.UpsertAsync(session, t => t.Id == tarea.Id, tarea, cancellation);
          await tareas.UpsertAsync(session, t => t.Id == tareaB.Id, tareaB, cancellation);
          await caratulas.UpdateOneAsync(session
          , c => c.EmpresaId == tarea.EmpresaId && c.Carpeta == tarea.Carpeta
          , Builders<CaratulaZaltano>.Update.Set(c => c.ModificadoPor, UsuarioId).Set(c => c.NombreModificadoPor, NombreUsuario).Set(c => c.ModificadoEl, DateTime.Now)
          , null
          , cancellation);
          await session.CommitTransactionAsync(cancellation);
        }
      }, cancellation);
    }
    /// <summary>
    /// Creates or updates a cover-sheet task after taking the folder's Caratula lock. The lock is
    /// taken before the transaction, and failing to get it throws.
    /// </summary>
    public async Task<(bool ok, string mensaje, TareaCaratula tarea)> InsertTareaCaratula(TareaCaratula tarea, CancellationToken cancellationToken)
    {
      var obtenidoLock = await ObtenerLockInterno(tarea.EmpresaId, tarea.Carpeta, null, TipoLock.Caratula, cancellationToken, false);
      if (!obtenidoLock)
      {
        throw new UsuarioNoObtuvoLockException();
      }
      var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
      var tareas = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);
      return await db.RunWithTransactionAsync(async session =>
      {
        // A blank Id marks a new task: it gets a fresh Id, the client number and creation audit
        // fields, and is placed last in the folder.
        if (string.IsNullOrWhiteSpace(tarea.Id))
        {
          tarea.Id = ObjectId.GenerateNewId().ToString();
          tarea.NroClientePrivenex = NroClientePrivenex;
          tarea.CreadoPor = UsuarioId;
          tarea.NombreCreadoPor = NombreUsuario;
          tarea.CreadoEl = DateTime.Now;
          var lista = await tareas.Find(session, t => t.EmpresaId == tarea.EmpresaId && t.Carpeta == tarea.Carpeta).ToListAsync(cancellationToken);
          if (lista.Any())
          {
            // The duplicate-name check applies only to new tasks and only within the same company
            // and folder.
            if (lista.Select(t => t.Nombre).Contains(tarea.Nombre))
            {
              return (false, $"Ya existe la tarea {tarea.Nombre} en la caratula {tarea.Carpeta}", null);
            }
            // Appends after the highest order, with null counted as 0. For example, orders 1, 3,
            // null give 4.
            tarea.Orden = lista.Max(t => t.Orden ?? 0) + 1;
          }
          else
          {
            // The first task in an empty folder starts at order 1.
            tarea.Orden = 1;
          }
        }
        else
        {
          // An existing task keeps its stored creation fields and Orden, so callers cannot change
          // them here. FirstAsync throws if the Id is not stored.
          var tareaBd = await tareas.Find(session, t => t.Id == tarea.Id).FirstAsync(cancellationToken);
          tarea.CreadoPor = tareaBd.CreadoPor;
          tarea.NombreCreadoPor = tareaBd.NombreCreadoPor;
          tarea.CreadoEl = tareaBd.CreadoEl;
          tarea.Orden = tareaBd.Orden;
        }
        tarea.ModificadoPor = UsuarioId;
        tarea.NombreModificadoPor = NombreUsuario;
        tarea.ModificadoEl = DateTime.Now;
        // The folder filter below reads EmpresaId and Carpeta from the value UsuarioUpsertAsync
        // returns, which replaces tarea.
        tarea = await tareas.UpsertAsync(session, t => t.Id == tarea.Id, tarea, cancellationToken);

        await caratulas.UpdateOneAsync(session
          , c => c.EmpresaId == tarea.EmpresaId && c.Carpeta == tarea.Carpeta
          , Builders<CaratulaZaltano>.Update.Set(c => c.ModificadoPor, UsuarioId).Set(c => c.NombreModificadoPor, NombreUsuario).Set(c => c.ModificadoEl, DateTime.Now)
          , null
          , cancellationToken);
        await session.CommitTransactionAsync(cancellationToken);
        // The cast gives the null a string type so this tuple matches the one in the
        // duplicate-name return.
        return (true, (string)null, tarea);
      }, cancellationToken);
    }


  }
}
