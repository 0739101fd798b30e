using Privenex.ControlesPersonalisados;
using Privenex.LibReporteExcel4;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Privenex.Zaltano4.Forms
{
	public partial class ListadoSubitemsControl : UserControl
	{
		private async void bsiEstablecerPaisProcedencia_ItemClick(object sender, ItemClickEventArgs e)
		{
			string pais;
			if (IngresoPais.Mostrar(out pais) == DialogResult.OK)
			{
				await new Func<Task>(async delegate
				{
					// The lock is taken before the change, and the grid reloads only when it is
					// obtained; if it is refused, the folder is left untouched.
					if (await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.Carpeta, Carpeta)))
					{
						await this.ParentForm.EjecutarConProgressDialog("Estableciendo pais de procedencia...", Program.GetMongoDA().EstablecerPaisProcedenciaSubitems(Carpeta, seleccion, pais));
						await CargarSubitems(Carpeta, mantenerPagina: true);
					}
					else
					{
						MessageBox.Show("No se puede establecer el pais de procedencia porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}).Try("Error estableciendo pais de procedencia en subitems");
			}
		}

		private async void bsiEstablecerFillerDistintos_ItemClick(object sender, ItemClickEventArgs e)
		{
			await new Func<Task>(async delegate
			{
				if (await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.Carpeta, Carpeta)))
				{
					await this.ParentForm.EjecutarConProgressDialog("Estableciendo filler distintos...", Program.GetMongoDA().EstablecerFillerDistintosSubitems(Carpeta, seleccion));
					await CargarSubitems(Carpeta, mantenerPagina: true);
				}
				else
				{
					MessageBox.Show("No se puede establecer filler distintos porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}).Try("Error estableciendo filler distintos en subitems");
		}

		private async void bsiEstablecerFillerPorCodigoArticulo_ItemClick(object sender, ItemClickEventArgs e)
		{
			await new Func<Task>(async delegate
			{
				if (await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.Carpeta, Carpeta)))
				{
					var resultado = await this.ParentForm.EjecutarConProgressDialog("Estableciendo filler por codigo de articulo...", Program.GetMongoDA().EstablecerFillerPorCodigoArticuloSubitem(Carpeta, seleccion));
					var exito = resultado.Item1;
					var mensaje = resultado.Item2;
					if (exito)
					{
						await CargarSubitems(Carpeta, mantenerPagina: true);
					}
					else
					{
						MessageBox.Show(mensaje, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else
				{
					MessageBox.Show("No se puede establecer filler por codigo de articulo porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}).Try("Error estableciendo filler por codigo de articulo en subitems");
		}

		private async void bsiEstablecerKilosYCantidadEstadistica_ItemClick(object sender, ItemClickEventArgs e)
		{
			await new Func<Task>(async delegate
			{
				string mensaje;
				// With nothing selected the backend call receives an empty selection; the
				// confirmation text states that this affects all subitems.
				if (seleccion.Any())
				{
					mensaje = $"¿Está seguro que desea establecer los kilos y cantidad estadistica en cero en los {seleccion.Count} subitems seleccionados?";
				}
				else
				{
					mensaje = "¿Está seguro que desea establecer los kilos y cantidad estadistica en cero en todos los subitems?";
				}
				// Button2 (No) is the default, so pressing Enter does not run the bulk change.
				if (MessageBox.Show(mensaje, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if (await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.Carpeta, Carpeta)))
					{
						// Despite the label, the cantidad estadistica is passed with
						// establecerCantidadEstadisticaAUno set to true.
						await this.ParentForm.EjecutarConProgressDialog("Estableciendo kilos en cero...", Program.GetMongoDA().EstablecerKilosEnCeroSubitems(Carpeta, seleccion, EstablecerCantidadEstadistica: true));
						await CargarSubitems(Carpeta, mantenerPagina: true);
					}
					else
					{
						MessageBox.Show("No se puede establecer kilos en cero porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}).Try("Error estableciendo kilos en cero en subitems");
		}

		private async void bsiEstablecerFillerPorNroFactura_ItemClick(object sender, ItemClickEventArgs e)
		{
			await new Func<Task>(async delegate
			{
				if (await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.Carpeta, Carpeta)))
				{
					await this.ParentForm.EjecutarConProgressDialog("Estableciendo filler por nro de factura...", Program.GetMongoDA().EstablecerFillerPorNroFacturaSubitems(Carpeta, seleccion));
					await CargarSubitems(Carpeta, mantenerPagina: true);
				}
				else
				{
					MessageBox.Show("No se puede establecer filler por nro de factura porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}).Try("Error estableciendo filler por nro de factura en subitems");
		}

		private async void bsiCambiarNCM_ItemClick(object sender, ItemClickEventArgs e)
		{
			await new Func<Task>(async delegate
			{
				TipoNcm[] tipoNCM = new TipoNcm[1];
				// The subregime prefix limits which NCM types the dialog offers: "TRM" gives
				// Mercosur and "ER" gives Exportacion. Any other prefix, or a null code, passes a
				// one-slot array holding the enum default.
				if (codigoSubregimen?.StartsWith("TRM") ?? false)
				{
					tipoNCM = new TipoNcm[1] { TipoNcm.Mercosur };
				}
				else if (codigoSubregimen?.StartsWith("ER") ?? false)
				{
					tipoNCM = new TipoNcm[1] { TipoNcm.Exportacion };
				}
				(DialogResult, string, string) resultado = EstablecerNcmForm.Mostrar(tipoNCM);
				var respuesta = resultado.Item1;
				var ncmViejo = resultado.Item2;
				var ncmNuevo = resultado.Item3;
				if (respuesta == DialogResult.OK)
				{
					if (await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.Carpeta, Carpeta)))
					{
						// Replaces ncmViejo with ncmNuevo across the folder; seleccion is not
						// passed here, so the selected rows play no part.
						await this.ParentForm.EjecutarConProgressDialog("Estableciendo ncm a subitems...", Program.GetMongoDA().EstablecerNcmSubitems(Carpeta, ncmViejo, ncmNuevo));
						await CargarSubitems(Carpeta, mantenerPagina: true);
					}
					else
					{
						MessageBox.Show("No se puede establecer los ncm porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}).Try("Error reemplazando ncm de subitems");
		}

		private async void bsiVaciarFiller_ItemClick(object sender, ItemClickEventArgs e)
		{
			await new Func<Task>(async delegate
			{
				string mensaje;
				if (seleccion.Any())
				{
					mensaje = $"¿Está seguro que desea vaciar el filler de los {seleccion.Count} subitems seleccionados?";
				}
				else
				{
					mensaje = "¿Está seguro que desea vaciar el filler de todos los subitems?";
				}
				if (MessageBox.Show(mensaje, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if (await this.ParentForm.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.Carpeta, Carpeta)))
					{
						// A null filler value empties the filler on the selected subitems, or on
						// all of them when nothing is selected.
						await this.ParentForm.EjecutarConProgressDialog("Vaciando filler...", Program.GetMongoDA().EstablecerFillerSubitems(Carpeta, null, seleccion));
						await CargarSubitems(Carpeta, mantenerPagina: true);
					}
					else
					{
						MessageBox.Show("No se puede vaciar el filler porque otro usuario esta modificando la carpeta " + Carpeta, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}).Try("Error vaciando filler en subitems");
		}

		private async void bbiSubitemsIntervenciones_ItemClick(object sender, ItemClickEventArgs e)
		{
			await Reportes.MostrarReporteSubitemsConIntervenciones(FindForm(), Carpeta);
		}

		private void subitemForm1_EnabledChanged(object sender, EventArgs e)
		{
			for (Control parent = subitemForm1.Parent; parent != null; parent = parent.Parent)
			{
				if (parent.Enabled)
				{
				}
			}
		}

		private async void gridControl1_Layout(object sender, LayoutEventArgs e)
		{
			// The flag is cleared first so that later layout passes do not steal focus again.
			if (ponerFocoEnSubitemForm)
			{
				ponerFocoEnSubitemForm = false;
				// The short delay lets the grid finish its layout before focus moves to the detail
				// form.
				await Task.Delay(250);
				subitemForm1.Select();
			}
		}

		private void gridControl1_Resize(object sender, EventArgs e)
		{
		}

		private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// Handles only the unbound "." check column; its value lives in seleccion keyed by row
			// Id, not in the data source, so the checkbox state survives paging and reloads.
			if (!(e.Column.FieldName != "."))
			{
				ResultadoBusquedaSubitem resultadoBusquedaSubitem = bindingListSubitems[e.ListSourceRowIndex];
				if (e.IsGetData)
				{
					// Get phase: the row shows as checked exactly when its Id is in seleccion.
					e.Value = seleccion.Contains(resultadoBusquedaSubitem.Id);
				}
				else if ((bool)e.Value)
				{
					seleccion.Add(resultadoBusquedaSubitem.Id);
				}
				else
				{
					seleccion.Remove(resultadoBusquedaSubitem.Id);
				}
			}
		}

		private async void bbiEliminarVariosSubitems_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (seleccion == null || !seleccion.Any())
			{
				MessageBox.Show("Debe seleccionar un subitem para eliminar", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				await new Func<Task>(async delegate
				{
					await this.FindForm().EjecutarConProgressDialog("Eliminando subitems...", async delegate
					{
						var resultado = await Program.GetMongoDA().DeleteVariosSubitems(Carpeta, seleccion);
						var exito = resultado.Item1;
						var mensaje = resultado.Item2;
						if (exito)
						{
							// The reload runs inside the same progress dialog, and its result
							// takes the place of the delete result.
							exito = await CargarSubitems(mantenerPagina: true);
							// If the subitem open in the detail form was deleted, the form is
							// reset to a new subitem and disabled, and the splitter is resized.
							if (exito && seleccion.Contains(subitemForm1.IdSubitem))
							{
								seleccion.Remove(subitemForm1.IdSubitem);
								await subitemForm1.CargarSubitemNuevo(Carpeta);
								// BeginInvoke defers the UI changes until the progress-dialog work
								// has returned to the message loop.
								this.BeginInvoke(delegate
								{
									subitemForm1.Enabled = false;
									SetAlturaSplitter(subitemForm1.Altura);
								});
							}
						}
						else
						{
							MessageBox.Show(mensaje, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					});
				}).Try("Error al eliminar varios subitems");
			}
		}

		private void bbiSeleccionarTodos_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (seleccion != null)
			{
				((BaseView)gridView1).CloseEditor();
				// Adds only the rows in bindingListSubitems, the page currently loaded, not every
				// subitem in the folder.
				foreach (ResultadoBusquedaSubitem bindingListSubitem in bindingListSubitems)
				{
					seleccion.Add(bindingListSubitem.Id);
				}
				((BaseView)gridView1).RefreshData();
			}
		}

		private void bbiLimpiarSeleccion_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (seleccion != null)
			{
				((BaseView)gridView1).CloseEditor();
				seleccion.Clear();
				((BaseView)gridView1).RefreshData();
			}
		}

		private void bbiMaximizarGrilla_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Acts as a toggle: if the grid panel is larger than its minimum, collapse it to 0;
			// otherwise restore the detail form's height.
			SetAlturaSplitter((customSplitContainer1.SplitterDistance > customSplitContainer1.Panel1MinSize) ? 0 : subitemForm1.Altura);
		}

		private async void bbiCambiarPagina_ItemClick(object sender, ItemClickEventArgs e)
		{
			string valorPagina = (string)beiPagina.EditValue;
			if (string.IsNullOrWhiteSpace(valorPagina))
			{
				MessageBox.Show("Debe ingresar la página", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (!int.TryParse(valorPagina, out var pagina))
			{
				MessageBox.Show("Debe ingresar un número entero", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (pagina < 1)
			{
				MessageBox.Show("Debe ingresar un número mayor a cero", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Bounds come from the pager; valid pages run from 1 to CantidadPaginas inclusive.
			if (pagina > paginador1.CantidadPaginas)
			{
				MessageBox.Show($"Solo hay {paginador1.CantidadPaginas} páginas", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			await paginador1.CambiarPagina(pagina);
		}

		private async void bsiEstablecerSufijo_ItemClick(object sender, ItemClickEventArgs e)
		{
			int valSubitems;
			if (seleccion == null || !seleccion.Any())
			{
				// With nothing selected, the suffix change covers all cantidadsubitems rows, so
				// confirmation is required. Answering No stops here.
				if (MessageBox.Show("Advertencia: No se han seleccionado articulos,\nlos cambios afectaran a la TOTALIDAD (" + cantidadsubitems + ") articulos de la carpeta.\n¿Desea Continuar?", "Establecer Sufijo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					MessageBox.Show("Operacion Cancelada", "Establecer Sufijo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				valSubitems = cantidadsubitems;
			}
			else
			{
				valSubitems = seleccion.Count;
			}
			(DialogResult, string, string) dialogo = EstablecerSufijo.Mostrar(valSubitems, valSubitems == cantidadsubitems);
			var respuesta = dialogo.Item1;
			string sufijoSeleccionado = dialogo.Item2;
			string valor = dialogo.Item3;
			if (respuesta == DialogResult.OK)
			{
				await new Func<Task>(async delegate
				{
#if EDITAR_SUFIJO_EN_FORMULARIO
					// Loads the entity into subitemForm1 because the suffix is edited on
					// subitemForm1.Entidad and sent from there.
					CargaSubitemForm();
					if (sufijoSeleccionado == null)
					{
						Util.ShowError("Seleccione Sufijo a Modificar");
					}
					else
					{
						// The dialog returns "code:description"; only the part before the first
						// ':' is compared against C00001.
						string codigoSufijo = sufijoSeleccionado.Split(':')[0];
						// First() throws if the entity has no suffix with that code; Try reports
						// it as an error.
						Sufijo sufijo = subitemForm1.Entidad.Sufijos.Where((Sufijo s) => s.C00001 == codigoSufijo).First();
						int indice = subitemForm1.Entidad.Sufijos.IndexOf(sufijo);
						// This finds the same instance as sufijo, so the edits below also appear
						// on sufijoOriginal.
						Sufijo sufijoOriginal = subitemForm1.Entidad.Sufijos.Where((Sufijo s) => s.C00001 == codigoSufijo).First();
						if (sufijo.Texto == null)
							sufijo.Texto = new Sufijo.SufijoTexto[0];

						// Suffix 340 keeps its value as a single text entry, while every other
						// suffix stores it in C00003OFecha.
						if (codigoSufijo == "340")
						{
							Sufijo.SufijoTexto sufijoTexto = new Sufijo.SufijoTexto
							{
								Sufijo340 = valor.Trim().ToString()
							};
							subitemForm1.Entidad.Sufijos[indice].Texto = new Sufijo.SufijoTexto[1] { sufijoTexto };
						}
						else
						{
							subitemForm1.Entidad.Sufijos[indice].C00003OFecha = valor.Trim();
						}
						(bool, string, string) resultadoEdicion = await Program.GetMongoDA().EditarSubitemEnFormulario(Carpeta, subitemForm1.Entidad, sufijoOriginal);
						bool exito = resultadoEdicion.Item1;
						string mensaje = resultadoEdicion.Item2;
						if (exito)
						{
							string archivosSubidos = resultadoEdicion.Item3;
							subitemForm1.ActualizarNivelActualConArchivosSubidos(archivosSubidos);
							await CargarSubitems(Carpeta, mantenerPagina: true);
							SeleccionarItemGrilla(subitemForm1.Entidad.Id);
							// Moves focus down one row at a time until the edited Id is focused;
							// the loop is bounded by DataRowCount.
							for (int i = 0; i <= gridView1.DataRowCount; i++)
							{
								if (gridView1.GetFocusedRowCellValue("Id").ToString().Equals(subitemForm1.Entidad.Id))
									break;

								gridView1.FocusedRowHandle++;
							}
							await MostrarSubitemDetalles(subitemForm1.Entidad.Id);
						}
						else
						{
							mensaje = mensaje + "\n" + "No se puede cargar el subitem";
							Util.ShowError(mensaje, "Error");
						}
						// Puts the suffix object back into its slot whether the save succeeded or
						// failed.
						subitemForm1.Entidad.Sufijos[indice] = sufijo;
					}

#else
					// La edición del sufijo en el formulario del subitem (EditarSubitemEnFormulario) es de otra versión;
					// esta aplica el sufijo a los subitems marcados (o a todos) con AplicarSufijoMarcados.
					if (sufijoSeleccionado == null)
						MessageBox.Show("Seleccione Sufijo a Modificar", "Establecer Sufijo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					else
						await AplicarSufijoMarcados(sufijoSeleccionado.Split(':')[0], valor.Trim());
#endif
				}).Try("Error al modificar sufijo");
			}
			else
			{
				MessageBox.Show("No se informó el sufijo y valor a modificar.\nOperacion Cancelada", "Establecer Sufijo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void gridControl1_Leave(object sender, EventArgs e)
		{
			// Leaving the grid restores the stored colors for empty space, even rows and odd rows.
			gridView1.Appearance.Empty.BackColor = colorGrillaVacio;
			gridView1.Appearance.EvenRow.BackColor = colorGrillaPar;
			gridView1.Appearance.OddRow.BackColor = colorGrillaImpar;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Stretches the grid down to the top of the pager, since the pager keeps its position
			// under the grid when the control resizes.
			gridControl1.Height = paginador1.Top - gridControl1.Top;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
