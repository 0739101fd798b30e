/*
 * Runs the subclass's GetDatos behind a progress dialog when the form loads, binds the items to
 * the inherited grid sorted by description, enables the form and selects the first row. Typing in
 * the text box then moves the selection.
 */
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
	public abstract class ListboxCodDesc<T> : ListboxCodDesc where T : ICodDesc
	{
		protected override async void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			await Util.Try(async () =>
			{
				var datos = await this.EjecutarConProgressDialog("Cargando datos...", GetDatos());
				DataGridView.DataSource = datos.OrderBy(c => c.Descripcion).ToList();
				this.Enabled = true;
				DataGridView.Rows[0].Selected = true;
			}, "Error al cargar los datos", Close);
		}

		protected abstract Task<IEnumerable<T>> GetDatos();

		protected override void OnTextboxTextChanged(string texto)
		{
			if (!string.IsNullOrWhiteSpace(texto))
			{
				var textoTrim = texto.Trim();
				// A row matches when its code or description starts with the trimmed text,
				// ignoring case in the current culture. A null description never matches, and
				// blank text keeps the current selection.
				DataGridView.SeleccionarFila<T>(i =>
					i.Codigo.StartsWith(textoTrim, StringComparison.CurrentCultureIgnoreCase)
					|| (i.Descripcion?.StartsWith(textoTrim, StringComparison.CurrentCultureIgnoreCase) ?? false)
				);
			}
		}
	}
}
