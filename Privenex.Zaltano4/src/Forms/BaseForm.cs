using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
	/// <summary>
	/// Base de las ventanas del programa: fuente, fondo y posición comunes.
	/// </summary>
	public class BaseForm : Form
	{
		public BaseForm()
		{
			Font = new Font("Open Sans", 8.25F);
			BackColor = Color.White;
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
