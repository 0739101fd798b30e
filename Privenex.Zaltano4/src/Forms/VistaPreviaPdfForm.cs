using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Vista previa de un PDF generado: lo abre con el visor del sistema o lo guarda donde se elija.
    /// </summary>
    public class VistaPreviaPdfForm : BaseForm
    {
        public VistaPreviaPdfForm(string pathPdf)
        {
            Text = "Vista previa";
            ClientSize = new Size(560, 110);
            Controls.Add(new Label { Text = "Reporte generado: " + pathPdf, Dock = DockStyle.Fill, Padding = new Padding(8) });
            var botones = Dialogos.PanelBotones(this);
            botones.Boton("Cerrar", Close);
            botones.Boton("Guardar como...", () =>
            {
                using (var guardar = new SaveFileDialog { FileName = Path.GetFileName(pathPdf), Filter = "Archivos PDF|*.pdf" })
                    if (guardar.ShowDialog(this) == DialogResult.OK)
                        Util.Try(() => File.Copy(pathPdf, guardar.FileName, true), "Error al guardar el reporte");
            });
            botones.Boton("Abrir", () => Util.Try(() => { Process.Start(pathPdf); }, "Error al abrir el reporte"));
        }
    }
}
