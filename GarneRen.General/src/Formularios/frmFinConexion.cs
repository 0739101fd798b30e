using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Aviso de que la sesión se abrió en otro equipo; al aceptar termina la aplicación.
    /// </summary>
    public class frmFinConexion : Form
    {
        public frmFinConexion()
        {
            this.Text = "Fin de conexión";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(420, 150);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            Label lblMensaje = new Label() { Text = "Su usuario inició sesión en otro equipo. Esta sesión se cerrará.", Bounds = new Rectangle(20, 30, 380, 40), TextAlign = ContentAlignment.MiddleCenter };
            Button btnAceptar = new Button() { Text = "Aceptar", Bounds = new Rectangle(160, 95, 100, 30) };
            btnAceptar.Click += (s, e) => this.Close();
            this.FormClosed += (s, e) =>
            {
                SesionUtils.Instancia.ConexionOtroUsuario = true;
                Application.Exit();
            };

            this.Controls.Add(lblMensaje);
            this.Controls.Add(btnAceptar);
        }
    }
}
