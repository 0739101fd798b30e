using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Archivos" de PantallaPrincipalCaratulaControl (la pantalla la quita al iniciar).
    /// Declaración mínima con lo que llaman sus usuarios; la completa el issue 13.
    /// </summary>
    public partial class ArchivosAdjuntosCaratulaControl : UserControl
    {
        public ArchivosAdjuntosCaratulaControl()
        {
        }

        public Task IniciarSesionGoogleDrive() => throw new NotImplementedException();
    }
}
