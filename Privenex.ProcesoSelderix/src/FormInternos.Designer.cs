namespace Privenex.ProcesoSelderix
{
    partial class FormInternos
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridCaratulas = new System.Windows.Forms.DataGridView();
            this.ColInterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReferenciaSelderix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFechaAlta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTransferido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEnviadoAInterlog = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.labelBuscar = new System.Windows.Forms.Label();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.btnCrearOperacion = new System.Windows.Forms.Button();
            this.btnOficializaciones = new System.Windows.Forms.Button();
            this.btnConfiguracion = new System.Windows.Forms.Button();
            this.btnCrearOperacionDesdeArchivo = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnImportarExcelInterlog = new System.Windows.Forms.Button();
            this.labelDevolucionesQueFaltan = new System.Windows.Forms.LinkLabel();
            this.btnImportarCaratula = new System.Windows.Forms.Button();
            this.btnReportesEntregadas = new System.Windows.Forms.Button();
            this.btnReporteREM1 = new System.Windows.Forms.Button();
            this.btnReporteSufijos = new System.Windows.Forms.Button();
            this.btnReporteLiquidacion = new System.Windows.Forms.Button();
            this.btnImportarExcelIntervenciones = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridCaratulas)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCaratulas
            // 
            this.gridCaratulas.AllowUserToAddRows = false;
            this.gridCaratulas.AllowUserToDeleteRows = false;
            this.gridCaratulas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCaratulas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCaratulas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCaratulas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColInterno,
            this.ColReferenciaSelderix,
            this.ColFechaAlta,
            this.ColFechaModificacion,
            this.ColUsuario,
            this.ColTransferido,
            this.ColEnviadoAInterlog});
            this.gridCaratulas.Location = new System.Drawing.Point(148, 37);
            this.gridCaratulas.Name = "gridCaratulas";
            this.gridCaratulas.RowHeadersVisible = false;
            this.gridCaratulas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCaratulas.Size = new System.Drawing.Size(555, 408);
            this.gridCaratulas.TabIndex = 0;
            this.gridCaratulas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCaratulas_CellContentClick);
            this.gridCaratulas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCaratulas_CellDoubleClick);
            this.gridCaratulas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridCaratulas_CellFormatting);
            this.gridCaratulas.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gridCaratulas_PreviewKeyDown);
            // 
            // ColInterno
            // 
            this.ColInterno.DataPropertyName = "Interno";
            this.ColInterno.HeaderText = "Interno";
            this.ColInterno.Name = "ColInterno";
            this.ColInterno.ReadOnly = true;
            // 
            // ColReferenciaSelderix
            // 
            this.ColReferenciaSelderix.DataPropertyName = "ReferenciaSelderix";
            this.ColReferenciaSelderix.HeaderText = "Nro. Factura Selderix";
            this.ColReferenciaSelderix.Name = "ColReferenciaSelderix";
            this.ColReferenciaSelderix.ReadOnly = true;
            // 
            // ColFechaAlta
            // 
            this.ColFechaAlta.DataPropertyName = "FechaCreacion";
            this.ColFechaAlta.HeaderText = "Fecha Alta";
            this.ColFechaAlta.Name = "ColFechaAlta";
            this.ColFechaAlta.ReadOnly = true;
            // 
            // ColFechaModificacion
            // 
            this.ColFechaModificacion.DataPropertyName = "FechaModificacion";
            this.ColFechaModificacion.HeaderText = "Fecha Modificación";
            this.ColFechaModificacion.Name = "ColFechaModificacion";
            this.ColFechaModificacion.ReadOnly = true;
            // 
            // ColUsuario
            // 
            this.ColUsuario.DataPropertyName = "Usuario";
            this.ColUsuario.HeaderText = "Usuario";
            this.ColUsuario.Name = "ColUsuario";
            this.ColUsuario.ReadOnly = true;
            // 
            // ColTransferido
            // 
            this.ColTransferido.DataPropertyName = "Transferido";
            this.ColTransferido.HeaderText = "Transferido a Zaltano";
            this.ColTransferido.Name = "ColTransferido";
            this.ColTransferido.ReadOnly = true;
            // 
            // ColEnviadoAInterlog
            // 
            this.ColEnviadoAInterlog.DataPropertyName = "EnviadoAInterlog";
            this.ColEnviadoAInterlog.HeaderText = "Enviado A Interlog";
            this.ColEnviadoAInterlog.Name = "ColEnviadoAInterlog";
            // 
            // labelBuscar
            // 
            this.labelBuscar.AutoSize = true;
            this.labelBuscar.Location = new System.Drawing.Point(149, 13);
            this.labelBuscar.Name = "labelBuscar";
            this.labelBuscar.Size = new System.Drawing.Size(40, 13);
            this.labelBuscar.TabIndex = 1;
            this.labelBuscar.Text = "Buscar";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new System.Drawing.Point(195, 10);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(276, 20);
            this.txtFiltro.TabIndex = 2;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // btnCrearOperacion
            // 
            this.btnCrearOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCrearOperacion.Location = new System.Drawing.Point(12, 10);
            this.btnCrearOperacion.Name = "btnCrearOperacion";
            this.btnCrearOperacion.Size = new System.Drawing.Size(130, 46);
            this.btnCrearOperacion.TabIndex = 3;
            this.btnCrearOperacion.Text = "Consultar operaciones";
            this.btnCrearOperacion.UseVisualStyleBackColor = true;
            this.btnCrearOperacion.Click += new System.EventHandler(this.btnImportarXML_Click);
            // 
            // btnOficializaciones
            // 
            this.btnOficializaciones.Location = new System.Drawing.Point(13, 107);
            this.btnOficializaciones.Name = "btnOficializaciones";
            this.btnOficializaciones.Size = new System.Drawing.Size(129, 32);
            this.btnOficializaciones.TabIndex = 6;
            this.btnOficializaciones.Text = "Oficializaciones";
            this.btnOficializaciones.UseVisualStyleBackColor = true;
            this.btnOficializaciones.Click += new System.EventHandler(this.btnOficializaciones_Click);
            // 
            // btnConfiguracion
            // 
            this.btnConfiguracion.Location = new System.Drawing.Point(12, 394);
            this.btnConfiguracion.Name = "btnConfiguracion";
            this.btnConfiguracion.Size = new System.Drawing.Size(129, 23);
            this.btnConfiguracion.TabIndex = 9;
            this.btnConfiguracion.Text = "Configuracion";
            this.btnConfiguracion.UseVisualStyleBackColor = true;
            this.btnConfiguracion.Click += new System.EventHandler(this.btnConfiguracion_Click);
            // 
            // btnCrearOperacionDesdeArchivo
            // 
            this.btnCrearOperacionDesdeArchivo.Location = new System.Drawing.Point(13, 63);
            this.btnCrearOperacionDesdeArchivo.Name = "btnCrearOperacionDesdeArchivo";
            this.btnCrearOperacionDesdeArchivo.Size = new System.Drawing.Size(129, 38);
            this.btnCrearOperacionDesdeArchivo.TabIndex = 10;
            this.btnCrearOperacionDesdeArchivo.Text = "Crear operacion desde archivo";
            this.btnCrearOperacionDesdeArchivo.UseVisualStyleBackColor = true;
            this.btnCrearOperacionDesdeArchivo.Click += new System.EventHandler(this.btnCrearOperacionDesdeArchivo_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(12, 145);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(129, 23);
            this.btnExcel.TabIndex = 11;
            this.btnExcel.Text = "Reportes Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnImportarExcelInterlog
            // 
            this.btnImportarExcelInterlog.Location = new System.Drawing.Point(13, 304);
            this.btnImportarExcelInterlog.Name = "btnImportarExcelInterlog";
            this.btnImportarExcelInterlog.Size = new System.Drawing.Size(129, 41);
            this.btnImportarExcelInterlog.TabIndex = 12;
            this.btnImportarExcelInterlog.Text = "Importar operaciones de Interlog";
            this.btnImportarExcelInterlog.UseVisualStyleBackColor = true;
            this.btnImportarExcelInterlog.Click += new System.EventHandler(this.btnImportarExcelInterlog_Click);
            // 
            // labelDevolucionesQueFaltan
            // 
            this.labelDevolucionesQueFaltan.AutoSize = true;
            this.labelDevolucionesQueFaltan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDevolucionesQueFaltan.Location = new System.Drawing.Point(477, 13);
            this.labelDevolucionesQueFaltan.Name = "labelDevolucionesQueFaltan";
            this.labelDevolucionesQueFaltan.Size = new System.Drawing.Size(0, 16);
            this.labelDevolucionesQueFaltan.TabIndex = 13;
            this.labelDevolucionesQueFaltan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelDevolucionesQueFaltan_LinkClicked);
            // 
            // btnImportarCaratula
            // 
            this.btnImportarCaratula.Location = new System.Drawing.Point(13, 423);
            this.btnImportarCaratula.Name = "btnImportarCaratula";
            this.btnImportarCaratula.Size = new System.Drawing.Size(129, 23);
            this.btnImportarCaratula.TabIndex = 15;
            this.btnImportarCaratula.Text = "Importar Caratula";
            this.btnImportarCaratula.UseVisualStyleBackColor = true;
            this.btnImportarCaratula.Click += new System.EventHandler(this.btnImportarCaratula_Click);
            // 
            // btnReportesEntregadas
            // 
            this.btnReportesEntregadas.Location = new System.Drawing.Point(13, 174);
            this.btnReportesEntregadas.Name = "btnReportesEntregadas";
            this.btnReportesEntregadas.Size = new System.Drawing.Size(129, 23);
            this.btnReportesEntregadas.TabIndex = 16;
            this.btnReportesEntregadas.Text = "Reportes Entregadas";
            this.btnReportesEntregadas.UseVisualStyleBackColor = true;
            this.btnReportesEntregadas.Click += new System.EventHandler(this.btnReportesEntregadas_Click);
            // 
            // btnReporteREM1
            // 
            this.btnReporteREM1.Location = new System.Drawing.Point(13, 203);
            this.btnReporteREM1.Name = "btnReporteREM1";
            this.btnReporteREM1.Size = new System.Drawing.Size(129, 23);
            this.btnReporteREM1.TabIndex = 17;
            this.btnReporteREM1.Text = "Reporte REM1";
            this.btnReporteREM1.UseVisualStyleBackColor = true;
            this.btnReporteREM1.Click += new System.EventHandler(this.btnReporteREM1_Click);
            // 
            // btnReporteSufijos
            // 
            this.btnReporteSufijos.Location = new System.Drawing.Point(13, 232);
            this.btnReporteSufijos.Name = "btnReporteSufijos";
            this.btnReporteSufijos.Size = new System.Drawing.Size(129, 23);
            this.btnReporteSufijos.TabIndex = 18;
            this.btnReporteSufijos.Text = "Reporte Sufijos";
            this.btnReporteSufijos.UseVisualStyleBackColor = true;
            this.btnReporteSufijos.Click += new System.EventHandler(this.btnReporteSufijos_Click);
            // 
            // btnReporteLiquidacion
            // 
            this.btnReporteLiquidacion.Location = new System.Drawing.Point(13, 261);
            this.btnReporteLiquidacion.Name = "btnReporteLiquidacion";
            this.btnReporteLiquidacion.Size = new System.Drawing.Size(129, 37);
            this.btnReporteLiquidacion.TabIndex = 19;
            this.btnReporteLiquidacion.Text = "Reporte Liquidación Zaltano";
            this.btnReporteLiquidacion.UseVisualStyleBackColor = true;
            this.btnReporteLiquidacion.Click += new System.EventHandler(this.btnReporteLiquidacion_Click);
            // 
            // btnImportarExcelIntervenciones
            // 
            this.btnImportarExcelIntervenciones.Location = new System.Drawing.Point(12, 351);
            this.btnImportarExcelIntervenciones.Name = "btnImportarExcelIntervenciones";
            this.btnImportarExcelIntervenciones.Size = new System.Drawing.Size(129, 37);
            this.btnImportarExcelIntervenciones.TabIndex = 20;
            this.btnImportarExcelIntervenciones.Text = "Importar intervenciones de artículos";
            this.btnImportarExcelIntervenciones.UseVisualStyleBackColor = true;
            this.btnImportarExcelIntervenciones.Click += new System.EventHandler(this.btnImportarExcelIntervenciones_Click);
            // 
            // FormInternos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnImportarExcelIntervenciones);
            this.Controls.Add(this.btnReporteLiquidacion);
            this.Controls.Add(this.btnReporteSufijos);
            this.Controls.Add(this.btnReporteREM1);
            this.Controls.Add(this.btnReportesEntregadas);
            this.Controls.Add(this.btnImportarCaratula);
            this.Controls.Add(this.labelDevolucionesQueFaltan);
            this.Controls.Add(this.btnImportarExcelInterlog);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnCrearOperacionDesdeArchivo);
            this.Controls.Add(this.btnConfiguracion);
            this.Controls.Add(this.btnOficializaciones);
            this.Controls.Add(this.btnCrearOperacion);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.labelBuscar);
            this.Controls.Add(this.gridCaratulas);
            this.Name = "FormInternos";
            this.Size = new System.Drawing.Size(715, 457);
            this.Load += new System.EventHandler(this.FormInternos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCaratulas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gridCaratulas;
        private System.Windows.Forms.Label labelBuscar;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Button btnCrearOperacion;
        private System.Windows.Forms.Button btnOficializaciones;
        private System.Windows.Forms.Button btnConfiguracion;
        private System.Windows.Forms.Button btnCrearOperacionDesdeArchivo;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnImportarExcelInterlog;
        private System.Windows.Forms.LinkLabel labelDevolucionesQueFaltan;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColInterno;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReferenciaSelderix;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFechaAlta;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFechaModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTransferido;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColEnviadoAInterlog;
        private System.Windows.Forms.Button btnImportarCaratula;
        private System.Windows.Forms.Button btnReportesEntregadas;
        private System.Windows.Forms.Button btnReporteREM1;
        private System.Windows.Forms.Button btnReporteSufijos;
        private System.Windows.Forms.Button btnReporteLiquidacion;
        private System.Windows.Forms.Button btnImportarExcelIntervenciones;
    }
}
