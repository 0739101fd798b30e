using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Privenex.Zaltano4.Entidades;

namespace Privenex.Zaltano4
{
	/// <summary>
	/// Elección de un sufijo de una lista (código - detalle). Se crea sólo con Mostrar o MostrarConSobreescribir.
	/// </summary>
	public class ListBoxSufijos : Form
	{
		private readonly ListBox listBox1 = new ListBox();
		private readonly CheckBox checkSobreescribir = new CheckBox();

		private ListBoxSufijos(string mensaje, List<Sufijo> listaSufijos, string valorDefecto, bool habilitarSobreescribir)
		{
			Text = "Ingrese sufijo";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(340, 310);

			var messageText = new Label { Location = new Point(19, 10), Size = new Size(302, 21), TextAlign = ContentAlignment.MiddleCenter, Text = mensaje };
			listBox1.Location = new Point(19, 35);
			listBox1.Size = new Size(302, 199);
			listBox1.HorizontalScrollbar = true;
			listBox1.DataSource = listaSufijos;
			listBox1.DisplayMember = nameof(Sufijo.Codigo);
			listBox1.ValueMember = nameof(Sufijo.Codigo);
			listBox1.FormattingEnabled = true;
			listBox1.Format += (s, e) =>
			{
				var sufijo = (Sufijo)e.ListItem;
				e.Value = sufijo.Codigo + " - " + sufijo.Detalle;
			};
			// Sin valor por defecto queda la selección con la que empieza la lista.
			if (!string.IsNullOrEmpty(valorDefecto) && listaSufijos.Any(s => s.Codigo == valorDefecto))
				listBox1.SelectedValue = valorDefecto;
			listBox1.DoubleClick += (s, e) => { if (listBox1.SelectedIndex >= 0) DialogResult = DialogResult.OK; };

			checkSobreescribir.Text = "Sobreescribir";
			checkSobreescribir.AutoSize = true;
			checkSobreescribir.Location = new Point(130, 250);
			checkSobreescribir.Visible = habilitarSobreescribir;

			var botonCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, CausesValidation = false, Location = new Point(19, 275), Size = new Size(75, 23) };
			var botonOK = new Button { Text = "Ingresar", DialogResult = DialogResult.OK, Location = new Point(246, 275), Size = new Size(75, 23) };

			Controls.AddRange(new Control[] { messageText, listBox1, checkSobreescribir, botonCancelar, botonOK });
			AcceptButton = botonOK;
			CancelButton = botonCancelar;
		}

		/// <summary>
		/// <paramref name="seleccion"/> es el índice elegido en la lista (-1 si no hay ninguno), también al cancelar.
		/// </summary>
		public static DialogResult Mostrar(string mensaje, List<Sufijo> listaSufijos, out int seleccion, string valorDefecto = "", Form formPadre = null)
		{
			using (var form = new ListBoxSufijos(mensaje, listaSufijos, valorDefecto, false))
			{
				var resultado = form.ShowDialog(formPadre);
				seleccion = form.listBox1.SelectedIndex;
				return resultado;
			}
		}

		public static DialogResult MostrarConSobreescribir(string mensaje, List<Sufijo> listaSufijos, out int seleccion, out bool sobreescribir, string valorDefecto = "", Form formPadre = null)
		{
			using (var form = new ListBoxSufijos(mensaje, listaSufijos, valorDefecto, true))
			{
				var resultado = form.ShowDialog(formPadre);
				seleccion = form.listBox1.SelectedIndex;
				sobreescribir = form.checkSobreescribir.Checked;
				return resultado;
			}
		}

		/// <summary>
		/// Las flechas mueven la selección de la lista desde cualquier control.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Up)
			{
				if (listBox1.SelectedIndex > 0)
					listBox1.SelectedIndex--;
				return true;
			}
			if (keyData == Keys.Down)
			{
				if (listBox1.SelectedIndex < listBox1.Items.Count - 1)
					listBox1.SelectedIndex++;
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
