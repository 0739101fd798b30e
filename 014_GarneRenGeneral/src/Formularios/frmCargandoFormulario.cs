using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Formulario hijo "Cargando..." que ocupa el MDI mientras se abre otro formulario.
    /// </summary>
    public class frmCargandoFormulario : Form
    {
        public frmCargandoFormulario()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.StartPosition = FormStartPosition.CenterParent;
            Label lblCargando = new Label() { Text = "Cargando...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 14F), ForeColor = ColorUtils.ObtenerColor("#326a85") };
            this.Controls.Add(lblCargando);
        }
    }
}
