using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Alta y modificación de una información complementaria de la carátula: código (F6) y valor. En el alta el código no
    /// puede estar ya cargado; en la modificación el código queda fijo.
    /// </summary>
    public class InformacionComplementariaCaratulaForm : FormularioCampos
    {
        private readonly TextBox codigo, valor;

        private InformacionComplementariaCaratulaForm(string codigoActual, string valorActual, IEnumerable<InformacionComplementariaCaratula> existentes)
            : base("Información complementaria")
        {
            codigo = Texto("Código (F6)", codigoActual);
            codigo.ReadOnly = existentes == null;
            if (existentes != null)
                Buscador(codigo, _ =>
                {
                    var (resultado, informacion) = ListboxInformacionComplementaria.Mostrar(TipoInformacionComplementaria.Embarque);
                    return resultado == DialogResult.OK ? informacion.Codigo : null;
                });
            valor = Texto("Valor", valorActual);
            var cargados = existentes?.Select(i => i.Codigo).ToList() ?? new List<string>();
            Validar = () => string.IsNullOrWhiteSpace(codigo.Text) ? "Debe ingresar el código"
                : cargados.Contains(codigo.Text.Trim()) ? "La información complementaria ya está cargada"
                : string.IsNullOrWhiteSpace(valor.Text) ? "Debe ingresar el valor" : null;
        }

        private static (DialogResult, string codigo, string valor) Mostrar(InformacionComplementariaCaratulaForm form)
        {
            using (form)
            {
                var resultado = form.ShowDialog();
                return resultado == DialogResult.OK ? (resultado, form.codigo.Text.Trim(), form.valor.Text.Trim()) : (resultado, null, null);
            }
        }

        public static (DialogResult, string codigo, string valor) MostrarCrear(IEnumerable<InformacionComplementariaCaratula> existentes) =>
            Mostrar(new InformacionComplementariaCaratulaForm(null, null, existentes ?? new List<InformacionComplementariaCaratula>()));

        public static (DialogResult, string codigo, string valor) MostrarModificar(string codigo, string valor) =>
            Mostrar(new InformacionComplementariaCaratulaForm(codigo, valor, null));
    }
}
