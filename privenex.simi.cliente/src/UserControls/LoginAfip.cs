using System;
using System.Windows.Forms;

namespace privenex.simi.cliente.UserControls
{
    /// <summary>
    /// Primer paso del envio a AFIP: usuario (CUIT) y clave fiscal.
    /// </summary>
    public class LoginAfip : UserControlConPantallaCargando
    {
        private Label lblUsuario;
        private Label lblPassword;
        private TextBox txtUsuario;
        private TextBox txtPassword;
        private Button btnIniciarSesion;

        public event EventHandler IniciandoSesion;

        public LoginAfip()
        {
            InitializeComponent();
        }

        public string NombreUsuario
        {
            get { return txtUsuario.Text; }
            set { txtUsuario.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        private void btnIniciarSesion_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(NombreUsuario) || String.IsNullOrEmpty(Password))
            {
                MessageBox.Show("Ingrese el usuario y la contraseña de Afip", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (IniciandoSesion != null)
            {
                IniciandoSesion(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.lblUsuario = new Label();
            this.lblPassword = new Label();
            this.txtUsuario = new TextBox();
            this.txtPassword = new TextBox();
            this.btnIniciarSesion = new Button();
            this.SuspendLayout();
            this.lblUsuario.Location = new System.Drawing.Point(3, 6);
            this.lblUsuario.Size = new System.Drawing.Size(90, 20);
            this.lblUsuario.Text = "Usuario (CUIT)";
            this.txtUsuario.Location = new System.Drawing.Point(99, 3);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(240, 20);
            this.txtUsuario.TabIndex = 0;
            this.lblPassword.Location = new System.Drawing.Point(3, 35);
            this.lblPassword.Size = new System.Drawing.Size(90, 20);
            this.lblPassword.Text = "Contraseña";
            this.txtPassword.Location = new System.Drawing.Point(99, 32);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(240, 20);
            this.txtPassword.TabIndex = 1;
            this.btnIniciarSesion.Location = new System.Drawing.Point(219, 64);
            this.btnIniciarSesion.Name = "btnIniciarSesion";
            this.btnIniciarSesion.Size = new System.Drawing.Size(120, 27);
            this.btnIniciarSesion.TabIndex = 2;
            this.btnIniciarSesion.Text = "Iniciar sesión";
            this.btnIniciarSesion.Click += new EventHandler(this.btnIniciarSesion_Click);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnIniciarSesion);
            this.Name = "LoginAfip";
            this.Size = new System.Drawing.Size(344, 97);
            this.ResumeLayout(false);
        }
    }
}
