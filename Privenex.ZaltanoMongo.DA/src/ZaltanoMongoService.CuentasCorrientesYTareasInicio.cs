using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Models.ReportesContable;
using AutoMapper;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
	public partial class ZaltanoMongoService
	{
		/// <summary>
		/// Genera un reporte de cuentas corrientes basado en los parámetros de agente y fecha.
		/// </summary>
		/// <typeparam name="T">El tipo de modelo que implementa <see cref="IReporteCuentaCorriente" />.</typeparam>
		/// <param name="IdAgente">El ID del agente.</param>
		/// <param name="FechaDesde">La fecha de inicio del reporte.</param>
		/// <param name="FechaHasta">La fecha de fin del reporte.</param>
		/// <param name="cancellationToken">Un token de cancelación.</param>
		/// <returns>Una tarea que devuelve una tupla con una lista de elementos de tipo T y el nombre del agente.</returns>
		public async Task<(List<T>, string)> GenerarReporteCuentasCorrientes<T>(int IdAgente, DateTime FechaDesde, DateTime FechaHasta, CancellationToken cancellationToken) where T : IReporteCuentaCorriente, new()
		{
			var listado = await (await db.GetCollectionClientePrivenex<T>(NroClientePrivenex)).AsQueryable()
				.Where(r => r.Id_Agente_Asiento == IdAgente)
				.OrderBy(r => r.F_Comprobante)
				.ToListAsync(cancellationToken);
			// The agent name comes from the first movement that has a non-blank name. It stays
			// empty when no movement has one, and also when the list is empty.
			IReporteCuentaCorriente item = listado.FirstOrDefault(r => !string.IsNullOrWhiteSpace(r.NombreAgente));
			string NombreAgente = item?.NombreAgente ?? "";

			decimal saldoAnterior = default;

			// Every movement dated before FechaDesde is folded into one opening balance. This
			// relies on the list already being in date order from the query.
			foreach (var reporteCuentaCorriente in listado.Where(r => r.F_Comprobante < FechaDesde))
				saldoAnterior = saldoAnterior + reporteCuentaCorriente.Debe.GetValueOrDefault() + reporteCuentaCorriente.Haber.GetValueOrDefault();

			// FechaDesde is inclusive and FechaHasta exclusive, so a movement stamped exactly at
			// FechaHasta is left out of the report.
			List<T> listadoFiltrado = listado.Where(r => r.F_Comprobante >= FechaDesde && r.F_Comprobante < FechaHasta).OrderBy(r => r.F_Comprobante).ThenBy(r => r.N_ComprobanteFiscal_Editado).ToList();
			var saldo = saldoAnterior;
			foreach (var reporteCuentaCorriente in listadoFiltrado)
			{
				// Debe and Haber are both added, so each movement's sign must already be stored in
				// those values. A missing amount counts as zero. For example, earlier movements of
				// 100 and -30 give an opening balance of 70, and a later movement of 50 in the
				// range gives a Saldo of 120.
				saldo = saldo + reporteCuentaCorriente.Debe.GetValueOrDefault() + reporteCuentaCorriente.Haber.GetValueOrDefault();
				reporteCuentaCorriente.Saldo = saldo;
			}
            listadoFiltrado = listadoFiltrado.OrderBy(r => r.F_Comprobante).ThenBy(r => r.N_ComprobanteFiscal_Editado).ToList();

            // The opening-balance row is added only when the range holds no row already labelled
            // "Saldo Anterior". It is inserted after sorting, so it always stays first.
            if(!listadoFiltrado.Any(r => r.N_ComprobanteFiscal_Editado?.Trim() == "Saldo Anterior"))
			    listadoFiltrado.Insert(0, new()
			    {
				    N_ComprobanteFiscal_Editado = "Saldo Anterior",
				    Saldo = saldoAnterior,
				    Operacion = "Saldo Anterior",
				    F_Comprobante = FechaDesde,
				    NombreAgente = NombreAgente,
			    });
			return (listadoFiltrado, NombreAgente);
		}

		/// <summary>
		/// Genera un reporte paginado de cuentas corrientes basado en los parámetros de agente y fecha.
		/// </summary>
		/// <typeparam name="T">El tipo de modelo que implementa <see cref="IReporteCuentaCorriente" />.</typeparam>
		/// <param name="IdAgente">El ID del agente.</param>
		/// <param name="FechaDesde">La fecha de inicio del reporte.</param>
		/// <param name="FechaHasta">La fecha de fin del reporte.</param>
		/// <param name="Desde">El índice de inicio para la paginación.</param>
		/// <param name="Hasta">El índice de fin para la paginación.</param>
		/// <param name="cancellationToken">Un token de cancelación.</param>
		/// <returns>Una tarea que devuelve una tupla con una lista paginada de elementos de tipo T, el total de elementos, el saldo anterior y el saldo final.</returns>
		public async Task<(List<T>, int, decimal, decimal)> GenerarReporteCuentasCorrientesPaginado<T>(int IdAgente, DateTime FechaDesde, DateTime FechaHasta, int Desde, int Hasta,CancellationToken cancellationToken) where T : IReporteCuentaCorriente
		{
			var listado = await (await db.GetCollectionClientePrivenex<T>(NroClientePrivenex)).AsQueryable()
				.Where(r => r.Id_Agente_Asiento == IdAgente)
				.OrderBy(r => r.F_Comprobante)
				.ToListAsync(cancellationToken);

			decimal saldoAnterior = default;

			foreach (var reporteCuentaCorriente in listado.Where(r => r.F_Comprobante < FechaDesde))
				saldoAnterior = saldoAnterior + reporteCuentaCorriente.Debe.GetValueOrDefault() + reporteCuentaCorriente.Haber.GetValueOrDefault();

			List<T> listadoFiltrado = listado.Where(r => r.F_Comprobante >= FechaDesde && r.F_Comprobante < FechaHasta).OrderBy(r => r.F_Comprobante).ThenBy(r => r.N_ComprobanteFiscal_Editado).ToList();
			var saldo = saldoAnterior;
			foreach (var reporteCuentaCorriente in listadoFiltrado)
			{
				saldo = saldo + reporteCuentaCorriente.Debe.GetValueOrDefault() + reporteCuentaCorriente.Haber.GetValueOrDefault();
				reporteCuentaCorriente.Saldo = saldo;
			}
			// A stored "Saldo Anterior" row replaces the computed opening balance that is
			// returned. However, the running balances above were already computed from the summed
			// value.
			var saldoAnteriorComprobante = listadoFiltrado.FirstOrDefault(r => r.N_ComprobanteFiscal_Editado?.Trim() == "Saldo Anterior");
			if (saldoAnteriorComprobante is not null)
				saldoAnterior = saldoAnteriorComprobante.Saldo.GetValueOrDefault();
            // The returned count is the size of the whole filtered range, not of the page, so
            // callers can size their pagination. The last value is the balance after every
            // movement in the range, not after the last row on the page.
            return (listadoFiltrado.OrderBy(r => r.F_Comprobante).ThenBy(r => r.N_ComprobanteFiscal_Editado).Paginado(Desde,Hasta).ToList(), listadoFiltrado.Count, saldoAnterior, saldo);
		}

		public async Task<PlantillaCaratula> GuardarTareasInicioCarpeta(string EmpresaId, string NombrePlantilla, string Carpeta, bool SoloTareas = false, CancellationToken cancellationToken = default)
		{
			var plantillas = await db.GetCollectionClientePrivenex<PlantillaCaratula>(NroClientePrivenex);
			var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
			var tareas = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);


			// The reads and writes run inside one transaction on the same session. Either the
			// references and tasks are all stored, or none are.
			return await db.RunWithTransactionAsync(async (IClientSessionHandle session) =>
			{
				// FirstAsync throws when the template or cover sheet is missing. This aborts the
				// whole transaction, so nothing is written.
				var plantilla = await plantillas.Find(session, p => p.EmpresaId == EmpresaId && p.Nombre == NombrePlantilla).FirstAsync(cancellationToken);

				// When SoloTareas is set, the cover sheet is neither read nor touched, and only
				// tasks are added.
				if (!SoloTareas)
				{
					var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(cancellationToken);
					if (plantilla.Referencias?.Any() == true)
					{
						if (caratula.Referencias is null)
							caratula.Referencias = new();
						var referenciasExistentes = caratula.Referencias.Select(r => r.Nombre).ToList();
						// Only references whose names are not already on the cover sheet are
						// added, so existing values are never overwritten.
						caratula.Referencias.AddRange(plantilla.Referencias.Where(r => !referenciasExistentes.Contains(r.Nombre)).Select(r => new ReferenciaCaratula()
						{
							Nombre = r.Nombre,
							Valor = r.Valor,
							ModificadoPor = UsuarioId,
							NombreModificadoPor = NombreUsuario,
							ModificadoEl = DateTime.Now,
						}));
					}
					caratula.ModificadoPor = UsuarioId;
					caratula.NombreModificadoPor = NombreUsuario;
					caratula.ModificadoEl = DateTime.Now;
					await caratulas.UpsertAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, caratula, cancellationToken);
				}

				if (plantilla.Tareas?.Any() == true)
				{
					var tareasExistentes = await tareas.Find(session, t => t.EmpresaId == EmpresaId && t.Carpeta == Carpeta).ToListAsync(cancellationToken);
					// New tasks are numbered after the highest existing Orden. For example, if the
					// highest existing Orden is 4, max becomes 5, and a template task with Orden 2
					// is stored as 7. A template task with no Orden gets exactly max.
					var max = 1;
					if (tareasExistentes.Any())
						max = tareasExistentes.Max(t => t.Orden.GetValueOrDefault()) + 1;
					// Tasks already in the folder with the same name are skipped, so running this
					// again adds only the missing ones.
					var tareasAInsertar = plantilla.Tareas.Where(t => !tareasExistentes.Select(t2 => t2.Nombre).Contains(t.Nombre)).Select(t => new TareaCaratula()
					{
						NroClientePrivenex = NroClientePrivenex,
						EmpresaId = EmpresaId,
						Carpeta = Carpeta,
						Nombre = t.Nombre,
						Estado = t.LlevaEstado == false ? null : EstadoTareaCaratula.NoRealizada,
						Reportable = t.Reportable,
						Orden = (t.Orden ?? 0) + max,
						CreadoPor = UsuarioId,
						NombreCreadoPor = NombreUsuario,
						CreadoEl = DateTime.Now,
						ModificadoPor = UsuarioId,
						NombreModificadoPor = NombreUsuario,
						ModificadoEl = DateTime.Now,
					}).ToList();
					if (tareasAInsertar.Count > 0)
					{
						await tareas.InsertManyAsync(session, tareasAInsertar, null, cancellationToken);
					}
				}

				await session.CommitTransactionAsync(cancellationToken);
				return plantilla;
			}, cancellationToken);
		}

  }
}
