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
            groupBox1 = new GroupBox();
            dateHasta = new DateTimePicker();
            label2 = new Label();
            dateDesde = new DateTimePicker();
            label1 = new Label();
            btnCargar = new Button();
            btnGenerarReporte = new Button();
            dataGridView1 = new DataGridView();
            ColDespacho = new DataGridViewTextBoxColumn();
            ColCuitImpo = new DataGridViewTextBoxColumn();
            ColNombreImpo = new DataGridViewTextBoxColumn();
            ColFechaOfic = new DataGridViewTextBoxColumn();
            ColNroTicket = new DataGridViewTextBoxColumn();
            ColFechaTicket = new DataGridViewTextBoxColumn();
            saveFileDialog1 = new SaveFileDialog();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dateHasta);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(dateDesde);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new System.Drawing.Point(13, 13);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(363, 55);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Fecha Oficializacion";
            // 
            // dateHasta
            // 
            dateHasta.Format = DateTimePickerFormat.Short;
            dateHasta.Location = new System.Drawing.Point(225, 20);
            dateHasta.Name = "dateHasta";
            dateHasta.Size = new System.Drawing.Size(126, 20);
            dateHasta.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(181, 23);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(35, 13);
            label2.TabIndex = 2;
            label2.Text = "Hasta";
            // 
            // dateDesde
            // 
            dateDesde.Format = DateTimePickerFormat.Short;
            dateDesde.Location = new System.Drawing.Point(51, 20);
            dateDesde.Name = "dateDesde";
            dateDesde.Size = new System.Drawing.Size(126, 20);
            dateDesde.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 23);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(38, 13);
            label1.TabIndex = 0;
            label1.Text = "Desde";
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
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { ColDespacho, ColCuitImpo, ColNombreImpo, ColFechaOfic, ColNroTicket, ColFechaTicket });
            dataGridView1.Location = new System.Drawing.Point(13, 75);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Size = new System.Drawing.Size(728, 198);
            dataGridView1.TabIndex = 3;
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
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.Filter = "Archivos Excel|*.xls;*.xlsx";
            // 
            // FormReporteExcel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(753, 285);
            Controls.Add(dataGridView1);
            Controls.Add(btnGenerarReporte);
            Controls.Add(btnCargar);
            Controls.Add(groupBox1);
            Name = "FormReporteExcel";
            Text = "Vista Previa Reporte Excel";
            Load += FormReporteExcel_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private DateTimePicker dateHasta;
        private Label label2;
        private DateTimePicker dateDesde;
        private Label label1;
        private Button btnCargar;
        private Button btnGenerarReporte;
        private DataGridView dataGridView1;
        private SaveFileDialog saveFileDialog1;
        private DataGridViewTextBoxColumn ColDespacho;
        private DataGridViewTextBoxColumn ColCuitImpo;
        private DataGridViewTextBoxColumn ColNombreImpo;
        private DataGridViewTextBoxColumn ColFechaOfic;
        private DataGridViewTextBoxColumn ColNroTicket;
        private DataGridViewTextBoxColumn ColFechaTicket;
    }
}
