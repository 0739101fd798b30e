/*
 * Loads report data through the SqlFactory data-access objects into one shared grid (gridControl1
 * with gridView1) and reports the row count and title in the status bar and the view's Tag. Most
 * loaders first reset the grid by clearing its data source, columns, Tag and cell merging, then
 * run a query, bind the result when it is not null and show a message when it is. Date ranges come
 * from the ribbon editors bEiFechaDesde and bEiFechaHasta, and the custom-report loader also reads
 * the report chosen in bEiReporte. The form also implements IParameters, keeping the selected
 * object, parameters, parent and mode in private fields behind get/set pairs.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Privenex.Util.Crud;
using Privenex.Operaciones.Datos;
using Privenex.Operaciones.Modelo;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraNavBar;

namespace Privenex.Operaciones.Apps {
    public partial class frmmain : Form, IParameters {
        private frmPresentacionGraficos frmpresentaciongraficos;
        /// <summary>
        /// Backing flag for isCancel() and cancel(bool); it starts false and changes only when
        /// cancel is called.
        /// </summary>
        private bool _isCancel;
        /// <summary>
        /// Stored together with the parent by setParent; nothing in the shown code reads it back.
        /// </summary>
        private CRUD _paramMode;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpPrincipal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOperaciones;
        private DevExpress.XtraBars.BarButtonItem bbiReportes;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel1;
        /// <summary>
        /// Status label that shows the row count after CargarDatosItem binds its list.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel stCantidadReg;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAplicaciones;
        private DevExpress.XtraBars.BarButtonItem bbiConsultaDJAI;
        private DevExpress.XtraBars.BarButtonItem bbiSalir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAcciones;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem bbiAsignarRutaPDF;
        private DevExpress.XtraBars.BarButtonItem biComprobarActualizacion;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar4;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar5;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        /// <summary>
        /// The single grid every loader binds to, so loading one report replaces whatever report
        /// was shown before.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.DateEdit dteHasta;
        private DevExpress.XtraEditors.DateEdit dteDesde;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cboDestinacion;
        /// <summary>
        /// Disabled by cargarxxxxx while its query runs and enabled again afterwards.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton cmdConsultar;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.SimpleButton cdmExportarExcel;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton cmdConsultar1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cboDespacho;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cboCuitDespachante;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit cboCompradorVendedor;
        /// <summary>
        /// The view's Tag carries a DatosGrilla whose Titulo names the loaded report, and loaders
        /// set it to null before each load.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        /// <summary>
        /// Made visible by cargarxxxxx.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton chkAvanzado;
        /// <summary>
        /// Cleared by CargarDatosItem and CargarDatosReportes when they load.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel stTeclasAccesoRapido;
        private DevExpress.XtraBars.BarButtonItem bbiOperaciones;
        private DevExpress.XtraBars.BarButtonItem bbiEstadosOperaciones;
        private DevExpress.XtraBars.BarButtonItem bbiResponsables;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory Detalle;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpEstadoDespachos;
        private DevExpress.XtraBars.BarButtonItem bbiHome;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiSaveExit;
        private DevExpress.XtraBars.BarButtonItem bbiCancel;
        private DevExpress.XtraBars.BarButtonItem bbiSaveG;
        private DevExpress.XtraBars.BarButtonItem bbiAgregar;
        private DevExpress.XtraBars.BarButtonItem bbiEditar;
        private DevExpress.XtraBars.BarButtonItem bbiEliminar;
        private DevExpress.XtraBars.BarButtonItem bbiAnterior;
        private DevExpress.XtraBars.BarButtonItem bbiProximo;
        private DevExpress.XtraBars.BarButtonItem bbiRefrescar;
        private DevExpress.XtraBars.BarButtonItem bbiExportar;
        private DevExpress.XtraBars.BarButtonItem bbiCerrarDetalles;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadoDespachos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadoDespachosPrincipal;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpEstadosDespachos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadosDespachosAdministracion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadosDespachosNavegacion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadosDespachosImprimir;
        private DevExpress.XtraBars.BarButtonItem bbiPreview;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadosDespachosDetalles;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpResponsables;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgResponsablesAdministracion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgResponsablesNavegacion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgResponsablesImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgResponsablesDetalles;
        private DevExpress.XtraEditors.CheckButton checkButton1;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.SimpleButton sbGuardarEdicion;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrDespacho;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrEstado;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrResponsable;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrNotas;
        private DevExpress.XtraEditors.SimpleButton sbCancelarEdicion;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private System.Windows.Forms.ToolStripStatusLabel tsAcceso;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrFechaReady;
        private DevExpress.XtraNavBar.NavBarGroup navBarParametros;
        private DevExpress.XtraNavBar.NavBarItem nbiResetColumns;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpReporteParticular;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesDetalles;
        /// <summary>
        /// Start of the date range. Loaders convert its EditValue with Convert.ToDateTime.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem bEiFechaDesde;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        /// <summary>
        /// End of the date range, read the same way as bEiFechaDesde.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem bEiFechaHasta;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        /// <summary>
        /// Disabled while llegarGrillaFechas or CargarDatosReporteGeneral waits for its query, then
        /// enabled again on both the null and non-null paths.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbiConsultar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesConsultar;
        private DevExpress.XtraEditors.ComboBoxEdit cboFechaInicial;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraBars.BarButtonItem bbiReportesPersonalizados;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpReportesPersonalizados;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesPersonalizadosDetalles;
        private DevExpress.XtraNavBar.NavBarGroup nvReportesPersonalizados;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesPersonalizadosImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesPersonalizadosConsultar;
        private DevExpress.XtraBars.BarButtonItem bbiNueno;
        private DevExpress.XtraBars.BarButtonItem bbiGuardarComo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesPersonalizadosReporte;
        private DevExpress.XtraBars.BarButtonItem bbiGuardar_Grande;
        /// <summary>
        /// Its EditValue is cast straight to ReportesPersonalizados in CargarDatosReportes, so it
        /// must hold either null or an object of that type, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem bEiReporte;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        /// <summary>
        /// Assigned to the grid view as its image list when a custom report is bound.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer2;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow4;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow4;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow5;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraBars.BarButtonItem bbiSelectorColumnas;
        private DevExpress.XtraBars.BarButtonItem bbiBuscarTexto;
        private DevExpress.XtraBars.BarButtonItem bbiEditarReporte;
        private DevExpress.XtraEditors.SimpleButton cmdGrabarColumnas;
        private DevExpress.XtraBars.BarButtonItem bbiReporteGeneral;
        private DevExpress.XtraBars.BarButtonItem bbiReporteDatosIncompletos;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpReporteDespachosIncompletos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReporteDespachosIncompletosParametros;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReporteDespachosIncompletosImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReporteDespachosIncompletosDetalles;
        private DevExpress.XtraBars.BarEditItem bEiEstado;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarButtonItem bbiBackup;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.Timer TimerClose;
        private System.Windows.Forms.Button button1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.BarButtonItem bbiGraficos;
        private DevExpress.XtraBars.BarButtonItem bbiSincronizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private System.Windows.Forms.Button Borrar;
        private System.Windows.Forms.Button button2;
        private DevExpress.XtraBars.BarButtonItem bbiImportadores;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpModificar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgConfiguracion;
        private DevExpress.XtraBars.BarButtonItem bbiDespachante;
        private DevExpress.XtraBars.BarButtonItem bbiCuits;
        private DevExpress.XtraBars.BarButtonItem bbiUsuarios;
        private DevExpress.XtraBars.BarButtonItem bbiProcesar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgProcesos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgModificacionesDetalles;
        private DevExpress.XtraBars.BarButtonItem bbiModificar;
        private DevExpress.XtraEditors.ComboBoxEdit cboCuitImpoImpo;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cboEstado;
        /// <summary>
        /// Designer container for components; it stays null until InitializeComponent creates it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Parametros
            private string producto = "Privenex Consulta Operaciones";
            private string GrillaKey = "Privenex.ConsultaOperaciones.Grilla1";
            /// <summary>
            /// The IParameters members only read and write the private fields below. They do no
            /// checks and make no copies, so the caller and this form share the same object
            /// references.
            /// </summary>
            public void setSelectedObject(object value) { _selectedObject = value; }
            public object getSelectedObject() { return _selectedObject; }
            public void setParameters(Parameters value) { _param = value; }
            public Parameters getParameters() { return _param; }
            /// <summary>
            /// Sets the parent and the CRUD mode in one call, so the two are always assigned
            /// together.
            /// </summary>
            public void setParent(IParameters parent, CRUD paramMode) { _parent = parent; _paramMode = paramMode; }
            public IParameters getParent() { return _parent; }
            /// <summary>
            /// Reports the flag last set through cancel(bool), or false if cancel was never called.
            /// </summary>
            public bool isCancel() { return _isCancel; }
            public void cancel(bool value) { _isCancel = value; }
            private List<DespachoFull> _listCaratulaCaratula = null;
            /// <summary>
            /// The list from the last CargarDatosItem query, also used as the grid's data source.
            /// It is null before the first load or when the query returned null.
            /// </summary>
            private List<DespachoItems> _listDespachosItems = null;
           
            /// <summary>
            /// The parent, parameters and selected object stay null until the matching setter is
            /// called, and the getters return them unchanged.
            /// </summary>
            private IParameters _parent = null;
            private Parameters _param = null;
            private object _selectedObject = null;
        #endregion
        /// <summary>
        /// InitializeComponent creates every designer control. All the control fields are null
        /// before it runs, so no loader may be called before the constructor finishes.
        /// </summary>
        public frmmain() {InitializeComponent();}
        /// <summary>
        /// Shows item rows for the chosen date range. It resets the grid, queries items between the
        /// two dates, binds the list, shows the count, makes the view read-only and tags it
        /// "Reporte Particular". A null result leaves the grid empty and the status labels
        /// unchanged.
        /// </summary>
        private void CargarDatosItem() { 
            // Unbinding and clearing the columns drops the columns of the previous report, so the
            // grid builds new ones from the new list. Setting Tag to null keeps a stale title from
            // staying behind if the query fails.
            this.gridControl1.DataSource = null;
            gridView1.Columns.Clear();gridView1.RefreshData(); gridView1.Tag = null;
            // Cell merging is switched off so rows with equal values stay on separate lines.
            gridView1.OptionsView.AllowCellMerge = false;
            // Convert.ToDateTime turns a null EditValue into DateTime.MinValue and throws
            // FormatException for text it cannot parse. Time-of-day parts are passed through as
            // they are.
            this._listDespachosItems = SqlFactory.getDespachoItemsDA().SelectXFechas(Convert.ToDateTime(bEiFechaDesde.EditValue), Convert.ToDateTime(bEiFechaHasta.EditValue));
            if (this._listDespachosItems == null) {
                MessageBox.Show("Error: no retorno valores SqlFactory.getDespachoItemsDA().SelectXFechas(Convert.ToDateTime(bEiFechaDesde.EditValue), Convert.ToDateTime(bEiFechaHasta.EditValue));");
            } else {
                this.gridControl1.DataSource = this._listDespachosItems;
                gridView1.GridControl = gridControl1;
                gridControl1.Refresh();
                // With 42 items the label reads " -  Cantidad de Registros: 42". The leading
                // spaces and dash separate it from the label before it in the status strip.
                stCantidadReg.Text = " -  Cantidad de Registros: " + this._listDespachosItems.Count;
                stTeclasAccesoRapido.Text = string.Empty;
                // Read-only stays set on the shared view. The other loaders in this class do not
                // set Editable again, so it carries over to reports loaded later.
                gridView1.OptionsBehavior.Editable = false;
                // The Tag gets a fresh DatosGrilla holding this report's title.
                DatosGrilla dg = new DatosGrilla(); dg.Titulo = "Reporte Particular"; gridView1.Tag = dg;
            }
        }
        private void CargarDatosEstadoOperacion() {
        }
        /// <summary>
        /// Loads every ReporteFechas row into the reset grid and replaces the generated column
        /// headers of seven fields with readable captions. A null result shows a timeout message
        /// and leaves the grid empty.
        /// </summary>
        private void llegarGrillaFechas() {
            gridControl1.DataSource =null;
            gridView1.Columns.Clear(); gridView1.RefreshData(); gridView1.Tag = null;
            gridView1.OptionsView.AllowCellMerge = false;
            
            // The button is disabled while the query runs and turned back on once it returns.
            bbiConsultar.Enabled=false;
            // A null list is treated as a timed-out query, as the message below says. No date
            // range is passed to selectAll.
            List<ReporteFechas> _listReporteFechas = SqlFactory.getReporteFechasDA().selectAll();
            if (_listReporteFechas == null) {
                bbiConsultar.Enabled = true;
                MessageBox.Show("Time Out en llegarGrillaFechas()- Pruebe en 5 minutos y si el error persiste comuniquese con soporte tecnico.");
            
            } else {
                bbiConsultar.Enabled = true;
                this.gridControl1.DataSource = _listReporteFechas;
                gridView1.GridControl = gridControl1;
                gridControl1.Refresh();
                // These string lookups find columns the grid built from ReporteFechas members when
                // the list was bound, so each name must match a member exactly. For example,
                // CUIT_DESPACHANTE gets the header "Cuit despachante".
                gridView1.Columns["CUIT_DESPACHANTE"].Caption = "Cuit despachante";
                gridView1.Columns["VENDEDOR"].Caption= "Vendedor";
                gridView1.Columns["CANAL"].Caption = "Canal";
                gridView1.Columns["FOB"].Caption = "Valor FOB";
                gridView1.Columns["FOB_MONEDA"].Caption = "Moneda FOB";
                gridView1.Columns["PESO_BRUTO"].Caption = "Peso Bruto";
                gridView1.Columns["DOCUMENTO_TRANSPORTE"].Caption = "Documento Transporte";
            }
        }

        /// <summary>
        /// Loads the general report. It resets the grid, runs the same ReporteFechas query as
        /// llegarGrillaFechas and binds it, keeping the generated column headers because no
        /// captions are set here.
        /// </summary>
        private void CargarDatosReporteGeneral() {
            this.gridControl1.DataSource = null;
            gridView1.Columns.Clear(); gridView1.RefreshData(); gridView1.Tag = null;

            gridView1.OptionsView.AllowCellMerge = false;

            // The dates are read straight from the editors and the time of day is dropped; an
            // empty field gives DateTime.MinValue.
            string _sFechaI = string.Format("{0:dd/MM/yyyy}", bEiFechaDesde.EditValue);
            string _sFechaF = string.Format("{0:dd/MM/yyyy}", bEiFechaHasta.EditValue);
            DateTime _dFechaI = Convert.ToDateTime(bEiFechaDesde.EditValue).Date;
            DateTime _dFechaF = Convert.ToDateTime(bEiFechaHasta.EditValue).Date;
          
            // As in llegarGrillaFechas, the button is turned back on once the query returns.
            bbiConsultar.Enabled = false;
             // The same selectAll call as llegarGrillaFechas. The dates worked out above are not
             // passed to it.
             List<ReporteFechas> _listReporteFechas = SqlFactory.getReporteFechasDA().selectAll();
            if (_listReporteFechas == null) {
                bbiConsultar.Enabled = true;
                MessageBox.Show("Error: no retorno valores SqlFactory.getReporteFechasDA().selectAll(); ");
            } else {
                bbiConsultar.Enabled = true;
                this.gridControl1.DataSource = _listReporteFechas;
                gridView1.GridControl = gridControl1;
                gridControl1.Refresh();
            }
        }
        private void CargarDatosReporteIncompletos() { 
        }

        /// <summary>
        /// Loads the custom report chosen in bEiReporte for the date range into a DataTable and
        /// hands it to LlenarDatosCargadosReportesPersonalizados together with SoloEncabezados. The
        /// grid is reset and set up for wide results before the selection is checked, so a missing
        /// selection leaves an empty grid.
        /// </summary>
        private void CargarDatosReportes(bool SoloEncabezados) {
            this.gridControl1.DataSource = null;
            gridView1.Columns.Clear(); gridView1.RefreshData(); gridView1.Tag = null;

             gridView1.OptionsView.AllowCellMerge = false;
            // With ColumnAutoWidth off, columns keep their own widths, and with the horizontal
            // scrollbar always shown, a wide DataTable scrolls sideways instead of being squeezed
            // into the view. Live scrolling redraws rows while the scroll thumb is dragged.
            gridView1.ClearColumnsFilter(); gridView1.OptionsView.ShowAutoFilterRow = false; gridView1.OptionsView.ColumnAutoWidth = false; gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll | DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll; gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;

            ReportesPersonalizados _reportePersonalizado = (ReportesPersonalizados)this.bEiReporte.EditValue;
            // The null check comes after the cast, which a null value passes. The method returns
            // before any query runs.
            if (_reportePersonalizado == null) { MessageBox.Show("Reporte no seleccionado"); return; }
            int _id = _reportePersonalizado.ID;
            string _sFechaI = string.Format("{0:dd/MM/yyyy}", bEiFechaDesde.EditValue);
            string _sFechaF = string.Format("{0:dd/MM/yyyy}", bEiFechaHasta.EditValue);
            // Unlike CargarDatosReporteGeneral, the time of day is kept here, so the report gets
            // the dates exactly as the editors hold them.
            DateTime _dFechaI = Convert.ToDateTime(bEiFechaDesde.EditValue);
            DateTime _dFechaF = Convert.ToDateTime(bEiFechaHasta.EditValue);
            stTeclasAccesoRapido.Text = string.Empty;
            // This empty table is replaced by the one the query returns.
            DataTable dt = new DataTable();

            // The report ID picks which custom report the data layer runs. The two dates limit its
            // range.
            dt = SqlFactory.getReportesPersonalizadosDA().getConsultaReportesPersonalizados(_id, _dFechaI, _dFechaF);
            this.LlenarDatosCargadosReportesPersonalizados(dt, SoloEncabezados);
        }
        /// <summary>
        /// Binds a custom report's DataTable. The grid builds one column for each DataTable column,
        /// and imageCollection3 becomes the image list that the view's elements can refer to by
        /// index.
        /// </summary>
        private void LlenarDatosCargadosReportesPersonalizados(DataTable dt, bool SoloEncabezados) {
            this.gridControl1.DataSource = dt;
            gridView1.GridControl = gridControl1;
            gridControl1.Refresh(); gridView1.Images = imageCollection3;
            // The loop visits every generated column and checks the header-only flag.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView1.Columns) {
                if (SoloEncabezados) {
                }
            }
        }
        /// <summary>
        /// Loads every ReporteFechas row with an auto-filter row and an always-visible find panel,
        /// showing a wait cursor and disabling cmdConsultar while the query runs. Unlike the other
        /// loaders, it does not clear the existing columns or data source first.
        /// </summary>
        private void cargarxxxxx() {
            // Convert.ToDateTime parses with the current culture. These strings read the same
            // whether the culture puts the day or the month first.
            DateTime _d01012001 = Convert.ToDateTime("01/01/2001");
            DateTime _d01012030 = Convert.ToDateTime("01/01/2030");

            chkAvanzado.Visible = true;
            
            //configuracion de columnas
            gridView1.ClearColumnsFilter(); gridView1.OptionsView.ShowAutoFilterRow = true; gridView1.OptionsFind.AlwaysVisible = true; gridView1.OptionsView.ColumnAutoWidth = false; gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll | DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll; gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // The wait cursor shows while selectAll blocks the UI thread, and the button is
            // disabled for the same stretch.
            Cursor.Current = Cursors.WaitCursor; cmdConsultar.Enabled = false;
            List<ReporteFechas> _listReporteFechas = SqlFactory.getReporteFechasDA().selectAll();
            if (_listReporteFechas == null) {
                MessageBox.Show("Error no retorno valores List<ReporteFechas> _listReporteFechas = SqlFactory.getReporteFechasDA().selectAll(); ");
            } else {
                this.gridControl1.DataSource = _listReporteFechas;
                gridView1.GridControl = gridControl1;
                gridControl1.Refresh();
                // Tags the view with the title "Operaciones".
                DatosGrilla dg = new DatosGrilla(); dg.Titulo = "Operaciones"; gridView1.Tag = dg;
            }
            // Runs after both branches, so the cursor and the button are restored even when the
            // query returned null.
            Cursor.Current = Cursors.Default; cmdConsultar.Enabled = true;
        }
    }
}
