using Privenex.Zaltano4.DA;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Inicio de sesión: primero intenta la sesión recordada (<see cref="Usuario.LoginRecordando"/>); si no la hay, pide
    /// usuario y contraseña (<see cref="Usuario.Login"/>). Con éxito deja el usuario en Program.UsuarioActual y se cierra;
    /// CustomApplicationContext sigue con la empresa.
    /// </summary>
    public partial class LoginForm : BaseForm
    {
        private readonly TextBox txtUsuario = new TextBox { Name = "txtUsuario", Width = 200 };
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", Width = 200, UseSystemPasswordChar = true };
        private readonly CheckBox checkRecordar = new CheckBox { Name = "checkRecordar", Text = "Recordar", AutoSize = true };
        private readonly Button btnIngresar = new Button { Name = "btnIngresar", Text = "Ingresar", Width = 100 };
        private readonly Label lblError = new Label { Name = "lblError", ForeColor = Color.Firebrick, AutoSize = true, MaximumSize = new Size(300, 0) };

        public LoginForm()
        {
            Name = "LoginForm";
            Text = "Zaltano - Iniciar sesión";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new Size(320, 190);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Usuario", AutoSize = true }, txtUsuario,
                new Label { Text = "Contraseña", AutoSize = true }, txtPassword, checkRecordar, btnIngresar, lblError });
            Controls.Add(panel);
            AcceptButton = btnIngresar;
            btnIngresar.Click += btnIngresar_Click;
            Load += LoginForm_Load;
        }

        private async void LoginForm_Load(object sender, EventArgs e)
        {
            Enabled = false;
            try
            {
                var (ok, usuario) = await Usuario.LoginRecordando(new SerilogLogger(Program.Logger), Program.Cancelacion);
                if (ok)
                {
                    Ingresar(usuario);
                    return;
                }
                var nombre = RegistryHelper.ReadSecretString("UserName");
                if (!string.IsNullOrEmpty(nombre))
                {
                    txtUsuario.Text = nombre;
                    txtPassword.Text = RegistryHelper.ReadSecretString("Password");
                    checkRecordar.Checked = true;
                }
            }
            catch (Exception ex) when (!(ex is SesionPerdidaException))
            {
                Program.Logger.Error(ex, "Error al recuperar la sesión recordada");
            }
            Enabled = true;
            (string.IsNullOrEmpty(txtUsuario.Text) ? txtUsuario : txtPassword).Select();
        }

        private async void btnIngresar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtUsuario.Text) || string.IsNullOrEmpty(txtPassword.Text))
            {
                lblError.Text = "Debe ingresar el usuario y la contraseña";
                return;
            }
            lblError.Text = "";
            Enabled = false;
            try
            {
                var (ok, error, usuario) = await Usuario.Login(txtUsuario.Text.Trim(), txtPassword.Text, checkRecordar.Checked, new SerilogLogger(Program.Logger), Program.Cancelacion);
                if (ok)
                {
                    Ingresar(usuario);
                    return;
                }
                lblError.Text = error.Trim();
            }
            catch (Exception ex) when (!(ex is SesionPerdidaException))
            {
                Program.Logger.Error(ex, "Error al iniciar sesión");
                lblError.Text = "No se pudo conectar con el servidor: " + ex.Message;
            }
            Enabled = true;
            txtPassword.Select();
            txtPassword.SelectAll();
        }

        private void Ingresar(Usuario usuario)
        {
            Program.UsuarioActual = usuario;
            // Deshabilitada (mientras se conectaba), Mono no la cierra.
            Enabled = true;
            Close();
        }
    }
}
