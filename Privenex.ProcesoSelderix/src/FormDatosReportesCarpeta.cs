using System;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Edita los datos de una fila de reporte (motivo, comentario...) y la guarda en su tabla.
    /// </summary>
    public class FormDatosReportesCarpeta : Form
    {
        private readonly object fila;

        public FormDatosReportesCarpeta(string carpeta, object fila)
        {
            this.fila = fila;
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = fila, ToolbarVisible = false });
            Controls.Add(ControlesComunes.Barra(DockStyle.Bottom, ControlesComunes.Boton("Guardar", btnGuardar_Click),
                new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, AutoSize = true }));
            Text = "Carpeta " + carpeta;
            Size = new System.Drawing.Size(450, 500);
            StartPosition = FormStartPosition.CenterParent;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                using (var da = new ProcesoSelderixDA())
                {
                    da.ModificarObjeto(fila);
                    da.GuardarCambios();
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Program.log.Error("Error al guardar " + Text, ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al guardar los datos", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }
    }
}
