/*
 * Drives the main operations screen: it reads the search-panel filters, queries dispatch records
 * through SqlFactory, binds the resulting list to gridView1 and relabels its columns. Form1_Load
 * seeds the date range from the stored start-date option and RegSettings, then runs the first
 * query; the query button and the Enter key rerun the same path. Ribbon clicks go through
 * bbiPrincipal, which adjusts the side-panel groups and then calls CargarGrilla. CargarGrilla
 * empties the grid and switches the visible ribbon page through VisibilidadTab. The other handlers
 * export the grid to XLS, open a detail dialog on double-click, toggle a preview layout and show
 * the column chooser by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Privenex.Operaciones.Datos;
using Privenex.Operaciones.Modelo;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using Privenex.Util.Crud;
using MOAWeb;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using Privenex.Operaciones.Apps.v1;
using Microsoft.Win32;

namespace Privenex.Operaciones.Apps
{
    public partial class frmmain : Form, IParameters
    {
        #region Operaciones
        /// <summary>
        /// Runs the operations search and fills gridView1 with its result. The result is kept in
        /// _listCaratulaCaratula, which Form1_Load reads after calling this method. The wait cursor
        /// and the disabled query button are restored after both the null and the non-null outcome.
        /// </summary>
        private void CargarDatosOperaciones(bool RestaurarRegistro)
        {
            // "01/01/2001" parses to the same date under day-first and month-first cultures,
            // because day and month are both 1.
            DateTime FechaDesde = Convert.ToDateTime("01/01/2001");
            DateTime FechaHasta = Convert.ToDateTime("01/01/2030");
            string Despacho = null;
            string Destinacion = null;
            string Estado = null;
            string CuitDespachante = null;
            string CuitImpoExpo = null;
            string CompradorVendedor = null;
            chkAvanzado.Visible = true;
            // Filters typed into the auto-filter row are cleared before rebinding, so a leftover
            // filter cannot hide rows of the new result.
            gridView1.ClearColumnsFilter();
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsFind.AlwaysVisible = true;
            // Columns keep their own widths instead of shrinking to fit the view, and the
            // horizontal scrollbar is set never to show.
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.ScrollStyle = ScrollStyleFlags.LiveHorzScroll | ScrollStyleFlags.LiveVertScroll;
            gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;

            // A date earlier than 1 January 1900 in either editor stops the query here. This
            // happens before the wait cursor is set and the button is disabled, so nothing needs
            // restoring on this path.
            if (dteDesde.DateTime < Convert.ToDateTime("01/01/1900") || dteHasta.DateTime < Convert.ToDateTime("01/01/1900"))
            {
                MessageBox.Show("Controle las Fechas Ingresadas");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The search runs synchronously on the UI thread, and the button stays disabled until
            // the end of the method.
            cmdConsultar.Enabled = false;

            RegSettings.Desde = dteDesde.Text;
            // The direct cast needs cboFechaInicial to have a selected FechaInicial item;
            // Form1_Load selects one when the option list loads. The selected Id is saved together
            // with the Desde text, and Form1_Load reads both on the next start.
            FechaInicial cbitem = ((FechaInicial)cboFechaInicial.SelectedItem);
            RegSettings.FechaInicial = cbitem.Id;

            FechaDesde = dteDesde.DateTime;
            FechaHasta = dteHasta.DateTime;
            // Empty combo text becomes null, so the search gets null for a filter the user left
            // blank. For example, an empty cboDespacho gives Despacho = null, while any typed
            // value is passed through unchanged.
            Despacho = cboDespacho.Text == "" ? null : cboDespacho.Text;
            Destinacion = cboDestinacion.Text == "" ? null : cboDestinacion.Text;
            Estado = cboEstado.Text == "" ? null : cboEstado.Text;
            CuitDespachante = cboCuitDespachante.Text == "" ? null : cboCuitDespachante.Text;
            CuitImpoExpo = cboCuitImpoImpo.Text == "" ? null : cboCuitImpoImpo.Text;
            FechaDesde = dteDesde.DateTime;
            FechaHasta = dteHasta.DateTime;
            CompradorVendedor = cboCompradorVendedor.Text == "" ? null : cboCompradorVendedor.Text;
            // The arguments are positional, and the null slots are filters this screen never sets.
            // The order here must match the parameter order of SelectSearch.
            _listCaratulaCaratula = SqlFactory.getDespachoFullDA().SelectSearch(CuitDespachante, CuitImpoExpo, FechaDesde, FechaHasta, CompradorVendedor, null, null, null, Despacho, Estado, Destinacion, null);
            // On a null result only this message is shown, and the grid keeps whatever data source
            // it had before.
            if (_listCaratulaCaratula == null)
                MessageBox.Show("Error no retorno valores SqlFactory.getDespachoFullDA().SelectSearch(CUIT_DESPACHANTE, CUIT_IMPOEXPO, Fecha_Desde, Fecha_Hasta, COMPRADOR_VENDEDOR, null, null, null, DESPACHO, ESTADO, DESTINACION, null);");
            else
            {
                // Binding the list lets the grid generate one column per property of the bound
                // type. The caption assignments below rely on a column existing for every field
                // name they use.
                gridControl1.DataSource = _listCaratulaCaratula;
                gridView1.GridControl = gridControl1;
                gridControl1.Refresh();
                // The DatosGrilla object carries the title "Operaciones" in the view's Tag.
                // CargarGrilla sets Tag back to null when another screen is opened.
                DatosGrilla datosGrilla = new DatosGrilla();
                datosGrilla.Titulo = "Operaciones";
                gridView1.Tag = datosGrilla;

                // The count is the number of records the search returned, not the number left
                // visible after grid filters.
                stCantidadReg.Text = " -  Cantidad de Registros: " + _listCaratulaCaratula.Count;
                // This hint describes the keys that Form1_KeyDown handles while the rpPrincipal
                // page is selected.
                stTeclasAccesoRapido.Text = "  -  F1  [Mostrar/Ocultar Panel de Busqueda]   F2  [Mostrar/Ocular Selector de Columnas]  ";
                
                gridView1.Columns["NroDespacho"].Caption = "Nro Despacho";
                gridView1.Columns["CUIT_DESPACHANTE"].Caption = "Cuit Despachante";
                gridView1.Columns["CUIT_IMPOEXPO"].Caption = "Cuit ImpoExpo";
                gridView1.Columns["VIA"].Caption = "Vía";
                gridView1.Columns["FECHA_OFICIALIZACION"].Caption = "Fecha Oficialización";
                gridView1.Columns["CANAL"].Caption = "Canal";
                gridView1.Columns["VENDEDOR"].Caption = "Vendedor";
                gridView1.Columns["FOB_MONEDA"].Caption = "Fob Moneda";               
                
                gridView1.Columns["FOB"].Caption = "Fob";
                gridView1.Columns["FLETE_MONEDA"].Caption = "Flete Moneda";
                gridView1.Columns["FLETE"].Caption = "Flete";
                gridView1.Columns["SEGURO_MONEDA"].Caption = "Seguro Moneda";
                gridView1.Columns["SEGURO"].Caption = "Segura";
                gridView1.Columns["AGENTE_TRANSPORTE"].Caption = "Agente Transporte";
                gridView1.Columns["NUMERO_TRANSPORTE"].Caption = "Numero Transporte";
                gridView1.Columns["DOCUMENTO_TRANSPORTE"].Caption = "Documento Transporte";
                gridView1.Columns["TOTAL_BULTOS"].Caption = "Total Bultos";
                gridView1.Columns["PESO_BRUTO"].Caption = "Peso Bruto";
                gridView1.Columns["PESO_GUIA"].Caption = "Peso Guía";
                gridView1.Columns["CondicionVenta"].Caption = "Condicion Venta";
                gridView1.Columns["DescripcionCondicionVenta"].Caption = "Descripcion Condicion Venta";
                gridView1.Columns["Estado"].Caption = "Estado";
                gridView1.Columns["FechaVencimiento"].Caption = "Fecha Vencimiento";
                gridView1.Columns["Destinacion"].Caption = "Destinacion";
                gridView1.Columns["FechaArribo"].Caption = "Fecha Arribo";
                gridView1.Columns["Manifiesto"].Caption = "Manifiesto";
                gridView1.Columns["MedioTransporte"].Caption = "MedioTransporte";
                gridView1.Columns["MotivoDeAnulacion"].Caption = "Motivo De Anulacion";
                gridView1.Columns["Tipo"].Caption = "Tipo";
                gridView1.Columns["VencimientoTemporal"].Caption = "Vencimiento Temporal";
            }
            // These two lines run after both branches of the null check above.
            Cursor.Current = Cursors.Default;
            cmdConsultar.Enabled = true;


        }
        #endregion

        #region Datos Accesorios

        /// <summary>
        /// Hides every column and then shows again only those whose lower-cased field name matches
        /// one of the cases below. Because the match is case-insensitive, "DESPACHO" and "despacho"
        /// both fall into the "despacho" case. Some cases also fix widths or set a caption. Only
        /// "id_estado_despacho" is made editable.
        /// </summary>
        private void resetarColumnasDespachos()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
            {
                column.Visible = false;
                // Writes each field name to the debug output, which helps when checking a name
                // against the cases below.
                Debug.Print(column.FieldName);
                switch (column.FieldName.ToString().ToLower())
                {
                    case "destinacion":
                        column.Visible = true;
                        column.MaxWidth = 75;
                        column.ImageIndex = 0;
                        break;
                    case "despacho":
                        column.Visible = true;
                        column.MinWidth = 130;
                        column.MaxWidth = 130;
                        break;
                    case "identificador_propio":
                        column.Visible = true;
                        break;
                    case "cuit_impo_expo":
                        column.Visible = true;
                        break;
                    case "nombre_impo_expo":
                        column.Visible = true;
                        column.MinWidth = 200;
                        break;
                    case "comprador_vendedor":
                        column.Visible = true;
                        column.MinWidth = 200;
                        break;
                    case "cod_aduana":
                        column.Visible = true;
                        column.MaxWidth = 60;
                        column.Caption = "Aduana";
                        break;
                    case "fecha_oficializacion":
                        column.Visible = true;
                        break;
                    case "hostnameusername":
                        column.Visible = true;
                        break;
                    case "id_estado_despacho":
                        column.Visible = true;
                        column.OptionsColumn.AllowEdit = true;
                        break;
                    case "fechaready":
                        column.Visible = true;
                        break;
                    case "id_responsable":
                        column.Visible = true;
                        break;
                    case "identificador_externo":
                        column.Visible = true;
                        break;
                    case "observaciones":
                        column.Visible = true;
                        break;

                }
                // Removes any in-place editor from the first column. This line is inside the loop,
                // so it runs once for each column and has the same effect each time.
                gridView1.Columns[0].ColumnEdit = null;

            }

        }

        private void configurarColumEditLU(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit, string entidad)
        {
            switch (entidad.ToLower())
            {
                #region convertirEnCombo
                case "estados_despachos":
                    break;
                case "responsables":
                    break;
                #endregion

            }
        }

        #endregion

        #region Event
        /// <summary>
        /// Shows a reminder in two tooltips: a DevExpress super tip at cmdConsultar and a standard
        /// WinForms tooltip over button1. It then starts TimerClose at a 2000 ms interval, blocks
        /// the UI thread for two seconds and closes the form.
        /// </summary>
        private void biSalir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            toolTipController1.SetToolTip(cmdConsultar, "Recuerde realizar la periodicamente la copia de seguridad");

            toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            toolTipController1.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            toolTipController1.AutoPopDelay = 5000;
            // ShowHint displays the text passed to it at the bottom centre of cmdConsultar. That
            // text can differ from the tooltip registered with SetToolTip above.
            toolTipController1.ShowHint("Err", cmdConsultar, DevExpress.Utils.ToolTipLocation.BottomCenter);

            System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
            toolTip.AutoPopDelay = 8000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.IsBalloon = false;
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            // The WinForms tooltip has its own delays: 1000 ms before it first appears and 8000 ms
            // before it closes itself.
            toolTip.Show("Recuerde realizar la periodicamente la copia de seguridad", button1);
            TimerClose.Interval = 2000;
            TimerClose.Enabled = true;
            TimerClose.Start();
            System.Threading.Thread.Sleep(2000);
            this.Close();
        }
        #endregion

        private void cboNombreImportador_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void repositoryParameterTypeEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {

        }

        /// <summary>
        /// Opens the detail dialog for the focused row, keyed by the row's NroDespacho text.
        /// Nothing opens when that text is empty, when the focused column is one of the three named
        /// below, or when the focused column's lower-cased text is "estado".
        /// </summary>
        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = gridControl1.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
            // GetRowCellDisplayText returns the formatted text shown in the cell, so
            // frmDetalleDJAI receives the number exactly as the grid displays it.
            string sNroID = view.GetRowCellDisplayText(gridView1.Columns.View.FocusedRowHandle, view.Columns["NroDespacho"]);
            if (sNroID != "")
            {
                switch (gridView1.Columns.View.FocusedColumn.Name)
                {
                    case "colMedioTransporteAsignado":
                        break;
                    case "colFechaArrivoAsignada":
                        break;
                    case "colNotasAsignadas":
                        break;
                    default:
                        switch (view.FocusedColumn.ToString().ToLower())
                        {
                            case "estado":
                                break;
                            default:
                                frmDetalleDJAI f_dje = new frmDetalleDJAI(sNroID);
                                // ShowDialog with this form as owner keeps the main form blocked
                                // until the detail dialog closes.
                                f_dje.ShowDialog(this);
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Exports the grid to an XLS file in the user's Personal folder and then opens Explorer
        /// with that file selected.
        /// </summary>
        private void cdmExportarExcel_Click(object sender, EventArgs e)
        {

            string userPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            DirectoryInfo di = new DirectoryInfo(userPath);
            // The file name is built from the folder's last write time in ticks plus one. For
            // example, 638000000000000000 ticks gives Exp_CO_638000000000000001.XLS. The name only
            // changes when the folder's last write time changes.
            long dt = (di.LastWriteTime.Ticks + 1);
            string FileName = string.Format("Exp_CO_{0}.XLS", dt);
            FileName = System.IO.Path.Combine(userPath, FileName);
            DevExpress.XtraPrinting.XlsExportOptions options = new DevExpress.XtraPrinting.XlsExportOptions();
            options.ShowGridLines = true;
            gridControl1.ExportToXls(FileName, options);
            // The path is quoted so that spaces in the user folder survive. The command is run
            // through cmd.exe by ExecuteShellCommand.
            ExecuteShellCommand("Explorer.exe", "/select ,\"" + FileName + "\"");

        }

        /// <summary>
        /// Runs a command through cmd.exe taken from the system directory, with no window and with
        /// all three standard streams redirected, and waits for it to exit. For example,
        /// ("Explorer.exe", "/select ,\"C:\\a.XLS\"") runs cmd.exe /C Explorer.exe /select
        /// ,"C:\a.XLS". A null or empty _CommandLine leaves only "/C" plus the file name.
        /// Exceptions are written to the console and are not rethrown.
        /// </summary>
        private void ExecuteShellCommand(String _FileToExecute, String _CommandLine)
        {
            Process procShellCmd = null;
            try
            {
                procShellCmd = new Process();
                String cmdExe = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}\\cmd.exe",
                    System.Environment.SystemDirectory);
                String argumentsCmd = String.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "/C {0}", _FileToExecute);
                if ((_CommandLine != null) && (_CommandLine.Length > 0))
                {
                    argumentsCmd += String.Format(System.Globalization.CultureInfo.InvariantCulture,
                        " {0}", _CommandLine, System.Globalization.CultureInfo.InvariantCulture);
                }
                ProcessStartInfo procStCmdInfo = new ProcessStartInfo(cmdExe, argumentsCmd);
                procStCmdInfo.CreateNoWindow = true;
                procStCmdInfo.UseShellExecute = false;
                procStCmdInfo.RedirectStandardOutput = true;
                procStCmdInfo.RedirectStandardInput = true;
                procStCmdInfo.RedirectStandardError = true;
                procShellCmd.StartInfo = procStCmdInfo;
                procShellCmd.Start();
                // Waiting for exit blocks the calling UI thread until cmd.exe finishes.
                procShellCmd.WaitForExit();
                procShellCmd.WaitForExit();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Console.WriteLine("Win32 Exception caught in process: {0}", ex.ToString());
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception caught in process: {0}", ex.ToString());
            }
            finally
            {
                procShellCmd.Close();
                procShellCmd.Dispose();
                procShellCmd = null;
            }

        }

        /// <summary>
        /// Handles function keys only while the ribbon page named rpPrincipal is selected; any
        /// other key does nothing. F1 flips the visibility of the search panel. F2 opens the column
        /// chooser when it is closed and closes it when it is open.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.ribbonControl1.SelectedPage.Name != "rpPrincipal") return;
            if (e.KeyCode == Keys.F1)
            {
                navBarControl2.Visible = (navBarControl2.Visible == true) ? false : true;
            }
            else if (e.KeyCode == Keys.F2)
            {
                // A null CustomizationForm means the column chooser is not open.
                if (gridView1.CustomizationForm == null)
                {
                    gridView1.ShowCustomization();
                    gridView1.CustomizationForm.Width = 200;
                    // The column chooser is placed 150 pixels below the combined top of the panel
                    // and the grid, and made 150 pixels shorter than the grid. For example, a
                    // panel top of 100, a grid top of 20 and a grid height of 600 give a top of
                    // 270 and a height of 450.
                    gridView1.CustomizationForm.Top = panelControl1.Top + gridControl1.Top + 150;
                    gridView1.CustomizationForm.Height = (gridControl1.Height - 150);
                }
                else
                {
                    gridView1.HideCustomization();
                }

            }
            else
            {

            }
        }

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

        }

        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {


        }

        /// <summary>
        /// Adds the assembly version to the window title and fills the start-date options. It then
        /// computes dteDesde from the stored option, sets dteHasta to today and runs the first
        /// query.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = this.Text + version;
            int iAnio = DateTime.Now.Year;
            int iMes = DateTime.Now.Month;
            int iCBOFECHAINICIAL;
            int itemIndexFechaInicial = 0;
            navBarGroup2.Expanded = true;
            // The stored option id decides two things: which combo item is selected, and how the
            // switch below computes the start date.
            iCBOFECHAINICIAL = Convert.ToInt16(RegSettings.FechaInicial);
            List<FechaInicial> listFechaInicial = FechaInicialDA.selectAll();
            if (listFechaInicial != null)
            {
                foreach (FechaInicial fitem in listFechaInicial)
                {
                    cboFechaInicial.Properties.Items.Add(fitem);
                    // When no option matches the stored id, itemIndexFechaInicial stays 0, so the
                    // first option is selected.
                    if (iCBOFECHAINICIAL == fitem.Id)
                        itemIndexFechaInicial = (cboFechaInicial.Properties.Items.Count -1);
                }
                cboFechaInicial.SelectedIndex = itemIndexFechaInicial;
            }


            string s_fecha = RegSettings.Desde;
            // Option 0 gives the first of the current month, 2 gives 1 January of the current
            // year, and 3 gives today minus three months. For example, on the 15th of a month,
            // option 0 gives the 1st of that month and option 3 gives the 15th three months
            // earlier. Option 1 and any other value keep the RegSettings.Desde text that
            // CargarDatosOperaciones last saved from dteDesde.
            switch (iCBOFECHAINICIAL)
            {
                case 0:
                    DateTime? dFecha = System.DateTime.Today;
                    DateTime? fInicioMes = new DateTime(dFecha.Value.Year, dFecha.Value.Month, 1);
                    s_fecha = fInicioMes.Value.ToString();
                    break;
                case 1:
                    break;
                case 2:
                    DateTime? dFechaHoySegunMenu = System.DateTime.Today;
                    DateTime? fInicioAniolFechaInicial = new DateTime(dFechaHoySegunMenu.Value.Year, 1, 1);
                    s_fecha = fInicioAniolFechaInicial.Value.ToString();
                    break;
                case 3:
                    DateTime? dFechaHoy = System.DateTime.Today;
                    DateTime? fInicioAnio = System.DateTime.Today.AddMonths(-3);
                    s_fecha = fInicioAnio.Value.ToString();
                    break;
             }
            // The date makes a round trip through ToString and Convert.ToDateTime, and both use
            // the current culture.
            dteDesde.DateTime = Convert.ToDateTime(s_fecha);
            dteHasta.DateTime = System.DateTime.Today;

           
            // This first query needs the cboFechaInicial selection made above, because
            // CargarDatosOperaciones casts the selected item.
            CargarDatosOperaciones(true);

            if (_listCaratulaCaratula != null)
            {
                gridControl1.DataSource = _listCaratulaCaratula;
                gridView1.GridControl = gridControl1;
                gridView1.OptionsBehavior.KeepFocusedRowOnUpdate = false;
                gridView1.OptionsView.ColumnAutoWidth = false;
                gridView1.ScrollStyle = ScrollStyleFlags.LiveHorzScroll | ScrollStyleFlags.LiveVertScroll;
                gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
                // After a successful first load, the cells of the Estado column get a beige
                // background.
                gridView1.Columns["Estado"].AppearanceCell.BackColor = Color.Beige;
            }
        }

        private void cmdConsultar1_Click(object sender, EventArgs e)
        {
            CargarDatosOperaciones(true);



        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }

        private void labelControl7_Click(object sender, EventArgs e)
        {

        }

        private void navBarControl2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Character 13 is the carriage return that the Enter key produces. It runs the same query
        /// as the button.
        /// </summary>
        private void cboBusquedaEnter(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char caracter = e.KeyChar;
            if (caracter == (char)13)
            {
                cmdConsultar1_Click(sender, e);
            }
        }

        /// <summary>
        /// Counts running processes that have the current process name; more than one means another
        /// copy is running. The check uses the name only, so any process with the same name is
        /// counted.
        /// </summary>
        private static bool getPrevInstance()
        {
            string currentProsess = Process.GetCurrentProcess().ProcessName;
            Process[] ass = Process.GetProcessesByName(currentProsess);
            if (ass.Length > 1)
            {
                MessageBox.Show("Already Running");
                return true;
            }
            return false;
        }

        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {

       }

        /// <summary>
        /// Switches between the normal layout and the advanced layout. The advanced layout shows a
        /// preview line from the LoadComplete_Item field, sets a 50-pixel row height, puts a
        /// hyperlink editor on the third column and groups by that column. The normal layout
        /// reverses each of these, and a row height of -1 returns to automatic height. The handler
        /// expects sender to be a CheckButton.
        /// </summary>
        private void chkAvanzado_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckButton chkb = sender as DevExpress.XtraEditors.CheckButton;
            if (chkb.Checked == false)
            {
                chkb.Text = "Vista Avanzada";
                gridView1.OptionsView.ShowPreview = false;
                gridView1.Columns[2].ColumnEdit = null;
                gridView1.RowHeight = -1;
                gridView1.Columns[2].UnGroup();
            }
            else
            {
                gridView1.OptionsView.ShowPreview = true;
                chkb.Text = "Vista Normal";
                gridView1.PreviewFieldName = "LoadComplete_Item";
                gridView1.RowHeight = 50;

                DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit looildescriptionRepo;
                looildescriptionRepo = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
                // The hyperlink editor shows the first image of imageCollection2, and SingleClick
                // lets one click activate the link.
                looildescriptionRepo.Image = imageCollection2.Images[0];
                looildescriptionRepo.SingleClick = true;
                gridView1.Columns[2].ColumnEdit = looildescriptionRepo;

                gridView1.Columns[2].GroupIndex = 1;
            }
        }

        /// <summary>
        /// Runs navBarInvisiblesItems first, then adjusts panels and options by the clicked item's
        /// caption, then calls CargarGrilla. CargarGrilla reads the item's Caption and Name, so the
        /// clicked item must be a BarButtonItem.
        /// </summary>
        private void bbiPrincipal(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            navBarInvisiblesItems();
            switch (e.Item.Caption)
            {
                case "Reportes Personalizados":
                    // For custom reports, the date range runs from three months before today up to
                    // today.
                    DateTime? dFechaHoy = System.DateTime.Today;
                    DateTime? fInicioAnio = System.DateTime.Today.AddMonths(-3);
                    bEiFechaDesde.EditValue = fInicioAnio;
                    bEiFechaHasta.EditValue = System.DateTime.Today;
                    // Reportes Personalizados
                    List<ReportesPersonalizados> listReportesPersonalizado = Privenex.Operaciones.Datos.SqlFactory.getReportesPersonalizadosDA().selectAll();
                    if (listReportesPersonalizado != null)
                    {
                        // The items are cleared before refilling so repeated clicks do not add
                        // duplicates. When selectAll returns null, the earlier items stay in
                        // place.
                        repositoryItemComboBox1.Items.Clear();
                        repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        foreach (ReportesPersonalizados item in listReportesPersonalizado)
                        {
                            repositoryItemComboBox1.Items.Add(item);
                        }
                    }
                    repositoryItemComboBox1.DropDownRows = 20;
                    gridView1.OptionsFind.AlwaysVisible = false;
                    navBarControl2.Visible = false;
                    break;
                case "Reporte Fechas Estados":
                    navBarGroup2.Visible = true;
                    navBarGroup3.Visible = true;
                    navBarParametros.Visible = true;
                    bEiEstado.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    navBarGroup2.Expanded = true;
                    break;
                // Unlike the case above and the default case, this case leaves bEiEstado's
                // visibility unchanged.
                case "Despachos Incompletos":
                    navBarGroup2.Visible = true;
                    navBarGroup3.Visible = true;
                    navBarParametros.Visible = true;
                    navBarGroup2.Expanded = true;
                    break;
                default:
                    navBarGroup2.Visible = true;
                    navBarGroup3.Visible = true;
                    navBarParametros.Visible = true;
                    bEiEstado.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    navBarGroup2.Expanded = true;
                    break;
            }
            DevExpress.XtraBars.BarButtonItem barButtonItem = e.Item as DevExpress.XtraBars.BarButtonItem;
            CargarGrilla(sender, barButtonItem);
        }

        /// <summary>
        /// Empties the grid and resets its view options, then shows the ribbon page that matches
        /// the item's Name. The status text uses the item's Caption. Only bbiOperaciones shows
        /// chkAvanzado and cmdGrabarColumnas again. The grid stays empty until a later load fills
        /// it.
        /// </summary>
        private void CargarGrilla(object sender, DevExpress.XtraBars.BarButtonItem barButtonItem)
        {
            string Nombre = barButtonItem.Caption;
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridView1.RefreshData();
            gridView1.Tag = null; gridView1.Images = null;
            gridView1.HideCustomization();
            gridView1.OptionsView.AllowCellMerge = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            chkAvanzado.Visible = false;
            cmdGrabarColumnas.Visible = false;
            statuslabel1.Text = "Abriendo " + Nombre;
            switch (barButtonItem.Name)
            {
                case "bbiModificar":
                    VisibilidadTab(rpModificar);
                    navBarControl2.Visible = true;
                    break;
                case "bbiOperaciones":
                    VisibilidadTab(rpPrincipal);
                    navBarControl2.Visible = true;
                    chkAvanzado.Visible = true;
                    cmdGrabarColumnas.Visible = true;
                    break;
                case "bbiReportes":
                    VisibilidadTab(rpReporteParticular);
                    string s_fecha = RegSettings.Desde;
                    string[] formatString = { "yyyy-MM-dd" };
                    string from = s_fecha;
                    DateTime dt;
                    // If the stored Desde text does not parse, the start date falls back to today;
                    // an empty stored value, for example, gives today.
                    if (DateTime.TryParse(from, out dt))
                    {
                        bEiFechaDesde.EditValue = Convert.ToDateTime(s_fecha);
                    }
                    else
                    {
                        bEiFechaDesde.EditValue = DateTime.Today;
                    }

                    bEiFechaHasta.EditValue = System.DateTime.Today;
                    CargarDatosItem();
                    navBarControl2.Visible = false;
                    chkAvanzado.Visible = false;
                    cmdGrabarColumnas.Visible = false;
                    break;
                case "bbiReporteGeneral":
                    VisibilidadTab(rpReporteParticular);
                    string sFecha;
                    string[] formatString1 = { "yyyy-MM-dd" };
                    DateTime dtFecha;
                    DateTime? dFechaHoy1 = System.DateTime.Today;
                    // The general report starts 48 months, that is four years, before today. For
                    // example, on the 15th of a month it starts on the 15th of the same month four
                    // years earlier.
                    DateTime? fInicioAnio1 = System.DateTime.Today.AddMonths(-48);
                    sFecha = fInicioAnio1.Value.ToString();
                    string from1 = sFecha;
                    if (DateTime.TryParse(from1, out dtFecha))
                    {
                        bEiFechaDesde.EditValue = Convert.ToDateTime(sFecha);
                    }
                    else
                    {
                        bEiFechaDesde.EditValue = DateTime.Today;
                    }

                    bEiFechaHasta.EditValue = System.DateTime.Today;
                    llegarGrillaFechas();
                    navBarControl2.Visible = false;
                    chkAvanzado.Visible = false;
                    cmdGrabarColumnas.Visible = false;
                    break;
                case "bbiReporteDatosIncompletos":
                    VisibilidadTab(rpReporteDespachosIncompletos);
                    break;
                case "bbiResponsables":
                    navBarControl2.Visible = false;
                    VisibilidadTab(rpResponsables);
                    break;
                case "bbiReportesPersonalizados":
                    VisibilidadTab(rpReportesPersonalizados);
                    break;
                case "bbiEstadosOperaciones":
                    navBarControl2.Visible = false;
                    VisibilidadTab(rpEstadosDespachos);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Makes Pagina the only visible page across both ribbonControl1 and Detalle, and makes
        /// Detalle visible. If Pagina is already visible, the method returns at once and no other
        /// page is hidden.
        /// </summary>
        private void VisibilidadTab(DevExpress.XtraBars.Ribbon.RibbonPage Pagina)
        {
            if (Pagina.Visible) return;
            foreach (DevExpress.XtraBars.Ribbon.RibbonPage item in this.ribbonControl1.Pages)
            {
                item.Visible = false;
            }
            foreach (DevExpress.XtraBars.Ribbon.RibbonPage item in this.Detalle.Pages)
            {
                item.Visible = false;
            }
            Detalle.Visible = true;
            Pagina.Visible = true;
        }

        private void navBarGroupControlContainer1_Click(object sender, EventArgs e)
        {

        }
    }

}
