/*
 * Refreshes the report grid on whichever tab is selected, querying one report for the date range
 * in dateFechaDesde and dateFechaHasta. toolRefresh_Click picks a loader by tab name, and each
 * loader follows the same sequence. It creates an indeterminate ProgressDialog on the UI thread
 * and runs the query on a worker through TaskEx.Run. From the worker it posts ShowDialog back to
 * the UI thread. It then binds the result to its grid and closes the dialog once the await resumes
 * on the UI thread.
 */
using System;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix.Entidades.Excel;
using Privenex.LibProcesoSelderix;
using System.Threading.Tasks;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    public partial class FormVistaPreviaExcel : ProcesoSelderix.IPantallaSecundaria
    {
        /// <summary>
        /// Being async void, this handler returns control to the message loop at the first await,
        /// so the form stays responsive while a report loads.
        /// </summary>
        private async void toolRefresh_Click(object sender, EventArgs e)
        {
            string nombreTab = tabControl.SelectedTab.Name;

            // The match is on the control's Name, not its caption, so renaming a tab in the
            // designer silently detaches it from its loader.
            switch (nombreTab)
            {
                case "tabVEP":
                    await CargarReporteVEP();
                    break;
                case "tabExtrazona":
                    await CargarReporteExtrazona();
                    break;
                case "tabATAOF":
                    await CargarReporteATAOF();
                    break;
                case "tabImpoItem":
                    await CargarReporteImpoItem();
                    break;
                case "tabDiarioExpo":
                    await CargarReporteDiarioExpo();
                    break;
                case "tabStatusSIMI":
                    await CargarReporteStatusSIMI();
                    break;
                case "tabEstadoActual":
                    await CargarReporteEstadoActual();
                    break;
                // Any tab not listed here makes the refresh button do nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills gridVEP with the VEP report for the selected date range. If the query fails, the
        /// grid is bound to null, which clears it.
        /// </summary>
        private async Task CargarReporteVEP()
        {
            ProgressDialog progresoVEP = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            // Indeterminate mode is used because the query reports no progress, so the dialog can
            // only show that work is under way.
            progresoVEP.SetIndeterminado(true);
            DataGridView grid = gridVEP;
            // The assignment runs after the await, back on the UI thread. The worker's return
            // value, either the report or null from the catch, becomes the grid's DataSource.
            grid.DataSource = await System.Threading.Tasks.TaskEx.Run(() =>
            {
                // BeginInvoke queues ShowDialog on the UI thread without waiting. Because
                // ShowDialog is modal and blocks until Close, calling it synchronously here would
                // stall the worker.
                this.BeginInvoke(new Action(() => progresoVEP.ShowDialog()));
                try
                {
                    // The using block disposes the data-access object as soon as the report is
                    // returned, or when an exception leaves the block.
                    using (ProcesoSelderixDA proceso = new ProcesoSelderixDA())
                    {
                        return proceso.SeleccionarReporteVEP(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and shown to the user from inside the worker, so the
                    // awaited task never faults. The assignment above therefore always runs.
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);

                    return null;
                }
            });
            // Closing after the await ends the modal loop started by the queued ShowDialog, in
            // both the success and failure cases.
            progresoVEP.Close();
        }

        /// <summary>
        /// Same sequence as CargarReporteVEP, with SeleccionarReporteExtrazona bound to
        /// gridExtrazona. A failure binds null.
        /// </summary>
        private async Task CargarReporteExtrazona()
        {
            ProgressDialog progresoExtrazona = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progresoExtrazona.SetIndeterminado(true);
            DataGridView grid = gridExtrazona;
            grid.DataSource = await System.Threading.Tasks.TaskEx.Run(() =>
            {
                this.BeginInvoke(new Action(() => progresoExtrazona.ShowDialog()));
                try
                {
                    using (ProcesoSelderixDA proceso = new ProcesoSelderixDA())
                    {
                        return proceso.SeleccionarReporteExtrazona(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);

                    return null;
                }
            });
            progresoExtrazona.Close();
        }

        /// <summary>
        /// Same sequence as CargarReporteVEP, with SeleccionarReporteATAOF bound to gridATAOF. A
        /// failure binds null.
        /// </summary>
        private async Task CargarReporteATAOF()
        {
            ProgressDialog progresoATAOF = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progresoATAOF.SetIndeterminado(true);
            DataGridView grid = gridATAOF;
            grid.DataSource = await System.Threading.Tasks.TaskEx.Run(() =>
            {
                this.BeginInvoke(new Action(() => progresoATAOF.ShowDialog()));
                try
                {
                    using (ProcesoSelderixDA proceso = new ProcesoSelderixDA())
                    {
                        return proceso.SeleccionarReporteATAOF(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);

                    return null;
                }
            });
            progresoATAOF.Close();
        }

        /// <summary>
        /// Same sequence as CargarReporteVEP, with SeleccionarReporteImpoItem bound to
        /// gridImpoItem. A failure binds null.
        /// </summary>
        private async Task CargarReporteImpoItem()
        {
            ProgressDialog progresoImpoItem = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progresoImpoItem.SetIndeterminado(true);
            DataGridView grid = gridImpoItem;
            grid.DataSource = await System.Threading.Tasks.TaskEx.Run(() =>
            {
                this.BeginInvoke(new Action(() => progresoImpoItem.ShowDialog()));
                try
                {
                    using (ProcesoSelderixDA proceso = new ProcesoSelderixDA())
                    {
                        return proceso.SeleccionarReporteImpoItem(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);

                    return null;
                }
            });
            progresoImpoItem.Close();
        }

        /// <summary>
        /// Same sequence as CargarReporteVEP, with SeleccionarReporteDiarioExpo bound to
        /// gridDiarioExpo. A failure binds null.
        /// </summary>
        private async Task CargarReporteDiarioExpo()
        {
            ProgressDialog progresoDiarioExpo = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progresoDiarioExpo.SetIndeterminado(true);
            DataGridView grid = gridDiarioExpo;
            grid.DataSource = await System.Threading.Tasks.TaskEx.Run(() =>
            {
                this.BeginInvoke(new Action(() => progresoDiarioExpo.ShowDialog()));
                try
                {
                    using (ProcesoSelderixDA proceso = new ProcesoSelderixDA())
                    {
                        return proceso.SeleccionarReporteDiarioExpo(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);

                    return null;
                }
            });
            progresoDiarioExpo.Close();
        }

        /// <summary>
        /// Same sequence as CargarReporteVEP, with SeleccionarReporteStatusSIMI bound to
        /// gridStatusSIMI. A failure binds null.
        /// </summary>
        private async Task CargarReporteStatusSIMI()
        {
            ProgressDialog progresoStatusSIMI = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progresoStatusSIMI.SetIndeterminado(true);
            DataGridView grid = gridStatusSIMI;
            grid.DataSource = await System.Threading.Tasks.TaskEx.Run(() =>
            {
                this.BeginInvoke(new Action(() => progresoStatusSIMI.ShowDialog()));
                try
                {
                    using (ProcesoSelderixDA proceso = new ProcesoSelderixDA())
                    {
                        return proceso.SeleccionarReporteStatusSIMI(dateFechaDesde.Value, dateFechaHasta.Value);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);

                    return null;
                }
            });
            progresoStatusSIMI.Close();
        }

        /// <summary>
        /// Loads the current-status report through ExcelWebService instead of ProcesoSelderixDA.
        /// Errors are handled outside the worker, after the await.
        /// </summary>
        private async Task CargarReporteEstadoActual()
        {
            ProgressDialog progresoEstadoActual = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progresoEstadoActual.SetIndeterminado(true);
            // The tab handled here is tabEstadoActual, but the grid it fills is gridImpoCarpeta.
            DataGridView grid = gridImpoCarpeta;

            // An exception from the worker is rethrown by the await. Control then skips the
            // DataSource assignment, so on failure the grid keeps whatever it showed before,
            // unlike the other loaders, which bind null.
            try
            {
                grid.DataSource = await System.Threading.Tasks.TaskEx.Run(() =>
                {
                    // As in the other loaders, the dialog is queued onto the UI thread from the
                    // worker before the report is requested.
                    this.BeginInvoke(new Action(() => progresoEstadoActual.ShowDialog()));

                    return ExcelWebService.GenerarReporteEstadoActual(dateFechaDesde.Value, dateFechaHasta.Value);
                });
            }
            catch (Exception ex)
            {
                // Logging and the message box run here on the UI thread after the awaited task has
                // faulted.
                Program.log.Error("Hubo un error al cargar los reportes", ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);

            }

            // Because the catch handles every exception and does not rethrow, this Close is
            // reached on both success and failure, which dismisses the dialog either way.
            progresoEstadoActual.Close();
        }
    }
}
