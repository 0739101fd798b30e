/*
 * Handles the bar items of the subitems list for the current Carpeta, in three groups. The filter
 * items set the shared fields tipoBusquedaSubitems and valorBusquedaSubitems and then reload the
 * list. The report items fetch report rows through Program.GetMongoDA() behind a progress dialog,
 * sort them by Orden, and show them in a GrillaForm grid or as a rendered PDF preview. The
 * bulk-edit items ask the user to confirm or to enter a value, take a folder lock, apply the
 * change to the current seleccion and reload the list. Every report and bulk-edit body runs inside
 * Util.Try, which receives the error text for that action.
 */
using Privenex.ControlesPersonalisados;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using Privenex.Util.Ale;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Reporting.WinForms;
using Serilog;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    public partial class ListadoSubitemsControl : UserControl
    {
        /// <summary>
        /// Switches the list to the SYDELIA-affected filter. The search mode and search value
        /// fields are set before CargarSubitems(true) runs.
        /// </summary>
        private async void bsiFiltroAfectadasPorSYDELIA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tipoBusquedaSubitems = TipoBusquedaSubitems.AfectadasSYDELIA;
            // This filter takes no search value, so the value from any earlier search is cleared.
            valorBusquedaSubitems = null;

            await CargarSubitems(true);
        }

        /// <summary>
        /// Switches the list to the subitems-with-filler filter, using the same field-then-reload
        /// order as the other filters.
        /// </summary>
        private async void bsiFiltroConFiller_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tipoBusquedaSubitems = TipoBusquedaSubitems.ConFiller;
            valorBusquedaSubitems = null;

            await CargarSubitems(true);
        }

        private async void bsiMostrarTodo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tipoBusquedaSubitems = TipoBusquedaSubitems.Todo;
            valorBusquedaSubitems = null;

            await CargarSubitems(true);
        }
        /// <summary>
        /// Shows the detailed subitems report for Carpeta as a modal grid. Each AgregarColumna call
        /// adds one column, in the order the calls are made, with an optional header text as its
        /// second argument.
        /// </summary>
        private async void bsiReporteArticulo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Util.Try(async () =>
            {
                // The DA call runs as this argument is evaluated, so the query has already started
                // when its task is handed over. The progress dialog only waits for it.
                var reporte = await this.FindForm().EjecutarConProgressDialog("Generando reporte...", Program.GetMongoDA().SelectReporteSubitemsDeCaratula(Carpeta));

                // Rows are shown in ascending Orden, whatever order the query returns them in.
                var form = GrillaForm.Crear("Reporte de Subitems Detallado", reporte.OrderBy(l => l.Orden));

                form.AgregarColumna(nameof(ResultadoReporteSubitems.Catalogo));
                form.AgregarColumna(nameof(ResultadoReporteSubitems.Articulo));
                form.AgregarColumna(nameof(ResultadoReporteSubitems.Descripcion), "Descripcion Catalogo");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.DescripcionRensatix), "Descripcion Rensatix");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.Ncm));
                form.AgregarColumna(nameof(ResultadoReporteSubitems.Naladisa));
                form.AgregarColumna(nameof(ResultadoReporteSubitems.CantidadDeclarada), "Cantidad");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.PrecioUnitario), "Unitario");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.TotalFob), "FOB");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.CodigoPaisOrigen), "Pais");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.CodigoEstadoMercaderia), "Estado Mercaderia");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.KgNeto), "Kg Neto");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.Sufijos));
                form.AgregarColumna(nameof(ResultadoReporteSubitems.Filler));
                form.AgregarColumna(nameof(ResultadoReporteSubitems.NroFactura), "Nro. Factura");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.DJCP));
                form.AgregarColumna(nameof(ResultadoReporteSubitems.NroItemRensatix), "Nro. Item");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.NroSubitemRensatix), "Nro. Subitem");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.TieneSYDELIA), "Tiene SYDELIA");
                // AnexoSYDELIA is an int field that is displayed through RomanNumeral's ToString
                // rather than as a plain number.
                form.AgregarColumnaConFuncionFormato<int>(nameof(ResultadoReporteSubitems.AnexoSYDELIA), "Anexo SYDELIA", i => new RomanNumeral(i).ToString());
                // Dumping is formatted as "POSEE" when true and as an empty cell when false. This
                // overload takes no header text.
                form.AgregarColumnaConFuncionFormato<bool>(nameof(ResultadoReporteSubitems.Dumping), b => b ? "POSEE" : "");
                form.AgregarColumna(nameof(ResultadoReporteSubitems.CodigoProrrateo), "Codigo Prorrateo");

                // The dialog is modal, so the handler only finishes after the user closes the
                // grid.
                form.ShowDialog();
            }, "Error al generar reporte de subitems");

        }
        /// <summary>
        /// Renders the subitems report to a PDF file and then opens it in VistaPreviaPdfForm. The
        /// PDF goes to a file in the temp folder whose name is a new GUID, so each run writes a
        /// separate file.
        /// </summary>
        private async void bsiReporteImpresora_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Util.Try(async () =>
            {
                // The path is built outside the progress lambda because both the render step and
                // the preview below use it.
                var pathPdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");

                // A lambda is passed here, unlike the other reports. This keeps the query and the
                // PDF render under the same progress dialog.
                await this.FindForm().EjecutarConProgressDialog("Generando reporte...", async () =>
                {
                    var reporte = await Program.GetMongoDA().SelectReporteSubitemsDeCaratula(Carpeta);

                    // Building and rendering the ReportViewer runs on a thread-pool thread, so the
                    // UI thread stays free while the dialog is shown.
                    await Task.Run(() =>
                    {
                        var reportViewer = new ReportViewer();
                        reportViewer.ProcessingMode = ProcessingMode.Local;

                        // The same name is given as both the file path and the embedded resource
                        // name of the local report.
                        var nombreReporte = "ReportSubitems.rdlc";
                        reportViewer.LocalReport.ReportPath = nombreReporte;
                        reportViewer.LocalReport.ReportEmbeddedResource = nombreReporte;
                        // Lets the local report load images from outside the report definition.
                        reportViewer.LocalReport.EnableExternalImages = true;

                        // The report parameter "Interno" receives the folder identifier Carpeta.
                        reportViewer.AgregarParametro("Interno", Carpeta);

                        // The data source name "Subitems" has to match the dataset name inside the
                        // report definition. ToList fixes the Orden-sorted rows into a list before
                        // they are handed to the report.
                        reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Subitems", reporte.OrderBy(l => l.Orden).ToList()));

                        // Render("PDF") returns the whole document as a byte array, which replaces
                        // any content at pathPdf.
                        File.WriteAllBytes(pathPdf, reportViewer.LocalReport.Render("PDF"));
                    });
                });

                // The preview is only reached when the render completed without an exception,
                // after the progress dialog has closed.
                new VistaPreviaPdfForm(pathPdf).ShowDialog();
            }, "Error al generar reporte de subitems para imprimir");
        }

        /// <summary>
        /// Shows the articles-and-duties report. It combines the duty rows with a
        /// code-to-description table of units.
        /// </summary>
        private async void bsiReporteArticulosYGravamenes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Util.Try(async () =>
            {
                var reporte = await this.FindForm().EjecutarConProgressDialog("Generando reporte...", Program.GetMongoDA().SelectReporteGravamenesSubitemsDeCaratula(Carpeta));

                // Units are loaded after the report rows, each behind its own progress dialog, one
                // after the other.
                var unidades = await this.FindForm().EjecutarConProgressDialog("Buscando unidades...", Program.GetMongoDA().BuscarDatosGenericos<Unidad>());
                // Maps each unit Codigo to its Descripcion. ToDictionary throws on a repeated
                // Codigo, and that exception is caught by Util.Try with this report's error text.
                var dictUnidades = unidades.ToDictionary(u => u.Codigo, u => u.Descripcion);

                var form = GrillaForm.Crear("Reporte Articulos y Gravamenes", reporte.OrderBy(l => l.Orden));

                form.AgregarColumna(nameof(ResultadoReporteGravamenesSubitem.Catalogo));
                form.AgregarColumna(nameof(ResultadoReporteGravamenesSubitem.Articulo));
                form.AgregarColumna(nameof(ResultadoReporteGravamenesSubitem.Descripcion));
                form.AgregarColumna(nameof(ResultadoReporteGravamenesSubitem.Ncm), "Nomenclador");
                form.AgregarColumna(nameof(ResultadoReporteGravamenesSubitem.Sufijos));
                // Shows the unit description in place of its code. A code that is not in the
                // dictionary is shown unchanged, so unknown codes stay visible.
                form.AgregarColumnaConFuncionFormato<string>(nameof(ResultadoReporteGravamenesSubitem.CodigoUnidadDeclarada), "Unidad Declarada", str => dictUnidades.TryGetValue(str, out var nombre) ? nombre : str);
                form.AgregarColumna(nameof(ResultadoReporteGravamenesSubitem.CantidadDeclarada), "Cant. Declarada");
                // The Excel format "0.00000" keeps five decimals, so a unit price of 1.5 is
                // written as 1.50000. Totals, weights and the percentage columns below use "0.00".
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.PrecioUnitario), "Precio Unitario", "0.00000");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.TotalFob), "FOB", "0.00");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.KgNeto), "Kg Neto", "0.00");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.DerImpoIntrazona), "% Der. Impo Intrazona", "0.00");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.DerImpoExtrazona), "% Der. Impo Extrazona", "0.00");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.DerechoExportacion), "% Der. Expo", "0.00");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.TasaEstadistica), "% Tasa Estadistica", "0.00");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.Iva), "% Iva", "0.00");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.IvaAdicional), "% Iva Adic (Estimado)", "0.00");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.ReintegroExtrazona), "% Reintegro Extrazona", "0.00");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteGravamenesSubitem.ReintegroBrasil), "% Reintegro Intrazona", "0.00");
                // Shared formatter for the yes/no columns of this report: true gives "Sí", false
                // gives "No".
                Func<bool, string> funcBoolSi = b => b ? "Sí" : "No";
                form.AgregarColumnaConFuncionFormato(nameof(ResultadoReporteGravamenesSubitem.TieneSYDELIA), "Tiene SYDELIA", funcBoolSi);
                // AnexoSYDELIA is shown through RomanNumeral here as well, the same way as in the
                // detailed report.
                form.AgregarColumnaConFuncionFormato<int>(nameof(ResultadoReporteGravamenesSubitem.AnexoSYDELIA), "Anexo SYDELIA", i => new RomanNumeral(i).ToString());
                form.AgregarColumna(nameof(ResultadoReporteGravamenesSubitem.Observaciones));
                form.AgregarColumna(nameof(ResultadoReporteGravamenesSubitem.Otros));
                form.AgregarColumnaConFuncionFormato(nameof(ResultadoReporteGravamenesSubitem.TieneDJCP), "Tiene DJCP", funcBoolSi);
                form.AgregarColumnaConFuncionFormato(nameof(ResultadoReporteGravamenesSubitem.SeguridadElectrica), "Tiene Seguridad Electrica", funcBoolSi);

                form.ShowDialog();
            }, "Error al generar reporte de gravamenes de subitems");
        }

        /// <summary>
        /// Shows the subitems-with-criterion-value report. It runs three sequential queries, report
        /// rows, units and countries, each behind its own progress dialog.
        /// </summary>
        private async void bsiReporteValorCriterio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Util.Try(async () =>
            {
                var lista = await this.FindForm().EjecutarConProgressDialog("Generando reporte...", Program.GetMongoDA().SelectReporteSubitemsCaratulaConValorCriterio(Carpeta));

                var unidades = await this.FindForm().EjecutarConProgressDialog("Cargando unidades...", Program.GetMongoDA().BuscarDatosGenericos<Unidad>());
                var paises = await this.FindForm().EjecutarConProgressDialog("Cargando paises...", Program.GetMongoDA().BuscarDatosGenericos<Pais>());

                // Both lookup tables map Codigo to Descripcion. A repeated code in either one
                // throws inside Util.Try.
                var dictPaises = paises.ToDictionary(p => p.Codigo, p => p.Descripcion);
                var dictUnidades = unidades.ToDictionary(u => u.Codigo, u => u.Descripcion);

                var form = GrillaForm.Crear("Reporte Subitems Valor Criterio", lista.OrderBy(l => l.Orden));

                // Orden is sorted on and is also shown as the first column.
                form.AgregarColumna(nameof(ResultadoReporteSubitemValorCriterio.Orden));
                form.AgregarColumna(nameof(ResultadoReporteSubitemValorCriterio.Catalogo));
                form.AgregarColumna(nameof(ResultadoReporteSubitemValorCriterio.Articulo));
                form.AgregarColumna(nameof(ResultadoReporteSubitemValorCriterio.Ncm), "Nomenclador");
                // Shows the country description for the origin code, or the raw code when it is
                // not in the dictionary.
                form.AgregarColumnaConFuncionFormato<string>(nameof(ResultadoReporteSubitemValorCriterio.CodigoPaisOrigen), "Pais Origen", str => dictPaises.TryGetValue(str, out var nombre) ? nombre : str);
                form.AgregarColumna(nameof(ResultadoReporteSubitemValorCriterio.Sufijos));
                form.AgregarColumnaConFuncionFormato<string>(nameof(ResultadoReporteSubitemValorCriterio.CodigoUnidadDeclarada), "Unidad Declarada", str => dictUnidades.TryGetValue(str, out var nombre) ? nombre : str);
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteSubitemValorCriterio.PrecioUnitario), "Precio Unitario", "0.00000");
                // The criterion-value unit is resolved against the same units table as the
                // declared unit.
                form.AgregarColumnaConFuncionFormato<string>(nameof(ResultadoReporteSubitemValorCriterio.CodigoUnidadValorCriterio), "Unidad Valor Criterio", str => dictUnidades.TryGetValue(str, out var nombre) ? nombre : str);
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteSubitemValorCriterio.PrecioUnitarioValorCriterio), "Precio Unitario Valor Criterio", "0.00000");

                form.ShowDialog();
            }, "Error al generar reporte de subitems con valor criterio");
        }

        /// <summary>
        /// Shows the mining report. It uses the same query order and lookup tables as the
        /// criterion-value report.
        /// </summary>
        private async void bsiReporteMineria_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Util.Try(async () =>
            {
                var lista = await this.FindForm().EjecutarConProgressDialog("Generando reporte...", Program.GetMongoDA().SelectReporteMineria(Carpeta));

                var unidades = await this.FindForm().EjecutarConProgressDialog("Cargando unidades...", Program.GetMongoDA().BuscarDatosGenericos<Unidad>());
                var paises = await this.FindForm().EjecutarConProgressDialog("Cargando paises...", Program.GetMongoDA().BuscarDatosGenericos<Pais>());

                var dictPaises = paises.ToDictionary(p => p.Codigo, p => p.Descripcion);
                var dictUnidades = unidades.ToDictionary(u => u.Codigo, u => u.Descripcion);

                var form = GrillaForm.Crear("Reporte Subitems Mineria", lista.OrderBy(l => l.Orden));

                form.AgregarColumna(nameof(ResultadoReporteMineria.Orden));
                form.AgregarColumna(nameof(ResultadoReporteMineria.CantidadDeclarada), "Cantidad");
                form.AgregarColumnaConFuncionFormato<string>(nameof(ResultadoReporteMineria.CodigoUnidadDeclarada), "Unidad Declarada", str => dictUnidades.TryGetValue(str, out var nombre) ? nombre : str);
                // IdCatalogo and IdArticulo are shown under the plain headers Catalogo and
                // Articulo.
                form.AgregarColumna(nameof(ResultadoReporteMineria.IdCatalogo), "Catalogo");
                form.AgregarColumna(nameof(ResultadoReporteMineria.IdArticulo), "Articulo");
                form.AgregarColumna(nameof(ResultadoReporteMineria.DescripcionRensatix), "Descripcion Rensatix");
                form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteMineria.PrecioUnitario), "Precio Unitario", "0.00000");
                // Total FOB is added without an Excel format string, unlike the unit price column
                // above it.
                form.AgregarColumna(nameof(ResultadoReporteMineria.TotalFob), "Total FOB");
                form.AgregarColumnaConFuncionFormato<string>(nameof(ResultadoReporteMineria.CodigoPaisOrigen), "Pais Origen", str => dictPaises.TryGetValue(str, out var nombre) ? nombre : str);
                form.AgregarColumna(nameof(ResultadoReporteMineria.Ncm), "Nomenclador");

                form.ShowDialog();
            }, "Error al generar reporte de subitems mineria");
        }

        /// <summary>
        /// Sets the kilos to zero on the selected subitems after a confirmation and a folder lock.
        /// The next three bulk edits follow the same steps.
        /// </summary>
        private async void bsiEstablecerKilosEnCero_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Util.Try(async () =>
            {
                string mensaje;

                // The prompt changes with the selection. With 4 rows selected it names "los 4
                // subitems seleccionados", and with none it names all subitems. Either way the
                // same seleccion, even when empty, is passed to the DA call.
                if (seleccion.Any())
                    mensaje = $"¿Está seguro que desea establecer los kilos en cero en los {seleccion.Count} subitems seleccionados?";
                else
                    mensaje = "¿Está seguro que desea establecer los kilos en cero en todos los subitems?";

                // Button2, which is No, is the default button. Any answer other than Yes returns
                // from the lambda before the lock is requested.
                if (MessageBox.Show(mensaje, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;

                // ObtenerLock returns whether the lock on Carpeta was obtained. Every bulk edit in
                // this file asks for the KilosEnCeroSubitems lock type, whatever field it changes.
                var lockeado = await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.KilosEnCeroSubitems, Carpeta));

                if (lockeado)
                {
                    // The update only runs when the lock was obtained. The third argument is
                    // passed as false.
                    await this.ParentForm.EjecutarConProgressDialog("Estableciendo kilos en cero...", Program.GetMongoDA().EstablecerKilosEnCeroSubitems(Carpeta, seleccion, false));
                    // Reloads the list for Carpeta after the change, so the grid shows the values
                    // as stored.
                    await CargarSubitems(Carpeta, true);
                }
                else
                {
                    // When the lock is refused, nothing is changed and the user is told which
                    // folder is being edited by someone else.
                    MessageBox.Show("No se puede establecer los kilos en cero porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }, "Error estableciendo kilos en cero en subitems");
        }

        /// <summary>
        /// Clears the origin country on the selected subitems, using the same confirmation and lock
        /// steps as the kilos action.
        /// </summary>
        private async void bsiVaciarPaisOrigen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Util.Try(async () =>
            {
                string mensaje;

                if (seleccion.Any())
                    mensaje = $"¿Está seguro que desea vaciar el pais de origen de los {seleccion.Count} subitems seleccionados?";
                else
                    mensaje = "¿Está seguro que desea vaciar el pais de origen de todos los subitems?";

                if (MessageBox.Show(mensaje, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;

                // Asks for the same lock type as the kilos action.
                var lockeado = await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.KilosEnCeroSubitems, Carpeta));

                if (lockeado)
                {
                    // This uses the same DA method as setting a country. Passing null as the
                    // country is what clears the value.
                    await this.ParentForm.EjecutarConProgressDialog("Vaciando pais origen...", Program.GetMongoDA().EstablecerPaisOrigenSubitems(Carpeta, seleccion, null));
                    await CargarSubitems(Carpeta, true);
                }
                else
                {
                    MessageBox.Show("No se puede vaciar el pais de origen porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }, "Error vaciando pais origen en subitems");
        }

        /// <summary>
        /// Sets the filler on the selected subitems. The value comes from a required-input box, and
        /// there is no separate confirmation prompt. Cancelling the box skips the lock and the
        /// update entirely.
        /// </summary>
        private async void bsiEstablecerFiller_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (InputBoxRequerido.Mostrar("Establecer filler",
            "Ingrese el filler que desea establecer en los subitems",
            "",
            "Debe ingresar el filler",
            out var filler) == DialogResult.OK)
            {
                await Util.Try(async () =>
                {
                    // The lock is only requested after a filler value has been entered.
                    var lockeado = await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.KilosEnCeroSubitems, Carpeta));

                    if (lockeado)
                    {
                        // For this DA call the filler value comes before seleccion, unlike the
                        // other bulk-edit calls.
                        await this.ParentForm.EjecutarConProgressDialog("Estableciendo filler...", Program.GetMongoDA().EstablecerFillerSubitems(Carpeta, filler, seleccion));
                        await CargarSubitems(Carpeta, true);
                    }
                    else
                    {
                        MessageBox.Show("No se puede establecer el filler porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }, "Error estableciendo establecer en subitems");
            }
        }

        /// <summary>
        /// Clears the proration codes on the selected subitems, using the same confirm, lock,
        /// update and reload steps as the kilos action.
        /// </summary>
        private async void bsiVaciarCodigoProrrateo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Util.Try(async () =>
            {
                string mensaje;

                if (seleccion.Any())
                    mensaje = $"¿Está seguro que desea vaciar los codigos de prorrateo de los {seleccion.Count} subitems seleccionados?";
                else
                    mensaje = "¿Está seguro que desea vaciar los codigos de prorrateo de todos los subitems?";

                // Declining the prompt ends the handler before any lock is requested.
                if (MessageBox.Show(mensaje, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;

                var lockeado = await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.KilosEnCeroSubitems, Carpeta));

                if (lockeado)
                {
                    // Runs under the same lock type as the other bulk edits, and then the list is
                    // reloaded.
                    await this.ParentForm.EjecutarConProgressDialog("Vaciando codigo prorrateo...", Program.GetMongoDA().VaciarCodigoProrrateoSubitems(Carpeta, seleccion));
                    await CargarSubitems(Carpeta, true);
                }
                else
                {
                    MessageBox.Show("No se puede vaciar el codigo de prorrateo porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }, "Error vaciando codigo de prorrateo en subitems");
        }

        /// <summary>
        /// Sets the origin country from the IngresoPais dialog. Cancelling that dialog does
        /// nothing. There is no separate confirmation prompt.
        /// </summary>
        private async void bsiEstablecerPaisOrigen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (IngresoPais.Mostrar(out var ingreso) == DialogResult.OK)
            {
                await Util.Try(async () =>
                {
                    var lockeado = await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.KilosEnCeroSubitems, Carpeta));

                    if (lockeado)
                    {
                        // The value returned by the dialog goes to the same DA method that the
                        // clearing action calls with null.
                        await this.ParentForm.EjecutarConProgressDialog("Estableciendo pais de origen...", Program.GetMongoDA().EstablecerPaisOrigenSubitems(Carpeta, seleccion, ingreso));
                        await CargarSubitems(Carpeta, true);
                    }
                    else
                    {
                        MessageBox.Show("No se puede establecer el pais de origen porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }, "Error estableciendo pais de origen en subitems");
            }
        }
    }
}
