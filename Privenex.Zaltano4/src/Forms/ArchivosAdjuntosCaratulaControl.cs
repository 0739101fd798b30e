using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Archivos" de PantallaPrincipalCaratulaControl, que la pantalla quita al iniciar: los adjuntos se
    /// guardan en Google Drive, un servicio de afuera que aquí no se conecta.
    /// </summary>
    public partial class ArchivosAdjuntosCaratulaControl : UserControl
    {
        private readonly Label lblEstado = new Label { Name = "lblEstado", AutoSize = true, Dock = DockStyle.Top };

        public ArchivosAdjuntosCaratulaControl()
        {
            Controls.Add(lblEstado);
        }

        public Task IniciarSesionGoogleDrive()
        {
            lblEstado.Text = "Los archivos adjuntos se guardan en Google Drive, que no está disponible en esta instalación.";
            return Task.CompletedTask;
        }
    }
}
