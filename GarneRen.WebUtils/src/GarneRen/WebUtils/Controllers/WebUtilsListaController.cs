/*
 * Serves the AJAX actions of a list widget whose state object is kept in Session under
 * "WebUtilsLista_" + ID + "_Filas"; every action reads that object and mutates it in place. Reload
 * actions go through ObtenerParametrosFilas_Store or ObtenerParametrosFilas_Tabla, which collect
 * named parameters. ObtenerParametrosFilas then adds the paging and search flags, and ObtenerFilas
 * runs either the stored procedure or the SQL text from ObtenerQueryTabla with Dapper, maps each
 * row onto the list's TipoObjeto and logs the search. The Excel export builds its own parameter
 * list and feeds the loaded rows into a one-sheet workbook. The remaining actions either edit the
 * rows held in session or write to the list's table by its identifier properties; the list state
 * must already be in session before any of them is called.
 */
using GarneRen.General;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.General.Entidades.Enums.WebUtils;
using GarneRen.General.Entidades.Excel;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Objeto;
using GarneRen.General.Entidades.SQL;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.General.Entidades.WebUtils.Lista;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Lista;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Entidades.Parametros.Lista;
using GarneRen.WebUtils.Models;
using GarneRen.WebUtils.Utils;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsListaController : WebUtilsBaseUtilidadesController
    {
        public string ObtenerQueryTabla(ParametrosVistaParcialLista_Filas ParametrosFilas, WebUtilsListaParametrosSeleccionarStore Parametros, bool Paginada = true)
        {
            string Query = "";
            string NombreIdentificador = "";
            // If several properties are marked EsIdentificador, the last one found wins; the order
            // by clause below uses that name.
            foreach (InformacionPropiedad_WebUtilsListaAtributo InformacionPropiedad in ParametrosFilas.PropiedadesListaAtributo)
            {
                if (InformacionPropiedad.ListaAtributo.EsIdentificador)
                {
                    NombreIdentificador = InformacionPropiedad.InformacionPropiedad.Nombre;
                }
            }
            // Count(*) over () is evaluated before OFFSET/FETCH, so every returned row carries the
            // total number of matching rows in CantidadRegistros, and ObtenerFilas can read the
            // full count from any page.
            Query += "Select *,Count(*) over () as CantidadRegistros from " + ParametrosFilas.ParametrosLista.Enlace.Tabla;

            string Busqueda = "";

            // The search clause is built only when the request says a search is applied and at
            // least one search parameter came with it.
            if (Parametros.BusquedaAplicada == true && Parametros.ParametrosStoreBusqueda != null && Parametros.ParametrosStoreBusqueda.Count > 0)
            {
                bool PrimeraBusquedaGeneral = true;

                // A parameter named BusquedaGeneral with a value switches to free-text mode: that
                // one value is matched with like against every Filtro property that is not int or
                // bool, and the matches are joined with or. For filterable Nombre and Email with
                // value "ab" this gives " ( Nombre like '%ab%' )  or  ( Email like '%ab%' ) ".
                // Without it, each non-null parameter is matched against its own column and the
                // matches are joined with and.
                var ParametroStoreBusqueda = Parametros.ParametrosStoreBusqueda.Where(P => P.Nombre == "BusquedaGeneral").FirstOrDefault();

                if (ParametroStoreBusqueda != null && ParametroStoreBusqueda.Valor != null)
                {
                    foreach (InformacionPropiedad_WebUtilsListaAtributo InformacionPropiedad in ParametrosFilas.PropiedadesListaAtributo)
                    {
                        Type TipoPropiedad = InformacionPropiedad.InformacionPropiedad.Tipo;
                        if (InformacionPropiedad.ListaAtributo.Filtro && TipoPropiedad != typeof(int) && TipoPropiedad != typeof(int?) && TipoPropiedad != typeof(bool) && TipoPropiedad != typeof(bool?))
                        {
                            // The first-term flag keeps a leading " or " out of the clause; the
                            // and-branch below uses the same pattern.
                            if (PrimeraBusquedaGeneral == false)
                            {
                                Busqueda += " or ";
                            }
                            else
                            {
                                PrimeraBusquedaGeneral = false;
                            }
                            Busqueda += " ( ";
                            // TextoSql doubles single quotes, so a value such as O'Neil becomes
                            // O''Neil and stays inside the literal.
                            Busqueda += InformacionPropiedad.InformacionPropiedad.Nombre + " like '%" + TextoSql(ParametroStoreBusqueda.Valor) + "%'";
                            Busqueda += " ) ";
                        }
                    }
                }
                else
                {
                    foreach (WebUtilsParametroStoredProcedure Parametro in Parametros.ParametrosStoreBusqueda)
                    {
                        if (Parametro.Valor != null)
                        {
                            // Each search parameter name must equal a property name of the list,
                            // because the matched property's Tipo is read below without a null
                            // check.
                            InformacionPropiedad_WebUtilsListaAtributo InformacionPropiedad = ParametrosFilas.PropiedadesListaAtributo.Where(P => P.InformacionPropiedad.Nombre == Parametro.Nombre).FirstOrDefault();
                            if (PrimeraBusquedaGeneral == false)
                            {
                                Busqueda += " and ";
                            }
                            else
                            {
                                PrimeraBusquedaGeneral = false;
                            }
                            Busqueda += " ( ";
                            // Only plain int uses equality, parsed and re-emitted, so a
                            // non-numeric value makes int.Parse throw. Other types, int? included,
                            // fall through to the like branch unless they are DateTime.
                            if (InformacionPropiedad.InformacionPropiedad.Tipo == typeof(int))
                            {
                                Busqueda += Parametro.Nombre + " = " + int.Parse(Parametro.Valor.ToString()).ToString();
                            }
                            else if (InformacionPropiedad.InformacionPropiedad.Tipo == typeof(DateTime))
                            {
                                // DateTime columns are compared on their date part only. The
                                // value's text goes inside quotes as given, so SQL Server must be
                                // able to read it as a date.
                                Busqueda += " cast(" + Parametro.Nombre + " as date) = '" + TextoSql(Parametro.Valor) + "'";
                            }
                            else
                            {
                                Busqueda += Parametro.Nombre + " like '%" + TextoSql(Parametro.Valor) + "%'";
                            }
                            Busqueda += " ) ";
                        }
                    }
                }
            }

            if (Busqueda != "")
            {
                // Wrapping the whole search in parentheses keeps an or-joined general search
                // grouped before it is and-ed with the fixed query parameters.
                Busqueda = "(" + Busqueda + ") ";
            }

            // The link's fixed ParametrosQuery apply whether or not a search is active. They are
            // joined with and, and a parameter with no matching property name is skipped.
            if (ParametrosFilas.ParametrosLista.Enlace.ParametrosQuery.Count > 0)
            {
                string BusquedaQueryParametros = "";
                bool PrimeraParametro = true;
                bool ParametrosAgregados = false;
                foreach (WebUtilsParametro_Query_Store Parametro in ParametrosFilas.ParametrosLista.Enlace.ParametrosQuery)
                {
                    InformacionPropiedad InformacionPropiedad = ParametrosFilas.Propiedades.Where(P => P.Nombre == Parametro.Nombre).FirstOrDefault();
                    if (InformacionPropiedad != null)
                    {
                        if (PrimeraParametro == false)
                        {
                            BusquedaQueryParametros += " and ";
                        }
                        else
                        {
                            PrimeraParametro = false;
                        }

                        string Comparador = " = ";
                        if (Parametro.TipoComparacionSql == TipoComparacionSqlEnum.NotLike)
                        {
                            Comparador = " not like ";
                            // The %-wrapped value is written back onto the configured parameter in
                            // the session state, so each later call wraps it in another pair of %
                            // signs.
                            Parametro.Valor = "%" + Parametro.Valor?.ToString() + "%";
                        }

                        // bool and int values go into the text unquoted through ToString. Every
                        // other type is quoted and escaped.
                        if (InformacionPropiedad.Tipo == typeof(bool) || InformacionPropiedad.Tipo == typeof(bool?) || InformacionPropiedad.Tipo == typeof(int) || InformacionPropiedad.Tipo == typeof(int?))
                        {
                            BusquedaQueryParametros += Parametro.Nombre + Comparador + Parametro.Valor?.ToString();
                        }
                        else
                        {
                            BusquedaQueryParametros += Parametro.Nombre + Comparador + " '" + TextoSql(Parametro.Valor) + "'";
                        }
                        ParametrosAgregados = true;
                    }
                }

                if (ParametrosAgregados == true)
                {
                    // With a search present the two parts are and-ed, giving for example "( (
                    // Nombre like '%a%' ) )  and (Activo = 1)"; with no search, only the
                    // parenthesised fixed parameters remain.
                    Busqueda = Busqueda + (Busqueda != "" ? " and " : "") + "(" + BusquedaQueryParametros + ")";
                }

            }

            if (Busqueda != "")
            {
                Query += " where " + Busqueda;
            }

            // SQL Server requires an order by for OFFSET/FETCH; the newest identifiers come first.
            Query += " order by " + NombreIdentificador + " desc ";
            if (Paginada == true)
            {
                // With Pagina 3 and CantidadPorPagina 20 this skips 40 rows and returns rows 41 to
                // 60.
                Query += " OFFSET (@Pagina-1)*@CantidadPorPagina ROWS FETCH NEXT @CantidadPorPagina ROWS ONLY";
            }
            return Query;
        }

        /// <summary>
        /// Collects the stored procedure's configured parameters first and then the request's
        /// search parameters, and passes both to the common loader. ObtenerFilas drops names the
        /// procedure does not declare. A name present in both lists is added twice to its parameter
        /// dictionary, and that throws.
        /// </summary>
        public ParametrosVistaParcialLista_Filas ObtenerParametrosFilas_Store(ParametrosVistaParcialLista_Filas ParametrosFilas, WebUtilsListaParametrosSeleccionarStore Parametros)
        {
            List<WebUtilsParametro_Query_Store> ParametrosQueryStore = new List<WebUtilsParametro_Query_Store>();

            if (ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Parametros != null)
            {
                ParametrosQueryStore.AddRange(ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Parametros.Select(P => new WebUtilsParametro_Query_Store() { Nombre = P.Nombre, Valor = P.Valor }).ToList());
            }

            if (Parametros.ParametrosStoreBusqueda != null)
            {
                ParametrosQueryStore.AddRange(Parametros.ParametrosStoreBusqueda.Select(P => new WebUtilsParametro_Query_Store() { Nombre = P.Nombre, Valor = P.Valor }).ToList());
            }

            return ObtenerParametrosFilas(ParametrosFilas, Parametros.BusquedaAplicada, Parametros.TipoBusquedaCarpeta, Parametros.Pagina, Parametros.Primero, ParametrosQueryStore, Parametros.OrigenID);
        }

        /// <summary>
        /// Table path: writes the generated SQL into Enlace.Query on the session state and starts
        /// from an empty parameter list. Search values are already inlined, so only the standard
        /// flags and paging values added by ObtenerParametrosFilas get bound.
        /// </summary>
        public ParametrosVistaParcialLista_Filas ObtenerParametrosFilas_Tabla(ParametrosVistaParcialLista_Filas ParametrosFilas, WebUtilsListaParametrosSeleccionarStore Parametros)
        {
            List<WebUtilsParametro_Query_Store> ParametrosQueryStore = new List<WebUtilsParametro_Query_Store>();

            ParametrosFilas.ParametrosLista.Enlace.Query = ObtenerQueryTabla(ParametrosFilas, Parametros);

            return ObtenerParametrosFilas(ParametrosFilas, Parametros.BusquedaAplicada, Parametros.TipoBusquedaCarpeta, Parametros.Pagina, Parametros.Primero, ParametrosQueryStore, Parametros.OrigenID);
        }

        /// <summary>
        /// Copies the search flags onto the list state, appends the standard named parameters to
        /// ParametrosQueryStore and hands off to ObtenerFilas. The same list instance is both
        /// modified and passed on.
        /// </summary>
        public ParametrosVistaParcialLista_Filas ObtenerParametrosFilas(ParametrosVistaParcialLista_Filas ParametrosFilas, bool BusquedaAplicada, int TipoBusquedaCarpeta, int? Pagina, bool Primero, List<WebUtilsParametro_Query_Store> ParametrosQueryStore, int? OrigenID)
        {
            ParametrosFilas.BusquedaAplicada = BusquedaAplicada;
            ParametrosFilas.TipoBusquedaCarpeta = TipoBusquedaCarpeta;

            // A null page leaves PaginaActual as it was and queries page 1.
            if (Pagina != null)
            {
                ParametrosFilas.ParametrosLista.PaginaActual = Pagina.Value;
            }
            else
            {
                Pagina = 1;
            }
            // These named values are added to every load. For a stored procedure, ObtenerFilas
            // binds only the ones the procedure declares.
            ParametrosQueryStore.Add(new WebUtilsParametro_Query_Store() { Nombre = "WebUtilsBusquedaAplicada", Valor = ParametrosFilas.BusquedaAplicada });

            WebUtilsParametro_Query_Store ParametroTipoBusquedaCarpeta = new WebUtilsParametro_Query_Store() { Nombre = "WebUtilsConfiguracion_TipoBusquedaCarpeta" };
            // The folder search type is sent only while a search is applied; otherwise it is
            // forced to 0.
            if (ParametrosFilas.BusquedaAplicada == true)
            {
                ParametroTipoBusquedaCarpeta.Valor = ParametrosFilas.TipoBusquedaCarpeta;
            }
            else
            {
                ParametroTipoBusquedaCarpeta.Valor = 0;
            }
            ParametrosQueryStore.Add(ParametroTipoBusquedaCarpeta);

            // Paging values are bound only when a page size is configured and is not 0.
            if (ParametrosFilas.ParametrosLista.CantidadResultadosPorPagina != null && ParametrosFilas.ParametrosLista.CantidadResultadosPorPagina != 0)
            {
                ParametrosQueryStore.Add(new WebUtilsParametro_Query_Store() { Nombre = "CantidadPorPagina", Valor = ParametrosFilas.ParametrosLista.CantidadResultadosPorPagina });
                ParametrosQueryStore.Add(new WebUtilsParametro_Query_Store() { Nombre = "Pagina", Valor = Pagina });
            }

            ParametrosFilas.SqlInjection = false;

            return ObtenerFilas(ParametrosFilas, ParametrosQueryStore, Primero, OrigenID);
        }


        /// <summary>
        /// Reloads the rows for the requested page or search and renders them. A configured load
        /// procedure takes precedence over a table name, and when neither is set the rows are left
        /// as they were. A failure is logged and the partial is still rendered from the object read
        /// out of session, so the caller gets the previous rows.
        /// </summary>
        public ActionResult SeleccionarStoredProcedure(WebUtilsListaParametrosSeleccionarStore Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ID + "_Filas"];
            try
            {
                if (ParametrosFilas != null)
                {
                    if (ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga != null)
                    {
                        ParametrosFilas = ObtenerParametrosFilas_Store(ParametrosFilas, Parametros);
                    }
                    else if (ParametrosFilas.ParametrosLista.Enlace.Tabla != null && ParametrosFilas.ParametrosLista.Enlace.Tabla.Trim() != "")
                    {
                        ParametrosFilas = ObtenerParametrosFilas_Tabla(ParametrosFilas, Parametros);
                    }
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex);
            }

            // The navigation trail is saved even when the reload failed.
            ActualizarListaSession(Parametros.ID, Parametros.Navegaciones);

            // A configured custom row view selects the personalised rows partial; both partials
            // receive the same model.
            if (ParametrosFilas.ParametrosLista.VistaParcialFilas != null && ParametrosFilas.ParametrosLista.VistaParcialFilas.Trim() != "")
            {
                return PartialView("~/Views/Shared/_Lista_Filas_Personalizadas.cshtml", ParametrosFilas);
            }
            else
            {
                return PartialView("~/Views/Shared/_Lista_Filas.cshtml", ParametrosFilas);
            }
        }

        /// <summary>
        /// Upserts the saved-list entry with this ID in the session collection. Navegaciones is
        /// overwritten on every call, even with null, and the collection is created on first use.
        /// </summary>
        public void ActualizarListaSession(string ID, List<WebUtilsListaNavegacion> Navegaciones = null)
        {
            List<WebUtilsListaGuardada> Listas = new List<WebUtilsListaGuardada>();
            if (Session[WebUtilsSession.ObtenerSessionListasGuardadas()] == null)
            {
                Session[WebUtilsSession.ObtenerSessionListasGuardadas()] = Listas;
            }
            else
            {
                Listas = (List<WebUtilsListaGuardada>)Session[WebUtilsSession.ObtenerSessionListasGuardadas()];
            }
            WebUtilsListaGuardada Lista = Listas.Where(L => L.ID == ID).FirstOrDefault();
            if (Lista != null)
            {
                Lista.Navegaciones = Navegaciones;
            }
            else
            {
                Lista = new WebUtilsListaGuardada();
                Lista.ID = ID;
                Lista.Navegaciones = Navegaciones;
                Listas.Add(Lista);
            }
            Session[WebUtilsSession.ObtenerSessionListasGuardadas()] = Listas;
        }

        /// <summary>
        /// Reloads through the stored-procedure path whatever the list's source, and returns the ID
        /// of each loaded object. The IDs cover whatever rows the load returns; when a page size is
        /// configured the paging values are sent too. On failure the error is logged and the IDs
        /// gathered so far are returned, possibly none.
        /// </summary>
        public JsonResult ObtenerIDsBusqueda(WebUtilsListaParametrosSeleccionarStore Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ID + "_Filas"];
            List<string> IDs = new List<string>();
            try
            {
                ParametrosFilas = ObtenerParametrosFilas_Store(ParametrosFilas, Parametros);

                foreach (object Obj in ParametrosFilas.ParametrosLista.Objetos)
                {
                    IDs.Add(WebUtilsListaUtils.ObtenerID(Obj));
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex);
            }

            // MaxJsonLength is raised to int.MaxValue so a long ID list is not rejected by the
            // serializer's default length limit; AllowGet lets the action answer GET requests.
            return new JsonResult()
            {
                Data = IDs,
                MaxJsonLength = int.MaxValue,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Exports the list to an .xlsx file. It builds its own parameter list instead of calling
        /// ObtenerParametrosFilas, loads the rows through ObtenerFilas, and turns each property
        /// listed for Excel into a cell.
        /// </summary>
        public JsonResult DescargarExcelStoredProcedure(WebUtilsListaParametrosSeleccionarStore Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ID + "_Filas"];

            // The unpaged query text is always regenerated here. ObtenerFilas uses it only when
            // the list has no load procedure.
            ParametrosFilas.ParametrosLista.Enlace.Query = ObtenerQueryTabla(ParametrosFilas, Parametros, false);

            List<WebUtilsParametro_Query_Store> ParametrosQueryStore = new List<WebUtilsParametro_Query_Store>();

            // WebUtilsExcel is sent as a flag; a stored procedure receives it only if it declares
            // that parameter.
            ParametrosQueryStore.Add(new WebUtilsParametro_Query_Store() { Nombre = "WebUtilsExcel", Valor = true });

            // With nothing selected, only Pagina = 1 is added, and only when a page size is
            // configured; CantidadPorPagina is not added here. With a selection, the IDs are
            // joined with commas, so ["4","9"] is sent as "4,9".
            if (Parametros.Seleccionados == null || Parametros.Seleccionados.Count == 0)
            {
                if (ParametrosFilas.ParametrosLista.CantidadResultadosPorPagina != null && ParametrosFilas.ParametrosLista.CantidadResultadosPorPagina != 0)
                {
                    ParametrosQueryStore.Add(new WebUtilsParametro_Query_Store() { Nombre = "Pagina", Valor = 1 });
                }
            }
            else
            {
                ParametrosQueryStore.Add(new WebUtilsParametro_Query_Store() { Nombre = "WebUtilsListaIDs", Valor = String.Join(",", Parametros.Seleccionados) });
            }

            // Search parameters are added before the procedure's configured ones here, the reverse
            // of the order in ObtenerParametrosFilas_Store.
            if (Parametros.ParametrosStoreBusqueda != null)
            {
                ParametrosQueryStore.AddRange(Parametros.ParametrosStoreBusqueda.Select(P => new WebUtilsParametro_Query_Store() { Nombre = P.Nombre, Valor = P.Valor }).ToList());
            }

            if (ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga != null)
            {
                if (ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Parametros != null)
                {
                    ParametrosQueryStore.AddRange(ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Parametros.Select(P => new WebUtilsParametro_Query_Store() { Nombre = P.Nombre, Valor = P.Valor }).ToList());
                }
            }

            ParametrosFilas.BusquedaAplicada = Parametros.BusquedaAplicada;
            ParametrosQueryStore.Add(new WebUtilsParametro_Query_Store() { Nombre = "WebUtilsBusquedaAplicada", Valor = ParametrosFilas.BusquedaAplicada });

            WebUtilsParametro_Query_Store ParametroTipoBusquedaCarpeta = new WebUtilsParametro_Query_Store() { Nombre = "WebUtilsConfiguracion_TipoBusquedaCarpeta" };
            if (ParametrosFilas.BusquedaAplicada == true)
            {
                // The folder search type comes from the session state set by an earlier load, not
                // from this request.
                ParametroTipoBusquedaCarpeta.Valor = ParametrosFilas.TipoBusquedaCarpeta;
            }
            else
            {
                ParametroTipoBusquedaCarpeta.Valor = 0;
            }
            ParametrosQueryStore.Add(ParametroTipoBusquedaCarpeta);

            ParametrosFilas = ObtenerFilas(ParametrosFilas, ParametrosQueryStore, Parametros.Primero, Parametros.OrigenID);

            LibroExcelUtils Libro = new LibroExcelUtils();

            HojaExcelUtils Hoja = new HojaExcelUtils();

            TablaExcelUtils Tabla = new TablaExcelUtils();

            // Headers and property names come from two separate calls on the same attribute list.
            // Cell i of each row falls under header i only while both calls return their entries
            // in matching order.
            List<string> Columnas = WebUtilsListaUtils.ObtenerNombresColumnasExcel(ParametrosFilas.PropiedadesListaAtributo);

            foreach (string Columna in Columnas)
            {
                ColumnaExcelUtils ColumnaTabla = new ColumnaExcelUtils();
                ColumnaTabla.Nombre = Columna;
                Tabla.Columnas.Add(ColumnaTabla);
            }

            List<string> Propiedades = WebUtilsListaUtils.ObtenerNombresPropiedadesExcel(ParametrosFilas.PropiedadesListaAtributo);

            foreach (object Objeto in ParametrosFilas.ParametrosLista.Objetos)
            {
                // Rows of type WebUtilsListaObjeto get ProcesarFilaExcel with the session user
                // before any of their cells are read.
                if (Objeto is WebUtilsListaObjeto)
                {
                    UtilidadesUsuario Usuario = (UtilidadesUsuario)Session[WebUtilsSession.ObtenerSessionUsuario()];
                    ((WebUtilsListaObjeto)Objeto).ProcesarFilaExcel(Usuario);
                }
                FilaExcelUtils Fila = new FilaExcelUtils();
                foreach (string Propiedad in Propiedades)
                {
                    CeldaExcelUtils CeldaExcel = new CeldaExcelUtils();

                    var Atributo = ParametrosFilas.PropiedadesListaAtributo.Where(P => P.InformacionPropiedad.Nombre == Propiedad).FirstOrDefault();

                    // When both TextoTrue and TextoFalse are configured, the value's text is
                    // trimmed and compared case-insensitively with "TRUE". True gives TextoTrue,
                    // and any other text, such as "False" or "0", gives TextoFalse.
                    if (Atributo != null && Atributo.ListaAtributo != null && Atributo.ListaAtributo.TextoTrue != null && Atributo.ListaAtributo.TextoFalse != null)
                    {
                        string Valor = ObjetoUtils.ObtenerValorPropiedad(Propiedad, Objeto).ToString();
                        if (Valor.Trim().ToUpper() == "TRUE")
                        {
                            CeldaExcel.Valor = Atributo.ListaAtributo.TextoTrue;
                        }
                        else
                        {
                            CeldaExcel.Valor = Atributo.ListaAtributo.TextoFalse;
                        }
                    }
                    else
                    {
                        CeldaExcel.Valor = ObjetoUtils.ObtenerValorPropiedad(Propiedad, Objeto);
                    }

                    // Icon mappings run after the true/false substitution and compare against the
                    // cell's current value. A matching icon's TextoExcel is preferred over its
                    // Texto, and with neither set the value is kept.
                    if (ParametrosFilas.ParametrosLista.MapeosIconoID != null)
                    {
                        foreach (WebUtilsListaMapeoIconoID MapeoIconoID in ParametrosFilas.ParametrosLista.MapeosIconoID)
                        {
                            if (MapeoIconoID.Propiedad == Propiedad)
                            {
                                WebUtilsListaCampoIcono Icono = MapeoIconoID.Iconos.Where(I => I.ID == CeldaExcel.Valor).FirstOrDefault();
                                if (Icono != null)
                                {
                                    if (Icono.TextoExcel != null)
                                    {
                                        CeldaExcel.Valor = Icono.TextoExcel;
                                    }
                                    else if (Icono.Texto != null)
                                    {
                                        CeldaExcel.Valor = Icono.Texto;
                                    }
                                }
                            }
                        }
                    }

                    Fila.Celdas.Add(CeldaExcel);
                }

                Tabla.Filas.Add(Fila);
            }

            Hoja.Tabla = Tabla;
            Libro.Hojas.Add(Hoja);

            // The file is named after the plural name, for example a plural name of Clientes gives
            // Clientes.xlsx.
            Libro.NombreArchivo = ParametrosFilas.ParametrosLista.NombreIdentificadorPlural + ".xlsx";

            WebUtilsExcelController ControllerExcel = new WebUtilsExcelController();

            // Building the actual file response is delegated to the Excel controller.
            return ControllerExcel.DescargarExcel(Libro);
        }

        /// <summary>
        /// Runs the load query, replaces the list's Objetos with mapped instances of TipoObjeto,
        /// updates the record counters and fills UsuariosEncontrados. It records every attempt
        /// through ListaUtils.RegistrarBusqueda. Any failure is logged and rethrown, so callers
        /// decide how to recover.
        /// </summary>
        public ParametrosVistaParcialLista_Filas ObtenerFilas(ParametrosVistaParcialLista_Filas ParametrosFilas, List<WebUtilsParametro_Query_Store> Parametros, bool Primero, int? OrigenID)
        {
            WebUtilsListaBusqueda Busqueda = new WebUtilsListaBusqueda();
            Busqueda.NombreLista = ParametrosFilas.ParametrosLista.ID;

            if (WebUtilsSession.UsuarioLogueado != null)
            {
                Busqueda.UserId = WebUtilsSession.UsuarioLogueado.UserId;
            }

            bool BusquedaGuardada = false;

            try
            {
                object ParametrosQuery = null;

                // The ExpandoObject serves as a Dapper parameter bag, and each name becomes @name.
                // For a stored procedure, only names the procedure declares are kept, because SQL
                // Server rejects a call that passes an undeclared parameter. Table queries keep
                // every name, and a duplicate name makes the dictionary Add throw.
                if (Parametros != null && Parametros.Count > 0)
                {
                    dynamic ParametrosQueryConstructor = new ExpandoObject();

                    foreach (WebUtilsParametro_Query_Store Parametro in Parametros)
                    {
                        if (ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga == null ||
                            SqlUtils.ExisteParametroStoredProcedure(ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Nombre, Parametro.Nombre, ParametrosFilas.ParametrosLista.Enlace.ConnectionString))
                        {
                            IDictionary<string, object> Parametrito = (IDictionary<string, object>)ParametrosQueryConstructor;
                            Parametrito.Add(Parametro.Nombre, Parametro.Valor);
                        }
                    }
                    ParametrosQuery = ParametrosQueryConstructor;
                }

                using (IDbConnection db = new SqlConnection(ParametrosFilas.ParametrosLista.Enlace.ConnectionString))
                {
                    // The timer starts before the parameters are serialised for the log and stops
                    // after the query returns, so the mapping below is not counted.
                    Busqueda.FechaInicio = DateTime.Now;
                    Busqueda.Parametros = JsonUtils.ConvertirObjetoJson(ParametrosQuery);

                    List<object> Resultados = null;

                    if (ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga != null)
                    {
                        // Untyped Dapper queries return rows that implement IDictionary<string,
                        // object>, which the mapping below relies on. Buffered is true, so all
                        // rows are read before the connection is used again for joins.
                        Resultados = db.Query<object>(ParametrosFilas.ParametrosLista.Enlace.StoreProcedureCarga.Nombre, ParametrosQuery, null, true, null, CommandType.StoredProcedure).ToList();
                    }
                    else if (ParametrosFilas.ParametrosLista.Enlace.Tabla != null && ParametrosFilas.ParametrosLista.Enlace.Tabla.Trim() != "")
                    {
                        // The table path runs the text that ObtenerQueryTabla stored in
                        // Enlace.Query; a null command type means plain text.
                        Resultados = db.Query<object>(ParametrosFilas.ParametrosLista.Enlace.Query, ParametrosQuery, null, true, null, null).ToList();
                    }

                    Busqueda.FechaFin = DateTime.Now;
                    Busqueda.TiempoSegundos = (Busqueda.FechaFin.Value - Busqueda.FechaInicio).TotalSeconds;
                    Busqueda.OrigenID = OrigenID;

                    // The search is logged before mapping starts, and BusquedaGuardada stops the
                    // catch block from logging it a second time if mapping fails.
                    ListaUtils.RegistrarBusqueda(Busqueda);
                    BusquedaGuardada = true;

                    // Rows are cleared only after the query has succeeded, so a failed query
                    // leaves the previous rows in place.
                    ParametrosFilas.ParametrosLista.Objetos.Clear();

                    // The first row's column names are used as the column set for every row, since
                    // all rows of one result set share the same columns.
                    IDictionary<string, object> ResultadoPrimero = Resultados.FirstOrDefault() as IDictionary<string, object>;

                    List<int> IDsUsuario = new List<int>();

                    if (Resultados.Count > 0)
                    {
                        foreach (object Resultado in Resultados)
                        {
                            object Fila = Activator.CreateInstance(ParametrosFilas.ParametrosLista.TipoObjeto);

                            IDictionary<string, object> Diccionario = Resultado as IDictionary<string, object>;

                            // Each column is copied onto the property of the same name. The
                            // exception is CantidadRegistros, which holds the total match count
                            // and sets both counters; every row repeats it, so the last row's
                            // value is the one kept. A failure on one column is logged as a
                            // warning and the rest of the row is still copied.
                            foreach (string Campo in ResultadoPrimero.Keys)
                            {
                                try
                                {
                                    if (Campo.ToUpper() != "CANTIDADREGISTROS")
                                    {
                                        var ParametrosPropiedad = ParametrosFilas.PropiedadesListaAtributo.Where(P => P.InformacionPropiedad.Nombre == Campo).FirstOrDefault();

                                        if (ParametrosPropiedad != null)
                                        {
                                            // Columns typed as Usuario collect distinct user IDs,
                                            // which are looked up once after all rows are mapped;
                                            // rows with users 7, 7 and 12 lead to two lookups, one
                                            // for 7 and one for 12.
                                            if (ParametrosPropiedad.ListaAtributo.TipoDato == WebUtilsTipoDatosListaEnum.Usuario)
                                            {
                                                if (Diccionario[Campo] != null)
                                                {
                                                    int UserId = int.Parse(Diccionario[Campo].ToString());
                                                    if (!IDsUsuario.Any(U => U == UserId))
                                                    {
                                                        IDsUsuario.Add(UserId);
                                                    }
                                                }
                                            }
                                        }

                                        ObjetoUtils.AsignarValorPropiedad(Campo, Diccionario[Campo], Fila);
                                    }
                                    else
                                    {
                                        if (Primero)
                                        {
                                            ParametrosFilas.ParametrosLista.CantidadRegistros = int.Parse(Diccionario[Campo].ToString());
                                            ParametrosFilas.ParametrosLista.CantidadRegistrosBusqueda = int.Parse(Diccionario[Campo].ToString());
                                        }
                                        else
                                        {
                                            ParametrosFilas.ParametrosLista.CantidadRegistros = int.Parse(Diccionario[Campo].ToString());
                                            ParametrosFilas.ParametrosLista.CantidadRegistrosBusqueda = int.Parse(Diccionario[Campo].ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogsUtils.Loguear(ex.Message, TipoLogEnum.Warn, ex.ToString());
                                }
                            }

                            // ProcesarDatosFila is invoked by name only after every column is set,
                            // so it can derive values from the complete row.
                            ObjetoUtils.EjecutarMetodo(Fila, "ProcesarDatosFila");

                            // Join properties run one extra query per row per property. The query
                            // reads the table named after the property's type, where the
                            // destination column equals the origin value sent as a string. The
                            // first match is mapped column by column onto a new instance of that
                            // type and assigned to the row; an empty or null origin skips the
                            // lookup.
                            foreach (InformacionPropiedad_WebUtilsListaAtributo InformacionListaAtributo in ParametrosFilas.PropiedadesListaAtributo)
                            {
                                if (InformacionListaAtributo.ListaAtributo.PropiedadJoinOrigen != null && InformacionListaAtributo.ListaAtributo.PropiedadJoinDestino != null)
                                {
                                    var ValorPropiedadOrigen = ObjetoUtils.ObtenerValorPropiedad(InformacionListaAtributo.ListaAtributo.PropiedadJoinOrigen, Fila);
                                    if (ValorPropiedadOrigen != null && ValorPropiedadOrigen.ToString() != "")
                                    {
                                        string Consulta = "Select * from " + InformacionListaAtributo.InformacionPropiedad.Tipo.Name + " where " + InformacionListaAtributo.ListaAtributo.PropiedadJoinDestino + " = @ValorJoin";
                                        var ObjetoTablaJoin = db.Query(Consulta, new { ValorJoin = ValorPropiedadOrigen.ToString() }).FirstOrDefault();
                                        if (ObjetoTablaJoin != null)
                                        {
                                            object FilaJoin = Activator.CreateInstance(InformacionListaAtributo.InformacionPropiedad.Tipo);

                                            IDictionary<string, object> DiccionarioJoin = ObjetoTablaJoin as IDictionary<string, object>;

                                            foreach (string Campo in DiccionarioJoin.Keys)
                                            {
                                                ObjetoUtils.AsignarValorPropiedad(Campo, DiccionarioJoin[Campo], FilaJoin);
                                            }

                                            ObjetoUtils.AsignarValorPropiedad(InformacionListaAtributo.InformacionPropiedad.Nombre, FilaJoin, Fila);
                                        }
                                    }
                                }
                            }

                            ParametrosFilas.ParametrosLista.Objetos.Add(Fila);
                        }
                    }
                    else
                    {
                        // With no rows, a first load zeroes both counters, while a later load
                        // zeroes only the search count and keeps the total from before.
                        if (Primero)
                        {
                            ParametrosFilas.ParametrosLista.CantidadRegistros = 0;
                            ParametrosFilas.ParametrosLista.CantidadRegistrosBusqueda = 0;
                        }
                        else
                        {
                            ParametrosFilas.ParametrosLista.CantidadRegistrosBusqueda = 0;
                        }
                    }

                    foreach (int IDUsuario in IDsUsuario)
                    {
                        // A user the lookup cannot find is left out of UsuariosEncontrados.
                        UtilidadesUsuario UtilidadesUsuario = LoginUtils.ObtenerMiUsuario(IDUsuario, "");
                        if (UtilidadesUsuario != null)
                        {
                            ParametrosFilas.UsuariosEncontrados.Add(UtilidadesUsuario);
                        }
                    }
                }
                return ParametrosFilas;
            }
            catch (Exception ex)
            {
                // The search is logged with the exception text only if it was not already logged;
                // the exception is then rethrown unchanged.
                if (!BusquedaGuardada)
                {
                    Busqueda.Error = ex.ToString();
                    ListaUtils.RegistrarBusqueda(Busqueda);
                }
                LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex);
                throw;
            }
        }

        /// <summary>
        /// Parses the posted JSON into the list's row type and appends it to the rows held in
        /// session; nothing is written to the database. Dates must be day first, then month, then a
        /// four-digit year, with the hour in 24-hour form.
        /// </summary>
        public ActionResult AgregarObjeto(WebUtilsListaParametrosAgregarObjeto Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ID + "_Filas"];

            string Formato = "dd/MM/yyyy H:mm:ss";
            IsoDateTimeConverter DateConverter = new IsoDateTimeConverter();
            DateConverter.DateTimeFormat = Formato;

            object Objeto = JsonConvert.DeserializeObject(Parametros.Objeto, ParametrosFilas.ParametrosLista.TipoObjeto, DateConverter);
            ParametrosFilas.ParametrosLista.Objetos.Add(Objeto);

            return PartialView("~/Views/Shared/_Lista_Filas.cshtml", ParametrosFilas);
        }

        /// <summary>
        /// For each posted JSON row, finds the session rows whose first identifier property has the
        /// same text value and overwrites every property on each of them. A posted row with no
        /// match changes nothing.
        /// </summary>
        public ActionResult ModificarObjeto(WebUtilsListaParametrosModificarObjeto Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ID + "_Filas"];
            foreach (string JsonObjetoModificar in Parametros.Objetos)
            {
                string Formato = "dd/MM/yyyy H:mm:ss";
                IsoDateTimeConverter DateConverter = new IsoDateTimeConverter();
                DateConverter.DateTimeFormat = Formato;

                object ObjetoModificar = JsonConvert.DeserializeObject(JsonObjetoModificar, ParametrosFilas.ParametrosLista.TipoObjeto, DateConverter);
                bool Meti = false;
                foreach (object Objeto in ParametrosFilas.ParametrosLista.Objetos)
                {
                    InformacionPropiedad_WebUtilsListaAtributo InformacionListaAtributo = ParametrosFilas.PropiedadesListaAtributo.Where(P => P.ListaAtributo.EsIdentificador == true).FirstOrDefault();
                    if (InformacionListaAtributo != null)
                    {
                        string ValorIdentificadorObjetoActual = ObjetoUtils.ObtenerValorPropiedad(InformacionListaAtributo.InformacionPropiedad.Nombre, Objeto);
                        string ValorIdentificadorObjetoModificar = ObjetoUtils.ObtenerValorPropiedad(InformacionListaAtributo.InformacionPropiedad.Nombre, ObjetoModificar);
                        if (ValorIdentificadorObjetoActual == ValorIdentificadorObjetoModificar)
                        {
                            Meti = true;
                            foreach (InformacionPropiedad Propiedad in ParametrosFilas.Propiedades)
                            {
                                // Icon properties are copied as objects. int is parsed from text
                                // and left unchanged when the text is null. int? becomes null for
                                // empty or whitespace text. Every other type gets whatever
                                // ObtenerValorPropiedad returns.
                                if (Propiedad.Tipo == typeof(WebUtilsListaCampoIcono))
                                {
                                    object Icono = ObjetoUtils.ObtenerValorObjetoPropiedad(Propiedad.Nombre, ObjetoModificar);
                                    ObjetoUtils.AsignarValorPropiedad(Propiedad.Nombre, Icono, Objeto);
                                }
                                else if (Propiedad.Tipo == typeof(int))
                                {
                                    var Valor = ObjetoUtils.ObtenerValorPropiedad(Propiedad.Nombre, ObjetoModificar);
                                    if (Valor != null)
                                    {
                                        ObjetoUtils.AsignarValorPropiedad(Propiedad.Nombre, int.Parse(Valor), Objeto);
                                    }
                                }
                                else if (Propiedad.Tipo == typeof(int?))
                                {
                                    var Valor = ObjetoUtils.ObtenerValorPropiedad(Propiedad.Nombre, ObjetoModificar);
                                    if (Valor != null && Valor.Trim() != "")
                                    {
                                        ObjetoUtils.AsignarValorPropiedad(Propiedad.Nombre, int.Parse(Valor), Objeto);
                                    }
                                    else
                                    {
                                        ObjetoUtils.AsignarValorPropiedad(Propiedad.Nombre, null, Objeto);
                                    }
                                }
                                else
                                {
                                    var Valor = ObjetoUtils.ObtenerValorPropiedad(Propiedad.Nombre, ObjetoModificar);
                                    ObjetoUtils.AsignarValorPropiedad(Propiedad.Nombre, Valor, Objeto);
                                }
                            }
                        }
                    }
                }
            }

            return PartialView("~/Views/Shared/_Lista_Filas.cshtml", ParametrosFilas);
        }

        /// <summary>
        /// Replaces the whole set of session rows with the posted ones; when no rows are posted,
        /// the list is left empty.
        /// </summary>
        public ActionResult ActualizacionObjetos(WebUtilsListaParametrosModificarObjeto Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ID + "_Filas"];

            if (ParametrosFilas.ParametrosLista.Objetos != null)
            {
                ParametrosFilas.ParametrosLista.Objetos.Clear();
            }

            if (Parametros.Objetos != null)
            {
                foreach (string JsonObjetoModificar in Parametros.Objetos)
                {
                    string Formato = "dd/MM/yyyy H:mm:ss";
                    IsoDateTimeConverter DateConverter = new IsoDateTimeConverter();
                    DateConverter.DateTimeFormat = Formato;

                    object ObjetoModificar = JsonConvert.DeserializeObject(JsonObjetoModificar, ParametrosFilas.ParametrosLista.TipoObjeto, DateConverter);
                    ParametrosFilas.ParametrosLista.Objetos.Add(ObjetoModificar);
                }
            }
            return PartialView("~/Views/Shared/_Lista_Filas.cshtml", ParametrosFilas);
        }

        /// <summary>
        /// Returns the templates saved for this list by the logged-in user; without a user the
        /// partial gets an empty list.
        /// </summary>
        public ActionResult ObtenerPlantillas(string NombreLista)
        {
            List<WebUtilsListaPlantilla> Plantillas = new List<WebUtilsListaPlantilla>();

            UtilidadesUsuario UsuarioActual = WebUtilsSession.UsuarioLogueado;

            if (UsuarioActual != null)
            {
                Plantillas = ListaUtils.ObtenerPlantillas(NombreLista, UsuarioActual.UserId);
            }

            ParametrosVistaParcialPlantillasLista Parametros = new ParametrosVistaParcialPlantillasLista();
            Parametros.Plantillas = Plantillas;
            return PartialView("~/Views/Shared/Lista/_PlantillasLista.cshtml", Parametros);
        }

        public ActionResult ObtenerVistaModificar(ParametrosVistaParcialListaModificar Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ListaID + "_Filas"];

            using (IDbConnection db = new SqlConnection(ParametrosFilas.ParametrosLista.Enlace.ConnectionString))
            {
                string NombreIdentificador = WebUtilsListaUtils.ObtenerNombreIdentificador(ParametrosFilas.PropiedadesListaAtributo);

                List<InformacionPropiedad_WebUtilsListaAtributo> InformacionPropiedades = ParametrosFilas.PropiedadesListaAtributo.Where(P => P.ListaAtributo.EsIdentificador == true).ToList();
                string Busqueda = "";
                DynamicParameters ParametrosBusqueda = new DynamicParameters();

                int i = 0;
                foreach (InformacionPropiedad_WebUtilsListaAtributo Informacion in InformacionPropiedades)
                {
                    if (Busqueda != "")
                    {
                        Busqueda += " and ";
                    }
                    Busqueda += Informacion.InformacionPropiedad.Nombre + " = @ID" + i;
                    ParametrosBusqueda.Add("ID" + i, Parametros.ID.Split('_')[i]);
                    i++;
                }
                string Tabla = ParametrosFilas.ParametrosLista.Enlace.Tabla;
                if (Tabla == null || Tabla.Trim() == "")
                {
                    Tabla = ParametrosFilas.ParametrosLista.TipoObjeto.Name;
                }
                string Query = "Select * from " + Tabla + " where " + Busqueda;

                // Only the first matching row is used; when no row matches, a null row is passed
                // to ObtenerObjetoDeDynamic.
                dynamic Fila = db.Query(Query, ParametrosBusqueda).FirstOrDefault();

                Parametros.Objeto = ObjetoUtils.ObtenerObjetoDeDynamic(Fila, ParametrosFilas.ParametrosLista.TipoObjeto);
            }

            return PartialView("~/Views/Shared/_Lista_Modificar.cshtml", Parametros);
        }

        /// <summary>
        /// Parses the posted JSON into the row type and saves it through SqlUtils.Modificar, using
        /// the table or the type-name fallback and the logged-in user's ID, or null without one.
        /// The rows held in session are not updated.
        /// </summary>
        public JsonResult ModificarObjetoBaseDatos(ParametrosModificarObjetoLista Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ListaID + "_Filas"];

            object Objeto = JsonUtils.ConvertirJsonObjeto(Parametros.JsonObjeto, ParametrosFilas.ParametrosLista.TipoObjeto);

            string Tabla = ParametrosFilas.ParametrosLista.Enlace.Tabla;
            if (Tabla == null || Tabla.Trim() == "")
            {
                Tabla = ParametrosFilas.ParametrosLista.TipoObjeto.Name;
            }

            UtilidadesUsuario UtilidadesUsuario = WebUtilsSession.UsuarioLogueado;
            int? UserId = null;
            if (UtilidadesUsuario != null)
            {
                UserId = UtilidadesUsuario.UserId;
            }
            SqlUtils.Modificar(Objeto, ParametrosFilas.ParametrosLista.Enlace.ConnectionString, Tabla, false, UserId);

            return new JsonResult()
            {
                Data = null,
                MaxJsonLength = int.MaxValue,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Insert counterpart of ModificarObjetoBaseDatos, with the same table fallback and user ID
        /// handling. The session rows stay as they are.
        /// </summary>
        public JsonResult AgregarObjetoBaseDatos(ParametrosAgregarObjetoLista Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ListaID + "_Filas"];

            object Objeto = JsonUtils.ConvertirJsonObjeto(Parametros.JsonObjeto, ParametrosFilas.ParametrosLista.TipoObjeto);

            string Tabla = ParametrosFilas.ParametrosLista.Enlace.Tabla;
            if (Tabla == null || Tabla.Trim() == "")
            {
                Tabla = ParametrosFilas.ParametrosLista.TipoObjeto.Name;
            }

            UtilidadesUsuario UtilidadesUsuario = WebUtilsSession.UsuarioLogueado;
            int? UserId = null;
            if (UtilidadesUsuario != null)
            {
                UserId = UtilidadesUsuario.UserId;
            }
            SqlUtils.Insertar(Objeto, ParametrosFilas.ParametrosLista.Enlace.ConnectionString, Tabla, null, null, null, false, UserId);

            return new JsonResult()
            {
                Data = null,
                MaxJsonLength = int.MaxValue,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Deletes each posted object by its identifier values, binding IDs[i] to the i-th
        /// identifier property in attribute order, and opens a connection per object. When no
        /// property is marked as an identifier, nothing is deleted; the result is always a null
        /// JSON payload.
        /// </summary>
        public JsonResult EliminarObjeto(ParametrosEliminarObjetoLista Parametros)
        {
            ParametrosVistaParcialLista_Filas ParametrosFilas = (ParametrosVistaParcialLista_Filas)Session["WebUtilsLista_" + Parametros.ListaID + "_Filas"];

            string Tabla = ParametrosFilas.ParametrosLista.Enlace.Tabla;
            if (Tabla == null || Tabla.Trim() == "")
            {
                Tabla = ParametrosFilas.ParametrosLista.TipoObjeto.Name;
            }

            List<InformacionPropiedad_WebUtilsListaAtributo> InformacionPropiedades = ParametrosFilas.PropiedadesListaAtributo.Where(P => P.ListaAtributo.EsIdentificador == true).ToList();

            if (InformacionPropiedades.Count > 0)
            {
                foreach (WebUtilsListaIdentificacionObjeto Identificador in Parametros.Objetos)
                {
                    string Busqueda = "";
                    DynamicParameters ParametrosBusqueda = new DynamicParameters();
                    int i = 0;
                    foreach (InformacionPropiedad_WebUtilsListaAtributo Informacion in InformacionPropiedades)
                    {
                        if (Busqueda != "")
                        {
                            Busqueda += " and ";
                        }
                        Busqueda += Informacion.InformacionPropiedad.Nombre + " = @ID" + i;
                        ParametrosBusqueda.Add("ID" + i, Identificador.IDs[i]);
                        i++;
                    }

                    using (IDbConnection db = new SqlConnection(ParametrosFilas.ParametrosLista.Enlace.ConnectionString))
                    {
                        string Query = "delete from " + Tabla + " where " + Busqueda;
                        db.Query(Query, ParametrosBusqueda);
                    }
                }
            }

            JsonResult Result = new JsonResult()
            {
                Data = null,
                MaxJsonLength = int.MaxValue,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };

            return Result;
        }

        /// <summary>
        /// Null input returns null, which string concatenation treats as empty, so a null search
        /// value produces like '%%'.
        /// </summary>
        private static string TextoSql(object Valor)
        {
            return Valor?.ToString()?.Replace("'", "''");
        }
    }
}
