/*
 * Shows a modal picker of generic items of type T read through BuscarDatosGenericos. It returns
 * the dialog result with the first selected row's bound item on OK, or default(T) otherwise.
 */
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
	public class ListboxDatosGenericos<T> : ListboxCodDesc<T> where T : ICodDesc
	{
		/// <summary>
		/// Because the constructor is private, code outside this class can only open the picker
		/// through Mostrar.
		/// </summary>
		private ListboxDatosGenericos() : base() { }

		protected override async Task<IEnumerable<T>> GetDatos()
		{
			return (await Program.GetMongoDA().BuscarDatosGenericos<T>());
		}

		public static (DialogResult, T) Mostrar()
		{
			using var form = new ListboxDatosGenericos<T>();
			var resultado = form.ShowDialog();
			if (resultado == DialogResult.OK)
			{
				var seleccionado = (T)form.DataGridView.SelectedRows[0].DataBoundItem;
				return (resultado, seleccionado);
			}

			return (resultado, default(T));
		}
	}
}
