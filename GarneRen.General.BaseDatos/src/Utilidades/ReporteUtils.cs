/*
 * Keeps report definitions and their stored totals in SQL Server, using Dapper queries and
 * SqlUtils helpers. Inicializar creates the tables and seeds lookup rows once per process.
 * Procesar queues a processing request for one report and scope. GenerarAutoProcesamientos queues
 * one request per period and per row returned for that period over a report's configured date
 * range. ProcesarPendientes works through the unfinished requests: it clears the old rows with
 * LimpiarDatosProcesados and runs the report's stored procedure. Burbujear then rolls day rows up
 * into month rows, month rows into year rows and year rows into the total table, while Obtener
 * reads reports back with the rows visible to one user.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.General.Entidades.WebUtils.Notificaciones;
using GarneRen.General.Entidades.WebUtils.Reportes;
using GarneRen.General.Sesion;
using Dapper;
using System;

namespace GarneRen.General.BaseDatos.Utilidades
{
	public static class ReporteUtils
	{
		/// <summary>
		/// Null until Inicializar finishes, and used by it as the run-once guard. Setting it back
		/// to null makes the next Inicializar call create and seed again.
		/// </summary>
		public static DateTime? FechaInicializacion { get; set; }

		/// <summary>
		/// Creates every report table on the principal connection string, then seeds the lookup
		/// tables. The work runs only while FechaInicializacion is null.
		/// </summary>
		public static void Inicializar()
		{
			if (FechaInicializacion == null)
			{
				SqlUtils.CrearTabla(new WebUtilsReporte(), SesionUtilidades.ConnectionStringPrincipal);
				SqlUtils.CrearTabla(new WebUtilsTipoElementoReporte(), SesionUtilidades.ConnectionStringPrincipal);
				SqlUtils.CrearTabla(new WebUtilsElementoReporte(), SesionUtilidades.ConnectionStringPrincipal);

				SqlUtils.CrearTabla(new WebUtilsElementoReporteDia(), SesionUtilidades.ConnectionStringPrincipal);
				SqlUtils.CrearTabla(new WebUtilsElementoReporteMes(), SesionUtilidades.ConnectionStringPrincipal);
				SqlUtils.CrearTabla(new WebUtilsElementoReporteAño(), SesionUtilidades.ConnectionStringPrincipal);

				SqlUtils.CrearTabla(new WebUtilsProcesarReporte(), SesionUtilidades.ConnectionStringPrincipal);
				SqlUtils.CrearTabla(new WebUtilsNivelProcesamientoReporte(), SesionUtilidades.ConnectionStringPrincipal);
				SqlUtils.CrearTabla(new WebUtilsTipoDato(), SesionUtilidades.ConnectionStringPrincipal);

				using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
				{
					// Seeds the three levels Dia, Mes and Año only when the table is empty; a
					// table that already holds any row is left as it is. GenerarAutoProcesamientos
					// compares a report's WebUtilsNivelProcesamientoReporteID with
					// WebUtilsNivelProcesamientoReporteEnum, so the seeded rows must line up with
					// that enum.
					var Niveles = Conn.Query<WebUtilsNivelProcesamientoReporte>("Select * from WebUtilsNivelProcesamientoReporte").ToList();
					if (Niveles.Count == 0)
					{
						SqlUtils.Insertar(new WebUtilsNivelProcesamientoReporte { Nombre = "Dia" }, SesionUtilidades.ConnectionStringPrincipal);
						SqlUtils.Insertar(new WebUtilsNivelProcesamientoReporte { Nombre = "Mes" }, SesionUtilidades.ConnectionStringPrincipal);
						SqlUtils.Insertar(new WebUtilsNivelProcesamientoReporte { Nombre = "Año" }, SesionUtilidades.ConnectionStringPrincipal);
					}

					// Same empty-table rule: "UserId" is inserted only when WebUtilsTipoDato has
					// no rows at all.
					var Tipos = Conn.Query<WebUtilsTipoDato>("Select * from WebUtilsTipoDato").ToList();
					if (Tipos.Count == 0) SqlUtils.Insertar(new WebUtilsTipoDato { Nombre = "UserId" }, SesionUtilidades.ConnectionStringPrincipal);
				}

				// Set only after every create and seed step has returned. If any step throws, the
				// guard stays null and the next call repeats the whole sequence.
				FechaInicializacion = DateTime.Now;
			}
		}

		/// <summary>
		/// Loads every report, then fills its four element lists (total, day, month, year) with
		/// four more queries per report on the same open connection. A call over N reports
		/// therefore runs 1 + 4N queries. Usuario is read only inside the loop, so with zero
		/// reports it is never touched.
		/// </summary>
		public static List<WebUtilsReporte> Obtener(UtilidadesUsuario Usuario)
		{
			var Retorno = new List<WebUtilsReporte>();
			using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
			{
				Retorno = Conn.Query<WebUtilsReporte>("Select * from WebUtilsReporte").ToList();
				foreach (var Reporte in Retorno)
				{
					// Keeps rows owned by the user plus shared rows whose UserId is null. If
					// Usuario.UserId is null, "UserId = @UserId" is never true in SQL, so only the
					// shared rows come back.
					Reporte.Elementos = Conn.Query<WebUtilsElementoReporte>("Select * from WebUtilsElementoReporte where WebUtilsReporteID = @WebUtilsReporteID and (UserId = @UserId or UserId is null)", new { WebUtilsReporteID = Reporte.ID, UserId = Usuario.UserId }).ToList();
					Reporte.ElementosDia = Conn.Query<WebUtilsElementoReporteDia>("Select * from WebUtilsElementoReporteDia where WebUtilsReporteID = @WebUtilsReporteID and (UserId = @UserId or UserId is null)", new { WebUtilsReporteID = Reporte.ID, UserId = Usuario.UserId }).ToList();
					Reporte.ElementosMes = Conn.Query<WebUtilsElementoReporteMes>("Select * from WebUtilsElementoReporteMes where WebUtilsReporteID = @WebUtilsReporteID and (UserId = @UserId or UserId is null)", new { WebUtilsReporteID = Reporte.ID, UserId = Usuario.UserId }).ToList();
					Reporte.ElementosAño = Conn.Query<WebUtilsElementoReporteAño>("Select * from WebUtilsElementoReporteAño where WebUtilsReporteID = @WebUtilsReporteID and (UserId = @UserId or UserId is null)", new { WebUtilsReporteID = Reporte.ID, UserId = Usuario.UserId }).ToList();
				}
			}
			return Retorno;
		}

		/// <summary>
		/// Returns null when no report has that ID. Only the report row is read; the element lists
		/// are not filled here, unlike the overload above.
		/// </summary>
		public static WebUtilsReporte Obtener(int ReporteID)
		{
			var Retorno = (WebUtilsReporte)null;
			using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal)) Retorno = Conn.Query<WebUtilsReporte>("Select * from WebUtilsReporte where ID = @ReporteID", new { ReporteID = ReporteID }).FirstOrDefault();
			return Retorno;
		}

		/// <summary>
		/// Persists the whole report object through SqlUtils.Modificar on the principal connection.
		/// </summary>
		public static void Modificar(WebUtilsReporte Reporte)
		{
			SqlUtils.Modificar(Reporte, SesionUtilidades.ConnectionStringPrincipal);
		}

		/// <summary>
		/// Returns all element types with no filtering or ordering.
		/// </summary>
		public static List<WebUtilsTipoElementoReporte> ObtenerTiposElementos()
		{
			var Retorno = new List<WebUtilsTipoElementoReporte>();
			using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal)) Retorno = Conn.Query<WebUtilsTipoElementoReporte>("Select * from WebUtilsTipoElementoReporte").ToList();
			return Retorno;
		}

		/// <summary>
		/// Builds two reports in memory that are never stored, with fixed IDs 10001 and 10002 and
		/// one element each holding a count. Elementos.Add is called on a freshly constructed
		/// WebUtilsReporte, so that constructor must leave Elementos as a list.
		/// </summary>
		public static List<WebUtilsReporte> ObtenerReportesSoporte()
		{
			var Retorno = new List<WebUtilsReporte>();

			var Reporte1 = new WebUtilsReporte();
			Reporte1.ID = 10001;
			Reporte1.Nombre = "Notificaciones pendientes";
			// Cantidad is the number of notifications still pending mail delivery, as returned by
			// NotificacionUtils.
			Reporte1.Elementos.Add(new WebUtilsElementoReporte { Cantidad = NotificacionUtils.ObtenerPendientesEnvioMail().Count });
			Retorno.Add(Reporte1);

			var Reporte2 = new WebUtilsReporte();
			Reporte2.ID = 10002;
			Reporte2.Nombre = "Reportes pendientes";
			// Counts every request with FechaFinProcesamiento null, which includes requests that
			// have started but not finished.
			Reporte2.Elementos.Add(new WebUtilsElementoReporte { Cantidad = ObtenerProcesamientosPendientes().Count });
			Retorno.Add(Reporte2);

			return Retorno;
		}

		/// <summary>
		/// Queues a request only when its report exists and no identical request is still waiting
		/// to start. A report ID with no row makes the call do nothing.
		/// </summary>
		public static void Procesar(WebUtilsProcesarReporte Procesar)
		{
			using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
			{
				var Reporte = Conn.Query<WebUtilsReporte>("Select * from WebUtilsReporte where ID = @ID", new { ID = Procesar.WebUtilsReporteID }).FirstOrDefault();
				if (Reporte != null)
				{
					// Each "(@X is null and X is null) or X = @X" makes a null parameter match
					// only a null column, because plain "=" is never true for nulls. For example,
					// a request with Mes = 3, Año = 2020 and Dia null matches queued month-level
					// rows for March only, not day-level rows of that month. Rows whose
					// FechaInicioProcesamiento is already set are ignored, so a new request is
					// still added while an equal one is running.
					var ProcesarYaExiste = Conn.Query<WebUtilsProcesarReporte>(
						"Select * from WebUtilsProcesarReporte where WebUtilsReporteID = @WebUtilsReporteID " +
						" and ( (@Dia is null and Dia is null) or Dia = @Dia) " +
						" and ( (@Mes is null and Mes is null) or Mes = @Mes) " +
						" and ( (@Año is null and Año is null) or Año = @Año) " +
						" and ( (@UserId is null and UserId is null) or UserId = @UserId) " +
						" and ( (@CuitOrganizacion is null and CuitOrganizacion is null) or CuitOrganizacion = @CuitOrganizacion) " +
						" and ( (@CuitDespachante is null and CuitDespachante is null) or CuitDespachante = @CuitDespachante) " +
						" and ( (@CuitImpoExpo is null and CuitImpoExpo is null) or CuitImpoExpo = @CuitImpoExpo) " +
						" and FechaInicioProcesamiento is null ",
						new
						{
							WebUtilsReporteID = Procesar.WebUtilsReporteID,
							Dia = Procesar.Dia,
							Mes = Procesar.Mes,
							Año = Procesar.Año,
							UserId = Procesar.UserId,
							CuitOrganizacion = Procesar.CuitOrganizacion,
							CuitDespachante = Procesar.CuitDespachante,
							CuitImpoExpo = Procesar.CuitImpoExpo
						}).FirstOrDefault();

					// A duplicate that has not started makes this call a no-op; the report's
					// Procesar flag is left untouched too.
					if (ProcesarYaExiste == null)
					{
						SqlUtils.Insertar(Procesar, SesionUtilidades.ConnectionStringPrincipal);
						// The flag is raised only when the report has never run, or when its last
						// run has a finish time. While a run is under way (start set, finish
						// null), the request is queued but the report row is not modified.
						if (Reporte.FechaInicioUltimoProcesamiento == null || Reporte.FechaFinUltimoProcesamiento != null)
						{
							Reporte.Procesar = true;
							SqlUtils.Modificar(Reporte, SesionUtilidades.ConnectionStringPrincipal);
						}
					}
				}
			}
		}

		/// <summary>
		/// A request counts as pending until FechaFinProcesamiento is written. A run that threw
		/// after it started therefore stays in this list and is picked up again.
		/// </summary>
		public static List<WebUtilsProcesarReporte> ObtenerProcesamientosPendientes()
		{
			using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
			{
				return Conn.Query<WebUtilsProcesarReporte>("Select * from WebUtilsProcesarReporte where FechaFinProcesamiento is null").ToList();
			}
		}

		/// <summary>
		/// Handles each pending request in order. It stamps the start times, clears the old rows,
		/// runs the stored procedure and then stamps the finish times. If the stored procedure
		/// throws, the loop stops there: the report keeps a start time with no finish and the
		/// request stays pending, so the next call retries it.
		/// </summary>
		public static void ProcesarPendientes()
		{
			using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
			{
				// The pending list comes from a separate connection opened inside
				// ObtenerProcesamientosPendientes and is read in full before any request is
				// touched.
				var ProcesosPendientes = ObtenerProcesamientosPendientes();
				foreach (var Procesamiento in ProcesosPendientes)
				{
					var Reporte = Conn.Query<WebUtilsReporte>("Select * from WebUtilsReporte where ID = @WebUtilsReporteID", new { WebUtilsReporteID = Procesamiento.WebUtilsReporteID }).FirstOrDefault();

					LogsUtils.Loguear("Procesando reporte: " + Reporte.Nombre + ". ProcesamientoID: " + Procesamiento.ID, TipoLogEnum.None);
					// Clearing the finish time marks the report as busy. Procesar checks this
					// state and will not raise the Procesar flag until the run finishes.
					Reporte.FechaInicioUltimoProcesamiento = DateTime.Now;
					Reporte.FechaFinUltimoProcesamiento = null;
					SqlUtils.Modificar(Reporte, SesionUtilidades.ConnectionStringPrincipal);

					Procesamiento.FechaInicioProcesamiento = DateTime.Now;
					SqlUtils.Modificar(Procesamiento, SesionUtilidades.ConnectionStringPrincipal);

					// Runs before the stored procedure so that the procedure's inserts replace the
					// previous rows for this scope instead of adding to them.
					LimpiarDatosProcesados(Procesamiento);

					// The "@" prefixes are C# verbatim identifiers, so the property names, and the
					// stored procedure parameter names Dapper derives from them, are just
					// WebUtilsReporteID, UserId and so on. The procedure name comes from the
					// report row.
					Conn.Query(Reporte.StoredProcedure, new
					{
						@WebUtilsReporteID = Procesamiento.WebUtilsReporteID,
						@UserId = Procesamiento.UserId,
						@Dia = Procesamiento.Dia,
						@Mes = Procesamiento.Mes,
						@Año = Procesamiento.Año,
						@CuitOrganizacion = Procesamiento.CuitOrganizacion,
						@CuitDespachante = Procesamiento.CuitDespachante,
						@CuitImpoExpo = Procesamiento.CuitImpoExpo
					}, commandType: System.Data.CommandType.StoredProcedure);

					// Finish times are written only after the procedure returns, so a failed run
					// leaves them null.
					Reporte.FechaFinUltimoProcesamiento = DateTime.Now;
					SqlUtils.Modificar(Reporte, SesionUtilidades.ConnectionStringPrincipal);

					Procesamiento.FechaFinProcesamiento = DateTime.Now;
					SqlUtils.Modificar(Procesamiento, SesionUtilidades.ConnectionStringPrincipal);
					LogsUtils.Loguear("Reporte procesado: " + Reporte.Nombre + ". ProcesamientoID: " + Procesamiento.ID, TipoLogEnum.None);
				}
			}
		}

		/// <summary>
		/// Chooses the table to clear from which of Dia, Mes and Año are set. None set clears the
		/// total table, all three the day table, Mes with Año the month table, and Año alone the
		/// year table. Any other combination, such as Dia set with Mes null, deletes nothing.
		/// </summary>
		public static void LimpiarDatosProcesados(WebUtilsProcesarReporte Procesamiento)
		{
			using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
			{
				// UserId must match exactly, with null matching only null. The CUIT filters work
				// as wildcards: a null CUIT in the request deletes rows with any value in that
				// column. For example, Año = 2020 with CuitOrganizacion null clears every
				// year-2020 row of the report for that UserId, whatever their organization.
				// Procesar's duplicate check treats null differently, matching null only to null.
				var CondicionesBase = "WebUtilsReporteID = @WebUtilsReporteID " +
									  "and ( (@UserId is null and UserId is null) or UserId = @UserId) " +
									  "and (@CuitOrganizacion is null or CuitOrganizacion = @CuitOrganizacion) " +
									  "and (@CuitDespachante is null or CuitDespachante = @CuitDespachante) " +
									  "and (@CuitImpoExpo is null or CuitImpoExpo = @CuitImpoExpo)";

				// Applies only to requests with no period at all; these own the rows in
				// WebUtilsElementoReporte.
				if (Procesamiento.Dia == null && Procesamiento.Mes == null && Procesamiento.Año == null)
				{
					Conn.Query("Delete from WebUtilsElementoReporte where " + CondicionesBase, new
					{
						@WebUtilsReporteID = Procesamiento.WebUtilsReporteID,
						@UserId = Procesamiento.UserId,
						@CuitOrganizacion = Procesamiento.CuitOrganizacion,
						@CuitDespachante = Procesamiento.CuitDespachante,
						@CuitImpoExpo = Procesamiento.CuitImpoExpo
					});
				}

				// Applies only when the request names a full day; these rows live in the day
				// table.
				if (Procesamiento.Dia != null && Procesamiento.Mes != null && Procesamiento.Año != null)
				{
					Conn.Query("Delete from WebUtilsElementoReporteDia where Dia = @Dia and Mes = @Mes and Año = @Año and " + CondicionesBase, new
					{
						@WebUtilsReporteID = Procesamiento.WebUtilsReporteID,
						@Dia = Procesamiento.Dia,
						@Mes = Procesamiento.Mes,
						@Año = Procesamiento.Año,
						@UserId = Procesamiento.UserId,
						@CuitOrganizacion = Procesamiento.CuitOrganizacion,
						@CuitDespachante = Procesamiento.CuitDespachante,
						@CuitImpoExpo = Procesamiento.CuitImpoExpo
					});
				}

				// Mes and Año set with Dia null marks a month-level request.
				if (Procesamiento.Dia == null && Procesamiento.Mes != null && Procesamiento.Año != null)
				{
					Conn.Query("Delete from WebUtilsElementoReporteMes where Mes = @Mes and Año = @Año and " + CondicionesBase, new
					{
						@WebUtilsReporteID = Procesamiento.WebUtilsReporteID,
						@Mes = Procesamiento.Mes,
						@Año = Procesamiento.Año,
						@UserId = Procesamiento.UserId,
						@CuitOrganizacion = Procesamiento.CuitOrganizacion,
						@CuitDespachante = Procesamiento.CuitDespachante,
						@CuitImpoExpo = Procesamiento.CuitImpoExpo
					});
				}

				// Año alone marks a year-level request.
				if (Procesamiento.Dia == null && Procesamiento.Mes == null && Procesamiento.Año != null)
				{
					Conn.Query("Delete from WebUtilsElementoReporteAño where Año = @Año and " + CondicionesBase, new
					{
						@WebUtilsReporteID = Procesamiento.WebUtilsReporteID,
						@Año = Procesamiento.Año,
						@UserId = Procesamiento.UserId,
						@CuitOrganizacion = Procesamiento.CuitOrganizacion,
						@CuitDespachante = Procesamiento.CuitDespachante,
						@CuitImpoExpo = Procesamiento.CuitImpoExpo
					});
				}
			}
		}

		/// <summary>
		/// For each report with Burbujear = 1, rebuilds the higher tables from the lower ones in
		/// three stages: day to month, month to year, year to total. Each stage sums Cantidad per
		/// key. The stage runs only for keys that have at least one row with FechaFinBurbujeo null,
		/// and it replaces the target row for each of those keys.
		/// </summary>
		public static void Burbujear()
		{
			using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
			{
				var Reportes = Conn.Query<WebUtilsReporte>("Select * from WebUtilsReporte where Burbujear = 1").ToList();
				foreach (var item in Reportes)
				{
					// All key columns, Nombre and the type ID included, match null to null. That
					// makes this grouping key the same as the "group by" columns of the queries
					// below.
					var CondicionesBase = "( (@UserId is null and UserId is null) or UserId = @UserId) " +
										  "and ( (@CuitOrganizacion is null and CuitOrganizacion is null) or CuitOrganizacion = @CuitOrganizacion) " +
										  "and ( (@CuitDespachante is null and CuitDespachante is null) or CuitDespachante = @CuitDespachante) " +
										  "and ( (@CuitImpoExpo is null and CuitImpoExpo is null) or CuitImpoExpo = @CuitImpoExpo) " +
										  "and ( (@Nombre is null and Nombre is null) or Nombre = @Nombre) " +
										  "and ( (@WebUtilsTipoElementoReporteID is null and WebUtilsTipoElementoReporteID is null) or WebUtilsTipoElementoReporteID = @WebUtilsTipoElementoReporteID) " +
										  "and WebUtilsReporteID = @WebUtilsReporteID";

					// condiciones1 is used by the day-to-month stage, condiciones2 by
					// month-to-year and condiciones3 by year-to-total. The same text filters both
					// the source table (updates) and the target table (deletes).
					var condiciones1 = "where Mes = @Mes and Año = @Año and " + CondicionesBase;
					var condiciones2 = "where Año = @Año and " + CondicionesBase;
					var condiciones3 = "where " + CondicionesBase;

					// Finds the months, per key, that have at least one day row not yet rolled up.
					var Loop1 = Conn.Query<WebUtilsElementoReporteMes>("Select Mes,Año,UserId,CuitOrganizacion,CuitDespachante,CuitImpoExpo,Nombre, WebUtilsTipoElementoReporteID,WebUtilsReporteID, sum(Cantidad) as Cantidad from WebUtilsElementoReporteDia " +
						" where FechaFinBurbujeo is null and WebUtilsReporteID = @ReporteID " +
						" group by Mes, Año, UserId, CuitOrganizacion, CuitDespachante, CuitImpoExpo, Nombre, WebUtilsTipoElementoReporteID,WebUtilsReporteID", new { @ReporteID = item.ID }).ToList();


					// Re-opens every day row of those months, including rows rolled up before, so
					// the next query sums the whole month. For example: days 1 and 2 of March are
					// done with Cantidad 5 and 3, giving a month row of 8, and day 3 arrives with
					// 4. The first query sums 4; after this reset the second query sums 12.
					foreach (var item2 in Loop1)
					{
						Conn.Query("Update WebUtilsElementoReporteDia set FechaFinBurbujeo = null " + condiciones1,
							new
							{
								@Mes = item2.Mes,
								@Año = item2.Año,
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item2.WebUtilsReporteID
							});
					}

					// The same query again, now returning full-month sums because of the reset
					// above.
					Loop1 = Conn.Query<WebUtilsElementoReporteMes>("Select Mes,Año,UserId,CuitOrganizacion,CuitDespachante,CuitImpoExpo,Nombre, WebUtilsTipoElementoReporteID,WebUtilsReporteID, sum(Cantidad) as Cantidad from WebUtilsElementoReporteDia " +
						" where FechaFinBurbujeo is null and WebUtilsReporteID = @ReporteID " +
						" group by Mes, Año, UserId, CuitOrganizacion, CuitDespachante, CuitImpoExpo, Nombre, WebUtilsTipoElementoReporteID,WebUtilsReporteID", new { @ReporteID = item.ID }).ToList();
					if (Loop1.Count > 0)
					{
						foreach (var item2 in Loop1)
						{
							// Stamps the report ID on the row before it is inserted.
							item2.WebUtilsReporteID = item.ID;

							// Marks the day rows of this group as being rolled up. getdate() uses
							// the database server's clock.
							Conn.Query("Update WebUtilsElementoReporteDia set FechaInicioBurbujeo = getdate() " + condiciones1, new
							{
								@Mes = item2.Mes,
								@Año = item2.Año,
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item.ID
							});

							// Removes the existing month row for this key so the insert below
							// replaces it. Without this delete, every run would add another row.
							Conn.Query("Delete from WebUtilsElementoReporteMes " + condiciones1, new
							{
								@Mes = item2.Mes,
								@Año = item2.Año,
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item.ID
							});

							// Writes the summed month row built from the group values.
							SqlUtils.Insertar(item2, SesionUtilidades.ConnectionStringPrincipal);

							// Closing the day rows comes last. If anything above throws, they keep
							// FechaFinBurbujeo null and the next run rebuilds that month.
							Conn.Query("Update WebUtilsElementoReporteDia set FechaFinBurbujeo = getdate() " + condiciones1, new
							{
								@Mes = item2.Mes,
								@Año = item2.Año,
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item.ID
							});
						}
					}


					// Month-to-year stage, grouped on the same key without Mes. Month rows feed it
					// only while their FechaFinBurbujeo is null; for month rows written by the
					// first stage, that depends on the value they were inserted with.
					var query2 = "Select Año,UserId,CuitOrganizacion,CuitDespachante,CuitImpoExpo,Nombre, WebUtilsTipoElementoReporteID,WebUtilsReporteID, sum(Cantidad) as Cantidad from WebUtilsElementoReporteMes " +
						" where FechaFinBurbujeo is null and WebUtilsReporteID = @ReporteID " +
						" group by Año, UserId, CuitOrganizacion, CuitDespachante, CuitImpoExpo, Nombre, WebUtilsTipoElementoReporteID,WebUtilsReporteID";
					var Loop2 = Conn.Query<WebUtilsElementoReporteAño>(query2, new { @ReporteID = item.ID }).ToList();
					foreach (var item2 in Loop2)
					{
						// Re-opens all month rows of each affected year, the same way the day
						// stage does, so the year sum covers every month.
						Conn.Query("Update WebUtilsElementoReporteMes set FechaFinBurbujeo = null " + condiciones2,
													new
													{
														@Año = item2.Año,
														@UserId = item2.UserId,
														@CuitOrganizacion = item2.CuitOrganizacion,
														@CuitDespachante = item2.CuitDespachante,
														@CuitImpoExpo = item2.CuitImpoExpo,
														@Nombre = item2.Nombre,
														@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
														@WebUtilsReporteID = item2.WebUtilsReporteID
													});
					}

					// Re-reads after the reset so each sum covers the whole year.
					Loop2 = Conn.Query<WebUtilsElementoReporteAño>(query2, new { @ReporteID = item.ID }).ToList();
					if (Loop2.Count > 0)
					{
						foreach (var item2 in Loop2)
						{
							item2.WebUtilsReporteID = item.ID;

							// Same order as the day stage: mark start, delete the old year row,
							// insert the new sum, then mark the month rows done.
							Conn.Query("Update WebUtilsElementoReporteMes set FechaInicioBurbujeo = getdate() " + condiciones2, new
							{
								@Año = item2.Año,
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item.ID
							});

							// Replaces rather than adds to the year row for this key.
							Conn.Query("Delete from WebUtilsElementoReporteAño " + condiciones2, new
							{
								@Año = item2.Año,
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item.ID
							});

							SqlUtils.Insertar(item2, SesionUtilidades.ConnectionStringPrincipal);

							// Month rows are closed last, so a failure leaves them open for the
							// next run.
							Conn.Query("Update WebUtilsElementoReporteMes set FechaFinBurbujeo = getdate() " + condiciones2, new
							{
								@Año = item2.Año,
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item.ID
							});
						}
					}

					// Year-to-total stage, grouped on the key alone, so each key ends up with one
					// total row summing all its years.
					var query3 = "Select UserId,CuitOrganizacion,CuitDespachante,CuitImpoExpo,Nombre, WebUtilsTipoElementoReporteID, sum(Cantidad) as Cantidad,WebUtilsReporteID from WebUtilsElementoReporteAño " +
						" where FechaFinBurbujeo is null and WebUtilsReporteID = @ReporteID " +
						" group by UserId, CuitOrganizacion, CuitDespachante, CuitImpoExpo, Nombre, WebUtilsTipoElementoReporteID,WebUtilsReporteID";
					var Loop3 = Conn.Query<WebUtilsElementoReporte>(query3, new { @ReporteID = item.ID }).ToList();
					foreach (var item2 in Loop3)
					{
						// Uses the WebUtilsReporteID read from the grouped row. It equals item.ID
						// because the query filtered on that report.
						Conn.Query("Update WebUtilsElementoReporteAño set FechaFinBurbujeo = null " + condiciones3,
							new
							{
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item2.WebUtilsReporteID
							});
					}

					// Re-reads so each total includes every year of the key, not only the newly
					// changed ones.
					Loop3 = Conn.Query<WebUtilsElementoReporte>(query3, new { @ReporteID = item.ID }).ToList();
					if (Loop3.Count > 0)
					{
						foreach (var item2 in Loop3)
						{
							item2.WebUtilsReporteID = item.ID;

							Conn.Query("Update WebUtilsElementoReporteAño set FechaInicioBurbujeo = getdate() " + condiciones3, new
							{
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item.ID
							});

							// Deletes the current total row for this key before the new sum is
							// inserted.
							Conn.Query("Delete from WebUtilsElementoReporte " + condiciones3, new
							{
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item.ID
							});

							// Inserts the recomputed total for this key.
							SqlUtils.Insertar(item2, SesionUtilidades.ConnectionStringPrincipal);

							// Closes the year rows last, for the same retry reason as in the
							// stages above.
							Conn.Query("Update WebUtilsElementoReporteAño set FechaFinBurbujeo = getdate() " + condiciones3, new
							{
								@UserId = item2.UserId,
								@CuitOrganizacion = item2.CuitOrganizacion,
								@CuitDespachante = item2.CuitDespachante,
								@CuitImpoExpo = item2.CuitImpoExpo,
								@Nombre = item2.Nombre,
								@WebUtilsTipoElementoReporteID = item2.WebUtilsTipoElementoReporteID,
								@WebUtilsReporteID = item.ID
							});
						}
					}
				}
			}
		}

		/// <summary>
		/// Expands each report's auto-processing range into queued requests, one per period and per
		/// row returned by the report's data stored procedure. After the loop the range is cleared
		/// and saved, so each range is expanded once. If a stored procedure call throws, the range
		/// stays set, and the next call skips periods that already have auto requests.
		/// </summary>
		public static void GenerarAutoProcesamientos()
		{
			using (var Conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
			{
				var Reportes = Conn.Query<WebUtilsReporte>("Select * from WebUtilsReporte where FechaDesdeAutoProcesamiento is not null and FechaHastaAutoProcesamiento is not null and WebUtilsNivelProcesamientoReporteID is not null").ToList();
				foreach (var Reporte in Reportes)
				{
					var FechaDesde = Reporte.FechaDesdeAutoProcesamiento.Value;
					var FechaHasta = Reporte.FechaHastaAutoProcesamiento.Value;
					// A level ID that matches none of the three enum values queues nothing, but
					// the range is still cleared below.
					if (Reporte.WebUtilsNivelProcesamientoReporteID == (int)WebUtilsNivelProcesamientoReporteEnum.Dia)
					{
						// Starts at midnight of FechaDesde and includes FechaHasta. The comparison
						// is against the full FechaHasta value, so its time of day decides whether
						// its own date is included.
						for (var date = new DateTime(FechaDesde.Year, FechaDesde.Month, FechaDesde.Day); date <= FechaHasta; date = date.AddDays(1))
						{
							// Skips a day that already has any auto request for this report,
							// whatever its UserId or CUIT.
							var Count = Conn.Query<int>("Select count(*) " +
								"from WebUtilsProcesarReporte " +
								"where WebUtilsReporteID = @WebUtilsReporteID " +
								"and AutoProcesamiento = 1 " +
								"and Dia = @Dia and  Mes = @Mes and Año = @Año",
								new { @WebUtilsReporteID = Reporte.ID, @Dia = date.Day, @Mes = date.Month, @Año = date.Year }).First();

							if (Count == 0)
							{
								// The stored procedure receives the day, month and year. Each row
								// it returns becomes one request, and zero rows queue nothing for
								// that day.
								var valores = Conn.Query<WebUtilsDatosPeriodoProcesamientoReporte>(Reporte.StoredProcedureObtenerDatosAutoProcesamiento, new
								{
									@Dia = date.Day,
									@Mes = date.Month,
									@Año = date.Year
								}, commandType: System.Data.CommandType.StoredProcedure).ToList();


								foreach (var item in valores)
								{
									var AProcesar = new WebUtilsProcesarReporte();
									AProcesar.WebUtilsReporteID = Reporte.ID;
									AProcesar.AutoProcesamiento = true;
									AProcesar.Dia = date.Day;
									AProcesar.Mes = date.Month;
									AProcesar.Año = date.Year;
									AProcesar.UserId = item.UserId;
									AProcesar.CuitOrganizacion = item.CuitOrganizacion;
									AProcesar.CuitDespachante = item.CuitDespachante;
									AProcesar.CuitImpoExpo = item.CuitImpoExpo;
									// Inserted directly rather than through Procesar, so there is
									// no duplicate check against manual requests and the report's
									// Procesar flag is not raised.
									SqlUtils.Insertar(AProcesar, SesionUtilidades.ConnectionStringPrincipal);
								}
							}

						}
					}
					else if (Reporte.WebUtilsNivelProcesamientoReporteID == (int)WebUtilsNivelProcesamientoReporteEnum.Mes)
					{
						// Walks first-of-month values. For example, FechaDesde in mid-March and
						// FechaHasta on the tenth of May give March, April and May, since the
						// first of May is not later than FechaHasta.
						for (var date = new DateTime(FechaDesde.Year, FechaDesde.Month, 1); date <= FechaHasta; date = date.AddMonths(1))
						{
							// This check does not filter on Dia, so any auto request in that
							// month, day-level ones included, marks the month as already queued.
							var Count = Conn.Query<int>("Select count(*) " +
								"from WebUtilsProcesarReporte " +
								"where WebUtilsReporteID = @WebUtilsReporteID " +
								"and AutoProcesamiento = 1 " +
								"and  Mes = @Mes and Año = @Año",
								new { @WebUtilsReporteID = Reporte.ID, @Mes = date.Month, @Año = date.Year }).First();

							if (Count == 0)
							{
								// Only Mes and Año are passed to the stored procedure at this
								// level.
								var valores = Conn.Query<WebUtilsDatosPeriodoProcesamientoReporte>(Reporte.StoredProcedureObtenerDatosAutoProcesamiento, new
								{
									@Mes = date.Month,
									@Año = date.Year
								}, commandType: System.Data.CommandType.StoredProcedure).ToList();


								foreach (var item in valores)
								{
									// Dia stays unset, which is what makes LimpiarDatosProcesados
									// treat these as month-level requests.
									var AProcesar = new WebUtilsProcesarReporte();
									AProcesar.WebUtilsReporteID = Reporte.ID;
									AProcesar.AutoProcesamiento = true;
									AProcesar.Mes = date.Month;
									AProcesar.Año = date.Year;
									AProcesar.UserId = item.UserId;
									AProcesar.CuitOrganizacion = item.CuitOrganizacion;
									AProcesar.CuitDespachante = item.CuitDespachante;
									AProcesar.CuitImpoExpo = item.CuitImpoExpo;
									SqlUtils.Insertar(AProcesar, SesionUtilidades.ConnectionStringPrincipal);
								}
							}
						}
					}
					else if (Reporte.WebUtilsNivelProcesamientoReporteID == (int)WebUtilsNivelProcesamientoReporteEnum.Año)
					{
						// Walks the first of January of each year from FechaDesde's year through
						// FechaHasta's year.
						for (var date = new DateTime(FechaDesde.Year, 1, 1); date <= FechaHasta; date = date.AddYears(1))
						{
							// Any auto request with this Año, at any level, counts as the year
							// being queued.
							var Count = Conn.Query<int>("Select count(*) " +
								"from WebUtilsProcesarReporte " +
								"where WebUtilsReporteID = @WebUtilsReporteID " +
								"and AutoProcesamiento = 1 " +
								"and Año = @Año",
								new { @WebUtilsReporteID = Reporte.ID, @Año = date.Year }).First();

							if (Count == 0)
							{
								var valores = Conn.Query<WebUtilsDatosPeriodoProcesamientoReporte>(Reporte.StoredProcedureObtenerDatosAutoProcesamiento, new
								{
									@Año = date.Year
								}, commandType: System.Data.CommandType.StoredProcedure).ToList();


								foreach (var item in valores)
								{
									// Only Año is set, so these requests clear and fill the year
									// table.
									var AProcesar = new WebUtilsProcesarReporte();
									AProcesar.WebUtilsReporteID = Reporte.ID;
									AProcesar.AutoProcesamiento = true;
									AProcesar.Año = date.Year;
									AProcesar.UserId = item.UserId;
									AProcesar.CuitOrganizacion = item.CuitOrganizacion;
									AProcesar.CuitDespachante = item.CuitDespachante;
									AProcesar.CuitImpoExpo = item.CuitImpoExpo;
									SqlUtils.Insertar(AProcesar, SesionUtilidades.ConnectionStringPrincipal);
								}
							}
						}
					}

					// Clearing both dates removes the report from the next call's query, which
					// ends automatic expansion until a new range is set.
					Reporte.FechaDesdeAutoProcesamiento = null;
					Reporte.FechaHastaAutoProcesamiento = null;
					SqlUtils.Modificar(Reporte, SesionUtilidades.ConnectionStringPrincipal);

				}
			}
		}
	}
}
