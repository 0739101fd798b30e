/*
 * Loads report data into a set of read-only grids and refreshes the stored report tables, using a
 * filter panel with from/to date pickers and a sender combo. Most SeleccionarReporte methods build
 * an indeterminate ProgressDialog on the UI thread, run one report query on a pool thread through
 * TaskEx.Run, and bind the returned list to their grid after the await resumes. The Generar button
 * runs ActualizarTodos, which uses one ProcesoSelderixDA to queue deletes on six tables, rerun the
 * report queries with the selected sender text, submit changes, and then hand that same object to
 * XtraForm1.FillDataSource on the UI thread. In each case the dialog is shown by a BeginInvoke
 * posted from the background work and is closed once that work ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Linq;
using Privenex.LibProcesoSelderix;
using System.Threading.Tasks;
using Privenex.LibProcesoSelderix.Entidades.Excel;

namespace Privenex.ProcesoSelderix
{
    public partial class FormVistaPreviaExcel : UserControl, IPantallaSecundaria
    {
        public FormVistaPreviaExcel()
        {
            InitializeComponent();

            cmbRemitente.Items.Add("Todos");
            cmbRemitente.SelectedItem = "Todos";

            // Cargo el combo box de remitente con los remitentes verificados.
            foreach (var remitente in Program.remitentes)
            {
                cmbRemitente.Items.Add("(" + remitente.ID.ToString() + ") - " + remitente.RazonSocial);
            }
        }

        public async Task SeleccionarReporteImpoCarpeta()
        {
            // Muestro el mensaje de espera.
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);

            var d = this.gridImpoCarpeta;

            List<FilaReporteImpo> reporte = await TaskEx.Run<List<FilaReporteImpo>>(async () => 
            {
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.ShowDialog();
                        }));
                return null;
            });

            d.DataSource = reporte;

            // Oculto el mensaje de espera.
            progreso.Close();
        }

        /// <summary>
        /// Binds the ExpoItem report for the picker dates. The dialog object is created here on the
        /// UI thread, but its ShowDialog is posted back from the pool thread. The query therefore
        /// starts while the modal loop opens, and the await continuation resumes inside that loop
        /// until Close ends it.
        /// </summary>
        public async Task SeleccionarReporteExpoItem()
        {
            // Muestro el mensaje de espera.
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);

            // Takes the grid reference on the UI thread before the await. Because of the WinForms
            // synchronization context, the assignment after the await also runs on the UI thread.
            var d = this.gridExpoItem;

            List<FilaReporteExpoItem> reporte = await TaskEx.Run(() =>
            {
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.ShowDialog();
                        }));
                try
                {
                    using (ProcesoSelderixDA procesoSelderixDA = new ProcesoSelderixDA())
                    {
                        // The dates are read from the pickers on the pool thread, and the
                        // ProcesoSelderixDA is disposed as soon as the report list has been
                        // returned.
                        return procesoSelderixDA.SeleccionarReporteExpoItem(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);
                    return null;
                }
            });

            // The list is bound only after the pool work has finished. If the catch ran, the grid
            // is bound to null instead.
            d.DataSource = reporte;

            // Oculto el mensaje de espera.
            progreso.Close();
        }

        /// <summary>
        /// Follows the same steps as the ExpoItem loader: show the dialog, query on the pool
        /// thread, bind gridOFLIB, then close.
        /// </summary>
        public async Task SeleccionarReporteOFLIB()
        {
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);
            var d = this.gridOFLIB;

            List<FilaReporteOFLIB> reporte = await TaskEx.Run(() =>
            {
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.ShowDialog();
                        }));
                try
                {
                    using (ProcesoSelderixDA procesoSelderixDA = new ProcesoSelderixDA())
                    {
                        // Uses the two-argument overload, which takes dates only. ActualizarTodos
                        // calls a three-argument overload that also takes the sender text, so this
                        // preview is not narrowed by the combo.
                        return procesoSelderixDA.SeleccionarReporteOFLIB(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);
                    return null;
                }
            });
            d.DataSource = reporte;

            progreso.Close();
        }

        /// <summary>
        /// Loads the LIBEGA report into gridLIBEGA. That grid's twelve designer columns, from Fecha
        /// through Legalizado $, are set up in InitializeComponent.
        /// </summary>
        public async Task SeleccionarReporteLIBEGA()
        {
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);
            var d = this.gridLIBEGA;
            List<FilaReporteLIBEGA> reporte = await TaskEx.Run(() =>
            {

                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.ShowDialog();
                        }));

                try
                {
                    using (ProcesoSelderixDA procesoSelderixDA = new ProcesoSelderixDA())
                    {
                        // The ProcesoSelderixDA lives only for this query. Returning from inside
                        // the using block disposes it on the pool thread before the list reaches
                        // the UI thread.
                        return procesoSelderixDA.SeleccionarReporteLIBEGA(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);
                    return null;
                }
            });

            d.DataSource = reporte;
            // Oculto el mensaje de espera.
            progreso.Close();
        }

        /// <summary>
        /// Loads the Entregado report into gridEntregado. This is the only loader that goes through
        /// Excel instead of a ProcesoSelderixDA, so it has no data-access object to dispose.
        /// </summary>
        public async Task SeleccionarReporteEntregado()
        {
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);
            var d = this.gridEntregado;

            List<FilaReporteEntregado> reporte = await TaskEx.Run(() =>
            {
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.ShowDialog();
                        }));
                try
                {
                    // Passes String.Empty as the first argument, ahead of the two picker dates,
                    // where the other loaders pass dates only.
                    return Excel.GenerarReporteEntregado(String.Empty, dateFechaDesde.Value, dateFechaHasta.Value);
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);
                    return null;
                }

            });
            d.DataSource = reporte;

            progreso.Close();
        }

        public async Task SeleccionarReporteIntervenciones()
        {
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);
            var d = this.gridIntervenciones;
            List<FilaReporteIntervencion> reporte = await TaskEx.Run(() =>
            {
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.ShowDialog();
                        }));
                try
                {
                    using (ProcesoSelderixDA procesoSelderixDA = new ProcesoSelderixDA())
                    {
                        return procesoSelderixDA.SeleccionarReporteIntervenciones(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);
                    return null;
                }
            });

            d.DataSource = reporte;

            progreso.Close();
        }

        /// <summary>
        /// Loads the ReqFondos report into gridReqFondos with the same show, query, bind and close
        /// sequence as the other loaders.
        /// </summary>
        public async Task SeleccionarReporteReqFondos()
        {
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);
            var d = this.gridReqFondos;
            List<FilaReporteReqFondos> reporte = await TaskEx.Run(() =>
            {
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.ShowDialog();
                        }));
                try
                {
                    using (ProcesoSelderixDA procesoSelderixDA = new ProcesoSelderixDA())
                    {
                        // ReqFondos takes only the two dates, both here and in ActualizarTodos.
                        // Its rows are therefore never filtered by the sender combo.
                        return procesoSelderixDA.SeleccionarReporteReqFondos(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);
                    return null;
                }
            });
            d.DataSource = reporte;

            progreso.Close();
        }

        /// <summary>
        /// Loads the ExpoVisibleInvertido report into gridExpoVisibleInvertido, whose tab is
        /// labelled "Expo visible invertido".
        /// </summary>
        public async Task SeleccionarReporteExpoVisibleInvertido()
        {
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);
            var d = this.gridExpoVisibleInvertido;

            List<FilaReporteExpoVisibleInvertido> reporte = await TaskEx.Run(() =>
            {
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.ShowDialog();
                        }));
                try
                {
                    using (ProcesoSelderixDA procesoSelderixDA = new ProcesoSelderixDA())
                    {
                        // Like ReqFondos, this report is queried with dates only, both here and in
                        // ActualizarTodos.
                        return procesoSelderixDA.SeleccionarReporteExpoVisibleInvertido(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);
                    return null;
                }
            });
            d.DataSource = reporte;
            progreso.Close();
        }

        /// <summary>
        /// Event handlers must return void, so this one is async void and simply awaits the full
        /// refresh. The click returns control to the message loop at the await.
        /// </summary>
        private async void btnGenerar_Click(object sender, EventArgs e)
        {
            await ActualizarTodos();
        }

        /// <summary>
        /// Refreshes every stored report table in one pass. The steps are: queue deletion of all
        /// current rows, run the report queries, submit, and let XtraForm1 fill its data source
        /// from the same data-access object. The pool lambda returns no value, so nothing is bound
        /// to this control's grids here.
        /// </summary>
        public async Task ActualizarTodos()
        {
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);
            // The sender text is read once on the UI thread before the pool work starts. The
            // dates, by contrast, are read from the pickers inside the lambda.
            string remitente = cmbRemitente.SelectedItem.ToString();
            await TaskEx.Run(() =>
            {
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.ShowDialog();
                        }));
                try
                {
                    // A single ProcesoSelderixDA spans the deletes, the queries, the submits and
                    // the FillDataSource call. Disposing it any earlier would cut off
                    // FillDataSource's access to it.
                    using (ProcesoSelderixDA procesoSelderixDA = new ProcesoSelderixDA())
                    {
                        //Datatable configuration
                        Table<ExcelReqFondoDT> table1 = procesoSelderixDA.GetExcelReqFondoDT();
                        Table<ExcelEntregadoDT> table2 = procesoSelderixDA.GetExcelEntregadoDT();
                        Table<ExcelLibEgaDT> table3 = procesoSelderixDA.GetExcelLibEgaDT();
                        Table<ExcelOFLIBDT> table4 = procesoSelderixDA.GetExcelOFLIBDT();
                        Table<ExcelExpoItemDT> table5 = procesoSelderixDA.GetExcelExpoItemDT();
                        Table<ExcelExpoVisibleInvertidoDT> table6 = procesoSelderixDA.GetExcelExpoVisibleInvertidoDT();
                        // Each loop enumerates a table and marks every row it reads with
                        // DeleteOnSubmit. No row is removed until SubmitChanges runs further down,
                        // so an exception before that point leaves the stored rows untouched.
                        foreach (var reporte in table1)
                        {
                            table1.DeleteOnSubmit(reporte);
                        }

                        foreach (var reporte in table2)
                        {
                            table2.DeleteOnSubmit(reporte);
                        }

                        foreach (var reporte in table3)
                        {
                            table3.DeleteOnSubmit(reporte);
                        }

                        foreach (var reporte in table4)
                        {
                            table4.DeleteOnSubmit(reporte);
                        }

                        foreach (var reporte in table5)
                        {
                            table5.DeleteOnSubmit(reporte);
                        }

                        foreach (var reporte in table6)
                        {
                            table6.DeleteOnSubmit(reporte);
                        }
                        //Cargo los datos del reporte correspondiente
                        procesoSelderixDA.SeleccionarReporteReqFondos(dateFechaDesde.Value, dateFechaHasta.Value);
                        // Entregado, LIBEGA, OFLIB and ExpoItem receive the sender text as a third
                        // argument. ReqFondos and ExpoVisibleInvertido receive dates only.
                        procesoSelderixDA.SeleccionarReporteEntregado(dateFechaDesde.Value, dateFechaHasta.Value, remitente);
                        procesoSelderixDA.SeleccionarReporteLIBEGA(dateFechaDesde.Value, dateFechaHasta.Value, remitente);
                        procesoSelderixDA.SeleccionarReporteOFLIB(dateFechaDesde.Value, dateFechaHasta.Value, remitente);
                        procesoSelderixDA.SeleccionarReporteExpoItem(dateFechaDesde.Value, dateFechaHasta.Value, remitente);
                        procesoSelderixDA.SeleccionarReporteExpoVisibleInvertido(dateFechaDesde.Value, dateFechaHasta.Value);
                        // The queued deletes reach the database only through SubmitChanges.
                        // Calling it on each of the six tables' Context covers every context those
                        // tables belong to, whether that is one or several.
                        procesoSelderixDA.GetExcelReqFondoDT().Context.SubmitChanges();
                        procesoSelderixDA.GetExcelExpoVisibleInvertidoDT().Context.SubmitChanges();
                        procesoSelderixDA.GetExcelEntregadoDT().Context.SubmitChanges();
                        procesoSelderixDA.GetExcelLibEgaDT().Context.SubmitChanges();
                        procesoSelderixDA.GetExcelOFLIBDT().Context.SubmitChanges();
                        procesoSelderixDA.GetExcelExpoItemDT().Context.SubmitChanges();
                        // FillDataSource is run through Invoke, which blocks until the UI thread
                        // has finished it, so it runs before the using block disposes
                        // procesoSelderixDA.
                        XtraForm1 form2 = new XtraForm1();
                        // Hands the still-open data-access object to the new XtraForm1.
                        // FillDataSource is then wrapped as an Action so it can be marshalled to
                        // the UI thread.
                        form2.procesoSelderixDA = procesoSelderixDA;
                        Action setDataSource = form2.FillDataSource;
                        this.Invoke(setDataSource);
                    }
                }
                catch (Exception ex)
                {
                    // Control.Invoke rethrows an exception raised inside FillDataSource on this
                    // thread. This catch therefore covers the deletes, the queries, the submits
                    // and the fill alike.
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);
                }
                // Sits outside the try, so it runs on both the success and the failure path. It
                // has to go through BeginInvoke because this code is on a pool thread and the
                // dialog belongs to the UI thread.
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            progreso.Close();
                        }));
            });
        }

        private void dateFechaDesde_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dateFechaHasta_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Subscribed to tableLayoutPanel1.Paint in InitializeComponent. It draws nothing, so the
        /// panel keeps its default painting.
        /// </summary>
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
