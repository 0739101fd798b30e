using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Presupuesto" de PantallaPrincipalCaratulaControl. Declaración mínima con lo que llaman
    /// sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class ListadoPresupuestoForm : UserControl
    {
        public ListadoPresupuestoForm()
        {
        }

        public Task CargarPresupuestos(string interno) => throw new NotImplementedException();
    }
}
