using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Alta y modificación de una jurisdicción de ingresos brutos de un importador: código (F6), porcentaje y exento.
    /// Un código ya cargado en el importador no se repite.
    /// </summary>
    public class JurisdiccionIngresosBrutosForm : FormularioCampos
    {
        private readonly TextBox codigo, porcentaje;
        private readonly CheckBox exento;

        private JurisdiccionIngresosBrutosForm(JurisdiccionIngresosBrutosImportador jurisdiccion, IEnumerable<string> codigosExistentes)
            : base("Jurisdicción de ingresos brutos")
        {
            codigo = Texto("Jurisdicción (F6)", jurisdiccion?.CodigoJurisdiccion);
            BuscadorDatosGenericos<JurisdiccionIngresosBrutos>(codigo);
            porcentaje = Texto("Porcentaje", jurisdiccion?.Porcentaje.ToString());
            exento = Check("Exento", jurisdiccion?.Exento ?? false);
            var otros = codigosExistentes.Where(c => c != jurisdiccion?.CodigoJurisdiccion).ToList();
            Validar = () => string.IsNullOrWhiteSpace(codigo.Text) ? "Debe ingresar la jurisdicción"
                : otros.Contains(codigo.Text.Trim()) ? "La jurisdicción ya está cargada"
                : porcentaje.GetDecimal() == null ? "Debe ingresar un porcentaje válido" : null;
        }

        private static (DialogResult, string codigo, decimal porcentaje, bool exento) Mostrar(JurisdiccionIngresosBrutosImportador jurisdiccion, IEnumerable<string> codigosExistentes)
        {
            using (var form = new JurisdiccionIngresosBrutosForm(jurisdiccion, codigosExistentes))
            {
                var resultado = form.ShowDialog();
                return resultado == DialogResult.OK
                    ? (resultado, form.codigo.Text.Trim(), form.porcentaje.GetDecimal().Value, form.exento.Checked)
                    : (resultado, null, 0m, false);
            }
        }

        public static (DialogResult, string codigo, decimal porcentaje, bool exento) MostrarCrear(IEnumerable<string> codigosExistentes) => Mostrar(null, codigosExistentes);

        public static (DialogResult, string codigo, decimal porcentaje, bool exento) MostrarModificar(JurisdiccionIngresosBrutosImportador jurisdiccion, IEnumerable<string> codigosExistentes) =>
            Mostrar(jurisdiccion, codigosExistentes);
    }
}
