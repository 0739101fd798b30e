using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Aplicaciones a las que tiene acceso el usuario logueado.
    /// </summary>
    public class frmUtilidadesAplicaciones : Form
    {
        public frmUtilidadesAplicaciones()
        {
            this.Text = "Aplicaciones";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 300);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            ListBox lstAplicaciones = new ListBox() { Dock = DockStyle.Fill };
            var Usuario = SesionUtils.Instancia.UsuarioLogueado;

            if (Usuario != null && Usuario.Aplicaciones != null)
            {
                foreach (var Aplicacion in Usuario.Aplicaciones)
                {
                    lstAplicaciones.Items.Add(Aplicacion.NombreComercial ?? Aplicacion.Nombre);
                }
            }

            this.Controls.Add(lstAplicaciones);
        }
    }
}
