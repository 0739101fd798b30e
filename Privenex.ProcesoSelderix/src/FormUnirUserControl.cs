using System.Windows.Forms;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Muestra varios listados, uno debajo del otro, en una sola ventana.
    /// </summary>
    public class FormUnirUserControl : Form
    {
        public FormUnirUserControl(params UserControl[] controles)
        {
            var tabla = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = controles.Length };
            foreach (var control in controles)
            {
                tabla.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / controles.Length));
                control.Dock = DockStyle.Fill;
                tabla.Controls.Add(control);
            }
            Controls.Add(tabla);
            Controls.Add(ControlesComunes.Barra(DockStyle.Bottom, ControlesComunes.Boton("Aceptar", (s, e) => Close())));
            Text = "Advertencias de la importacion";
            Size = new System.Drawing.Size(700, 250 * controles.Length);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
