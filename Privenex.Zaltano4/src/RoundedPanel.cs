/*
 * Panel drawn with rounded corners. It first paints its parent's background and content into its
 * own area, then fills a rounded path with BackColor. The corners outside that path therefore show
 * whatever lies behind the panel.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace Privenex.Zaltano4
{
	public class RoundedPanel : Panel
	{
		#region Private Methods
		private void SimulateTransparency(PaintEventArgs pevent)
		{
			var g = pevent.Graphics.BeginContainer();

			// Shifting by the panel's position lets the parent paint in its own coordinates;
			// EndContainer then restores the earlier graphics state.
			pevent.Graphics.TranslateTransform(-this.Left, -this.Top);
			var args = new PaintEventArgs(pevent.Graphics, this.Bounds);
			this.InvokePaintBackground(this.Parent, args);
			this.InvokePaint(this.Parent, args);
			pevent.Graphics.ResetTransform();
			pevent.Graphics.EndContainer(g);
		}
		#endregion

		#region Overriden Methods

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			SimulateTransparency(e);
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			using (System.Drawing.Drawing2D.GraphicsPath path = ControlMethods.RoundedRect(
				this.ClientRectangle, Radius))
			{
				using (SolidBrush b = new SolidBrush(this.BackColor))
				{
					e.Graphics.FillPath(b, path);
				}
			}
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// Pixel radius
		/// </summary>
		[DefaultValue(5)]
		public int Radius { get; set; } = 5;
		#endregion
	}
}
