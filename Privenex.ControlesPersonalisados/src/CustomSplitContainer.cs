using System.Drawing;
using System.Windows.Forms;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// SplitContainer cuya barra muestra una marca para arrastrarla y que no entra en el orden de tabulación.
    /// </summary>
    public class CustomSplitContainer : SplitContainer
    {
        public CustomSplitContainer()
        {
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = SplitterRectangle;
            var centro = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
            for (int i = -2; i <= 2; i++)
            {
                var p = Orientation == Orientation.Horizontal ? new Point(centro.X + i * 4, centro.Y) : new Point(centro.X, centro.Y + i * 4);
                e.Graphics.FillRectangle(SystemBrushes.ControlDark, p.X - 1, p.Y - 1, 2, 2);
            }
        }
    }
}
