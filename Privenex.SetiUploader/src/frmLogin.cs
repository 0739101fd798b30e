using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Privenex.SetiUploader
{
    /// <summary>
    /// Pide Cuit, Clave y Token y los deja en el formulario principal (Usuario, Clave, Token).
    /// Cerrar sin Aceptar deja CancelLogin en true.
    /// </summary>
    public class frmLogin : Form
    {
        private frmMain _parent = null;
        private Label lblUsuario;
        private Label lblClave;
        private Label lblToken;
        private TextBox txtUsuario;
        private TextBox txtClave;
        private TextBox txtToken;
        private Button btnAceptar;
        private Button btnCancelar;

        public frmLogin()
        {
            InitializeComponent();
        }

        public void setFormParent(frmMain parent)
        {
            _parent = parent;
            _parent.CancelLogin = true;
            txtUsuario.Text = _parent.Usuario;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            _parent.Usuario = txtUsuario.Text.Trim();
            _parent.Clave = txtClave.Text;
            _parent.Token = txtToken.Text.Trim();
            _parent.CancelLogin = false;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _parent.CancelLogin = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblUsuario = new Label();
            this.lblClave = new Label();
            this.lblToken = new Label();
            this.txtUsuario = new TextBox();
            this.txtClave = new TextBox();
            this.txtToken = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.lblUsuario.Location = new Point(12, 15);
            this.lblUsuario.Size = new Size(60, 20);
            this.lblUsuario.Text = "Cuit:";
            this.lblClave.Location = new Point(12, 45);
            this.lblClave.Size = new Size(60, 20);
            this.lblClave.Text = "Clave:";
            this.lblToken.Location = new Point(12, 75);
            this.lblToken.Size = new Size(60, 20);
            this.lblToken.Text = "Token:";
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Location = new Point(80, 12);
            this.txtUsuario.Size = new Size(160, 20);
            this.txtClave.Name = "txtClave";
            this.txtClave.Location = new Point(80, 42);
            this.txtClave.Size = new Size(160, 20);
            this.txtClave.PasswordChar = '*';
            this.txtToken.Name = "txtToken";
            this.txtToken.Location = new Point(80, 72);
            this.txtToken.Size = new Size(160, 20);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Location = new Point(80, 105);
            this.btnAceptar.Size = new Size(75, 23);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Location = new Point(165, 105);
            this.btnCancelar.Size = new Size(75, 23);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(254, 140);
            this.Controls.AddRange(new Control[] { this.lblUsuario, this.lblClave, this.lblToken, this.txtUsuario, this.txtClave, this.txtToken, this.btnAceptar, this.btnCancelar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmLogin";
            this.Text = "Privenex Seti - Login AFIP";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
