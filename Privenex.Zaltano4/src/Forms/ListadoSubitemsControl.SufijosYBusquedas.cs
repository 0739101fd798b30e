/*
 * Applies a suffix value to the marked sub-items through the Mongo data layer, and runs three
 * prompted searches over the sub-item list. The searches store a search type and text in fields,
 * then reload the list through CargarSubitems. The suffix update reads and changes the shared
 * seleccion set, and it reloads the open sub-item in subitemForm1 when that item was marked.
 */
using Privenex.ControlesPersonalisados;
using Privenex.Zaltano4.DA;
using Privenex.Util.Ale;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    public partial class ListadoSubitemsControl : UserControl
    {
        private async Task AplicarSufijoMarcados(string sufijo, string valor)
        {
            bool incluyeAbierto = seleccion.Contains(subitemForm1.IdSubitem);
            // When every sub-item is marked, an empty selection is sent instead of the full list;
            // for example, 40 of 40 marked sends an empty set.
            if (seleccion.Count == cantidadsubitems) seleccion.Clear();
            (bool r, string Error) = await Program.GetMongoDA().ModificarSufijoVariosSubitems(Carpeta, sufijo, valor, seleccion);
            if (r)
            {
                // The reload result replaces r, so the later steps and the success message run
                // only if both the update and the reload succeeded.
                r = await this.CargarSubitems(true);
                // Whether the open sub-item was marked is taken before the selection is cleared
                // or reloaded.
                if (r && incluyeAbierto)
                {
                    seleccion.Remove(subitemForm1.IdSubitem);
                    await subitemForm1.CargarSubitemNuevo(Carpeta);
                    // The grid refresh is queued on the control's UI thread, so it runs after this
                    // method's current step rather than inside it.
                    MetodosExtension.BeginInvoke(this,
                         new Action(
                             () =>
                             {
                                 gridView1.RefreshData();
                             }));
                }
                if (r) MessageBox.Show("Sufijo actualizado.", "Establecer Sufijo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Only a failed update shows the returned Error text; a failed reload shows no
                // message.
                MessageBox.Show(Error, "Establecer Sufijo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only OK changes the search; cancelling keeps the previous type and value and skips the
        /// reload.
        /// </summary>
        private async void BuscarPorDescripcion()
        {
            string texto = null;
            if (InputBoxRequerido.Mostrar("Ingresar busqueda descripcion", "Ingrese la descripción que desea buscar", out texto) == System.Windows.Forms.DialogResult.OK)
            {
                tipoBusquedaSubitems = TipoBusquedaSubitems.Descripcion;
                // The text is trimmed first, so an entry of "  abc " is stored as "abc".
                valorBusquedaSubitems = texto.Trim();
                await CargarSubitems(true);
            }
        }

        private async void BuscarPorNcm()
        {
            string texto = null;
            if (InputBoxRequerido.Mostrar("Ingresar busqueda NCM", "Ingrese la posición que desea buscar", out texto) == System.Windows.Forms.DialogResult.OK)
            {
                tipoBusquedaSubitems = TipoBusquedaSubitems.NCM;
                valorBusquedaSubitems = texto.Trim();
                await CargarSubitems(true);
            }
        }

        private async void BuscarPorSufijo()
        {
            string texto = null;
            if (InputBoxRequerido.Mostrar("Ingresar busqueda sufijos", "Ingrese el valor que desea buscar en los sufijos", out texto) == System.Windows.Forms.DialogResult.OK)
            {
                tipoBusquedaSubitems = TipoBusquedaSubitems.Sufijo;
                valorBusquedaSubitems = texto.Trim();
                await CargarSubitems(true);
            }
        }
    }
}
