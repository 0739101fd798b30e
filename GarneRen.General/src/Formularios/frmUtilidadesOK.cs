using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Aviso de operación correcta; Aceptar la cierra junto con el panel que la contiene.
    /// </summary>
    public class frmUtilidadesOK : Form
    {
        public frmUtilidadesOK()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.Size = new Size(512, 270);

            Label lblMensaje = new Label() { Text = "La operación se realizó correctamente.", Bounds = new Rectangle(20, 60, 472, 60), TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 12F) };
            Button btnAceptar = new Button() { Text = "Aceptar", Bounds = new Rectangle(206, 170, 100, 32) };
            btnAceptar.Click += (s, e) =>
            {
                Control Contenedor = this.Parent;
                this.Close();
                Contenedor?.Parent?.Controls.Remove(Contenedor);
            };

            this.Controls.Add(lblMensaje);
            this.Controls.Add(btnAceptar);
            SesionUtils.Instancia.frmUtilidadesOK = this;
        }
    }
}
