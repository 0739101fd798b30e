using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Compara la versión del programa con la mínima que acepta el servidor (api/VersionMinima). Si alcanza, se cierra
    /// con OK y CustomApplicationContext abre MainForm; si no, descarga la actualización (UrlXmlActualizacion), la
    /// ejecuta y se cierra sin OK, con lo que el programa termina.
    /// </summary>
    public partial class UpdateForm : BaseForm
    {
        private readonly Label lblEstado = new Label { Name = "lblEstado", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public UpdateForm()
        {
            Name = "UpdateForm";
            Text = Program.NombreAplicacion;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(380, 90);
            lblEstado.Text = "Verificando la versión...";
            Controls.Add(lblEstado);
            Shown += UpdateForm_Shown;
        }

        private async void UpdateForm_Shown(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                var versionMinima = await Program.GetMongoDA().SelectVersionMinima();
                if (Program.VersionAplicacion >= versionMinima)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }

                Program.Logger.Information("La versión {0} es anterior a la mínima {1}", Program.VersionAplicacion, versionMinima);
                lblEstado.Text = $"Esta versión ({Program.VersionAplicacion}) es anterior a la mínima ({versionMinima}).\nDescargando la actualización...";
                var (resultado, path) = await UpdateCheck.DescargarActualizacion();
                if (resultado == ResultadoDescargaActualizacion.OK)
                {
                    Process.Start(path);
                }
                else
                {
                    MessageBox.Show($"Esta versión del Zaltano ({Program.VersionAplicacion}) ya no puede usarse y no se pudo descargar la actualización. Instale la versión {versionMinima} o posterior.",
                        "Actualización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Close();
            }, "Error al verificar la versión", () => Close());
        }
    }
}
