using Privenex.Zaltano4.DA;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pide la posición a reemplazar y la nueva (F6 las busca entre los tipos de posición indicados).
    /// </summary>
    public class EstablecerNcmForm : FormularioCampos
    {
        private readonly TextBox ncm, ncmNuevo;

        private EstablecerNcmForm(TipoNcm[] tipos) : base("Reemplazar posición")
        {
            ncm = Texto("Posición a reemplazar (F6)");
            ncmNuevo = Texto("Posición nueva (F6)");
            BuscadorNcm(ncm, tipos);
            BuscadorNcm(ncmNuevo, tipos);
            Validar = () => string.IsNullOrWhiteSpace(ncm.Text) || string.IsNullOrWhiteSpace(ncmNuevo.Text) ? "Debe ingresar ambas posiciones" : null;
        }

        public static (DialogResult, string ncm, string ncmNuevo) Mostrar(TipoNcm[] tipos)
        {
            using (var form = new EstablecerNcmForm(tipos))
            {
                var resultado = form.ShowDialog();
                return resultado == DialogResult.OK ? (resultado, form.ncm.Text.Trim(), form.ncmNuevo.Text.Trim()) : (resultado, null, null);
            }
        }
    }
}
