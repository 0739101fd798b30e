using System.Windows.Forms;

namespace privenex.simi.cliente
{
    partial class FormReporteExcel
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            grpFechaOficializacion = new GroupBox();
            dateHasta = new DateTimePicker();
            lblHasta = new Label();
            dateDesde = new DateTimePicker();
            lblDesde = new Label();
            btnCargar = new Button();
            btnGenerarReporte = new Button();
            gridReporte = new DataGridView();
            ColDespacho = new DataGridViewTextBoxColumn();
            ColCuitImpo = new DataGridViewTextBoxColumn();
            ColNombreImpo = new DataGridViewTextBoxColumn();
            ColFechaOfic = new DataGridViewTextBoxColumn();
            ColNroTicket = new DataGridViewTextBoxColumn();
            ColFechaTicket = new DataGridViewTextBoxColumn();
            dlgGuardarExcel = new SaveFileDialog();
            grpFechaOficializacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridReporte).BeginInit();
            SuspendLayout();
            // 
            // grpFechaOficializacion
            // 
            grpFechaOficializacion.Controls.Add(dateHasta);
            grpFechaOficializacion.Controls.Add(lblHasta);
            grpFechaOficializacion.Controls.Add(dateDesde);
            grpFechaOficializacion.Controls.Add(lblDesde);
            grpFechaOficializacion.Location = new System.Drawing.Point(13, 13);
            grpFechaOficializacion.Name = "grpFechaOficializacion";
            grpFechaOficializacion.Size = new System.Drawing.Size(363, 55);
            grpFechaOficializacion.TabIndex = 0;
            grpFechaOficializacion.TabStop = false;
            grpFechaOficializacion.Text = "Fecha Oficializacion";
            // 
            // dateHasta
            // 
            dateHasta.Format = DateTimePickerFormat.Short;
            dateHasta.Location = new System.Drawing.Point(225, 20);
            dateHasta.Name = "dateHasta";
            dateHasta.Size = new System.Drawing.Size(126, 20);
            dateHasta.TabIndex = 3;
            // 
            // lblHasta
            // 
            lblHasta.AutoSize = true;
            lblHasta.Location = new System.Drawing.Point(181, 23);
            lblHasta.Name = "lblHasta";
            lblHasta.Size = new System.Drawing.Size(35, 13);
            lblHasta.TabIndex = 2;
            lblHasta.Text = "Hasta";
            // 
            // dateDesde
            // 
            dateDesde.Format = DateTimePickerFormat.Short;
            dateDesde.Location = new System.Drawing.Point(51, 20);
            dateDesde.Name = "dateDesde";
            dateDesde.Size = new System.Drawing.Size(126, 20);
            dateDesde.TabIndex = 1;
            // 
            // lblDesde
            // 
            lblDesde.AutoSize = true;
            lblDesde.Location = new System.Drawing.Point(7, 23);
            lblDesde.Name = "lblDesde";
            lblDesde.Size = new System.Drawing.Size(38, 13);
            lblDesde.TabIndex = 0;
            lblDesde.Text = "Desde";
            // 
            // btnCargar
            // 
            btnCargar.Location = new System.Drawing.Point(382, 26);
            btnCargar.Name = "btnCargar";
            btnCargar.Size = new System.Drawing.Size(75, 27);
            btnCargar.TabIndex = 1;
            btnCargar.Text = "Cargar";
            btnCargar.UseVisualStyleBackColor = true;
            btnCargar.Click += btnCargar_Click;
            // 
            // btnGenerarReporte
            // 
            btnGenerarReporte.Location = new System.Drawing.Point(463, 26);
            btnGenerarReporte.Name = "btnGenerarReporte";
            btnGenerarReporte.Size = new System.Drawing.Size(106, 27);
            btnGenerarReporte.TabIndex = 2;
            btnGenerarReporte.Text = "Generar Reporte";
            btnGenerarReporte.UseVisualStyleBackColor = true;
            btnGenerarReporte.Click += btnGenerarReporte_Click;
            // 
            // gridReporte
            // 
            gridReporte.AllowUserToAddRows = false;
            gridReporte.AllowUserToDeleteRows = false;
            gridReporte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridReporte.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridReporte.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridReporte.Columns.AddRange(new DataGridViewColumn[] { ColDespacho, ColCuitImpo, ColNombreImpo, ColFechaOfic, ColNroTicket, ColFechaTicket });
            gridReporte.Location = new System.Drawing.Point(13, 75);
            gridReporte.Name = "gridReporte";
            gridReporte.ReadOnly = true;
            gridReporte.RowHeadersVisible = false;
            gridReporte.Size = new System.Drawing.Size(728, 198);
            gridReporte.TabIndex = 3;
            // 
            // ColDespacho
            // 
            ColDespacho.DataPropertyName = "Despacho";
            ColDespacho.HeaderText = "Despacho";
            ColDespacho.Name = "ColDespacho";
            ColDespacho.ReadOnly = true;
            // 
            // ColCuitImpo
            // 
            ColCuitImpo.DataPropertyName = "CuitImpo";
            ColCuitImpo.HeaderText = "Cuit Importador";
            ColCuitImpo.Name = "ColCuitImpo";
            ColCuitImpo.ReadOnly = true;
            // 
            // ColNombreImpo
            // 
            ColNombreImpo.DataPropertyName = "NombreImpo";
            ColNombreImpo.HeaderText = "Nombre Importador";
            ColNombreImpo.Name = "ColNombreImpo";
            ColNombreImpo.ReadOnly = true;
            // 
            // ColFechaOfic
            // 
            ColFechaOfic.DataPropertyName = "FechaOfic";
            ColFechaOfic.HeaderText = "Fecha Oficializacion";
            ColFechaOfic.Name = "ColFechaOfic";
            ColFechaOfic.ReadOnly = true;
            // 
            // ColNroTicket
            // 
            ColNroTicket.DataPropertyName = "NroTicket";
            ColNroTicket.HeaderText = "Nro. Ticket";
            ColNroTicket.Name = "ColNroTicket";
            ColNroTicket.ReadOnly = true;
            // 
            // ColFechaTicket
            // 
            ColFechaTicket.DataPropertyName = "FechaTicket";
            ColFechaTicket.HeaderText = "Fecha Ticket";
            ColFechaTicket.Name = "ColFechaTicket";
            ColFechaTicket.ReadOnly = true;
            // 
            // dlgGuardarExcel
            // 
            dlgGuardarExcel.DefaultExt = "xls";
            dlgGuardarExcel.Filter = "Archivos Excel|*.xls;*.xlsx";
            // 
            // FormReporteExcel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(753, 285);
            Controls.Add(gridReporte);
            Controls.Add(btnGenerarReporte);
            Controls.Add(btnCargar);
            Controls.Add(grpFechaOficializacion);
            Name = "FormReporteExcel";
            Text = "Vista Previa Reporte Excel";
            Load += FormReporteExcel_Load;
            grpFechaOficializacion.ResumeLayout(false);
            grpFechaOficializacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridReporte).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private GroupBox grpFechaOficializacion;
        private DateTimePicker dateHasta;
        private Label lblHasta;
        private DateTimePicker dateDesde;
        private Label lblDesde;
        private Button btnCargar;
        private Button btnGenerarReporte;
        private DataGridView gridReporte;
        private SaveFileDialog dlgGuardarExcel;
        private DataGridViewTextBoxColumn ColDespacho;
        private DataGridViewTextBoxColumn ColCuitImpo;
        private DataGridViewTextBoxColumn ColNombreImpo;
        private DataGridViewTextBoxColumn ColFechaOfic;
        private DataGridViewTextBoxColumn ColNroTicket;
        private DataGridViewTextBoxColumn ColFechaTicket;
    }
}
