namespace Privenex.Zaltano4.Forms
{
    partial class InformacionComplementariaArticuloForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtCodigo = new CustomTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gridSubregimenes = new System.Windows.Forms.DataGridView();
            this.ColValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnIngresar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.txtValor = new CustomTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEliminarSubregimen = new System.Windows.Forms.Button();
            this.btnModificarSubregimen = new System.Windows.Forms.Button();
            this.btnAgregarSubregimen = new System.Windows.Forms.Button();
            this.titulo1 = new Titulo();
            ((System.ComponentModel.ISupportInitialize)(this.gridSubregimenes)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCodigo
            // 
            this.txtCodigo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCodigo.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigo.Location = new System.Drawing.Point(138, 73);
            this.txtCodigo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.NextControl = null;
            this.txtCodigo.Placeholder = null;
            this.txtCodigo.PonerSeparadorDecimal = true;
            this.txtCodigo.Size = new System.Drawing.Size(781, 24);
            this.txtCodigo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "Codigo Inf Comp [F6]";
            // 
            // gridSubregimenes
            // 
            this.gridSubregimenes.AllowUserToAddRows = false;
            this.gridSubregimenes.AllowUserToDeleteRows = false;
            this.gridSubregimenes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSubregimenes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSubregimenes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSubregimenes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColValor});
            this.gridSubregimenes.Location = new System.Drawing.Point(17, 143);
            this.gridSubregimenes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridSubregimenes.Name = "gridSubregimenes";
            this.gridSubregimenes.ReadOnly = true;
            this.gridSubregimenes.RowHeadersVisible = false;
            this.gridSubregimenes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSubregimenes.Size = new System.Drawing.Size(755, 386);
            this.gridSubregimenes.TabIndex = 2;
            this.gridSubregimenes.TabStop = false;
            this.gridSubregimenes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSubregimenes_CellValueChanged);
            // 
            // ColValor
            // 
            this.ColValor.DataPropertyName = "Valor";
            this.ColValor.HeaderText = "Subregimen";
            this.ColValor.Name = "ColValor";
            this.ColValor.ReadOnly = true;
            // 
            // btnIngresar
            // 
            this.btnIngresar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnIngresar.Location = new System.Drawing.Point(547, 536);
            this.btnIngresar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnIngresar.Name = "btnIngresar";
            this.btnIngresar.Size = new System.Drawing.Size(87, 30);
            this.btnIngresar.TabIndex = 3;
            this.btnIngresar.Text = "Ingresar";
            this.btnIngresar.UseVisualStyleBackColor = true;
            this.btnIngresar.Click += new System.EventHandler(this.btnIngresar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(279, 536);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(87, 30);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // txtValor
            // 
            this.txtValor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValor.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtValor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValor.Location = new System.Drawing.Point(138, 107);
            this.txtValor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtValor.Name = "txtValor";
            this.txtValor.NextControl = null;
            this.txtValor.Placeholder = null;
            this.txtValor.PonerSeparadorDecimal = true;
            this.txtValor.Size = new System.Drawing.Size(781, 24);
            this.txtValor.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "Valor";
            // 
            // btnEliminarSubregimen
            // 
            this.btnEliminarSubregimen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEliminarSubregimen.Location = new System.Drawing.Point(779, 218);
            this.btnEliminarSubregimen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEliminarSubregimen.Name = "btnEliminarSubregimen";
            this.btnEliminarSubregimen.Size = new System.Drawing.Size(140, 30);
            this.btnEliminarSubregimen.TabIndex = 11;
            this.btnEliminarSubregimen.Text = "Eliminar subregimen";
            this.btnEliminarSubregimen.UseVisualStyleBackColor = true;
            this.btnEliminarSubregimen.Click += new System.EventHandler(this.btnEliminarSubregimen_Click);
            // 
            // btnModificarSubregimen
            // 
            this.btnModificarSubregimen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModificarSubregimen.Location = new System.Drawing.Point(779, 180);
            this.btnModificarSubregimen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnModificarSubregimen.Name = "btnModificarSubregimen";
            this.btnModificarSubregimen.Size = new System.Drawing.Size(140, 30);
            this.btnModificarSubregimen.TabIndex = 10;
            this.btnModificarSubregimen.Text = "Modificar subregimen";
            this.btnModificarSubregimen.UseVisualStyleBackColor = true;
            this.btnModificarSubregimen.Click += new System.EventHandler(this.btnModificarSubregimen_Click);
            // 
            // btnAgregarSubregimen
            // 
            this.btnAgregarSubregimen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAgregarSubregimen.Location = new System.Drawing.Point(779, 143);
            this.btnAgregarSubregimen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAgregarSubregimen.Name = "btnAgregarSubregimen";
            this.btnAgregarSubregimen.Size = new System.Drawing.Size(140, 30);
            this.btnAgregarSubregimen.TabIndex = 9;
            this.btnAgregarSubregimen.Text = "Agregar subregimen";
            this.btnAgregarSubregimen.UseVisualStyleBackColor = true;
            this.btnAgregarSubregimen.Click += new System.EventHandler(this.btnAgregarSubregimen_Click);
            // 
            // titulo1
            // 
            this.titulo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.titulo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titulo1.Cabecera = false;
            this.titulo1.Location = new System.Drawing.Point(0, 0);
            this.titulo1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.titulo1.Name = "titulo1";
            this.titulo1.Size = new System.Drawing.Size(933, 63);
            this.titulo1.TabIndex = 12;
            this.titulo1.TabStop = false;
            this.titulo1.TextoTitulo = "";
            // 
            // InformacionComplementariaArticuloForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(933, 588);
            this.Controls.Add(this.titulo1);
            this.Controls.Add(this.btnEliminarSubregimen);
            this.Controls.Add(this.btnModificarSubregimen);
            this.Controls.Add(this.btnAgregarSubregimen);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnIngresar);
            this.Controls.Add(this.gridSubregimenes);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCodigo);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InformacionComplementariaArticuloForm";
            this.ShowInTaskbar = false;
            this.Text = "VentajaArticuloForm";
            ((System.ComponentModel.ISupportInitialize)(this.gridSubregimenes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridSubregimenes;
        private System.Windows.Forms.Button btnIngresar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnEliminarSubregimen;
        private System.Windows.Forms.Button btnModificarSubregimen;
        private System.Windows.Forms.Button btnAgregarSubregimen;
        private CustomTextBox txtCodigo;
        private CustomTextBox txtValor;
        private Titulo titulo1;
    }
}
