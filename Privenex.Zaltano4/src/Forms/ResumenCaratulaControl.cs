using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Resumen" de PantallaPrincipalCaratulaControl: el resumen de la carátula en PDF (PdfResumenCaratula), que
    /// se guarda en la carpeta temporal y se abre en la vista previa.
    /// </summary>
    public partial class ResumenCaratulaControl : UserControl
    {
        private string pathPdf;
        private readonly Label lblEstado = new Label { Name = "lblEstado", AutoSize = true, Dock = DockStyle.Top };
        private readonly Button btnVer = new Button { Name = "btnVer", Text = "Ver resumen", AutoSize = true, Dock = DockStyle.Top, Enabled = false };

        public ResumenCaratulaControl()
        {
            Controls.Add(btnVer);
            Controls.Add(lblEstado);
            btnVer.Click += (s, e) => new VistaPreviaPdfForm(pathPdf).Show(FindForm());
        }

        public async Task Cargar(string interno)
        {
            btnVer.Enabled = false;
            lblEstado.Text = "Generando el resumen de la carpeta " + interno + "...";
            await Util.Try(async () =>
            {
                var pdf = await Program.GetMongoDA().GetPdfResumenCaratula(interno);
                pathPdf = Path.Combine(Path.GetTempPath(), $"Resumen {interno}.pdf");
                File.WriteAllBytes(pathPdf, pdf);
                lblEstado.Text = "Resumen de la carpeta " + interno;
                btnVer.Enabled = true;
            }, "Error al generar el resumen de la carpeta " + interno, () => lblEstado.Text = "No se pudo generar el resumen de la carpeta " + interno);
        }
    }
}
