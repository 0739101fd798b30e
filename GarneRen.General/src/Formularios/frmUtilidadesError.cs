/*
 * Shows a borderless, screen-centred error dialog with a fixed message and an icon. Both buttons
 * close it through FormUtils.CerrarVentanaError, while the Return key closes the form itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    public class frmUtilidadesError : Form
    {
        // Métodos

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Like btnCerrar, this goes through the shared helper instead of calling Close on the
            // form.
            GarneRen.General.Forms.FormUtils.CerrarVentanaError();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            GarneRen.General.Forms.FormUtils.CerrarVentanaError();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmUtilidadesError_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return calls Close on this instance directly, not through the helper.
                base.Close();
            }
        }

        /// <summary>
        /// With FormBorderStyle set to None, the small "X" button at the top-left corner is the
        /// form's only close control.
        /// </summary>
        private void InitializeComponent()
        {
            lblMensaje = new Label();
            iconButton1 = new GarneRen.FontAwesome.IconButton();
            btnAceptar = new Button();
            btnCerrar = new Button();
            ((ISupportInitialize)iconButton1).BeginInit();
            SuspendLayout();
            lblMensaje.Anchor = AnchorStyles.None;
            lblMensaje.AutoSize = true;
            lblMensaje.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13f);
            lblMensaje.ForeColor = System.Drawing.Color.Firebrick;
            lblMensaje.Location = new System.Drawing.Point(110, 0xa4);
            lblMensaje.Name = "lblMensaje";
            lblMensaje.Size = new System.Drawing.Size(0x138, 0x17);
            lblMensaje.TabIndex = 3;
            lblMensaje.Text = "El proceso ha finalizado con errores";
            iconButton1.ActiveColor = System.Drawing.Color.Firebrick;
            iconButton1.Anchor = AnchorStyles.None;
            iconButton1.BackColor = System.Drawing.Color.Transparent;
            iconButton1.IconType = (GarneRen.FontAwesome.IconType)0xf057;
            iconButton1.InActiveColor = System.Drawing.Color.Firebrick;
            iconButton1.Location = new System.Drawing.Point(0xc2, 0x15);
            iconButton1.Name = "iconButton1";
            iconButton1.Size = new System.Drawing.Size(0x7f, 0x7b);
            iconButton1.TabIndex = 2;
            iconButton1.TabStop = false;
            iconButton1.ToolTipText = null;
            btnAceptar.BackColor = System.Drawing.Color.SteelBlue;
            btnAceptar.Cursor = Cursors.Hand;
            btnAceptar.FlatStyle = FlatStyle.Flat;
            btnAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
            btnAceptar.ForeColor = System.Drawing.Color.White;
            btnAceptar.Location = new System.Drawing.Point(0xc2, 0xe1);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new System.Drawing.Size(0x7f, 0x21);
            btnAceptar.TabIndex = 4;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = false;
            btnAceptar.Click += new EventHandler(btnAceptar_Click);
            btnCerrar.BackColor = System.Drawing.Color.Red;
            btnCerrar.Cursor = Cursors.Hand;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Font = new System.Drawing.Font("Microsoft JhengHei UI", 10f, System.Drawing.FontStyle.Bold);
            btnCerrar.ForeColor = System.Drawing.Color.White;
            btnCerrar.Location = new System.Drawing.Point(-1, -2);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(0x21, 0x1c);
            btnCerrar.TabIndex = 5;
            btnCerrar.Text = "X";
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += new EventHandler(btnCerrar_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(0x200, 270);
            base.Controls.Add(btnCerrar);
            base.Controls.Add(btnAceptar);
            base.Controls.Add(lblMensaje);
            base.Controls.Add(iconButton1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmUtilidadesError";
            base.StartPosition = FormStartPosition.CenterScreen;
            Text = "frmUtilidadesError";
            base.KeyDown += new KeyEventHandler(frmUtilidadesError_KeyDown);
            ((ISupportInitialize)iconButton1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        // Constructores

        public frmUtilidadesError()
        {
            InitializeComponent();
        }

        // Campos

        private IContainer components = null;
        private Button btnAceptar;
        private Button btnCerrar;
        private GarneRen.FontAwesome.IconButton iconButton1;
        private Label lblMensaje;
    }
}
