using Privenex.Zaltano4.Entidades;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Alta de un catálogo: código, descripción y sufijo AA. Lo guarda quien lo llama.
    /// </summary>
    public class CatalogoForm : FormularioCampos
    {
        private readonly Catalogo catalogo = new Catalogo();

        private CatalogoForm() : base("Nuevo catálogo")
        {
            var codigo = Enlazar(catalogo, nameof(Catalogo.Codigo), "Código");
            Enlazar(catalogo, nameof(Catalogo.Descripcion), "Descripción");
            Enlazar(catalogo, nameof(Catalogo.SufijoAA), "Sufijo AA");
            Validar = () => string.IsNullOrWhiteSpace(codigo.Text) ? "Debe ingresar el código del catálogo" : null;
        }

        public static (DialogResult, Catalogo) MostrarCrear()
        {
            using (var form = new CatalogoForm())
            {
                var resultado = form.ShowDialog();
                return resultado == DialogResult.OK ? (resultado, form.catalogo) : (resultado, null);
            }
        }
    }
}
