using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Restores a case file from the trash as one transaction. The live case file, its
        /// subitems, tasks and budgets are replaced by the copies kept in the trash, and then the
        /// trash entries are removed. Any failure before the commit leaves both the live data and
        /// the trash unchanged.
        /// </summary>
        public async Task RecuperarCaratulaEliminada(string CaratulaEliminadaId, CancellationToken CancelToken)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var tareasDb = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);
            var presupuestosDb = await db.GetCollectionClientePrivenex<Presupuesto>(NroClientePrivenex);
            var locksDb = await db.GetCollectionClientePrivenex<Lock>(NroClientePrivenex);
            var caratulasPapeleraDb = await db.GetCollectionClientePrivenex<CaratulaZaltanoEliminada>(NroClientePrivenex);
            var subitemsPapeleraDb = await db.GetCollectionClientePrivenex<SubitemCaratulaEliminada>(NroClientePrivenex);

            await db.RunWithTransactionAsync(async session =>
            {
                // FirstAsync throws when no trash entry has this Id, so an unknown Id aborts the
                // transaction before anything is written.
                var caratulaEliminada = await caratulasPapeleraDb.Find(session, p => p.Id == CaratulaEliminadaId).FirstAsync(CancelToken);

                // The lock is taken on the live case file (company and folder) before anything is
                // read or changed. If it is not granted, the restore stops and nothing is touched.
                var obtuvoLock = await ObtenerLockInterno(caratulaEliminada.Caratula.EmpresaId, caratulaEliminada.Caratula.Carpeta, null, TipoLock.Caratula, CancelToken, false);
                if (!obtuvoLock)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                // A live case file with the same company and folder may still exist. If it is
                // marked as blocked it must not be overwritten. When there is no live case file,
                // the projected value is the default and the restore goes ahead.
                var estaBloqueada = await caratulasDb.Find(session, c => c.EmpresaId == caratulaEliminada.Caratula.EmpresaId && c.Carpeta == caratulaEliminada.Caratula.Carpeta)
                    .Project(c => c.Bloqueada).FirstOrDefaultAsync(CancelToken);
                if (estaBloqueada == true)
                {
                    throw new CaratulaBloqueadaException();
                }

                // These are read before any deletion, while the trash entry is still present,
                // because they are the only source for the subitems that are put back.
                var subitemsEliminados = await subitemsPapeleraDb.Find(session, s => s.CaratulaEliminadaId == CaratulaEliminadaId).ToListAsync(CancelToken);

                // The restored case file starts again with no state. Its Id is cleared so the
                // upsert, which is matched by company and folder rather than by Id, fits whatever
                // live document already holds that key.
                caratulaEliminada.Caratula.Estado = EstadoCaratula.Ninguno;
                caratulaEliminada.Caratula.Id = null;
                await caratulasDb.UpsertAsync(session, c => c.EmpresaId == caratulaEliminada.Caratula.EmpresaId && c.Carpeta == caratulaEliminada.Caratula.Carpeta, caratulaEliminada.Caratula, CancelToken);

                // Live subitems, tasks and budgets for this company and folder are removed first
                // and then reinserted from the trash. The result is exactly the saved set, with no
                // mix of old and restored records.
                var resultadoEliminarSubitems = await subitemsDb.DeleteManyAsync(session, s => s.EmpresaId == caratulaEliminada.Caratula.EmpresaId && s.Carpeta == caratulaEliminada.Caratula.Carpeta, cancellationToken: CancelToken);
                if (!resultadoEliminarSubitems.IsAcknowledged)
                {
                    throw new Exception($"Error al recuperar caratula de cliente privenex {NroClientePrivenex}");
                }

                var resultadoEliminarTareas = await tareasDb.DeleteManyAsync(session, s => s.EmpresaId == caratulaEliminada.Caratula.EmpresaId && s.Carpeta == caratulaEliminada.Caratula.Carpeta, cancellationToken: CancelToken);
                if (!resultadoEliminarTareas.IsAcknowledged)
                {
                    throw new Exception($"Error al recuperar caratula de cliente privenex {NroClientePrivenex}");
                }

                var resultadoEliminarPresupuestos = await presupuestosDb.DeleteManyAsync(session, s => s.EmpresaId == caratulaEliminada.Caratula.EmpresaId && s.Carpeta == caratulaEliminada.Caratula.Carpeta, cancellationToken: CancelToken);
                if (!resultadoEliminarPresupuestos.IsAcknowledged)
                {
                    throw new Exception($"Error al recuperar caratula de cliente privenex {NroClientePrivenex}");
                }

                // Each insert is skipped when the trash holds nothing for it, because the driver's
                // InsertManyAsync refuses an empty batch. In that case the collection is left
                // empty after the deletes above.
                if (subitemsEliminados?.Any() ?? false)
                {
                    await subitemsDb.InsertManyAsync(session, subitemsEliminados.Select(s => s.Subitem), cancellationToken: CancelToken);
                }
                if (caratulaEliminada.Tareas?.Any() ?? false)
                {
                    await tareasDb.InsertManyAsync(session, caratulaEliminada.Tareas, cancellationToken: CancelToken);
                }
                if (caratulaEliminada.Presupuestos?.Any() ?? false)
                {
                    await presupuestosDb.InsertManyAsync(session, caratulaEliminada.Presupuestos, cancellationToken: CancelToken);
                }

                // The trash copies are removed only after everything is reinserted. Both deletes
                // are keyed on the trash entry's own Id.
                var resultadoEliminarCaratulaEliminada = await caratulasPapeleraDb.DeleteOneAsync(session, c => c.Id == caratulaEliminada.Id, cancellationToken: CancelToken);
                if (!resultadoEliminarCaratulaEliminada.IsAcknowledged)
                {
                    throw new Exception($"Error al recuperar caratula de cliente privenex {NroClientePrivenex}");
                }

                var resultadoEliminarSubitemsEliminados = await subitemsPapeleraDb.DeleteManyAsync(session, s => s.CaratulaEliminadaId == caratulaEliminada.Id, cancellationToken: CancelToken);
                if (!resultadoEliminarSubitemsEliminados.IsAcknowledged)
                {
                    throw new Exception($"Error al recuperar caratula de cliente privenex {NroClientePrivenex}");
                }

                // The commit is explicit inside the callback. Throwing anywhere above skips it and
                // discards every change.
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);

        }

        public async Task<List<TipoReferenciaCaratula>> SelectTiposReferenciaCaratula(CancellationToken cancellationToken)
        {
            return await (await db.GetCollectionClientePrivenex<TipoReferenciaCaratula>(NroClientePrivenex)).Find(_ => true).ToListAsync(cancellationToken);
        }
        /// <summary>
        /// Inserts or updates a reference type for the current client. A duplicate name is reported
        /// as (false, message) rather than thrown.
        /// </summary>
        public async Task<(bool resultado, string errorMessage)> InsertTipoReferenciaCaratula(TipoReferenciaCaratula tipo, CancellationToken cancellation)
        {
            // The client number is always overwritten with the service's own, so the caller cannot
            // write into another client's collection.
            tipo.NroClientePrivenex = this.NroClientePrivenex;

            // A blank Id gets a fresh ObjectId, so the upsert below creates a new document. A
            // given Id updates that document.
            if (string.IsNullOrWhiteSpace(tipo.Id))
            {
                tipo.Id = MongoDB.Bson.ObjectId.GenerateNewId().ToString();
            }

            var tipos = await db.GetCollectionClientePrivenex<TipoReferenciaCaratula>(tipo.NroClientePrivenex);

            return await db.RunWithTransactionAsync(async session =>
            {
                // The name must be unique among other types. The record's own Id is excluded, so
                // saving a type with its unchanged name is allowed.
                if (await tipos.Find(session, t => t.Id != tipo.Id && t.Nombre == tipo.Nombre).AnyAsync(cancellation))
                {
                    return (false, "Ya existe una referencia con este nombre");
                }

                await tipos.UpsertAsync(session, t => t.Id == tipo.Id, tipo, cancellation);

                await session.CommitTransactionAsync(cancellation);

                return (true, (string)null);
            }, cancellation);
        }
        /// <summary>
        /// Deleting an Id that does not exist is not an error. Only an unacknowledged write throws.
        /// </summary>
        public async Task DeleteTipoReferenciaCaratula(string Id, CancellationToken cancellation)
        {
            var tipos = await db.GetCollectionClientePrivenex<TipoReferenciaCaratula>(NroClientePrivenex);

            var resultado = await tipos.DeleteOneAsync(t => t.Id == Id, cancellation);
            if (!resultado.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar tipo referencia caratula {Id} de cliente privenex {NroClientePrivenex}");
            }
        }
        /// <summary>
        /// Stamps the TXT generation date along with the modifying user and time. Zero matched
        /// documents does not throw; only an unacknowledged write does.
        /// </summary>
        public async Task UpdateFechaGeneracionTxtCaratula(string EmpresaId, string Carpeta, CancellationToken cancellation)
        {
            var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

            var resultado = await caratulas.UpdateOneAsync(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
                Builders<CaratulaZaltano>.Update
                .Set(c => c.FechaGeneracionTxtRensatix, DateTime.Now)
                .Set(c => c.ModificadoPor, UsuarioId)
                .Set(c => c.NombreModificadoPor, NombreUsuario)
                .Set(c => c.ModificadoEl, DateTime.Now), cancellationToken: cancellation);
            if (!resultado.IsAcknowledged)
            {
                throw new Exception($"Error al actualizar fecha generacion txt rensatix de caratula {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");
            }
        }
        /// <summary>
        /// Sets the accounting billed flag and the audit fields. It does not throw when the case
        /// file does not exist.
        /// </summary>
        public async Task UpdateCaratulaFacturadaContable(string EmpresaId, string Carpeta, bool Facturada, CancellationToken cancellation)
        {
            var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

            var resultado = await caratulas.UpdateOneAsync(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
                Builders<CaratulaZaltano>.Update
                .Set(c => c.FacturadoContable, Facturada)
                .Set(c => c.ModificadoPor, UsuarioId)
                .Set(c => c.NombreModificadoPor, NombreUsuario)
                .Set(c => c.ModificadoEl, DateTime.Now), cancellationToken: cancellation);
            if (!resultado.IsAcknowledged)
            {
                throw new Exception($"Error al actualizar caratula {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");
            }
        }
        /// <summary>
        /// Stores the accounting advance number and total, replacing any earlier values, and
        /// updates the audit fields.
        /// </summary>
        public async Task UpdateAnticipoContableCaratula(string EmpresaId, string Carpeta, string NroAnticipo, decimal TotalAnticipo, CancellationToken cancellation)
        {
            var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

            var resultado = await caratulas.UpdateOneAsync(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
                Builders<CaratulaZaltano>.Update
                .Set(c => c.NroAnticipoContable, NroAnticipo)
                .Set(c => c.TotalAnticipoContable, TotalAnticipo)
                .Set(c => c.ModificadoPor, UsuarioId)
                .Set(c => c.NombreModificadoPor, NombreUsuario)
                .Set(c => c.ModificadoEl, DateTime.Now), cancellationToken: cancellation);
            if (!resultado.IsAcknowledged)
            {
                throw new Exception($"Error al actualizar nro anticipo contable caratula {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");
            }
        }

        /// <summary>
        /// Returns null when no subitem has this Id.
        /// </summary>
        public async Task<Subitem> GetSubitem(string SubitemId, CancellationToken CancelToken)
        {
            var subitems = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);

            return await subitems.Find(s => s.Id == SubitemId).FirstOrDefaultAsync(CancelToken);
        }

#if ZALTANO_OTRA_VERSION
        /// <summary>
        /// Searches the subitems of one case file, optionally limited to pending ones or filtered
        /// by number or name. It returns all matches with tracked hours and quantities attached.
        /// </summary>
        public async Task<List<Resultados.ResultadoBusquedaSubitem>> BusquedaSubitems(string EmpresaId, string Carpeta, TipoBusquedaSubitems TipoBusqueda, string ValorBusqueda, Ordenamiento Orden, OrdenBusquedaSubitems ColumnaOrden, CancellationToken CancelToken)
        {
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var tareasDb = await db.GetCollectionClientePrivenex<Privenex.ZaltanoMongo.DA.Models.TareaCaratula>(NroClientePrivenex);
            var documentosDb = await db.GetCollectionClientePrivenex<Documento>(NroClientePrivenex);

            var subitemsQueryable = subitemsDb.AsQueryable()
                .Where(s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta);

            // For the pending search, the subitem Ids that already have each kind of estimate task
            // are loaded into memory first. The query below then tests membership against those Id
            // sets on the server.
            if (TipoBusqueda == TipoBusquedaSubitems.Pendientes)
            {
                var tareasSubitems = await tareasDb.Find(t => t.EmpresaId == EmpresaId && t.Carpeta == Carpeta && t.Subitem != null).ToListAsync(CancelToken);

                var tareasHs = tareasSubitems.Where(t => t.Tipo == TipoTimeTracker.HorasEstimadas).Select(t => t.Subitem.Id).ToHashSetLocking();
                var tareasHsStd = tareasSubitems.Where(t => t.Tipo == TipoTimeTracker.HorasEstimadasStandBy).Select(t => t.Subitem.Id).ToHashSetLocking();
                var tareasCant = tareasSubitems.Where(t => t.Tipo == TipoTimeTracker.CantidadesEstimadas).Select(t => t.Subitem.Id).ToHashSetLocking();
                var tareasDocs = tareasSubitems.Where(t => t.Tipo == TipoTimeTracker.DocumentosAControlar).Select(t => t.Subitem.Id).ToHashSetLocking();

                // A subitem counts as pending if any of these holds: it has budgeted hours with no
                // hours tracked and no matching estimate task; it has a budgeted quantity not
                // fully tracked and not already estimated by a task; its tracked quantity is below
                // the estimated tracked quantity; it is in stand-by with an estimate and not
                // cancelled; or it is a document to check that is not completed and has no task.
                subitemsQueryable = subitemsQueryable
                    .Where(s => s.PrecioHsPresupuestado > 0 && s.TieneHs && !s.HsTrackeadas && !(s.HsEstimadas && tareasHs.Contains(s.Id)) && !(s.HsEstimadas && s.StandBy && tareasHsStd.Contains(s.Id)) || s.CantidadPresupuestada > 0 && !s.Anulado && s.CantidadTrackeada < s.CantidadPresupuestada && s.PrecioCantidadPresupuestado > 0 && !(s.CantidadEstimada && tareasCant.Contains(s.Id)) || (s.CantidadPresupuestada == 0 || !s.CantidadEstimada || !tareasCant.Contains(s.Id)) && s.CantidadTrackeada < s.CantidadEstimadaTrackeada || s.StandBy && (s.HsEstimadas || s.CantidadEstimada) && !s.Anulado || s.EsDocumentoAControlar && !s.Completado && !tareasDocs.Contains(s.Id));
            }

            // Only number and name can be ordered on the server. The other columns are computed
            // after loading and are ordered further down.
            switch (ColumnaOrden)
            {
                case OrdenBusquedaSubitems.Numero:
                    // Ordering by length first makes numbers sort naturally. For example, "2"
                    // comes before "10", which plain string order would reverse.
                    subitemsQueryable = Orden == Ordenamiento.Ascendente ? subitemsQueryable.OrderBy(s => s.Numero.Length).ThenBy(s => s.Numero) : subitemsQueryable.OrderByDescending(s => s.Numero.Length).ThenByDescending(s => s.Numero);
                    break;
                case OrdenBusquedaSubitems.Nombre:
                    subitemsQueryable = Orden == Ordenamiento.Ascendente ? subitemsQueryable.OrderBy(s => s.Nombre) : subitemsQueryable.OrderByDescending(s => s.Nombre);
                    break;
            }

            switch (TipoBusqueda)
            {
                case TipoBusquedaSubitems.Numero:
                    subitemsQueryable = subitemsQueryable.Where(s => s.Numero.Contains(ValorBusqueda));
                    break;
                case TipoBusquedaSubitems.Nombre:
                    subitemsQueryable = subitemsQueryable.Where(s => s.Nombre.Contains(ValorBusqueda));
                    break;
            }

            // Each subitem is joined with its quantity tasks, its hour tasks and at most one
            // document to check. All of these are matched on company, folder and subitem Id.
            var subitemsQuery = subitemsQueryable.Select(s => new
            {
                Subitem = s,
                TareasCantidad = tareasDb.AsQueryable().Where(t => t.EmpresaId == s.EmpresaId && t.Carpeta == s.Carpeta && t.Subitem.Id == s.Id && (t.Tipo == TipoTimeTracker.CantidadesEstimadas || t.Tipo == TipoTimeTracker.TrackCantidades)).AsEnumerable(),
                TareasHoras = tareasDb.AsQueryable().Where(t => t.EmpresaId == s.EmpresaId && t.Carpeta == s.Carpeta && t.Subitem.Id == s.Id && (t.Tipo == TipoTimeTracker.HorasEstimadas || t.Tipo == TipoTimeTracker.HorasEstimadasStandBy || t.Tipo == TipoTimeTracker.TimeTracker)).AsEnumerable(),
                DocumentoAControlar = documentosDb.AsQueryable().FirstOrDefault(d => d.EmpresaId == s.EmpresaId && d.Carpeta == s.Carpeta && d.SubitemId == s.Id && d.TipoDocumento == TipoDocumento.AControlar)
            });

            var subitems = await subitemsQuery.ToListAsync(CancelToken);

            double totalHsEstimadas = 0;
            double totalCantidadesEstimadas = 0;
            double totalCantidadesTrackeadas = 0;

            var listaResultados = new List<Resultados.ResultadoBusquedaSubitem>();

            // Tracked hours and quantities are summed per subitem from the joined tasks. A task
            // with no end is still running and is counted up to now.
            foreach (var subitem in subitems)
            {
                var horasTrackeadas = subitem.TareasHoras.Sum(t => (t.Fin == null ? (DateTime.Now.Ticks - t.Comienzo) / TimeSpan.TicksPerSecond : t.Horas) / 3600D);
                totalHsEstimadas += subitem.Subitem.HsEstimadasTrackeadas;

                var cantidadesTrackeadas = subitem.TareasCantidad.Sum(t => t.Horas);
                totalCantidadesEstimadas += subitem.Subitem.CantidadPresupuestada;
                totalCantidadesTrackeadas += cantidadesTrackeadas;

                // The pending hours are rounded to a whole number. For example, 7.6 estimated
                // minus 2.3 tracked gives 5. The pending quantity keeps two decimals and is taken
                // from the estimated quantity when there is one, otherwise from the budgeted
                // quantity.
                listaResultados.Add(new Resultados.ResultadoBusquedaSubitem
                {
                    Id = subitem.Subitem.Id,
                    EmpresaId = subitem.Subitem.EmpresaId,
                    Carpeta = subitem.Subitem.Carpeta,
                    EmpresaNombre = subitem.Subitem.EmpresaNombre,
                    ItemId = subitem.Subitem.ItemId,
                    ItemNombre = subitem.Subitem.ItemNombre,
                    NombreCarpeta = subitem.Subitem.NombreCarpeta,
                    CreadoEl = subitem.Subitem.CreadoEl,
                    Numero = subitem.Subitem.Numero,
                    Nombre = subitem.Subitem.Nombre,
                    TieneHs = subitem.Subitem.TieneHs,
                    HsEstimadas = subitem.Subitem.HsEstimadas,
                    HsTrackeadas = subitem.Subitem.HsTrackeadas,
                    HsEstimadasTrackeadas = subitem.Subitem.HsEstimadasTrackeadas,
                    HsEstimadasPendientes = (int)Math.Round(subitem.Subitem.HsEstimadasTrackeadas - horasTrackeadas),
                    TareasHoras = subitem.TareasHoras?.Select(t => new TareaTrackeada(t)).ToList() ?? new List<TareaTrackeada>(),
                    StandBy = subitem.Subitem.StandBy,
                    HsStandBy = subitem.Subitem.HsStdBy,
                    CantidadEstimada = subitem.Subitem.CantidadEstimada,
                    CantidadTrackeadaEstimada = subitem.Subitem.CantidadEstimadaTrackeada,
                    CantidadPresupuestada = subitem.Subitem.CantidadPresupuestada,
                    CantidadTrackeada = subitem.Subitem.CantidadTrackeada,
                    CantidadPendienteEstimada = Math.Round(subitem.Subitem.CantidadEstimada ? (subitem.Subitem.CantidadEstimadaTrackeada - cantidadesTrackeadas) : (subitem.Subitem.CantidadPresupuestada - cantidadesTrackeadas), 2),
                    TareasCantidad = subitem.TareasCantidad?.Select(t => new TareaTrackeada(t)).ToList() ?? new List<TareaTrackeada>(),
                    DocumentoAControlar = subitem.DocumentoAControlar?.ToZaltano(),
                    Unidad = subitem.Subitem.Unidad,
                    TipoItemSubitem = subitem.Subitem.TipoItemSubitem,
                    NroSubitemPresupuesto = subitem.Subitem.NroSubitemPresupuesto,
                    His = subitem.Subitem.His,
                    Modo = subitem.Subitem.Modo
                });
            }

            // These columns exist only on the built results, so they are sorted in memory after
            // loading.
            switch (ColumnaOrden)
            {
                case OrdenBusquedaSubitems.HorasEstimadas:
                    listaResultados = Orden == Ordenamiento.Ascendente ? listaResultados.OrderBy(s => s.HsEstimadasTrackeadas).ToList() : listaResultados.OrderByDescending(s => s.HsEstimadasTrackeadas).ToList();
                    break;
                case OrdenBusquedaSubitems.HorasPendientes:
                    listaResultados = Orden == Ordenamiento.Ascendente ? listaResultados.OrderBy(s => s.HsEstimadasPendientes).ToList() : listaResultados.OrderByDescending(s => s.HsEstimadasPendientes).ToList();
                    break;
                case OrdenBusquedaSubitems.CantidadPresupuestada:
                    listaResultados = Orden == Ordenamiento.Ascendente ? listaResultados.OrderBy(s => s.CantidadPresupuestada).ToList() : listaResultados.OrderByDescending(s => s.CantidadPresupuestada).ToList();
                    break;
                case OrdenBusquedaSubitems.CantidadPendiente:
                    listaResultados = Orden == Ordenamiento.Ascendente ? listaResultados.OrderBy(s => s.CantidadPendienteEstimada).ToList() : listaResultados.OrderByDescending(s => s.CantidadPendienteEstimada).ToList();
                    break;
            }

            return listaResultados;
        }

        /// <summary>
        /// Same search as BusquedaSubitems, but it returns one page together with the total count
        /// of matching subitems.
        /// </summary>
        public async Task<(List<Resultados.ResultadoBusquedaSubitem> Resultados, int Total)> BusquedaSubitemsPaginado(string EmpresaId, string Carpeta, TipoBusquedaSubitems TipoBusqueda, string ValorBusqueda, Ordenamiento Orden, OrdenBusquedaSubitems ColumnaOrden, int Desde, int Hasta, CancellationToken CancelToken)
        {
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var tareasDb = await db.GetCollectionClientePrivenex<Privenex.ZaltanoMongo.DA.Models.TareaCaratula>(NroClientePrivenex);
            var documentosDb = await db.GetCollectionClientePrivenex<Documento>(NroClientePrivenex);

            var subitemsQueryable = subitemsDb.AsQueryable()
                .Where(s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta);

            if (TipoBusqueda == TipoBusquedaSubitems.Pendientes)
            {
                var tareasSubitems = await tareasDb.Find(t => t.EmpresaId == EmpresaId && t.Carpeta == Carpeta && t.Subitem != null).ToListAsync(CancelToken);

                var tareasHs = tareasSubitems.Where(t => t.Tipo == TipoTimeTracker.HorasEstimadas).Select(t => t.Subitem.Id).ToHashSetLocking();
                var tareasHsStd = tareasSubitems.Where(t => t.Tipo == TipoTimeTracker.HorasEstimadasStandBy).Select(t => t.Subitem.Id).ToHashSetLocking();
                var tareasCant = tareasSubitems.Where(t => t.Tipo == TipoTimeTracker.CantidadesEstimadas).Select(t => t.Subitem.Id).ToHashSetLocking();
                var tareasDocs = tareasSubitems.Where(t => t.Tipo == TipoTimeTracker.DocumentosAControlar).Select(t => t.Subitem.Id).ToHashSetLocking();

                // This uses the same pending rule as the unpaged search. Any change to it must be
                // made in both methods, or the page and the full list will disagree.
                subitemsQueryable = subitemsQueryable.Where(s => (s.PrecioHsPresupuestado > 0 && s.TieneHs && !s.HsTrackeadas && !(s.HsEstimadas && tareasHs.Contains(s.Id)) && !(s.HsEstimadas && s.StandBy && tareasHsStd.Contains(s.Id)))
                || (s.CantidadPresupuestada > 0 && !s.Anulado && s.CantidadTrackeada < s.CantidadPresupuestada && s.PrecioCantidadPresupuestado > 0
                && !(s.CantidadEstimada && tareasCant.Contains(s.Id)))
                || (((s.CantidadPresupuestada == 0 || !s.CantidadEstimada || !tareasCant.Contains(s.Id)) && s.CantidadTrackeada < s.CantidadEstimadaTrackeada))
                || ((s.StandBy && (s.HsEstimadas || s.CantidadEstimada)) && !s.Anulado) || (s.EsDocumentoAControlar && !s.Completado && !tareasDocs.Contains(s.Id)));
            }

            switch (ColumnaOrden)
            {
                case OrdenBusquedaSubitems.Numero:
                    // Ordering by length first keeps "2" ahead of "10".
                    subitemsQueryable = Orden == Ordenamiento.Ascendente ? subitemsQueryable.OrderBy(s => s.Numero.Length).ThenBy(s => s.Numero) : subitemsQueryable.OrderByDescending(s => s.Numero.Length).ThenByDescending(s => s.Numero);
                    break;
                case OrdenBusquedaSubitems.Nombre:
                    subitemsQueryable = Orden == Ordenamiento.Ascendente ? subitemsQueryable.OrderBy(s => s.Nombre) : subitemsQueryable.OrderByDescending(s => s.Nombre);
                    break;
            }

            switch (TipoBusqueda)
            {
                case TipoBusquedaSubitems.Numero:
                    subitemsQueryable = subitemsQueryable.Where(s => s.Numero.Contains(ValorBusqueda));
                    break;
                case TipoBusquedaSubitems.Nombre:
                    subitemsQueryable = subitemsQueryable.Where(s => s.Nombre.Contains(ValorBusqueda));
                    break;
            }

            var subitemsQuery = subitemsQueryable.Select(s => new
            {
                Subitem = s,
                TareasCantidad = tareasDb.AsQueryable().Where(t => t.EmpresaId == s.EmpresaId && t.Carpeta == s.Carpeta && t.Subitem.Id == s.Id && (t.Tipo == TipoTimeTracker.CantidadesEstimadas || t.Tipo == TipoTimeTracker.TrackCantidades)).AsEnumerable(),
                TareasHoras = tareasDb.AsQueryable().Where(t => t.EmpresaId == s.EmpresaId && t.Carpeta == s.Carpeta && t.Subitem.Id == s.Id && (t.Tipo == TipoTimeTracker.HorasEstimadas || t.Tipo == TipoTimeTracker.HorasEstimadasStandBy || t.Tipo == TipoTimeTracker.TimeTracker)).AsEnumerable(),
                DocumentoAControlar = documentosDb.AsQueryable().FirstOrDefault(d => d.EmpresaId == s.EmpresaId && d.Carpeta == s.Carpeta && d.SubitemId == s.Id && d.TipoDocumento == TipoDocumento.AControlar)
            });

            var subitems = await subitemsQuery.ToListAsync(CancelToken);

            double totalHsEstimadas = 0;
            double totalCantidadesEstimadas = 0;
            double totalCantidadesTrackeadas = 0;

            var listaResultados = new List<Resultados.ResultadoBusquedaSubitem>();

            foreach (var subitem in subitems)
            {
                var horasTrackeadas = subitem.TareasHoras.Sum(t => (t.Fin == null ? (DateTime.Now.Ticks - t.Comienzo) / TimeSpan.TicksPerSecond : t.Horas) / 3600D);
                totalHsEstimadas += subitem.Subitem.HsEstimadasTrackeadas;

                var cantidadesTrackeadas = subitem.TareasCantidad.Sum(t => t.Horas);
                totalCantidadesEstimadas += subitem.Subitem.CantidadPresupuestada;
                totalCantidadesTrackeadas += cantidadesTrackeadas;

                listaResultados.Add(new Resultados.ResultadoBusquedaSubitem
                {
                    Id = subitem.Subitem.Id,
                    EmpresaId = subitem.Subitem.EmpresaId,
                    Carpeta = subitem.Subitem.Carpeta,
                    EmpresaNombre = subitem.Subitem.EmpresaNombre,
                    ItemId = subitem.Subitem.ItemId,
                    ItemNombre = subitem.Subitem.ItemNombre,
                    NombreCarpeta = subitem.Subitem.NombreCarpeta,
                    CreadoEl = subitem.Subitem.CreadoEl,
                    Numero = subitem.Subitem.Numero,
                    Nombre = subitem.Subitem.Nombre,
                    TieneHs = subitem.Subitem.TieneHs,
                    HsEstimadas = subitem.Subitem.HsEstimadas,
                    HsTrackeadas = subitem.Subitem.HsTrackeadas,
                    HsEstimadasTrackeadas = subitem.Subitem.HsEstimadasTrackeadas,
                    HsEstimadasPendientes = (int)Math.Round(subitem.Subitem.HsEstimadasTrackeadas - horasTrackeadas),
                    TareasHoras = subitem.TareasHoras?.Select(t => new TareaTrackeada(t)).ToList() ?? new List<TareaTrackeada>(),
                    StandBy = subitem.Subitem.StandBy,
                    HsStandBy = subitem.Subitem.HsStdBy,
                    CantidadEstimada = subitem.Subitem.CantidadEstimada,
                    CantidadTrackeadaEstimada = subitem.Subitem.CantidadEstimadaTrackeada,
                    CantidadPresupuestada = subitem.Subitem.CantidadPresupuestada,
                    CantidadTrackeada = subitem.Subitem.CantidadTrackeada,
                    CantidadPendienteEstimada = Math.Round(subitem.Subitem.CantidadEstimada ? (subitem.Subitem.CantidadEstimadaTrackeada - cantidadesTrackeadas) : (subitem.Subitem.CantidadPresupuestada - cantidadesTrackeadas), 2),
                    TareasCantidad = subitem.TareasCantidad?.Select(t => new TareaTrackeada(t)).ToList() ?? new List<TareaTrackeada>(),
                    DocumentoAControlar = subitem.DocumentoAControlar?.ToZaltano(),
                    Unidad = subitem.Subitem.Unidad,
                    TipoItemSubitem = subitem.Subitem.TipoItemSubitem,
                    NroSubitemPresupuesto = subitem.Subitem.NroSubitemPresupuesto,
                    His = subitem.Subitem.His,
                    Modo = subitem.Subitem.Modo
                });
            }

            // The in-memory columns are sorted before the page is cut, so the page follows the
            // requested order across all results.
            switch (ColumnaOrden)
            {
                case OrdenBusquedaSubitems.HorasEstimadas:
                    listaResultados = Orden == Ordenamiento.Ascendente ? listaResultados.OrderBy(s => s.HsEstimadasTrackeadas).ToList() : listaResultados.OrderByDescending(s => s.HsEstimadasTrackeadas).ToList();
                    break;
                case OrdenBusquedaSubitems.HorasPendientes:
                    listaResultados = Orden == Ordenamiento.Ascendente ? listaResultados.OrderBy(s => s.HsEstimadasPendientes).ToList() : listaResultados.OrderByDescending(s => s.HsEstimadasPendientes).ToList();
                    break;
                case OrdenBusquedaSubitems.CantidadPresupuestada:
                    listaResultados = Orden == Ordenamiento.Ascendente ? listaResultados.OrderBy(s => s.CantidadPresupuestada).ToList() : listaResultados.OrderByDescending(s => s.CantidadPresupuestada).ToList();
                    break;
                case OrdenBusquedaSubitems.CantidadPendiente:
                    listaResultados = Orden == Ordenamiento.Ascendente ? listaResultados.OrderBy(s => s.CantidadPendienteEstimada).ToList() : listaResultados.OrderByDescending(s => s.CantidadPendienteEstimada).ToList();
                    break;
            }

            // Desde is inclusive and Hasta is exclusive. For example, Desde 20 and Hasta 40
            // returns results 20 to 39, which is 20 items. The total counts every subitem that
            // matches the filters, not only the page.
            return (listaResultados.Skip(Desde).Take(Hasta - Desde).ToList(), subitemsQueryable.Count());
        }
#endif
    }
}
