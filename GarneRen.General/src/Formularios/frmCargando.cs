using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Pantalla "Cargando..." que se muestra sobre un formulario mientras trabaja.
    /// </summary>
    public class frmCargando : Form
    {
        public frmCargando()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.StartPosition = FormStartPosition.CenterParent;
            Label lblCargando = new Label() { Text = "Cargando...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 14F), ForeColor = ColorUtils.ObtenerColor("#326a85") };
            this.Controls.Add(lblCargando);
        }
    }
}
