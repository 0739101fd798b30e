using System;
using System.ComponentModel;
using System.Windows.Forms;
using Privenex.ControlesPersonalisados;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;

namespace Privenex.Zaltano4
{
    /// <summary>
    /// Esta clase muestra un pop-up con un cuadro de texto para que el usuario ingrese un valor
    /// </summary>
    public class InputBoxFactura : InputBox
    {
        /// <summary>
        /// Null or non-export subregimenes only require some text to be entered; only type "E"
        /// checks the format.
        /// </summary>
        private readonly Subregimen subregimen;
        private readonly ErrorProvider errorProvider1;

        private InputBoxFactura(string titulo, string mensaje, Subregimen subregimen) : base(titulo, mensaje)
        {
            this.subregimen = subregimen;
            // Validating runs when focus leaves the box and again through ValidateChildren when OK
            // is clicked.
            this.TextBox.Validating += this.ValidacionTextBox;
            this.BotonOk.Click += this.botonOK_Click;
            errorProvider1 = new ErrorProvider();
        }

        private void ValidacionTextBox(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.TextBox.Text))
            {
                errorProvider1.SetError(this.TextBox, "Debe ingresar el numero de la factura");
                // Cancel keeps focus in the box until a value is entered.
                e.Cancel = true;
                return;
            }

            if (this.subregimen?.Tipo == "E")
            {
                if (ValidadorFactura.ValidarNroFacturaExpo(this.TextBox.Text?.Trim()))
                {
                    // The text is trimmed before validating, matching the trimmed value that
                    // Mostrar returns.
                    errorProvider1.SetError(this.TextBox, "");
                }
                else
                {
                    errorProvider1.SetError(this.TextBox, "El numero de factura de una exportacion debe tener el formato xxxxx-xxxxxxxx donde x es un digito");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                errorProvider1.SetError(this.TextBox, "");
            }
        }

        private void botonOK_Click(object sender, EventArgs e)
        {
            // DialogResult.None keeps the dialog open, so it closes with OK only when validation
            // passes.
            if (this.ValidateChildren())
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }

        #region Public static methods
        /// <summary>
        /// Marked as an error so callers must pass a subregimen for invoice validation; if it is
        /// reached at run time anyway, it throws.
        /// </summary>
        [Obsolete("Usar version con mas parametros", true)]
        public static DialogResult Mostrar(string titulo, string mensaje, out string cadenaIngresada)
        {
            throw new InvalidOperationException("Usar version con mas parametros");
        }
        /// <summary>
        /// Permite mostrar una ventana con un cuadro de texto y un boton, con un texto ya ingresado
        /// </summary>
        /// <param name="titulo">titulo de la ventana</param>
        /// <param name="mensaje">mensaje que se muestra</param>
        /// <param name="valorDefecto">valor a autocompletar</param>
        /// <param name="subregimen">subregimen usado para validar el numero de factura</param>
        /// <param name="cadenaIngresada">cadena ingresa por el usuario</param>
        /// <returns>resultado del dialogo</returns>
        public static DialogResult Mostrar(string titulo, string mensaje, string valorDefecto, Subregimen subregimen, out string cadenaIngresada)
        {
            using (InputBoxFactura inputBox = new InputBoxFactura(titulo, mensaje, subregimen))
            {
                inputBox.TextBox.Text = valorDefecto;
                DialogResult result = inputBox.ShowDialog();
                // The text is read even on Cancel, so callers should check result before using
                // cadenaIngresada.
                cadenaIngresada = inputBox.TextBox.Text?.Trim();
                return result;
            }
        }
        #endregion
    }
}
