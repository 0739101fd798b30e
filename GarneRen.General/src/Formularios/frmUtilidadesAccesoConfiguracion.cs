using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Acceso a la configuración (F8 en el login): pide la clave genérica del mes y abre la configuración.
    /// </summary>
    public class frmUtilidadesAccesoConfiguracion : Form
    {
        private readonly TextBox txtClave = new TextBox();
        private readonly Label lblError = new Label();

        public frmUtilidadesAccesoConfiguracion()
        {
            this.Text = "Acceso a configuración";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 140);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            Label lblClave = new Label() { Text = "Clave:", Bounds = new Rectangle(20, 24, 60, 20) };
            txtClave.Bounds = new Rectangle(90, 20, 200, 24);
            txtClave.UseSystemPasswordChar = true;
            lblError.Bounds = new Rectangle(20, 54, 280, 20);
            lblError.ForeColor = Color.Red;
            Button btnAceptar = new Button() { Text = "Aceptar", Bounds = new Rectangle(110, 90, 100, 30) };
            btnAceptar.Click += (s, e) => Aceptar();
            this.AcceptButton = btnAceptar;

            this.Controls.AddRange(new Control[] { lblClave, txtClave, lblError, btnAceptar });
            SesionUtils.Instancia.frmUtilidadesAccesoConfiguracion = this;
        }

        public void Aceptar()
        {
            if (txtClave.Text == LoginUtils.ObtenerClaveGenerica())
            {
                this.Hide();
                frmUtilidadesConfiguracion frm = new frmUtilidadesConfiguracion();
                frm.ShowDialog();
                this.Close();
            }
            else
            {
                lblError.Text = "Clave incorrecta";
            }
        }
    }
}
