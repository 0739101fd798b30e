/*
 * Updates a folder's cover record (CaratulaZaltano) for the current client inside a database
 * transaction. Each method gets the collection for NroClientePrivenex and runs a transactional
 * callback. The callback first takes an internal Caratula lock on the company and folder, then
 * loads the record by EmpresaId and Carpeta. Related despachante, importador and vendedor names
 * are looked up by CUIT or code in the same session and copied into description fields.
 * UpdateCaratula maps the whole model onto the record, while UpdateDatosCarpeta sets chosen fields
 * and merges references by name. Both stamp the modifier and time, replace the document by Id, and
 * commit explicitly.
 */
using AutoMapper;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using System.Threading.Tasks;
using System.Threading;
using MongoDB.Bson.Serialization.Conventions;
using Privenex.ZaltanoMongo.DA.Models;
using System.IO.Compression;
using MongoDB.Driver.Linq;
using Privenex.Util.Ale;
using MongoDB.Driver.GeoJsonObjectModel;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
	{
        #region Caratula
        /// <summary>
        /// Actualiza los datos de una carpeta.
        /// </summary>
        /// <param name="modelo">Modelo de datos para actualizar la carpeta.</param>
        /// <param name="CancelToken">Token de cancelación.</param>
        /// <returns></returns>
        public async Task<(bool, string, CaratulaZaltano caratula)> UpdateCaratula(UpdateCaratulaModel modelo, CancellationToken CancelToken)
		{
			var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

			return await db.RunWithTransactionAsync(async (session) =>
			{
                // The lock is requested inside the transaction before the read, so the read and
                // the replace happen only after it is granted. A refusal is reported by throwing
                // rather than through the returned tuple.
                if (await ObtenerLockInterno(modelo.EmpresaId, modelo.Carpeta, null, TipoLock.Caratula, CancelToken, false) == false)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                CaratulaZaltano caratula = await caratulasDb.Find(session, c => c.EmpresaId == modelo.EmpresaId && c.Carpeta == modelo.Carpeta)
																 .FirstOrDefaultAsync(CancelToken);

				// A missing record returns a failure tuple with a message and a null cover;
				// nothing is written or committed.
				if (caratula == null)
				{
					return (false, $"La caratula {modelo.Carpeta} no existe", (CaratulaZaltano)null);
				}

				// Mapping into the loaded instance keeps any fields the mapping does not cover,
				// including the Id used by the replace filter below.
				mapper.Map<UpdateCaratulaModel, CaratulaZaltano>(modelo, caratula);

				// Mapeo manual de los datos que se buscan a partir de los códigos/cuits
				if (!string.IsNullOrWhiteSpace(caratula.CuitDespachante))
				{
					Despachante despachante = await (await db.GetCollectionClientePrivenex<Despachante>(caratula.NroClientePrivenex))
														.Find(session, d => d.CUIT == caratula.CuitDespachante)
													.FirstOrDefaultAsync(CancelToken);
					caratula.DescripcionDespachante = despachante?.Nombre;
				}

				if (!string.IsNullOrWhiteSpace(caratula.CuitImportador))
				{
					Importador importador = await (await db.GetCollectionClientePrivenex<Importador>(caratula.NroClientePrivenex))
															.Find(session, i => i.CUIT == caratula.CuitImportador)
														.FirstOrDefaultAsync(CancelToken);
					caratula.DescripcionImportador = importador?.Nombre;
				}

				if (!string.IsNullOrWhiteSpace(caratula.CodigoVendedor))
				{
					Vendedor vendedor = await (await db.GetCollectionClientePrivenex<Vendedor>(caratula.NroClientePrivenex))
															.Find(session, v => v.Codigo == caratula.CodigoVendedor)
														.FirstOrDefaultAsync(CancelToken);
					caratula.DescripcionVendedor = vendedor?.Nombre;
				}

				// Every successful update through this method resets the state to Ninguno.
				caratula.Estado = EstadoCaratula.Ninguno;
				caratula.ModificadoPor = UsuarioId;
                caratula.NombreModificadoPor = NombreUsuario;
                caratula.ModificadoEl = DateTime.Now;

				// EliminarArmadoItems receives the same session before the replace, so its writes
				// commit or fail together with the cover.
				await EliminarArmadoItems(session, caratula, CancelToken);

				// With ReturnDocument.After, the caller receives the document as stored after the
				// replacement.
				caratula = await caratulasDb.FindOneAndReplaceAsync(
						session,
						Builders<CaratulaZaltano>.Filter.Where(c => c.Id == caratula.Id),
						caratula,
						new FindOneAndReplaceOptions<CaratulaZaltano, CaratulaZaltano>() { ReturnDocument = ReturnDocument.After },
						CancelToken);

				await session.CommitTransactionAsync(CancelToken);
					
				return (true, null, caratula);
			}, CancelToken);
		}

		/// <summary>
		/// Actualiza los datos de una carpeta sin considerar el estado.
		/// </summary>
		/// <param name="datosCarpeta">Datos para modificar la caratula.</param>
		/// <param name="CancelToken">Token de cancelación.</param>
		/// <returns>Caratula actualizada.</returns>
		public async Task<CaratulaZaltano> UpdateDatosCarpeta(DatosCarpeta datosCarpeta, CancellationToken CancelToken)
		{
			var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(this.NroClientePrivenex);

			return await db.RunWithTransactionAsync(async (session) =>
			{
                if (await ObtenerLockInterno(datosCarpeta.EmpresaId, datosCarpeta.Carpeta, null, TipoLock.Caratula, CancelToken, false) == false)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                CaratulaZaltano caratula = await caratulasDb.Find(session, c => c.EmpresaId == datosCarpeta.EmpresaId && c.Carpeta == datosCarpeta.Carpeta)
																 .FirstOrDefaultAsync(CancelToken);

				// For importador, despachante and vendedor, a blank input clears both the code and
				// the description. Otherwise the code is stored with the looked-up name, or with
				// null if nothing matches.
				if (!string.IsNullOrWhiteSpace(datosCarpeta.CuitImportador))
				{
					Importador importador = await (await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex))
										 .Find(session, i => i.CUIT == datosCarpeta.CuitImportador)
									 .FirstOrDefaultAsync(CancelToken);

					caratula.CuitImportador = datosCarpeta.CuitImportador;
					caratula.DescripcionImportador = importador?.Nombre;
				}
				else
				{
					caratula.CuitImportador = null;
					caratula.DescripcionImportador = null;
				}

                if (!string.IsNullOrWhiteSpace(datosCarpeta.CuitDespachante))
				{
					Despachante despachante = await(await db.GetCollectionClientePrivenex<Despachante>(NroClientePrivenex))
										.Find(session, i => i.CUIT == datosCarpeta.CuitDespachante)
									.FirstOrDefaultAsync(CancelToken);

					caratula.CuitDespachante = datosCarpeta.CuitDespachante;
					caratula.DescripcionDespachante = despachante?.Nombre;
				}
				else
				{
					caratula.CuitDespachante = null;
					caratula.DescripcionDespachante = null;
				}

				if (!string.IsNullOrWhiteSpace(datosCarpeta.CodigoVendedor))
				{
					Vendedor dbVendedor = await (await db.GetCollectionClientePrivenex<Vendedor>(NroClientePrivenex))
										.Find(session, v => v.Codigo == datosCarpeta.CodigoVendedor)
									.FirstOrDefaultAsync(CancelToken);

					caratula.CodigoVendedor = datosCarpeta.CodigoVendedor;
					caratula.DescripcionVendedor = dbVendedor?.Nombre;
				}
				else
				{
					caratula.CodigoVendedor = null;
					caratula.DescripcionVendedor = null;
				}

				// These fields are copied as given, so a null in the input clears the stored
				// value.
				caratula.CodigoAduana = datosCarpeta.CodigoAduana;
				caratula.CodigoPaisOrigen = datosCarpeta.CodigoPaisOrigen;
				caratula.IdentificadorExterno = datosCarpeta.VuestraReferencia;
                caratula.DescripcionMercaderiaCaratula = datosCarpeta.DescripcionMercaderiaCaratula;
                caratula.FechaArriboAprox = datosCarpeta.FechaArriboAprox;

				// References are driven only by the input list. For example, input A=1, B=2
				// against stored A=1, B=3, C=9 gives A kept with its original audit data, B
				// rebuilt with the current user and time, and C dropped. A null on either side
				// counts as an empty list.
				var referencias = datosCarpeta.Referencias ?? Enumerable.Empty<DatosCarpeta.ReferenciaCaratula>();
				var newRef = new List<ReferenciaCaratula>();
				foreach (var join in referencias.LeftJoin(caratula.Referencias ?? Enumerable.Empty<ReferenciaCaratula>(), r => r.Nombre, r2 => r2.Nombre))
				{
					var modelRef = join.Item1;
					var dbRef = join.Item2;
					if (dbRef == null || modelRef.Valor != dbRef.Valor)
					{
                        // Si la reerencia no existia, o si existia con otro valor, la seteamos como nuevo.
						newRef.Add(new ReferenciaCaratula
						{
							Nombre = modelRef.Nombre,
							Valor = modelRef.Valor,
							ModificadoPor = UsuarioId,
							NombreModificadoPor = NombreUsuario,
							ModificadoEl = DateTime.Now
						});
                    }
                    else
                    {
                        // Si la referencia ya existia con el mismo valor, la agregamos como estaba. No la actualizamos.
                        newRef.Add(dbRef);
                    }
				}
				caratula.Referencias = newRef;

				// Only an explicit false blocks changing the operation type. Otherwise the code is
				// overwritten even when blank, and the description is cleared or looked up.
				if (caratula.PermitirModificarTipoOperacion != false)
				{
					caratula.CodigoTipoOperacion = datosCarpeta.CodigoTipoOperacion;

					if (string.IsNullOrWhiteSpace(datosCarpeta.CodigoTipoOperacion))
					{
						caratula.TipoOperacion = null;
					}
					else
					{
						// This lookup uses the input's NroClientePrivenex and is filtered by
						// company as well as code. An unknown code leaves the description null.
						TipoOperacion tipoOperacion = await (await db.GetCollectionClientePrivenex<TipoOperacion>(datosCarpeta.NroClientePrivenex))
										.Find(session, t => t.EmpresaId == datosCarpeta.EmpresaId && t.Codigo == datosCarpeta.CodigoTipoOperacion)
									.FirstOrDefaultAsync(CancelToken);

						caratula.TipoOperacion = tipoOperacion?.Descripcion;
					}
				}

				// The audit stamp is set after all field changes, so it is always refreshed even
				// if no value actually differs.
				caratula.ModificadoPor = UsuarioId;
				caratula.NombreModificadoPor = NombreUsuario;
				caratula.ModificadoEl = DateTime.Now;

				caratula = await caratulasDb.FindOneAndReplaceAsync(
						session,
						Builders<CaratulaZaltano>.Filter.Where(c => c.Id == caratula.Id),
						caratula,
						new FindOneAndReplaceOptions<CaratulaZaltano, CaratulaZaltano>() { ReturnDocument = ReturnDocument.After },
						CancelToken);

				await session.CommitTransactionAsync(CancelToken);
				return caratula;
			}, CancelToken);
		}
		#endregion
	}
}
