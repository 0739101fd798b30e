using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
	/// <summary>
	/// TextBox que muestra en gris el texto de <see cref="Placeholder"/> mientras está vacío y sin foco.
	/// </summary>
	public class TextBoxConPlaceholder : TextBox
	{
		private string placeholder;

		public string Placeholder
		{
			get { return placeholder; }
			set
			{
				placeholder = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Se produce cuando Delete borra texto (lo maneja CustomTextBox).
		/// </summary>
		public event EventHandler DeletePresionado;

		protected void InvocarDeletePresionado()
		{
			DeletePresionado?.Invoke(this, EventArgs.Empty);
			Invalidate();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// WM_PAINT: el TextBox se pinta solo; el placeholder se dibuja encima cuando corresponde.
			if (m.Msg == 0x000F && !string.IsNullOrEmpty(placeholder) && TextLength == 0 && !Focused)
			{
				using (var g = CreateGraphics())
				{
					TextRenderer.DrawText(g, placeholder, Font, ClientRectangle, SystemColors.GrayText, BackColor,
						TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
				}
			}
		}
	}
}
