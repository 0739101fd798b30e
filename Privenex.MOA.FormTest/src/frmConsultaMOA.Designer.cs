namespace Privenex.MOA.FormTest
{
    partial class frmConsultaMOA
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
            this.btnEnviarToken = new System.Windows.Forms.Button();
            this.txtToken = new System.Windows.Forms.TextBox();
            this.txtCuit = new System.Windows.Forms.TextBox();
            this.txtCaptcha = new System.Windows.Forms.TextBox();
            this.pcCaptcha = new System.Windows.Forms.PictureBox();
            this.btnEstados = new System.Windows.Forms.Button();
            this.btnEnviarConsulta = new System.Windows.Forms.Button();
            this.lblHasta = new System.Windows.Forms.Label();
            this.lblDesde = new System.Windows.Forms.Label();
            this.lblCuitDespachante = new System.Windows.Forms.Label();
            this.txtCuitImpoExpo = new System.Windows.Forms.TextBox();
            this.cboCuitsDespachantes = new System.Windows.Forms.ComboBox();
            this.cmdTest = new System.Windows.Forms.Button();
            this.dtpFechaDesde = new System.Windows.Forms.DateTimePicker();
            this.dtpFechaHasta = new System.Windows.Forms.DateTimePicker();
            this.btnCargarCuitsPrueba = new System.Windows.Forms.Button();
            this.btnGarantias = new System.Windows.Forms.Button();
            this.btnReintegros = new System.Windows.Forms.Button();
            this.btnVencimiento = new System.Windows.Forms.Button();
            this.txtDjai = new System.Windows.Forms.TextBox();
            this.btnEnviarCaptcha = new System.Windows.Forms.Button();
            this.lblCuitImportador = new System.Windows.Forms.Label();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pcCaptcha)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEnviarToken
            // 
            this.btnEnviarToken.Location = new System.Drawing.Point(197, 45);
            this.btnEnviarToken.Name = "btnEnviarToken";
            this.btnEnviarToken.Size = new System.Drawing.Size(81, 21);
            this.btnEnviarToken.TabIndex = 143;
            this.btnEnviarToken.Text = "Enviar";
            this.btnEnviarToken.UseVisualStyleBackColor = true;
            this.btnEnviarToken.Click += new System.EventHandler(this.btnEnviarToken_Click);
            // 
            // txtToken
            // 
            this.txtToken.Location = new System.Drawing.Point(35, 45);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(156, 20);
            this.txtToken.TabIndex = 142;
            this.txtToken.TextChanged += new System.EventHandler(this.txtToken_TextChanged);
            // 
            // txtCuit
            // 
            this.txtCuit.Location = new System.Drawing.Point(35, 19);
            this.txtCuit.Name = "txtCuit";
            this.txtCuit.Size = new System.Drawing.Size(156, 20);
            this.txtCuit.TabIndex = 141;
            this.txtCuit.Text = "20000000001";
            this.txtCuit.TextChanged += new System.EventHandler(this.txtCuit_TextChanged);
            // 
            // txtCaptcha
            // 
            this.txtCaptcha.Location = new System.Drawing.Point(35, 177);
            this.txtCaptcha.Name = "txtCaptcha";
            this.txtCaptcha.Size = new System.Drawing.Size(89, 20);
            this.txtCaptcha.TabIndex = 140;
            this.txtCaptcha.TextChanged += new System.EventHandler(this.txtCaptcha_TextChanged);
            // 
            // pcCaptcha
            // 
            this.pcCaptcha.Location = new System.Drawing.Point(35, 117);
            this.pcCaptcha.Name = "pcCaptcha";
            this.pcCaptcha.Size = new System.Drawing.Size(221, 53);
            this.pcCaptcha.TabIndex = 139;
            this.pcCaptcha.TabStop = false;
            this.pcCaptcha.Click += new System.EventHandler(this.pcCaptcha_Click);
            // 
            // btnEstados
            // 
            this.btnEstados.Location = new System.Drawing.Point(379, 227);
            this.btnEstados.Name = "btnEstados";
            this.btnEstados.Size = new System.Drawing.Size(103, 21);
            this.btnEstados.TabIndex = 138;
            this.btnEstados.Text = "Estados";
            this.btnEstados.UseVisualStyleBackColor = true;
            this.btnEstados.Click += new System.EventHandler(this.btnEstados_Click);
            // 
            // btnEnviarConsulta
            // 
            this.btnEnviarConsulta.Location = new System.Drawing.Point(242, 89);
            this.btnEnviarConsulta.Name = "btnEnviarConsulta";
            this.btnEnviarConsulta.Size = new System.Drawing.Size(81, 21);
            this.btnEnviarConsulta.TabIndex = 152;
            this.btnEnviarConsulta.Text = "Enviar";
            this.btnEnviarConsulta.UseVisualStyleBackColor = true;
            this.btnEnviarConsulta.Click += new System.EventHandler(this.btnEnviarConsulta_Click);
            // 
            // lblHasta
            // 
            this.lblHasta.AutoSize = true;
            this.lblHasta.Location = new System.Drawing.Point(39, 256);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Size = new System.Drawing.Size(35, 13);
            this.lblHasta.TabIndex = 151;
            this.lblHasta.Text = "Hasta";
            this.lblHasta.Click += new System.EventHandler(this.lblHasta_Click);
            // 
            // lblDesde
            // 
            this.lblDesde.AutoSize = true;
            this.lblDesde.Location = new System.Drawing.Point(39, 225);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Size = new System.Drawing.Size(38, 13);
            this.lblDesde.TabIndex = 150;
            this.lblDesde.Text = "Desde";
            this.lblDesde.Click += new System.EventHandler(this.lblDesde_Click);
            // 
            // lblCuitDespachante
            // 
            this.lblCuitDespachante.AutoSize = true;
            this.lblCuitDespachante.Location = new System.Drawing.Point(35, 74);
            this.lblCuitDespachante.Name = "lblCuitDespachante";
            this.lblCuitDespachante.Size = new System.Drawing.Size(92, 13);
            this.lblCuitDespachante.TabIndex = 147;
            this.lblCuitDespachante.Text = "Cuit Despachante";
            this.lblCuitDespachante.Click += new System.EventHandler(this.lblCuitDespachante_Click);
            // 
            // txtCuitImpoExpo
            // 
            this.txtCuitImpoExpo.Location = new System.Drawing.Point(260, 229);
            this.txtCuitImpoExpo.Multiline = true;
            this.txtCuitImpoExpo.Name = "txtCuitImpoExpo";
            this.txtCuitImpoExpo.Size = new System.Drawing.Size(81, 113);
            this.txtCuitImpoExpo.TabIndex = 146;
            this.txtCuitImpoExpo.Text = "30000000001\r\n30000000001\r\n30000000001\r\n30000000001\r\n30000000001\r\n30000000001";
            this.txtCuitImpoExpo.TextChanged += new System.EventHandler(this.txtCuitImpoExpo_TextChanged);
            // 
            // cboCuitsDespachantes
            // 
            this.cboCuitsDespachantes.FormattingEnabled = true;
            this.cboCuitsDespachantes.Location = new System.Drawing.Point(35, 90);
            this.cboCuitsDespachantes.Name = "cboCuitsDespachantes";
            this.cboCuitsDespachantes.Size = new System.Drawing.Size(176, 21);
            this.cboCuitsDespachantes.TabIndex = 153;
            this.cboCuitsDespachantes.SelectedIndexChanged += new System.EventHandler(this.cboCuitsDespachantes_SelectedIndexChanged);
            // 
            // cmdTest
            // 
            this.cmdTest.Location = new System.Drawing.Point(518, 35);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(171, 41);
            this.cmdTest.TabIndex = 154;
            this.cmdTest.Text = "Test Server";
            this.cmdTest.UseVisualStyleBackColor = true;
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // dtpFechaDesde
            // 
            this.dtpFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaDesde.Location = new System.Drawing.Point(90, 222);
            this.dtpFechaDesde.Name = "dtpFechaDesde";
            this.dtpFechaDesde.Size = new System.Drawing.Size(136, 20);
            this.dtpFechaDesde.TabIndex = 155;
            // 
            // dtpFechaHasta
            // 
            this.dtpFechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaHasta.Location = new System.Drawing.Point(89, 253);
            this.dtpFechaHasta.Name = "dtpFechaHasta";
            this.dtpFechaHasta.Size = new System.Drawing.Size(137, 20);
            this.dtpFechaHasta.TabIndex = 156;
            // 
            // btnCargarCuitsPrueba
            // 
            this.btnCargarCuitsPrueba.Location = new System.Drawing.Point(649, 82);
            this.btnCargarCuitsPrueba.Name = "btnCargarCuitsPrueba";
            this.btnCargarCuitsPrueba.Size = new System.Drawing.Size(23, 22);
            this.btnCargarCuitsPrueba.TabIndex = 157;
            this.btnCargarCuitsPrueba.Text = "button1";
            this.btnCargarCuitsPrueba.UseVisualStyleBackColor = true;
            this.btnCargarCuitsPrueba.Click += new System.EventHandler(this.btnCargarCuitsPrueba_Click);
            // 
            // btnGarantias
            // 
            this.btnGarantias.Location = new System.Drawing.Point(379, 281);
            this.btnGarantias.Name = "btnGarantias";
            this.btnGarantias.Size = new System.Drawing.Size(103, 21);
            this.btnGarantias.TabIndex = 158;
            this.btnGarantias.Text = "Garantias";
            this.btnGarantias.UseVisualStyleBackColor = true;
            this.btnGarantias.Click += new System.EventHandler(this.btnGarantias_Click);
            // 
            // btnReintegros
            // 
            this.btnReintegros.Location = new System.Drawing.Point(379, 254);
            this.btnReintegros.Name = "btnReintegros";
            this.btnReintegros.Size = new System.Drawing.Size(103, 21);
            this.btnReintegros.TabIndex = 159;
            this.btnReintegros.Text = "Reintegros";
            this.btnReintegros.UseVisualStyleBackColor = true;
            this.btnReintegros.Click += new System.EventHandler(this.btnReintegros_Click);
            // 
            // btnVencimiento
            // 
            this.btnVencimiento.Location = new System.Drawing.Point(537, 157);
            this.btnVencimiento.Name = "btnVencimiento";
            this.btnVencimiento.Size = new System.Drawing.Size(121, 21);
            this.btnVencimiento.TabIndex = 160;
            this.btnVencimiento.Text = "Vencimiento";
            this.btnVencimiento.UseVisualStyleBackColor = true;
            this.btnVencimiento.Click += new System.EventHandler(this.btnVencimiento_Click);
            // 
            // txtDjai
            // 
            this.txtDjai.Location = new System.Drawing.Point(537, 131);
            this.txtDjai.Name = "txtDjai";
            this.txtDjai.Size = new System.Drawing.Size(121, 20);
            this.txtDjai.TabIndex = 161;
            // 
            // btnEnviarCaptcha
            // 
            this.btnEnviarCaptcha.Location = new System.Drawing.Point(175, 176);
            this.btnEnviarCaptcha.Name = "btnEnviarCaptcha";
            this.btnEnviarCaptcha.Size = new System.Drawing.Size(81, 21);
            this.btnEnviarCaptcha.TabIndex = 162;
            this.btnEnviarCaptcha.Text = "Enviar";
            this.btnEnviarCaptcha.UseVisualStyleBackColor = true;
            this.btnEnviarCaptcha.Click += new System.EventHandler(this.btnEnviarCaptcha_Click);
            // 
            // lblCuitImportador
            // 
            this.lblCuitImportador.AutoSize = true;
            this.lblCuitImportador.Location = new System.Drawing.Point(257, 213);
            this.lblCuitImportador.Name = "lblCuitImportador";
            this.lblCuitImportador.Size = new System.Drawing.Size(81, 13);
            this.lblCuitImportador.TabIndex = 163;
            this.lblCuitImportador.Text = "Cuit Importador:";
            // 
            // btnProcesar
            // 
            this.btnProcesar.Location = new System.Drawing.Point(42, 298);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(99, 24);
            this.btnProcesar.TabIndex = 164;
            this.btnProcesar.Text = "Procesar Files";
            this.btnProcesar.UseVisualStyleBackColor = true;
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(723, 46);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(81, 113);
            this.textBox1.TabIndex = 165;
            this.textBox1.Text = "30000000001\r\n30000000001\r\n30000000001\r\n30000000001\r\n30000000001\r\n30000000001";
            // 
            // frmConsultaMOA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 354);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnProcesar);
            this.Controls.Add(this.lblCuitImportador);
            this.Controls.Add(this.btnEnviarCaptcha);
            this.Controls.Add(this.txtDjai);
            this.Controls.Add(this.btnVencimiento);
            this.Controls.Add(this.btnReintegros);
            this.Controls.Add(this.btnGarantias);
            this.Controls.Add(this.btnCargarCuitsPrueba);
            this.Controls.Add(this.dtpFechaHasta);
            this.Controls.Add(this.dtpFechaDesde);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.cboCuitsDespachantes);
            this.Controls.Add(this.btnEnviarConsulta);
            this.Controls.Add(this.lblHasta);
            this.Controls.Add(this.lblDesde);
            this.Controls.Add(this.lblCuitDespachante);
            this.Controls.Add(this.txtCuitImpoExpo);
            this.Controls.Add(this.btnEnviarToken);
            this.Controls.Add(this.txtToken);
            this.Controls.Add(this.txtCuit);
            this.Controls.Add(this.txtCaptcha);
            this.Controls.Add(this.pcCaptcha);
            this.Controls.Add(this.btnEstados);
            this.Name = "frmConsultaMOA";
            this.Text = "Consulta moa";
            this.Load += new System.EventHandler(this.frmConsultaMOA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcCaptcha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnEnviarToken;
        private System.Windows.Forms.TextBox txtToken;
        private System.Windows.Forms.TextBox txtCuit;
        private System.Windows.Forms.TextBox txtCaptcha;
        private System.Windows.Forms.PictureBox pcCaptcha;
        private System.Windows.Forms.Button btnEstados;
        private System.Windows.Forms.Button btnEnviarConsulta;
        private System.Windows.Forms.Label lblHasta;
        private System.Windows.Forms.Label lblDesde;
        private System.Windows.Forms.Label lblCuitDespachante;
        private System.Windows.Forms.TextBox txtCuitImpoExpo;
        private System.Windows.Forms.ComboBox cboCuitsDespachantes;
        private System.Windows.Forms.Button cmdTest;
        private System.Windows.Forms.DateTimePicker dtpFechaDesde;
        private System.Windows.Forms.DateTimePicker dtpFechaHasta;
        private System.Windows.Forms.Button btnCargarCuitsPrueba;
        private System.Windows.Forms.Button btnGarantias;
        private System.Windows.Forms.Button btnReintegros;
        private System.Windows.Forms.Button btnVencimiento;
        private System.Windows.Forms.TextBox txtDjai;
        private System.Windows.Forms.Button btnEnviarCaptcha;
        private System.Windows.Forms.Label lblCuitImportador;
        private System.Windows.Forms.Button btnProcesar;
        private System.Windows.Forms.TextBox textBox1;
    }
}
