namespace GarneRen.General.Formularios
{
    partial class frmUtilidadesPrincipal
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEncabezado = new System.Windows.Forms.Panel();
            this.panelNombreAplicacion = new System.Windows.Forms.Panel();
            this.pictLogoAplicacion = new System.Windows.Forms.PictureBox();
            this.lblNombreAplicacion = new System.Windows.Forms.Label();
            this.panelUsuario = new System.Windows.Forms.Panel();
            this.iconButtonUsuario = new GarneRen.FontAwesome.IconButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblUsuarioLogueado = new System.Windows.Forms.Label();
            this.panelPieAplicacion = new System.Windows.Forms.Panel();
            this.lblVersionAplicacion = new System.Windows.Forms.Label();
            this.timerEnviarConexion = new System.Windows.Forms.Timer(this.components);
            this.flowLayoutPanelMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEncabezado.SuspendLayout();
            this.panelNombreAplicacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictLogoAplicacion)).BeginInit();
            this.panelUsuario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconButtonUsuario)).BeginInit();
            this.panel3.SuspendLayout();
            this.panelPieAplicacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEncabezado
            // 
            this.panelEncabezado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(136)))), ((int)(((byte)(233)))));
            this.panelEncabezado.Controls.Add(this.panelNombreAplicacion);
            this.panelEncabezado.Controls.Add(this.panelUsuario);
            this.panelEncabezado.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEncabezado.Location = new System.Drawing.Point(0, 0);
            this.panelEncabezado.Name = "panelEncabezado";
            this.panelEncabezado.Size = new System.Drawing.Size(995, 46);
            this.panelEncabezado.TabIndex = 2;
            // 
            // panelNombreAplicacion
            // 
            this.panelNombreAplicacion.Controls.Add(this.pictLogoAplicacion);
            this.panelNombreAplicacion.Controls.Add(this.lblNombreAplicacion);
            this.panelNombreAplicacion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelNombreAplicacion.Location = new System.Drawing.Point(0, 0);
            this.panelNombreAplicacion.Name = "panelNombreAplicacion";
            this.panelNombreAplicacion.Size = new System.Drawing.Size(296, 46);
            this.panelNombreAplicacion.TabIndex = 5;
            this.panelNombreAplicacion.Click += new System.EventHandler(this.panelNombreAplicacion_Click);
            this.panelNombreAplicacion.MouseLeave += new System.EventHandler(this.panelNombreAplicacion_MouseLeave);
            this.panelNombreAplicacion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelNombreAplicacion_MouseMove);
            // 
            // pictLogoAplicacion
            // 
            this.pictLogoAplicacion.Location = new System.Drawing.Point(2, 4);
            this.pictLogoAplicacion.Name = "pictLogoAplicacion";
            this.pictLogoAplicacion.Size = new System.Drawing.Size(39, 37);
            this.pictLogoAplicacion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictLogoAplicacion.TabIndex = 4;
            this.pictLogoAplicacion.TabStop = false;
            this.pictLogoAplicacion.Click += new System.EventHandler(this.pictLogoAplicacion_Click);
            this.pictLogoAplicacion.MouseLeave += new System.EventHandler(this.pictLogoAplicacion_MouseLeave);
            this.pictLogoAplicacion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictLogoAplicacion_MouseMove);
            // 
            // lblNombreAplicacion
            // 
            this.lblNombreAplicacion.AutoSize = true;
            this.lblNombreAplicacion.Font = new System.Drawing.Font("Microsoft JhengHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreAplicacion.ForeColor = System.Drawing.Color.White;
            this.lblNombreAplicacion.Location = new System.Drawing.Point(51, 12);
            this.lblNombreAplicacion.Name = "lblNombreAplicacion";
            this.lblNombreAplicacion.Size = new System.Drawing.Size(80, 19);
            this.lblNombreAplicacion.TabIndex = 3;
            this.lblNombreAplicacion.Text = "Aplicacion";
            this.lblNombreAplicacion.Click += new System.EventHandler(this.lblNombreAplicacion_Click);
            this.lblNombreAplicacion.MouseLeave += new System.EventHandler(this.lblNombreAplicacion_MouseLeave);
            this.lblNombreAplicacion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblNombreAplicacion_MouseMove);
            // 
            // panelUsuario
            // 
            this.panelUsuario.Controls.Add(this.iconButtonUsuario);
            this.panelUsuario.Controls.Add(this.panel3);
            this.panelUsuario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelUsuario.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelUsuario.Location = new System.Drawing.Point(709, 0);
            this.panelUsuario.Name = "panelUsuario";
            this.panelUsuario.Size = new System.Drawing.Size(286, 46);
            this.panelUsuario.TabIndex = 3;
            this.panelUsuario.Click += new System.EventHandler(this.panelUsuario_Click);
            this.panelUsuario.MouseLeave += new System.EventHandler(this.panelUsuario_MouseLeave);
            this.panelUsuario.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelUsuario_MouseMove);
            // 
            // iconButtonUsuario
            // 
            this.iconButtonUsuario.ActiveColor = System.Drawing.Color.Black;
            this.iconButtonUsuario.BackColor = System.Drawing.Color.Transparent;
            this.iconButtonUsuario.IconType = GarneRen.FontAwesome.IconType.User;
            this.iconButtonUsuario.InActiveColor = System.Drawing.Color.White;
            this.iconButtonUsuario.Location = new System.Drawing.Point(1, 6);
            this.iconButtonUsuario.Name = "iconButtonUsuario";
            this.iconButtonUsuario.Size = new System.Drawing.Size(36, 39);
            this.iconButtonUsuario.TabIndex = 7;
            this.iconButtonUsuario.TabStop = false;
            this.iconButtonUsuario.ToolTipText = null;
            this.iconButtonUsuario.MouseLeave += new System.EventHandler(this.iconButtonUsuario_MouseLeave);
            this.iconButtonUsuario.MouseMove += new System.Windows.Forms.MouseEventHandler(this.iconButtonUsuario_MouseMove);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.lblUsuarioLogueado);
            this.panel3.Location = new System.Drawing.Point(42, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(236, 36);
            this.panel3.TabIndex = 6;
            // 
            // lblUsuarioLogueado
            // 
            this.lblUsuarioLogueado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUsuarioLogueado.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuarioLogueado.ForeColor = System.Drawing.Color.White;
            this.lblUsuarioLogueado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUsuarioLogueado.Location = new System.Drawing.Point(0, 0);
            this.lblUsuarioLogueado.Name = "lblUsuarioLogueado";
            this.lblUsuarioLogueado.Size = new System.Drawing.Size(236, 36);
            this.lblUsuarioLogueado.TabIndex = 5;
            this.lblUsuarioLogueado.Text = "usuario@empresa.example";
            this.lblUsuarioLogueado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUsuarioLogueado.Click += new System.EventHandler(this.lblUsuarioLogueado_Click);
            this.lblUsuarioLogueado.MouseLeave += new System.EventHandler(this.lblUsuarioLogueado_MouseLeave);
            this.lblUsuarioLogueado.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblUsuarioLogueado_MouseMove);
            // 
            // panelPieAplicacion
            // 
            this.panelPieAplicacion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(136)))), ((int)(((byte)(233)))));
            this.panelPieAplicacion.Controls.Add(this.lblVersionAplicacion);
            this.panelPieAplicacion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPieAplicacion.Location = new System.Drawing.Point(0, 655);
            this.panelPieAplicacion.Name = "panelPieAplicacion";
            this.panelPieAplicacion.Size = new System.Drawing.Size(995, 28);
            this.panelPieAplicacion.TabIndex = 4;
            // 
            // lblVersionAplicacion
            // 
            this.lblVersionAplicacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersionAplicacion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblVersionAplicacion.ForeColor = System.Drawing.Color.White;
            this.lblVersionAplicacion.Location = new System.Drawing.Point(0, 0);
            this.lblVersionAplicacion.Name = "lblVersionAplicacion";
            this.lblVersionAplicacion.Size = new System.Drawing.Size(995, 28);
            this.lblVersionAplicacion.TabIndex = 0;
            this.lblVersionAplicacion.Text = "Version";
            this.lblVersionAplicacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerEnviarConexion
            // 
            this.timerEnviarConexion.Enabled = true;
            this.timerEnviarConexion.Interval = 30000;
            this.timerEnviarConexion.Tick += new System.EventHandler(this.timerEnviarConexion_Tick);
            // 
            // flowLayoutPanelMenu
            // 
            this.flowLayoutPanelMenu.BackColor = System.Drawing.Color.Black;
            this.flowLayoutPanelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanelMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelMenu.ForeColor = System.Drawing.Color.White;
            this.flowLayoutPanelMenu.Location = new System.Drawing.Point(0, 46);
            this.flowLayoutPanelMenu.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.flowLayoutPanelMenu.Name = "flowLayoutPanelMenu";
            this.flowLayoutPanelMenu.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.flowLayoutPanelMenu.Size = new System.Drawing.Size(141, 609);
            this.flowLayoutPanelMenu.TabIndex = 6;
            // 
            // frmUtilidadesPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(995, 683);
            this.Controls.Add(this.flowLayoutPanelMenu);
            this.Controls.Add(this.panelPieAplicacion);
            this.Controls.Add(this.panelEncabezado);
            this.IsMdiContainer = true;
            this.Name = "frmUtilidadesPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aplicacion";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUtilidadesPrincipal_FormClosed);
            this.Load += new System.EventHandler(this.frmUtilidadesPrincipal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUtilidadesPrincipal_KeyDown);
            this.panelEncabezado.ResumeLayout(false);
            this.panelNombreAplicacion.ResumeLayout(false);
            this.panelNombreAplicacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictLogoAplicacion)).EndInit();
            this.panelUsuario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconButtonUsuario)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panelPieAplicacion.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelEncabezado;
        private System.Windows.Forms.Panel panelNombreAplicacion;
        private System.Windows.Forms.PictureBox pictLogoAplicacion;
        private System.Windows.Forms.Label lblNombreAplicacion;
        private System.Windows.Forms.Panel panelUsuario;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblUsuarioLogueado;
        private System.Windows.Forms.Panel panelPieAplicacion;
        private System.Windows.Forms.Label lblVersionAplicacion;
        private System.Windows.Forms.Timer timerEnviarConexion;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMenu;
        private FontAwesome.IconButton iconButtonUsuario;
    }
}
