using System;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Ingreso del valor de un sufijo. Un sufijo numérico solo admite dígitos y se devuelve completado con ceros a la
    /// izquierda hasta seis; uno de texto no puede quedar vacío.
    /// </summary>
    public class InputBoxSufijos : InputBox
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        private readonly bool esNumero;

        private InputBoxSufijos(string titulo, string mensaje, bool esNumero) : base(titulo, mensaje)
        {
            this.esNumero = esNumero;
            TextBox.MaxLength = 20;
            BotonOk.Click += BotonOk_Click;
        }

        private void BotonOk_Click(object sender, EventArgs e)
        {
            string texto = TextBox.Text.Trim();
            string error = texto == "" ? "Debe ingresar un valor" : esNumero && !texto.All(char.IsDigit) ? "Solo se admiten números" : "";
            errorProvider.SetError(TextBox, error);
            if (error != "")
            {
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Con OK deja en input el valor ingresado; con Cancel no lo toca.
        /// </summary>
        public static DialogResult Mostrar(string titulo, string mensaje, ref string input, bool esNumero, string valorDefecto = "")
        {
            using (var form = new InputBoxSufijos(titulo, mensaje, esNumero))
            {
                form.TextBox.Text = valorDefecto;
                DialogResult resultado = form.ShowDialog();
                if (resultado == DialogResult.OK)
                {
                    string texto = form.TextBox.Text.Trim();
                    input = esNumero ? texto.PadLeft(6, '0') : texto;
                }
                return resultado;
            }
        }
    }
}
