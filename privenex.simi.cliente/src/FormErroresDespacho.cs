using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using privenex.simi.entidades;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Errores que el web service registro al procesar el despacho.
    /// </summary>
    public class FormErroresDespacho : Form
    {
        public FormErroresDespacho(string despacho, List<HistorialErrores.Error> errores)
        {
            var grilla = new DataGridView
            {
                Dock = DockStyle.Fill,
                Name = "gridErrores",
                ReadOnly = true,
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                DataSource = errores ?? new List<HistorialErrores.Error>()
            };
            this.Controls.Add(grilla);
            this.ClientSize = new Size(700, 300);
            this.Text = "Errores del despacho " + despacho + " - " + Program.NombrePrograma;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
