using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Errores de la carga de los Excel de Interlog. Si todos son de cantidades, la carga se puede
    /// repetir ignorandolos.
    /// </summary>
    public class FormListadoErroresArticulosInterlog : Form
    {
        public FormListadoErroresArticulosInterlog(string[] archivos, List<Excel.ErrorArticuloInterlog> errores)
        {
            var grilla = ControlesComunes.Grilla();
            grilla.DataSource = errores;
            var importar = ControlesComunes.Boton("Importar ignorando errores de cantidades", (s, e) => ImportarIgnorandoCantidades(archivos));
            importar.Enabled = errores.All(er => er.ErrorCantidades);
            Controls.Add(grilla);
            Controls.Add(ControlesComunes.Barra(DockStyle.Top, ControlesComunes.Etiqueta("No se importaron los archivos: " + string.Join(", ", archivos.Select(System.IO.Path.GetFileName)))));
            Controls.Add(ControlesComunes.Barra(DockStyle.Bottom,
                ControlesComunes.Boton("Exportar a Excel", (s, e) => ControlesComunes.ExportarExcel(this, "Errores Interlog", path => Excel.ExportarExcelListadoErroresAlCargarExcelInterlog(path, errores))),
                importar, ControlesComunes.Boton("Cerrar", (s, e) => Close())));
            Text = "Errores al importar operaciones de Interlog";
            Size = new System.Drawing.Size(700, 400);
            StartPosition = FormStartPosition.CenterParent;
        }

        private void ImportarIgnorandoCantidades(string[] archivos)
        {
            try
            {
                List<Excel.ErrorArticuloInterlog> errores;
                if (Excel.ImportarExcelInterlog(archivos, true, out errores))
                {
                    MessageBox.Show("Se importaron los datos exitosamente", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                {
                    MessageBoxConTextbox.Mostrar("No se pudieron importar los datos", string.Join(Environment.NewLine, errores.Select(e => e.Interno + " " + e.NroLinea + ": " + e.Error)), "Error", MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Program.log.Error("Error al importar los excel", ex);
                MessageBoxConTextbox.Mostrar("Error al importar los excel", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }
    }
}
