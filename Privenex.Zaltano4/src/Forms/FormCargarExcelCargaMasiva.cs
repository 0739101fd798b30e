/*
 * Shows a modal dialog where the user picks a catalog, opens an Excel workbook and maps sheet
 * columns to CamposSeleccionCargaMasiva fields using a row of combo cells placed above the data.
 * Mostrar builds the form, shows it, and then copies the workbook, the column mapping, the row
 * bounds and the NCM checkbox back through out parameters. Picking a file runs ImportarExcel and
 * ProcesoExcel.BorrarCeldasVacias on a worker task, then CargarDatosExcelAGrilla fills the grid on
 * the UI thread. "Procesar Datos" checks the inputs and builds _camposSeleccionados before it sets
 * DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.Properties;
using NPOI.SS.UserModel;

namespace Privenex.Zaltano4.Forms
{
	public partial class FormCargarExcelCargaMasiva : BaseForm
	{
		/// <summary>
		/// Preset catalog code. When it is not blank, the load handler fixes the combo to it and
		/// disables both the combo and the new-catalog button.
		/// </summary>
		private string _catalogo;
		/// <summary>
		/// Stays null until a file loads; btnCargarDatos_Click refuses to continue while it is
		/// null.
		/// </summary>
		private IWorkbook _datosExcel;
		/// <summary>
		/// Maps each chosen field to its zero-based grid column index, which is also the sheet cell
		/// index. It is rebuilt on every Procesar click.
		/// </summary>
		private Dictionary<CamposSeleccionCargaMasiva, int> _camposSeleccionados;

		private FormCargarExcelCargaMasiva(string catalogo)
		{
			InitializeComponent();

			_catalogo = catalogo;

			// Columns are added by hand in CargarDatosExcelAGrilla, so auto-generation is turned
			// off.
			grillaExcel.AutoGenerateColumns = false;
		}

		/// <summary>
		/// The out values are read even when the dialog is cancelled. datosExcel and
		/// camposSeleccionados then hold whatever state the form reached, possibly null.
		/// primeraFila stays 1 and ultimaFila stays null unless the result is OK.
		/// </summary>
		public static DialogResult Mostrar(out string catalogoSeleccionado, out IWorkbook datosExcel, out int primeraFila, out int? ultimaFila,
			out bool validarNcm, out Dictionary<CamposSeleccionCargaMasiva, int> camposSeleccionados)
		{
			using (var f = new FormCargarExcelCargaMasiva(null))
			{
				var result = f.ShowDialog();
				catalogoSeleccionado = f.cboCatalogo.SelectedValue as string;
				camposSeleccionados = f._camposSeleccionados;
				datosExcel = f._datosExcel;
				primeraFila = 1;
				ultimaFila = null;
				validarNcm = f.checkBoxValidarNCM.Checked;
				if (result == DialogResult.OK)
				{
					// This parse is reached only on OK, which btnCargarDatos_Click sets only after
					// int.TryParse on this same text succeeded. An empty or unparsable last-row
					// box leaves ultimaFila null.
					primeraFila = int.Parse(f.txtPrimeraFila.Text);
					ultimaFila = int.TryParse(f.txtUltimaFila.Text, out var fila) ? fila : (int?)null;
				}

				return result;
			}
		}

		/// <summary>
		/// Same as the other overload, but the catalog is fixed by the caller, so no catalog is
		/// returned.
		/// </summary>
		public static DialogResult Mostrar(string catalogo, out IWorkbook datosExcel, out int primeraFila, out int? ultimaFila, out bool validarNcm,
			out Dictionary<CamposSeleccionCargaMasiva, int> camposSeleccionados)
		{
			using (var f = new FormCargarExcelCargaMasiva(catalogo))
			{
				var result = f.ShowDialog();
				camposSeleccionados = f._camposSeleccionados;
				datosExcel = f._datosExcel;
				primeraFila = 1;
				ultimaFila = null;
				validarNcm = f.checkBoxValidarNCM.Checked;
				if (result == DialogResult.OK)
				{
					primeraFila = int.Parse(f.txtPrimeraFila.Text);
					ultimaFila = int.TryParse(f.txtUltimaFila.Text, out var fila) ? fila : (int?)null;
				}

				return result;
			}
		}

		/// <summary>
		/// Rebuilds the grid so that row 0 holds one field-selector combo per column and each later
		/// row holds one non-null sheet row. Null sheet rows are skipped, so grid row numbers can
		/// drift from sheet row numbers.
		/// </summary>
		private void CargarDatosExcelAGrilla()
		{
			grillaExcel.Columns.Clear();
			if (_datosExcel.NumberOfSheets > 1)
			{
				MessageBox.Show("Este archivo Excel tiene " + _datosExcel.NumberOfSheets +
				                " hojas. Se importarán los datos de la primera hoja visible.", "Hay más de una hoja en el archivo",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			var hoja = _datosExcel.GetSheetAt(_datosExcel.FirstVisibleTab);

			// Cargar columnas según la fila más ancha, hasta 1000 filas
			var maxCant = 0;
			// Caps the scan at 1001 rows. For example, FirstRowNum 0 and LastRowNum 5000 give rows
			// 0..1000, and the same bound limits the rows loaded into the grid.
			var lastRow = Math.Min(hoja.LastRowNum, hoja.FirstRowNum + 1000);
			for (var i = hoja.FirstRowNum; i <= lastRow; i++)
			{
				var fila = hoja.GetRow(i);
				if (fila != null)
				{
					// LastCellNum is one past the last cell index, so maxCant ends up as the
					// column count of the widest row.
					var celdasVacias = fila.LastCellNum;
					if (celdasVacias > maxCant) maxCant = celdasVacias;
				}
			}

			maxCant = Math.Min(maxCant, 1000); // no más de 1000 columnas

			// asumo que la primer fila tendrá todas las columnas llenas
			var fila0 = hoja.GetRow(hoja.FirstRowNum);
			for (var i = 0; i < maxCant; i++)
			{
				fila0.GetCell(i); // con esto agrego columnas vacías si es que faltan. Luego las trato como si tuvieran cadena vacía
				var col = new DataGridViewColumn {SortMode = DataGridViewColumnSortMode.NotSortable, CellTemplate = new DataGridViewTextBoxCell()};
				grillaExcel.Columns.Add(col);
			}

			// La primera fila son combobox con los campos a seleccionar
			var filaSelect = new DataGridViewRow();
			// Each combo binds its Value to the enum key, except under Mono, where
			// CargarCamposSeleccionados maps the text back to the key.
			var listaEnums = EnumHelper.GetEnumList(typeof(CamposSeleccionCargaMasiva));
			for (var i = 0; i < maxCant; i++)
			{
				var cell = new DataGridViewComboBoxCell
				{
					DataSource = listaEnums,
					ValueMember = "Key",
					DisplayMember = "Value",
					DropDownWidth = 150
				};
				cell.Style.Font = new Font(grillaExcel.DefaultCellStyle.Font, FontStyle.Bold);
				filaSelect.Cells.Add(cell);
			}

			grillaExcel.Rows.Add(filaSelect);

			// Agregar datos del excel
			var formatter = new DataFormatter();
			var evaluator = _datosExcel.GetCreationHelper().CreateFormulaEvaluator();
			for (var i = hoja.FirstRowNum; i <= lastRow; i++)
			{
				fila0 = hoja.GetRow(i);
				if (fila0 != null)
				{
					// The list is pre-filled with nulls so every grid row gets exactly maxCant
					// cells. Only slots that hold a sheet cell are replaced. For example, cells
					// 2..4 with maxCant 6 give [null, null, v2, v3, v4, null].
					var datosFila = new List<string>(maxCant);
					for (var j = 0; j < maxCant; j++)
					{
						datosFila.Add(null);
					}

					for (var j = fila0.FirstCellNum; j < fila0.LastCellNum; j++)
					{
						datosFila.RemoveAt(j);
						// The evaluator makes formula cells show their computed value as formatted
						// text instead of the formula.
						datosFila.Insert(j, formatter.FormatCellValue(fila0.GetCell(j), evaluator));
					}

					// una fila normal
					var filaNueva = new DataGridViewRow();
					for (var j = 0; j < maxCant; j++)
					{
						var celda = new DataGridViewTextBoxCell {Value = datosFila[j]};
						filaNueva.Cells.Add(celda);
					}

					// Data rows are read-only, so with EditOnEnter only the selector combos in row
					// 0 can be edited.
					filaNueva.ReadOnly = true;

					grillaExcel.Rows.Add(filaNueva);
				}
			}
		}

		/// <summary>
		/// WorkbookFactory.Create picks the xls or xlsx reader from the stream. The stream is
		/// disposed as soon as Create returns.
		/// </summary>
		private void ImportarExcel(string pathArchivoExcel)
		{
			using (var file = new FileStream(pathArchivoExcel, FileMode.Open, FileAccess.Read))
			{
				_datosExcel = WorkbookFactory.Create(file);
			}
		}

		/// <summary>
		/// Fills the catalog combo sorted by Codigo, applies the preset catalog, and restores the
		/// first-row value from user settings. Util.Try gets an error caption and a callback that
		/// closes the form.
		/// </summary>
		private async void FormElegirCampos_Load(object sender, EventArgs e)
		{
			await Util.Try(async () =>
			{
				var listaCatalogos = await this.EjecutarConProgressDialog("Cargando catalogos...", Program.GetMongoDA().SelectCatalogos());
				cboCatalogo.DataSource = listaCatalogos.OrderBy(c => c.Codigo).ToList();
				if (!string.IsNullOrWhiteSpace(_catalogo))
				{
					cboCatalogo.SelectedValue = _catalogo;
					cboCatalogo.Enabled = false;
					btnNuevoCatalogo.Enabled = false;
				}

				txtPrimeraFila.Text = Settings.Default.primerFilaExcel.ToString();
			}, "Error al cargar catalogos", () => { Close(); });
		}

		/// <summary>
		/// Reads row 0 of the grid, skipping empty cells and Ninguno. If two columns choose the
		/// same field, it warns and returns false, leaving a partial dictionary. For example,
		/// choosing field X in column 3 adds {X: 3}. Otherwise ValidarCampos decides the result.
		/// </summary>
		private bool CargarCamposSeleccionados()
		{
			_camposSeleccionados = new Dictionary<CamposSeleccionCargaMasiva, int>();
			for (var i = 0; i < grillaExcel.Columns.Count; i++)
			{
				var valor = grillaExcel.Rows[0].Cells[i].Value;
				// Under Mono the combo cell keeps the text shown, not the ValueMember: it is looked up in the cell's list.
				if (valor is string texto)
					valor = ((IList<KeyValuePair<Enum, string>>)((DataGridViewComboBoxCell)grillaExcel.Rows[0].Cells[i]).DataSource).First(c => c.Value == texto).Key;
				if (valor != null)
				{
					var valorEnum = (CamposSeleccionCargaMasiva) valor;
					if (valorEnum != CamposSeleccionCargaMasiva.Ninguno)
					{
						if (_camposSeleccionados.ContainsKey(valorEnum))
						{
							MessageBox.Show("No se puede seleccionar el mismo campo para dos columnas distintas", "Campo duplicado",
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return false;
						}

						_camposSeleccionados.Add(valorEnum, i);
					}
				}
			}

			return ValidarCampos();
		}

		/// <summary>
		/// The checks run in order: a catalog is set or selected, a workbook is loaded, the first
		/// row parses, and the mapping is valid. Setting DialogResult on the modal form closes it
		/// with OK.
		/// </summary>
		private void btnCargarDatos_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(_catalogo) && string.IsNullOrWhiteSpace(cboCatalogo.SelectedValue as string))
			{
				MessageBox.Show("Debe seleccionar un catalogo", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (_datosExcel == null)
			{
				MessageBox.Show("Debe cargar un archivo Excel", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (!int.TryParse(txtPrimeraFila.Text, out _))
			{
				MessageBox.Show("Debe ingresar un número válido para la primera fila", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (!CargarCamposSeleccionados())
				return;

			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The path is shown before loading starts. A SesionPerdidaException is excluded from the
		/// catch so it propagates, while any other failure is logged and reported.
		/// </summary>
		private async void btnArchivoExcel_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					txtArchivoExcel.Text = openFileDialog1.FileName;
					await this.EjecutarConProgressDialog("Cargando Excel...", Task.Run(() =>
					{
						ImportarExcel(openFileDialog1.FileName);
						global::Privenex.Zaltano4.ProcesoExcel.BorrarCeldasVacias(_datosExcel);
					}));

					CargarDatosExcelAGrilla();
				}
				catch (Exception ex) when (!(ex is SesionPerdidaException))
				{
					Program.Logger.Error(ex, "Error al importar archivo excel");
					MessageBox.Show(
						"Hubo un error al importar el archivo Excel. Verifique que tenga un formato valido y que no esté abierto el archivo en otro programa.",
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void btnGuardarModelo_Click(object sender, EventArgs e)
		{
		}

		private void btnCargarModelo_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Escape closes the form without OK, so Mostrar skips parsing the row boxes.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				Close();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Creates a catalog under a lock on its code. The finally block releases the lock even if
		/// the insert throws. On success the list is reloaded and the new code is selected. If the
		/// lock is not granted, the user is told someone else is editing.
		/// </summary>
		private async void btnNuevoCatalogo_Click(object sender, EventArgs e)
		{
			var (dialog, catalogo) = CatalogoForm.MostrarCrear();
			if (dialog == DialogResult.OK)
			{
				await Util.Try(async () =>
				{
					if(await this.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.CatalogoProductos, catalogo.Codigo)))
					{
						var (insertOk, msje, insertado) = await this.EjecutarConProgressDialog("Insertando catalogo...", async () =>
						{
							try
							{
								return await Program.GetMongoDA().InsertCatalogo(catalogo);
							}
							finally
							{
								await Program.GetMongoDA().EliminarLock(TipoLock.CatalogoProductos, catalogo.Codigo);
							}
						});
						if (insertOk)
						{
							var listaCatalogos = await this.EjecutarConProgressDialog("Cargando catalogos...", Program.GetMongoDA().SelectCatalogos());
							cboCatalogo.DataSource = listaCatalogos.OrderBy(c => c.Codigo).ToList();
							cboCatalogo.SelectedValue = catalogo.Codigo;
						}
						else
						{
							MessageBox.Show(msje, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						MessageBox.Show("Otra persona está modificando este catalogo.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}, "Error al crear catalogo");
			}
		}

		/// <summary>
		/// Caps a column's width at 150 px. AutoSizeMode is set to None first so auto-sizing cannot
		/// widen it again. The nested ColumnWidthChanged event sees exactly 150 and does nothing
		/// more.
		/// </summary>
		private void grillaExcel_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (e.Column.Width > 150)
			{
				e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				e.Column.Width = 150;
			}
		}

		/// <summary>
		/// Opens the country mapping list modally. The unit and goods-state buttons below work the
		/// same way.
		/// </summary>
		private void btnMapeosPaises_Click(object sender, EventArgs e)
		{
			new ListadoMapeosPaisForm().ShowDialog();
		}

		private void btnMapeosUnidades_Click(object sender, EventArgs e)
		{
			new ListadoMapeosUnidadForm().ShowDialog();
		}
		private void btnMapeosEstadosMerc_Click(object sender, EventArgs e)
		{
			new ListadoMapeosEstadoMercaderiaForm().ShowDialog();
		}
	}
}
