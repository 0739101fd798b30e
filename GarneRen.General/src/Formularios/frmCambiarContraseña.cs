using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// "Olvidé mi contraseña": pide el e-mail del usuario y le hace enviar por el Login el mail para restablecerla.
    /// </summary>
    public class frmCambiarContraseña : Form
    {
        private readonly TextBox txtEmail = new TextBox();
        private readonly Label lblMensaje = new Label();

        public frmCambiarContraseña()
        {
            this.Text = "Recuperar contraseña";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(380, 150);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            Label lblEmail = new Label() { Text = "E-mail:", Bounds = new Rectangle(20, 24, 60, 20) };
            txtEmail.Bounds = new Rectangle(90, 20, 260, 24);
            lblMensaje.Bounds = new Rectangle(20, 56, 340, 36);
            Button btnEnviar = new Button() { Text = "Enviar", Bounds = new Rectangle(140, 100, 100, 30) };
            btnEnviar.Click += (s, e) => Enviar();
            this.AcceptButton = btnEnviar;

            this.Controls.AddRange(new Control[] { lblEmail, txtEmail, lblMensaje, btnEnviar });
        }

        public void Enviar()
        {
            if (!EmailsUtils.EsEmailValido(txtEmail.Text.Trim()))
            {
                lblMensaje.ForeColor = Color.Red;
                lblMensaje.Text = "Ingrese un e-mail válido.";
                return;
            }

            LoginUtils.RecibirMailOlvidoClave(txtEmail.Text.Trim(), ConfiguracionUtils.Aplicacion);
            lblMensaje.ForeColor = Color.DarkGreen;
            lblMensaje.Text = "Le enviamos un e-mail para restablecer su contraseña.";
        }
    }
}
