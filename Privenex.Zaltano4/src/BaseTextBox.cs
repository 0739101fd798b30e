/*
 * Text box given a fixed single-line border and a light grey background, both set once in the
 * constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
    public class BaseTextBox : TextBox
    {
        public BaseTextBox() : base()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = ColorTranslator.FromHtml("#f5f5f5"); // Hexadecimal #F5F5F5
        }
    }
}
