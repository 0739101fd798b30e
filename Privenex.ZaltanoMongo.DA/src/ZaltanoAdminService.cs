/*
 * Performs administrative writes and one read against MongoDB collections obtained from a shared
 * MongoServiceDatabase. It replaces the SYDELIA list and the NCM and sufijo catalogs wholesale,
 * copies, edits and deletes single NCMs with their sufijos, and gathers carátulas in state
 * ItemsArmados with their related records. Bulk replacements and the NCM copy and delete run
 * inside db.RunWithTransactionAsync, pass the session to every operation and commit explicitly as
 * the last step of the callback. Bulk replacements also record their version date in the single
 * FechasActualizacion document, in one field per catalog. Sufijos are tied to an NCM through the
 * first 14 characters of its POSICION_ARANCELARIA, stored in SIM.
 */
using Privenex.ZaltanoMongo.DA.Models;
using AutoMapper;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Privenex.ZaltanoMongo.DA 
{
	public partial class ZaltanoAdminService {
		readonly ILogger logger;
		readonly MongoServiceDatabase db;

		/// <summary>
		/// A null database fails fast with ArgumentNullException; the logger is stored without a
		/// check.
		/// </summary>
		public ZaltanoAdminService (ILogger<ZaltanoAdminService> logger, MongoServiceDatabase mongoServiceDatabase) {
			this.logger = logger;
			db = mongoServiceDatabase ?? throw new ArgumentNullException (nameof(mongoServiceDatabase));
		}

		/// <summary>
		/// Rotates the SYDELIA list: the current contents move to "SYDELIAAnterior", lnasAInsertar
		/// takes their place and fechaVersion is recorded, all through one session that is
		/// committed at the end.
		/// </summary>
		public async Task InsertLNAs (DateTime fechaVersion, IEnumerable<SYDELIA> lnasAInsertar, CancellationToken cancellation) {
			IMongoCollection<SYDELIA> lnas 					= await db.GetCollectionFromType<SYDELIA> ();
			IMongoCollection<FechasActualizacion> fechas	= await db.GetCollectionFromType<FechasActualizacion> ();
			IMongoCollection<SYDELIA> lnasAnteriores			= await db.GetCollection<SYDELIA> ("SYDELIAAnterior");

			await db.RunWithTransactionAsync (async session => {
				// The previous list is cleared first so that "SYDELIAAnterior" ends up holding only
				// the list being replaced, never an older one.
				var resultado = await lnasAnteriores.DeleteManyAsync (session, _ => true, cancellationToken: cancellation);
				// An unacknowledged delete throws here, leaving the callback before any later step
				// or the commit runs.
				if (resultado.IsAcknowledged == false)
					throw new Exception ("Error al insertar lnas");

				// The current list must be read before the delete further down removes it;
				// swapping these steps would leave the backup empty.
				var lnasActuales = await lnas.Find(session, f => true).ToListAsync(cancellationToken: cancellation);
				// When the current list is empty no insert is issued and the backup collection
				// stays empty.
				if (lnasActuales.Any ()) {
					// This insert passes the session, so it runs inside the transaction
					// and is undone if a later step fails.
					await lnasAnteriores.InsertManyAsync (session, lnasActuales, cancellationToken: cancellation);
				}

				resultado = await lnas.DeleteManyAsync (session, _ => true, cancellationToken: cancellation);
				if (resultado.IsAcknowledged == false)
					throw new Exception ("Error al insertar lnas");

				await lnas.InsertManyAsync (session, lnasAInsertar, cancellationToken: cancellation);

				// Update dates live in a single document: it is created on the first run and
				// replaced in place afterwards, so only FechaModificacionSYDELIA changes here.
				var itemFecha = await fechas.Find(session, f => true).FirstOrDefaultAsync(cancellationToken: cancellation);
				if (itemFecha == null) {
					itemFecha = new FechasActualizacion () { FechaModificacionSYDELIA = fechaVersion };
					await fechas.InsertOneAsync (session, itemFecha, cancellationToken: cancellation);
				} else {
					itemFecha.FechaModificacionSYDELIA = fechaVersion;
					await fechas.ReplaceOneAsync (session, f => f.Id == itemFecha.Id, itemFecha, cancellationToken: cancellation);
				}

				// The commit is the last call in the callback; any throw above means it is never
				// reached.
				await session.CommitTransactionAsync (cancellation);
			}, cancellation);
		}

		/// <summary>
		/// Copies an NCM under a new code together with its sufijos, returning (false, message)
		/// when the new code is malformed, the source is missing or the target already exists, and
		/// (true, null) after committing.
		/// </summary>
		public async Task<(bool success, string message)> CopiarNcm (string NcmACopiar, string NcmCopia, CancellationToken cancellation) {
			// Only the target code is format-checked; its three parts become m001, m002 and m003
			// of the copy.
			var (esNcm, parte1, parte2, parte3) = ZaltanoMongoService.FormatoValidoNCM(NcmCopia);
			if (!esNcm) {
				return (false, "El ncm " + NcmCopia + " no tiene un formato valido");
			}

            var ncms      				= await db.GetCollectionFromType<Ncm>();
            var sufijos					= await db.GetCollectionFromType<Sufijo>();

			return await db.RunWithTransactionAsync (async session => {
				var ncm = await ncms.Find(session, n => n.POSICION_ARANCELARIA == NcmACopiar).FirstOrDefaultAsync(cancellation);
				if (ncm == null) {
					// This and the next early return leave the callback before any write and
					// without calling CommitTransactionAsync.
					return (false, "El ncm " + NcmACopiar + " no existe");
				}

				var ncmExistente = await ncms.Find(session, n => n.POSICION_ARANCELARIA == NcmCopia).FirstOrDefaultAsync(cancellation);
				if (ncmExistente != null) {
					return (false, "El ncm " + NcmCopia + " ya existe");
				}

				// Only the code fields of the copy are overwritten; every other value comes from
				// the source NCM.
				var ncmNuevo = ncm.Copy<Ncm>();
				ncmNuevo.m001 = parte1;
				ncmNuevo.m002 = parte2;
				ncmNuevo.m003 = parte3;
				ncmNuevo.POSICION_ARANCELARIA = NcmCopia;
				await ncms.InsertOneAsync(session, ncmNuevo, cancellationToken: cancellation);

                // Both codes need at least 14 characters for Substring. The source sufijos are
                // read before the target's are deleted, so if both codes share those 14 characters
                // the delete removes the source rows and the copies read here are inserted back.
                var sufijosDelNcmACopiar = await sufijos.Find(session, s => s.SIM == NcmACopiar.Substring(0, 14)).ToListAsync(cancellation);

                await sufijos.DeleteManyAsync(session, s => s.SIM == NcmCopia.Substring(0, 14), cancellationToken: cancellation);

                var sufijosNuevos = new List<Sufijo>();
                foreach (var sufijo in sufijosDelNcmACopiar)
                {
                    var sufijoNuevo = sufijo.Copy<Sufijo>();
                    // Clearing Id keeps each copy from carrying the source sufijo's identifier.
                    sufijoNuevo.Id = null;
                    sufijoNuevo.SIM = NcmCopia.Substring(0, 14);
                    sufijosNuevos.Add(sufijoNuevo);
                }

				// A source with no sufijos inserts nothing, yet the target's old sufijos have
				// still been deleted.
				if (sufijosNuevos.Any ()) {
                    await sufijos.InsertManyAsync(session, sufijosNuevos, cancellationToken: cancellation);
				}

				await session.CommitTransactionAsync (cancellation);
				// The cast gives null the string type so this tuple matches the type of the
				// failure returns.
				return (true, (string)null);
			}, cancellation);
		}

		/// <summary>
		/// Deletes one NCM by code and every sufijo whose SIM equals its first 14 characters,
		/// committing both together; sufijos of other NCMs sharing that prefix are removed too, and
		/// a missing code is not reported.
		/// </summary>
		public async Task EliminarNcm (string NcmAEliminar, CancellationToken cancellation) {
            IMongoCollection<Ncm> ncms = await db.GetCollectionFromType<Ncm> ();
            IMongoCollection<Sufijo> sufijos = await db.GetCollectionFromType<Sufijo>();

			await db.RunWithTransactionAsync (async session => {
				await ncms.DeleteOneAsync (session, n => n.POSICION_ARANCELARIA == NcmAEliminar, cancellationToken: cancellation);
                await sufijos.DeleteManyAsync(session, s => s.SIM == NcmAEliminar.Substring(0, 14), cancellationToken: cancellation);

				await session.CommitTransactionAsync (cancellation);
			}, cancellation);
		}

		/// <summary>
		/// Sets only m012 and m049 of the first NCM with that code, outside any transaction; when
		/// nothing matches, nothing changes and no error is raised.
		/// </summary>
		public async Task ModificarNcm(string NcmAModificar,
            string CodigoUnidadEstadistica, string CodigoIva, CancellationToken cancellation)
        {
            IMongoCollection<Ncm> ncms = await db.GetCollectionFromType<Ncm>();

            await ncms.UpdateOneAsync(n => n.POSICION_ARANCELARIA == NcmAModificar,
                Builders<Ncm>.Update.Set(n => n.m012, CodigoUnidadEstadistica).Set(n => n.m049, CodigoIva), cancellationToken: cancellation);
        }

        /// <summary>
        /// Upserts with the Codigo and SIM pair as the match filter, so the Id sent by the caller,
        /// cleared first, plays no part in matching.
        /// </summary>
        public async Task<Sufijo> InsertSufijo(Sufijo sufijo, CancellationToken cancellation)
        {
            IMongoCollection<Sufijo> sufijos = await db.GetCollectionFromType<Sufijo>();
            sufijo.Id = null;
            return await sufijos.UpsertAsync(s => s.Codigo == sufijo.Codigo && s.SIM == sufijo.SIM, sufijo, cancellation);
        }

        /// <summary>
        /// A delete that matches no Id completes normally; only an unacknowledged write throws.
        /// </summary>
        public async Task DeleteSufijo(string SufijoId, CancellationToken cancellation)
        {
            IMongoCollection<Sufijo> sufijos = await db.GetCollectionFromType<Sufijo>();

            var result = await sufijos.DeleteOneAsync(s => s.Id == SufijoId, cancellation);
            if (!result.IsAcknowledged)
                throw new Exception("Error al eliminar sufijo con id " + SufijoId);
        }

		/// <summary>
		/// Replaces the NCM catalog and all sufijos in one transaction and records the NCM version
		/// date. Stored NCMs whose m001 starts with "00" are deleted only when codigosAfipAInsertar
		/// is non-empty; all other NCMs and all sufijos are deleted and refilled on every call.
		/// </summary>
		public async Task InsertNcmYSufijos (IEnumerable<Ncm> ncmsAInsertar, IEnumerable<Ncm> codigosAfipAInsertar, IEnumerable<Sufijo> sufijosAInsertar, CancellationToken CancelToken) {
			// Both input lists are changed in place before any write: the code is rebuilt from its
			// parts and the listed null fields get a default.
			foreach (var ncm in ncmsAInsertar.Concat(codigosAfipAInsertar)) {
				// For example m001 "0101", m002 "21", m003 "00" give "0101.2100"; the only dot
				// added is the one after m001.
				ncm.POSICION_ARANCELARIA	= ncm.m001 + "." + ncm.m002 + ncm.m003;
				ncm.m016 					= ncm.m016 ?? "0";
				ncm.m015 					= ncm.m015 ?? "0";
				ncm.m021 					= ncm.m021 ?? "0";
				ncm.m017 					= ncm.m017 ?? "0";
				ncm.m018 					= ncm.m018 ?? "0";
				ncm.m019 					= ncm.m019 ?? "0";
				ncm.m023 					= ncm.m023 ?? "0";
				ncm.m024 					= ncm.m024 ?? "0";
				ncm.m025 					= ncm.m025 ?? "0";
				ncm.m026 					= ncm.m026 ?? "0";
				ncm.m071 					= ncm.m071 ?? "";
				ncm.m049 					= ncm.m049 ?? "";
			}

			IMongoCollection<Ncm> ncms						= await db.GetCollectionFromType<Ncm> ();
            IMongoCollection<Sufijo> sufijos				= await db.GetCollectionFromType<Sufijo>();
			IMongoCollection<FechasActualizacion> fechas	= await db.GetCollectionFromType<FechasActualizacion> ();

			await db.RunWithTransactionAsync (async session => {
				var resultado = await ncms.DeleteManyAsync (session, n => !n.m001.StartsWith ("00"), cancellationToken: CancelToken);
				if (resultado.IsAcknowledged == false)
					throw new Exception ("Error al insertar ncms");
				// Unordered, so the server keeps going past a failing document instead of stopping
				// at the first one.
				await ncms.InsertManyAsync (session, ncmsAInsertar, new InsertManyOptions () { IsOrdered = false }, CancelToken);

				if (codigosAfipAInsertar.Any ()) {
                    resultado = await ncms.DeleteManyAsync(session, n => n.m001.StartsWith("00"), cancellationToken: CancelToken);
                    if (resultado.IsAcknowledged == false)
						throw new Exception ("Error al insertar ncms");
					await ncms.InsertManyAsync (session, codigosAfipAInsertar, new InsertManyOptions () { IsOrdered = false }, CancelToken);
				}

                resultado = await sufijos.DeleteManyAsync(session, _ => true, cancellationToken: CancelToken);
                if (resultado.IsAcknowledged == false)
                    throw new Exception("Error al insertar sufijos");
                await sufijos.InsertManyAsync (session, sufijosAInsertar, new InsertManyOptions () { IsOrdered = false }, CancelToken);

				// Local function over the captured session and token, so the date update runs in
				// the same transaction as the inserts above.
				async Task replaceFecha () {
					var itemFecha = await fechas.Find(session, f => true).FirstOrDefaultAsync(cancellationToken: CancelToken);
					// The date comes from m064 of the first NCM in ncmsAInsertar, read as day,
					// month, two-digit year, e.g. "150324" is day 15, month 03, year 24; an empty
					// list makes First() throw before the commit.
					var fecha = DateTime.ParseExact (ncmsAInsertar.First ().m064, "ddMMyy", culturaAr);
					if (itemFecha == null) {
						itemFecha = new FechasActualizacion () { FechaModificacionNCM = fecha };
						await fechas.InsertOneAsync (session, itemFecha, cancellationToken: CancelToken);
					} else {
						itemFecha.FechaModificacionNCM = fecha;
						await fechas.ReplaceOneAsync (session, f=>f.Id == itemFecha.Id, itemFecha, cancellationToken: CancelToken);
					}
				}

				await replaceFecha ();

				await session.CommitTransactionAsync (CancelToken);
			}, CancelToken);
		}

        /// <summary>
        /// Gathers, from one client's collections, every carátula in state ItemsArmados with its
        /// items, grouped subitems, complementary information, cancellations, subitem mappings and
        /// ventajas. It reads without a transaction, issuing six queries per carátula one after
        /// another; when no carátula matches, the list is empty.
        /// </summary>
        public async Task<List<ArmadoItems>> SelectArmadoItemsDeCaratulasConItemsArmados (int NroClientePrivenex, CancellationToken CancelToken) {

			var colCaratulas								= await db.GetCollectionClientePrivenex<CaratulaZaltano> (NroClientePrivenex);
			var colItems									= await db.GetCollectionClientePrivenex<Item> (NroClientePrivenex);
            var colSubitemsAgrupados                        = await db.GetCollectionClientePrivenex<SubitemAgrupado>(NroClientePrivenex);
            var colInfComp                      = await db.GetCollectionClientePrivenex<InformacionComplementariaItem>(NroClientePrivenex);
            var colVentajas                     = await db.GetCollectionClientePrivenex<VentajaItem>(NroClientePrivenex);
            var colMapeoSubitems                = await db.GetCollectionClientePrivenex<MapeoSubitemARensatix>(NroClientePrivenex);
            var colCancelaciones                = await db.GetCollectionClientePrivenex<CancelacionItem>(NroClientePrivenex);


            var caratulas = await colCaratulas.Find (c=>c.Estado == EstadoCaratula.ItemsArmados).ToListAsync(CancelToken);

			List<ArmadoItems> listaArmadoItems	= new List<ArmadoItems> ();
			foreach (var caratula in caratulas) {
				var items						= await colItems.Find (c=>c.CaratulaId == caratula.Id).ToListAsync(CancelToken);
                var subitemsAgrupados			= await colSubitemsAgrupados.Find(s => s.CaratulaId == caratula.Id).ToListAsync(CancelToken);
				var caratulaInfComp             = await colInfComp.Find(i => i.CaratulaId == caratula.Id).ToListAsync(CancelToken);
				var cancelaciones               = await colCancelaciones.Find(c => c.CaratulaId == caratula.Id).ToListAsync(CancelToken);
				var ventajas                    = await colVentajas.Find(c => c.CaratulaId == caratula.Id).ToListAsync(CancelToken);
                var mapeoSubitems             = await colMapeoSubitems.Find(c => c.CaratulaId == caratula.Id).ToListAsync(CancelToken);
                listaArmadoItems.Add (new ArmadoItems () {
                    Caratula					= caratula,
                    Items 						= items,
                    Subitems                    = subitemsAgrupados,
                    InformacionComplementaria	= caratulaInfComp,
                    CancelacionesItems          = cancelaciones,
                    MapeoSubitems               = mapeoSubitems,
                    Ventajas                    = ventajas
                });
			}

			return listaArmadoItems;
		}

	}
}
