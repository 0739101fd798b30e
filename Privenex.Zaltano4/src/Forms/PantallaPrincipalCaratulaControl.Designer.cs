namespace Privenex.Zaltano4.Forms {
    partial class PantallaPrincipalCaratulaControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCaratula;
        private System.Windows.Forms.Button btnCargaSubitems;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox ckbResumenVentajas;
        private System.Windows.Forms.CheckBox ckbCalcularMulta;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private System.Windows.Forms.Button btnNomenclador;
        private System.Windows.Forms.Button btnCertificadoOrigenDigital;
        private System.Windows.Forms.Button btnCertificadoOrigen;
        private System.Windows.Forms.Button btnHojaValoracion;
        private System.Windows.Forms.Button btn_transferenciaRensatix;
        private System.Windows.Forms.Button btn_Bultos;
        private System.Windows.Forms.Button btn_armado;
        private System.Windows.Forms.RadioButton rbPorOrdenDeCarga;
        private System.Windows.Forms.RadioButton rbNCM;
        private DevExpress.XtraEditors.LabelControl lblInterno;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.LabelControl lblCaratulaIncompleta;
        private DevExpress.XtraEditors.LabelControl lblSubitemsIncompletos;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblMensajeErrorCaratula;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBoxOpcionesDescripcionSIMI;
        private System.Windows.Forms.RadioButton radioNoUsarDescripcion;
        private System.Windows.Forms.RadioButton radioMezclarDescripcion;
        private System.Windows.Forms.RadioButton radioUsarDescripcion;
        private System.Windows.Forms.RadioButton radioUsarDescripcionRensatix;
        private System.Windows.Forms.CheckBox ckbCalcularRegimenMineria;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl lblCaratulaCompleta;
        private DevExpress.XtraEditors.LabelControl lblSubitemsCompletos;
        private DevExpress.XtraEditors.LabelControl lblItemsArmados;
        private DevExpress.XtraEditors.LabelControl lblFaltaArmarItems;
        private System.Windows.Forms.CheckBox checkRearmarItems;
        private System.Windows.Forms.Button btnBloquearCaratula;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelOpcionesArmadoItems;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageCarpeta;
        private System.Windows.Forms.TabPage tabPageOperacion;
        private DatosCarpetaControl datosCarpetaControl1;
        private System.Windows.Forms.TabPage tabPageTareas;
        private TareasCaratulaControl tareasCaratulaControl1;
        private System.Windows.Forms.TabPage tabPagePresupuesto;
        private ListadoPresupuestoForm listadoPresupuestoForm1;
        private System.Windows.Forms.Button btnPresupuesto;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPageArchivosAdjuntos;
        private ArchivosAdjuntosCaratulaControl archivosAdjuntosControl1;
        private System.Windows.Forms.TabPage tabPageResumen;
        private ResumenCaratulaControl resumenCaratulaControl1;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PantallaPrincipalCaratulaControl));
            this.btnCaratula = new System.Windows.Forms.Button();
            this.btnCargaSubitems = new System.Windows.Forms.Button();
            this.lblCaratulaIncompleta = new DevExpress.XtraEditors.LabelControl();
            this.lblSubitemsIncompletos = new DevExpress.XtraEditors.LabelControl();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.ckbResumenVentajas = new System.Windows.Forms.CheckBox();
            this.ckbCalcularMulta = new System.Windows.Forms.CheckBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btn_armado = new System.Windows.Forms.Button();
            this.rbPorOrdenDeCarga = new System.Windows.Forms.RadioButton();
            this.rbNCM = new System.Windows.Forms.RadioButton();
            this.btn_Bultos = new System.Windows.Forms.Button();
            this.btn_transferenciaRensatix = new System.Windows.Forms.Button();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.btnNomenclador = new System.Windows.Forms.Button();
            this.btnCertificadoOrigenDigital = new System.Windows.Forms.Button();
            this.btnCertificadoOrigen = new System.Windows.Forms.Button();
            this.btnHojaValoracion = new System.Windows.Forms.Button();
            this.lblInterno = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblMensajeErrorCaratula = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBoxOpcionesDescripcionSIMI = new System.Windows.Forms.GroupBox();
            this.radioNoUsarDescripcion = new System.Windows.Forms.RadioButton();
            this.radioMezclarDescripcion = new System.Windows.Forms.RadioButton();
            this.radioUsarDescripcion = new System.Windows.Forms.RadioButton();
            this.radioUsarDescripcionRensatix = new System.Windows.Forms.RadioButton();
            this.ckbCalcularRegimenMineria = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPresupuesto = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.panelOpcionesArmadoItems = new System.Windows.Forms.Panel();
            this.btnBloquearCaratula = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.checkRearmarItems = new System.Windows.Forms.CheckBox();
            this.lblItemsArmados = new DevExpress.XtraEditors.LabelControl();
            this.lblFaltaArmarItems = new DevExpress.XtraEditors.LabelControl();
            this.lblCaratulaCompleta = new DevExpress.XtraEditors.LabelControl();
            this.lblSubitemsCompletos = new DevExpress.XtraEditors.LabelControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageCarpeta = new System.Windows.Forms.TabPage();
            this.datosCarpetaControl1 = new Privenex.Zaltano4.Forms.DatosCarpetaControl();
            this.tabPageOperacion = new System.Windows.Forms.TabPage();
            this.tabPageTareas = new System.Windows.Forms.TabPage();
            this.tareasCaratulaControl1 = new Privenex.Zaltano4.Forms.TareasCaratulaControl();
            this.tabPagePresupuesto = new System.Windows.Forms.TabPage();
            this.listadoPresupuestoForm1 = new Privenex.Zaltano4.Forms.ListadoPresupuestoForm();
            this.tabPageArchivosAdjuntos = new System.Windows.Forms.TabPage();
            this.archivosAdjuntosControl1 = new Privenex.Zaltano4.Forms.ArchivosAdjuntosCaratulaControl();
            this.tabPageResumen = new System.Windows.Forms.TabPage();
            this.resumenCaratulaControl1 = new Privenex.Zaltano4.Forms.ResumenCaratulaControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxOpcionesDescripcionSIMI.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelOpcionesArmadoItems.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageCarpeta.SuspendLayout();
            this.tabPageOperacion.SuspendLayout();
            this.tabPageTareas.SuspendLayout();
            this.tabPagePresupuesto.SuspendLayout();
            this.tabPageArchivosAdjuntos.SuspendLayout();
            this.tabPageResumen.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCaratula
            // 
            this.btnCaratula.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnCaratula.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnCaratula.Location = new System.Drawing.Point(72, 37);
            this.btnCaratula.Name = "btnCaratula";
            this.btnCaratula.Size = new System.Drawing.Size(183, 28);
            this.btnCaratula.TabIndex = 0;
            this.btnCaratula.Text = "Caratula";
            this.btnCaratula.UseVisualStyleBackColor = true;
            this.btnCaratula.Click += new System.EventHandler(this.btnCaratula_Click);
            // 
            // btnCargaSubitems
            // 
            this.btnCargaSubitems.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnCargaSubitems.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnCargaSubitems.Location = new System.Drawing.Point(72, 109);
            this.btnCargaSubitems.Name = "btnCargaSubitems";
            this.btnCargaSubitems.Size = new System.Drawing.Size(183, 28);
            this.btnCargaSubitems.TabIndex = 1;
            this.btnCargaSubitems.Text = "Subitems / Artículos";
            this.btnCargaSubitems.UseVisualStyleBackColor = true;
            this.btnCargaSubitems.Click += new System.EventHandler(this.btnCargaSubitems_Click);
            // 
            // lblCaratulaIncompleta
            // 
            this.lblCaratulaIncompleta.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCaratulaIncompleta.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCaratulaIncompleta.Location = new System.Drawing.Point(261, 42);
            this.lblCaratulaIncompleta.Name = "lblCaratulaIncompleta";
            this.lblCaratulaIncompleta.Size = new System.Drawing.Size(84, 16);
            this.lblCaratulaIncompleta.TabIndex = 32;
            this.lblCaratulaIncompleta.Text = "INCOMPLETO!";
            // 
            // lblSubitemsIncompletos
            // 
            this.lblSubitemsIncompletos.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSubitemsIncompletos.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSubitemsIncompletos.Location = new System.Drawing.Point(261, 115);
            this.lblSubitemsIncompletos.Name = "lblSubitemsIncompletos";
            this.lblSubitemsIncompletos.Size = new System.Drawing.Size(84, 16);
            this.lblSubitemsIncompletos.TabIndex = 33;
            this.lblSubitemsIncompletos.Text = "INCOMPLETO!";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkBox1.ForeColor = System.Drawing.Color.Teal;
            this.checkBox1.Location = new System.Drawing.Point(4, 80);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(247, 17);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "Usar información adicional del catalogo";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // ckbResumenVentajas
            // 
            this.ckbResumenVentajas.AutoSize = true;
            this.ckbResumenVentajas.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ckbResumenVentajas.ForeColor = System.Drawing.Color.Teal;
            this.ckbResumenVentajas.Location = new System.Drawing.Point(4, 60);
            this.ckbResumenVentajas.Name = "ckbResumenVentajas";
            this.ckbResumenVentajas.Size = new System.Drawing.Size(168, 17);
            this.ckbResumenVentajas.TabIndex = 6;
            this.ckbResumenVentajas.TabStop = false;
            this.ckbResumenVentajas.Text = "Ver resumen de ventajas";
            this.ckbResumenVentajas.UseVisualStyleBackColor = true;
            // 
            // ckbCalcularMulta
            // 
            this.ckbCalcularMulta.AutoSize = true;
            this.ckbCalcularMulta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ckbCalcularMulta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ckbCalcularMulta.Location = new System.Drawing.Point(4, 23);
            this.ckbCalcularMulta.Name = "ckbCalcularMulta";
            this.ckbCalcularMulta.Size = new System.Drawing.Size(107, 17);
            this.ckbCalcularMulta.TabIndex = 5;
            this.ckbCalcularMulta.TabStop = false;
            this.ckbCalcularMulta.Text = "Calcular multa";
            this.ckbCalcularMulta.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.labelControl1.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(179, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Opciones del armado de items...";
            // 
            // btn_armado
            // 
            this.btn_armado.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btn_armado.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btn_armado.Location = new System.Drawing.Point(72, 181);
            this.btn_armado.Name = "btn_armado";
            this.btn_armado.Size = new System.Drawing.Size(183, 28);
            this.btn_armado.TabIndex = 2;
            this.btn_armado.Text = "Armado de items";
            this.btn_armado.UseVisualStyleBackColor = true;
            this.btn_armado.Click += new System.EventHandler(this.btn_armado_Click);
            // 
            // rbPorOrdenDeCarga
            // 
            this.rbPorOrdenDeCarga.AutoSize = true;
            this.rbPorOrdenDeCarga.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbPorOrdenDeCarga.ForeColor = System.Drawing.SystemColors.MenuText;
            this.rbPorOrdenDeCarga.Location = new System.Drawing.Point(258, 42);
            this.rbPorOrdenDeCarga.Name = "rbPorOrdenDeCarga";
            this.rbPorOrdenDeCarga.Size = new System.Drawing.Size(132, 17);
            this.rbPorOrdenDeCarga.TabIndex = 1;
            this.rbPorOrdenDeCarga.Text = "Por orden de carga";
            this.rbPorOrdenDeCarga.UseVisualStyleBackColor = true;
            // 
            // rbNCM
            // 
            this.rbNCM.AutoSize = true;
            this.rbNCM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbNCM.ForeColor = System.Drawing.SystemColors.MenuText;
            this.rbNCM.Location = new System.Drawing.Point(258, 23);
            this.rbNCM.Name = "rbNCM";
            this.rbNCM.Size = new System.Drawing.Size(49, 17);
            this.rbNCM.TabIndex = 0;
            this.rbNCM.Text = "NCM";
            this.rbNCM.UseVisualStyleBackColor = true;
            // 
            // btn_Bultos
            // 
            this.btn_Bultos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btn_Bultos.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btn_Bultos.Location = new System.Drawing.Point(72, 365);
            this.btn_Bultos.Name = "btn_Bultos";
            this.btn_Bultos.Size = new System.Drawing.Size(183, 28);
            this.btn_Bultos.TabIndex = 3;
            this.btn_Bultos.Text = "Bultos";
            this.btn_Bultos.UseVisualStyleBackColor = true;
            this.btn_Bultos.Click += new System.EventHandler(this.btn_Bultos_Click);
            // 
            // btn_transferenciaRensatix
            // 
            this.btn_transferenciaRensatix.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btn_transferenciaRensatix.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btn_transferenciaRensatix.Location = new System.Drawing.Point(72, 424);
            this.btn_transferenciaRensatix.Name = "btn_transferenciaRensatix";
            this.btn_transferenciaRensatix.Size = new System.Drawing.Size(183, 28);
            this.btn_transferenciaRensatix.TabIndex = 5;
            this.btn_transferenciaRensatix.Text = "Transferencia al Rensatix";
            this.btn_transferenciaRensatix.UseVisualStyleBackColor = true;
            this.btn_transferenciaRensatix.Click += new System.EventHandler(this.btn_transferenciaRensatix_Click);
            // 
            // groupControl8
            // 
            this.groupControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl8.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl8.AppearanceCaption.Options.UseFont = true;
            this.groupControl8.Controls.Add(this.btnNomenclador);
            this.groupControl8.Controls.Add(this.btnCertificadoOrigenDigital);
            this.groupControl8.Controls.Add(this.btnCertificadoOrigen);
            this.groupControl8.Controls.Add(this.btnHojaValoracion);
            this.groupControl8.Location = new System.Drawing.Point(502, 424);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(247, 147);
            this.groupControl8.TabIndex = 11;
            this.groupControl8.Text = "Utilidades";
            this.groupControl8.Visible = false;
            // 
            // btnNomenclador
            // 
            this.btnNomenclador.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnNomenclador.Location = new System.Drawing.Point(5, 53);
            this.btnNomenclador.Name = "btnNomenclador";
            this.btnNomenclador.Size = new System.Drawing.Size(232, 26);
            this.btnNomenclador.TabIndex = 1;
            this.btnNomenclador.Text = "Nomenclador";
            this.btnNomenclador.UseVisualStyleBackColor = true;
            // 
            // btnCertificadoOrigenDigital
            // 
            this.btnCertificadoOrigenDigital.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCertificadoOrigenDigital.Location = new System.Drawing.Point(5, 117);
            this.btnCertificadoOrigenDigital.Name = "btnCertificadoOrigenDigital";
            this.btnCertificadoOrigenDigital.Size = new System.Drawing.Size(232, 26);
            this.btnCertificadoOrigenDigital.TabIndex = 3;
            this.btnCertificadoOrigenDigital.Text = "Certificado de origen digital";
            this.btnCertificadoOrigenDigital.UseVisualStyleBackColor = true;
            // 
            // btnCertificadoOrigen
            // 
            this.btnCertificadoOrigen.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCertificadoOrigen.Location = new System.Drawing.Point(5, 85);
            this.btnCertificadoOrigen.Name = "btnCertificadoOrigen";
            this.btnCertificadoOrigen.Size = new System.Drawing.Size(232, 26);
            this.btnCertificadoOrigen.TabIndex = 2;
            this.btnCertificadoOrigen.Text = "Certificado de origen";
            this.btnCertificadoOrigen.UseVisualStyleBackColor = true;
            // 
            // btnHojaValoracion
            // 
            this.btnHojaValoracion.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnHojaValoracion.Location = new System.Drawing.Point(5, 23);
            this.btnHojaValoracion.Name = "btnHojaValoracion";
            this.btnHojaValoracion.Size = new System.Drawing.Size(232, 26);
            this.btnHojaValoracion.TabIndex = 0;
            this.btnHojaValoracion.Text = "Hoja de valoración";
            this.btnHojaValoracion.UseVisualStyleBackColor = true;
            // 
            // lblInterno
            // 
            this.lblInterno.Appearance.BackColor = System.Drawing.Color.LightSlateGray;
            this.lblInterno.Appearance.Font = new System.Drawing.Font("Consolas", 10.8F);
            this.lblInterno.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblInterno.Location = new System.Drawing.Point(71, 3);
            this.lblInterno.Name = "lblInterno";
            this.lblInterno.Size = new System.Drawing.Size(56, 17);
            this.lblInterno.TabIndex = 30;
            this.lblInterno.Text = "Interno";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.LightSlateGray;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.labelControl2.Location = new System.Drawing.Point(9, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 17);
            this.labelControl2.TabIndex = 29;
            this.labelControl2.Text = "Interno";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Archivos txt|*.txt";
            this.saveFileDialog1.Title = "Elija donde guardar el archivo txt";
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.LightSlateGray;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1200, 24);
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(180)))), ((int)(((byte)(198)))));
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 72);
            this.label1.TabIndex = 35;
            this.label1.Text = "1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(70, 13);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Datos generales del despacho";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(180)))), ((int)(((byte)(198)))));
            this.label3.Location = new System.Drawing.Point(8, 84);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 72);
            this.label3.TabIndex = 37;
            this.label3.Text = "2";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(71, 84);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "Carga de articulos de factura";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(180)))), ((int)(((byte)(198)))));
            this.label5.Location = new System.Drawing.Point(8, 155);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 72);
            this.label5.TabIndex = 39;
            this.label5.Text = "3";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(74, 155);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Agrupar artículos en items";
            // 
            // lblMensajeErrorCaratula
            // 
            this.lblMensajeErrorCaratula.AutoSize = true;
            this.lblMensajeErrorCaratula.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblMensajeErrorCaratula.Location = new System.Drawing.Point(261, 64);
            this.lblMensajeErrorCaratula.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMensajeErrorCaratula.Name = "lblMensajeErrorCaratula";
            this.lblMensajeErrorCaratula.Size = new System.Drawing.Size(0, 13);
            this.lblMensajeErrorCaratula.TabIndex = 41;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(180)))), ((int)(((byte)(198)))));
            this.label7.Location = new System.Drawing.Point(10, 339);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 72);
            this.label7.TabIndex = 42;
            this.label7.Text = "4";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(180)))), ((int)(((byte)(198)))));
            this.label8.Location = new System.Drawing.Point(10, 400);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 72);
            this.label8.TabIndex = 43;
            this.label8.Text = "5";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Navy;
            this.label9.Location = new System.Drawing.Point(74, 346);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(118, 13);
            this.label9.TabIndex = 44;
            this.label9.Text = "Carga del conocimiento";
            // 
            // groupBoxOpcionesDescripcionSIMI
            // 
            this.groupBoxOpcionesDescripcionSIMI.Controls.Add(this.radioNoUsarDescripcion);
            this.groupBoxOpcionesDescripcionSIMI.Controls.Add(this.radioMezclarDescripcion);
            this.groupBoxOpcionesDescripcionSIMI.Controls.Add(this.radioUsarDescripcion);
            this.groupBoxOpcionesDescripcionSIMI.Controls.Add(this.radioUsarDescripcionRensatix);
            this.groupBoxOpcionesDescripcionSIMI.Location = new System.Drawing.Point(475, 3);
            this.groupBoxOpcionesDescripcionSIMI.Name = "groupBoxOpcionesDescripcionSIMI";
            this.groupBoxOpcionesDescripcionSIMI.Size = new System.Drawing.Size(243, 109);
            this.groupBoxOpcionesDescripcionSIMI.TabIndex = 46;
            this.groupBoxOpcionesDescripcionSIMI.TabStop = false;
            this.groupBoxOpcionesDescripcionSIMI.Text = "Descripcion SIMI";
            this.groupBoxOpcionesDescripcionSIMI.Visible = false;
            // 
            // radioNoUsarDescripcion
            // 
            this.radioNoUsarDescripcion.AutoSize = true;
            this.radioNoUsarDescripcion.Location = new System.Drawing.Point(6, 89);
            this.radioNoUsarDescripcion.Name = "radioNoUsarDescripcion";
            this.radioNoUsarDescripcion.Size = new System.Drawing.Size(123, 17);
            this.radioNoUsarDescripcion.TabIndex = 3;
            this.radioNoUsarDescripcion.TabStop = true;
            this.radioNoUsarDescripcion.Text = "No Usar Descripcion";
            this.radioNoUsarDescripcion.UseVisualStyleBackColor = true;
            // 
            // radioMezclarDescripcion
            // 
            this.radioMezclarDescripcion.AutoSize = true;
            this.radioMezclarDescripcion.Location = new System.Drawing.Point(6, 66);
            this.radioMezclarDescripcion.Name = "radioMezclarDescripcion";
            this.radioMezclarDescripcion.Size = new System.Drawing.Size(132, 17);
            this.radioMezclarDescripcion.TabIndex = 2;
            this.radioMezclarDescripcion.TabStop = true;
            this.radioMezclarDescripcion.Text = "Mezclar Descripciones";
            this.radioMezclarDescripcion.UseVisualStyleBackColor = true;
            // 
            // radioUsarDescripcion
            // 
            this.radioUsarDescripcion.AutoSize = true;
            this.radioUsarDescripcion.Location = new System.Drawing.Point(6, 43);
            this.radioUsarDescripcion.Name = "radioUsarDescripcion";
            this.radioUsarDescripcion.Size = new System.Drawing.Size(151, 17);
            this.radioUsarDescripcion.TabIndex = 1;
            this.radioUsarDescripcion.TabStop = true;
            this.radioUsarDescripcion.Text = "Usar Descripcion Catalogo";
            this.radioUsarDescripcion.UseVisualStyleBackColor = true;
            // 
            // radioUsarDescripcionRensatix
            // 
            this.radioUsarDescripcionRensatix.AutoSize = true;
            this.radioUsarDescripcionRensatix.Location = new System.Drawing.Point(6, 21);
            this.radioUsarDescripcionRensatix.Name = "radioUsarDescripcionRensatix";
            this.radioUsarDescripcionRensatix.Size = new System.Drawing.Size(135, 17);
            this.radioUsarDescripcionRensatix.TabIndex = 0;
            this.radioUsarDescripcionRensatix.TabStop = true;
            this.radioUsarDescripcionRensatix.Text = "Usar Descripcion Rensatix";
            this.radioUsarDescripcionRensatix.UseVisualStyleBackColor = true;
            // 
            // ckbCalcularRegimenMineria
            // 
            this.ckbCalcularRegimenMineria.AutoSize = true;
            this.ckbCalcularRegimenMineria.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ckbCalcularRegimenMineria.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ckbCalcularRegimenMineria.Location = new System.Drawing.Point(4, 42);
            this.ckbCalcularRegimenMineria.Name = "ckbCalcularRegimenMineria";
            this.ckbCalcularRegimenMineria.Size = new System.Drawing.Size(167, 17);
            this.ckbCalcularRegimenMineria.TabIndex = 48;
            this.ckbCalcularRegimenMineria.TabStop = false;
            this.ckbCalcularRegimenMineria.Text = "Calcular regimen minería";
            this.ckbCalcularRegimenMineria.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.btnPresupuesto);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.panelOpcionesArmadoItems);
            this.panel1.Controls.Add(this.btnBloquearCaratula);
            this.panel1.Controls.Add(this.checkRearmarItems);
            this.panel1.Controls.Add(this.groupControl8);
            this.panel1.Controls.Add(this.lblItemsArmados);
            this.panel1.Controls.Add(this.lblFaltaArmarItems);
            this.panel1.Controls.Add(this.lblCaratulaCompleta);
            this.panel1.Controls.Add(this.lblSubitemsCompletos);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCaratula);
            this.panel1.Controls.Add(this.btnCargaSubitems);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblCaratulaIncompleta);
            this.panel1.Controls.Add(this.btn_transferenciaRensatix);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lblSubitemsIncompletos);
            this.panel1.Controls.Add(this.btn_Bultos);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lblMensajeErrorCaratula);
            this.panel1.Controls.Add(this.btn_armado);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(383, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(754, 574);
            this.panel1.TabIndex = 49;
            // 
            // btnPresupuesto
            // 
            this.btnPresupuesto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnPresupuesto.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnPresupuesto.Location = new System.Drawing.Point(73, 507);
            this.btnPresupuesto.Name = "btnPresupuesto";
            this.btnPresupuesto.Size = new System.Drawing.Size(183, 28);
            this.btnPresupuesto.TabIndex = 57;
            this.btnPresupuesto.Text = "Presupuestar";
            this.btnPresupuesto.UseVisualStyleBackColor = true;
            this.btnPresupuesto.Click += new System.EventHandler(this.btnPresupuesto_Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(180)))), ((int)(((byte)(198)))));
            this.label10.Location = new System.Drawing.Point(10, 477);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 72);
            this.label10.TabIndex = 58;
            this.label10.Text = "6";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOpcionesArmadoItems
            // 
            this.panelOpcionesArmadoItems.Controls.Add(this.labelControl1);
            this.panelOpcionesArmadoItems.Controls.Add(this.ckbCalcularMulta);
            this.panelOpcionesArmadoItems.Controls.Add(this.ckbCalcularRegimenMineria);
            this.panelOpcionesArmadoItems.Controls.Add(this.ckbResumenVentajas);
            this.panelOpcionesArmadoItems.Controls.Add(this.checkBox1);
            this.panelOpcionesArmadoItems.Controls.Add(this.rbNCM);
            this.panelOpcionesArmadoItems.Controls.Add(this.rbPorOrdenDeCarga);
            this.panelOpcionesArmadoItems.Controls.Add(this.groupBoxOpcionesDescripcionSIMI);
            this.panelOpcionesArmadoItems.Location = new System.Drawing.Point(21, 230);
            this.panelOpcionesArmadoItems.Name = "panelOpcionesArmadoItems";
            this.panelOpcionesArmadoItems.Size = new System.Drawing.Size(720, 115);
            this.panelOpcionesArmadoItems.TabIndex = 56;
            // 
            // btnBloquearCaratula
            // 
            this.btnBloquearCaratula.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBloquearCaratula.ImageIndex = 0;
            this.btnBloquearCaratula.ImageList = this.imageList1;
            this.btnBloquearCaratula.Location = new System.Drawing.Point(354, 91);
            this.btnBloquearCaratula.Name = "btnBloquearCaratula";
            this.btnBloquearCaratula.Size = new System.Drawing.Size(121, 46);
            this.btnBloquearCaratula.TabIndex = 55;
            this.btnBloquearCaratula.Text = "Bloquear";
            this.btnBloquearCaratula.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBloquearCaratula.UseVisualStyleBackColor = true;
            this.btnBloquearCaratula.Click += new System.EventHandler(this.btnBloquearCaratula_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "iconfinder_102_111044.png");
            this.imageList1.Images.SetKeyName(1, "iconfinder_103_111043.png");
            // 
            // checkRearmarItems
            // 
            this.checkRearmarItems.AutoSize = true;
            this.checkRearmarItems.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkRearmarItems.Location = new System.Drawing.Point(364, 188);
            this.checkRearmarItems.Name = "checkRearmarItems";
            this.checkRearmarItems.Size = new System.Drawing.Size(111, 17);
            this.checkRearmarItems.TabIndex = 54;
            this.checkRearmarItems.TabStop = false;
            this.checkRearmarItems.Text = "Rearmar items";
            this.checkRearmarItems.UseVisualStyleBackColor = true;
            this.checkRearmarItems.CheckedChanged += new System.EventHandler(this.checkRearmarItems_CheckedChanged);
            this.checkRearmarItems.EnabledChanged += new System.EventHandler(this.checkRearmarItems_EnabledChanged);
            this.checkRearmarItems.VisibleChanged += new System.EventHandler(this.checkRearmarItems_VisibleChanged);
            // 
            // lblItemsArmados
            // 
            this.lblItemsArmados.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblItemsArmados.Appearance.ForeColor = System.Drawing.Color.SeaGreen;
            this.lblItemsArmados.Location = new System.Drawing.Point(264, 187);
            this.lblItemsArmados.Name = "lblItemsArmados";
            this.lblItemsArmados.Size = new System.Drawing.Size(66, 16);
            this.lblItemsArmados.TabIndex = 52;
            this.lblItemsArmados.Text = "ARMADOS";
            // 
            // lblFaltaArmarItems
            // 
            this.lblFaltaArmarItems.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFaltaArmarItems.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblFaltaArmarItems.Location = new System.Drawing.Point(264, 187);
            this.lblFaltaArmarItems.Name = "lblFaltaArmarItems";
            this.lblFaltaArmarItems.Size = new System.Drawing.Size(93, 16);
            this.lblFaltaArmarItems.TabIndex = 51;
            this.lblFaltaArmarItems.Text = "FALTA ARMAR";
            // 
            // lblCaratulaCompleta
            // 
            this.lblCaratulaCompleta.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCaratulaCompleta.Appearance.ForeColor = System.Drawing.Color.SeaGreen;
            this.lblCaratulaCompleta.Location = new System.Drawing.Point(261, 42);
            this.lblCaratulaCompleta.Name = "lblCaratulaCompleta";
            this.lblCaratulaCompleta.Size = new System.Drawing.Size(71, 16);
            this.lblCaratulaCompleta.TabIndex = 50;
            this.lblCaratulaCompleta.Text = "COMPLETO!";
            // 
            // lblSubitemsCompletos
            // 
            this.lblSubitemsCompletos.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSubitemsCompletos.Appearance.ForeColor = System.Drawing.Color.SeaGreen;
            this.lblSubitemsCompletos.Location = new System.Drawing.Point(261, 115);
            this.lblSubitemsCompletos.Name = "lblSubitemsCompletos";
            this.lblSubitemsCompletos.Size = new System.Drawing.Size(71, 16);
            this.lblSubitemsCompletos.TabIndex = 49;
            this.lblSubitemsCompletos.Text = "COMPLETO!";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageCarpeta);
            this.tabControl1.Controls.Add(this.tabPageOperacion);
            this.tabControl1.Controls.Add(this.tabPageTareas);
            this.tabControl1.Controls.Add(this.tabPagePresupuesto);
            this.tabControl1.Controls.Add(this.tabPageArchivosAdjuntos);
            this.tabControl1.Controls.Add(this.tabPageResumen);
            this.tabControl1.Location = new System.Drawing.Point(9, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1191, 768);
            this.tabControl1.TabIndex = 50;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPageCarpeta
            // 
            this.tabPageCarpeta.Controls.Add(this.datosCarpetaControl1);
            this.tabPageCarpeta.Location = new System.Drawing.Point(4, 22);
            this.tabPageCarpeta.Name = "tabPageCarpeta";
            this.tabPageCarpeta.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCarpeta.Size = new System.Drawing.Size(1183, 742);
            this.tabPageCarpeta.TabIndex = 0;
            this.tabPageCarpeta.Text = "Carpeta";
            this.tabPageCarpeta.UseVisualStyleBackColor = true;
            // 
            // datosCarpetaControl1
            // 
            this.datosCarpetaControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.datosCarpetaControl1.Location = new System.Drawing.Point(3, 3);
            this.datosCarpetaControl1.Name = "datosCarpetaControl1";
            this.datosCarpetaControl1.Size = new System.Drawing.Size(1177, 736);
            this.datosCarpetaControl1.TabIndex = 0;
            this.datosCarpetaControl1.EventoBotonPlantillas += new System.EventHandler(this.datosCarpetaControl1_EventoBotonPlantillas);
            // 
            // tabPageOperacion
            // 
            this.tabPageOperacion.Controls.Add(this.panel1);
            this.tabPageOperacion.Location = new System.Drawing.Point(4, 22);
            this.tabPageOperacion.Name = "tabPageOperacion";
            this.tabPageOperacion.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOperacion.Size = new System.Drawing.Size(1183, 742);
            this.tabPageOperacion.TabIndex = 1;
            this.tabPageOperacion.Text = "Operación";
            this.tabPageOperacion.UseVisualStyleBackColor = true;
            // 
            // tabPageTareas
            // 
            this.tabPageTareas.Controls.Add(this.tareasCaratulaControl1);
            this.tabPageTareas.Location = new System.Drawing.Point(4, 22);
            this.tabPageTareas.Name = "tabPageTareas";
            this.tabPageTareas.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTareas.Size = new System.Drawing.Size(1183, 742);
            this.tabPageTareas.TabIndex = 2;
            this.tabPageTareas.Text = "Tareas/Notas";
            this.tabPageTareas.UseVisualStyleBackColor = true;
            // 
            // tareasCaratulaControl1
            // 
            this.tareasCaratulaControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tareasCaratulaControl1.Location = new System.Drawing.Point(3, 3);
            this.tareasCaratulaControl1.Name = "tareasCaratulaControl1";
            this.tareasCaratulaControl1.Size = new System.Drawing.Size(1177, 736);
            this.tareasCaratulaControl1.TabIndex = 0;
            this.tareasCaratulaControl1.EventoBotonPlantillas += new System.EventHandler(this.tareasCaratulaControl1_EventoBotonPlantillas);
            // 
            // tabPagePresupuesto
            // 
            this.tabPagePresupuesto.Controls.Add(this.listadoPresupuestoForm1);
            this.tabPagePresupuesto.Location = new System.Drawing.Point(4, 22);
            this.tabPagePresupuesto.Name = "tabPagePresupuesto";
            this.tabPagePresupuesto.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePresupuesto.Size = new System.Drawing.Size(1183, 742);
            this.tabPagePresupuesto.TabIndex = 3;
            this.tabPagePresupuesto.Text = "Presupuesto";
            this.tabPagePresupuesto.UseVisualStyleBackColor = true;
            // 
            // listadoPresupuestoForm1
            // 
            this.listadoPresupuestoForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listadoPresupuestoForm1.Location = new System.Drawing.Point(3, 3);
            this.listadoPresupuestoForm1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listadoPresupuestoForm1.Name = "listadoPresupuestoForm1";
            this.listadoPresupuestoForm1.Size = new System.Drawing.Size(1177, 736);
            this.listadoPresupuestoForm1.TabIndex = 0;
            // 
            // tabPageArchivosAdjuntos
            // 
            this.tabPageArchivosAdjuntos.Controls.Add(this.archivosAdjuntosControl1);
            this.tabPageArchivosAdjuntos.Location = new System.Drawing.Point(4, 22);
            this.tabPageArchivosAdjuntos.Name = "tabPageArchivosAdjuntos";
            this.tabPageArchivosAdjuntos.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageArchivosAdjuntos.Size = new System.Drawing.Size(1183, 742);
            this.tabPageArchivosAdjuntos.TabIndex = 4;
            this.tabPageArchivosAdjuntos.Text = "Archivos";
            this.tabPageArchivosAdjuntos.UseVisualStyleBackColor = true;
            // 
            // archivosAdjuntosControl1
            // 
            this.archivosAdjuntosControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.archivosAdjuntosControl1.Location = new System.Drawing.Point(3, 3);
            this.archivosAdjuntosControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.archivosAdjuntosControl1.Name = "archivosAdjuntosControl1";
            this.archivosAdjuntosControl1.Size = new System.Drawing.Size(1177, 736);
            this.archivosAdjuntosControl1.TabIndex = 0;
            // 
            // tabPageResumen
            // 
            this.tabPageResumen.Controls.Add(this.resumenCaratulaControl1);
            this.tabPageResumen.Location = new System.Drawing.Point(4, 22);
            this.tabPageResumen.Name = "tabPageResumen";
            this.tabPageResumen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageResumen.Size = new System.Drawing.Size(1183, 742);
            this.tabPageResumen.TabIndex = 5;
            this.tabPageResumen.Text = "Resumen";
            this.tabPageResumen.UseVisualStyleBackColor = true;
            // 
            // resumenCaratulaControl1
            // 
            this.resumenCaratulaControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resumenCaratulaControl1.Location = new System.Drawing.Point(3, 3);
            this.resumenCaratulaControl1.Name = "resumenCaratulaControl1";
            this.resumenCaratulaControl1.Size = new System.Drawing.Size(1177, 736);
            this.resumenCaratulaControl1.TabIndex = 0;
            // 
            // PantallaPrincipalCaratulaControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblInterno);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PantallaPrincipalCaratulaControl";
            this.Size = new System.Drawing.Size(1200, 800);
            this.Load += new System.EventHandler(this.PantallaPrincipalCaratulaControl_Load);
            this.VisibleChanged += new System.EventHandler(this.PantallaPrincipalCaratulaControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxOpcionesDescripcionSIMI.ResumeLayout(false);
            this.groupBoxOpcionesDescripcionSIMI.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelOpcionesArmadoItems.ResumeLayout(false);
            this.panelOpcionesArmadoItems.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageCarpeta.ResumeLayout(false);
            this.tabPageOperacion.ResumeLayout(false);
            this.tabPageTareas.ResumeLayout(false);
            this.tabPagePresupuesto.ResumeLayout(false);
            this.tabPageArchivosAdjuntos.ResumeLayout(false);
            this.tabPageResumen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
