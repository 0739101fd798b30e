using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Pantalla "Cargando..." de las aplicaciones Peltetor.
    /// </summary>
    public class frmCargandoPeltetor : Form
    {
        public frmCargandoPeltetor()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.StartPosition = FormStartPosition.CenterParent;
            Label lblCargando = new Label() { Text = "Cargando...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 14F), ForeColor = ColorUtils.ObtenerColor("#326a85") };
            this.Controls.Add(lblCargando);
        }
    }
}
