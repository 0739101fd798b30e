/*
 * Lets the user open an Excel workbook, preview its first visible sheet in a grid, and map each
 * sheet column to a CampoReporteSufijos field through a row of combo cells at the top of the grid.
 * The file button reads the workbook into _datosExcel, passes it to Excel.BorrarCeldasVacias and
 * fills the grid. The process button turns the combo row into _camposSeleccionados and validates
 * it. A background task then imports the rows from the typed first row and builds the report,
 * which is shown modally on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

using Privenex.LibProcesoSelderix;
using NPOI.SS.UserModel;
using System.IO;

namespace Privenex.ProcesoSelderix
{
	public class FormCargaExcelReporteSufijos : Form
	{
		/// <summary>
		/// Stays null until a file loads, and the process button refuses to run while it is null.
		/// </summary>
		private IWorkbook _datosExcel;
		/// <summary>
		/// Maps each chosen field to its zero-based grid column index, and is rebuilt on every
		/// process click.
		/// </summary>
		private Dictionary<CampoReporteSufijos, int> _camposSeleccionados;

		private System.ComponentModel.IContainer components = null;
		private MaskedTextBox txtPrimeraFila;
		private Button btnArchivoExcel;
		private TextBox txtArchivoExcel;
		private Label labelArchivoExcel;
		private Button btnCargarDatos;
		private DataGridView grillaExcel;
		private Label labelFilaEncabezado;
		private OpenFileDialog openFileDialog1;

		public FormCargaExcelReporteSufijos()
		{
			InitializeComponent();

			this.grillaExcel.AutoGenerateColumns = false;

			// The default fills the five-digit mask "99999", and int.Parse later turns "00001"
			// into 1.
			txtPrimeraFila.Text = "00001";
		}

		private void ImportarExcel(string pathArchivoExcel)
		{
			using (var fs = new FileStream(pathArchivoExcel, FileMode.Open, FileAccess.Read))
			{
				_datosExcel = WorkbookFactory.Create(fs);
			}
		}

		private void CargarDatosExcelAGrilla()
		{
			grillaExcel.Columns.Clear();

			if (_datosExcel.NumberOfSheets > 1)
			{
				MessageBox.Show("Este archivo Excel tiene " + _datosExcel.NumberOfSheets + " hojas. Se importarán los datos de la primera hoja visible.", "Hay más de una hoja en el archivo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			var hoja = _datosExcel.GetSheetAt(_datosExcel.FirstVisibleTab);

			// LastCellNum is one past the last cell index, so it works as a column count: a row
			// with cells A to D gives 4, and an empty row gives -1, which never raises the
			// maximum.
			int maximaColumna = 0;
			for (int i = hoja.FirstRowNum; i <= hoja.LastRowNum; i++)
			{
				var row = hoja.GetRow(i);
				if (row != null)
				{
					int maximoEnFila = row.LastCellNum;
					if (maximoEnFila > maximaColumna)
					{
						maximaColumna = maximoEnFila;
					}
				}
			}

			var fila = hoja.GetRow(hoja.FirstRowNum);
			// One unbound text column is added per spreadsheet column, so the grid is as wide as
			// the widest sheet row.
			for (int i = 0; i < maximaColumna; i++)
			{
				var cell = fila.GetCell(i);

				var c = new DataGridViewColumn();
				c.SortMode = DataGridViewColumnSortMode.NotSortable;
				c.CellTemplate = new DataGridViewTextBoxCell();
				this.grillaExcel.Columns.Add(c);
			}

			// This combo row becomes grid row 0, which CargarCamposSeleccionados reads back by
			// index.
			var filaCampos = new DataGridViewRow();
			var renglonCampos = MetodosExtension.GetEnumList(typeof(CampoReporteSufijos));
			for (int i = 0; i < maximaColumna; i++)
			{
				var c = new DataGridViewComboBoxCell();
				// Every combo shares one list whose Key is the enum value and whose Value is the
				// text shown.
				c.DataSource = renglonCampos;
				c.ValueMember = "Key";
				c.DisplayMember = "Value";
				filaCampos.Cells.Add(c);
			}
			this.grillaExcel.Rows.Add(filaCampos);

			DataFormatter formatter = new DataFormatter();
			// The evaluator lets formula cells show their computed result, formatted as the sheet
			// would display it.
			var evaluator = _datosExcel.GetCreationHelper().CreateFormulaEvaluator();
			for (int i = hoja.FirstRowNum; i <= hoja.LastRowNum; i++)
			{
				fila = hoja.GetRow(i);

				if (fila != null)
				{
					var renglon = new DataGridViewRow();

					// Cells are added from column 0, so each value stays under its combo column
					// even when the row starts past column 0.
					for (int j = 0; j < fila.LastCellNum; j++)
					{
						var celda = new DataGridViewTextBoxCell();
						celda.Value = formatter.FormatCellValue(fila.GetCell(j), evaluator);
						renglon.Cells.Add(celda);
					}

					// Data rows are read-only, so only the combo row can be edited.
					renglon.ReadOnly = true;

					grillaExcel.Rows.Add(renglon);
				}
			}
		}

		private bool ValidarCampos()
		{
			if (String.IsNullOrWhiteSpace(txtPrimeraFila.Text))
			{
				MessageBox.Show("Debe ingresar la primera fila de los datos a importar del Excel", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// The count is zero when every combo was left empty or set to Ninguno.
			if (_camposSeleccionados.Count == 0)
			{
				MessageBox.Show("Debe seleccionar los campos que corresponden a cada columna del Archivo Excel", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			if (!_camposSeleccionados.ContainsKey(CampoReporteSufijos.Ncm))
			{
				MessageBox.Show("Debe seleccionar el campo Ncm", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		private bool CargarCamposSeleccionados()
		{
			_camposSeleccionados = new Dictionary<CampoReporteSufijos, int>();

			for (int i = 0; i < grillaExcel.Columns.Count; i++)
			{
				// A combo the user never touched has a null value, and its column is skipped.
				var valor = this.grillaExcel.Rows[0].Cells[i].Value;
				// Under Mono the combo cell keeps the text shown, not the ValueMember: it is looked up in the cell's list.
				if (valor is string texto)
					valor = ((IList<KeyValuePair<Enum, string>>)((DataGridViewComboBoxCell)this.grillaExcel.Rows[0].Cells[i]).DataSource).First(c => c.Value == texto).Key;
				if (valor != null)
				{
					var campo = (CampoReporteSufijos)valor;

					if (campo != CampoReporteSufijos.Ninguno)
					{
						// The check stops at the first repeated field, so the click handler
						// returns without processing.
						if (_camposSeleccionados.ContainsKey(campo))
						{
							MessageBox.Show("No se puede seleccionar el mismo campo para dos columnas distintas", "Campo duplicado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return false;
						}

						_camposSeleccionados.Add(campo, i);
					}
				}
			}

			// Validation runs after the mapping because it checks the dictionary built above.
			return this.ValidarCampos();
		}

		private async void btnCargarDatos_Click(object sender, EventArgs e)
		{
			if (_datosExcel == null)
			{
				MessageBox.Show("Debe cargar un archivo Excel", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (!CargarCamposSeleccionados())
			{
				return;
			}
			// Disabling the form while the progress dialog is up blocks a second click until the
			// finally block.
			ProgressDialog pd = new ProgressDialog("Espere mientras se genera el reporte...", FormStartPosition.CenterScreen);
			pd.SetIndeterminado(true);
			this.Enabled = false;
			pd.Show(this);
			
			try
			{
				// Import and report generation run off the UI thread, and an exception there,
				// including a bad int.Parse, surfaces at the await and reaches the catch below.
				await TaskEx.Run(() =>
				{
					List<string> lista = Excel.ImportarDatosExcelReporteSufijos(_datosExcel, int.Parse(txtPrimeraFila.Text), _camposSeleccionados);
					var reporte = ReporteSufijos.Generar(lista);

					// The report form must be created on the UI thread. BeginInvoke only queues
					// it, so the task can end and the finally block can run while the report
					// window is opening.
					MetodosExtension.BeginInvoke(this, (Action)delegate ()
					{
						new FormReporteSufijos(reporte).ShowDialog(this);
					});
				});
			}
			catch (Exception ex)
			{
				Program.log.Error("Error al crear reporte sufijos", ex);
				MessageBoxConTextbox.Mostrar("Hubo un error al crear el reporte de los sufijos", ex.Message, "", MessageBoxIcon.Hand);
			}
			finally
			{
				pd.Dispose(); // Mono ignores Close while the report, a modal window, is open
				this.Enabled = true;
			}
		}

		private void btnArchivoExcel_Click(object sender, EventArgs e)
		{
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The path is shown before the import, so it stays visible even if the import
					// fails.
					this.txtArchivoExcel.Text = this.openFileDialog1.FileName;
					this.ImportarExcel(this.openFileDialog1.FileName);
					// Empty cells are handled before the grid is built, so the preview shows the
					// workbook as the import will read it.
					Excel.BorrarCeldasVacias(_datosExcel);
					this.CargarDatosExcelAGrilla();
				}
				catch (Exception ex)
				{
					Program.log.Error("Error al importar archivo excel", ex);
					MessageBoxConTextbox.Mostrar("Hubo un error al importar el archivo Excel. Verifique que tenga un formato valido.", ex.Message, "", MessageBoxIcon.Error);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtPrimeraFila = new MaskedTextBox();
			this.btnArchivoExcel = new Button();
			this.txtArchivoExcel = new TextBox();
			this.labelArchivoExcel = new Label();
			this.btnCargarDatos = new Button();
			this.grillaExcel = new DataGridView();
			this.labelFilaEncabezado = new Label();
			this.openFileDialog1 = new OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.grillaExcel)).BeginInit();
			this.SuspendLayout();
			// 
			// txtPrimeraFila
			// 
			this.txtPrimeraFila.Location = new System.Drawing.Point(6, 70);
			this.txtPrimeraFila.Mask = "99999";
			this.txtPrimeraFila.Name = "txtPrimeraFila";
			this.txtPrimeraFila.Size = new System.Drawing.Size(215, 20);
			this.txtPrimeraFila.TabIndex = 31;
			this.txtPrimeraFila.ValidatingType = typeof(int);
			// 
			// btnArchivoExcel
			// 
			this.btnArchivoExcel.Location = new System.Drawing.Point(189, 27);
			this.btnArchivoExcel.Name = "btnArchivoExcel";
			this.btnArchivoExcel.Size = new System.Drawing.Size(32, 20);
			this.btnArchivoExcel.TabIndex = 30;
			this.btnArchivoExcel.Text = "...";
			this.btnArchivoExcel.UseVisualStyleBackColor = true;
			this.btnArchivoExcel.Click += new EventHandler(this.btnArchivoExcel_Click);
			// 
			// txtArchivoExcel
			// 
			this.txtArchivoExcel.Location = new System.Drawing.Point(9, 28);
			this.txtArchivoExcel.Name = "txtArchivoExcel";
			this.txtArchivoExcel.ReadOnly = true;
			this.txtArchivoExcel.Size = new System.Drawing.Size(174, 20);
			this.txtArchivoExcel.TabIndex = 29;
			// 
			// labelArchivoExcel
			// 
			this.labelArchivoExcel.AutoSize = true;
			this.labelArchivoExcel.Location = new System.Drawing.Point(9, 12);
			this.labelArchivoExcel.Name = "labelArchivoExcel";
			this.labelArchivoExcel.Size = new System.Drawing.Size(72, 13);
			this.labelArchivoExcel.TabIndex = 28;
			this.labelArchivoExcel.Text = "Archivo Excel";
			// 
			// btnCargarDatos
			// 
			this.btnCargarDatos.Anchor = AnchorStyles.Bottom;
			this.btnCargarDatos.Location = new System.Drawing.Point(258, 362);
			this.btnCargarDatos.Name = "btnCargarDatos";
			this.btnCargarDatos.Size = new System.Drawing.Size(133, 23);
			this.btnCargarDatos.TabIndex = 27;
			this.btnCargarDatos.Text = "Procesar Datos";
			this.btnCargarDatos.UseVisualStyleBackColor = true;
			this.btnCargarDatos.Click += new EventHandler(this.btnCargarDatos_Click);
			// 
			// grillaExcel
			// 
			this.grillaExcel.AllowUserToAddRows = false;
			this.grillaExcel.AllowUserToDeleteRows = false;
			this.grillaExcel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grillaExcel.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
			this.grillaExcel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grillaExcel.EditMode = DataGridViewEditMode.EditOnEnter;
			this.grillaExcel.Location = new System.Drawing.Point(230, 12);
			this.grillaExcel.Name = "grillaExcel";
			this.grillaExcel.RowHeadersVisible = false;
			this.grillaExcel.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.grillaExcel.Size = new System.Drawing.Size(410, 344);
			this.grillaExcel.TabIndex = 26;
			// 
			// labelFilaEncabezado
			// 
			this.labelFilaEncabezado.AutoSize = true;
			this.labelFilaEncabezado.Location = new System.Drawing.Point(12, 51);
			this.labelFilaEncabezado.Name = "labelFilaEncabezado";
			this.labelFilaEncabezado.Size = new System.Drawing.Size(102, 13);
			this.labelFilaEncabezado.TabIndex = 32;
			this.labelFilaEncabezado.Text = "Fila del encabezado";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Archivos Excel|*.xls;*.xlsx|Todos los archivos|*.*";
			// 
			// FormCargaExcelReporteSufijos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(652, 398);
			this.Controls.Add(this.labelFilaEncabezado);
			this.Controls.Add(this.txtPrimeraFila);
			this.Controls.Add(this.btnArchivoExcel);
			this.Controls.Add(this.txtArchivoExcel);
			this.Controls.Add(this.labelArchivoExcel);
			this.Controls.Add(this.btnCargarDatos);
			this.Controls.Add(this.grillaExcel);
			this.Name = "FormCargaExcelReporteSufijos";
			this.ShowInTaskbar = false;
			this.Text = "Cargar Excel para Reporte Sufijos";
			((System.ComponentModel.ISupportInitialize)(this.grillaExcel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
