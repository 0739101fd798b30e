/*
 * Builds the data for a line chart from a stored procedure whose name, connection string and
 * parameters were stored in session under a key made from the chart ID. SeleccionarStoredProcedure
 * turns those parameters into a dynamic object, runs the procedure through Dapper and reads each
 * returned row's description and count columns by name. Each row feeds both the chart's value set,
 * filtered by MostrarSinCantidad, and a reference table. The result is rendered with the shared
 * line chart partial view.
 */
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Dapper;
using GarneRen.WebUtils.Entidades.Enums;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsGraficoLineasEnlazadoController : WebUtilsBaseUtilidadesController
    {
        // GET: WebUtilsGraficoLineasEnlazado
        public ActionResult SeleccionarStoredProcedure(string MensajeSinResultados, string Titulo, int Ancho, int Alto, bool MostrarSinCantidad, string ID, string TituloCantidad)
        {
            ParametrosVistaParcialWebUtilsGraficoLineas ParametrosGraficoLineas = null;
            // La conexión, el stored procedure y sus parámetros son los del gráfico que la vista dejó en la sesión
            ParametrosVistaParcialWebUtilsGraficoLineasEnlazado Grafico = (ParametrosVistaParcialWebUtilsGraficoLineasEnlazado)Session["WebUtilsGraficoLineasEnlazado_" + ID];
            // If the session holds no entry for this ID, Grafico is null and this line throws
            // NullReferenceException, so the session entry must be written before this action
            // runs.
            string NombreStoredProcedure = Grafico.StoredProcedure.Nombre;
            string ConnectionString = Grafico.ConnectionString;
            List<WebUtilsParametroStoredProcedure> Parametros = Grafico.StoredProcedure.Parametros;

            using (IDbConnection dbConnection = new SqlConnection(ConnectionString))
            {

                dynamic ParametrosStoredProcedure = null;
                // With no parameters, ParametrosStoredProcedure stays null and Dapper calls the
                // procedure without arguments.
                if (Parametros != null && Parametros.Count > 0)
                {
                    List<string> NombresColumnasValores = new List<string>();
                    foreach (WebUtilsParametroStoredProcedure p in Parametros)
                    {
                        NombresColumnasValores.Add(p.Nombre);
                    }

                    // Each parameter name becomes a member of an ExpandoObject, which Dapper reads
                    // as a named parameter. A repeated name makes the dictionary Add throw
                    // ArgumentException.
                    dynamic exp = new System.Dynamic.ExpandoObject();
                    foreach (WebUtilsParametroStoredProcedure p in Parametros)
                    {
                        var dic = (IDictionary<string, object>)exp;
                        dic.Add(p.Nombre, p.Valor);
                    }
                    ParametrosStoredProcedure = exp;
                }

                // The positional arguments are no transaction, buffered true and the default
                // timeout. Buffering loads every row into memory, which lets rows be enumerated
                // twice below (FirstOrDefault, then foreach) and read after the connection is
                // disposed.
                IEnumerable<dynamic> rows = dbConnection.Query(
                                                                NombreStoredProcedure,
                                                                (object)ParametrosStoredProcedure,
                                                                null,
                                                                true,
                                                                null,
                                                                CommandType.StoredProcedure
                                                              );


                ParametrosGraficoLineas = new ParametrosVistaParcialWebUtilsGraficoLineas();
                ParametrosGraficoLineas.ID = ID;
                ParametrosGraficoLineas.MostrarTablaReferencias = true;
                ParametrosGraficoLineas.NombreColumnaCampo = "Novedad";
                ParametrosGraficoLineas.NombreColumnaValor = "Cantidad";
                // Title, width and height replace the object's own values only when given as
                // non-blank or positive; for example, Ancho 0 keeps the existing width.
                if (Titulo != null && Titulo.Trim() != "") ParametrosGraficoLineas.Titulo = Titulo;
                ParametrosGraficoLineas.TituloCampo = "Titulo novedad";
                ParametrosGraficoLineas.TituloValorCampo = TituloCantidad;
                ParametrosGraficoLineas.UbicacionTablaReferencias = UbicacionEnum.Derecha;

                if (Ancho > 0) ParametrosGraficoLineas.Ancho = Ancho;
                if (Alto > 0) ParametrosGraficoLineas.Alto = Alto;

                // Column names are taken from the first row and reused for every row, because one
                // result set has the same columns throughout. With no rows RowKeys is null, but
                // the loop below never runs, so it is never dereferenced.
                var RowKeys = rows.FirstOrDefault() as IDictionary<string, object>;

                ParametrosGraficoLineas.TablaValores = new WebUtilsTablaGrafico();
                ParametrosGraficoLineas.TablaValores.NombresColumnas = new List<string>();
                // The reference table gets a single value column, headed by TituloCantidad.
                ParametrosGraficoLineas.TablaValores.NombresColumnas.Add(TituloCantidad);

                foreach (dynamic d in rows)
                {
                    WebUtilsFilaTablaGrafico GraficoEnlazadoFilaTabla = new WebUtilsFilaTablaGrafico();
                    GraficoEnlazadoFilaTabla.Valores = new List<double>();

                    IDictionary<string, object> dictionary = d as IDictionary<string, object>;
                    string Nombre = "";
                    int Cantidad = 0;
                    // Columns are matched by trimmed, upper-cased name, so " webUtilsCantidad"
                    // matches and all other columns are ignored. A missing count column leaves
                    // Cantidad at 0 and the row's Valores list empty.
                    foreach (string TipoKey in RowKeys.Keys)
                    {
                        if (TipoKey.Trim().ToUpper() == "WEBUTILSCANTIDAD")
                        {
                            // The count is parsed from its text, so a value such as 3.5 makes
                            // int.Parse throw FormatException and abort the action.
                            Cantidad = int.Parse(dictionary[TipoKey].ToString());
                            GraficoEnlazadoFilaTabla.Valores.Add(Cantidad);
                        }
                        else if (TipoKey.Trim().ToUpper() == "WEBUTILSDESCRIPCION")
                        {
                            Nombre = dictionary[TipoKey].ToString();
                            GraficoEnlazadoFilaTabla.Nombre = Nombre;
                        }
                    }
                    // When MostrarSinCantidad is false, rows with a count of zero or less are kept
                    // out of the chart values but still go into the reference table on the next
                    // step. For example, rows (A,0) and (B,5) give chart values {B:5} and table
                    // rows A and B.
                    if (MostrarSinCantidad == true || (MostrarSinCantidad == false && Cantidad > 0))
                    {
                        ParametrosGraficoLineas.Valores.Add(Nombre, Cantidad);
                    }

                    ParametrosGraficoLineas.TablaValores.Filas.Add(GraficoEnlazadoFilaTabla);
                }
            }

            return PartialView("~/Views/Shared/_WebUtilsGraficoLineas.cshtml", ParametrosGraficoLineas);
        }
    }
}
