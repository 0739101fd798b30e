using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Selector de importador/exportador. Con <c>permitirEditar</c>, Insert da de alta uno nuevo y F6 modifica el
    /// elegido en ImportadorForm, y se guarda con sus ventajas y plantillas.
    /// </summary>
    public class ListboxImportadores : ListboxLista<ImportadorMongo>
    {
        private ListboxImportadores(bool permitirEditar)
            : base("Importadores / Exportadores", async () => (IEnumerable<ImportadorMongo>)await Program.GetMongoDA().SelectImportadores(), "CUIT", "Nombre")
        {
            if (permitirEditar)
            {
                Crear = () => Guardar(ImportadorForm.MostrarCrear(Datos));
                Modificar = importador => Guardar(ImportadorForm.MostrarModificar(importador));
            }
        }

        private async Task<ImportadorMongo> Guardar((DialogResult DialogResult, ImportadorMongo Importador, IEnumerable<VentajaImportador> Ventajas, IEnumerable<PlantillaCalculoImportador> Plantillas) editado)
        {
            if (editado.DialogResult != DialogResult.OK)
                return null;
            // Un importador existente se modifica con su permiso; uno nuevo todavía no tiene Id.
            if (editado.Importador.Id != null && !await this.ObtenerPermiso(TipoLock.Importador, editado.Importador.Id, "modificar el importador " + editado.Importador.CUIT))
                return null;
            var (ok, error) = await this.EjecutarConProgressDialog("Guardando importador...", Program.GetMongoDA().InsertImportadorConVentajas(editado.Importador, editado.Ventajas, editado.Plantillas));
            if (!ok)
                MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return ok ? editado.Importador : null;
        }

        public static (DialogResult, ImportadorMongo) Mostrar(bool permitirEditar) => Mostrar(new ListboxImportadores(permitirEditar));
    }
}
