using Privenex.ControlesPersonalisados;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Asignación de un valor leído de una planilla Excel a un código del sistema (país, unidad o estado de la
    /// mercadería): muestra el valor de la planilla y pide el código. Base de IngresoPaisExcel, IngresoUnidadExcel
    /// e IngresoEstadoMercExcel.
    /// </summary>
    public class IngresoCodigoExcel : InputBox
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        protected IngresoCodigoExcel(string titulo, string mensaje, bool numerico) : base(titulo, mensaje)
        {
            BotonOk.Click += (s, e) =>
            {
                var codigo = TextBox.Text.Trim();
                if (codigo.Length == 0 || (numerico && !int.TryParse(codigo, out _)))
                {
                    errorProvider.SetError(TextBox, numerico ? "El código debe ser numérico" : "Debe ingresar un código");
                    DialogResult = DialogResult.None;
                }
            };
        }

        protected static DialogResult Mostrar(IngresoCodigoExcel form, out string codigo)
        {
            using (form)
            {
                var resultado = form.ShowDialog();
                codigo = resultado == DialogResult.OK ? form.TextBox.Text.Trim() : null;
                return resultado;
            }
        }

        /// <summary>
        /// Pide un valor de planilla nuevo: no vacío y que no esté entre los existentes (sin distinguir mayúsculas).
        /// </summary>
        protected static DialogResult MostrarValorNuevo(string titulo, IEnumerable<string> valoresExistentes, out string valorExcel)
        {
            var existentes = new HashSet<string>(valoresExistentes ?? Enumerable.Empty<string>(), StringComparer.OrdinalIgnoreCase);
            using (var form = new IngresoCodigoExcel(titulo, "Ingrese el valor tal como figura en la planilla", false))
            {
                form.BotonOk.Click += (s, e) =>
                {
                    if (existentes.Contains(form.TextBox.Text.Trim()))
                    {
                        form.errorProvider.SetError(form.TextBox, "Ya existe una asignación para ese valor");
                        form.DialogResult = DialogResult.None;
                    }
                };
                var resultado = form.ShowDialog();
                valorExcel = resultado == DialogResult.OK ? form.TextBox.Text.Trim() : null;
                return resultado;
            }
        }
    }
}
