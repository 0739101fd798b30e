/*
 * Shows a modal picker of operation types loaded through SelectTiposOperacion. It returns the
 * dialog result with the first selected row's bound item on OK, or null otherwise. The private
 * constructor leaves Mostrar as the only way to open it from outside the class.
 */
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
	public class ListboxTiposOperacion : ListboxCodDesc<TipoOperacion>
	{
		private ListboxTiposOperacion() : base() { }

		protected override async Task<IEnumerable<TipoOperacion>> GetDatos()
		{
			return (await Program.GetMongoDA()
							.SelectTiposOperacion());
		}

		public static (DialogResult, TipoOperacion) Mostrar()
		{
			using var form = new ListboxTiposOperacion();
			var resultado = form.ShowDialog();
			if (resultado == DialogResult.OK)
			{
				var seleccionado = (TipoOperacion)form.DataGridView.SelectedRows[0].DataBoundItem;
				return (resultado, seleccionado);
			}

			return (resultado, null);
		}
	}
}
