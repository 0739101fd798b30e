using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Tareas" de PantallaPrincipalCaratulaControl. Declaración mínima con lo que llaman sus
    /// usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class TareasCaratulaControl : UserControl
    {
        public event EventHandler EventoBotonPlantillas;

        public TareasCaratulaControl()
        {
        }

        public Task CargarTareasCaratula(string interno) => throw new NotImplementedException();
    }
}
