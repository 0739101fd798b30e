using System.Collections.Generic;
using System.Linq;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Domicilios de estampillado de un importador; devuelve la lista resultante (sin los vacíos).
    /// </summary>
    public class DomiciliosEstampilladoImportadorForm : EditorLista<TextoFila>
    {
        private DomiciliosEstampilladoImportadorForm(string nombreImportador, List<string> domicilios)
            : base("Domicilios de estampillado de " + nombreImportador, domicilios?.Select(d => new TextoFila { Texto = d }), "Texto:Domicilio")
        {
            Grilla.Columns[0].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        }

        public static IEnumerable<string> Mostrar(string nombreImportador, List<string> domicilios) =>
            Mostrar(new DomiciliosEstampilladoImportadorForm(nombreImportador, domicilios)).Select(f => f.Texto?.Trim()).Where(d => !string.IsNullOrEmpty(d)).ToList();
    }
}
