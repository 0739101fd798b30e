using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Selector de despachante. Con <c>permitirAgregar</c>, Insert agrega uno de los despachantes disponibles para
    /// insertar.
    /// </summary>
    public class ListboxDespachantes : ListboxLista<DespachanteMongo>
    {
        private ListboxDespachantes(bool permitirAgregar)
            : base("Despachantes", async () => (IEnumerable<DespachanteMongo>)await Program.GetMongoDA().SelectDespachantes(), "CUIT", "Nombre")
        {
            if (permitirAgregar)
                Crear = async () =>
                {
                    var (resultado, disponible) = ListboxLista<CUITNombre>.Mostrar(new ListboxLista<CUITNombre>("Despachantes disponibles",
                        async () => (IEnumerable<CUITNombre>)await Program.GetMongoDA().GetDespachantesDisponiblesParaInsertar(), "CUIT", "Nombre"));
                    if (resultado != DialogResult.OK)
                        return null;
                    var despachante = new DespachanteMongo
                    {
                        CUIT = disponible.CUIT,
                        Nombre = disponible.Nombre,
                        NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
                        CreadoPor = Program.UsuarioActual.Id,
                        CreadoEl = DateTime.Now,
                        ModificadoPor = Program.UsuarioActual.Id,
                        ModificadoEl = DateTime.Now
                    };
                    if (!await this.ObtenerPermiso(TipoLock.Despachante, despachante.CUIT, "agregar el despachante " + despachante.CUIT))
                        return null;
                    var (ok, error) = await this.EjecutarConProgressDialog("Agregando despachante...", Program.GetMongoDA().InsertDespachante(despachante));
                    if (!ok)
                        MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return ok ? despachante : null;
                };
        }

        public static (DialogResult, DespachanteMongo) Mostrar(bool permitirAgregar) => Mostrar(new ListboxDespachantes(permitirAgregar));
    }
}
