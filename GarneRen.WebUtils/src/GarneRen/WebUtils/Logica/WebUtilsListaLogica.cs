/*
 * Loads one page of list rows by calling a stored procedure through Dapper and turning each row
 * into an object of the list's configured type. ObtenerParametrosFilas gathers the parameters and
 * hands them to ObtenerFilas. ObtenerFilas keeps those the procedure declares, times the call,
 * records the search, and fills Objetos and the record counts; on failure it records the search
 * with the error if not yet recorded and rethrows.
 */
using GarneRen.General;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.General.Entidades.WebUtils.Lista;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Utils;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;

namespace GarneRen.WebUtils.Logica
{
    public static class WebUtilsListaLogica
	{
        public static ParametrosVistaParcialLista_Filas ObtenerParametrosFilas(WebUtilsListaParametrosSeleccionarStore Parametros, ParametrosVistaParcialLista_Filas ParametrosFilas)
        {
            ParametrosFilas.BusquedaAplicada = Parametros.BusquedaAplicada;
            ParametrosFilas.TipoBusquedaCarpeta = Parametros.TipoBusquedaCarpeta;

            // With no page given, the request's Pagina becomes 1, which the Pagina parameter below
            // then sends; PaginaActual keeps its previous value.
            if (Parametros.Pagina.HasValue)
                ParametrosFilas.ParametrosLista.PaginaActual = Parametros.Pagina.Value;
            else
                Parametros.Pagina = 1;

            List<WebUtilsParametroStoredProcedure> ListaPagina = new List<WebUtilsParametroStoredProcedure>();
            ListaPagina.Add(new WebUtilsParametroStoredProcedure() { Nombre = "WebUtilsBusquedaAplicada", Valor = ParametrosFilas.BusquedaAplicada });
            // The folder search type is sent only when a search is applied; otherwise 0 is sent.
            ListaPagina.Add(new WebUtilsParametroStoredProcedure() { Nombre = "WebUtilsConfiguracion_TipoBusquedaCarpeta", Valor = (ParametrosFilas.BusquedaAplicada == true) ? ParametrosFilas.TipoBusquedaCarpeta : 0 });

            // With a null or 0 page size, neither CantidadPorPagina nor Pagina reaches the
            // procedure.
            if (ParametrosFilas.ParametrosLista.CantidadResultadosPorPagina != null && ParametrosFilas.ParametrosLista.CantidadResultadosPorPagina != 0)
            {
                ListaPagina.Add(new WebUtilsParametroStoredProcedure() { Nombre = "CantidadPorPagina", Valor = ParametrosFilas.ParametrosLista.CantidadResultadosPorPagina });
                ListaPagina.Add(new WebUtilsParametroStoredProcedure() { Nombre = "Pagina", Valor = Parametros.Pagina });
            }

            // Turns true if any search value is rejected; the remaining values are still
            // processed.
            ParametrosFilas.SqlInjection = false;
            if (Parametros.ParametrosStoreBusqueda != null)
            {
                foreach (WebUtilsParametroStoredProcedure Par in Parametros.ParametrosStoreBusqueda)
                {
                    try
                    {
                        // A value passes when it is null, when validation is off, or when
                        // validation is on and EsSQLInjection finds nothing; && binds tighter than
                        // ||, so the last two tests form one case. Rejected values are logged and
                        // left out of the query.
                        if (Par.Valor == null || ParametrosFilas.ParametrosLista.ValidarSqlInjection == false || ParametrosFilas.ParametrosLista.ValidarSqlInjection == true && SeguridadUtils.EsSQLInjection(Par.Valor.ToString()) == false)
                        {
                            ListaPagina.Add(Par);
                        }
                        else
                        {
                            ParametrosFilas.SqlInjection = true;
                            LogsUtils.Loguear("SQL Injection: " + Par.Valor.ToString(), General.Entidades.WebService.Enums.TipoLogEnum.Excepcion, null);
                        }
                    }
                    catch (Exception)
                    {                        
                    }
                }
            }

            // These are appended after the request's parameters; a repeated name makes the
            // ExpandoObject Add in ObtenerFilas throw.
            if (ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Parametros != null)
                ListaPagina.AddRange(ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Parametros);

            return ObtenerFilas(ParametrosFilas, ListaPagina, Parametros.Primero, Parametros.WebApi, Parametros.UserId, Parametros.OrigenID);
        }

		public static ParametrosVistaParcialLista_Filas ObtenerFilas(ParametrosVistaParcialLista_Filas ParametrosFilas, List<WebUtilsParametroStoredProcedure> ParametrosStore, bool Primero, bool WebApi, int UserId, int? OrigenID)
		{
            WebUtilsListaBusqueda Busqueda = new WebUtilsListaBusqueda();
            Busqueda.NombreLista = ParametrosFilas.ParametrosLista.ID;

            // Outside the Web API, the user comes from the session and stays unset if nobody is
            // logged in.
            if (WebApi == false)
            {
                if (WebUtilsSession.UsuarioLogueado != null)
                {
                    Busqueda.UserId = WebUtilsSession.UsuarioLogueado.UserId;
                }
            }
            else
            {
                Busqueda.UserId = UserId;
            }
            
            Busqueda.OrigenID = OrigenID;

            // Lets the catch block skip recording the search again when a failure happens after it
            // was recorded.
            bool YaRegistro = false;
            try
            {
                using (IDbConnection Db = new SqlConnection(ParametrosFilas.ParametrosLista.Enlace.ConnectionString))
				{

					// Parameters the procedure does not declare are dropped silently; with none,
					// objProc stays null and the procedure gets no arguments.
					object objProc = null;
					if (ParametrosStore != null && ParametrosStore.Count > 0)
					{
						objProc = new ExpandoObject();
						foreach (WebUtilsParametroStoredProcedure Par in ParametrosStore)
						{
							if (SqlUtils.ExisteParametroStoredProcedure(ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Nombre, Par.Nombre, ParametrosFilas.ParametrosLista.Enlace.ConnectionString))
							{
								((IDictionary<string, object>)objProc).Add(Par.Nombre, Par.Valor);
							}
						}
					}

					Busqueda.FechaInicio = DateTime.Now;
					Busqueda.Parametros = objProc.ConvertirObjetoJson();

					List<dynamic> ListaFilas = Db.Query<dynamic>(ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Nombre, objProc, commandType: CommandType.StoredProcedure).ToList();

					Busqueda.FechaFin = DateTime.Now;
					// Seconds between the two DateTime.Now readings, covering parameter
					// serialization and the query.
					Busqueda.TiempoSegundos = (Busqueda.FechaFin.Value - Busqueda.FechaInicio).TotalSeconds;
					ListaUtils.RegistrarBusqueda(Busqueda);
					YaRegistro = true;

					// Cleared only after the query succeeds, so a failed query leaves the previous
					// rows in place.
					ParametrosFilas.ParametrosLista.Objetos.Clear();

					// The first row's column names serve as the key set for every row.
					IDictionary<string, object> Resultado = ListaFilas.FirstOrDefault() as IDictionary<string, object>;
					if (ListaFilas.Count > 0)
					{
						foreach (object Fila in ListaFilas)
						{
							object FilaObject = Activator.CreateInstance(ParametrosFilas.ParametrosLista.TipoObjeto);

							IDictionary<string, object> Encontrada = (Fila as IDictionary<string, object>);
							foreach (string Key in Resultado.Keys)
							{
								try
								{
									// The count column, matched in any case, sets both counts
									// instead of a property; it is read on every row, so the last
									// row's value is kept.
									if (Key.ToUpper() == "CANTIDADREGISTROS")
									{
										if (Primero)
										{
											ParametrosFilas.ParametrosLista.CantidadRegistros = int.Parse(Encontrada[Key].ToString());
											ParametrosFilas.ParametrosLista.CantidadRegistrosBusqueda = int.Parse(Encontrada[Key].ToString());
										}
										else
										{
											ParametrosFilas.ParametrosLista.CantidadRegistros = int.Parse(Encontrada[Key].ToString());
											ParametrosFilas.ParametrosLista.CantidadRegistrosBusqueda = int.Parse(Encontrada[Key].ToString());
										}    
									}
									else
									{
										// A column that fails to assign is logged and skipped, so
										// the rest of the row still loads.
										ObjetoUtils.AsignarValorPropiedad(Key, Encontrada[Key], FilaObject);
									}
								}
								catch (Exception ex)
								{
									LogsUtils.Loguear(ex.Message, General.Entidades.WebService.Enums.TipoLogEnum.Excepcion, ex.ToString());
								}
							}

							ObjetoUtils.EjecutarMetodo(FilaObject, "ProcesarDatosFila");
							ParametrosFilas.ParametrosLista.Objetos.Add(FilaObject);
						}
					}
					else
					{
						// With no rows, the first load zeroes both counts; later loads zero only
						// the search count and keep the total.
						if (Primero == true)
						{
							ParametrosFilas.ParametrosLista.CantidadRegistros = 0;
							ParametrosFilas.ParametrosLista.CantidadRegistrosBusqueda = 0;
						}
						else
						{
							ParametrosFilas.ParametrosLista.CantidadRegistrosBusqueda = 0;
						}
					}
				}

                return ParametrosFilas;

            }
            catch (Exception Ex)
            {
                if (YaRegistro == false)
                {
                    Busqueda.Error = Ex.ToString();
                    ListaUtils.RegistrarBusqueda(Busqueda);
                }

                LogsUtils.Loguear(Excepcion: Ex);
                throw;
            }
        }
	}
}
