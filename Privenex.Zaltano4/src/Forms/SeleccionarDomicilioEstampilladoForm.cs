using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Elección de uno de los domicilios de estampillado del importador.
    /// </summary>
    public class SeleccionarDomicilioEstampilladoForm : ListboxLista<TextoFila>
    {
        private SeleccionarDomicilioEstampilladoForm(string cuitImportador)
            : base("Domicilios de estampillado de " + cuitImportador, async () =>
            {
                var importador = await Program.GetMongoDA().SelectImportador(cuitImportador);
                return (importador?.DomiciliosEstampillado ?? new List<string>()).Select(d => new TextoFila { Texto = d });
            }, "Texto:Domicilio")
        {
        }

        public static (DialogResult, string domicilio) Mostrar(string cuitImportador)
        {
            var (resultado, fila) = Mostrar(new SeleccionarDomicilioEstampilladoForm(cuitImportador));
            return (resultado, fila?.Texto);
        }
    }
}
