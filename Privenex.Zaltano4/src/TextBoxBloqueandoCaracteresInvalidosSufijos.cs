/*
 * Text box that blocks typing of '(', ')', '-' and '@'. A character message carrying one of them
 * is marked as handled by returning true, so that keystroke inserts nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
	public class TextBoxBloqueandoCaracteresInvalidosSufijos : BaseTextBox
	{
		private const int WM_CHAR = 0x0102;
		private const int WM_SYSCHAR = 0x0106;
		static readonly char[] caracteresInvalidos = new char[] { '(', ')', '-', '@' };

		protected override bool ProcessKeyMessage(ref Message msg)
		{
			if (msg.Msg == WM_CHAR || msg.Msg == WM_SYSCHAR)
			{
				if (caracteresInvalidos.Contains((char)msg.WParam.ToInt32()))
					return true;
			}

			return base.ProcessKeyMessage(ref msg);
		}
	}
}
