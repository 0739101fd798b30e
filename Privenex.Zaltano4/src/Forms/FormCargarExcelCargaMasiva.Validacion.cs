using System.Windows.Forms;
using Privenex.Zaltano4.DA;

namespace Privenex.Zaltano4.Forms
{
	public partial class FormCargarExcelCargaMasiva
	{
		/// <summary>
		/// El código de artículo identifica cada fila en el catálogo: sin esa columna no se puede cargar nada.
		/// </summary>
		private bool ValidarCampos()
		{
			if (!_camposSeleccionados.ContainsKey(CamposSeleccionCargaMasiva.Codigo))
			{
				MessageBox.Show("Debe seleccionar la columna del codigo de articulo", "Falta campo",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			return true;
		}
	}
}
