using System.Linq;
using System.Windows.Forms;

namespace Privenex.Util.Gui
{
    public static class DecorateGui
    {
        /// <summary>
        /// Deja seleccionado el primer control (por TabIndex) que puede recibir el foco.
        /// </summary>
        public static void setFocus(Control.ControlCollection controles)
        {
            Control primero = controles.Cast<Control>().Where(c => c.CanSelect && c.TabStop).OrderBy(c => c.TabIndex).FirstOrDefault();
            if (primero != null)
            {
                primero.Select();
            }
        }

        /// <summary>
        /// Al entrar a un cuadro de texto (o combo) se selecciona todo su texto, tambien en los
        /// controles contenidos en paneles.
        /// </summary>
        public static void setEnterEventAllControl(Control.ControlCollection controles)
        {
            foreach (Control control in controles)
            {
                if (control is TextBox textBox)
                {
                    textBox.Enter += (s, e) => textBox.SelectAll();
                }
                else if (control is ComboBox comboBox)
                {
                    comboBox.Enter += (s, e) => comboBox.SelectAll();
                }
                if (control.HasChildren)
                {
                    setEnterEventAllControl(control.Controls);
                }
            }
        }
    }
}
