namespace Privenex.Zaltano4.Forms {
    partial class ArticulosCatalogoForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticulosCatalogoForm));
            this.label3 = new System.Windows.Forms.Label();
            this.titulo1 = new Privenex.Zaltano4.Forms.Titulo();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCatalogo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNcm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSufijos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaisOrigen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEstadoArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodigoArticulo = new Privenex.Zaltano4.BaseTextBox();
            this.txtDescripcion = new Privenex.Zaltano4.BaseTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNcm = new Privenex.Zaltano4.BaseTextBox();
            this.dateModificadoDesde = new System.Windows.Forms.DateTimePicker();
            this.dateModificadoHasta = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnBuscar = new Privenex.Zaltano4.BaseButton();
            this.checkBuscarFechaModificacion = new System.Windows.Forms.CheckBox();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiCargarExcel = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReemplazarNCM = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMoverArticulosACatalogo = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopiarArticulo = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExportarExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.bbiReporteSYDELIA = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteNovedadesSYDELIA = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteDetallado = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteDetalladoConSYDELIA = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteArticulosNCMNoVigente = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgregarIntervencion = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEliminarIntervencion = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiReporteNCM = new DevExpress.XtraBars.BarButtonItem();
            this.checkIgnorarLimite = new System.Windows.Forms.CheckBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCantidad = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(106)))), ((int)(((byte)(235)))));
            this.label3.Location = new System.Drawing.Point(221, 530);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(536, 22);
            this.label3.TabIndex = 6;
            this.label3.Text = "[INSERT] Agregar - [F6] Modificar - [DELETE] Eliminar - [ESCAPE] Salir";
            // 
            // titulo1
            // 
            this.titulo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("titulo1.BackgroundImage")));
            this.titulo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titulo1.Cabecera = false;
            this.titulo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titulo1.Location = new System.Drawing.Point(0, 0);
            this.titulo1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.titulo1.Name = "titulo1";
            this.titulo1.Size = new System.Drawing.Size(1084, 56);
            this.titulo1.TabIndex = 29;
            this.titulo1.TabStop = false;
            this.titulo1.TextoTitulo = "Catalogo";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Location = new System.Drawing.Point(14, 166);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1056, 360);
            this.gridControl1.TabIndex = 30;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridView1.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(237)))), ((int)(((byte)(252)))));
            this.gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(220)))), ((int)(((byte)(224)))));
            this.gridView1.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridView1.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gridView1.Appearance.OddRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gridView1.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCatalogo,
            this.colArticulo,
            this.colNcm,
            this.colDescripcion,
            this.colSufijos,
            this.colPaisOrigen,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn1,
            this.colEstadoArticulo});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsFind.AlwaysVisible = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PaintStyleName = "Flat";
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            // 
            // colCatalogo
            // 
            this.colCatalogo.Caption = "Catalogo";
            this.colCatalogo.FieldName = "CodigoCatalogo";
            this.colCatalogo.Name = "colCatalogo";
            this.colCatalogo.OptionsColumn.AllowEdit = false;
            this.colCatalogo.Visible = true;
            this.colCatalogo.VisibleIndex = 0;
            // 
            // colArticulo
            // 
            this.colArticulo.Caption = "Nro. Articulo";
            this.colArticulo.FieldName = "CodigoArticulo";
            this.colArticulo.Name = "colArticulo";
            this.colArticulo.OptionsColumn.AllowEdit = false;
            this.colArticulo.Visible = true;
            this.colArticulo.VisibleIndex = 1;
            // 
            // colNcm
            // 
            this.colNcm.Caption = "Ncm";
            this.colNcm.FieldName = "Ncm";
            this.colNcm.Name = "colNcm";
            this.colNcm.OptionsColumn.AllowEdit = false;
            this.colNcm.Visible = true;
            this.colNcm.VisibleIndex = 2;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripcion Catalogo";
            this.colDescripcion.FieldName = "Descripcion";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.OptionsColumn.AllowEdit = false;
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 3;
            // 
            // colSufijos
            // 
            this.colSufijos.Caption = "Sufijos";
            this.colSufijos.FieldName = "Sufijos";
            this.colSufijos.Name = "colSufijos";
            this.colSufijos.Visible = true;
            this.colSufijos.VisibleIndex = 4;
            // 
            // colPaisOrigen
            // 
            this.colPaisOrigen.Caption = "Pais Origen";
            this.colPaisOrigen.FieldName = "NombrePaisOrigen";
            this.colPaisOrigen.Name = "colPaisOrigen";
            this.colPaisOrigen.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colPaisOrigen.Visible = true;
            this.colPaisOrigen.VisibleIndex = 5;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Creado Por";
            this.gridColumn3.FieldName = "NombreCreadoPor";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 6;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Fecha Creacion";
            this.gridColumn4.FieldName = "CreadoEl";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 8;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Modificado Por";
            this.gridColumn2.FieldName = "NombreModificadoPor";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 7;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Fecha Modificacion";
            this.gridColumn1.FieldName = "ModificadoEl";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 9;
            // 
            // colEstadoArticulo
            // 
            this.colEstadoArticulo.Caption = "Estado Articulo";
            this.colEstadoArticulo.FieldName = "EstadoArticulo";
            this.colEstadoArticulo.Name = "colEstadoArticulo";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 17);
            this.label1.TabIndex = 31;
            this.label1.Text = "Codigo Articulo";
            // 
            // txtCodigoArticulo
            // 
            this.txtCodigoArticulo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtCodigoArticulo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoArticulo.Location = new System.Drawing.Point(115, 4);
            this.txtCodigoArticulo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCodigoArticulo.Name = "txtCodigoArticulo";
            this.txtCodigoArticulo.Size = new System.Drawing.Size(156, 24);
            this.txtCodigoArticulo.TabIndex = 32;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtDescripcion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescripcion.Location = new System.Drawing.Point(359, 4);
            this.txtDescripcion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(156, 24);
            this.txtDescripcion.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(279, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 17);
            this.label2.TabIndex = 34;
            this.label2.Text = "Descripcion";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(521, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 17);
            this.label4.TabIndex = 36;
            this.label4.Text = "Ncm [F6]";
            // 
            // txtNcm
            // 
            this.txtNcm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtNcm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNcm.Location = new System.Drawing.Point(586, 4);
            this.txtNcm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNcm.Name = "txtNcm";
            this.txtNcm.Size = new System.Drawing.Size(156, 24);
            this.txtNcm.TabIndex = 35;
            // 
            // dateModificadoDesde
            // 
            this.dateModificadoDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateModificadoDesde.Location = new System.Drawing.Point(359, 38);
            this.dateModificadoDesde.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateModificadoDesde.Name = "dateModificadoDesde";
            this.dateModificadoDesde.Size = new System.Drawing.Size(156, 24);
            this.dateModificadoDesde.TabIndex = 37;
            // 
            // dateModificadoHasta
            // 
            this.dateModificadoHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateModificadoHasta.Location = new System.Drawing.Point(586, 38);
            this.dateModificadoHasta.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateModificadoHasta.Name = "dateModificadoHasta";
            this.dateModificadoHasta.Size = new System.Drawing.Size(156, 24);
            this.dateModificadoHasta.TabIndex = 38;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(279, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 39;
            this.label5.Text = "Desde";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(521, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 17);
            this.label6.TabIndex = 40;
            this.label6.Text = "Hasta";
            // 
            // btnBuscar
            // 
            this.btnBuscar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(106)))), ((int)(((byte)(235)))));
            this.btnBuscar.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuscar.ForeColor = System.Drawing.Color.White;
            this.btnBuscar.Location = new System.Drawing.Point(750, 2);
            this.btnBuscar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Radius = 5;
            this.btnBuscar.Size = new System.Drawing.Size(87, 60);
            this.btnBuscar.TabIndex = 41;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = false;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // checkBuscarFechaModificacion
            // 
            this.checkBuscarFechaModificacion.AutoSize = true;
            this.checkBuscarFechaModificacion.Location = new System.Drawing.Point(3, 41);
            this.checkBuscarFechaModificacion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBuscarFechaModificacion.Name = "checkBuscarFechaModificacion";
            this.checkBuscarFechaModificacion.Size = new System.Drawing.Size(196, 21);
            this.checkBuscarFechaModificacion.TabIndex = 53;
            this.checkBuscarFechaModificacion.Text = "Buscar por fecha modificación";
            this.checkBuscarFechaModificacion.UseVisualStyleBackColor = true;
            this.checkBuscarFechaModificacion.CheckedChanged += new System.EventHandler(this.checkBuscarFechaModificacion_CheckedChanged);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(14, 133);
            this.standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(1056, 25);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiCargarExcel,
            this.bbiReemplazarNCM,
            this.bbiMoverArticulosACatalogo,
            this.bbiCopiarArticulo,
            this.bbiExportarExcel,
            this.barSubItem1,
            this.bbiReporteSYDELIA,
            this.bbiReporteNovedadesSYDELIA,
            this.bbiReporteDetallado,
            this.bbiReporteDetalladoConSYDELIA,
            this.bbiReporteArticulosNCMNoVigente,
            this.bbiReporteNCM,
            this.bbiAgregarIntervencion,
            this.bbiEliminarIntervencion});
            this.barManager1.MaxItemId = 16;
            // 
            // bar1
            // 
            this.bar1.Appearance.Font = new System.Drawing.Font("Open Sans", 8.25F);
            this.bar1.Appearance.Options.UseFont = true;
            this.bar1.BarItemHorzIndent = 10;
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(105, 224);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCargarExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiReemplazarNCM),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMoverArticulosACatalogo),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopiarArticulo),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExportarExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgregarIntervencion),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEliminarIntervencion)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Tools";
            // 
            // bbiCargarExcel
            // 
            this.bbiCargarExcel.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.bbiCargarExcel.Caption = "Cargar Articulos de Excel";
            this.bbiCargarExcel.Id = 0;
            this.bbiCargarExcel.Name = "bbiCargarExcel";
            this.bbiCargarExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCargarExcel_ItemClick);
            // 
            // bbiReemplazarNCM
            // 
            this.bbiReemplazarNCM.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.bbiReemplazarNCM.Caption = "Reemplazar NCM";
            this.bbiReemplazarNCM.Id = 1;
            this.bbiReemplazarNCM.Name = "bbiReemplazarNCM";
            this.bbiReemplazarNCM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReemplazarNCM_ItemClick);
            // 
            // bbiMoverArticulosACatalogo
            // 
            this.bbiMoverArticulosACatalogo.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.bbiMoverArticulosACatalogo.Caption = "Mover Articulos a Catalogo";
            this.bbiMoverArticulosACatalogo.Id = 3;
            this.bbiMoverArticulosACatalogo.Name = "bbiMoverArticulosACatalogo";
            this.bbiMoverArticulosACatalogo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMoverArticulosACatalogo_ItemClick);
            // 
            // bbiCopiarArticulo
            // 
            this.bbiCopiarArticulo.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.bbiCopiarArticulo.Caption = "Copiar Articulo";
            this.bbiCopiarArticulo.Id = 4;
            this.bbiCopiarArticulo.Name = "bbiCopiarArticulo";
            this.bbiCopiarArticulo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCopiarArticulo_ItemClick);
            // 
            // bbiExportarExcel
            // 
            this.bbiExportarExcel.Appearance.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bbiExportarExcel.Appearance.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.bbiExportarExcel.Appearance.Options.UseFont = true;
            this.bbiExportarExcel.Appearance.Options.UseForeColor = true;
            this.bbiExportarExcel.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.bbiExportarExcel.Caption = "Exportar a Excel";
            this.bbiExportarExcel.Id = 5;
            this.bbiExportarExcel.Name = "bbiExportarExcel";
            this.bbiExportarExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExportarExcel_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barSubItem1.Caption = "Reportes";
            this.barSubItem1.Id = 6;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiReporteSYDELIA),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiReporteNovedadesSYDELIA),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiReporteDetallado),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiReporteDetalladoConSYDELIA),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiReporteArticulosNCMNoVigente)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // bbiReporteSYDELIA
            // 
            this.bbiReporteSYDELIA.Caption = "SYDELIA";
            this.bbiReporteSYDELIA.Id = 7;
            this.bbiReporteSYDELIA.Name = "bbiReporteSYDELIA";
            this.bbiReporteSYDELIA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteSYDELIA_ItemClick);
            // 
            // bbiReporteNovedadesSYDELIA
            // 
            this.bbiReporteNovedadesSYDELIA.Caption = "Novedades SYDELIA";
            this.bbiReporteNovedadesSYDELIA.Id = 8;
            this.bbiReporteNovedadesSYDELIA.Name = "bbiReporteNovedadesSYDELIA";
            this.bbiReporteNovedadesSYDELIA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteNovedadesSYDELIA_ItemClick);
            // 
            // bbiReporteDetallado
            // 
            this.bbiReporteDetallado.Caption = "Detallado";
            this.bbiReporteDetallado.Id = 9;
            this.bbiReporteDetallado.Name = "bbiReporteDetallado";
            this.bbiReporteDetallado.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteDetallado_ItemClick);
            // 
            // bbiReporteDetalladoConSYDELIA
            // 
            this.bbiReporteDetalladoConSYDELIA.Caption = "Detallado (solo articulos con SYDELIA)";
            this.bbiReporteDetalladoConSYDELIA.Id = 10;
            this.bbiReporteDetalladoConSYDELIA.Name = "bbiReporteDetalladoConSYDELIA";
            this.bbiReporteDetalladoConSYDELIA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteDetalladoConSYDELIA_ItemClick);
            // 
            // bbiReporteArticulosNCMNoVigente
            // 
            this.bbiReporteArticulosNCMNoVigente.Caption = "Articulos con NCM No Vigente";
            this.bbiReporteArticulosNCMNoVigente.Id = 11;
            this.bbiReporteArticulosNCMNoVigente.Name = "bbiReporteArticulosNCMNoVigente";
            this.bbiReporteArticulosNCMNoVigente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteArticulosNCMNoVigente_ItemClick);
            // 
            // bbiAgregarIntervencion
            // 
            this.bbiAgregarIntervencion.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.bbiAgregarIntervencion.Caption = "Agregar Intervención";
            this.bbiAgregarIntervencion.Id = 14;
            this.bbiAgregarIntervencion.Name = "bbiAgregarIntervencion";
            this.bbiAgregarIntervencion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgregarIntervencion_ItemClick);
            // 
            // bbiEliminarIntervencion
            // 
            this.bbiEliminarIntervencion.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.bbiEliminarIntervencion.Caption = "Eliminar Intervención";
            this.bbiEliminarIntervencion.Id = 15;
            this.bbiEliminarIntervencion.Name = "bbiEliminarIntervencion";
            this.bbiEliminarIntervencion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEliminarIntervencion_ItemClick);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PaintStyleName = "WindowsXP";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1084, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 561);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1084, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 561);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1084, 0);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 561);
            // 
            // bbiReporteNCM
            // 
            this.bbiReporteNCM.Id = 13;
            this.bbiReporteNCM.Name = "bbiReporteNCM";
            // 
            // checkIgnorarLimite
            // 
            this.checkIgnorarLimite.AutoSize = true;
            this.checkIgnorarLimite.Location = new System.Drawing.Point(843, 24);
            this.checkIgnorarLimite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkIgnorarLimite.Name = "checkIgnorarLimite";
            this.checkIgnorarLimite.Size = new System.Drawing.Size(170, 21);
            this.checkIgnorarLimite.TabIndex = 59;
            this.checkIgnorarLimite.Text = "Ignorar límite de artículos";
            this.checkIgnorarLimite.UseVisualStyleBackColor = true;
            this.checkIgnorarLimite.CheckedChanged += new System.EventHandler(this.checkIgnorarLimite_CheckedChanged);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Archivos Excel|*.xls;*.xlsx|Todos los archivos|*.*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(27, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(139, 18);
            this.label7.TabIndex = 65;
            this.label7.Text = "Buscar en resultado";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.dateModificadoDesde);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.checkIgnorarLimite);
            this.panel1.Controls.Add(this.txtCodigoArticulo);
            this.panel1.Controls.Add(this.txtDescripcion);
            this.panel1.Controls.Add(this.btnBuscar);
            this.panel1.Controls.Add(this.checkBuscarFechaModificacion);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateModificadoHasta);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtNcm);
            this.panel1.Location = new System.Drawing.Point(14, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1058, 66);
            this.panel1.TabIndex = 71;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(498, 181);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(214, 18);
            this.label8.TabIndex = 77;
            this.label8.Text = "Cantidad articulos en resultado";
            // 
            // lblCantidad
            // 
            this.lblCantidad.Font = new System.Drawing.Font("Open Sans", 9F);
            this.lblCantidad.Location = new System.Drawing.Point(718, 181);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(110, 18);
            this.lblCantidad.TabIndex = 78;
            this.lblCantidad.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ArticulosCatalogoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 561);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.titulo1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "ArticulosCatalogoForm";
            this.Text = "Articulos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BusquedaArticuloForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label3;
        private Titulo titulo1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCatalogo;
        private DevExpress.XtraGrid.Columns.GridColumn colArticulo;
        private DevExpress.XtraGrid.Columns.GridColumn colNcm;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private System.Windows.Forms.Label label1;
        private BaseTextBox txtCodigoArticulo;
        private BaseTextBox txtDescripcion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private BaseTextBox txtNcm;
        private System.Windows.Forms.DateTimePicker dateModificadoDesde;
        private System.Windows.Forms.DateTimePicker dateModificadoHasta;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private System.Windows.Forms.CheckBox checkBuscarFechaModificacion;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiCargarExcel;
        private DevExpress.XtraBars.BarButtonItem bbiReemplazarNCM;
        private DevExpress.XtraBars.BarButtonItem bbiMoverArticulosACatalogo;
        private DevExpress.XtraBars.BarButtonItem bbiCopiarArticulo;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.CheckBox checkIgnorarLimite;
        private DevExpress.XtraBars.BarButtonItem bbiExportarExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem bbiReporteSYDELIA;
        private DevExpress.XtraBars.BarButtonItem bbiReporteNovedadesSYDELIA;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraBars.BarButtonItem bbiReporteDetallado;
        private DevExpress.XtraBars.BarButtonItem bbiReporteDetalladoConSYDELIA;
        private DevExpress.XtraBars.BarButtonItem bbiReporteArticulosNCMNoVigente;
        private DevExpress.XtraBars.BarButtonItem bbiReporteNCM;
        private DevExpress.XtraGrid.Columns.GridColumn colSufijos;
        private DevExpress.XtraGrid.Columns.GridColumn colPaisOrigen;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private BaseButton btnBuscar;
        private System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraBars.BarButtonItem bbiAgregarIntervencion;
        private DevExpress.XtraBars.BarButtonItem bbiEliminarIntervencion;
        private DevExpress.XtraGrid.Columns.GridColumn colEstadoArticulo;
    }
}
