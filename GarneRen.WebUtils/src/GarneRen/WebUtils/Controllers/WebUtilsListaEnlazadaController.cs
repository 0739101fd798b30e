/*
 * Runs a stored procedure for a linked-list widget and returns its rows either as one page of rows
 * for a partial view or as an Excel download. Both actions read the list definition (connection
 * string, procedure name and base parameters) from the session key "WebUtilsListaEnlazada_" plus
 * the caller's ID, so that entry must have been stored under the same ID before either action is
 * called. Each action runs the procedure through ObtenerResultadosStoredProcedure and reads column
 * names and the total-count column from the first returned row. Any exception is logged and
 * reported through a flag in the response rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using Dapper;
using System.Data.SqlClient;
using RazorGenerator.Mvc;
using GarneRen.WebUtils.Entidades.ListaEnlazada;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros;
using ClosedXML.Excel;
using System.IO;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsListaEnlazadaController : WebUtilsBaseUtilidadesController
    {
        /// <summary>
        /// Paging parameters are added only when CantidadPorPagina is non-null and non-zero, so a
        /// null or 0 page size runs the procedure with just its stored parameters.
        /// </summary>
        public ActionResult SeleccionarStoredProcedure(string MensajeSinResultados, string ID, string FuncionClickFila, int? CantidadPorPagina, int? Pagina)
        {
            ResultadoListaEnlazada response = new ResultadoListaEnlazada();
            try
            {
                // La conexión, el stored procedure y sus parámetros son los de la lista que la vista dejó en la sesión
                ParametrosVistaParcialListaEnlazada ListaEnlazada = (ParametrosVistaParcialListaEnlazada)Session["WebUtilsListaEnlazada_" + ID];
                string NombreStoredProcedure = ListaEnlazada.StoredProcedure.Nombre;
                string ConnectionString = ListaEnlazada.ConnectionString;
                // A new list is built from the stored one so that appending the paging parameters
                // does not grow the list held in the session.
                List<WebUtilsParametroStoredProcedure> Parametros = new List<WebUtilsParametroStoredProcedure>(ListaEnlazada.StoredProcedure.Parametros);
                if(CantidadPorPagina != null && CantidadPorPagina != 0)
                {
                    Parametros = Parametros ?? new List<WebUtilsParametroStoredProcedure>();
                    // Dapper binds parameters by name, so these names must match the procedure's
                    // own parameter names.
                    Parametros.Add(new WebUtilsParametroStoredProcedure() {Nombre = "CantidadPorPagina", Valor = CantidadPorPagina });
                    Parametros.Add(new WebUtilsParametroStoredProcedure() { Nombre = "Pagina", Valor = Pagina });
                }
               
                response.Resultados = ObtenerResultadosStoredProcedure(NombreStoredProcedure, ConnectionString, Parametros);
                response.MensajeSinResultados = MensajeSinResultados;
                response.ID = ID;
                response.FuncionClickFila = FuncionClickFila;

                if (CantidadPorPagina != null)
                {
                    response.CantidadPorPagina = CantidadPorPagina.Value;
                }
                if (Pagina != null)
                {
                    response.Pagina = Pagina.Value;
                }

                if(response.Resultados.Count > 0)
                {
                    // Dapper's dynamic rows implement IDictionary<string, object>, so the first
                    // row's keys give the column names in result order.
                    IDictionary<string, object> resultado = response.Resultados.FirstOrDefault() as IDictionary<string, object>;
                    foreach (var nombreColumna in resultado.Keys)
                    {
                        response.NombresColumnas.Add(nombreColumna);
                        // The total record count is read from the first row's column whose
                        // trimmed, upper-cased name equals NombreColumnaCantidadRegistros, and
                        // only when a positive page size is set.
                        if (response.CantidadPorPagina > 0 && nombreColumna.Trim().ToUpper() == response.NombreColumnaCantidadRegistros)
                        {
                            response.CantidadRegistros = Int32.Parse(resultado[nombreColumna].ToString());
                            // Decimal casts avoid integer division before rounding up: 45 records
                            // at 10 per page gives Ceiling(4.5) = 5 pages.
                            response.CantidadPaginas = (int)(Math.Ceiling(((decimal)response.CantidadRegistros / (decimal)response.CantidadPorPagina)));
                        }
                    }
                }
            }
            catch (Exception ex){
                // The partial view is still rendered on failure, with Error set so the view can
                // show it.
                response.Error = true;
                General.LogsUtils.Loguear(ex.Message, General.Entidades.WebService.Enums.TipoLogEnum.Info, ex.ToString());

            }

            return PartialView("~/Views/Shared/_ListaEnlazada_Resultado.cshtml", response);
        }

        /// <summary>
        /// When CantidadPorPagina is non-zero, the procedure is called twice: first for page 1 to
        /// read the total from CANTIDADREGISTROS, then with the page size set to that total so page
        /// 1 holds every row. For example, with 237 records and a page size of 20, the first call
        /// returns 20 rows and reports 237, and the second call asks for 237 rows per page.
        /// </summary>
        public JsonResult DescargarExcelStoredProcedure(string ID, string MensajeSinResultados, string NombreExcel, int CantidadPorPagina)
        {
            WebUtilsDescarga response = new WebUtilsDescarga();
            try
            {
                ParametrosVistaParcialListaEnlazada ListaEnlazada = (ParametrosVistaParcialListaEnlazada)Session["WebUtilsListaEnlazada_" + ID];
                string NombreStoredProcedure = ListaEnlazada.StoredProcedure.Nombre;
                string ConnectionString = ListaEnlazada.ConnectionString;
                List<WebUtilsParametroStoredProcedure> Parametros = new List<WebUtilsParametroStoredProcedure>(ListaEnlazada.StoredProcedure.Parametros);

                DataSet ds = new DataSet();

                DataTable buffer = new DataTable();
                ds.Tables.Add(buffer);

                List<object> resultados = new List<object>();


                if (CantidadPorPagina != 0)
                {
                    Parametros = Parametros ?? new List<WebUtilsParametroStoredProcedure>();
                    //modifico la paginacion para obtener todos los resultados
                    Parametros.Add(new WebUtilsParametroStoredProcedure() { Nombre = "CantidadPorPagina", Valor = CantidadPorPagina });
                    Parametros.Add(new WebUtilsParametroStoredProcedure() { Nombre = "Pagina", Valor = 1 });

                    resultados = ObtenerResultadosStoredProcedure(NombreStoredProcedure, ConnectionString, Parametros);

                    //obtengo la cantidad de registros
                    IDictionary<string, object> resultado = resultados.FirstOrDefault() as IDictionary<string, object>;
                    // If no positive page size is given or the count column is missing, this stays
                    // 0 and is written as the page size for the second call.
                    int CantidadRegistros = 0;
                    foreach (var nombreColumna in resultado.Keys)
                    {
                        if(CantidadPorPagina > 0 && nombreColumna.Trim().ToUpper() == "CANTIDADREGISTROS")
                        {
                            CantidadRegistros = Int32.Parse(resultado[nombreColumna].ToString());
                        }
                    }

                    //cargo la cantidad de registros
                    foreach (WebUtilsParametroStoredProcedure p in Parametros)
                    {
                        if (p.Nombre == "CantidadPorPagina")
                        {
                            p.Valor = CantidadRegistros;
                        }
                    }
                }

                //obtengo los resultados
                resultados = ObtenerResultadosStoredProcedure(NombreStoredProcedure, ConnectionString, Parametros);

                //armo la dataset
                IDictionary<string, object> resultado2 = resultados.FirstOrDefault() as IDictionary<string, object>;
                // Columns are taken from the first row, leaving out the count column; names are
                // compared after Trim and ToUpper, so case and surrounding spaces do not matter.
                foreach (var nombreColumna in resultado2.Keys)
                {
                    if (nombreColumna.Trim().ToUpper() != "CANTIDADREGISTROS")
                    {
                        DataColumn c = new DataColumn();
                        c.ColumnName = nombreColumna;
                        buffer.Columns.Add(c);
                    }
                }

                foreach (var resultado in resultados)
                {
                    DataRow r = buffer.NewRow();
                    IDictionary<string, object> fila = resultado as IDictionary<string, object>;

                    foreach (var nombreColumna in resultado2.Keys)
                    {
                        if (nombreColumna.Trim().ToUpper() != "CANTIDADREGISTROS")
                        {
                            // Every value is stored as its string form, and null values become
                            // empty strings, so every cell in the sheet is written as text.
                            if (fila[nombreColumna] != null)
                            {
                                r[nombreColumna] = fila[nombreColumna].ToString();
                            }
                            else
                            {
                                r[nombreColumna] = "";
                            }
                        }
                    }
                    // Inserting at Rows.Count appends, so rows keep the order the procedure
                    // returned them in.
                    buffer.Rows.InsertAt(r, buffer.Rows.Count);
                }

  

                var workbook = new XLWorkbook();
                var ws1 = workbook.Worksheets.Add("Reporte");


                // InsertTable at A1 writes the DataTable's column names as the header row and its
                // rows beneath as an Excel table.
                IXLTable t = ws1
                     .Cell(1, 1)
                    .InsertTable(ds.Tables[0]);

                ws1.Columns().AdjustToContents();

                MemoryStream stream = new MemoryStream();

                workbook.SaveAs(stream);
                stream.Position = 0;
                // The extension is appended here, so NombreExcel should be passed without one.
                string nombreExcel = NombreExcel + ".xlsx";

                response.NombreArchivoDescarga = nombreExcel;
                // The workbook travels inside the JSON as Base64 rather than as a file response.
                response.ArchivoBase64 = Convert.ToBase64String(stream.ToArray());
                response.Existe = true;
            }
            catch(Exception ex)
            {
                response.Existe = false;
                General.LogsUtils.Loguear(ex.Message, General.Entidades.WebService.Enums.TipoLogEnum.Info, ex.ToString());
            }

            // MaxJsonLength is raised to Int32.MaxValue because the Base64 workbook can exceed the
            // serializer's default limit; AllowGet lets the action answer GET requests.
            return new JsonResult
            {
                Data = response,
                MaxJsonLength = Int32.MaxValue,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Opens a new SqlConnection for each call, closed by the using block. Parameters are
        /// copied into an ExpandoObject whose keys become the parameter names; two parameters with
        /// the same name make the dictionary Add throw. With no parameters, null is passed and the
        /// procedure runs with none.
        /// </summary>
        private List<object> ObtenerResultadosStoredProcedure(string NombreStoredProcedure, string ConnectionString, List<WebUtilsParametroStoredProcedure> Parametros)
        {
            using (System.Data.IDbConnection cnn = new SqlConnection(ConnectionString))
            {
                object sp = null;
                if (Parametros != null && Parametros.Count > 0)
                {
                    sp = new System.Dynamic.ExpandoObject();

                    foreach (var item in Parametros)
                    {
                        ((IDictionary<string, object>)sp).Add(item.Nombre, item.Valor);
                    }
                }

                // buffered: true reads all rows into memory before the connection is disposed, so
                // the returned list stays usable after the using block ends.
                return cnn.Query<object>(NombreStoredProcedure, sp, commandType: CommandType.StoredProcedure, buffered: true).ToList();
            }
        }
    }
}
