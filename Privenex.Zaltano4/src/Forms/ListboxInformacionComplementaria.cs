/*
 * Shows a modal picker of complementary information items. The type given to Mostrar is stored so
 * that GetDatos can read it when the base form loads. For Embarque, items whose code starts with
 * any of a fixed set of prefixes are dropped before the base form sorts and binds the rest.
 */
using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
	public class ListboxInformacionComplementaria : ListboxCodDesc<InformacionComplementaria>
	{
		private TipoInformacionComplementaria tipo;

		private ListboxInformacionComplementaria(TipoInformacionComplementaria tipo) : base()
		{
			this.tipo = tipo;
		}

		protected override async Task<IEnumerable<InformacionComplementaria>> GetDatos()
		{
			var datos = (await Program.GetMongoDA()
							.BuscarDatosGenericos<InformacionComplementaria>());

			if (tipo == TipoInformacionComplementaria.Embarque)
			{
				var infCompsExcluir = new List<string>() {
					"SIMI-DESC-MERC01",
					"SIMI-DESC-MERC02",
					"SIMI-DESC-MERC03",
					"SIMI-DESC-MERC04",
					"SIMI-DESC-MERC05",
					"SIMI-DESC-MERC06",
					"SIMI-DESC-MERC07",
					"SIMI-DESC-MERC08",
					"SIMI-DESC-MERC09",
					"SIMI-DESC-MERC10",
					"SIMI-PLAZO-GIRO",
					"SIMI-FECHA-ARRIB",
					"FECHA INIC.ACTIV",
					"DOMICIL.ESTABLEC",
					"IDTRIB-PROVEEDOR",
				};
				// StartsWith without a comparison argument is culture-sensitive and
				// case-sensitive. A code such as SIMI-DESC-MERC01X is excluded, but the same code
				// in lowercase would stay.
				datos = datos.Where(i => !infCompsExcluir.Any(v => i.Codigo.StartsWith(v))).ToList();
			}
			return datos;
		}

		public static (DialogResult, InformacionComplementaria) Mostrar(TipoInformacionComplementaria tipo)
		{
			using var form = new ListboxInformacionComplementaria(tipo);
			var resultado = form.ShowDialog();
			if (resultado == DialogResult.OK)
			{
				var seleccionado = (InformacionComplementaria)form.DataGridView.SelectedRows[0].DataBoundItem;
				return (resultado, seleccionado);
			}

			return (resultado, null);
		}
	}
}
