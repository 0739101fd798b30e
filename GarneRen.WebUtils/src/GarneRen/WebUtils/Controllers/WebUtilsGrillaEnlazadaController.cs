using GarneRen.General;
using GarneRen.General.Entidades.Grilla;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.GrillaEnlazada;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Filters;
using GarneRen.WebUtils.Utils;
using ClosedXML.Excel;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    /// <summary>
    /// Actions and query builders read the user from Session["WebUtilsUsuario"] and the project
    /// from Session["Proyecto"]. Most methods here resolve application, grid and report again from
    /// those two keys plus the request, so both keys must be set before an action runs. A missing
    /// entry leaves a null that throws on first use.
    /// </summary>
    public class WebUtilsGrillaEnlazadaController : WebUtilsBaseUtilidadesController
    {
        /// <summary>
        /// Returns one page of the report as a TablaView: header columns, cells per row, permission
        /// flags and the total match count. It checks the filters, builds the paged query, copies
        /// the rows into a DataTable, then makes one pass to build the headers and a second pass to
        /// build the rows. Both passes insert calculated columns at the same positions.
        /// </summary>
        public JsonResult Buscar(WebUtilsBusquedaGrillaEnlazada Busqueda)
        {
            try
            {
                // A missing session user casts to null, and the Usuario.UserId read in the log
                // call then throws, which the outer catch turns into a null result.
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                LogsUtils.Loguear("WebUtils - Grilla Enlazada - Inicio Buscar. UserId: " + Usuario.UserId + ". UserName: " + Usuario.UserName, TipoLogEnum.Info);
                // The query is built only when EsSqlInjection flags none of the filter values.
                // Otherwise control falls to the empty TablaView with a count of 0 at the end of
                // the try block.
                if (!EsSqlInjection(Busqueda))
                {
                    if(Busqueda.CamposBusqueda != null)
                    {
                        foreach(var CampoBusqueda in Busqueda.CamposBusqueda)
                        {
                            if (CampoBusqueda.Columnas != null)
                            {
                                // When a filter bound to CuitImpoExpo or CuitImportadorExportador
                                // is left empty, ValoresPosibles is filled with the user's own
                                // CUITs, trimmed. ObtenerCamposBusqueda reads that list when a
                                // Select2Multiple field has no Valor and turns it into an OR of
                                // those CUITs. CampoVacio still treats such an empty field as
                                // absent unless it is Obligatorio.
                                if (CampoBusqueda.Columnas.Any(C => C == "CuitImpoExpo" || C == "CuitImportadorExportador"))
                                {
                                    if ((CampoBusqueda.Valor == null || CampoBusqueda.Valor.Trim() == ""))
                                    {
                                        CampoBusqueda.ValoresPosibles = Usuario.ImportadoresExportadores.Select(IE => IE.CUIT.Trim()).ToList();
                                    }
                                }
                            }
                        }
                    }
                    Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                    string Proyecto = Session["Proyecto"].ToString();
                    // The lookup chain finds the application by project, the grid by name compared
                    // through ToUpper (so "Despachos" and "DESPACHOS" match), and the report by
                    // ID. FirstOrDefault yields null on no match, and the next member access
                    // throws into the outer catch.
                    UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
                    UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
                    UtilidadesReporteAplicacion Reporte = Grilla.Reportes.Where(R => R.ID == Busqueda.ReporteID).FirstOrDefault();
                    // A report with no first table gives nothing to select, so the else branch
                    // returns a TablaView with no columns and CantidadTotalRegistros set to 1.
                    if(Reporte.Tablas != null && Reporte.Tablas[0] != null)
                    {
                        bool EsBank = false;
                        try
                        {
                            // EsBank is true when the user holds application ID 8 with a role
                            // whose trimmed, upper-cased name is CLIENTEBANK, so " clientebank "
                            // also matches. ObtenerQueryConsulta then adds "EstadoPSADID is not
                            // null" to the WHERE clause. The empty catch keeps EsBank false if the
                            // lookup throws, for example when Roles is null and Any rejects it.
                            UtilidadesAplicacion AplicacionEnviosBank = Usuario.Aplicaciones.Where(A => A.ID == 8).FirstOrDefault();
                            if (AplicacionEnviosBank != null)
                            {
                                if(AplicacionEnviosBank.Roles.Any(R => R.Nombre.Trim().ToUpper() == "CLIENTEBANK"))
                                {
                                    EsBank = true;
                                }
                            }
                        }
                        catch(Exception)
                        {

                        }
                        // Excel is false here, so the query is wrapped for paging and each row
                        // carries the extra CantidadRegistros column used below.
                        string Consulta = ObtenerQueryConsulta(Busqueda, false, EsBank);
                        TablaView Tabla = new TablaView();
                        Tabla.CantidadTotalRegistros = 0;
                        // The four permission flags come from the same report that Reporte already
                        // holds, which is found again by ReporteID.
                        Tabla.PuedeEditar = Grilla.Reportes.Where(R => R.ID == Busqueda.ReporteID).FirstOrDefault().PuedeEditar;
                        Tabla.PuedeEliminar = Grilla.Reportes.Where(R => R.ID == Busqueda.ReporteID).FirstOrDefault().PuedeEliminar;
                        Tabla.PuedeCompartir = Grilla.Reportes.Where(R => R.ID == Busqueda.ReporteID).FirstOrDefault().PuedeCompartir;
                        Tabla.EsCreador = Grilla.Reportes.Where(R => R.ID == Busqueda.ReporteID).FirstOrDefault().EsCreador;
                        // Rows are copied into a DataTable so the two passes below can address a
                        // value by position as well as by alias. The column set is taken from the
                        // first row's keys.
                        DataSet ds = new DataSet();
                        DataTable dt = new DataTable();
                        ds.Tables.Add(dt);
                        using (IDbConnection Conexion = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings[Busqueda.ConnectionString].ConnectionString))
                        {
                            // Dapper's Query<dynamic> yields rows that cast to IDictionary<string,
                            // object>, keyed by the "Tabla-Columna" aliases from ObtenerColumnas.
                            // The default buffered query lets Count() and the foreach read the
                            // same rows without running the SQL twice.
                            var Result = Conexion.Query<dynamic>(Consulta);
                            // With zero rows the DataTable gets no columns, so both passes do
                            // nothing and the JSON carries no columns, no rows and a count of 0.
                            if (Result.Count() > 0)
                            {
                                IDictionary<string, object> Columnas = Result.FirstOrDefault() as IDictionary<string, object>;
                                foreach (string Columna in Columnas.Keys)
                                {
                                    DataColumn dtc = new DataColumn();
                                    dtc.ColumnName = Columna;
                                    dt.Columns.Add(dtc);
                                }
                                foreach (var item in Result)
                                {
                                    DataRow dr = dt.NewRow();
                                    IDictionary<string, object> Result2 = item as IDictionary<string, object>;
                                    foreach (string Columna in Columnas.Keys)
                                    {
                                        dr[Columna] = Result2[Columna];
                                    }
                                    // InsertAt at Rows.Count appends, so the DataTable keeps the
                                    // SQL ORDER BY sequence.
                                    dt.Rows.InsertAt(dr, dt.Rows.Count);
                                }
                            }
                        }
                        // OrdenActual is the next display position still to fill and OrdenMayor is
                        // the highest Orden seen. A calculated column whose Orden falls in a gap
                        // before a data column is emitted in that gap. Example: data A with Orden
                        // 1, data B with Orden 3, calculated X with Orden 2 and Y with Orden 5. A
                        // matches, so OrdenActual becomes 2. For B the loop emits X at 2 and stops
                        // at 3, then B is added. Y (5 > OrdenMayor 3) is appended after this loop,
                        // giving A, X, B, Y.
                        int OrdenActual = 1;
                        int OrdenMayor = 0;
                        foreach(DataColumn ColumnaDT in ds.Tables[0].Columns)
                        {
                            // Columns disabled in the grid (Habilitado false) and the
                            // CantidadRegistros count are left out of the headers. The row pass
                            // applies the same test, so cells stay in line with headers.
                            if(ColumnaValida(ColumnaDT.ColumnName, Busqueda.GrillaNombre))
                            {
                                ColumnaView Columna = new ColumnaView();
                                string NombreDescriptivo = "";
                                // Element 0 of the alias is the table name and the rest is
                                // rejoined without dashes as the column name: "Despacho-Fecha"
                                // gives table "Despacho" and column "Fecha", and "A-B-C" gives
                                // table "A" and column "BC".
                                string[] COL = ColumnaDT.ColumnName.Split('-');
                                string NombreTabla = COL[0];
                                string NombreColumna = "";
                                for (int i = 1; i < COL.Length; i++)
                                {
                                    NombreColumna += COL[i];
                                }
                                // The header text comes from the grid's column definition. A
                                // column the grid does not define keeps its bare column name
                                // through the else branch.
                                UtilidadesColumnaTablaAplicacion ColumnaBD = Grilla.Tablas.Where(T => T.Nombre == NombreTabla).FirstOrDefault().Columnas.Where(C => C.Nombre == NombreColumna).FirstOrDefault();
                                if (ColumnaBD != null)
                                {
                                    try
                                    {
                                        NombreDescriptivo = ColumnaBD.NombreDescriptivo;
                                    }
                                    catch (Exception)
                                    {
                                        NombreDescriptivo = NombreColumna;
                                    }
                                    // Position data comes from the report's own copy of the
                                    // column. The ?. turns a table the report lacks into null, so
                                    // sort-only columns that ObtenerColumnas added take no part in
                                    // positioning.
                                    UtilidadesColumnaTablaAplicacion ColumnaReporte = Reporte.Tablas.Where(T => T.Nombre == NombreTabla).FirstOrDefault()?.Columnas.Where(C => C.Nombre == NombreColumna).FirstOrDefault();
                                    if (ColumnaReporte != null)
                                    {
                                        // An Orden of 0 leaves the column out of the position
                                        // count altogether.
                                        if (ColumnaReporte.Orden != 0)
                                        {
                                            if (ColumnaReporte.Orden > OrdenMayor)
                                            {
                                                OrdenMayor = ColumnaReporte.Orden;
                                            }
                                            if (OrdenActual != ColumnaReporte.Orden)
                                            {
                                                // The while counts OrdenActual up to this column's
                                                // Orden, so it relies on data columns arriving with
                                                // increasing Orden. That is the order in which
                                                // ObtenerColumnas writes the select list.
                                                while (OrdenActual != ColumnaReporte.Orden)
                                                {
                                                    foreach (UtilidadesColumnaCalculada ColumnaCalculada in Reporte.ColumnasCalculadas)
                                                    {
                                                        if (ColumnaCalculada.Orden == OrdenActual)
                                                        {
                                                            ColumnaView ColCalculada = new ColumnaView();
                                                            ColCalculada.Nombre = ColumnaCalculada.Nombre;
                                                            ColCalculada.NombrePropiedad = ColumnaCalculada.Nombre;
                                                            ColCalculada.ColumnaCalculada = true;
                                                            Tabla.Columnas.Add(ColCalculada);
                                                        }
                                                    }
                                                    OrdenActual++;
                                                }
                                            }
                                            else
                                            {
                                                OrdenActual++;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    NombreDescriptivo = NombreColumna;
                                }
                                Columna.Nombre = NombreDescriptivo;
                                Columna.NombrePropiedad = ColumnaDT.ColumnName;
                                
                                Tabla.Columnas.Add(Columna);
                            }
                        }
                        // Calculated columns placed past the highest data Orden are appended at
                        // the end. The ones falling in gaps were already placed by the loop above.
                        if(Reporte.ColumnasCalculadas != null)
                        {
                            List<UtilidadesColumnaCalculada> ColumnasCalculadas = Reporte.ColumnasCalculadas.Where(C => C.Orden > OrdenMayor).ToList();
                            foreach(UtilidadesColumnaCalculada ColumnaCalculada in ColumnasCalculadas)
                            {
                                ColumnaView ColCalculada = new ColumnaView();
                                ColCalculada.Nombre = ColumnaCalculada.Nombre;
                                ColCalculada.NombrePropiedad = ColumnaCalculada.Nombre;
                                ColCalculada.ColumnaCalculada = true;
                                Tabla.Columnas.Add(ColCalculada);
                            }
                        }


                        // The row pass mirrors the header pass so that each row holds its cells in
                        // header order. Calculated cells are computed from this row by
                        // CalcularFormula.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            OrdenActual = 1;
                            // Every row carries the same window count from Count(*) over (), so
                            // overwriting it per row leaves the total number of matches before
                            // paging. Example: 95 matches with a page size of 20 gives 95 on each
                            // of the 20 rows.
                            Tabla.CantidadTotalRegistros = int.Parse(dr["CantidadRegistros"].ToString());
                            FilaView Fila = new FilaView();
                            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                            {
                                if(ColumnaValida(ds.Tables[0].Columns[i].ToString(), Busqueda.GrillaNombre))
                                {
                                    CeldaView CeldaView = new CeldaView();
                                    // CeldaView.ID keeps the full alias, while NombrePropiedad
                                    // holds only the column part after the table name.
                                    CeldaView.Valor = dr[i].ToString();
                                    CeldaView.ID = ds.Tables[0].Columns[i].ColumnName;
                                    string[] COL = ds.Tables[0].Columns[i].ToString().Split('-');
                                    string NombreTabla = COL[0];
                                    string NombreColumna = "";
                                    for (int i2 = 1; i2 < COL.Length; i2++)
                                    {
                                        NombreColumna += COL[i2];
                                    }
                                    CeldaView.NombrePropiedad = NombreColumna;
                                    UtilidadesColumnaTablaAplicacion ColumnaBD = Grilla.Tablas.Where(T => T.Nombre == NombreTabla).FirstOrDefault().Columnas.Where(C => C.Nombre == CeldaView.NombrePropiedad).FirstOrDefault();
                                    if (ColumnaBD != null)
                                    {
                                        try
                                        {
                                            CeldaView.TipoColumnaID = ColumnaBD.TipoColumnaID;
                                            // Unlike the header pass there is no ?. here. For a
                                            // column the report lacks, the null ColumnaReporte
                                            // throws, the empty catch swallows it, and the cell is
                                            // still added with its TipoColumnaID set but without
                                            // any calculated cells before it.
                                            UtilidadesColumnaTablaAplicacion ColumnaReporte = Reporte.Tablas.Where(T => T.Nombre == NombreTabla).FirstOrDefault().Columnas.Where(C => C.Nombre == CeldaView.NombrePropiedad).FirstOrDefault();
                                            if (ColumnaReporte.Orden != 0)
                                            {
                                                if (ColumnaReporte.Orden != OrdenActual)
                                                {
                                                    while (OrdenActual != ColumnaReporte.Orden)
                                                    {
                                                        foreach (UtilidadesColumnaCalculada ColumnaCalculada in Reporte.ColumnasCalculadas)
                                                        {
                                                            if (ColumnaCalculada.Orden == OrdenActual)
                                                            {
                                                                CeldaView Celda = new CeldaView();
                                                                Celda.Valor = CalcularFormula(ColumnaCalculada.Formula, ds, Reporte, dr);
                                                                // Calculated cells are typed 2 and use the
                                                                // calculated column's name as their ID, the same
                                                                // name the header pass gave them as NombrePropiedad.
                                                                Celda.TipoColumnaID = 2;
                                                                Celda.ID = ColumnaCalculada.Nombre;
                                                                Fila.Celdas.Add(Celda);
                                                            }
                                                        }
                                                        OrdenActual++;
                                                    }
                                                }
                                                else
                                                {
                                                    OrdenActual++;
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    Fila.Celdas.Add(CeldaView);
                                }
                            }
                            if(Reporte.ColumnasCalculadas != null)
                            {
                                // Trailing calculated cells use this same Orden > OrdenMayor test,
                                // so they match the trailing headers.
                                List<UtilidadesColumnaCalculada> ColumnasCalculadas = Reporte.ColumnasCalculadas.Where(C => C.Orden > OrdenMayor).ToList();
                                foreach(UtilidadesColumnaCalculada ColumnaCalculada in ColumnasCalculadas)
                                {
                                    CeldaView Celda = new CeldaView();
                                    Celda.Valor = CalcularFormula(ColumnaCalculada.Formula, ds, Reporte, dr);
                                    Celda.TipoColumnaID = 2;
                                    Celda.ID = ColumnaCalculada.Nombre;
                                    Fila.Celdas.Add(Celda);
                                }
                            }
                            Tabla.Filas.Add(Fila);
                        }
                        LogsUtils.Loguear("WebUtils - Grilla Enlazada - Busqueda Finalizada. UserId: " + Usuario.UserId + ". UserName: " + Usuario.UserName, TipoLogEnum.Info);
                        // AllowGet lets MVC return JSON to a GET request, which JsonResult
                        // otherwise refuses.
                        return Json(Tabla, JsonRequestBehavior.AllowGet);
                    }
                    else
                    {
                        TablaView Tabla = new TablaView();
                        Tabla.CantidadTotalRegistros = 1;
                        LogsUtils.Loguear("WebUtils - Grilla Enlazada - Busqueda Finalizada. UserId: " + Usuario.UserId + ". UserName: " + Usuario.UserName, TipoLogEnum.Info);
                        return Json(Tabla, JsonRequestBehavior.AllowGet);
                    }
                }
                TablaView Tabla2 = new TablaView();
                Tabla2.CantidadTotalRegistros = 0;
                LogsUtils.Loguear("WebUtils - Grilla Enlazada - Busqueda Finalizada. UserId: " + Usuario.UserId + ". UserName: " + Usuario.UserName, TipoLogEnum.Info);
                return Json(Tabla2, JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
                // Any exception is logged with its full text, and the action returns null, which
                // MVC sends as an empty response instead of a TablaView.
                return null;
            }
        }
        /// <summary>
        /// Counts matching rows for each distinct value of one column (ColumnaIDGraficar) under the
        /// current filters and joins, and renders the counts as a pie or bar chart partial view.
        /// </summary>
        public ActionResult GraficarColumna(WebUtilsBusquedaGrillaEnlazada Busqueda)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
            UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
            string Consulta = ObtenerQueryConsultaGraficoColumna(Busqueda);
            List<WebUtilsReporteGraficoGrillaEnlazada> GraficoFinal = new List<WebUtilsReporteGraficoGrillaEnlazada>();
            using (IDbConnection dbConnection = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings[Busqueda.ConnectionString].ConnectionString))
            {
                // Each result row maps to Descripcion (the grouped value) and Cantidad (its count)
                // through the aliases written by ObtenerQueryConsultaGraficoColumna.
                GraficoFinal = dbConnection.Query<WebUtilsReporteGraficoGrillaEnlazada>(Consulta).ToList();

                int? TipoColumnaResultado = null;
                foreach (UtilidadesTablaAplicacion Tabla in Grilla.Tablas)
                {
                    UtilidadesColumnaTablaAplicacion Columna = Tabla.Columnas.Where(C => C.ID == Busqueda.ColumnaIDGraficar).FirstOrDefault();
                    if (Columna != null)
                    {
                        TipoColumnaResultado = Columna.TipoColumnaID;
                        break;
                    }
                }

                foreach (var itemGrafico in GraficoFinal)
                {
                    // A NULL group value becomes the label "Sin dato" so the slice or bar still
                    // has a name.
                    if(itemGrafico.Descripcion == null)
                    {
                        itemGrafico.Descripcion = "Sin dato";
                    }
                }
            }
            // A null TipoGrafico or Torta selects the pie, Barras selects the bar chart, and any
            // other value falls back to the pie.
            if (Busqueda.TipoGrafico == null || Busqueda.TipoGrafico == Entidades.Enums.WebUtilsTipoGraficoEnum.Torta)
            {
                ParametrosVistaParcialWebUtilsGraficoTorta ParametrosGrafico = new ParametrosVistaParcialWebUtilsGraficoTorta();
                ParametrosGrafico.ID = "GraficoReporteGrillaEnlazada";
                ParametrosGrafico.Titulo = "";
                ParametrosGrafico.TituloCampo = "Campo";
                ParametrosGrafico.TituloValorCampo = "Cantidad";
                ParametrosGrafico.ValoresVisibles = true;
                foreach (WebUtilsReporteGraficoGrillaEnlazada itemGrafico in GraficoFinal)
                {
                    ParametrosGrafico.Valores.Add(itemGrafico.Descripcion, itemGrafico.Cantidad);
                }
                return PartialView(WebUtilsVistasParciales.WebUtilsGraficoTorta(), ParametrosGrafico);
            }
            else if (Busqueda.TipoGrafico == Entidades.Enums.WebUtilsTipoGraficoEnum.Barras)
            {
                ParametrosVistaParcialWebUtilsGraficoBarra ParametrosGrafico = new ParametrosVistaParcialWebUtilsGraficoBarra();
                ParametrosGrafico.ID = "GraficoReporteGrillaEnlazada";
                ParametrosGrafico.Titulo = "";
                ParametrosGrafico.TituloCampo = "Campo";
                ParametrosGrafico.TituloValorCampo = "Cantidad";
                ParametrosGrafico.ValoresVisibles = true;
                // The bar chart gets a single value series named "Campo" and one row per group,
                // each holding one double converted from Cantidad.
                ParametrosGrafico.TablaValores.NombresColumnas.Add("Campo");
                foreach (WebUtilsReporteGraficoGrillaEnlazada itemGrafico in GraficoFinal)
                {
                    ParametrosGrafico.TablaValores.Filas.Add(new WebUtilsFilaTablaGrafico { Nombre = itemGrafico.Descripcion, Valores = new List<double> { (double)itemGrafico.Cantidad } });
                }
                return PartialView(WebUtilsVistasParciales.WebUtilsGraficoBarra(), ParametrosGrafico);
            }
            else
            {
                ParametrosVistaParcialWebUtilsGraficoTorta ParametrosGrafico = new ParametrosVistaParcialWebUtilsGraficoTorta();
                ParametrosGrafico.ID = "GraficoReporteGrillaEnlazada";
                ParametrosGrafico.Titulo = "";
                ParametrosGrafico.TituloCampo = "Campo";
                ParametrosGrafico.TituloValorCampo = "Cantidad";
                ParametrosGrafico.ValoresVisibles = true;
                foreach (WebUtilsReporteGraficoGrillaEnlazada itemGrafico in GraficoFinal)
                {
                    ParametrosGrafico.Valores.Add(itemGrafico.Descripcion, itemGrafico.Cantidad);
                }
                return PartialView(WebUtilsVistasParciales.WebUtilsGraficoTorta(), ParametrosGrafico);
            }
        }
        /// <summary>
        /// Draws a chart defined in the grid's Graficos list and chosen by GraficoID. It groups by
        /// the concatenation of every column in the chart's tables, counts or sums each group, and
        /// shows the result with a legend on the right and the chart's description.
        /// </summary>
        public ActionResult Graficar(WebUtilsBusquedaGrillaEnlazada Busqueda)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
            UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
            // Grafico is read later for its Descripcion in each chart branch, so an unknown
            // GraficoID makes those branches throw.
            UtilidadesGraficoGrillaAplicacion Grafico = Grilla.Graficos.Where(G => G.ID == Busqueda.GraficoID).FirstOrDefault();
            string Consulta = ObtenerQueryConsultaGrafico(Busqueda);
            List<WebUtilsReporteGraficoGrillaEnlazada> GraficoFinal = new List<WebUtilsReporteGraficoGrillaEnlazada>();
            using (IDbConnection dbConnection = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings[Busqueda.ConnectionString].ConnectionString))
            {
                GraficoFinal = dbConnection.Query<WebUtilsReporteGraficoGrillaEnlazada>(Consulta).ToList();

                int? TipoColumnaResultado = null;
                foreach (UtilidadesTablaAplicacion Tabla in Grilla.Tablas)
                {
                    UtilidadesColumnaTablaAplicacion Columna = Tabla.Columnas.Where(C => C.ID == Busqueda.ColumnaIDGraficar).FirstOrDefault();
                    if (Columna != null)
                    {
                        TipoColumnaResultado = Columna.TipoColumnaID;
                        break;
                    }
                }

                foreach (var itemGrafico in GraficoFinal)
                {
                    if(itemGrafico.Descripcion == null)
                    {
                        itemGrafico.Descripcion = "Sin dato";
                    }
                    else
                    {
                        // The SQL joins the chart's columns with '@__@__@', and here the separator
                        // becomes " - " for display: "Rojo@__@__@Grande" becomes "Rojo - Grande".
                        itemGrafico.Descripcion = itemGrafico.Descripcion.Replace("@__@__@", " - ");
                    }
                }
            }
            if (Busqueda.TipoGrafico == null || Busqueda.TipoGrafico == Entidades.Enums.WebUtilsTipoGraficoEnum.Torta)
            {
                ParametrosVistaParcialWebUtilsGraficoTorta ParametrosGrafico = new ParametrosVistaParcialWebUtilsGraficoTorta();
                ParametrosGrafico.ID = "GraficoGrillaEnlazada";
                ParametrosGrafico.Titulo = "";
                ParametrosGrafico.TituloCampo = "Campo";
                ParametrosGrafico.TituloValorCampo = "Cantidad";
                ParametrosGrafico.ValoresVisibles = true;
                ParametrosGrafico.MostrarTablaReferencias = true;
                ParametrosGrafico.UbicacionTablaReferencias = Entidades.Enums.UbicacionEnum.Derecha;
                ParametrosGrafico.Descripcion = Grafico.Descripcion;
                foreach (WebUtilsReporteGraficoGrillaEnlazada itemGrafico in GraficoFinal)
                {
                    ParametrosGrafico.Valores.Add(itemGrafico.Descripcion, itemGrafico.Cantidad);
                }
                return PartialView(WebUtilsVistasParciales.WebUtilsGraficoTorta(), ParametrosGrafico);
            }
            else if (Busqueda.TipoGrafico == Entidades.Enums.WebUtilsTipoGraficoEnum.Barras)
            {
                ParametrosVistaParcialWebUtilsGraficoBarra ParametrosGrafico = new ParametrosVistaParcialWebUtilsGraficoBarra();
                ParametrosGrafico.ID = "GraficoGrillaEnlazada";
                ParametrosGrafico.Titulo = "";
                ParametrosGrafico.TituloCampo = "Campo";
                ParametrosGrafico.TituloValorCampo = "Cantidad";
                ParametrosGrafico.ValoresVisibles = true;
                ParametrosGrafico.MostrarTablaReferencias = true;
                ParametrosGrafico.UbicacionTablaReferencias = Entidades.Enums.UbicacionEnum.Derecha;
                ParametrosGrafico.Descripcion = Grafico.Descripcion;
                ParametrosGrafico.TablaValores.NombresColumnas.Add("Campo");
                foreach (WebUtilsReporteGraficoGrillaEnlazada itemGrafico in GraficoFinal)
                {
                    ParametrosGrafico.TablaValores.Filas.Add(new WebUtilsFilaTablaGrafico { Nombre = itemGrafico.Descripcion, Valores = new List<double> { (double)itemGrafico.Cantidad } });
                }
                return PartialView(WebUtilsVistasParciales.WebUtilsGraficoBarra(), ParametrosGrafico);
            }
            else
            {
                ParametrosVistaParcialWebUtilsGraficoTorta ParametrosGrafico = new ParametrosVistaParcialWebUtilsGraficoTorta();
                ParametrosGrafico.ID = "GraficoGrillaEnlazada";
                ParametrosGrafico.Titulo = "";
                ParametrosGrafico.TituloCampo = "Campo";
                ParametrosGrafico.TituloValorCampo = "Cantidad";
                ParametrosGrafico.ValoresVisibles = true;
                ParametrosGrafico.MostrarTablaReferencias = true;
                ParametrosGrafico.UbicacionTablaReferencias = Entidades.Enums.UbicacionEnum.Derecha;
                ParametrosGrafico.Descripcion = Grafico.Descripcion;
                foreach (WebUtilsReporteGraficoGrillaEnlazada itemGrafico in GraficoFinal)
                {
                    // In the fallback pie branch, an item whose Add throws is skipped, and the
                    // chart is drawn from the rest.
                    try
                    {
                        ParametrosGrafico.Valores.Add(itemGrafico.Descripcion, itemGrafico.Cantidad);
                    }
                    catch(Exception)
                    {
                        
                    }
                }
                return PartialView(WebUtilsVistasParciales.WebUtilsGraficoTorta(), ParametrosGrafico);
            }
        }
        /// <summary>
        /// Returns true as soon as a non-empty Valor is flagged by SeguridadUtils.EsSQLInjection.
        /// Select2Multiple fields are skipped before the check, and only Valor is passed to it, not
        /// the date range bounds.
        /// </summary>
        public bool EsSqlInjection(WebUtilsBusquedaGrillaEnlazada Busqueda)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
            UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
            foreach (var CampoBusqueda in Busqueda.CamposBusqueda)
            {
                if (CampoBusqueda.Tipo == Entidades.Enums.TipoCampoBusquedaGrillaEnum.Select2Multiple)
                {
                    continue;
                }
                if (CampoBusqueda.Valor != null && CampoBusqueda.Valor.Trim() != "")
                {
                    if (SeguridadUtils.EsSQLInjection(CampoBusqueda.Valor))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Builds the grid query. For the grid (Excel false) the shape is "select *,Count(*) over
        /// () as CantidadRegistros from (Select distinct &lt;cols&gt; from &lt;joins&gt;
        /// &lt;where&gt;) as T ORDER BY &lt;order&gt; OFFSET ... FETCH ...". For Excel the inner
        /// select is sorted directly, with no count column and no paging.
        /// </summary>
        public string ObtenerQueryConsulta(WebUtilsBusquedaGrillaEnlazada Busqueda, bool Excel, bool Bank)
        {
            string Consulta = "";
            if (!Excel)
            {
                // Count(*) over () is evaluated over the distinct inner result before OFFSET and
                // FETCH, so each returned row carries the total number of matches, not the page
                // size.
                Consulta += "select *,Count(*) over () as CantidadRegistros from (";
            }
            if (!Excel)
            {
                Consulta += "Select distinct " + ObtenerColumnas(Busqueda) + " ";
            }
            else
            {
                Consulta += "Select distinct " + ObtenerColumnas(Busqueda) + " ";
            }
            Consulta += "from " + ObtenerTablas(Busqueda) + " ";
            string Where = ObtenerCamposBusqueda(Busqueda.CamposBusqueda, Busqueda.GrillaNombre);
            Consulta += Where;
            if (Bank)
            {
                // The bank condition joins the WHERE clause with " and " when filters exist, or
                // opens it with " where " when none do. The column name is unqualified, so it
                // resolves against whichever joined table holds it.
                if (Where.Trim() != "")
                {
                    Consulta += " and ";
                }
                else
                {
                    Consulta += " where ";
                }
                Consulta += "EstadoPSADID is not null";
            }
            if (!Excel)
            {
                Consulta += ") as T ";
                Consulta += "ORDER BY " + ObtenerColumnaOrdenamiento(Busqueda, Excel) + " ";
                // SQL Server does the paging arithmetic. Pagina 3 and TamanioPagina 20 give
                // "OFFSET (3-1)*20 ROWS FETCH NEXT 20 ROWS ONLY", which returns rows 41 to 60.
                // Pagina must be at least 1, because SQL Server rejects a negative OFFSET.
                Consulta += "OFFSET (" + Busqueda.Pagina + "-1)*" + Busqueda.TamanioPagina + " ROWS FETCH NEXT " + Busqueda.TamanioPagina + " ROWS ONLY";
            }
            else
            {
                // Without the outer wrapper the ORDER BY sits on the SELECT DISTINCT itself, and
                // SQL Server then requires each sort item to be in the select list.
                // ObtenerColumnas meets that by adding the requested sort columns.
                Consulta += " ORDER BY " + ObtenerColumnaOrdenamiento(Busqueda, Excel) + " ";
            }

            return Consulta;
        }
        /// <summary>
        /// Builds "select &lt;col&gt; as Descripcion,Count(*) as Cantidad from &lt;joins&gt;
        /// &lt;where&gt; group by &lt;col&gt; order by &lt;col&gt;". The column is the first one
        /// with ID ColumnaIDGraficar found in the grid's tables. If no table holds that ID, the
        /// expression stays empty.
        /// </summary>
        public string ObtenerQueryConsultaGraficoColumna(WebUtilsBusquedaGrillaEnlazada Busqueda)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
            UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
            string Consulta = "";
            string NombreTablaOrderBy = "";
            string NombreColumnaOrderBy = "";
            string NombreColumnaOrderByFinal = "";
            foreach (UtilidadesTablaAplicacion TablaAplicacion in Grilla.Tablas)
            {
                UtilidadesColumnaTablaAplicacion COLL = TablaAplicacion.Columnas.Where(C => C.ID == Busqueda.ColumnaIDGraficar).FirstOrDefault();
                if (COLL != null)
                {
                    NombreTablaOrderBy = TablaAplicacion.Nombre;
                    NombreColumnaOrderBy = COLL.Nombre;
                    // Type 3 columns are cast to date, so values on the same day fall into one
                    // group: two rows on the same day at different hours give a single group with
                    // Cantidad 2.
                    if (COLL.TipoColumnaID == 3)
                    {
                        NombreColumnaOrderByFinal = "cast(" + NombreTablaOrderBy + "." + NombreColumnaOrderBy + " as date)";
                    }
                    else
                    {
                        NombreColumnaOrderByFinal = NombreTablaOrderBy + "." + NombreColumnaOrderBy;
                    }
                    break;
                }
            }
            Consulta += "select " + NombreColumnaOrderByFinal + " as Descripcion,Count(*) as Cantidad ";
            // The same ObtenerTablas and ObtenerCamposBusqueda calls as the grid query produce the
            // same joins and filters.
            Consulta += "from " + ObtenerTablas(Busqueda) + " ";
            Consulta += ObtenerCamposBusqueda(Busqueda.CamposBusqueda, Busqueda.GrillaNombre);
            Consulta += " group by " + NombreColumnaOrderByFinal + " ";
            Consulta += " order by " + NombreColumnaOrderByFinal + " ";
            return Consulta;
        }
        /// <summary>
        /// Builds the query for a chart defined in Grilla.Graficos. It groups by one expression
        /// that concatenates every column of every table in the chart, and it either counts rows or
        /// sums a configured column.
        /// </summary>
        public string ObtenerQueryConsultaGrafico(WebUtilsBusquedaGrillaEnlazada Busqueda)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
            UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
            string Consulta = "";
            string NombreColumnaOrderBy = "";
            UtilidadesGraficoGrillaAplicacion Grafico = Grilla.Graficos.Where(G => G.ID == Busqueda.GraficoID).FirstOrDefault();
            foreach (UtilidadesTablaAplicacion TablaAplicacion in Grafico.Tablas)
            {
                foreach (UtilidadesColumnaTablaAplicacion COLL in TablaAplicacion.Columnas)
                {
                    if (NombreColumnaOrderBy != "")
                    {
                        // The separator sits between columns in SQL: columns T.A and T.B give "T.A
                        // + '@__@__@' + T.B", which Graficar later shows as "a - b". Under SQL
                        // Server's default setting, '+' with a NULL operand yields NULL, so a null
                        // in any charted column makes the whole Descripcion null, and it is shown
                        // as "Sin dato".
                        NombreColumnaOrderBy += " + '@__@__@' + ";
                    }
                    if (COLL.TipoColumnaID == 3)
                    {
                        NombreColumnaOrderBy += "cast(" + TablaAplicacion.Nombre + "." + COLL.Nombre + " as date)";
                    }
                    else
                    {
                        NombreColumnaOrderBy += TablaAplicacion.Nombre + "." + COLL.Nombre;
                    }
                }
            }
            string NombreColumnaCantidadTotal = "";
            // With ColumnaSumatoriaID set, Cantidad becomes the SUM of that column, found by ID
            // across the grid's tables. The loop does not stop on a match, so the last match wins,
            // and the name is used without a table prefix.
            if (Grafico.ColumnaSumatoriaID != null)
            {
                foreach (UtilidadesTablaAplicacion TablaAplicacion in Grilla.Tablas)
                {
                    foreach (UtilidadesColumnaTablaAplicacion COLL in TablaAplicacion.Columnas)
                    {
                        if (COLL.ID == Grafico.ColumnaSumatoriaID)
                        {
                            NombreColumnaCantidadTotal = COLL.Nombre;
                        }
                    }
                }
            }
            if (Grafico.ColumnaSumatoriaID == null)
            {
                Consulta += "select " + NombreColumnaOrderBy + " as Descripcion,Count(*) as Cantidad ";
            }
            else
            {
                Consulta += "select " + NombreColumnaOrderBy + " as Descripcion, SUM(" + NombreColumnaCantidadTotal + ") as Cantidad ";
            }
            Consulta += "from " + ObtenerTablas(Busqueda) + " ";
            Consulta += ObtenerCamposBusqueda(Busqueda.CamposBusqueda, Busqueda.GrillaNombre);
            Consulta += " group by " + NombreColumnaOrderBy + " ";
            Consulta += " order by " + NombreColumnaOrderBy + " ";
            return Consulta;
        }

        /// <summary>
        /// Produces the whole matching result (no paging) as an .xlsx workbook. It uses the grid's
        /// descriptive headers, inserts calculated columns when the report has them, and applies
        /// per-type value conversions. The file comes back base64-encoded in a WebUtilsDescarga
        /// with Existe true, or with Existe false after any exception.
        /// </summary>
        public JsonResult DescargarExcel(WebUtilsBusquedaGrillaEnlazada Busqueda)
        {
            WebUtilsDescarga Resultado = new WebUtilsDescarga();
            try
            {
                LogsUtils.Loguear("Descargando Excel", TipoLogEnum.Debug);
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                // The CUIT handling matches Buscar, so the download applies the same filter as the
                // grid.
                if(Busqueda.CamposBusqueda != null)
                {
                    foreach (var CampoBusqueda in Busqueda.CamposBusqueda)
                    {
                        if (CampoBusqueda.Columnas != null)
                        {
                            if (CampoBusqueda.Columnas.Any(C => C == "CuitImpoExpo" || C == "CuitImportadorExportador"))
                            {
                                if ((CampoBusqueda.Valor == null || CampoBusqueda.Valor.Trim() == ""))
                                {
                                    CampoBusqueda.ValoresPosibles = Usuario.ImportadoresExportadores.Select(IE => IE.CUIT.Trim()).ToList();
                                }
                            }
                        }
                    }
                }
                string Proyecto = Session["Proyecto"].ToString();
                UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
                UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
                UtilidadesReporteAplicacion Reporte = Grilla.Reportes.Where(R => R.ID == Busqueda.ReporteID).FirstOrDefault();
                bool EsBank = false;
                try
                {
                    UtilidadesAplicacion AplicacionEnviosBank = Usuario.Aplicaciones.Where(A => A.ID == 8).FirstOrDefault();
                    if (AplicacionEnviosBank != null)
                    {
                        if (AplicacionEnviosBank.Roles.Any(R => R.Nombre.Trim().ToUpper() == "CLIENTEBANK"))
                        {
                            EsBank = true;
                        }
                    }
                }
                catch (Exception)
                {

                }
                // Excel true drops the paging wrapper and the CantidadRegistros column and sorts
                // without casting dates, so the sheet holds every matching row.
                string Consulta = ObtenerQueryConsulta(Busqueda, true, EsBank);
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                ds.Tables.Add(dt);
                LogsUtils.Loguear("Descargando Excel - Ejecutando consulta en base de datos", TipoLogEnum.Debug);
                using (IDbConnection Conexion = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings[Busqueda.ConnectionString].ConnectionString))
                {
                    var Result = Conexion.Query<dynamic>(Consulta) ;
                    // Count() is read twice here and once more in the loop, but the buffered
                    // result keeps the SQL from running again.
                    LogsUtils.Loguear("Descargando Excel - Cantidad resultados: " + Result.Count(), TipoLogEnum.Debug);
                    if (Result.Count() > 0)
                    {
                        IDictionary<string, object> Columnas = Result.FirstOrDefault() as IDictionary<string, object>;
                        foreach (string Columna in Columnas.Keys)
                        {
                            DataColumn dtc = new DataColumn();
                            dtc.ColumnName = Columna;
                            dt.Columns.Add(dtc);
                        }
                        // The grid type of each alias is looked up once and cached in
                        // CamposProcesados rather than looked up for each row. An alias whose
                        // table or column the grid lacks makes the chained lookup throw, which
                        // ends the download with Existe false.
                        List<WebUtilsCampoTipoColumna> CamposProcesados = new List<WebUtilsCampoTipoColumna>();
                        foreach (var item in Result)
                        {
                            DataRow dr = dt.NewRow();
                            IDictionary<string, object> Result2 = item as IDictionary<string, object>;
                            foreach (string Columna in Columnas.Keys)
                            {
                                WebUtilsCampoTipoColumna CampoTipo = CamposProcesados.Where(C => C.Campo == Columna).FirstOrDefault();
                                if (CampoTipo == null)
                                {
                                    string NombreColumna = "";
                                    string[] COL = Columna.Split('-');
                                    string NombreTabla = COL[0];
                                    for (int i2 = 1; i2 < COL.Length; i2++)
                                    {
                                        NombreColumna += COL[i2];
                                    }
                                    int? TipoColumnaID = Grilla.Tablas.Where(T => T.Nombre == NombreTabla).FirstOrDefault().Columnas.Where(C => C.Nombre == NombreColumna).FirstOrDefault().TipoColumnaID;
                                    CampoTipo = new WebUtilsCampoTipoColumna { Campo = Columna, TipoColumnaID = TipoColumnaID };
                                    CamposProcesados.Add(CampoTipo);
                                }
                                if (CampoTipo.TipoColumnaID == null)
                                {
                                    // For untyped columns and types other than 2, "<br/>" becomes
                                    // a line break and "<b>" and "</b>" are removed, so markup in
                                    // values shows as plain text in the cell. A null value leaves
                                    // the cell as DBNull.
                                    if (Result2[Columna] != null)
                                    {
                                        dr[Columna] = Result2[Columna].ToString().Replace("<br/>", System.Environment.NewLine).Replace("<b>", "").Replace("</b>", "");
                                    }
                                }
                                else
                                {
                                    if (CampoTipo.TipoColumnaID == 2)
                                    {
                                        try
                                        {
                                            if (Result2[Columna] != null)
                                            {
                                                // Type 2 values swap '.' for ',': "1234.5" is
                                                // written as "1234,5".
                                                dr[Columna] = Result2[Columna].ToString().Replace(".", ",");
                                            }
                                            else
                                            {
                                                if (Result2[Columna] != null)
                                                {
                                                    dr[Columna] = Result2[Columna].ToString().Replace("<br/>", System.Environment.NewLine).Replace("<b>", "").Replace("</b>", "");
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            dr[Columna] = Result2[Columna];
                                        }
                                    }
                                    else
                                    {
                                        if (Result2[Columna] != null)
                                        {
                                            dr[Columna] = Result2[Columna].ToString().Replace("<br/>", System.Environment.NewLine).Replace("<b>", "").Replace("</b>", "");
                                        }
                                    }
                                }
                            }
                            dt.Rows.InsertAt(dr, dt.Rows.Count);
                        }
                    }
                }
                //Parche para agregar COLUMNAS CALCULADAS al excel
                DataSet dsPlanilla = new DataSet();
                // When the report has calculated columns, dtPlanilla is built with those columns
                // placed by Orden, using the same stepping as Buscar. Without calculated columns
                // the query's DataTable is used as it is.
                if (Reporte.ColumnasCalculadas != null && Reporte.ColumnasCalculadas.Count > 0)
                {
                    LogsUtils.Loguear("Descargando Excel - Armando columnas calculadas", TipoLogEnum.Debug);
                    DataTable dtPlanilla = new DataTable();
                    dsPlanilla.Tables.Add(dtPlanilla);
                    int OrdenActual = 1;
                    int OrdenMayor = 0;
                    foreach (DataColumn ColumnaDT in ds.Tables[0].Columns)
                    {
                        DataColumn dc = new DataColumn();
                        dc.ColumnName = ColumnaDT.ColumnName;
                        string NombreColumna = "";
                        string[] COL = ColumnaDT.ColumnName.Split('-');
                        string NombreTabla = COL[0];
                        for (int i = 1; i < COL.Length; i++)
                        {
                            NombreColumna += COL[i];
                        }
                        UtilidadesColumnaTablaAplicacion ColumnaReporte = Reporte.Tablas.Where(T => T.Nombre == NombreTabla).FirstOrDefault()?.Columnas.Where(C => C.Nombre == NombreColumna).FirstOrDefault();
                        if(ColumnaReporte != null)
                        {
                            if (ColumnaReporte.Orden != 0)
                            {
                                if (ColumnaReporte.Orden > OrdenMayor)
                                {
                                    OrdenMayor = ColumnaReporte.Orden;
                                }
                                if (OrdenActual != ColumnaReporte.Orden)
                                {
                                    while (OrdenActual != ColumnaReporte.Orden)
                                    {
                                        foreach (UtilidadesColumnaCalculada ColumnaCalculada in Reporte.ColumnasCalculadas)
                                        {
                                            if (ColumnaCalculada.Orden == OrdenActual)
                                            {
                                                DataColumn dcc = new DataColumn();
                                                dcc.ColumnName = ColumnaCalculada.Nombre;
                                                dtPlanilla.Columns.Add(dcc);
                                            }
                                        }
                                        OrdenActual++;
                                    }
                                }
                                else
                                {
                                    OrdenActual++;
                                }
                            }
                        }
                        // Each data column is added after any calculated columns emitted in the
                        // gap before it, so dtPlanilla's column order is the display order.
                        dtPlanilla.Columns.Add(dc);
                    }
                    if(Reporte.ColumnasCalculadas != null)
                    {
                        List<UtilidadesColumnaCalculada> ColumnasCalculadas = Reporte.ColumnasCalculadas.Where(C => C.Orden > OrdenMayor).ToList();
                        foreach(UtilidadesColumnaCalculada ColumnaCalculada in ColumnasCalculadas)
                        {
                            DataColumn dco = new DataColumn();
                            dco.ColumnName = ColumnaCalculada.Nombre;
                            dtPlanilla.Columns.Add(dco);
                        }
                    }
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        OrdenActual = 1;
                        OrdenMayor = 0;
                        // The row is filled by position: i walks the source columns, and i2 walks
                        // dtPlanilla, running ahead of i by the number of calculated values
                        // emitted so far. With A, X, B as in Buscar: A goes to dr2[0], X's formula
                        // result to dr2[1], and dr[1] (B) to dr2[2].
                        DataRow dr2 = dtPlanilla.NewRow();
                        int i2 = 0;
                        int i = 0;
                        foreach (DataColumn ColumnaDT in ds.Tables[0].Columns)
                        {
                            string NombreColumna = "";
                            string[] COL = ColumnaDT.ColumnName.Split('-');
                            string NombreTabla = COL[0];
                            for (int i3 = 1; i3 < COL.Length; i3++)
                            {
                                NombreColumna += COL[i3];
                            }
                            UtilidadesColumnaTablaAplicacion ColumnaReporte = Reporte.Tablas.Where(T => T.Nombre == NombreTabla).FirstOrDefault()?.Columnas.Where(C => C.Nombre == NombreColumna).FirstOrDefault();
                            if (ColumnaReporte != null)
                            {
                                if (ColumnaReporte.Orden != 0)
                                {
                                    if (ColumnaReporte.Orden > OrdenMayor)
                                    {
                                        OrdenMayor = ColumnaReporte.Orden;
                                    }
                                    if (OrdenActual != ColumnaReporte.Orden)
                                    {
                                        while (OrdenActual != ColumnaReporte.Orden)
                                        {
                                            foreach (UtilidadesColumnaCalculada ColumnaCalculada in Reporte.ColumnasCalculadas)
                                            {
                                                if (ColumnaCalculada.Orden == OrdenActual)
                                                {
                                                    dr2[i2] = CalcularFormula(ColumnaCalculada.Formula, ds, Reporte, dr);
                                                    i2++;
                                                }
                                            }
                                            OrdenActual++;
                                        }
                                    }
                                    else
                                    {
                                        OrdenActual++;
                                    }
                                }
                            }
                            dr2[i2] = dr[i];
                            i2++;
                            i++;
                        }
                        if(Reporte.ColumnasCalculadas != null)
                        {
                            List<UtilidadesColumnaCalculada> ColumnasCalculadas = Reporte.ColumnasCalculadas.Where(C => C.Orden > OrdenMayor).ToList();
                            foreach (UtilidadesColumnaCalculada ColumnaCalculada in ColumnasCalculadas)
                            {
                                dr2[i2] = "";
                                i2++;
                            }
                        }
                        dtPlanilla.Rows.InsertAt(dr2, dtPlanilla.Rows.Count);
                    }
                }
                else
                {
                    dsPlanilla = ds;
                }

                // ClosedXML names the sheet after the grid and writes the DataTable as a table
                // whose header row is sheet row 1, with data starting at row 2.
                XLWorkbook workbook = new XLWorkbook();
                var worksheet = workbook.Worksheets.Add(Busqueda.GrillaNombre);
                var table = worksheet.Cell(1, 1).InsertTable(dsPlanilla.Tables[0]);
                List<string> NumericColumns = new List<string>();
                int CantidadColumna = 1;
                List<string> NombreColumnas = new List<string>();
                // CantidadColumna is the 1-based column position in the sheet table. It advances
                // for every DataTable column, including skipped or failing ones, so it stays
                // aligned with dsPlanilla's columns.
                foreach (DataColumn ColumnaReporte in dsPlanilla.Tables[0].Columns)
                {
                    try
                    {
                        // A column that ColumnaValida rejects keeps its raw alias as header. A
                        // calculated column's name matches no grid table, so ColumnaValida throws,
                        // the empty catch below swallows it, and the header keeps the calculated
                        // name.
                        if (ColumnaValida(ColumnaReporte.ColumnName, Busqueda.GrillaNombre))
                        {
                            string NombreDescriptivo = "";
                            string NombreColumna = "";
                            string[] COL = ColumnaReporte.ColumnName.Split('-');
                            string NombreTabla = COL[0];
                            for (int i = 1; i < COL.Length; i++)
                            {
                                NombreColumna += COL[i];
                            }
                            try
                            {
                                NombreDescriptivo = Grilla.Tablas.Where(T => T.Nombre == NombreTabla).FirstOrDefault().Columnas.Where(C => C.Nombre == NombreColumna).FirstOrDefault().NombreDescriptivo;
                            }
                            catch (Exception)
                            {
                                NombreDescriptivo = NombreColumna;
                            }
                            // A descriptive name already used gets its table name as prefix: two
                            // tables with "Fecha" give "Fecha" for the first and "Tabla_Fecha" for
                            // the second.
                            if (!NombreColumnas.Contains(NombreDescriptivo))
                            {
                                table.Cell(1, CantidadColumna).Value = NombreDescriptivo;
                            }
                            else
                            {
                                table.Cell(1, CantidadColumna).Value = NombreTabla + "_" + NombreDescriptivo;
                            }
                            try
                            {
                                int? TipoColumnaID = Grilla.Tablas.Where(T => T.Nombre == NombreTabla).FirstOrDefault().Columnas.Where(C => C.Nombre == NombreColumna).FirstOrDefault().TipoColumnaID;
                                if (TipoColumnaID != null)
                                {
                                    // Types 4, 6, 7, 8, 9, 11 and 2 are recorded as
                                    // "position,type" strings for the loop below. Other types keep
                                    // their cell text.
                                    if (TipoColumnaID == 4 || TipoColumnaID == 6 || TipoColumnaID == 7 || TipoColumnaID == 8 || TipoColumnaID == 9 || TipoColumnaID == 11 || TipoColumnaID == 2)
                                    {
                                        NumericColumns.Add(CantidadColumna + "," + TipoColumnaID);
                                    }
                                }
                            }
                            catch (Exception)
                            { }
                            NombreColumnas.Add(NombreDescriptivo);
                        }
                    }
                    catch (Exception)
                    {
                        
                    }
                    CantidadColumna++;
                }
                try
                {
                    // Row 1 is the header, so the loop starts at 2. Type 2 entries are skipped,
                    // and for the other recorded types the cell text is replaced by
                    // TipoColumnaUtils.ObtenerDescripcion(value, type). A cell that throws keeps
                    // its value.
                    for (int i = 2; i <= table.RowCount(); i++)
                    {
                        foreach (string ColumnaNumeric in NumericColumns)
                        {
                            try
                            {
                                string ColumnaID = ColumnaNumeric.Split(',')[0];
                                string TipoColumnaID = ColumnaNumeric.Split(',')[1];
                                if (TipoColumnaID != "2")
                                {
                                    table.Cell(i, ColumnaID).Value = TipoColumnaUtils.ObtenerDescripcion(table.Cell(i, ColumnaID).Value.ToString(), int.Parse(TipoColumnaID));
                                }
                            }
                            catch (Exception)
                            { }
                        }
                    }
                }
                catch (Exception)
                { }
                // Column widths are fitted to content, then the workbook is saved into memory, and
                // the bytes from ToArray become the base64 payload.
                worksheet.Columns().AdjustToContents();
                MemoryStream memoryStream = new MemoryStream();
                workbook.SaveAs(memoryStream);
                memoryStream.Position = 0;
                // The yyyyMMddHHmmss timestamp gives successive downloads of the same grid
                // different file names.
                string NombreArchivo = "Reporte_" + Busqueda.GrillaNombre + " _" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                Resultado.NombreArchivoDescarga = NombreArchivo;
                Resultado.ArchivoBase64 = Convert.ToBase64String(memoryStream.ToArray());
                Resultado.Existe = true;
                // MaxJsonLength is raised to int.MaxValue because a base64 workbook can exceed
                // JsonResult's default serialized length.
                return new JsonResult { Data = Resultado, MaxJsonLength = int.MaxValue };
            }
            catch (Exception e)
            {
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
                Resultado.Existe = false;
                return new JsonResult { Data = Resultado, MaxJsonLength = int.MaxValue };
            }
        }
        /// <summary>
        /// Returns the grid's Habilitado flag for the column named by a "Tabla-Columna" alias, and
        /// false for the CantidadRegistros count. A table or column missing from the grid makes it
        /// throw, and the callers' catches decide what happens next.
        /// </summary>
        public bool ColumnaValida(string NombreColumna, string NombreGrilla)
        {
            if (NombreColumna == "CantidadRegistros")
            {
                return false;
            }
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
            UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == NombreGrilla.ToUpper()).FirstOrDefault();
            string[] COL = NombreColumna.Split('-');
            string Tabla = COL[0];
            string Columna = "";
            for (int i = 1; i < COL.Length; i++)
            {
                Columna += COL[i];
            }
            UtilidadesTablaAplicacion TablaObtenida = Grilla.Tablas.Where(T => T.Nombre == Tabla).FirstOrDefault();
            return TablaObtenida.Columnas.Where(C => C.Nombre == Columna).FirstOrDefault().Habilitado;
        }
        /// <summary>
        /// Builds the select list: the report's columns plus any requested sort column the grid
        /// defines, ordered by Orden, each aliased as [Tabla-Columna] for the other methods to
        /// split.
        /// </summary>
        public string ObtenerColumnas(WebUtilsBusquedaGrillaEnlazada Busqueda)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
            UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
            UtilidadesReporteAplicacion Reporte = Grilla.Reportes.Where(R => R.ID == Busqueda.ReporteID).FirstOrDefault();
            // Copia de las tablas del reporte de la sesión: las columnas de ordenamiento se agregan solo a esta consulta
            List<UtilidadesTablaAplicacion> TablasReporte = Reporte.Tablas.Select(T => new UtilidadesTablaAplicacion { ID = T.ID, Nombre = T.Nombre, NombreDescriptivo = T.NombreDescriptivo, Raiz = T.Raiz, Columnas = T.Columnas.ToList() }).ToList();
            string Columnas = " ";
            bool Comma = true;
            if (Busqueda.ColumnasOrder != null)
            {
                // The outer ORDER BY refers to the alias [Tabla-Columna], and with SELECT DISTINCT
                // a sort item must be in the select list, so a sort column the report does not
                // show is added here. Sort columns the grid does not define are ignored.
                foreach (WebUtilsColumnaOrder ColumnaOrder in Busqueda.ColumnasOrder)
                {
                    UtilidadesTablaAplicacion Tabla = TablasReporte.Where(T => T.Nombre == ColumnaOrder.Tabla).FirstOrDefault();
                    bool ColumnaDeLaGrilla = Grilla.Tablas.Any(T => T.Nombre == ColumnaOrder.Tabla && T.Columnas.Any(C => C.Nombre == ColumnaOrder.Columna));
                    if (Tabla != null)
                    {
                        UtilidadesColumnaTablaAplicacion Columna = Tabla.Columnas.Where(C => C.Nombre == ColumnaOrder.Columna).FirstOrDefault();
                        // The report has this table but not the column, so a bare column carrying
                        // the table's ID is added to the copied list.
                        if (Columna == null && ColumnaDeLaGrilla)
                        {
                            UtilidadesColumnaTablaAplicacion NuevaColumna = new UtilidadesColumnaTablaAplicacion();
                            NuevaColumna.Nombre = ColumnaOrder.Columna;
                            NuevaColumna.TablaID = Tabla.ID;
                            Tabla.Columnas.Add(NuevaColumna);
                        }
                    }
                    else if (ColumnaDeLaGrilla)
                    {
                        UtilidadesTablaAplicacion NuevaTabla = new UtilidadesTablaAplicacion { Columnas = new List<UtilidadesColumnaTablaAplicacion>() };
                        NuevaTabla.Nombre = ColumnaOrder.Tabla;
                        // The report lacks the table entirely, so a new entry takes the grid
                        // table's ID, which the name lookup below needs.
                        NuevaTabla.ID = Grilla.Tablas.Where(T => T.Nombre == ColumnaOrder.Tabla).FirstOrDefault().ID;
                        UtilidadesColumnaTablaAplicacion NuevaColumna = new UtilidadesColumnaTablaAplicacion();
                        NuevaColumna.Nombre = ColumnaOrder.Columna;
                        NuevaTabla.Columnas.Add(NuevaColumna);
                        TablasReporte.Add(NuevaTabla);
                    }
                }
            }
            List<UtilidadesColumnaTablaAplicacion> TodasLasColumnas = new List<UtilidadesColumnaTablaAplicacion>();
            foreach(UtilidadesTablaAplicacion Tabla in TablasReporte)
            {
                foreach(UtilidadesColumnaTablaAplicacion Columna in Tabla.Columnas)
                {
                    if(Tabla.ID != 0)
                    {
                        Columna.TablaID = Tabla.ID;
                    }
                    TodasLasColumnas.Add(Columna);
                }
            }
            // OrderBy is stable, so columns with equal Orden keep their table order. Sort-only
            // columns have the default Orden 0 and come first: report columns with Orden 1 and 2
            // plus a sort column give sort column, 1, 2.
            TodasLasColumnas = TodasLasColumnas.OrderBy(C => C.Orden).ToList();
            foreach(UtilidadesColumnaTablaAplicacion Columna in TodasLasColumnas)
            {
                // Columns without a name are skipped, and the Comma flag puts a comma before every
                // item except the first.
                if (Columna.Nombre != null && Columna.Nombre != "")
                {
                    // The table name comes from the grid by TablaID, which was set either when the
                    // column was built or by the loop above.
                    string Tabla = Grilla.Tablas.Where(T => T.ID == Columna.TablaID).FirstOrDefault().Nombre;
                    if (!Comma)
                    {
                        Columnas += ",";
                    }
                    else
                    {
                        Comma = false;
                    }
                    if (Columna.TipoColumnaID == 3)
                    {
                        // Type 3 columns become text: CONVERT style 103 gives dd/mm/yyyy, and
                        // style 14 gives hh:mi:ss:mmm cut to 8 characters, which is hh:mi:ss. The
                        // value is therefore "dd/mm/yyyy hh:mi:ss", and ObtenerColumnaOrdenamiento
                        // casts the alias back to date for grid sorting.
                        Columnas += "CONVERT(VARCHAR(10), " + Tabla + "." + Columna.Nombre + ", 103) + ' ' + convert(VARCHAR(8)," + Tabla + "." + Columna.Nombre + ", 14)";
                    }
                    else
                    {
                        if (Columna.TipoColumnaID == 2)
                        {
                            Columnas += Tabla + ".";
                            Columnas += Columna.Nombre;
                        }
                        else
                        {
                            Columnas += Tabla + ".";
                            Columnas += Columna.Nombre;
                        }
                    }
                    // The alias is bracketed because it contains '-'. Buscar, DescargarExcel,
                    // ColumnaValida and CalcularFormula split it on that dash.
                    Columnas += " as [" + Tabla + "-" + Columna.Nombre + "]";
                }
            }
            return Columnas;
        }
        /// <summary>
        /// Builds the ORDER BY text from the [Tabla-Columna] aliases. For the grid, type 3 aliases
        /// are wrapped in cast(... as date). For Excel they are sorted as written.
        /// </summary>
        public string ObtenerColumnaOrdenamiento(WebUtilsBusquedaGrillaEnlazada Busqueda, bool Excel)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
            UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
            UtilidadesReporteAplicacion Reporte = Grilla.Reportes.Where(R => R.ID == Busqueda.ReporteID).FirstOrDefault();
            UtilidadesTablaAplicacion Tabla = Reporte.Tablas.FirstOrDefault();
            string Columnas = "";
            if (Busqueda.ColumnasOrder == null || Busqueda.ColumnasOrder.Count == 0)
            {
                // With no sort requested, a FechaOficializacion column in the report's first table
                // is sorted descending. If there is none, Columnas stays empty and the fallback
                // after the else branch uses the first column of that table.
                foreach(UtilidadesColumnaTablaAplicacion COLL in Reporte.Tablas.FirstOrDefault().Columnas)
                {
                    if(COLL.Nombre == "FechaOficializacion")
                    {
                        if (Excel)
                        {
                            Columnas += "[" + Tabla.Nombre + "-" + COLL.Nombre + "] desc";
                        }
                        else
                        {
                            Columnas += "cast([" + Tabla.Nombre + "-" + COLL.Nombre + "] as date) desc";
                        }
                    }
                }
            }
            else
            {
                foreach (WebUtilsColumnaOrder ColumnaOrder in Busqueda.ColumnasOrder)
                {
                    UtilidadesTablaAplicacion Tablaa = Reporte.Tablas.Where(T => T.Nombre == ColumnaOrder.Tabla).FirstOrDefault();
                    // Una columna de la grilla que el reporte no tiene la agrega ObtenerColumnas a la consulta, sin formato
                    bool ColumnaDeLaGrilla = Grilla.Tablas.Any(T => T.Nombre == ColumnaOrder.Tabla && T.Columnas.Any(C => C.Nombre == ColumnaOrder.Columna));
                    if (Tablaa != null || ColumnaDeLaGrilla)
                    {
                        // When ColumnaDeLaGrilla is false, Tablaa is not null here because of the
                        // outer test, so the right side of the || can be read.
                        if (ColumnaDeLaGrilla || Tablaa.Columnas.Any(C => C.Nombre == ColumnaOrder.Columna))
                        {
                            // Several sort columns are joined by commas, and all of them take the
                            // one direction given by OrdenDescendente.
                            if (Columnas != "")
                            {
                                Columnas += ",";
                            }
                            // The definition comes from the report when it has the column.
                            // Otherwise a bare column with only the name is used, whose
                            // TipoColumnaID is not 3, so no cast is added.
                            UtilidadesColumnaTablaAplicacion ColumnaOrd = Tablaa?.Columnas.Where(C => C.Nombre == ColumnaOrder.Columna).FirstOrDefault() ?? new UtilidadesColumnaTablaAplicacion { Nombre = ColumnaOrder.Columna };
                            string NombreOrden = "[" + ColumnaOrder.Tabla + "-" + ColumnaOrd.Nombre + "]";
                            if (Excel)
                            {
                                Columnas += NombreOrden;
                            }
                            else
                            {
                                Columnas += ColumnaOrd.TipoColumnaID == 3 ? "cast(" + NombreOrden + " as date)" : NombreOrden;
                            }
                            if (Busqueda.OrdenDescendente)
                            {
                                Columnas += " desc ";
                            }
                            else
                            {
                                Columnas += " asc ";
                            }
                        }
                    }
                }
                // NEWID() gives each row a new random value, so as the last sort key it shuffles
                // rows that tie on the chosen columns. Excel sorting leaves it out.
                if (Busqueda.NewIdEnOrdenBy && !Excel)
                {
                    Columnas += ",newId()";
                }
                return Columnas;
            }
            string newid = "";
            if (Busqueda.NewIdEnOrdenBy)
            {
                newid = ",newId()";
            }
            // Fallback: the first column of the report's first table, with the date cast for grid
            // sorting when it is type 3.
            if (Columnas == "")
            {
                UtilidadesColumnaTablaAplicacion COLT = Reporte.Tablas.FirstOrDefault().Columnas.FirstOrDefault();
                if(COLT.TipoColumnaID == 3)
                {
                    if (Excel)
                    {
                        Columnas = "[" + Tabla.Nombre + "-" + Reporte.Tablas.FirstOrDefault().Columnas.FirstOrDefault().Nombre + "]" + newid + " DESC ";
                    }
                    else
                    {
                        Columnas = "cast([" + Tabla.Nombre + "-" + Reporte.Tablas.FirstOrDefault().Columnas.FirstOrDefault().Nombre + "] as date)" + newid + " DESC ";
                    }
                }
                else
                {
                    Columnas = "[" + Tabla.Nombre + "-" + Reporte.Tablas.FirstOrDefault().Columnas.FirstOrDefault().Nombre + "]" + newid + " DESC ";
                }
            }
            else
            {
                // Cada columna de fecha ya lleva su " desc"
                Columnas += newid;
            }
            return Columnas;
        }
        /// <summary>
        /// Builds the FROM clause: a root table, then a left join for each table the report, chart,
        /// filters or sort columns need. It adds one-hop bridge tables when a needed table has no
        /// direct relation to the root, and orders the joins so that each ON refers only to tables
        /// already joined.
        /// </summary>
        public string ObtenerTablas(WebUtilsBusquedaGrillaEnlazada Busqueda)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            string Tablas = " ";
            UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
            UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == Busqueda.GrillaNombre.ToUpper()).FirstOrDefault();
            UtilidadesReporteAplicacion Reporte = Grilla.Reportes.Where(R => R.ID == Busqueda.ReporteID).FirstOrDefault();
            UtilidadesGraficoGrillaAplicacion Grafico = Grilla.Graficos.Where(G => G.ID == Busqueda.GraficoID).FirstOrDefault();
            // The root is the grid table flagged Raiz. Without one, the report's first table
            // serves as root.
            UtilidadesTablaAplicacion TablaRaiz = Grilla.Tablas.Where(T => T.Raiz == true).FirstOrDefault();
            if (TablaRaiz == null)
            {
                TablaRaiz = Reporte.Tablas.FirstOrDefault();
            }
            Tablas += TablaRaiz.Nombre;
            List<UtilidadesTablaAplicacion> TablasUsadas = new List<UtilidadesTablaAplicacion>();
            if(Reporte != null)
            {
                TablasUsadas = Reporte.Tablas.Where(T => T.Raiz == false && T.ID != TablaRaiz.ID).ToList();
            }
            // Chart tables are added only when a chart was requested (GraficoID not 0) and found.
            if(Busqueda.GraficoID != 0)
            {
                if(Grafico != null)
                {
                    TablasUsadas.AddRange(Grafico.Tablas.Where(T => T.Raiz == false && T.ID != TablaRaiz.ID));
                }
            }
            foreach (WebUtilsCampoBusquedaGrilla CampoBusqueda in Busqueda.CamposBusqueda)
            {
                // A filter needs its table when it has a Valor or a date bound other than the
                // "Desde" or "Hasta" placeholder. The table is added only if it is not the root
                // and not already listed.
                if ((CampoBusqueda.Valor != null) && (CampoBusqueda.Valor.Trim() != "") || (CampoBusqueda.ValorFechaDesde != null && CampoBusqueda.ValorFechaDesde.Trim() != "" && CampoBusqueda.ValorFechaDesde.Trim().ToUpper() != "DESDE") || (CampoBusqueda.ValorFechaHasta != null && CampoBusqueda.ValorFechaHasta.Trim() != "" && CampoBusqueda.ValorFechaHasta.Trim().ToUpper() != "HASTA"))
                {
                    foreach(string ColumnaBusqueda in CampoBusqueda.Columnas)
                    {
                        if (CampoBusqueda.TablaID != TablaRaiz.ID && !TablasUsadas.Any(T => T.ID == CampoBusqueda.TablaID))
                        {
                            TablasUsadas.Add(Grilla.Tablas.Where(T => T.ID == CampoBusqueda.TablaID).FirstOrDefault());
                        }
                    }
                }
            }
            if (Busqueda.ColumnasOrder != null)
            {
                foreach (WebUtilsColumnaOrder ColumnaOrder in Busqueda.ColumnasOrder)
                {
                    // Sort tables are matched by name ignoring case and surrounding spaces, and
                    // the root is not added, since it is already the FROM table.
                    UtilidadesTablaAplicacion Tabla = Grilla.Tablas.Where(T => T.Nombre.Trim().ToUpper() == ColumnaOrder.Tabla.Trim().ToUpper()).FirstOrDefault();
                    if (Tabla != null)
                    {
                        if (!TablasUsadas.Any(T => T.ID == Tabla.ID))
                        {
                            if (!Tabla.Raiz)
                            {
                                TablasUsadas.Add(Tabla);
                            }
                        }
                    }
                }
            }

            // The IDs are copied first because TablasUsadas grows inside the loop, and adding to a
            // List while enumerating it throws. Tables added here are not themselves examined, so
            // bridging goes one hop. Example: root R, needed table B related only to C, and C
            // related to R. B has no relation to R, so C is added through the B–C relation.
            List<int> TablasJoin = TablasUsadas.Select(T => T.ID).ToList();
            foreach (int TablaJoinID in TablasJoin)
            {
                if (!Aplicacion.RelacionesColumnas.Any(R => (R.Tabla1ID == TablaJoinID && R.Tabla2ID == TablaRaiz.ID) || (R.Tabla2ID == TablaJoinID && R.Tabla1ID == TablaRaiz.ID)))
                {
                    foreach (UtilidadesRelacionesColumnas RelacionesColumnas in Aplicacion.RelacionesColumnas)
                    {
                        if (RelacionesColumnas.Tabla1ID == TablaJoinID)
                        {
                            if (!TablasUsadas.Any(T => T.ID == RelacionesColumnas.Tabla2ID))
                            {
                                if (RelacionesColumnas.Tabla2ID != TablaRaiz.ID)
                                {
                                    var Tabla = Grilla.Tablas.Where(T => T.ID == RelacionesColumnas.Tabla2ID).FirstOrDefault();
                                    if (Tabla != null)
                                    {
                                        TablasUsadas.Add(Tabla);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (RelacionesColumnas.Tabla2ID == TablaJoinID)
                            {
                                if (!TablasUsadas.Any(T => T.ID == RelacionesColumnas.Tabla1ID))
                                {
                                    if (RelacionesColumnas.Tabla1ID != TablaRaiz.ID)
                                    {
                                        var Tabla = Grilla.Tablas.Where(T => T.ID == RelacionesColumnas.Tabla1ID).FirstOrDefault();
                                        if (Tabla != null)
                                        {
                                            TablasUsadas.Add(Tabla);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // Tables directly related to the root come first, so a bridged table's ON clause can
            // refer to a table joined earlier. In the example the order is C, then B: "R left join
            // C on ... left join B on ...".
            List<UtilidadesTablaAplicacion> TablasOrdenadas = new List<UtilidadesTablaAplicacion>();
            foreach (UtilidadesTablaAplicacion Tabla in TablasUsadas)
            {
                if (Aplicacion.RelacionesColumnas.Any(R => (R.Tabla1ID == Tabla.ID && R.Tabla2ID == TablaRaiz.ID) || (R.Tabla2ID == Tabla.ID && R.Tabla1ID == TablaRaiz.ID)))
                {
                    TablasOrdenadas.Add(Tabla);
                }
            }
            foreach (UtilidadesTablaAplicacion Tabla in TablasUsadas)
            {
                if (!TablasOrdenadas.Any(T => T.ID == Tabla.ID))
                {
                    TablasOrdenadas.Add(Tabla);
                }
            }

            foreach (UtilidadesTablaAplicacion Tabla in TablasOrdenadas)
            {
                // An entry with ID 0 produces no join.
                if (Tabla.ID != 0)
                {
                    Tablas += " left join " + Tabla.Nombre + " on ";
                }
                else
                {
                    continue;
                }
                bool PrimeraVez = true;
                foreach (UtilidadesRelacionesColumnas RelacionesColumnas in Aplicacion.RelacionesColumnas)
                {
                    bool Valid = false;
                    // A relation counts only when both of its tables belong to this grid. For a
                    // table directly related to the root, only its relations with the root form
                    // the ON clause. For a bridged table, every relation touching it does. Several
                    // matches are joined with " and ".
                    if (Grilla.Tablas.Any(T => T.ID == RelacionesColumnas.Tabla1ID) && Grilla.Tablas.Any(T => T.ID == RelacionesColumnas.Tabla2ID))
                    {
                        if (Aplicacion.RelacionesColumnas.Any(R => (R.Tabla1ID == Tabla.ID && R.Tabla2ID == TablaRaiz.ID) || (R.Tabla1ID == TablaRaiz.ID && R.Tabla2ID == Tabla.ID)))
                        {
                            if ((RelacionesColumnas.Tabla1ID == TablaRaiz.ID && RelacionesColumnas.Tabla2ID == Tabla.ID) || (RelacionesColumnas.Tabla1ID == Tabla.ID && RelacionesColumnas.Tabla2ID == TablaRaiz.ID))
                            {
                                Valid = true;
                            }
                        }
                        else
                        {
                            if (RelacionesColumnas.Tabla1ID == Tabla.ID || RelacionesColumnas.Tabla2ID == Tabla.ID)
                            {
                                Valid = true;
                            }
                        }
                    }
                    if (Valid)
                    {
                        if (!PrimeraVez)
                        {
                            Tablas += " and ";
                        }
                        // This table's side of the relation is written first: joining Cliente
                        // through Pedido.ClienteID = Cliente.ID gives "left join Cliente on
                        // Cliente.ID = Pedido.ClienteID".
                        if (RelacionesColumnas.Tabla1ID == Tabla.ID)
                        {
                            Tablas += RelacionesColumnas.Tabla1Nombre + "." + RelacionesColumnas.Columna1Nombre + " = ";
                            Tablas += RelacionesColumnas.Tabla2Nombre + "." + RelacionesColumnas.Columna2Nombre;
                        }
                        else
                        {
                            Tablas += RelacionesColumnas.Tabla2Nombre + "." + RelacionesColumnas.Columna2Nombre + " = ";
                            Tablas += RelacionesColumnas.Tabla1Nombre + "." + RelacionesColumnas.Columna1Nombre;
                        }
                        PrimeraVez = false;
                    }
                }
            }

            return Tablas;
        }
        /// <summary>
        /// Builds the WHERE clause from the filled filters. Each used column adds one parenthesised
        /// condition, and the conditions are joined with " and ". Without any condition the result
        /// is an empty string, which ObtenerQueryConsulta tests for.
        /// </summary>
        public string ObtenerCamposBusqueda(List<WebUtilsCampoBusquedaGrilla> CamposBusqueda, string NombreGrilla)
        {
            string Where = "";
            bool PrimeraVez = true;
            if (CamposBusqueda != null)
            {
                // When an Identificador field has a value, only Identificador and Obligatorio
                // fields are applied. A filled identifier plus a filled plain text filter gives a
                // WHERE on the identifier alone.
                bool Identificador = CamposBusqueda.Any(C => C.Identificador == true && C.Valor != null && C.Valor.Trim() != "");
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                string Proyecto = Session["Proyecto"].ToString();
                UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
                UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.Nombre.ToUpper() == NombreGrilla.ToUpper()).FirstOrDefault();
                foreach (WebUtilsCampoBusquedaGrilla CampoBusqueda in CamposBusqueda)
                {
                    if (!CampoVacio(CampoBusqueda) && (Identificador == false || CampoBusqueda.Identificador || CampoBusqueda.Obligatorio))
                    {
                        foreach (string Campo in CampoBusqueda.Columnas)
                        {
                            string Tabla = "";
                            // The column is prefixed with its table name when the field's TablaID
                            // is found in the grid. Otherwise it is written unqualified.
                            UtilidadesTablaAplicacion Tablaa = Grilla.Tablas.Where(T => T.ID == CampoBusqueda.TablaID).FirstOrDefault();
                            if (Tablaa != null)
                            {
                                Tabla = Tablaa.Nombre + ".";
                            }
                            // A column that no grid table defines, compared ignoring case, is
                            // skipped before any " where " or " and " is written, so it leaves no
                            // dangling connector.
                            if (!Grilla.Tablas.Any(T => T.Columnas.Any(C => string.Equals(C.Nombre, Campo, StringComparison.OrdinalIgnoreCase))))
                            {
                                continue;
                            }
                            if (PrimeraVez)
                            {
                                Where += " where ";
                                PrimeraVez = false;
                            }
                            else
                            {
                                Where += " and ";
                            }
                            if(CampoBusqueda.Tipo == Entidades.Enums.TipoCampoBusquedaGrillaEnum.Texto)
                            {
                                if(CampoBusqueda.TipoBusqueda == Entidades.Enums.TipoBusquedaCampoEnum.Exacto)
                                {
                                    // The text match types map to SQL: Exacto gives "= 'v'",
                                    // EmpiezaCon "like 'v%'", TerminaCon "like '%v'" and Contiene
                                    // "like '%v%'". Valor "ab" with EmpiezaCon gives "(T.c like
                                    // 'ab%')".
                                    Where += "(" + Tabla + Campo + " = '" + EscaparValor(CampoBusqueda.Valor) + "')";
                                }
                                else if(CampoBusqueda.TipoBusqueda == Entidades.Enums.TipoBusquedaCampoEnum.EmpiezaCon)
                                {
                                    Where += "(" + Tabla + Campo + " like '" + EscaparValor(CampoBusqueda.Valor) + "%')";
                                }
                                else if (CampoBusqueda.TipoBusqueda == Entidades.Enums.TipoBusquedaCampoEnum.TerminaCon)
                                {
                                    Where += "(" + Tabla + Campo + " like '%" + EscaparValor(CampoBusqueda.Valor) + "')";
                                }
                                else if (CampoBusqueda.TipoBusqueda == Entidades.Enums.TipoBusquedaCampoEnum.Contiene)
                                {
                                    Where += "(" + Tabla + Campo + " like '%" + EscaparValor(CampoBusqueda.Valor) + "%')";
                                }
                            }
                            else if(CampoBusqueda.Tipo == Entidades.Enums.TipoCampoBusquedaGrillaEnum.Select2Multiple)
                            {
                                Where += "(";
                                List<string> Valores = new List<string>();
                                // An empty Valor uses ValoresPosibles, such as the CUIT list
                                // filled by Buscar. Otherwise Valor is split on commas.
                                if (CampoBusqueda.Valor == null || CampoBusqueda.Valor.Trim() == "")
                                {
                                    if (CampoBusqueda.ValoresPosibles != null)
                                    {
                                        Valores.AddRange(CampoBusqueda.ValoresPosibles);
                                    }
                                }
                                else
                                {
                                    List<string> ValoresShadow = CampoBusqueda.Valor.Split(',').ToList();
                                    if (CampoBusqueda.PermitirEspacios)
                                    {
                                        Valores.AddRange(ValoresShadow);
                                    }
                                    else
                                    {
                                        // Without PermitirEspacios each comma part is also split
                                        // on spaces: "A B,C" gives A, B and C, and with Exacto
                                        // that becomes "((T.c = 'A') or (T.c = 'B') or (T.c =
                                        // 'C'))".
                                        foreach(string Val in ValoresShadow)
                                        {
                                            Valores.AddRange(Val.Split(' ').ToList());
                                        }
                                    }
                                    
                                }
                                bool First = true;
                                foreach(string Valor in Valores)
                                {
                                    if (!First)
                                    {
                                        Where += " or ";
                                    }
                                    else
                                    {
                                        First = false;
                                    }
                                    Where += "(";
                                    Where += Tabla + Campo;
                                    if (CampoBusqueda.TipoBusqueda == Entidades.Enums.TipoBusquedaCampoEnum.Exacto)
                                    {
                                        Where += " = '" + EscaparValor(Valor) + "'";
                                    }
                                    else if(CampoBusqueda.TipoBusqueda == Entidades.Enums.TipoBusquedaCampoEnum.Contiene)
                                    {
                                        Where += " like '%" + EscaparValor(Valor) + "%'";
                                    }
                                    else if(CampoBusqueda.TipoBusqueda == Entidades.Enums.TipoBusquedaCampoEnum.EmpiezaCon)
                                    {
                                        Where += " like '" + EscaparValor(Valor) + "%'";
                                    }
                                    else if(CampoBusqueda.TipoBusqueda == Entidades.Enums.TipoBusquedaCampoEnum.TerminaCon)
                                    {
                                        Where += " like '%" + EscaparValor(Valor) + "'";
                                    }
                                    Where += ")";
                                }
                                Where += ")";
                            }
                            else if(CampoBusqueda.Tipo == Entidades.Enums.TipoCampoBusquedaGrillaEnum.FechaRango)
                            {
                                Where += "(";
                                bool ValidHasta = false;
                                // Either bound may be missing or left as the "Desde" or "Hasta"
                                // placeholder, compared ignoring case. ValidHasta records that a
                                // lower bound was written, so " and " goes between the two bounds
                                // only.
                                if (CampoBusqueda.ValorFechaDesde != null && CampoBusqueda.ValorFechaDesde.Trim() != "" && CampoBusqueda.ValorFechaDesde.Trim().ToUpper() != "DESDE")
                                {
                                    // Both sides are compared as dates and both bounds are
                                    // inclusive, so a row at any time on the upper-bound day still
                                    // matches.
                                    Where += "(cast(" + Tabla + Campo + " as date) >= '" + EscaparValor(CampoBusqueda.ValorFechaDesde) + "')";
                                    ValidHasta = true;
                                }
                                if (CampoBusqueda.ValorFechaHasta != null && CampoBusqueda.ValorFechaHasta.Trim() != "" && CampoBusqueda.ValorFechaHasta.Trim().ToUpper() != "HASTA")
                                {
                                    if (ValidHasta)
                                    {

                                        Where += " and ";
                                    }
                                    Where += "(cast(" + Tabla + Campo + " as date) <= '" + EscaparValor(CampoBusqueda.ValorFechaHasta) + "')";
                                }
                                Where += ")";
                            }
                        }
                    }
                }
            }
            return Where;
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL string literal: "l'eau"
        /// becomes "l''eau", which SQL Server reads as one quote. Null stays null.
        /// </summary>
        private static string EscaparValor(string Valor)
        {
            if (Valor == null)
            {
                return null;
            }
            return Valor.Replace("'", "''");
        }
        /// <summary>
        /// Tells whether a filter should be ignored. Text is empty when blank. Select2Multiple is
        /// empty when blank and not Obligatorio. A date range is empty when neither bound is
        /// usable. Other types count as filled.
        /// </summary>
        public bool CampoVacio(WebUtilsCampoBusquedaGrilla Campo)
        {
            if(Campo.Tipo == Entidades.Enums.TipoCampoBusquedaGrillaEnum.Texto)
            {
                if(Campo.Valor == null || Campo.Valor.Trim() == "")
                {
                    return true;
                }
            }
            else if(Campo.Tipo == Entidades.Enums.TipoCampoBusquedaGrillaEnum.Select2Multiple)
            {
                if (Campo.Valor == null || Campo.Valor.Trim() == "")
                {
                    // A blank Obligatorio Select2Multiple field counts as filled, so
                    // ObtenerCamposBusqueda builds its condition from ValoresPosibles.
                    if (!Campo.Obligatorio)
                    {
                        return true;
                    }
                }
            }
            else if(Campo.Tipo == Entidades.Enums.TipoCampoBusquedaGrillaEnum.FechaRango)
            {
                bool ValidDesde = true;
                bool ValidHasta = true;
                // A bound is unusable when null, blank or equal to its placeholder: "desde" and "
                // DESDE " are both rejected after Trim and ToUpper.
                if (Campo.ValorFechaDesde == null)
                {
                    ValidDesde = false;
                }
                else
                {
                    if (Campo.ValorFechaDesde.Trim() == "" || Campo.ValorFechaDesde.Trim().ToUpper() == "DESDE")
                    {
                        ValidDesde = false;
                    }
                }
                if (Campo.ValorFechaHasta == null)
                {
                    ValidHasta = false;
                }
                else
                {
                    if (Campo.ValorFechaHasta.Trim() == "" || Campo.ValorFechaHasta.Trim().ToUpper() == "HASTA")
                    {
                        ValidHasta = false;
                    }
                }
                if (!ValidDesde && !ValidHasta)
                {
                    return true;
                }
            }
            return false;
        }
        [HttpGet]
        [DeleteFile]
        public ActionResult Download(string file)
        {
            string basePath = Path.GetFullPath(Server.MapPath("~/temp"));
            string fullPath = Path.GetFullPath(Path.Combine(basePath, file));
            // The prefix ends in a separator, so a sibling folder such as "~/temp2" does not pass
            // the StartsWith test. A name like "..\x" that resolves outside ~/temp gets a 404.
            string basePrefix = basePath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
            {
                return HttpNotFound();
            }
            return File(fullPath, "application/vnd.ms-excel", file);
        }

        /// <summary>
        /// Fills a formula's placeholders with this row's values and evaluates the result through
        /// FormulaUtils.CalcularFormula. A placeholder is written {[ID]}, where ID is a report
        /// column's ID. Any exception, including a null formula, gives an empty string.
        /// </summary>
        public static string CalcularFormula(string Formula, DataSet DataSet, UtilidadesReporteAplicacion Reporte, DataRow Fila)
        {
            try
            {
                if (Formula != null)
                {
                    try
                    {
                        string NewFormula = "";
                        char[] FormulaChars = Formula.ToCharArray();
                        // Open means inside '{', and Open2 means inside '[' within the braces.
                        // Text outside braces is copied, ID collects the digits between '[' and
                        // ']', and other characters inside the braces are dropped.
                        bool Open = false;
                        bool Open2 = false;
                        string ID = "";
                        foreach (char c in FormulaChars)
                        {
                            if (!Open)
                            {
                                if (c == '{')
                                {
                                    Open = true;
                                }
                                else
                                {
                                    NewFormula += c.ToString();
                                }
                            }
                            else
                            {
                                if (!Open2)
                                {
                                    if (c == '[')
                                    {
                                        Open2 = true;
                                    }
                                    else if (c == '}')
                                    {
                                        Open = false;
                                        int i = 0;
                                        // On '}', the row's columns are scanned for the one whose
                                        // report column ID equals the collected ID, and its value
                                        // is appended. Example: "{[12]}*2", with the column of ID
                                        // 12 holding 5, becomes "5*2".
                                        foreach (DataColumn COL in DataSet.Tables[0].Columns)
                                        {
                                            string[] COLS = COL.ColumnName.Split('-');
                                            string NombreTablaColumna = COLS[0];
                                            string NombreColumnaParaFormula = "";
                                            // Only aliases with exactly one dash are considered. A
                                            // placeholder whose ID matches no column leaves
                                            // nothing in its place.
                                            if (COLS.Length == 2)
                                            {
                                                for (int i2 = 1; i2 < COLS.Length; i2++)
                                                {
                                                    NombreColumnaParaFormula += COLS[i2];
                                                }
                                                // A column whose table the report lacks makes this
                                                // lookup throw, and the catch returns an empty
                                                // string for the whole formula.
                                                UtilidadesColumnaTablaAplicacion ColumnaAplicacion = Reporte.Tablas.Where(T => T.Nombre == NombreTablaColumna).FirstOrDefault().Columnas.Where(C => C.Nombre == NombreColumnaParaFormula).FirstOrDefault();
                                                if (ColumnaAplicacion != null)
                                                {
                                                    // int.Parse runs only once a report column matches,
                                                    // and a non-numeric ID then throws, which also ends
                                                    // in an empty string.
                                                    if (ColumnaAplicacion.ID == int.Parse(ID))
                                                    {
                                                        NewFormula += Fila[i].ToString();
                                                    }
                                                }
                                            }
                                            i++;
                                        }
                                        ID = "";
                                    }
                                }
                                else
                                {
                                    if (c == ']')
                                    {
                                        Open2 = false;
                                    }
                                    else
                                    {
                                        ID += c.ToString();
                                    }
                                }
                            }
                        }
                        // The text with placeholders replaced goes to
                        // FormulaUtils.CalcularFormula, and its result is returned as the cell
                        // value.
                        return FormulaUtils.CalcularFormula(NewFormula);
                    }
                    catch (Exception)
                    {
                        return "";
                    }
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
