using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Panel de carga y edición de un subitem dentro de ListadoSubitemsControl. Declaración mínima con
    /// lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class SubitemForm : UserControl
    {
        public event EventHandler<SubitemGuardadoEventArgs> SubitemGuardado;

        public SubitemForm()
        {
        }

        /// <summary>Altura que el panel necesita en el splitter.</summary>
        public int Altura { get; protected set; }

        public bool Bloqueado { get; set; }

        /// <summary>Id del subitem abierto (null si es uno nuevo).</summary>
        public string IdSubitem { get; protected set; }

        public Task CargarSubitem(string carpeta, string idSubitem) => throw new NotImplementedException();

        public Task CargarSubitemNuevo(string carpeta) => throw new NotImplementedException();

        public void GuardarSubitem(bool nuevoAlGuardar) => throw new NotImplementedException();

        public void SelectSalteandoValidacion(Control siguiente) => throw new NotImplementedException();
    }
}
