using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Privenex.SetiUploader
{
    /// <summary>
    /// Pide la causa de una accion sobre una operacion y la deja en el formulario principal
    /// (Causa, cancelIngresarCausa).
    /// </summary>
    public class frmIngresarCausa : Form
    {
        private frmMain _parent = null;
        private Label lblMensaje;
        private TextBox txtCausa;
        private Button btnAceptar;
        private Button btnCancelar;

        public frmIngresarCausa()
        {
            InitializeComponent();
        }

        public void setFormParent(frmMain parent, string mensaje)
        {
            _parent = parent;
            _parent.cancelIngresarCausa = true;
            _parent.Causa = "";
            lblMensaje.Text = mensaje;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            _parent.Causa = txtCausa.Text;
            _parent.cancelIngresarCausa = false;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _parent.cancelIngresarCausa = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMensaje = new Label();
            this.txtCausa = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.lblMensaje.Location = new Point(12, 9);
            this.lblMensaje.Size = new Size(360, 30);
            this.txtCausa.Name = "txtCausa";
            this.txtCausa.Location = new Point(12, 45);
            this.txtCausa.Size = new Size(360, 60);
            this.txtCausa.Multiline = true;
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Location = new Point(216, 115);
            this.btnAceptar.Size = new Size(75, 23);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Location = new Point(297, 115);
            this.btnCancelar.Size = new Size(75, 23);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(384, 150);
            this.Controls.AddRange(new Control[] { this.lblMensaje, this.txtCausa, this.btnAceptar, this.btnCancelar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmIngresarCausa";
            this.Text = "Privenex Seti - Ingrese la causa";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
