/*
 * Applies bulk edits to the subitems of one carpeta of one empresa: deleting chosen subitems,
 * zeroing their kilos, or setting their origin or provenance country. Each method runs in a
 * transaction from db.RunWithTransactionAsync and first requests a caratula-level lock through
 * ObtenerLockInterno, throwing UsuarioNoObtuvoLockException if it is refused. It then does its
 * subitem writes, loads the matching CaratulaZaltano, passes it to EliminarArmadoItems, resets its
 * Estado to Ninguno, and commits. Collections are resolved per NroClientePrivenex, and updates are
 * stamped with the instance's UsuarioId and NombreUsuario.
 */
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Bson;
using MongoDB.Driver;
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
		/// Every delete filter also matches EmpresaId and Carpeta, so an id that belongs to another
		/// carpeta is not removed.
		/// </summary>
		public async Task DeleteSubitems(string EmpresaId, string Carpeta, IEnumerable<string> SubitemIds, CancellationToken CancelToken)
		{
			var subitems = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);

			await db.RunWithTransactionAsync(async session =>
			{
				// The lock is requested inside the transaction callback, so a refused lock throws
				// before any write is made.
				if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false))
					throw new UsuarioNoObtuvoLockException();

				var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

				// FirstAsync throws if no caratula matches EmpresaId and Carpeta, so the exception
				// leaves the callback before CommitTransactionAsync is reached.
				var caratulaZaltano = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);

				// The caratula is cleared and reset before the deletes run, but all of these
				// writes belong to the same session and are committed together.
				await EliminarArmadoItems(session, caratulaZaltano, CancelToken);

				await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), null, CancelToken);

				foreach (var id in SubitemIds)
				{
					// IsAcknowledged only reports that the server acknowledged the write, so an id
					// that matches no document deletes nothing and does not throw.
					if (!(await subitems.DeleteOneAsync(session, s => s.Id == id && s.EmpresaId == EmpresaId && s.Carpeta == Carpeta, null, CancelToken)).IsAcknowledged)
						throw new Exception($"Error al eliminar subitem en {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");
				}

				// The commit is explicit inside the callback, so every write above must use the
				// same session to be part of it.
				await session.CommitTransactionAsync(CancelToken);
			}, CancelToken);
		}

		/// <summary>
		/// Zeroes KgNeto on the selected subitems, or on every subitem of the carpeta when Ids is
		/// null or empty. Among those subitems, only ones whose CodigoUnidadEstadistica is "01"
		/// also get CantidadEstadistica set to 0. For example, a "01" subitem with KgNeto 12.5 and
		/// CantidadEstadistica 12.5 ends with both at 0, while a subitem with another unit keeps
		/// its CantidadEstadistica.
		/// </summary>
		public async Task EstablecerKilosEnCeroSubitems(string EmpresaId, string Carpeta, IEnumerable<string> Ids, CancellationToken CancelToken)
		{

			var subitems = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);

			await db.RunWithTransactionAsync(async session =>
			{
				if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false))
					throw new UsuarioNoObtuvoLockException();

				// A null Ids gives false through ?? and an empty one gives false through Any, so
				// both fall through to the carpeta-wide branch. Ids is enumerated again when the
				// driver turns Contains into an $in filter, so it should yield the same values
				// each time.
				if (Ids?.Any() ?? false)
				{
					if (!(await subitems.UpdateManyAsync(session,
						s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id),
						Builders<Subitem>.Update.Set(s => s.KgNeto, 0).Set(s => s.ModificadoPor, UsuarioId).Set(s => s.NombreModificadoPor, NombreUsuario).Set(s => s.ModificadoEl, DateTime.Now),
						null, CancelToken)).IsAcknowledged)
						throw new Exception($"Error al establecer kilos en cero de subitems cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");

					// This second update runs after the first and stamps ModificadoPor and
					// ModificadoEl again. DateTime.Now is read separately for each update, so the
					// two timestamps can differ slightly.
					if (!(await subitems.UpdateManyAsync(session,
						s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id) && s.CodigoUnidadEstadistica == "01",
						Builders<Subitem>.Update.Set(s => s.CantidadEstadistica, 0).Set(s => s.ModificadoPor, UsuarioId).Set(s => s.NombreModificadoPor, NombreUsuario).Set(s => s.ModificadoEl, DateTime.Now),
						null, CancelToken)).IsAcknowledged)
						throw new Exception($"Error al establecer kilos en cero de subitems cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
				}
				else
				{
					if (!(await subitems.UpdateManyAsync(session,
						s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta,
						Builders<Subitem>.Update.Set(s => s.KgNeto, 0).Set(s => s.ModificadoPor, UsuarioId).Set(s => s.NombreModificadoPor, NombreUsuario).Set(s => s.ModificadoEl, DateTime.Now),
						null, CancelToken)).IsAcknowledged)
						throw new Exception($"Error al establecer kilos en cero de subitems cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");

					if (!(await subitems.UpdateManyAsync(session,
						s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && s.CodigoUnidadEstadistica == "01",
						Builders<Subitem>.Update.Set(s => s.CantidadEstadistica, 0).Set(s => s.ModificadoPor, UsuarioId).Set(s => s.NombreModificadoPor, NombreUsuario).Set(s => s.ModificadoEl, DateTime.Now),
						null, CancelToken)).IsAcknowledged)
						throw new Exception($"Error al establecer kilos en cero de subitems cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
				}

				// Any subitem change invalidates the caratula's armado items, so they are removed
				// and its Estado is reset to Ninguno in the same transaction.
				var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

				var caratulaZaltano = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);

				await EliminarArmadoItems(session, caratulaZaltano, CancelToken);

				await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), null, CancelToken);

				await session.CommitTransactionAsync(CancelToken);
			}, CancelToken);
		}

		/// <summary>
		/// Sets CodigoPaisOrigen exactly as passed, including null, on the given Ids, or on every
		/// subitem of the carpeta when Ids is null or empty. It then clears the caratula the same
		/// way as the other methods.
		/// </summary>
		public async Task EstablecerPaisOrigenSubitems(string EmpresaId, string Carpeta, IEnumerable<string> Ids, string CodigoPaisOrigen, CancellationToken CancelToken)
		{
			await db.RunWithTransactionAsync(async session =>
			{
				if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false))
					throw new UsuarioNoObtuvoLockException();

				// Unlike DeleteSubitems and EstablecerKilosEnCeroSubitems, the subitem collection
				// is resolved inside the callback, after the lock has been obtained.
				var subitems = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);

				if (Ids?.Any() ?? false)
				{
					if (!(await subitems.UpdateManyAsync(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id), Builders<Subitem>.Update.Set(s => s.CodigoPaisOrigen, CodigoPaisOrigen).Set(s => s.ModificadoPor, UsuarioId).Set(s => s.NombreModificadoPor, NombreUsuario).Set(s => s.ModificadoEl, DateTime.Now), null, CancelToken)).IsAcknowledged)
						throw new Exception($"Error al establecer pais origen de subitems cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
				}
				else
				{
					if (!(await subitems.UpdateManyAsync(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta, Builders<Subitem>.Update.Set(s => s.CodigoPaisOrigen, CodigoPaisOrigen).Set(s => s.ModificadoPor, UsuarioId).Set(s => s.NombreModificadoPor, NombreUsuario).Set(s => s.ModificadoEl, DateTime.Now), null, CancelToken)).IsAcknowledged)
						throw new Exception($"Error al establecer pais origen de subitems cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
				}

				var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

				var caratulaZaltano = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);

				// EliminarArmadoItems receives the caratula read through the session, so it works
				// on the transaction's view of that document.
				await EliminarArmadoItems(session, caratulaZaltano, CancelToken);

				await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), null, CancelToken);

				await session.CommitTransactionAsync(CancelToken);
			}, CancelToken);
		}

		/// <summary>
		/// Works like EstablecerPaisOrigenSubitems but writes CodigoPaisProcedencia. A null or
		/// empty Ids applies the code to every subitem of the carpeta.
		/// </summary>
		public async Task EstablecerPaisProcedenciaSubitems(string EmpresaId, string Carpeta, IEnumerable<string> Ids, string CodigoPaisProcedencia, CancellationToken CancelToken)
		{
			await db.RunWithTransactionAsync(async session =>
			{
				if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false))
					throw new UsuarioNoObtuvoLockException();

				var subitems = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);

				if (Ids?.Any() ?? false)
				{
					if (!(await subitems.UpdateManyAsync(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id), Builders<Subitem>.Update.Set(s => s.CodigoPaisProcedencia, CodigoPaisProcedencia).Set(s => s.ModificadoPor, UsuarioId).Set(s => s.NombreModificadoPor, NombreUsuario).Set(s => s.ModificadoEl, DateTime.Now), null, CancelToken)).IsAcknowledged)
						throw new Exception($"Error al establecer pais procedencia de subitems cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
				}
				else
				{
					// An unacknowledged update throws, so the commit below is never reached and
					// none of this call's writes are committed.
					if (!(await subitems.UpdateManyAsync(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta, Builders<Subitem>.Update.Set(s => s.CodigoPaisProcedencia, CodigoPaisProcedencia).Set(s => s.ModificadoPor, UsuarioId).Set(s => s.NombreModificadoPor, NombreUsuario).Set(s => s.ModificadoEl, DateTime.Now), null, CancelToken)).IsAcknowledged)
						throw new Exception($"Error al establecer pais procedencia de subitems cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
				}

				var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

				var caratulaZaltano = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);

				await EliminarArmadoItems(session, caratulaZaltano, CancelToken);

				// UpdateOneAsync matches on EmpresaId and Carpeta only, so if more than one
				// caratula shares that pair, only the first match is reset.
				await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), null, CancelToken);

				// The commit runs only after the subitem update, the armado cleanup and the state
				// reset have all completed without throwing.
				await session.CommitTransactionAsync(CancelToken);
			}, CancelToken);
		}
	}
}
