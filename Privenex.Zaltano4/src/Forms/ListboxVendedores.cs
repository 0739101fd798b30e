using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Selector de vendedor.
    /// </summary>
    public class ListboxVendedores : ListboxLista<Vendedor>
    {
        private ListboxVendedores()
            : base("Vendedores", async () => (IEnumerable<Vendedor>)await Program.GetMongoDA().SelectVendedores(), "Codigo:Código", "Nombre", "Domicilio")
        {
        }

        public static (DialogResult, Vendedor) Mostrar() => Mostrar(new ListboxVendedores());
    }
}
