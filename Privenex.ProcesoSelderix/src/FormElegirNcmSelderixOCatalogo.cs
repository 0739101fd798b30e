using System.Windows.Forms;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// El NCM del XML y el del catalogo son validos y distintos: el usuario elige cual usar.
    /// </summary>
    public static class FormElegirNcmSelderixOCatalogo
    {
        public static DialogResult Mostrar(string articulo, string ncmSelderix, string sufijosSelderix, string ncmCatalogo, string sufijosCatalogo, out bool seEligioNcmCatalogo)
        {
            var resultado = MessageBox.Show("El articulo " + articulo + " tiene distinto NCM en Selderix y en el catalogo.\n\n" +
                "Selderix: " + ncmSelderix + " " + sufijosSelderix + "\nCatalogo: " + ncmCatalogo + " " + sufijosCatalogo +
                "\n\n¿Desea usar el NCM del catalogo? (No: se usa el de Selderix)", "Elegir NCM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            seEligioNcmCatalogo = resultado == DialogResult.Yes;
            return resultado;
        }
    }
}
