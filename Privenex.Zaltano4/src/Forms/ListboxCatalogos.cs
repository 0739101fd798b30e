using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Selector de catálogo.
    /// </summary>
    public class ListboxCatalogos : ListboxLista<Catalogo>
    {
        private ListboxCatalogos()
            : base("Catálogos", async () => (IEnumerable<Catalogo>)await Program.GetMongoDA().SelectCatalogos(), "Codigo:Código", "Descripcion:Descripción")
        {
        }

        public static (DialogResult, Catalogo) Mostrar() => Mostrar(new ListboxCatalogos());
    }
}
