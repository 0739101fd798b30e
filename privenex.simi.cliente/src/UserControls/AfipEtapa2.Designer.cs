namespace privenex.simi.cliente.UserControls
{
    partial class AfipEtapa2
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.campoMotivoContacto = new CampoCombobox();
            this.campoCUIT = new Campo();
            this.campoApellidoRepLegal = new Campo();
            this.campoNombreRepLegal = new Campo();
            this.campoDNIRepLegal = new Campo();
            this.campoCuitRepLegal = new Campo();
            this.campoApellidoApod = new Campo();
            this.campoNombreApod = new Campo();
            this.campoCuitApod = new Campo();
            this.campoDNIApod = new Campo();
            this.btnContinuar = new System.Windows.Forms.Button();
            this.campoTelefono = new Campo();
            this.campoEMail = new Campo();
            this.campoDomicilioCABA = new Campo();
            this.campoProvincia = new CampoCombobox();
            this.campoLocalidad = new Campo();
            this.campoDomicilioReal = new Campo();
            this.campoDNI = new Campo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioPersonaJuridica = new System.Windows.Forms.RadioButton();
            this.radioPersonaFisica = new System.Windows.Forms.RadioButton();
            this.campoCamara = new Campo();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.88F));
            this.tableLayoutPanel1.Controls.Add(this.campoMotivoContacto, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.campoCUIT, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.campoApellidoRepLegal, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.campoNombreRepLegal, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.campoDNIRepLegal, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.campoCuitRepLegal, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.campoApellidoApod, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.campoNombreApod, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.campoCuitApod, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.campoDNIApod, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnContinuar, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.campoTelefono, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.campoEMail, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.campoDomicilioCABA, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.campoProvincia, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.campoLocalidad, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.campoDomicilioReal, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.campoDNI, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.campoCamara, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(613, 496);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // campoMotivoContacto
            // 
            this.campoMotivoContacto.AutoSize = true;
            this.campoMotivoContacto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoMotivoContacto.Location = new System.Drawing.Point(3, 3);
            this.campoMotivoContacto.Name = "campoMotivoContacto";
            this.campoMotivoContacto.Size = new System.Drawing.Size(295, 39);
            this.campoMotivoContacto.TabIndex = 0;
            this.campoMotivoContacto.TabStop = false;
            this.campoMotivoContacto.TextoLabel = "Motivo de contacto";
            // 
            // campoCUIT
            // 
            this.campoCUIT.AutoSize = true;
            this.campoCUIT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoCUIT.Location = new System.Drawing.Point(3, 48);
            this.campoCUIT.Multilinea = false;
            this.campoCUIT.Name = "campoCUIT";
            this.campoCUIT.Size = new System.Drawing.Size(295, 39);
            this.campoCUIT.SoloLectura = false;
            this.campoCUIT.TabIndex = 1;
            this.campoCUIT.TextoLabel = "CUIT";
            this.campoCUIT.TextoTextBox = "";
            this.campoCUIT.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoApellidoRepLegal
            // 
            this.campoApellidoRepLegal.AutoSize = true;
            this.campoApellidoRepLegal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoApellidoRepLegal.Location = new System.Drawing.Point(304, 3);
            this.campoApellidoRepLegal.Multilinea = false;
            this.campoApellidoRepLegal.Name = "campoApellidoRepLegal";
            this.campoApellidoRepLegal.Size = new System.Drawing.Size(306, 39);
            this.campoApellidoRepLegal.SoloLectura = false;
            this.campoApellidoRepLegal.TabIndex = 10;
            this.campoApellidoRepLegal.TextoLabel = "Apellido del rep. legal";
            this.campoApellidoRepLegal.TextoTextBox = "";
            this.campoApellidoRepLegal.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoNombreRepLegal
            // 
            this.campoNombreRepLegal.AutoSize = true;
            this.campoNombreRepLegal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoNombreRepLegal.Location = new System.Drawing.Point(304, 48);
            this.campoNombreRepLegal.Multilinea = false;
            this.campoNombreRepLegal.Name = "campoNombreRepLegal";
            this.campoNombreRepLegal.Size = new System.Drawing.Size(306, 39);
            this.campoNombreRepLegal.SoloLectura = false;
            this.campoNombreRepLegal.TabIndex = 11;
            this.campoNombreRepLegal.TextoLabel = "Nombre del rep. legal";
            this.campoNombreRepLegal.TextoTextBox = "";
            this.campoNombreRepLegal.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoDNIRepLegal
            // 
            this.campoDNIRepLegal.AutoSize = true;
            this.campoDNIRepLegal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoDNIRepLegal.Location = new System.Drawing.Point(304, 138);
            this.campoDNIRepLegal.Multilinea = false;
            this.campoDNIRepLegal.Name = "campoDNIRepLegal";
            this.campoDNIRepLegal.Size = new System.Drawing.Size(306, 39);
            this.campoDNIRepLegal.SoloLectura = false;
            this.campoDNIRepLegal.TabIndex = 13;
            this.campoDNIRepLegal.TextoLabel = "DNI del rep. legal";
            this.campoDNIRepLegal.TextoTextBox = "";
            this.campoDNIRepLegal.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoCuitRepLegal
            // 
            this.campoCuitRepLegal.AutoSize = true;
            this.campoCuitRepLegal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoCuitRepLegal.Location = new System.Drawing.Point(304, 93);
            this.campoCuitRepLegal.Multilinea = false;
            this.campoCuitRepLegal.Name = "campoCuitRepLegal";
            this.campoCuitRepLegal.Size = new System.Drawing.Size(306, 39);
            this.campoCuitRepLegal.SoloLectura = false;
            this.campoCuitRepLegal.TabIndex = 12;
            this.campoCuitRepLegal.TextoLabel = "CUIT del rep. legal";
            this.campoCuitRepLegal.TextoTextBox = "";
            this.campoCuitRepLegal.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoApellidoApod
            // 
            this.campoApellidoApod.AutoSize = true;
            this.campoApellidoApod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoApellidoApod.Location = new System.Drawing.Point(304, 183);
            this.campoApellidoApod.Multilinea = false;
            this.campoApellidoApod.Name = "campoApellidoApod";
            this.campoApellidoApod.Size = new System.Drawing.Size(306, 39);
            this.campoApellidoApod.SoloLectura = false;
            this.campoApellidoApod.TabIndex = 14;
            this.campoApellidoApod.TextoLabel = "Apellido del apoderado";
            this.campoApellidoApod.TextoTextBox = "";
            this.campoApellidoApod.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoNombreApod
            // 
            this.campoNombreApod.AutoSize = true;
            this.campoNombreApod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoNombreApod.Location = new System.Drawing.Point(304, 228);
            this.campoNombreApod.Multilinea = false;
            this.campoNombreApod.Name = "campoNombreApod";
            this.campoNombreApod.Size = new System.Drawing.Size(306, 39);
            this.campoNombreApod.SoloLectura = false;
            this.campoNombreApod.TabIndex = 15;
            this.campoNombreApod.TextoLabel = "Nombre del apoderado";
            this.campoNombreApod.TextoTextBox = "";
            this.campoNombreApod.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoCuitApod
            // 
            this.campoCuitApod.AutoSize = true;
            this.campoCuitApod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoCuitApod.Location = new System.Drawing.Point(304, 273);
            this.campoCuitApod.Multilinea = false;
            this.campoCuitApod.Name = "campoCuitApod";
            this.campoCuitApod.Size = new System.Drawing.Size(306, 39);
            this.campoCuitApod.SoloLectura = false;
            this.campoCuitApod.TabIndex = 16;
            this.campoCuitApod.TextoLabel = "CUIT del apoderado";
            this.campoCuitApod.TextoTextBox = "";
            this.campoCuitApod.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoDNIApod
            // 
            this.campoDNIApod.AutoSize = true;
            this.campoDNIApod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoDNIApod.Location = new System.Drawing.Point(304, 318);
            this.campoDNIApod.Multilinea = false;
            this.campoDNIApod.Name = "campoDNIApod";
            this.campoDNIApod.Size = new System.Drawing.Size(306, 39);
            this.campoDNIApod.SoloLectura = false;
            this.campoDNIApod.TabIndex = 17;
            this.campoDNIApod.TextoLabel = "DNI del apoderado";
            this.campoDNIApod.TextoTextBox = "";
            this.campoDNIApod.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // btnContinuar
            // 
            this.btnContinuar.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnContinuar.Location = new System.Drawing.Point(419, 363);
            this.btnContinuar.Name = "btnContinuar";
            this.btnContinuar.Size = new System.Drawing.Size(75, 23);
            this.btnContinuar.TabIndex = 18;
            this.btnContinuar.Text = "Continuar";
            this.btnContinuar.UseVisualStyleBackColor = true;
            this.btnContinuar.Click += new System.EventHandler(this.btnContinuar_Click);
            // 
            // campoTelefono
            // 
            this.campoTelefono.AutoSize = true;
            this.campoTelefono.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoTelefono.Location = new System.Drawing.Point(3, 453);
            this.campoTelefono.Multilinea = false;
            this.campoTelefono.Name = "campoTelefono";
            this.campoTelefono.Size = new System.Drawing.Size(295, 40);
            this.campoTelefono.SoloLectura = false;
            this.campoTelefono.TabIndex = 9;
            this.campoTelefono.TextoLabel = "Telefono/FAX";
            this.campoTelefono.TextoTextBox = "";
            this.campoTelefono.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoEMail
            // 
            this.campoEMail.AutoSize = true;
            this.campoEMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoEMail.Location = new System.Drawing.Point(3, 408);
            this.campoEMail.Multilinea = false;
            this.campoEMail.Name = "campoEMail";
            this.campoEMail.Size = new System.Drawing.Size(295, 39);
            this.campoEMail.SoloLectura = false;
            this.campoEMail.TabIndex = 8;
            this.campoEMail.TextoLabel = "E-mail";
            this.campoEMail.TextoTextBox = "";
            this.campoEMail.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoDomicilioCABA
            // 
            this.campoDomicilioCABA.AutoSize = true;
            this.campoDomicilioCABA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoDomicilioCABA.Location = new System.Drawing.Point(3, 363);
            this.campoDomicilioCABA.Multilinea = false;
            this.campoDomicilioCABA.Name = "campoDomicilioCABA";
            this.campoDomicilioCABA.Size = new System.Drawing.Size(295, 39);
            this.campoDomicilioCABA.SoloLectura = false;
            this.campoDomicilioCABA.TabIndex = 7;
            this.campoDomicilioCABA.TextoLabel = "Domicilio especial en CABA";
            this.campoDomicilioCABA.TextoTextBox = "";
            this.campoDomicilioCABA.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoProvincia
            // 
            this.campoProvincia.AutoSize = true;
            this.campoProvincia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoProvincia.Location = new System.Drawing.Point(3, 318);
            this.campoProvincia.Name = "campoProvincia";
            this.campoProvincia.Size = new System.Drawing.Size(295, 39);
            this.campoProvincia.TabIndex = 6;
            this.campoProvincia.TabStop = false;
            this.campoProvincia.TextoLabel = "Provincia";
            // 
            // campoLocalidad
            // 
            this.campoLocalidad.AutoSize = true;
            this.campoLocalidad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoLocalidad.Location = new System.Drawing.Point(3, 273);
            this.campoLocalidad.Multilinea = false;
            this.campoLocalidad.Name = "campoLocalidad";
            this.campoLocalidad.Size = new System.Drawing.Size(295, 39);
            this.campoLocalidad.SoloLectura = false;
            this.campoLocalidad.TabIndex = 5;
            this.campoLocalidad.TextoLabel = "Localidad";
            this.campoLocalidad.TextoTextBox = "";
            this.campoLocalidad.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoDomicilioReal
            // 
            this.campoDomicilioReal.AutoSize = true;
            this.campoDomicilioReal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoDomicilioReal.Location = new System.Drawing.Point(3, 228);
            this.campoDomicilioReal.Multilinea = false;
            this.campoDomicilioReal.Name = "campoDomicilioReal";
            this.campoDomicilioReal.Size = new System.Drawing.Size(295, 39);
            this.campoDomicilioReal.SoloLectura = false;
            this.campoDomicilioReal.TabIndex = 4;
            this.campoDomicilioReal.TextoLabel = "Domicilio real";
            this.campoDomicilioReal.TextoTextBox = "";
            this.campoDomicilioReal.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // campoDNI
            // 
            this.campoDNI.AutoSize = true;
            this.campoDNI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoDNI.Location = new System.Drawing.Point(3, 183);
            this.campoDNI.Multilinea = false;
            this.campoDNI.Name = "campoDNI";
            this.campoDNI.Size = new System.Drawing.Size(295, 39);
            this.campoDNI.SoloLectura = false;
            this.campoDNI.TabIndex = 3;
            this.campoDNI.TextoLabel = "DNI";
            this.campoDNI.TextoTextBox = "";
            this.campoDNI.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioPersonaJuridica);
            this.groupBox1.Controls.Add(this.radioPersonaFisica);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 138);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(295, 39);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo de persona";
            // 
            // radioPersonaJuridica
            // 
            this.radioPersonaJuridica.AutoSize = true;
            this.radioPersonaJuridica.Location = new System.Drawing.Point(114, 20);
            this.radioPersonaJuridica.Name = "radioPersonaJuridica";
            this.radioPersonaJuridica.Size = new System.Drawing.Size(100, 17);
            this.radioPersonaJuridica.TabIndex = 1;
            this.radioPersonaJuridica.Text = "Persona juridica";
            this.radioPersonaJuridica.UseVisualStyleBackColor = true;
            // 
            // radioPersonaFisica
            // 
            this.radioPersonaFisica.AutoSize = true;
            this.radioPersonaFisica.Location = new System.Drawing.Point(7, 20);
            this.radioPersonaFisica.Name = "radioPersonaFisica";
            this.radioPersonaFisica.Size = new System.Drawing.Size(91, 17);
            this.radioPersonaFisica.TabIndex = 0;
            this.radioPersonaFisica.Text = "Persona fisica";
            this.radioPersonaFisica.UseVisualStyleBackColor = true;
            // 
            // campoCamara
            // 
            this.campoCamara.AutoSize = true;
            this.campoCamara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.campoCamara.Location = new System.Drawing.Point(3, 93);
            this.campoCamara.Multilinea = false;
            this.campoCamara.Name = "campoCamara";
            this.campoCamara.Size = new System.Drawing.Size(295, 39);
            this.campoCamara.SoloLectura = false;
            this.campoCamara.TabIndex = 2;
            this.campoCamara.TextoLabel = "Camara a la que pertenece";
            this.campoCamara.TextoTextBox = "";
            this.campoCamara.EventoEnter += new System.Windows.Forms.KeyEventHandler(this.campoCuitRepLegal_EventoEnter);
            // 
            // AfipEtapa2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AfipEtapa2";
            this.Size = new System.Drawing.Size(613, 496);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CampoCombobox campoMotivoContacto;
        private Campo campoCUIT;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioPersonaJuridica;
        private System.Windows.Forms.RadioButton radioPersonaFisica;
        private Campo campoDNI;
        private Campo campoDomicilioReal;
        private Campo campoLocalidad;
        private CampoCombobox campoProvincia;
        private Campo campoEMail;
        private Campo campoTelefono;
        private Campo campoApellidoRepLegal;
        private Campo campoNombreRepLegal;
        private Campo campoCuitRepLegal;
        private Campo campoDNIRepLegal;
        private Campo campoApellidoApod;
        private Campo campoNombreApod;
        private Campo campoCuitApod;
        private Campo campoDNIApod;
        private System.Windows.Forms.Button btnContinuar;
        private Campo campoDomicilioCABA;
        private Campo campoCamara;
    }
}
