using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System.Linq;
using System.Linq.Expressions;
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Resultados;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Threading;
using MongoDB.Bson;
using Newtonsoft.Json.Linq;

namespace Privenex.ZaltanoMongo.DA
{
	public partial class ZaltanoMongoService
	{
		public async Task<List<ResultadoBusquedaSubitem>> BuscarSubitemsEnCarpeta
			(string EmpresaId, string Carpeta, TipoBusquedaSubitems TipoBusqueda, string ValorBusqueda, OrdenBusquedaSubitems ColumnaOrden, Ordenamiento Orden, CancellationToken CancelToken)
		{
			var configuracion = await SelectConfiguracionZaltano(CancelToken);
			IMongoQueryable<Models.Subitem> query = (await db.GetCollectionClientePrivenex<Models.Subitem>(NroClientePrivenex)).AsQueryable().Where(s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta);

			// Search types with no case here (the post-filters below, or any unknown value) add no
			// database filter, so the query returns every line of the folder up to the cap.
			switch (TipoBusqueda)
			{
				case TipoBusquedaSubitems.ConKgNeto:
					query = query.Where(s => s.KgNeto > 0);
					break;

				case TipoBusquedaSubitems.SinKgNeto:
					query = query.Where(s => s.KgNeto == 0);
					break;

				case TipoBusquedaSubitems.ConPaisOrigen:
					query = query.Where(s => s.CodigoPaisOrigen != null && s.CodigoPaisOrigen != "");
					break;

				case TipoBusquedaSubitems.SinPaisOrigen:
					query = query.Where(s => s.CodigoPaisOrigen == null || s.CodigoPaisOrigen == "");
					break;

				case TipoBusquedaSubitems.ConEstadoMercaderia:
					query = query.Where(s => s.CodigoEstadoMercaderia != null && s.CodigoEstadoMercaderia != "");
					break;

				case TipoBusquedaSubitems.SinEstadoMercaderia:
					query = query.Where(s => s.CodigoEstadoMercaderia == null || s.CodigoEstadoMercaderia == "");
					break;

				case TipoBusquedaSubitems.SinSufijosCargados:
					query = query.Where(s => s.Sufijos == null || s.Sufijos == "");
					break;

				case TipoBusquedaSubitems.CantidadEstadisticaEnCero:
					query = query.Where(s => s.CantidadEstadistica == 0);
					break;

				case TipoBusquedaSubitems.ConFiller:
					query = query.Where(s => s.Filler != null && s.Filler != "");
					break;

				case TipoBusquedaSubitems.PorNCM:
					// Substring match on the tariff code, so a short ValorBusqueda such as "8471"
					// also matches longer codes that contain it.
					query = query.Where(s => s.Ncm.Contains(ValorBusqueda));
					break;

				case TipoBusquedaSubitems.PorPaisOrigen:
					query = query.Where(s => s.CodigoPaisOrigen == ValorBusqueda);
					break;

				case TipoBusquedaSubitems.PorDescripcion:
					// Case-insensitive containment done by upper-casing both sides.
					query = query.Where(s => s.Descripcion.ToUpper().Contains(ValorBusqueda.ToUpper()));
					break;
			}
			// The result projection copies CodigoEAN into DJCP; the rest keeps the stored names.
			IMongoQueryable<ResultadoBusquedaSubitem> queryResult = query.Select(s => new ResultadoBusquedaSubitem {
				Id = s.Id,
				NroClientePrivenex = s.NroClientePrivenex,
				EmpresaId = s.EmpresaId,
				Carpeta = s.Carpeta,
				Orden = s.Orden,
				CantidadDeclarada = s.CantidadDeclarada,
				CodigoUnidadDeclarada = s.CodigoUnidadDeclarada,
				IdArticulo = s.IdArticulo,
				Ncm = s.Ncm,
				PrecioUnitario = s.PrecioUnitario,
				TotalFob = s.TotalFob,
				KgNeto = s.KgNeto,
				Sufijos = s.Sufijos,
				CodigoPaisOrigen = s.CodigoPaisOrigen,
				DJCP = s.CodigoEAN,
				Filler = s.Filler,
				NroItemRensatix = s.NroItemRensatix,
				NroSubitemRensatix = s.NroSubitemRensatix,
				DescripcionRensatix = s.DescripcionRensatix,
				CodigoUnidadEstadistica = s.CodigoUnidadEstadistica,
				CantidadEstadistica = s.CantidadEstadistica
			});

			IOrderedMongoQueryable<ResultadoBusquedaSubitem> queryOrdenada;
			switch (ColumnaOrden)
			{
				case OrdenBusquedaSubitems.NroOrden:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.Orden);
					else
						queryOrdenada = queryResult.OrderBy(r => r.Orden);
					break;

				case OrdenBusquedaSubitems.CantidadDeclarada:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.CantidadDeclarada);
					else
						queryOrdenada = queryResult.OrderBy(r => r.CantidadDeclarada);
					break;

				case OrdenBusquedaSubitems.CodigoArticulo:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.IdArticulo);
					else
						queryOrdenada = queryResult.OrderBy(r => r.IdArticulo);
					break;

				case OrdenBusquedaSubitems.DescripcionRensatix:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.DescripcionRensatix);
					else
						queryOrdenada = queryResult.OrderBy(r => r.DescripcionRensatix);
					break;

				case OrdenBusquedaSubitems.Filler:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.Filler);
					else
						queryOrdenada = queryResult.OrderBy(r => r.Filler);
					break;

				case OrdenBusquedaSubitems.KgNeto:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.KgNeto);
					else
						queryOrdenada = queryResult.OrderBy(r => r.KgNeto);
					break;

				case OrdenBusquedaSubitems.Ncm:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.Ncm);
					else
						queryOrdenada = queryResult.OrderBy(r => r.Ncm);
					break;

				case OrdenBusquedaSubitems.NroItemRensatix:
					// The secondary order on subitem number is always ascending, even when the
					// item number is sorted descending.
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.NroItemRensatix).ThenBy(r => r.NroSubitemRensatix);
					else
						queryOrdenada = queryResult.OrderBy(r => r.NroItemRensatix).ThenBy(r => r.NroSubitemRensatix);
					break;

				case OrdenBusquedaSubitems.PaisOrigen:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.CodigoPaisOrigen);
					else
						queryOrdenada = queryResult.OrderBy(r => r.CodigoPaisOrigen);
					break;

				case OrdenBusquedaSubitems.PrecioUnitario:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.PrecioUnitario);
					else
						queryOrdenada = queryResult.OrderBy(r => r.PrecioUnitario);
					break;

				case OrdenBusquedaSubitems.Sufijos:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.Sufijos);
					else
						queryOrdenada = queryResult.OrderBy(r => r.Sufijos);
					break;

				case OrdenBusquedaSubitems.TotalFob:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.TotalFob);
					else
						queryOrdenada = queryResult.OrderBy(r => r.TotalFob);
					break;

				case OrdenBusquedaSubitems.UnidadDeclarada:
					if (Orden == Ordenamiento.Descendente)
						queryOrdenada = queryResult.OrderByDescending(r => r.CodigoUnidadDeclarada);
					else
						queryOrdenada = queryResult.OrderBy(r => r.CodigoUnidadDeclarada);
					break;

				default:
					// Every supported column must have a case, otherwise queryOrdenada would be
					// unassigned; new enum values fail here at runtime.
					throw new Exception("Columna ordenamiento desconocida");
			}

			// The cap comes from stored configuration and is applied after ordering, so it keeps
			// the first rows in the chosen order.
			var lista = await queryOrdenada.Take(configuracion.CantidadMaximaRegistrosBusqueda).ToListAsync(CancelToken);

			#region Filtrado por validaciones específicas

			// These validation filters run after Take, in memory, so they only thin the capped
			// page: a folder with more matching lines than CantidadMaximaRegistrosBusqueda can
			// return fewer, or none, even when later lines would qualify.
			if (TipoBusqueda == TipoBusquedaSubitems.FormatoNcmIncorrecto)
			{
				// Iterates a materialized copy of the groups because RemoveRange mutates lista;
				// each group removes all lines sharing that Ncm at once, so the format check runs
				// once per distinct code.
				foreach (var grupo in lista.GroupBy(r => r.Ncm).ToList())
				{
					if (FormatoValidoNCM(grupo.Key).valido)
						lista.RemoveRange(grupo);
				}
			}

			if (TipoBusqueda == TipoBusquedaSubitems.ConNCMInexistente)
			{
				// A lookup groups lines by Ncm so each distinct code is queried once; e.g. 50
				// lines over 3 codes send 3 values in a single $in query.
				var ncms = lista.ToLookup(r => r.Ncm);
				var ncmsABuscar = ncms.Select(l => l.Key).ToList();
				var ncmsExistentes = new HashSet<string>(await (await db.GetCollectionFromType<Ncm>())
					.Find(n => ncmsABuscar.Contains(n.POSICION_ARANCELARIA)).Project(n => n.POSICION_ARANCELARIA).ToListAsync(CancelToken));

				foreach (var grupo in ncms.ToList())
				{
					// Lines whose code exists in the Ncm collection are dropped, leaving only
					// codes with no match there.
					if (ncmsExistentes.Contains(grupo.Key))
						lista.RemoveRange(grupo);
				}
			}

			if (TipoBusqueda == TipoBusquedaSubitems.AfectadosPorSYDELIA)
			{
				var ncms = lista.ToLookup(r => r.Ncm);
				var ncmsABuscar = ncms.Select(l => l.Key).ToList();
				var ncmsAfectadosPorSYDELIA = new HashSet<string>(await (await db.GetCollectionFromType<SYDELIA>())
					.Find(l => ncmsABuscar.Contains(l.Posicion)).Project(l => l.Posicion).ToListAsync(CancelToken));
				foreach (var grupo in ncms.ToList())
				{
					// Inverse of the previous filter: only lines whose code appears in the SYDELIA
					// collection survive.
					if (!ncmsAfectadosPorSYDELIA.Contains(grupo.Key))
						lista.RemoveRange(grupo);
				}
			}

			if(TipoBusqueda == TipoBusquedaSubitems.ConSufijoSinValor)
			{
				// Iterates a copy because Remove mutates lista; Remove deletes the first equal
				// element, so this relies on each result being a distinct instance.
				foreach(var item in lista.ToList())
				{
					// Keeps a line only when at least one parsed suffix has a null, empty or
					// whitespace value; lines with no suffixes at all are removed.
					if (!ValidadorSufijos.ObtenerValoresSufijos(item.Sufijos).Any(a => string.IsNullOrWhiteSpace(a.Value)))
						lista.Remove(item);
				}
			}

			if(TipoBusqueda == TipoBusquedaSubitems.ValorEnSufijos)
			{
				foreach(var item in lista.ToList())
				{
					var valoresSufijos = ValidadorSufijos.ObtenerValoresSufijos(item.Sufijos);
					// Exact, case-sensitive comparison against each suffix value; partial matches
					// do not count.
					if (!valoresSufijos.Any(kv => ValorBusqueda == kv.Value))
						lista.Remove(item);
				}
			}

			#endregion
			return lista;
		}

		/// <summary>
		/// Unlike the folder search this does not filter by EmpresaId or Carpeta; it matches any
		/// line in the client collection whose code is in NCMs.
		/// </summary>
		public async Task<List<ResultadoBusquedaSubitem>> BuscarSubitemsPorNCM(string EmpresaId, List<string> NCMs, CancellationToken CancelToken)
		{
			var configuracion = await SelectConfiguracionZaltano(CancelToken);
			var lista = await (await db.GetCollectionClientePrivenex<Models.Subitem>(NroClientePrivenex)).AsQueryable()
				.Where(s => NCMs.Contains(s.Ncm))
				.Select(s => new ResultadoBusquedaSubitem
				{
					Id = s.Id,
					NroClientePrivenex = s.NroClientePrivenex,
					EmpresaId = s.EmpresaId,
					Carpeta = s.Carpeta,
					Orden = s.Orden,
					CantidadDeclarada = s.CantidadDeclarada,
					CodigoUnidadDeclarada = s.CodigoUnidadDeclarada,
					IdArticulo = s.IdArticulo,
					Ncm = s.Ncm,
					PrecioUnitario = s.PrecioUnitario,
					TotalFob = s.TotalFob,
					KgNeto = s.KgNeto,
					Sufijos = s.Sufijos,
					CodigoPaisOrigen = s.CodigoPaisOrigen,
					DJCP = s.CodigoEAN,
					Filler = s.Filler,
					NroItemRensatix = s.NroItemRensatix,
					NroSubitemRensatix = s.NroSubitemRensatix,
					DescripcionRensatix = s.DescripcionRensatix,
					CodigoUnidadEstadistica = s.CodigoUnidadEstadistica,
					CantidadEstadistica = s.CantidadEstadistica
				})
				.OrderBy(r => r.NroItemRensatix).ThenBy(r => r.NroSubitemRensatix)
				.Take(configuracion.CantidadMaximaRegistrosBusqueda)
				.ToListAsync(CancelToken);

			return lista;
		}

#if ZALTANO_OTRA_VERSION
		/// <summary>
		/// Returns the Ids of lines updated strictly after fecha; Ids not found or unchanged are
		/// simply absent from the result.
		/// </summary>
		public async Task<List<Guid?>> SubitemsFueronModificadosDesdeFecha(List<Guid?> Ids, DateTime fecha)
		{
			return await Subitems.Find(s => Ids.Contains(s.Id) && s.Updated > fecha).Project(s => s.Id).ToListAsync();
		}
#endif
	}
}
