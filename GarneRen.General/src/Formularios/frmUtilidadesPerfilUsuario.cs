using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Perfil del usuario logueado: sus datos y organizaciones. "Cerrar sesión" vuelve al login.
    /// </summary>
    public class frmUtilidadesPerfilUsuario : Form
    {
        public Form frmPrincipal { get; set; }

        public frmUtilidadesPerfilUsuario(Form frmPrincipal)
        {
            this.frmPrincipal = frmPrincipal;
            this.Text = "Perfil";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 220);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            var Usuario = SesionUtils.Instancia.UsuarioLogueado;
            Label lblDatos = new Label() { Bounds = new Rectangle(20, 20, 380, 130) };

            if (Usuario != null)
            {
                lblDatos.Text = "Usuario: " + Usuario.UserName + Environment.NewLine + Usuario.ToStringDetallado() + Environment.NewLine + Usuario.ObtenerOrganizaciones();
            }

            Button btnCerrarSesion = new Button() { Text = "Cerrar sesión", Bounds = new Rectangle(150, 170, 120, 30) };
            btnCerrarSesion.Click += (s, e) => CerrarSesion();

            this.Controls.Add(lblDatos);
            this.Controls.Add(btnCerrarSesion);
        }

        public void CerrarSesion()
        {
            SesionUtils.Instancia.UsuarioLogueado = null;
            this.Close();
            frmPrincipal?.Close();
        }
    }
}
