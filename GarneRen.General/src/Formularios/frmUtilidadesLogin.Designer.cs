namespace GarneRen.General.Formularios
{
    partial class frmUtilidadesLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUtilidadesLogin));
            this.label1 = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblError = new System.Windows.Forms.Label();
            this.panelPie = new System.Windows.Forms.Panel();
            this.pictConfiguracion = new System.Windows.Forms.PictureBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblOlvidoContraseña = new System.Windows.Forms.Label();
            this.btnIniciarSesion = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.panelAplicacion = new System.Windows.Forms.Panel();
            this.lblNombreAplicacion = new System.Windows.Forms.Label();
            this.pictLogoAplicacion = new System.Windows.Forms.PictureBox();
            this.pictLogo = new System.Windows.Forms.PictureBox();
            this.panel3.SuspendLayout();
            this.panelPie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictConfiguracion)).BeginInit();
            this.panelAplicacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictLogoAplicacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(33, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Usuario";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(36, 49);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(288, 20);
            this.txtUsuario.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.lblError);
            this.panel3.Controls.Add(this.panelPie);
            this.panel3.Controls.Add(this.lblOlvidoContraseña);
            this.panel3.Controls.Add(this.btnIniciarSesion);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txtPassword);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.txtUsuario);
            this.panel3.Location = new System.Drawing.Point(-1, 137);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(358, 276);
            this.panel3.TabIndex = 5;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblError.Location = new System.Drawing.Point(106, 224);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(157, 13);
            this.lblError.TabIndex = 11;
            this.lblError.Text = "Usuario/Contraseña incorrectos";
            this.lblError.Visible = false;
            // 
            // panelPie
            // 
            this.panelPie.BackColor = System.Drawing.Color.DodgerBlue;
            this.panelPie.Controls.Add(this.pictConfiguracion);
            this.panelPie.Controls.Add(this.lblVersion);
            this.panelPie.Location = new System.Drawing.Point(0, 247);
            this.panelPie.Name = "panelPie";
            this.panelPie.Size = new System.Drawing.Size(355, 32);
            this.panelPie.TabIndex = 10;
            // 
            // pictConfiguracion
            // 
            this.pictConfiguracion.Image = global::GarneRen.General.Properties.Resources.Configuracion;
            this.pictConfiguracion.Location = new System.Drawing.Point(329, 3);
            this.pictConfiguracion.Name = "pictConfiguracion";
            this.pictConfiguracion.Size = new System.Drawing.Size(23, 23);
            this.pictConfiguracion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictConfiguracion.TabIndex = 1;
            this.pictConfiguracion.TabStop = false;
            this.pictConfiguracion.Visible = false;
            this.pictConfiguracion.Click += new System.EventHandler(this.pictConfiguracion_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(134, 8);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(81, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Version: 5.0.0.0";
            // 
            // lblOlvidoContraseña
            // 
            this.lblOlvidoContraseña.AutoSize = true;
            this.lblOlvidoContraseña.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOlvidoContraseña.ForeColor = System.Drawing.Color.Blue;
            this.lblOlvidoContraseña.Location = new System.Drawing.Point(34, 139);
            this.lblOlvidoContraseña.Name = "lblOlvidoContraseña";
            this.lblOlvidoContraseña.Size = new System.Drawing.Size(126, 15);
            this.lblOlvidoContraseña.TabIndex = 9;
            this.lblOlvidoContraseña.Text = "Olvide mi Contraseña";
            this.lblOlvidoContraseña.Visible = false;
            this.lblOlvidoContraseña.Click += new System.EventHandler(this.lblOlvidoContraseña_Click);
            // 
            // btnIniciarSesion
            // 
            this.btnIniciarSesion.BackColor = System.Drawing.Color.White;
            this.btnIniciarSesion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIniciarSesion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIniciarSesion.Location = new System.Drawing.Point(128, 177);
            this.btnIniciarSesion.Name = "btnIniciarSesion";
            this.btnIniciarSesion.Size = new System.Drawing.Size(108, 31);
            this.btnIniciarSesion.TabIndex = 7;
            this.btnIniciarSesion.Text = "Iniciar sesion";
            this.btnIniciarSesion.UseVisualStyleBackColor = false;
            this.btnIniciarSesion.Click += new System.EventHandler(this.btnIniciarSesion_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(33, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 18);
            this.label2.TabIndex = 5;
            this.label2.Text = "Contraseña";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(36, 111);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(288, 20);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyUp);
            // 
            // panelAplicacion
            // 
            this.panelAplicacion.BackColor = System.Drawing.Color.DodgerBlue;
            this.panelAplicacion.Controls.Add(this.lblNombreAplicacion);
            this.panelAplicacion.Controls.Add(this.pictLogoAplicacion);
            this.panelAplicacion.Location = new System.Drawing.Point(-1, 90);
            this.panelAplicacion.Name = "panelAplicacion";
            this.panelAplicacion.Size = new System.Drawing.Size(358, 49);
            this.panelAplicacion.TabIndex = 6;
            // 
            // lblNombreAplicacion
            // 
            this.lblNombreAplicacion.AutoSize = true;
            this.lblNombreAplicacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreAplicacion.ForeColor = System.Drawing.Color.White;
            this.lblNombreAplicacion.Location = new System.Drawing.Point(48, 13);
            this.lblNombreAplicacion.Name = "lblNombreAplicacion";
            this.lblNombreAplicacion.Size = new System.Drawing.Size(25, 22);
            this.lblNombreAplicacion.TabIndex = 9;
            this.lblNombreAplicacion.Text = "...";
            // 
            // pictLogoAplicacion
            // 
            this.pictLogoAplicacion.Image = ((System.Drawing.Image)(resources.GetObject("pictLogoAplicacion.Image")));
            this.pictLogoAplicacion.Location = new System.Drawing.Point(6, 7);
            this.pictLogoAplicacion.Name = "pictLogoAplicacion";
            this.pictLogoAplicacion.Size = new System.Drawing.Size(36, 35);
            this.pictLogoAplicacion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictLogoAplicacion.TabIndex = 9;
            this.pictLogoAplicacion.TabStop = false;
            // 
            // pictLogo
            // 
            this.pictLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictLogo.Image")));
            this.pictLogo.Location = new System.Drawing.Point(50, 9);
            this.pictLogo.Name = "pictLogo";
            this.pictLogo.Size = new System.Drawing.Size(247, 67);
            this.pictLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictLogo.TabIndex = 2;
            this.pictLogo.TabStop = false;
            // 
            // frmUtilidadesLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(353, 412);
            this.Controls.Add(this.panelAplicacion);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pictLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmUtilidadesLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inicio de sesion";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUtilidadesLogin_FormClosed);
            this.Load += new System.EventHandler(this.frmUtilidadesLogin_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelPie.ResumeLayout(false);
            this.panelPie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictConfiguracion)).EndInit();
            this.panelAplicacion.ResumeLayout(false);
            this.panelAplicacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictLogoAplicacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox pictLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnIniciarSesion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Panel panelAplicacion;
        private System.Windows.Forms.PictureBox pictLogoAplicacion;
        private System.Windows.Forms.Label lblNombreAplicacion;
        private System.Windows.Forms.Label lblOlvidoContraseña;
        private System.Windows.Forms.Panel panelPie;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.PictureBox pictConfiguracion;
        private System.Windows.Forms.Label lblError;
    }
}
