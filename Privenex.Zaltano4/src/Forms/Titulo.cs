using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
	/// <summary>
	/// Franja de título de las pantallas: el texto de <see cref="TextoTitulo"/> sobre la imagen de fondo. Como cabecera
	/// (<see cref="Cabecera"/>) el texto es más grande.
	/// </summary>
	public class Titulo : UserControl
	{
		private readonly Label lblTitulo = new Label();
		private bool cabecera;

		public Titulo()
		{
			lblTitulo.Dock = DockStyle.Fill;
			lblTitulo.BackColor = Color.Transparent;
			lblTitulo.ForeColor = Color.White;
			lblTitulo.TextAlign = ContentAlignment.MiddleLeft;
			lblTitulo.Padding = new Padding(12, 0, 0, 0);
			Controls.Add(lblTitulo);
			BackColor = Color.FromArgb(80, 185, 255);
			Size = new Size(600, 50);
			AplicarFuente();
		}

		public string TextoTitulo
		{
			get { return lblTitulo.Text; }
			set { lblTitulo.Text = value; }
		}

		public bool Cabecera
		{
			get { return cabecera; }
			set
			{
				cabecera = value;
				AplicarFuente();
			}
		}

		private void AplicarFuente()
		{
			lblTitulo.Font = new Font("Open Sans", cabecera ? 18F : 14F, FontStyle.Bold);
		}
	}
}
