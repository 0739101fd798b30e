using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    partial class IngresosBrutosImportadorForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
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
            label1 = new Label();
            checkConvenioMultilateral = new CheckBox();
            cboCondicion = new ComboBox();
            txtNumeroInscripcion = new BaseTextBox();
            label2 = new Label();
            dataGridView1 = new DataGridView();
            ColCodigo = new DataGridViewTextBoxColumn();
            ColJurisdiccion = new DataGridViewTextBoxColumn();
            ColPorcentaje = new DataGridViewTextBoxColumn();
            ColExento = new DataGridViewTextBoxColumn();
            label3 = new Label();
            lblSumatoria = new Label();
            label4 = new Label();
            btnGuardar = new Button();
            btnCancelar = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(201, 17);
            label1.TabIndex = 0;
            label1.Text = "Condicion frente a Ingresos Brutos";
            // 
            // checkConvenioMultilateral
            // 
            checkConvenioMultilateral.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkConvenioMultilateral.Location = new System.Drawing.Point(14, 54);
            checkConvenioMultilateral.Margin = new Padding(3, 4, 3, 4);
            checkConvenioMultilateral.Name = "checkConvenioMultilateral";
            checkConvenioMultilateral.Size = new System.Drawing.Size(223, 31);
            checkConvenioMultilateral.TabIndex = 1;
            checkConvenioMultilateral.Text = "Convenio Multilateral";
            checkConvenioMultilateral.UseVisualStyleBackColor = true;
            // 
            // cboCondicion
            // 
            cboCondicion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboCondicion.DisplayMember = "Value";
            cboCondicion.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCondicion.FormattingEnabled = true;
            cboCondicion.Location = new System.Drawing.Point(219, 13);
            cboCondicion.Margin = new Padding(3, 4, 3, 4);
            cboCondicion.Name = "cboCondicion";
            cboCondicion.Size = new System.Drawing.Size(307, 25);
            cboCondicion.TabIndex = 2;
            cboCondicion.ValueMember = "Key";
            cboCondicion.SelectedIndexChanged += cboCondicion_SelectedIndexChanged;
            // 
            // txtNumeroInscripcion
            // 
            txtNumeroInscripcion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNumeroInscripcion.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            txtNumeroInscripcion.BorderStyle = BorderStyle.FixedSingle;
            txtNumeroInscripcion.Location = new System.Drawing.Point(219, 94);
            txtNumeroInscripcion.Margin = new Padding(3, 4, 3, 4);
            txtNumeroInscripcion.MaxLength = 3;
            txtNumeroInscripcion.Name = "txtNumeroInscripcion";
            txtNumeroInscripcion.Size = new System.Drawing.Size(50, 24);
            txtNumeroInscripcion.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 98);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(127, 17);
            label2.TabIndex = 4;
            label2.Text = "Numero e Inscripcion";
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { ColCodigo, ColJurisdiccion, ColPorcentaje, ColExento });
            dataGridView1.Location = new System.Drawing.Point(14, 128);
            dataGridView1.Margin = new Padding(3, 4, 3, 4);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new System.Drawing.Size(513, 277);
            dataGridView1.TabIndex = 5;
            dataGridView1.CellFormatting += dataGridView1_CellFormatting;
            // 
            // ColCodigo
            // 
            ColCodigo.DataPropertyName = "CodigoJurisdiccion";
            ColCodigo.HeaderText = "Codigo";
            ColCodigo.Name = "ColCodigo";
            ColCodigo.ReadOnly = true;
            // 
            // ColJurisdiccion
            // 
            ColJurisdiccion.HeaderText = "Jurisdiccion";
            ColJurisdiccion.Name = "ColJurisdiccion";
            ColJurisdiccion.ReadOnly = true;
            // 
            // ColPorcentaje
            // 
            ColPorcentaje.DataPropertyName = "Porcentaje";
            ColPorcentaje.HeaderText = "Porcentaje";
            ColPorcentaje.Name = "ColPorcentaje";
            ColPorcentaje.ReadOnly = true;
            // 
            // ColExento
            // 
            ColExento.DataPropertyName = "Exento";
            ColExento.HeaderText = "Exento";
            ColExento.Name = "ColExento";
            ColExento.ReadOnly = true;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Bottom;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(70, 464);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(421, 13);
            label3.TabIndex = 6;
            label3.Text = "[INS] Agregar - [F6] Modificar - [Del] Eliminar - [F11] Guardar - [Esc] Salir";
            // 
            // lblSumatoria
            // 
            lblSumatoria.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblSumatoria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSumatoria.ForeColor = System.Drawing.Color.Red;
            lblSumatoria.Location = new System.Drawing.Point(36, 409);
            lblSumatoria.Name = "lblSumatoria";
            lblSumatoria.Size = new System.Drawing.Size(455, 17);
            lblSumatoria.TabIndex = 7;
            lblSumatoria.Text = "Total sumatoria";
            lblSumatoria.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(276, 98);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 17);
            label4.TabIndex = 8;
            label4.Text = "-302000-1";
            // 
            // btnGuardar
            // 
            btnGuardar.Anchor = AnchorStyles.Bottom;
            btnGuardar.Location = new System.Drawing.Point(331, 430);
            btnGuardar.Margin = new Padding(3, 4, 3, 4);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new System.Drawing.Size(99, 30);
            btnGuardar.TabIndex = 9;
            btnGuardar.Text = "Guardar";
            btnGuardar.UseVisualStyleBackColor = true;
            btnGuardar.Click += btnGuardar_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.Anchor = AnchorStyles.Bottom;
            btnCancelar.Location = new System.Drawing.Point(113, 430);
            btnCancelar.Margin = new Padding(3, 4, 3, 4);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(99, 30);
            btnCancelar.TabIndex = 10;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = true;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // IngresosBrutosImportadorForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(546, 497);
            Controls.Add(btnCancelar);
            Controls.Add(btnGuardar);
            Controls.Add(label4);
            Controls.Add(lblSumatoria);
            Controls.Add(label3);
            Controls.Add(dataGridView1);
            Controls.Add(label2);
            Controls.Add(txtNumeroInscripcion);
            Controls.Add(cboCondicion);
            Controls.Add(checkConvenioMultilateral);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(3, 5, 3, 5);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "IngresosBrutosImportadorForm";
            ShowInTaskbar = false;
            Text = "Carga Ingresos Brutos";
            Load += IngresosBrutosImportadorForm_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private Label label1;
        private CheckBox checkConvenioMultilateral;
        private ComboBox cboCondicion;
        private BaseTextBox txtNumeroInscripcion;
        private Label label2;
        private DataGridView dataGridView1;
        private Label label3;
        private DataGridViewTextBoxColumn ColCodigo;
        private DataGridViewTextBoxColumn ColJurisdiccion;
        private DataGridViewTextBoxColumn ColPorcentaje;
        private DataGridViewTextBoxColumn ColExento;
        private Label lblSumatoria;
        private Label label4;
        private Button btnGuardar;
        private Button btnCancelar;
    }
}
