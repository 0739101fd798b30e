/*
 * Loads the current-state report for the date range set in dateFechaDesde and dateFechaHasta into
 * a grid, or exports that same report to an Excel file the user picks. Both paths fetch the report
 * from ExcelWebService on a background task while a progress dialog is open, then close the
 * dialog. The AbmReportes handlers open FormDatosReportesCarpeta for a double-clicked row in one
 * of eight report grids. When that form returns OK, the handler reloads only that grid.
 */
using Privenex.LibProcesoSelderix;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix.Entidades.Excel;

namespace Privenex.ProcesoSelderix
{
    public partial class FormVistaPreviaExcel : UserControl, IPantallaSecundaria
    {
        /// <summary>
        /// Fetches the report off the UI thread and binds the result to gridIntervenciones. The
        /// await resumes on the UI thread, so the DataSource assignment and Close run there.
        /// </summary>
        private async Task CargarGrilla()
        {
            var progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);

            gridIntervenciones.DataSource = await TaskEx.Run(() =>  ExcelWebService.GenerarReporteEstadoActual(dateFechaDesde.Value, dateFechaHasta.Value));
            progreso.Close();
        }

        private async void btnGenerarIntervenciones_Click(object sender, EventArgs e)
        {
            // Nothing is fetched or written unless the user confirms a file name; cancelling the
            // save dialog leaves the form unchanged.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var progreso = new ProgressDialog("Espere mientras se genera el Excel...", FormStartPosition.CenterScreen);
                progreso.SetIndeterminado(true);
                await TaskEx.Run(async () =>
                {
                    // BeginInvoke queues the modal ShowDialog on the UI thread and returns at
                    // once. A direct ShowDialog call would block this task until the dialog
                    // closed, and the dialog is only closed after the task ends.
                    BeginInvoke(new Action(() => { progreso.ShowDialog(); }));

                    try
                    {
                        Program.log.Info("Iniciando reporte Estado Actual");
                        // The date pickers are read again here, so the export uses whatever range
                        // they hold when the task runs.
                        var listaReporteImpo = await ExcelWebService.GenerarReporteEstadoActual(dateFechaDesde.Value, dateFechaHasta.Value);
                        Excel.GenerarExcelReporteSelderix(dateFechaDesde.Value, dateFechaHasta.Value, saveFileDialog1.FileName, listaReporteImpo);
                        // Only the file name, not the full path chosen in saveFileDialog1, appears
                        // in the success message.
                        MessageBox.Show("El archivo " + Path.GetFileName(saveFileDialog1.FileName) + " se guardo exitosamente",
                            "Todo OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        Program.log.Error("Hubo un error al generar el Excel", ex);
                        // Any failure in the fetch or in writing the workbook ends here: it is
                        // logged with the exception, and its message is shown in a text box dialog
                        // instead of propagating out of the task.
                        MessageBoxConTextbox.Mostrar("Hubo un error al generar el Excel", ex.Message, "Error", MessageBoxIcon.Error);
                    }
                });
                // Runs after the background task completes, whether the export succeeded or
                // failed, because errors are caught inside the task.
                progreso.Close();
            }
        }

        #region AbmReportes

        /// <summary>
        /// Requires a selected row; with none, a double-click does nothing. Cancelling
        /// FormDatosReportesCarpeta skips the reload.
        /// </summary>
        private async void gridExtrazona_DoubleClick(object sender, EventArgs e)
        {
            if (gridExtrazona.SelectedRows.Count > 0)
            {
                // Only the first selected row is used, and its bound item must be a
                // FilaReporteExtrazona or the cast throws.
                var filaReporteExtrazona = (FilaReporteExtrazona)gridExtrazona.SelectedRows[0].DataBoundItem;
                // Extrazona and VEP rows are passed to the form keyed by Interno.
                var frmNuevoReporte = new FormDatosReportesCarpeta(filaReporteExtrazona.Interno, filaReporteExtrazona);
                if (frmNuevoReporte.ShowDialog() == DialogResult.OK)
                {
                    await CargarGrillaExtrazona(); //Vuelvo a cargar la grilla
                }
            }
        }

        /// <summary>
        /// Same flow as gridExtrazona_DoubleClick, but with FilaReporteVEP rows and a reload of
        /// gridVEP.
        /// </summary>
        private async void gridVEP_DoubleClick(object sender, EventArgs e)
        {
            if (gridVEP.SelectedRows.Count > 0)
            {
                var filaReporteVEP = (FilaReporteVEP)gridVEP.SelectedRows[0].DataBoundItem;
                var frmNuevoReporte = new FormDatosReportesCarpeta(filaReporteVEP.Interno, filaReporteVEP);
                if (frmNuevoReporte.ShowDialog() == DialogResult.OK)
                {
                    await CargarGrillaVEP(); //Vuelvo a cargar la grilla
                }
            }
        }

        private async void gridATAOF_DoubleClick(object sender, EventArgs e)
        {
            if (gridATAOF.SelectedRows.Count > 0)
            {
                var filaReporteATAOF = (FilaReporteATAOF)gridATAOF.SelectedRows[0].DataBoundItem;
                // ATAOF, OFLIB, LIBEGA, Entregado and ReqFondos rows are passed keyed by Carpeta.
                var frmNuevoReporte = new FormDatosReportesCarpeta(filaReporteATAOF.Carpeta, filaReporteATAOF);
                if (frmNuevoReporte.ShowDialog() == DialogResult.OK)
                {
                    await CargarGrillaATAOF(); //Vuelvo a cargar la grilla
                }
            }
        }

        private async void gridOFLIB_DoubleClick(object sender, EventArgs e)
        {
            if (gridOFLIB.SelectedRows.Count > 0)
            {
                var filaReporteOFLIB = (FilaReporteOFLIB)gridOFLIB.SelectedRows[0].DataBoundItem;
                var frmNuevoReporte = new FormDatosReportesCarpeta(filaReporteOFLIB.Carpeta, filaReporteOFLIB);
                if (frmNuevoReporte.ShowDialog() == DialogResult.OK)
                {
                    await CargarGrillaOFLIB(); //Vuelvo a cargar la grilla
                }
            }
        }

        private async void gridLIBEGA_DoubleClick(object sender, EventArgs e)
        {
            if (gridLIBEGA.SelectedRows.Count > 0)
            {
                var filaReporteLIBEGA = (FilaReporteLIBEGA)gridLIBEGA.SelectedRows[0].DataBoundItem;
                var frmNuevoReporte = new FormDatosReportesCarpeta(filaReporteLIBEGA.Carpeta, filaReporteLIBEGA);
                if (frmNuevoReporte.ShowDialog() == DialogResult.OK)
                {
                    await CargarGrillaLIBEGA(); //Vuelvo a cargar la grilla
                }
            }
        }

        private async void gridEntregado_DoubleClick(object sender, EventArgs e)
        {
            if (gridEntregado.SelectedRows.Count > 0)
            {
                var filaReporteEntregado = (FilaReporteEntregado)gridEntregado.SelectedRows[0].DataBoundItem;
                var frmNuevoReporte = new FormDatosReportesCarpeta(filaReporteEntregado.Carpeta, filaReporteEntregado);
                if (frmNuevoReporte.ShowDialog() == DialogResult.OK)
                {
                    await CargarGrillaEntregado(); //Vuelvo a cargar la grilla
                }
            }
        }

        private async void gridReqFondos_DoubleClick(object sender, EventArgs e)
        {
            if (gridReqFondos.SelectedRows.Count > 0)
            {
                var filaReporteReqFondos = (FilaReporteReqFondos)gridReqFondos.SelectedRows[0].DataBoundItem;
                var frmNuevoReporte = new FormDatosReportesCarpeta(filaReporteReqFondos.Carpeta, filaReporteReqFondos);
                if (frmNuevoReporte.ShowDialog() == DialogResult.OK)
                {
                    await CargarGrillaReqFondos(); //Vuelvo a cargar la grilla
                }
            }
        }

        /// <summary>
        /// Same select, edit and reload flow for the daily export grid.
        /// </summary>
        private async void gridDiarioExpo_DoubleClick(object sender, EventArgs e)
        {
            if (gridDiarioExpo.SelectedRows.Count > 0)
            {
                var filaReporteDiarioExpo = (FilaReporteDiarioExpo)gridDiarioExpo.SelectedRows[0].DataBoundItem;
                // Diario Expo rows are the only ones keyed by NroDocumento.
                var frmNuevoReporte = new FormDatosReportesCarpeta(filaReporteDiarioExpo.NroDocumento, filaReporteDiarioExpo);
                if (frmNuevoReporte.ShowDialog() == DialogResult.OK)
                {
                    await CargarGrillaDiarioExpo(); //Vuelvo a cargar la grilla
                }
            }
        }

        #endregion
    }
}
