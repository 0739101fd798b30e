namespace privenex.simi.cliente
{
    partial class FormCargaDatos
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
            this.tabAnexos = new System.Windows.Forms.TabControl();
            this.dlgGuardarPdf = new System.Windows.Forms.SaveFileDialog();
            this.btnGuardarDatosIngresados = new System.Windows.Forms.Button();
            this.lblNroTicket = new System.Windows.Forms.Label();
            this.grpExportador = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.campoDomicilioExpo = new Campo();
            this.campoRazonSocialExpo = new Campo();
            this.campoPaisExpo = new Campo();
            this.grpImportador = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.campoDomicilioImpo = new Campo();
            this.campoCorreoImpo = new Campo();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.txtCodigoTelefonoImpo = new System.Windows.Forms.TextBox();
            this.txtNroTelefonoImpo = new System.Windows.Forms.TextBox();
            this.lblGuionTelefono = new System.Windows.Forms.Label();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.campoCuitImpo = new Campo();
            this.campoRazonSocialImpo = new Campo();
            this.lblTituloDespacho = new System.Windows.Forms.Label();
            this.lblDespacho = new System.Windows.Forms.Label();
            this.cboDatosDescripcion = new System.Windows.Forms.ComboBox();
            this.lblDatosDescripcion = new System.Windows.Forms.Label();
            this.btnSeleccionarImportador = new System.Windows.Forms.Button();
            this.lblArchivoAdicional = new System.Windows.Forms.Label();
            this.txtArchivoAdicional = new System.Windows.Forms.TextBox();
            this.btnSeleccionarArchivoAdicional = new System.Windows.Forms.Button();
            this.dlgArchivoAdicional = new System.Windows.Forms.OpenFileDialog();
            this.btnEnviarPDF = new System.Windows.Forms.Button();
            this.btnBorrarArchivoAdicional = new System.Windows.Forms.Button();
            this.btnErroresDespacho = new System.Windows.Forms.Button();
            this.btnVistaPreviaPdf = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.campoObservaciones = new Campo();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grpExportador.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpImportador.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAnexos
            // 
            this.tabAnexos.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tabAnexos.Location = new System.Drawing.Point(11, 301);
            this.tabAnexos.Name = "tabAnexos";
            this.tabAnexos.SelectedIndex = 0;
            this.tabAnexos.Size = new System.Drawing.Size(694, 273);
            this.tabAnexos.TabIndex = 8;
            // 
            // dlgGuardarPdf
            // 
            this.dlgGuardarPdf.Filter = "Archivos PDF|*.pdf";
            // 
            // btnGuardarDatosIngresados
            // 
            this.btnGuardarDatosIngresados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnGuardarDatosIngresados.Location = new System.Drawing.Point(255, 580);
            this.btnGuardarDatosIngresados.Name = "btnGuardarDatosIngresados";
            this.btnGuardarDatosIngresados.Size = new System.Drawing.Size(144, 23);
            this.btnGuardarDatosIngresados.TabIndex = 91;
            this.btnGuardarDatosIngresados.Text = "Guardar y cerrar";
            this.btnGuardarDatosIngresados.UseVisualStyleBackColor = true;
            this.btnGuardarDatosIngresados.Click += new System.EventHandler(this.btnGuardarDatosIngresados_Click);
            // 
            // lblNroTicket
            // 
            this.lblNroTicket.AutoSize = true;
            this.lblNroTicket.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroTicket.Location = new System.Drawing.Point(13, 29);
            this.lblNroTicket.Name = "lblNroTicket";
            this.lblNroTicket.Size = new System.Drawing.Size(51, 16);
            this.lblNroTicket.TabIndex = 5;
            this.lblNroTicket.Text = "label1";
            this.lblNroTicket.Visible = false;
            // 
            // grpExportador
            // 
            this.grpExportador.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpExportador.Controls.Add(this.tableLayoutPanel2);
            this.grpExportador.Location = new System.Drawing.Point(10, 220);
            this.grpExportador.Name = "grpExportador";
            this.grpExportador.Size = new System.Drawing.Size(695, 81);
            this.grpExportador.TabIndex = 98;
            this.grpExportador.TabStop = false;
            this.grpExportador.Text = "Datos Exportador";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.campoDomicilioExpo, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.campoRazonSocialExpo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.campoPaisExpo, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(689, 62);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // campoDomicilioExpo
            // 
            this.campoDomicilioExpo.AutoSize = true;
            this.campoDomicilioExpo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoDomicilioExpo.Location = new System.Drawing.Point(347, 3);
            this.campoDomicilioExpo.Multilinea = false;
            this.campoDomicilioExpo.Name = "campoDomicilioExpo";
            this.campoDomicilioExpo.Size = new System.Drawing.Size(339, 25);
            this.campoDomicilioExpo.SoloLectura = false;
            this.campoDomicilioExpo.TabIndex = 6;
            this.campoDomicilioExpo.TextoLabel = "Domicilio";
            this.campoDomicilioExpo.TextoTextBox = "";
            this.campoDomicilioExpo.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.EventoEnterCampos);
            // 
            // campoRazonSocialExpo
            // 
            this.campoRazonSocialExpo.AutoSize = true;
            this.campoRazonSocialExpo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoRazonSocialExpo.Location = new System.Drawing.Point(3, 3);
            this.campoRazonSocialExpo.Multilinea = false;
            this.campoRazonSocialExpo.Name = "campoRazonSocialExpo";
            this.campoRazonSocialExpo.Size = new System.Drawing.Size(338, 25);
            this.campoRazonSocialExpo.SoloLectura = false;
            this.campoRazonSocialExpo.TabIndex = 5;
            this.campoRazonSocialExpo.TextoLabel = "Razón Social";
            this.campoRazonSocialExpo.TextoTextBox = "";
            this.campoRazonSocialExpo.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.EventoEnterCampos);
            // 
            // campoPaisExpo
            // 
            this.campoPaisExpo.AutoSize = true;
            this.campoPaisExpo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoPaisExpo.Location = new System.Drawing.Point(3, 34);
            this.campoPaisExpo.Multilinea = false;
            this.campoPaisExpo.Name = "campoPaisExpo";
            this.campoPaisExpo.Size = new System.Drawing.Size(338, 25);
            this.campoPaisExpo.SoloLectura = false;
            this.campoPaisExpo.TabIndex = 7;
            this.campoPaisExpo.TextoLabel = "País";
            this.campoPaisExpo.TextoTextBox = "";
            this.campoPaisExpo.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.EventoEnterCampos);
            // 
            // grpImportador
            // 
            this.grpImportador.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpImportador.Controls.Add(this.tableLayoutPanel1);
            this.grpImportador.Location = new System.Drawing.Point(10, 104);
            this.grpImportador.Name = "grpImportador";
            this.grpImportador.Size = new System.Drawing.Size(695, 113);
            this.grpImportador.TabIndex = 99;
            this.grpImportador.TabStop = false;
            this.grpImportador.Text = "Datos Importador";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.campoDomicilioImpo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.campoCorreoImpo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.campoCuitImpo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.campoRazonSocialImpo, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(689, 94);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // campoDomicilioImpo
            // 
            this.campoDomicilioImpo.AutoSize = true;
            this.campoDomicilioImpo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoDomicilioImpo.Location = new System.Drawing.Point(3, 34);
            this.campoDomicilioImpo.Multilinea = false;
            this.campoDomicilioImpo.Name = "campoDomicilioImpo";
            this.campoDomicilioImpo.Size = new System.Drawing.Size(338, 25);
            this.campoDomicilioImpo.SoloLectura = false;
            this.campoDomicilioImpo.TabIndex = 1;
            this.campoDomicilioImpo.TextoLabel = "Domicilio";
            this.campoDomicilioImpo.TextoTextBox = "";
            this.campoDomicilioImpo.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.EventoEnterCampos);
            // 
            // campoCorreoImpo
            // 
            this.campoCorreoImpo.AutoSize = true;
            this.campoCorreoImpo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoCorreoImpo.Location = new System.Drawing.Point(347, 34);
            this.campoCorreoImpo.Multilinea = false;
            this.campoCorreoImpo.Name = "campoCorreoImpo";
            this.campoCorreoImpo.Size = new System.Drawing.Size(339, 25);
            this.campoCorreoImpo.SoloLectura = false;
            this.campoCorreoImpo.TabIndex = 2;
            this.campoCorreoImpo.TextoLabel = "Correo";
            this.campoCorreoImpo.TextoTextBox = "";
            this.campoCorreoImpo.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.EventoEnterCampos);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel3.Controls.Add(this.txtCodigoTelefonoImpo, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtNroTelefonoImpo, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblGuionTelefono, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblTelefono, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 65);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(338, 26);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // txtCodigoTelefonoImpo
            // 
            this.txtCodigoTelefonoImpo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCodigoTelefonoImpo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoTelefonoImpo.Location = new System.Drawing.Point(103, 3);
            this.txtCodigoTelefonoImpo.Name = "txtCodigoTelefonoImpo";
            this.txtCodigoTelefonoImpo.Size = new System.Drawing.Size(59, 20);
            this.txtCodigoTelefonoImpo.TabIndex = 3;
            this.txtCodigoTelefonoImpo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoTelefonoImpo_KeyDown);
            // 
            // txtNroTelefonoImpo
            // 
            this.txtNroTelefonoImpo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNroTelefonoImpo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNroTelefonoImpo.Location = new System.Drawing.Point(188, 3);
            this.txtNroTelefonoImpo.Name = "txtNroTelefonoImpo";
            this.txtNroTelefonoImpo.Size = new System.Drawing.Size(147, 20);
            this.txtNroTelefonoImpo.TabIndex = 4;
            this.txtNroTelefonoImpo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoTelefonoImpo_KeyDown);
            // 
            // lblGuionTelefono
            // 
            this.lblGuionTelefono.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGuionTelefono.AutoSize = true;
            this.lblGuionTelefono.Location = new System.Drawing.Point(168, 0);
            this.lblGuionTelefono.Name = "lblGuionTelefono";
            this.lblGuionTelefono.Size = new System.Drawing.Size(14, 26);
            this.lblGuionTelefono.TabIndex = 3;
            this.lblGuionTelefono.Text = "-";
            this.lblGuionTelefono.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTelefono
            // 
            this.lblTelefono.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.Location = new System.Drawing.Point(3, 0);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(49, 26);
            this.lblTelefono.TabIndex = 0;
            this.lblTelefono.Text = "Telefono";
            this.lblTelefono.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // campoCuitImpo
            // 
            this.campoCuitImpo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.campoCuitImpo.AutoSize = true;
            this.campoCuitImpo.Location = new System.Drawing.Point(347, 3);
            this.campoCuitImpo.Multilinea = false;
            this.campoCuitImpo.Name = "campoCuitImpo";
            this.campoCuitImpo.Size = new System.Drawing.Size(339, 25);
            this.campoCuitImpo.SoloLectura = true;
            this.campoCuitImpo.TabIndex = 99;
            this.campoCuitImpo.TabStop = false;
            this.campoCuitImpo.TextoLabel = "Cuit";
            this.campoCuitImpo.TextoTextBox = "";
            // 
            // campoRazonSocialImpo
            // 
            this.campoRazonSocialImpo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.campoRazonSocialImpo.AutoSize = true;
            this.campoRazonSocialImpo.Location = new System.Drawing.Point(3, 3);
            this.campoRazonSocialImpo.Multilinea = false;
            this.campoRazonSocialImpo.Name = "campoRazonSocialImpo";
            this.campoRazonSocialImpo.Size = new System.Drawing.Size(338, 25);
            this.campoRazonSocialImpo.SoloLectura = true;
            this.campoRazonSocialImpo.TabIndex = 100;
            this.campoRazonSocialImpo.TabStop = false;
            this.campoRazonSocialImpo.TextoLabel = "Razón Social";
            this.campoRazonSocialImpo.TextoTextBox = "";
            // 
            // lblTituloDespacho
            // 
            this.lblTituloDespacho.AutoSize = true;
            this.lblTituloDespacho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloDespacho.Location = new System.Drawing.Point(13, 6);
            this.lblTituloDespacho.Name = "lblTituloDespacho";
            this.lblTituloDespacho.Size = new System.Drawing.Size(83, 16);
            this.lblTituloDespacho.TabIndex = 8;
            this.lblTituloDespacho.Text = "Despacho:";
            // 
            // lblDespacho
            // 
            this.lblDespacho.AutoSize = true;
            this.lblDespacho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDespacho.Location = new System.Drawing.Point(102, 6);
            this.lblDespacho.Name = "lblDespacho";
            this.lblDespacho.Size = new System.Drawing.Size(51, 16);
            this.lblDespacho.TabIndex = 10;
            this.lblDespacho.Text = "label3";
            // 
            // cboDatosDescripcion
            // 
            this.cboDatosDescripcion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDatosDescripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDatosDescripcion.FormattingEnabled = true;
            this.cboDatosDescripcion.Items.AddRange(new object[] {
            "Sólo Descripción",
            "Descripción y NCM",
            "Nro. Artículo y Descripción",
            "Nro. Artículo, Descripción y NCM",
            "Marca,Modelo,Unidad,Cantidad,NCM,Sufijos"});
            this.cboDatosDescripcion.Location = new System.Drawing.Point(459, 48);
            this.cboDatosDescripcion.Name = "cboDatosDescripcion";
            this.cboDatosDescripcion.Size = new System.Drawing.Size(243, 21);
            this.cboDatosDescripcion.TabIndex = 95;
            this.cboDatosDescripcion.TabStop = false;
            // 
            // lblDatosDescripcion
            // 
            this.lblDatosDescripcion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDatosDescripcion.AutoSize = true;
            this.lblDatosDescripcion.Location = new System.Drawing.Point(457, 31);
            this.lblDatosDescripcion.Name = "lblDatosDescripcion";
            this.lblDatosDescripcion.Size = new System.Drawing.Size(232, 13);
            this.lblDatosDescripcion.TabIndex = 12;
            this.lblDatosDescripcion.Text = "Datos a incluir en la descripción de mercadería:";
            // 
            // btnSeleccionarImportador
            // 
            this.btnSeleccionarImportador.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSeleccionarImportador.Location = new System.Drawing.Point(457, 75);
            this.btnSeleccionarImportador.Name = "btnSeleccionarImportador";
            this.btnSeleccionarImportador.Size = new System.Drawing.Size(242, 23);
            this.btnSeleccionarImportador.TabIndex = 100;
            this.btnSeleccionarImportador.Text = "Seleccionar importador";
            this.btnSeleccionarImportador.UseVisualStyleBackColor = true;
            this.btnSeleccionarImportador.Click += new System.EventHandler(this.btnSeleccionarImportador_Click);
            // 
            // lblArchivoAdicional
            // 
            this.lblArchivoAdicional.AutoSize = true;
            this.lblArchivoAdicional.Location = new System.Drawing.Point(13, 77);
            this.lblArchivoAdicional.Name = "lblArchivoAdicional";
            this.lblArchivoAdicional.Size = new System.Drawing.Size(89, 13);
            this.lblArchivoAdicional.TabIndex = 102;
            this.lblArchivoAdicional.Text = "Archivo Adicional";
            // 
            // txtArchivoAdicional
            // 
            this.txtArchivoAdicional.Location = new System.Drawing.Point(108, 77);
            this.txtArchivoAdicional.Name = "txtArchivoAdicional";
            this.txtArchivoAdicional.ReadOnly = true;
            this.txtArchivoAdicional.Size = new System.Drawing.Size(199, 20);
            this.txtArchivoAdicional.TabIndex = 103;
            this.txtArchivoAdicional.TabStop = false;
            // 
            // btnSeleccionarArchivoAdicional
            // 
            this.btnSeleccionarArchivoAdicional.Location = new System.Drawing.Point(343, 74);
            this.btnSeleccionarArchivoAdicional.Name = "btnSeleccionarArchivoAdicional";
            this.btnSeleccionarArchivoAdicional.Size = new System.Drawing.Size(25, 23);
            this.btnSeleccionarArchivoAdicional.TabIndex = 104;
            this.btnSeleccionarArchivoAdicional.TabStop = false;
            this.btnSeleccionarArchivoAdicional.Text = "...";
            this.btnSeleccionarArchivoAdicional.UseVisualStyleBackColor = true;
            this.btnSeleccionarArchivoAdicional.Click += new System.EventHandler(this.btnSeleccionarArchivoAdicional_Click);
            // 
            // btnEnviarPDF
            // 
            this.btnEnviarPDF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEnviarPDF.Location = new System.Drawing.Point(405, 580);
            this.btnEnviarPDF.Name = "btnEnviarPDF";
            this.btnEnviarPDF.Size = new System.Drawing.Size(172, 23);
            this.btnEnviarPDF.TabIndex = 105;
            this.btnEnviarPDF.Text = "Guardar, Generar y Enviar PDF";
            this.btnEnviarPDF.UseVisualStyleBackColor = true;
            this.btnEnviarPDF.Click += new System.EventHandler(this.btnEnviarPDF_Click);
            // 
            // btnBorrarArchivoAdicional
            // 
            this.btnBorrarArchivoAdicional.Location = new System.Drawing.Point(313, 75);
            this.btnBorrarArchivoAdicional.Name = "btnBorrarArchivoAdicional";
            this.btnBorrarArchivoAdicional.Size = new System.Drawing.Size(25, 23);
            this.btnBorrarArchivoAdicional.TabIndex = 106;
            this.btnBorrarArchivoAdicional.TabStop = false;
            this.btnBorrarArchivoAdicional.Text = "X";
            this.btnBorrarArchivoAdicional.UseVisualStyleBackColor = true;
            this.btnBorrarArchivoAdicional.Click += new System.EventHandler(this.btnBorrarArchivoAdicional_Click);
            // 
            // btnErroresDespacho
            // 
            this.btnErroresDespacho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnErroresDespacho.Enabled = false;
            this.btnErroresDespacho.Location = new System.Drawing.Point(460, 6);
            this.btnErroresDespacho.Name = "btnErroresDespacho";
            this.btnErroresDespacho.Size = new System.Drawing.Size(242, 23);
            this.btnErroresDespacho.TabIndex = 107;
            this.btnErroresDespacho.Text = "Ver actividad";
            this.btnErroresDespacho.UseVisualStyleBackColor = true;
            this.btnErroresDespacho.Click += new System.EventHandler(this.btnErroresDespacho_Click);
            // 
            // btnVistaPreviaPdf
            // 
            this.btnVistaPreviaPdf.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnVistaPreviaPdf.Location = new System.Drawing.Point(119, 580);
            this.btnVistaPreviaPdf.Name = "btnVistaPreviaPdf";
            this.btnVistaPreviaPdf.Size = new System.Drawing.Size(130, 23);
            this.btnVistaPreviaPdf.TabIndex = 90;
            this.btnVistaPreviaPdf.Text = "Vista Previa PDF";
            this.btnVistaPreviaPdf.UseVisualStyleBackColor = true;
            this.btnVistaPreviaPdf.Click += new System.EventHandler(this.btnGenerarPdf_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCerrar);
            this.panel1.Controls.Add(this.lblTituloDespacho);
            this.panel1.Controls.Add(this.btnEnviarPDF);
            this.panel1.Controls.Add(this.lblDespacho);
            this.panel1.Controls.Add(this.tabAnexos);
            this.panel1.Controls.Add(this.btnErroresDespacho);
            this.panel1.Controls.Add(this.lblNroTicket);
            this.panel1.Controls.Add(this.btnVistaPreviaPdf);
            this.panel1.Controls.Add(this.btnBorrarArchivoAdicional);
            this.panel1.Controls.Add(this.btnGuardarDatosIngresados);
            this.panel1.Controls.Add(this.grpImportador);
            this.panel1.Controls.Add(this.btnSeleccionarArchivoAdicional);
            this.panel1.Controls.Add(this.grpExportador);
            this.panel1.Controls.Add(this.txtArchivoAdicional);
            this.panel1.Controls.Add(this.cboDatosDescripcion);
            this.panel1.Controls.Add(this.lblArchivoAdicional);
            this.panel1.Controls.Add(this.lblDatosDescripcion);
            this.panel1.Controls.Add(this.campoObservaciones);
            this.panel1.Controls.Add(this.btnSeleccionarImportador);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(719, 621);
            this.panel1.TabIndex = 109;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCerrar.Location = new System.Drawing.Point(119, 580);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(130, 23);
            this.btnCerrar.TabIndex = 108;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Visible = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click_1);
            // 
            // campoObservaciones
            // 
            this.campoObservaciones.AutoSize = true;
            this.campoObservaciones.Location = new System.Drawing.Point(7, 48);
            this.campoObservaciones.Multilinea = false;
            this.campoObservaciones.Name = "campoObservaciones";
            this.campoObservaciones.Size = new System.Drawing.Size(361, 23);
            this.campoObservaciones.SoloLectura = false;
            this.campoObservaciones.TabIndex = 101;
            this.campoObservaciones.TextoLabel = "Observaciones";
            this.campoObservaciones.TextoTextBox = "";
            this.campoObservaciones.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.EventoEnterCampos);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(754, 636);
            this.flowLayoutPanel1.TabIndex = 110;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // FormCargaDatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 636);
            this.Controls.Add(this.flowLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "FormCargaDatos";
            this.Text = "Cargar datos";
            this.Load += new System.EventHandler(this.FormCargaDatos_Load);
            this.Resize += new System.EventHandler(this.FormCargaDatos_Resize);
            this.grpExportador.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpImportador.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabAnexos;
        private System.Windows.Forms.SaveFileDialog dlgGuardarPdf;
        private System.Windows.Forms.Button btnGuardarDatosIngresados;
        private System.Windows.Forms.Label lblNroTicket;
        private System.Windows.Forms.GroupBox grpExportador;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected Campo campoDomicilioExpo;
        protected Campo campoRazonSocialExpo;
        protected Campo campoPaisExpo;
        private System.Windows.Forms.GroupBox grpImportador;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected Campo campoDomicilioImpo;
        protected Campo campoCorreoImpo;
        private System.Windows.Forms.Label lblTituloDespacho;
        private System.Windows.Forms.Label lblDespacho;
        private System.Windows.Forms.ComboBox cboDatosDescripcion;
        private System.Windows.Forms.Label lblDatosDescripcion;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtCodigoTelefonoImpo;
        private System.Windows.Forms.TextBox txtNroTelefonoImpo;
        private System.Windows.Forms.Label lblGuionTelefono;
        private Campo campoCuitImpo;
        private Campo campoRazonSocialImpo;
        private System.Windows.Forms.Button btnSeleccionarImportador;
        private Campo campoObservaciones;
        private System.Windows.Forms.Label lblArchivoAdicional;
        private System.Windows.Forms.TextBox txtArchivoAdicional;
        private System.Windows.Forms.Button btnSeleccionarArchivoAdicional;
        private System.Windows.Forms.OpenFileDialog dlgArchivoAdicional;
        private System.Windows.Forms.Button btnEnviarPDF;
        private System.Windows.Forms.Button btnBorrarArchivoAdicional;
        private System.Windows.Forms.Button btnErroresDespacho;
        private System.Windows.Forms.Button btnVistaPreviaPdf;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCerrar;
    }
}
