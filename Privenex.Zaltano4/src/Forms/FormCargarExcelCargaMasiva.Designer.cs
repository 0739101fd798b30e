namespace Privenex.Zaltano4.Forms
{
	partial class FormCargarExcelCargaMasiva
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCargarExcelCargaMasiva));
			this.grillaExcel = new System.Windows.Forms.DataGridView();
			this.btnCargarDatos = new BaseButton();
			this.cboCatalogo = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtArchivoExcel = new BaseTextBox();
			this.btnArchivoExcel = new BaseButton();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label4 = new System.Windows.Forms.Label();
			this.cboUnidadDeclarada = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtMarca = new TextBoxBloqueandoCaracteresInvalidosSufijos();
			this.label6 = new System.Windows.Forms.Label();
			this.txtPrimeraFila = new System.Windows.Forms.MaskedTextBox();
			this.btnCargarModelo = new BaseButton();
			this.btnGuardarModelo = new BaseButton();
			this.checkBoxForzarMarca = new System.Windows.Forms.CheckBox();
			this.checkBoxFormatoNCM = new System.Windows.Forms.CheckBox();
			this.checkBoxEliminarGuiones = new System.Windows.Forms.CheckBox();
			this.txtUltimaFila = new System.Windows.Forms.MaskedTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.btnNuevoCatalogo = new BaseButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btnMapeosEstadosMerc = new CustomButton();
			this.btnMapeosUnidades = new CustomButton();
			this.btnMapeosPaises = new CustomButton();
			this.titulo1 = new Titulo();
			this.checkBoxValidarNCM = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.grillaExcel)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// grillaExcel
			// 
			this.grillaExcel.AllowUserToAddRows = false;
			this.grillaExcel.AllowUserToDeleteRows = false;
			this.grillaExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grillaExcel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(80, 185, 255);
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grillaExcel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grillaExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(224, 237, 252);
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grillaExcel.DefaultCellStyle = dataGridViewCellStyle2;
			this.grillaExcel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.grillaExcel.Location = new System.Drawing.Point(6, 61);
			this.grillaExcel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grillaExcel.Name = "grillaExcel";
			this.grillaExcel.RowHeadersVisible = false;
			this.grillaExcel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grillaExcel.Size = new System.Drawing.Size(1214, 348);
			this.grillaExcel.TabIndex = 0;
			this.grillaExcel.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grillaExcel_ColumnWidthChanged);
			// 
			// btnCargarDatos
			// 
			this.btnCargarDatos.BackColor = System.Drawing.SystemColors.Highlight;
			this.btnCargarDatos.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCargarDatos.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.btnCargarDatos.Location = new System.Drawing.Point(739, 8);
			this.btnCargarDatos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnCargarDatos.Name = "btnCargarDatos";
			this.btnCargarDatos.Radius = 5;
			this.btnCargarDatos.Size = new System.Drawing.Size(240, 47);
			this.btnCargarDatos.TabIndex = 1;
			this.btnCargarDatos.Text = "Procesar Datos";
			this.btnCargarDatos.UseVisualStyleBackColor = false;
			this.btnCargarDatos.Click += new System.EventHandler(this.btnCargarDatos_Click);
			// 
			// cboCatalogo
			// 
			this.cboCatalogo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboCatalogo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboCatalogo.DisplayMember = "CodigoConDescripcion";
			this.cboCatalogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCatalogo.FormattingEnabled = true;
			this.cboCatalogo.Location = new System.Drawing.Point(261, 25);
			this.cboCatalogo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboCatalogo.Name = "cboCatalogo";
			this.cboCatalogo.Size = new System.Drawing.Size(250, 25);
			this.cboCatalogo.TabIndex = 14;
			this.cboCatalogo.ValueMember = "Codigo";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(258, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(124, 17);
			this.label3.TabIndex = 13;
			this.label3.Text = "Seleccionar catálogo";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 17);
			this.label1.TabIndex = 15;
			this.label1.Text = "Archivo Excel";
			// 
			// txtArchivoExcel
			// 
			this.txtArchivoExcel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.txtArchivoExcel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtArchivoExcel.Location = new System.Drawing.Point(7, 26);
			this.txtArchivoExcel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtArchivoExcel.Name = "txtArchivoExcel";
			this.txtArchivoExcel.ReadOnly = true;
			this.txtArchivoExcel.Size = new System.Drawing.Size(203, 24);
			this.txtArchivoExcel.TabIndex = 16;
			// 
			// btnArchivoExcel
			// 
			this.btnArchivoExcel.BackColor = System.Drawing.Color.LightGray;
			this.btnArchivoExcel.ForeColor = System.Drawing.Color.FromArgb(126, 126, 126);
			this.btnArchivoExcel.Location = new System.Drawing.Point(217, 26);
			this.btnArchivoExcel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnArchivoExcel.Name = "btnArchivoExcel";
			this.btnArchivoExcel.Radius = 5;
			this.btnArchivoExcel.Size = new System.Drawing.Size(37, 26);
			this.btnArchivoExcel.TabIndex = 17;
			this.btnArchivoExcel.Text = "...";
			this.btnArchivoExcel.UseVisualStyleBackColor = false;
			this.btnArchivoExcel.Click += new System.EventHandler(this.btnArchivoExcel_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Archivos Excel|*.xls;*.xlsx|Todos los archivos|*.*";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(270, 161);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(174, 17);
			this.label4.TabIndex = 20;
			this.label4.Text = "Unidad declarada por defecto";
			this.label4.Visible = false;
			// 
			// cboUnidadDeclarada
			// 
			this.cboUnidadDeclarada.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboUnidadDeclarada.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboUnidadDeclarada.DisplayMember = "Descripcion";
			this.cboUnidadDeclarada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUnidadDeclarada.FormattingEnabled = true;
			this.cboUnidadDeclarada.Location = new System.Drawing.Point(273, 182);
			this.cboUnidadDeclarada.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboUnidadDeclarada.Name = "cboUnidadDeclarada";
			this.cboUnidadDeclarada.Size = new System.Drawing.Size(250, 25);
			this.cboUnidadDeclarada.TabIndex = 21;
			this.cboUnidadDeclarada.ValueMember = "Codigo";
			this.cboUnidadDeclarada.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(270, 103);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 17);
			this.label5.TabIndex = 22;
			this.label5.Text = "Marca";
			this.label5.Visible = false;
			// 
			// txtMarca
			// 
			this.txtMarca.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.txtMarca.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMarca.Location = new System.Drawing.Point(273, 124);
			this.txtMarca.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtMarca.Name = "txtMarca";
			this.txtMarca.Size = new System.Drawing.Size(169, 24);
			this.txtMarca.TabIndex = 23;
			this.txtMarca.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(118, 17);
			this.label6.TabIndex = 24;
			this.label6.Text = "Fila del encabezado";
			// 
			// txtPrimeraFila
			// 
			this.txtPrimeraFila.Location = new System.Drawing.Point(10, 25);
			this.txtPrimeraFila.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtPrimeraFila.Mask = "99999";
			this.txtPrimeraFila.Name = "txtPrimeraFila";
			this.txtPrimeraFila.Size = new System.Drawing.Size(250, 24);
			this.txtPrimeraFila.TabIndex = 25;
			this.txtPrimeraFila.ValidatingType = typeof(int);
			// 
			// btnCargarModelo
			// 
			this.btnCargarModelo.BackColor = System.Drawing.Color.LightGray;
			this.btnCargarModelo.ForeColor = System.Drawing.Color.FromArgb(126, 126, 126);
			this.btnCargarModelo.Location = new System.Drawing.Point(985, 8);
			this.btnCargarModelo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnCargarModelo.Name = "btnCargarModelo";
			this.btnCargarModelo.Radius = 5;
			this.btnCargarModelo.Size = new System.Drawing.Size(114, 47);
			this.btnCargarModelo.TabIndex = 26;
			this.btnCargarModelo.Text = "Cargar modelo";
			this.btnCargarModelo.UseVisualStyleBackColor = false;
			this.btnCargarModelo.Visible = false;
			this.btnCargarModelo.Click += new System.EventHandler(this.btnCargarModelo_Click);
			// 
			// btnGuardarModelo
			// 
			this.btnGuardarModelo.BackColor = System.Drawing.Color.LightGray;
			this.btnGuardarModelo.ForeColor = System.Drawing.Color.FromArgb(126, 126, 126);
			this.btnGuardarModelo.Location = new System.Drawing.Point(1106, 8);
			this.btnGuardarModelo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnGuardarModelo.Name = "btnGuardarModelo";
			this.btnGuardarModelo.Radius = 5;
			this.btnGuardarModelo.Size = new System.Drawing.Size(114, 47);
			this.btnGuardarModelo.TabIndex = 27;
			this.btnGuardarModelo.Text = "Guardar modelo";
			this.btnGuardarModelo.UseVisualStyleBackColor = false;
			this.btnGuardarModelo.Visible = false;
			this.btnGuardarModelo.Click += new System.EventHandler(this.btnGuardarModelo_Click);
			// 
			// checkBoxForzarMarca
			// 
			this.checkBoxForzarMarca.AutoSize = true;
			this.checkBoxForzarMarca.Location = new System.Drawing.Point(448, 125);
			this.checkBoxForzarMarca.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxForzarMarca.Name = "checkBoxForzarMarca";
			this.checkBoxForzarMarca.Size = new System.Drawing.Size(63, 21);
			this.checkBoxForzarMarca.TabIndex = 29;
			this.checkBoxForzarMarca.Text = "Forzar";
			this.checkBoxForzarMarca.UseVisualStyleBackColor = true;
			this.checkBoxForzarMarca.Visible = false;
			// 
			// checkBoxFormatoNCM
			// 
			this.checkBoxFormatoNCM.AutoSize = true;
			this.checkBoxFormatoNCM.Location = new System.Drawing.Point(536, 160);
			this.checkBoxFormatoNCM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxFormatoNCM.Name = "checkBoxFormatoNCM";
			this.checkBoxFormatoNCM.Size = new System.Drawing.Size(137, 21);
			this.checkBoxFormatoNCM.TabIndex = 30;
			this.checkBoxFormatoNCM.Text = "Dar formato a NCM";
			this.checkBoxFormatoNCM.UseVisualStyleBackColor = true;
			this.checkBoxFormatoNCM.Visible = false;
			// 
			// checkBoxEliminarGuiones
			// 
			this.checkBoxEliminarGuiones.AutoSize = true;
			this.checkBoxEliminarGuiones.Location = new System.Drawing.Point(536, 188);
			this.checkBoxEliminarGuiones.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxEliminarGuiones.Name = "checkBoxEliminarGuiones";
			this.checkBoxEliminarGuiones.Size = new System.Drawing.Size(239, 21);
			this.checkBoxEliminarGuiones.TabIndex = 31;
			this.checkBoxEliminarGuiones.Text = "Eliminar guiones de codigo de articulo";
			this.checkBoxEliminarGuiones.UseVisualStyleBackColor = true;
			this.checkBoxEliminarGuiones.Visible = false;
			// 
			// txtUltimaFila
			// 
			this.txtUltimaFila.Location = new System.Drawing.Point(10, 76);
			this.txtUltimaFila.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtUltimaFila.Mask = "99999";
			this.txtUltimaFila.Name = "txtUltimaFila";
			this.txtUltimaFila.Size = new System.Drawing.Size(250, 24);
			this.txtUltimaFila.TabIndex = 33;
			this.txtUltimaFila.ValidatingType = typeof(int);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(7, 55);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 17);
			this.label7.TabIndex = 32;
			this.label7.Text = "Última fila";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(14, 71);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1237, 451);
			this.tabControl1.TabIndex = 34;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.checkBoxValidarNCM);
			this.tabPage1.Controls.Add(this.btnNuevoCatalogo);
			this.tabPage1.Controls.Add(this.btnGuardarModelo);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.txtArchivoExcel);
			this.tabPage1.Controls.Add(this.btnArchivoExcel);
			this.tabPage1.Controls.Add(this.grillaExcel);
			this.tabPage1.Controls.Add(this.cboCatalogo);
			this.tabPage1.Controls.Add(this.btnCargarModelo);
			this.tabPage1.Controls.Add(this.btnCargarDatos);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Location = new System.Drawing.Point(4, 26);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage1.Size = new System.Drawing.Size(1229, 421);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Abrir Excel";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// btnNuevoCatalogo
			// 
			this.btnNuevoCatalogo.BackColor = System.Drawing.Color.LightGray;
			this.btnNuevoCatalogo.ForeColor = System.Drawing.Color.FromArgb(126, 126, 126);
			this.btnNuevoCatalogo.Location = new System.Drawing.Point(517, 20);
			this.btnNuevoCatalogo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnNuevoCatalogo.Name = "btnNuevoCatalogo";
			this.btnNuevoCatalogo.Radius = 5;
			this.btnNuevoCatalogo.Size = new System.Drawing.Size(110, 30);
			this.btnNuevoCatalogo.TabIndex = 36;
			this.btnNuevoCatalogo.Text = "Nuevo catalogo";
			this.btnNuevoCatalogo.UseVisualStyleBackColor = false;
			this.btnNuevoCatalogo.Click += new System.EventHandler(this.btnNuevoCatalogo_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.btnMapeosEstadosMerc);
			this.tabPage2.Controls.Add(this.btnMapeosUnidades);
			this.tabPage2.Controls.Add(this.btnMapeosPaises);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.checkBoxEliminarGuiones);
			this.tabPage2.Controls.Add(this.txtUltimaFila);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.txtPrimeraFila);
			this.tabPage2.Controls.Add(this.cboUnidadDeclarada);
			this.tabPage2.Controls.Add(this.checkBoxForzarMarca);
			this.tabPage2.Controls.Add(this.checkBoxFormatoNCM);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.txtMarca);
			this.tabPage2.Location = new System.Drawing.Point(4, 26);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage2.Size = new System.Drawing.Size(1229, 421);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Opciones";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// btnMapeosEstadosMerc
			// 
			this.btnMapeosEstadosMerc.Location = new System.Drawing.Point(10, 179);
			this.btnMapeosEstadosMerc.Name = "btnMapeosEstadosMerc";
			this.btnMapeosEstadosMerc.Size = new System.Drawing.Size(250, 30);
			this.btnMapeosEstadosMerc.TabIndex = 39;
			this.btnMapeosEstadosMerc.Text = "Asignaciones estados mercadería";
			this.btnMapeosEstadosMerc.UseVisualStyleBackColor = true;
			this.btnMapeosEstadosMerc.Click += new System.EventHandler(this.btnMapeosEstadosMerc_Click);
			// 
			// btnMapeosUnidades
			// 
			this.btnMapeosUnidades.Location = new System.Drawing.Point(10, 143);
			this.btnMapeosUnidades.Name = "btnMapeosUnidades";
			this.btnMapeosUnidades.Size = new System.Drawing.Size(250, 30);
			this.btnMapeosUnidades.TabIndex = 38;
			this.btnMapeosUnidades.Text = "Asignaciones unidades";
			this.btnMapeosUnidades.UseVisualStyleBackColor = true;
			this.btnMapeosUnidades.Click += new System.EventHandler(this.btnMapeosUnidades_Click);
			// 
			// btnMapeosPaises
			// 
			this.btnMapeosPaises.Location = new System.Drawing.Point(10, 107);
			this.btnMapeosPaises.Name = "btnMapeosPaises";
			this.btnMapeosPaises.Size = new System.Drawing.Size(250, 30);
			this.btnMapeosPaises.TabIndex = 37;
			this.btnMapeosPaises.Text = "Asignaciones paises";
			this.btnMapeosPaises.UseVisualStyleBackColor = true;
			this.btnMapeosPaises.Click += new System.EventHandler(this.btnMapeosPaises_Click);
			// 
			// titulo1
			// 
			this.titulo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.titulo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("titulo1.BackgroundImage")));
			this.titulo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.titulo1.Cabecera = false;
			this.titulo1.Location = new System.Drawing.Point(-1, 0);
			this.titulo1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.titulo1.Name = "titulo1";
			this.titulo1.Size = new System.Drawing.Size(1267, 63);
			this.titulo1.TabIndex = 35;
			this.titulo1.TabStop = false;
			this.titulo1.TextoTitulo = "Carga masiva al catalogo";
			// 
			// checkBoxValidarNCM
			// 
			this.checkBoxValidarNCM.AutoSize = true;
			this.checkBoxValidarNCM.Location = new System.Drawing.Point(633, 29);
			this.checkBoxValidarNCM.Name = "checkBoxValidarNCM";
			this.checkBoxValidarNCM.Size = new System.Drawing.Size(97, 21);
			this.checkBoxValidarNCM.TabIndex = 37;
			this.checkBoxValidarNCM.Text = "Validar NCM";
			this.checkBoxValidarNCM.UseVisualStyleBackColor = true;
			// 
			// FormCargarExcelCargaMasiva
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1265, 537);
			this.Controls.Add(this.titulo1);
			this.Controls.Add(this.tabControl1);
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "FormCargarExcelCargaMasiva";
			this.Text = "Carga masiva al catalogo";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FormElegirCampos_Load);
			((System.ComponentModel.ISupportInitialize)(this.grillaExcel)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView grillaExcel;
		private System.Windows.Forms.ComboBox cboCatalogo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private BaseTextBox txtArchivoExcel;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cboUnidadDeclarada;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.MaskedTextBox txtPrimeraFila;
		private System.Windows.Forms.CheckBox checkBoxForzarMarca;
		private System.Windows.Forms.CheckBox checkBoxFormatoNCM;
		private System.Windows.Forms.CheckBox checkBoxEliminarGuiones;
		private System.Windows.Forms.MaskedTextBox txtUltimaFila;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private Titulo titulo1;
		private TextBoxBloqueandoCaracteresInvalidosSufijos txtMarca;
		private BaseButton btnCargarDatos;
		private BaseButton btnArchivoExcel;
		private BaseButton btnCargarModelo;
		private BaseButton btnGuardarModelo;
		private BaseButton btnNuevoCatalogo;
		private CustomButton btnMapeosEstadosMerc;
		private CustomButton btnMapeosUnidades;
		private CustomButton btnMapeosPaises;
		private System.Windows.Forms.CheckBox checkBoxValidarNCM;
	}
}
