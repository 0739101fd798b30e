/*
 * Label painted only as ForeColor text drawn from the top-left of the client area, with no
 * background painting and no use of TextAlign.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
    public class CustomLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brB = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(Text, Font, brB, ClientRectangle);
            }
        }
    }
}
