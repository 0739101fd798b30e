using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Copia de un artículo del catálogo a otro código y/o catálogo; OK = copiado.
    /// </summary>
    public class CopiarArticuloCatalogoForm : FormularioCampos
    {
        public CopiarArticuloCatalogoForm(string codigoCatalogo, string codigoArticulo) : base("Copiar artículo " + codigoArticulo)
        {
            var catalogoCopia = Texto("Catálogo destino", codigoCatalogo);
            BuscadorDatosCatalogo(catalogoCopia);
            var articuloCopia = Texto("Código del artículo nuevo");
            Validar = () => string.IsNullOrWhiteSpace(catalogoCopia.Text) || string.IsNullOrWhiteSpace(articuloCopia.Text)
                ? "Debe ingresar el catálogo y el código del artículo nuevo" : null;
            Guardar = async () =>
            {
                if (!await this.ObtenerPermiso(Entidades.TipoLock.CatalogoOrden, catalogoCopia.Text.Trim(), "copiar el artículo al catálogo " + catalogoCopia.Text.Trim()))
                    return false;
                var (exito, mensaje) = await this.EjecutarConProgressDialog("Copiando artículo...", Program.GetMongoDA()
                    .CopiarArticulo(codigoCatalogo, codigoArticulo, catalogoCopia.Text.Trim(), articuloCopia.Text.Trim()));
                if (!exito)
                    MessageBox.Show(mensaje, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return exito;
            };
        }

        private static void BuscadorDatosCatalogo(TextBox cuadro) => Buscador(cuadro, _ =>
        {
            var (resultado, catalogo) = ListboxCatalogos.Mostrar();
            return resultado == DialogResult.OK ? catalogo.Codigo : null;
        });
    }
}
