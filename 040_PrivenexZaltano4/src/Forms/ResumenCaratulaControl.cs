using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Resumen" de PantallaPrincipalCaratulaControl. Declaración mínima con lo que llaman sus
    /// usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class ResumenCaratulaControl : UserControl
    {
        public ResumenCaratulaControl()
        {
        }

        public Task Cargar(string interno) => throw new NotImplementedException();
    }
}
