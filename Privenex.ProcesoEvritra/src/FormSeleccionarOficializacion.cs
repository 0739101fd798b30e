using System;
using System.Windows.Forms;

namespace Privenex.ProcesoEvritra
{
    /// <summary>
    /// Ingreso del número de oficialización (despacho) de una carátula.
    /// </summary>
    public class FormSeleccionarOficializacion : FormIngreso
    {
        private readonly TextBox textBoxOficializacion;

        private FormSeleccionarOficializacion() : base("Nro. de oficialización")
        {
            textBoxOficializacion = Campo("textBoxOficializacion", "Nro. de oficialización", new TextBox());
            botonOK.Click += (s, e) => Validar(textBoxOficializacion, Requerido(textBoxOficializacion, "Ingrese el número de oficialización"));
        }

        public static DialogResult Mostrar(out string nroOficializacion)
        {
            using (var form = new FormSeleccionarOficializacion())
            {
                DialogResult resultado = form.ShowDialog();
                nroOficializacion = form.textBoxOficializacion.Text.Trim();
                return resultado;
            }
        }
    }
}
