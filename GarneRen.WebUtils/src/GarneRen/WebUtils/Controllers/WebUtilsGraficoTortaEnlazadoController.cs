/*
 * Builds the data for a pie chart from a stored procedure whose name, connection string and
 * parameters were stored in session under a key made from the chart ID. SeleccionarStoredProcedure
 * passes those parameters to Dapper as a dynamic object, runs the procedure and reads each row's
 * description and count columns by name into the chart's value set, filtered by
 * MostrarSinCantidad. No reference table rows are built here. The result is rendered with the
 * shared pie chart partial view.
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
    public class WebUtilsGraficoTortaEnlazadoController : WebUtilsBaseUtilidadesController
    {
        // GET: WebUtilsGraficoTortaEnlazado
        public ActionResult SeleccionarStoredProcedure(string MensajeSinResultados, string Titulo, int Ancho, int Alto, bool MostrarSinCantidad, string ID)
        {
            ParametrosVistaParcialWebUtilsGraficoTorta ParametrosGraficoTorta = null;
            // La conexión, el stored procedure y sus parámetros son los del gráfico que la vista dejó en la sesión
            ParametrosVistaParcialWebUtilsGraficoTortaEnlazado Grafico = (ParametrosVistaParcialWebUtilsGraficoTortaEnlazado)Session["WebUtilsGraficoTortaEnlazado_" + ID];
            // If the session holds no entry for this ID, Grafico is null and this line throws
            // NullReferenceException, so the session entry must be written before this action
            // runs.
            string NombreStoredProcedure = Grafico.StoredProcedure.Nombre;
            string ConnectionString = Grafico.ConnectionString;
            List<WebUtilsParametroStoredProcedure> Parametros = Grafico.StoredProcedure.Parametros;

            using (IDbConnection dbConnection = new SqlConnection(ConnectionString))
            {

                dynamic ParametrosStoredProcedure = null;
                // With no parameters, ParametrosStoredProcedure stays null and the procedure is
                // called without arguments.
                if (Parametros != null && Parametros.Count > 0)
                {
                    List<string> NombresColumnasValores = new List<string>();
                    foreach (WebUtilsParametroStoredProcedure p in Parametros)
                    {
                        NombresColumnasValores.Add(p.Nombre);
                    }

                    // Each parameter name becomes an ExpandoObject member that Dapper binds as a
                    // named parameter. A repeated name makes Add throw ArgumentException.
                    dynamic exp = new System.Dynamic.ExpandoObject();
                    foreach (WebUtilsParametroStoredProcedure p in Parametros)
                    {
                        var dic = (IDictionary<string, object>)exp;
                        dic.Add(p.Nombre, p.Valor);
                    }
                    ParametrosStoredProcedure = exp;
                }

                // The positional arguments are no transaction, buffered true and the default
                // timeout. Buffering lets rows be enumerated twice and read after the connection
                // closes.
                IEnumerable<dynamic> rows = dbConnection.Query(
                                                                NombreStoredProcedure,
                                                                (object)ParametrosStoredProcedure,
                                                                null,
                                                                true,
                                                                null,
                                                                CommandType.StoredProcedure
                                                              );


                ParametrosGraficoTorta = new ParametrosVistaParcialWebUtilsGraficoTorta();
                ParametrosGraficoTorta.ID = ID;
                ParametrosGraficoTorta.MostrarTablaReferencias = true;
                ParametrosGraficoTorta.NombreColumnaCampo = "Novedad";
                ParametrosGraficoTorta.NombreColumnaValor = "Cantidad";
                // Title, width and height are overridden only when non-blank or positive;
                // otherwise the object keeps its own values.
                if (Titulo != null && Titulo.Trim() != "") ParametrosGraficoTorta.Titulo = Titulo;
                ParametrosGraficoTorta.TituloCampo = "Titulo novedad";
                // The value column title is fixed text, not taken from a request argument.
                ParametrosGraficoTorta.TituloValorCampo = "Titulo cantidad";
                ParametrosGraficoTorta.UbicacionTablaReferencias = UbicacionEnum.Derecha;

                if (Ancho > 0) ParametrosGraficoTorta.Ancho = Ancho;
                if (Alto > 0) ParametrosGraficoTorta.Alto = Alto;

                // The first row's column names are reused for all rows. With no rows RowKeys is
                // null, but the loop body never runs.
                var RowKeys = rows.FirstOrDefault() as IDictionary<string, object>;
                foreach (dynamic d in rows)
                {
                    IDictionary<string, object> dictionary = d as IDictionary<string, object>;
                    string Nombre = "";
                    int Cantidad = 0;
                    // Names are compared trimmed and upper-cased, and unmatched columns are
                    // ignored. A missing description column leaves Nombre as "".
                    foreach (string TipoKey in RowKeys.Keys)
                    {
                        if (TipoKey.Trim().ToUpper() == "WEBUTILSCANTIDAD")
                        {
                            // int.Parse on the value's text throws FormatException for a
                            // non-integer such as 3.5.
                            Cantidad = int.Parse(dictionary[TipoKey].ToString());
                        }
                        else if (TipoKey.Trim().ToUpper() == "WEBUTILSDESCRIPCION")
                        {
                            Nombre = dictionary[TipoKey].ToString();
                        }
                    }
                    // When MostrarSinCantidad is false, only positive counts are added; for
                    // example, rows (A,0) and (B,5) give {B:5}. When it is true, every row is
                    // added, zero and negative counts included.
                    if (MostrarSinCantidad == true || (MostrarSinCantidad == false && Cantidad > 0))
                    {
                        ParametrosGraficoTorta.Valores.Add(Nombre, Cantidad);
                    }
                }
            }

            return PartialView("~/Views/Shared/_WebUtilsGraficoTorta.cshtml", ParametrosGraficoTorta);
        }
    }
}
