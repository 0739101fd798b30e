/*
 * Queues invoice dates per dispatch number and later copies them onto Despacho. Insertar stores
 * the date as text. ActualizarPendientes parses each pending date, writes it to the matching
 * Despacho row, and stamps TransferidoDespacho so the row is no longer pending. Both methods open
 * their own connection from the DespachosContext connection string.
 */
using GarneRen.General;
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Privenex.Despachos.Datos.DA;
using Privenex.Despachos.Modelo.View;
using Dapper;
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General.Entidades.WebService.Enums;

namespace Privenex.Despachos.Datos.DA
{
	public static class FechasFacturacionPendientesDA
	{
		/// <summary>
		/// Sets only NroDespacho and FechaFacturacion. ActualizarPendientes can parse the text only
		/// if it is in day/month/year order with slashes.
		/// </summary>
		public static void Insertar(string NroDespacho, string FechaFacturacion)
		{
			using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
			{
				db.Query("Insert into FechasFacturacionPendientes(NroDespacho,FechaFacturacion)" +
					"values(@NroDespacho,@FechaFacturacion)", new {
						NroDespacho = NroDespacho,
						FechaFacturacion = FechaFacturacion
					});
			}
		}

		public static void ActualizarPendientes()
		{
			using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
			{
				// Handles every pending row on each call. A row counts as pending while
				// TransferidoDespacho is null, so rows that fail are retried on later calls.
				List<FechaFacturacionPendienteView> FechasFacturacion = db.Query<FechaFacturacionPendienteView>("select * from FechasFacturacionPendientes where TransferidoDespacho is null").ToList();

				LogsUtils.Loguear("Actualizando " + FechasFacturacion.Count.ToString() + " fechas de facturacion", TipoLogEnum.Information);

				foreach (FechaFacturacionPendienteView dr in FechasFacturacion)
				{
					try
					{
						// Part 0 after splitting on '/' is the day, part 1 the month and part 2
						// the year. Fewer than three parts, non-numeric parts or an impossible
						// date throw, get logged in the catch below, and leave the row pending.
						int Dia = int.Parse(dr.FechaFacturacion.Split('/')[0]);
						int Mes = int.Parse(dr.FechaFacturacion.Split('/')[1]);
						int Año = int.Parse(dr.FechaFacturacion.Split('/')[2]);

						DateTime FechaFact = new DateTime(Año, Mes, Dia);

						// If no Despacho row has this number yet, nothing is written or logged,
						// and the row is retried on a later call.
						if(db.Query<int>("select count(*) from Despacho where NroDespacho = @NroDespacho", new { NroDespacho = dr.NroDespacho }).FirstOrDefault() > 0)
						{
							db.Query("update Despacho set FechaFacturacion = @FechaFacturacion where NroDespacho = @NroDespacho", new
							{
								FechaFacturacion = FechaFact,
								NroDespacho = dr.NroDespacho
							});

							// Stamps every row with this NroDespacho, not only the current one.
							db.Query("update FechasFacturacionPendientes set TransferidoDespacho = getdate() where NroDespacho = @NroDespacho", new
							{								
								NroDespacho = dr.NroDespacho
							});
						}
						
					}
					catch(Exception ex)
					{
						LogsUtils.Loguear(ex.Message, TipoLogEnum.Danger, ex.ToString());
					}
				}
			}
		}
	}
}
