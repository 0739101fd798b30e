using System;
using System.Linq;
using System.Windows.Forms;
using Privenex.Util.Ale;

namespace Privenex.Util.Gui
{
    public static class Validation
    {
        /// <summary>
        /// CUIT de 11 digitos con digito verificador correcto. Un texto con letras no es valido.
        /// </summary>
        public static bool isValidCuit(string cuit)
        {
            try
            {
                return cuit.ValidarCuit();
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// True cuando ningun control (ni los contenidos en paneles) tiene un error en el ErrorProvider.
        /// </summary>
        public static bool isValidForm(Control.ControlCollection controles, ErrorProvider errorProvider)
        {
            // Sobre una copia: ErrorProvider.GetError de Mono agrega al contenedor el control de su icono.
            foreach (Control control in controles.Cast<Control>().ToArray())
            {
                if (errorProvider.GetError(control) != "")
                {
                    return false;
                }
                if (control.HasChildren && !isValidForm(control.Controls, errorProvider))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
