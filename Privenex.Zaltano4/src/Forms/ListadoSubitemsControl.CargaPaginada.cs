/*
 * Loads one page of a folder's subitems into the grid, shows the folder's totals, and deletes
 * subitems. CargarSubitems runs inside a progress dialog. It reads the folder status and the sort
 * settings from the bar editors, then queries one page and moves back to the last page if the kept
 * page no longer exists. It then rebinds the grid and fills the total labels. EliminarSubitem
 * takes a folder lock, deletes, reloads the list, and resets the editor when it was showing the
 * deleted subitem.
 */
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
	public partial class ListadoSubitemsControl : UserControl
	{
		public async Task<bool> CargarSubitems(bool mantenerPagina = true)
		{
			var mainForm = FindForm() as MainForm;
			if (mainForm != null)
			{
				mainForm.Titulo = $"Carpeta: {Carpeta}";
			}

			await FindForm().EjecutarConProgressDialog("Cargando subitems...", async () =>
			{
				var unidades = await Program.GetMongoDA().BuscarDatosGenericos<Unidad>();
				var est = await Program.GetMongoDA().GetEstadoCaratula(Carpeta);
				est = await Program.GetMongoDA().GetEstadoCaratula(Carpeta);
				codigoSubregimen = est.Subregimen;

				// A null editor value falls back to the enum's default through GetValueOrDefault.
				ordenBusquedaSubitems = ((OrdenBusquedaSubitems?)beiOrden.EditValue).GetValueOrDefault();
				sentidoOrdenBusquedaSubitems = ((Ordenamiento?)beiSentidoOrden.EditValue).GetValueOrDefault();

				if (mantenerPagina)
				{
					int pagina = paginador1.PaginaActual;
					var (desde, hasta) = GetDesdeHastaParaPagina(pagina);
					var (items, total) = await Program.GetMongoDA().BusquedaSubitemsDeCaratulaPaginado(Carpeta, desde, hasta, tipoBusquedaSubitems, valorBusquedaSubitems, sentidoOrdenBusquedaSubitems, ordenBusquedaSubitems);
					int cantidadPaginas = CalcularCantidadPaginas(total);

					// A shrunken result can leave the kept page past the end, so the last page is
					// queried again. For example, page 5 with 3 pages re-queries page 3. When
					// total is 0 the loop is skipped and the empty page stays.
					while (total > 0 && pagina > cantidadPaginas)
					{
						pagina = cantidadPaginas;
						(desde, hasta) = GetDesdeHastaParaPagina(pagina);
						(items, total) = await Program.GetMongoDA().BusquedaSubitemsDeCaratulaPaginado(Carpeta, desde, hasta, tipoBusquedaSubitems, valorBusquedaSubitems, sentidoOrdenBusquedaSubitems, ordenBusquedaSubitems);
						cantidadPaginas = CalcularCantidadPaginas(total);
					}

					this.SetCantidadPaginas(pagina, cantidadPaginas);

					bindingListSubitems = new BindingList<ResultadoBusquedaSubitem>(items);
				}
				else
				{
					// Without keeping the page, the range 1 to itemsPorPagina is requested and the
					// pager is reset to page 1.
					var (items, total) = await Program.GetMongoDA().BusquedaSubitemsDeCaratulaPaginado(Carpeta, 1, itemsPorPagina, tipoBusquedaSubitems, valorBusquedaSubitems, sentidoOrdenBusquedaSubitems, ordenBusquedaSubitems);

					this.SetCantidadPaginas(1, CalcularCantidadPaginas(total));

					bindingListSubitems = new BindingList<ResultadoBusquedaSubitem>(items);
				}

				// The rows were replaced, so any earlier selection is cleared.
				seleccion = new HashSet<string>();

				gridControl1.DataSource = bindingListSubitems;

				// The unbound checkbox column "." is inserted only on the first load, so reloads
				// don't add it again.
				if (gridView1.Columns.ColumnByFieldName(".") == null)
				{
					var seleccionColumn = new GridColumn()
					{
						FieldName = ".",
						UnboundType = DevExpress.Data.UnboundColumnType.Boolean,
						Visible = true,
						VisibleIndex = 0
					};

					gridView1.Columns.Insert(0, seleccionColumn);

					// Posting the editor and updating the row commits a check as soon as it
					// changes, not when the cell loses focus.
					seleccionColumn.RealColumnEdit.EditValueChanged += (s, e) =>
					{
						gridView1.PostEditor();
						gridView1.UpdateCurrentRow();
					};

					// Starting at 1 leaves only the selection column at index 0 editable.
					for (int i = 1; i < gridView1.Columns.Count; i++)
					{
						gridView1.Columns[i].OptionsColumn.AllowEdit = false;
					}
				}

				lblTotalCaratula.Text = est.TotalFobCaratula.ToString("00.00");
				lblNetoTotal.Text = est.TotalKgNetoSubitems.ToString("00.00");
				lblTotalSubitemsCargados.Text = est.TotalFobSubitems.ToString("00.00");
				// Shows the cover FOB minus the subitems' FOB. With the "00.00" format, 150.5
				// minus 145 shows "05.50".
				lblDiferencia.Text = (est.TotalFobCaratula - est.TotalFobSubitems).ToString("00.00");
				cantidadsubitems = est.CantidadSubitems;
				lblCantidadSubitems.Text = cantidadsubitems.ToString();

				// The subitem utilities menu is disabled while the cover is locked.
				bsiUtilidadesSubitems.Enabled = !est.CaratulaBloqueada;

				gridView1.ClearSorting();
				gridView1.BestFitColumns();

				if (gridView1.RowCount > 0)
				{
					gridView1.FocusedRowHandle = 0;
				}

				ParentForm.Activate();
			});

			// The subitem editor is briefly disabled while the grid takes focus, so the editor
			// cannot keep it.
			subitemForm1.Enabled = false;
			gridControl1.Select();
			subitemForm1.Enabled = true;

			return true;
		}

		public async Task EliminarSubitem(ResultadoBusquedaSubitem subitem)
		{
			// Deletion goes ahead only if the lock on the subitem's folder is granted. Otherwise a
			// message names that folder.
			var lockeado = await FindForm().EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.SeEditaSubitem, subitem.Carpeta));

			if (lockeado)
			{
				var resultado = await FindForm().EjecutarConProgressDialog("Eliminando subitem...", Program.GetMongoDA().DeleteSubitem(Carpeta, subitem.Id));

				// Item1 is the success flag and Item2 is the message shown on failure.
				if (resultado.Item1)
				{
					// After the reload, an editor that was showing the deleted subitem is switched
					// to a new subitem for this folder.
					if (await CargarSubitems(true) && subitemForm1.IdSubitem == subitem.Id)
					{
						await subitemForm1.CargarSubitemNuevo(Carpeta);

						// BeginInvoke queues disabling the editor and resizing the splitter to run
						// later on the UI thread.
						this.BeginInvoke(() =>
						{
							subitemForm1.Enabled = false;
							SetAlturaSplitter(subitemForm1.Altura);
						});
					}
				}
				else
				{
					MessageBox.Show(resultado.Item2, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show($"No se puede eliminar el subitem porque otro usuario esta modificando la carpeta {subitem.Carpeta}", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private async void ModificarSufijo(string Sufijo, string Valor)
		{
			await FindForm().EjecutarConProgressDialog("Modificando Sufijo...", async () =>
			{
				subitemForm1.Enabled = false;
				SetAlturaSplitter(subitemForm1.Altura);
			});
		}
	}
}
