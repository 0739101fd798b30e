using System.Drawing;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Muestra un mensaje de error y la respuesta (HTML) que lo acompaño, tal como llego.
    /// </summary>
    public class FormDebugHtml : Form
    {
        public FormDebugHtml(string mensaje, string html)
        {
            var lblMensaje = new Label { Text = mensaje, Dock = DockStyle.Top, Height = 30, ForeColor = Color.Red };
            var txtHtml = new TextBox { Text = html, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Name = "txtHtml" };
            this.Controls.Add(txtHtml);
            this.Controls.Add(lblMensaje);
            this.ClientSize = new Size(700, 450);
            this.Text = "Error - " + Program.NombrePrograma;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
