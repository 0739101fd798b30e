/*
 * Handles the main form's ribbon buttons, nav-bar links and key presses, all working on one shared
 * grid (gridControl1 with gridView1). Several handlers read the name of the ribbon page group that
 * the clicked link sits in and switch on it, so one button can act differently on each ribbon
 * page. Grid layouts are saved to the registry, either under GrillaKey or under a per-report key.
 * The main area is either the grid panel (panelControl1 with navBarControl2) or panelControl2,
 * which holds an embedded charts form, and navBarInvisiblesItems and bbiGraficos switch between
 * the two. Other handlers run the parser-then-updater pipeline for dispatch states and
 * expirations, or open list forms for maintenance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Operaciones.Datos;
using Privenex.Operaciones.Modelo;
using Privenex.Operaciones.Apps.Forms;

using Privenex.Operaciones.Apps.DataSource;

using Privenex.Operaciones.Apps.fdDespachos;
using Privenex.Operaciones.Apps.fdImporExpor;

using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;

using Privenex.Operaciones.Carga.Parser;

using Privenex.Operaciones.Datos.SQLSERVER;
using Privenex.Operaciones.Datos.MYSQL;
using Privenex.Operaciones.Datos.DA.OBSERVACIONDA;
using Privenex.Operaciones.Datos.DA;
using Privenex.Operaciones.Datos.DA.DESPACHODA;
using Privenex.Operaciones.Datos.DA.CUITS;
using Privenex.Operaciones.Datos.DA.IMPORTADORDA;
using Privenex.Operaciones.Datos.DA.ESTADODA;
using Privenex.Operaciones.Datos.DA.TURNODOCUMENTALDA;
using Privenex.Operaciones.Datos.debug;
using Privenex.Operaciones.Datos.DA.CANALESDA;
using Privenex.Operaciones.Datos.DA.CIRCUITODA;


namespace Privenex.Operaciones.Apps
{
    public partial class frmmain : Form, IParameters
    {

        #region Botonera
        private void bbiAgregar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Makes the grid editable before the focus moves, so the user can type straight into
            // the row that gets focus below.
            gridView1.OptionsBehavior.Editable = true;
            switch (((RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name)
            {
                case "rpgEstadosDespachosAdministracion":
                    break;
                
                case "rpgResponsablesAdministracion":
                    break;
            }
            // Refreshes the view so RowCount reflects the current data before the last row is
            // chosen.
            gridView1.RefreshData();
            // Picks the last data row; for example, 10 rows give handle 9, while an empty grid
            // gives -1.
            int chf = (int)gridView1.RowCount - 1;

            gridView1.FocusedRowHandle = chf;
            // Gives the grid keyboard focus so editing starts on the focused row without another
            // click.
            gridView1.Focus();
        }

        private void bbiEditar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gridView1.OptionsBehavior.Editable = true;
        }

        private void bbiSaveG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GuardarDatos(sender, e);
        }

        /// <summary>
        /// Shows a short info tooltip on the ribbon: accion 0 means a record was saved, 1 means one
        /// was deleted, and any other value gives an empty title and text.
        /// </summary>
        private void MensajeTooltip(Object sender, int accion)
        {
            string titulo;
            string accionT;
            switch (accion)
            {
                case 0:
                    accionT = "Se grabo con exito el registro seleccionado";
                    titulo = "Grabacion Exitosa";
                    break;
                case 1:
                    accionT = "Se elimino con exito el registro seleccionado";
                    titulo = "Eliminacion Exitosa";
                    break;
                default:
                    titulo = "";
                    accionT = "";
                    break;
            }
            // A new ToolTip is created on each call; it appears at the ribbon's top-left corner
            // (offset 0,0) and hides after 2500 milliseconds.
            ToolTip tooltip = new ToolTip();
            tooltip.IsBalloon = false;
            tooltip.ToolTipIcon = ToolTipIcon.Info;
            tooltip.ToolTipTitle = titulo;
            tooltip.UseAnimation = false;
            tooltip.Show(accionT, this.ribbonControl1, 0, 0, 2500);
        }

        private void GuardarDatos(object sender, EventArgs e)
        {
        }

        private void bbiRefrescar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void bbiAnterior_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moves focus up by one row handle; the new value is passed to the grid as is.
            gridView1.FocusedRowHandle = gridView1.FocusedRowHandle - 1;
        }

        private void bbiProximo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moves focus down by one row handle; the new value is passed to the grid as is.
            gridView1.FocusedRowHandle = gridView1.FocusedRowHandle + 1;
        }

        /// <summary>
        /// Opens a landscape print preview of gridControl1, with a header subtitle chosen by the
        /// ribbon page group of the clicked link.
        /// </summary>
        private void bbiPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            string subtitulo = "";

            switch (((RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name)
            {
                case "rpgUsuariosImprimir":
                    subtitulo = "Usuarios del Sistema";
                    break;
                case "rpgReportesPersonalizadosImprimir":

                    // For custom reports, the subtitle is the selected report's text; if none is
                    // selected, a message is shown and the preview still opens with an empty
                    // subtitle.
                    if (bEiReporte.EditValue != null)
                    {

                        subtitulo = bEiReporte.EditValue.ToString();

                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un reporte primero y visualizarlo");
                    }

                    break;
                default:
                    // Any other page group gets the generic export subtitle.
                    subtitulo = "Exportacion de Datos";
                    break;
            }
            // The link prints the grid component through printingSystem1, so the preview shows the
            // grid's current columns, filter and sort.
            PrintableComponentLink printLink = new PrintableComponentLink(this.printingSystem1);
            printLink.Component = gridControl1;

            PageHeaderFooter phf = printLink.PageHeaderFooter as PageHeaderFooter;
            // Clears the header first so repeated previews do not pile up entries; the three
            // entries fill the left, centre and right header cells.
            phf.Header.Content.Clear();
            // Bracketed texts such as [Date Printed], [User Name] and [Page # of Pages #] are
            // print-system placeholders that are filled in when the page is rendered.
            phf.Header.Content.AddRange(new string[] { producto, subtitulo, "[Date Printed]" });
            phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
            phf.Footer.Content.AddRange(new string[] { "Por: [User Name]", producto + " - Privenex 2000",
            "Página [Page # of Pages #]   " });
            phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;

            printLink.Landscape = true;
            printLink.ShowPreviewDialog();
        }

        /// <summary>
        /// Exports the grid to an XLS file in the user's Documents folder, then opens Explorer with
        /// that file selected.
        /// </summary>
        private void bbiExportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string nombrePlantilla = "";
            // The grid's Tag holds the DatosGrilla of the data now shown; its Titulo becomes part
            // of the file name.
            DatosGrilla dsGrilla = (DatosGrilla)gridView1.Tag;
            if (dsGrilla == null)
            {
                nombrePlantilla = "tmp";
            }
            else
            {
                nombrePlantilla = dsGrilla.Titulo;
            }
            // A null Tag or an empty title both fall back to "tmp", so the name never has an empty
            // middle part.
            if (nombrePlantilla == "")
            {
                nombrePlantilla = "tmp";
            }

            //Directorio de Documentos
            string dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            DirectoryInfo dInfo = new DirectoryInfo(dir);
            // The suffix is the Documents folder's last-write time in ticks plus one; for example,
            // title "Despachos" and ticks T give "Exp_Despachos_{T+1}.XLS" in that folder.
            long ticks = dInfo.LastWriteTime.Ticks + 1;
            string archivo = string.Format("Exp_" + nombrePlantilla + "_{0}.XLS", ticks);
            archivo = System.IO.Path.Combine(dir, archivo);

            XlsExportOptions opts = new XlsExportOptions();
            // Keeps the grid lines in the spreadsheet output.
            opts.ShowGridLines = true;

            gridControl1.ExportToXls(archivo, opts);

            // The "/select ," argument makes Explorer open the folder with the new file
            // highlighted.
            ExecuteShellCommand("Explorer.exe", "/select ," + archivo);
        }

        /// <summary>
        /// Leaves a detail view: hides every nav group, shows the three main groups again, expands
        /// navBarGroup2 and reloads the operations grid.
        /// </summary>
        private void bbiCerrarDetalles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The order matters: everything is hidden first, so only the three groups turned on
            // below end up visible and nvReportesPersonalizados stays hidden.
            navBarInvisiblesItems();
            navBarGroup2.Visible = true;
            navBarGroup3.Visible = true;
            navBarParametros.Visible = true;
            navBarGroup2.Expanded = true;
            CargarGrilla(sender, bbiOperaciones);
        }

        private void bbiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EliminarDato(sender);
        }

        private void EliminarDato(object sender)
        {
        }
        #endregion

        #region Formulario

        private void checkButton1_DoubleClick(object sender, EventArgs e)
        {
            gridView1.OptionsBehavior.Editable = true;
        }

        private void bbiConsultaDJAI_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void propertyGridControl1_Click(object sender, EventArgs e)
        {
        }

        private void sbCancelarEdicion_Click(object sender, EventArgs e)
        {
            popupControlContainer1.HidePopup();
        }

        private void sbGuardarEdicion_Click(object sender, EventArgs e)
        {
        }

        private void ribbonControl1_Click(object sender, EventArgs e)
        {
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {
        }

        private void popupControlContainer1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the grid's default columns: it detaches the data, drops all columns, reloads
        /// operations data and resets the dispatch columns, then stores the result as the saved
        /// layout.
        /// </summary>
        private void nbiResetColumns_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            gridControl1.DataSource = null;
            // Binds the view to the grid control again after the data source is cleared, so the
            // reload below fills gridView1.
            gridView1.GridControl = gridControl1;
            gridView1.Columns.Clear();
            gridControl1.Refresh();
            // Columns are reset only after the data is loaded, because resetarColumnasDespachos
            // works on the columns that exist after the reload.
            CargarDatosOperaciones(false);
            resetarColumnasDespachos();
            // The active filter is cleared before saving, so the stored default layout carries no
            // filter.
            gridView1.ActiveFilter.Clear();
            gridView1.SaveLayoutToRegistry(GrillaKey);
        }
        #endregion
            
        private void bbiReportes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Switches the main area to the grid: it hides the three main nav groups and the
        /// custom-reports group, shows navBarControl2 and panelControl1, and hides the charts panel
        /// panelControl2.
        /// </summary>
        private void navBarInvisiblesItems()
        {
            this.navBarParametros.Visible = false;
            this.navBarGroup3.Visible = false;
            this.navBarGroup2.Visible = false;
            this.nvReportesPersonalizados.Visible = false;
            this.navBarControl2.Visible = true;
            this.panelControl2.Visible = false;
            this.panelControl1.Visible = true;
           
        }

        private void cmdConsultarRep_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the query that matches the ribbon page group of the clicked link; unknown groups do
        /// nothing.
        /// </summary>
        private void bbiConsultar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
  
          switch (((RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name)
            {
                case "rpgReportesPersonalizadosReporte":

                        CargarDatosReportes(false);
                        break;
              
                    
                case "rpgReportesConsultar":

                        //Consultamos los parametros del reporte seleccionado
                        DataRow dr = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                        // Without a DatosGrilla in the grid's Tag there is no known report to run,
                        // so it returns before the wait cursor is set.
                        DatosGrilla dsGrilla = (DatosGrilla)(gridView1.Tag);
                        if (dsGrilla == null)
                        {
                            return;
                        }


                        Cursor.Current = Cursors.WaitCursor;

                        // The exact title "Reporte General" picks the general report; any other
                        // title loads item data.
                        if (dsGrilla.Titulo == "Reporte General")
                        {
                            CargarDatosReporteGeneral();
                        }
                        else
                        {
                            CargarDatosItem();
                        }
                        Cursor.Current = Cursors.Default;
                        break;

                case "rpgReporteDespachosIncompletosParametros":

                        CargarDatosReporteIncompletos();
              
                        break;
                    
              case "rpgReportesPersonalizadosConsultar":

                        CargarDatosReportes(false);
                        break;

                default:
                        break;
            }
            
           
        }

    
      
        private void gridControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// F8 sends the focused row's DESPACHO value to an external helper program under the
        /// Program Files folder.
        /// </summary>
        private void gridControl1_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                ColumnView view = this.gridControl1.MainView as ColumnView;

                // Reads the display text rather than the raw value, so the program gets the cell's
                // text as the grid shows it.
                GridColumn columnDescargar = view.Columns.View.Columns["DESPACHO"];
                string valorDespacho = view.GetRowCellDisplayText(this.gridView1.Columns.View.FocusedRowHandle, columnDescargar);
     
                // The path is built from the system Program Files folder plus a fixed subfolder
                // and executable name.
                string appPathAlpheoTxt =
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles)
                    + "\\Privenex 2000\\Sim-up\\GenerarTXTEspecial.exe";
                System.Diagnostics.ProcessStartInfo procStartInfoAlpheoTxt =
                    new System.Diagnostics.ProcessStartInfo();

                procStartInfoAlpheoTxt.FileName = appPathAlpheoTxt;
                // The dispatch text is passed as the whole argument string with no quoting, so a
                // value with spaces reaches the program as several arguments.
                procStartInfoAlpheoTxt.Arguments = valorDespacho;

                try
                {
                    // Creamos proceso para ejecutar Simup TXT
                    System.Diagnostics.Process.Start(procStartInfoAlpheoTxt);
                }
                catch (Exception ex)
                {
                    // Cuts the stack trace to start at the first frame of the
                    // "Privenex.Consulta_Operaciones." namespace; for example, a match at index
                    // 120 keeps characters 120 to the end.
                    string stackStr = ex.StackTrace.ToString();
                    int index = stackStr.IndexOf("Privenex.Consulta_Operaciones.");
                    // If the marker is not found the index becomes 0 and the whole trace is kept,
                    // which avoids a negative Substring start.
                    if (index < 0)
                    {
                        index = 0;
                    }
                    stackStr = stackStr.Substring(index, stackStr.Length - index);
                    MessageBox.Show("Error pasando Despacho a GenerarTXTEspecial. \n"
                          + "Verificar que tenga instalado correctamente el programa.\n" +
                          stackStr + "\n" + ex.Message.ToString());
                    return;

                }

            }
        }
           
        
        /// <summary>
        /// On the custom-reports page it opens the report editor as a dialog and, if a report comes
        /// back, adds it to the report combo and selects it.
        /// </summary>
        private void bbiNueno_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
            switch (((RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name)
            {
                case "rpgReportesPersonalizadosReporte":
                    frmReportesPersonalizados frmReportePersonalizado = new frmReportesPersonalizados();
                    Object valorSalida = frmReportePersonalizado.ShowDialog();
                  
                    if (valorSalida != null)
                    {
                        ReportesPersonalizados repoNuevo = (ReportesPersonalizados)valorSalida;
                        // Only a report with an ID greater than zero is added, which excludes one
                        // that has no positive ID.
                        if (repoNuevo.ID > 0)
                        {
                            repositoryItemComboBox1.Items.Add(repoNuevo);
                            bEiReporte.EditValue = repoNuevo;
                        }
                    }
                    break;
            
                }

        }

        private void bEiReporte_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
           
           
        }

        private void bEiReporte_ShownEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Saves the grid layout for the custom report that is now selected, under a registry key
        /// named after that report.
        /// </summary>
        private void bbiGuardar_Grande_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            switch (((RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name)
            {
                case "rpgReportesPersonalizadosReporte":
            
                                // A null editor value is treated like an empty name, so both cases
                                // stop here with a prompt.
                                string nombreLayout = bEiReporte.EditValue == null ? string.Empty : bEiReporte.EditValue.ToString();
                                if (nombreLayout == string.Empty)
                                {
                                    MessageBox.Show("Ingrese el nombre del reporte", "¡Atención!");
                                    return;
                                }     
                                // For example, a report named "Mensual" is stored under
                                // "ConsultaOperacionesBusqueda\Mensual", apart from the main
                                // GrillaKey layout.
                                gridView1.SaveLayoutToRegistry("ConsultaOperacionesBusqueda\\" + nombreLayout);
                                break;
            
                case "default":
                    break; 

            }
        
         }

        

        /// <summary>
        /// Opens or closes the column chooser; a null CustomizationForm means it is not open at the
        /// moment.
        /// </summary>
        private void bbiSelectorColumnas_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView1.CustomizationForm == null)
            {
                gridView1.ShowCustomization();
                // The form is only sized after ShowCustomization has created it: width 200, placed
                // 150 pixels below the grid's top and 150 pixels shorter than the grid (a
                // 600-pixel grid gives 450).
                gridView1.CustomizationForm.Width = 200;
                gridView1.CustomizationForm.Top = this.panelControl1.Top + this.gridControl1.Top + 150;
                gridView1.CustomizationForm.Height = this.gridControl1.Height - 150;
            }
            else
            {
                gridView1.HideCustomization();
            }
        }

        private void bbiBuscarTexto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Toggles whether the grid's find panel stays open.
            gridView1.OptionsFind.AlwaysVisible = !gridView1.OptionsFind.AlwaysVisible;
        }

        /// <summary>
        /// Opens the editor for the selected custom report after reloading that report by ID from
        /// the data layer.
        /// </summary>
        private void bbiEditarReporte_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReportesPersonalizados repP = (ReportesPersonalizados)bEiReporte.EditValue;
            if (repP == null)
            {
                MessageBox.Show("Reporte no seleccionado");
                return;

            }
            int ID = repP.ID;
            // The report is fetched again by ID, so the editor gets the stored record and not the
            // object held in the combo.
            ReportesPersonalizados repNuevo = SqlFactory.getReportesPersonalizadosDA().SelectFirstBy(ID);
            if (repNuevo == null)
            {
                MessageBox.Show("No se pudo cargar el reporte solicitado");
                return;
               
            }else{
                frmReportesPersonalizados frmReportePersonalizado = new frmReportesPersonalizados(repNuevo);
                frmReportePersonalizado.ShowDialog();
                
            }
            
        }

        /// <summary>
        /// Saves the present column layout as the grid's default under GrillaKey; the filter is
        /// cleared first so it is not stored.
        /// </summary>
        private void cmdGrabarColumnas_Click(object sender, EventArgs e)
        {
            gridView1.ActiveFilter.Clear();
            gridView1.SaveLayoutToRegistry(GrillaKey);
        }

        private void bbiBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Disables the button and pumps pending messages, so the disabled state is drawn
            // before the blocking backup call.
            bbiBackup.Enabled = false;
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            string nameDBBackUp = Backup.doBackup();
            // A null name from Backup.doBackup means the backup failed; otherwise the returned
            // name is shown as a location on the server.
            if (nameDBBackUp == null)
            {
                MessageBox.Show("No fue posible generar la copia de seguridad", "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
              
                MessageBox.Show("Se Genero la Copia de " +
                    "Seguridad Correctamente en : \n\n[Servidor] : " + nameDBBackUp.ToString(),
                    "¡Atención!",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            }
            // Re-enables the button and restores the cursor after either outcome.
            bbiBackup.Enabled = true;
            Cursor.Current = Cursors.Default;
 
        }


        #region timer
        private void Form1_Activated(object sender, EventArgs e)
        {
        }

        private void TimerClose_Tick(object sender, EventArgs e)
        {
            // Stops the timer before closing so it cannot tick again while the form closes.
            TimerClose.Stop();
            Close();
        }
        #endregion

     
        /// <summary>
        /// Replaces the grid area with a new charts form embedded in panelControl2, closing any
        /// charts form that was already there.
        /// </summary>
        private void bbiGraficos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.navBarControl2.Visible = false;
            this.panelControl1.Visible = false;
            // A charts form left from an earlier click is closed and released, so only one stays
            // embedded.
            if (frmpresentaciongraficos != null)
            {
                frmpresentaciongraficos.Close();
                frmpresentaciongraficos = null;
            }
            this.panelControl2.Visible = true;
            
            frmpresentaciongraficos = new frmPresentacionGraficos();
            // TopLevel must be false before the form is given a parent control, because Windows
            // Forms does not allow a top-level form inside another control.
            frmpresentaciongraficos.TopLevel = false;
            frmpresentaciongraficos.Dock = DockStyle.Fill;
            frmpresentaciongraficos.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            frmpresentaciongraficos.Parent = this.panelControl2;
            frmpresentaciongraficos.Show();
        }

        /// <summary>
        /// Opens the information-retrieval form as a modal dialog.
        /// </summary>
        private void bbiSincronizar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmObternerInformacion frmInfo = new frmObternerInformacion();
            frmInfo.ShowDialog();
        }
                
        private void simpleButton3_Click(object sender, EventArgs e)
        {
     
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
           
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
          
        }

        private void btnActualizarDespachos_Click(object sender, EventArgs e)
        {
            // Updates dispatch states in two steps: the parser reads the state query and the
            // updater writes the results to the database.
            Cursor.Current = Cursors.WaitCursor;
            // Comprueba y procesa los despachos ;
            try
            {
                ParserConsulta parser = new ParserConsulta();
                // Parsing has to finish before ActualizarEstados runs, since the updater applies
                // what the parser produced.
                parser.ParsearConsultaEstados();
                
                // Impacta los cambios en la base de datos ;
                Privenex.Operaciones.Carga.Parser.Actualizador actualizador = new Privenex.Operaciones.Carga.Parser.Actualizador();
                actualizador.ActualizarEstados();


            }
            finally
            {
                // The cursor is restored in finally, while the completion message is shown only
                // when both steps ran without an exception.
                Cursor.Current = Cursors.Default;
            }
            

            MessageBox.Show("Finlizó la tarea solicitada", "Privenex Operaciones ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Does the same two-step parse and update for expirations; an exception skips the
        /// completion message.
        /// </summary>
        private void btnActualizarVencimientos_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ParserConsulta parser = new ParserConsulta();
                parser.ParsearConsultaVencimientos();
                Actualizador actualizador = new Actualizador();
                actualizador.ActualizarVencimientos();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
   
            MessageBox.Show("Finlizó la tarea solicitada", "Privenex Operaciones ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);


        }

        /// <summary>
        /// Opens the state list in maintenance mode as a non-modal window owned by this form.
        /// </summary>
        private void simpleButton7_Click_1(object sender, EventArgs e)
        {
            frmListEstado frmListEstado = null;
            frmListEstado = new frmListEstado();
            frmListEstado.setParent(this, CRUD.MAINTENANCE);
            frmListEstado.Show();
        }

        private void Borrar_Click(object sender, EventArgs e)
        {
            BorrarDA Reproceso = new BorrarDA();
            string value = Privenex.Operaciones.Apps.Prompt.ShowDialog("Ingrese la clave para Reprocesar los despachos", "Clave");
            // The database action runs only when the typed key matches the appSetting ClaveDespachos.
            // Any other input, including cancel, only shows a message.
            if (value == System.Configuration.ConfigurationManager.AppSettings["ClaveDespachos"])
            {
                Reproceso.ReprocesarItems(value);
                MessageBox.Show("Ya se encuentra lista base para reprocesar los ");
            }
            else
            {
                MessageBox.Show("Clave inconrrecta.");
            }        
        }

        private void button2_Click(object sender, EventArgs e)
        {
            BorrarDA DatosBasicos = new BorrarDA();
            string value = Privenex.Operaciones.Apps.Prompt.ShowDialog("Ingrese la clave para borrar los despachos", "Clave");
            // Runs the database wipe only when the typed key matches the appSetting ClaveDespachos.
            // The same key is also passed on to the data layer.
            if (value == System.Configuration.ConfigurationManager.AppSettings["ClaveDespachos"])
            {
                DatosBasicos.BorrarBaseDeDatos(value);
                MessageBox.Show("Se borró la base de datos.");
            }
            else {
                MessageBox.Show("Clave inconrrecta.");
            }
        }


        /// <summary>
        /// Runs the full pipeline in a fixed order: states are parsed and applied, then expirations
        /// are parsed and applied.
        /// </summary>
        private void bbiProcesar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Comprueba y procesa los despachos ;
            try
            {
                ParserConsulta parser = new ParserConsulta();
                Actualizador actualizador = new Actualizador();

                // Each parse comes just before its matching update; an exception at any step stops
                // the remaining steps and skips the completion message.
                parser.ParsearConsultaEstados();
                actualizador.ActualizarEstados();
                parser.ParsearConsultaVencimientos();
                actualizador.ActualizarVencimientos();
            }finally {
                Cursor.Current = Cursors.Default;
            }
            MessageBox.Show("Finlizó la tarea solicitada", "Privenex Operaciones ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Opens the importer/exporter list in maintenance mode as a non-modal window.
        /// </summary>
        private void bbiImportadores_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmListImpoExpo frmListImpoExpo = null;
            frmListImpoExpo = new frmListImpoExpo();
            frmListImpoExpo.setParent(this, CRUD.MAINTENANCE);
            frmListImpoExpo.Show();

        }

        /// <summary>
        /// Opens the customs-agent list in maintenance mode as a non-modal window.
        /// </summary>
        private void bbiDespachante_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmListDespachante frmListDespachante = null;
            frmListDespachante = new frmListDespachante();
            frmListDespachante.setParent(this, CRUD.MAINTENANCE);
            frmListDespachante.Show();
        }

        /// <summary>
        /// Opens the CUIT list in maintenance mode as a non-modal window.
        /// </summary>
        private void bbiCuits_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmListCuitAFIP frmListCuitAFIP = null;
            frmListCuitAFIP = new frmListCuitAFIP();
            frmListCuitAFIP.setParent(this, CRUD.MAINTENANCE);
            frmListCuitAFIP.Show();
        }

        /// <summary>
        /// Opens the user-profile list in maintenance mode as a non-modal window.
        /// </summary>
        private void bbiUsuarios_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmListUserProfile frmListUserProfile = null;
            frmListUserProfile = new frmListUserProfile();
            frmListUserProfile.setParent(this, CRUD.MAINTENANCE);
            frmListUserProfile.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true, meaning a call from
            // Dispose and not from a finalizer; the base class then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
