using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Privenex.SetiUploader
{
    /// <summary>
    /// Pide la clave de administrador; queda en clave ("" si se cierra sin aceptar).
    /// </summary>
    public class frmIngresarPassword : Form
    {
        public string clave = "";
        private Label lblClave;
        private TextBox txtClave;
        private Button btnAceptar;
        private Button btnCancelar;

        public frmIngresarPassword()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            clave = txtClave.Text;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            clave = "";
            Close();
        }

        private void InitializeComponent()
        {
            this.lblClave = new Label();
            this.txtClave = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.lblClave.Location = new Point(12, 15);
            this.lblClave.Size = new Size(60, 20);
            this.lblClave.Text = "Clave:";
            this.txtClave.Name = "txtClave";
            this.txtClave.Location = new Point(80, 12);
            this.txtClave.Size = new Size(160, 20);
            this.txtClave.PasswordChar = '*';
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Location = new Point(80, 45);
            this.btnAceptar.Size = new Size(75, 23);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Location = new Point(165, 45);
            this.btnCancelar.Size = new Size(75, 23);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(254, 80);
            this.Controls.AddRange(new Control[] { this.lblClave, this.txtClave, this.btnAceptar, this.btnCancelar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmIngresarPassword";
            this.Text = "Privenex Seti - Clave de administrador";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
