/*
 * Shows a list of CaratulaSelderix records in a filterable grid and passes most button clicks on
 * to public events for a host to handle. CargarCaratulas must run before the filter box is used,
 * because the filter works on the view that call creates. A double-click or Enter on a row raises
 * EventoSeleccionarCaratula with that row's Interno. Ticking the Interlog checkbox saves the
 * record at once through ProcesoSelderixDA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;
using Equin.ApplicationFramework;

namespace Privenex.ProcesoSelderix {
	public partial class FormInternos : UserControl {
		/// <summary>
		/// Filterable view over the list given to CargarCaratulas. It stays null until that call,
		/// and txtFiltro_TextChanged uses it without checking.
		/// </summary>
		private BindingListView<CaratulaSelderix> caratulas;
		/// <summary>
		/// Shown by the link label, and replaced by formHijo_FormClosed each time it closes.
		/// </summary>
		FormDevolucionesQueFaltan formHijo;
		public FormInternos() {
			InitializeComponent();
			// The designer already defines the columns with DataPropertyName set. Leaving
			// auto-generation on would add an extra column for each public property of the bound
			// type.
			gridCaratulas.AutoGenerateColumns = false;
			labelDevolucionesQueFaltan.Visible = false;
		}

		private async void FormInternos_Load( object sender, EventArgs e) {
		} 
		public void CargarCaratulas(List<CaratulaSelderix> lista)
		{
			 
			// Each call wraps the list in a new view, so any earlier filter is dropped even if
			// txtFiltro still holds text.
			caratulas = new BindingListView<CaratulaSelderix>(lista);
			gridCaratulas.DataSource = caratulas;
		}

		/// <summary>
		/// A form shown modelessly is disposed when it closes, so a new one is built for the link
		/// to show next time. It takes a fresh snapshot of the caratulas not in the Facturado
		/// state, and the handler moves to the new instance so the closed one is no longer
		/// referenced.
		/// </summary>
		void formHijo_FormClosed(object sender, FormClosedEventArgs e) {
			formHijo.FormClosed -= formHijo_FormClosed;
			formHijo = new FormDevolucionesQueFaltan(this, caratulas.Where(c => c.Estado != EstadoOperacion.Facturado).ToList());
			formHijo.FormClosed += formHijo_FormClosed;
		}


		/// <summary>
		/// Keeps rows whose Interno or ReferenciaSelderix contains the trimmed text, ignoring case
		/// under the current culture; a null ReferenciaSelderix counts as empty. For example, " 12
		/// " keeps Interno "A-1234". Text that is empty or only whitespace removes the filter.
		/// </summary>
		private void txtFiltro_TextChanged( object sender, EventArgs e) {
			if (!string.IsNullOrWhiteSpace(txtFiltro.Text)) {
				var filtro = txtFiltro.Text.Trim();
				caratulas.ApplyFilter(
					c => c.Interno.IndexOf(filtro, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
					     (c.ReferenciaSelderix ?? "").IndexOf(filtro, StringComparison.CurrentCultureIgnoreCase) >= 0 
											);
			} else {
				caratulas.RemoveFilter();
			}
		}

		/// <summary>
		/// Wired to btnCrearOperacion ("Consultar operaciones") and raises EventoCrearOperacion.
		/// </summary>
		private void btnImportarXML_Click( object sender, EventArgs e) {
			if (EventoCrearOperacion != null) {
				EventoCrearOperacion(sender,e);
			}
		}


		/// <summary>
		/// Every raise below is checked for null, so a click with no subscriber does nothing.
		/// </summary>
		public event EventHandler EventoCrearOperacion;

		public event EventHandler EventoCrearOperacionDesdeArchivo;

		public event EventHandler EventoVerOficializaciones;

		public event EventHandler EventoVerExcel;

		public event EventHandler<CaratulaSelderixEventArgs> EventoSeleccionarCaratula;

		/// <summary>
		/// Lets code raise the selection event. Here the sender is this control, while the grid
		/// handlers pass the grid.
		/// </summary>
		public void SeleccionarCaratula(string interno)
		{
			if (EventoSeleccionarCaratula != null) EventoSeleccionarCaratula(this, new CaratulaSelderixEventArgs(interno));
		}

		/// <summary>
		/// Header clicks give a negative index and are skipped. Rows are bound through
		/// BindingListView, so each DataBoundItem is an ObjectView and .Object is the record
		/// itself.
		/// </summary>
		private void gridCaratulas_CellDoubleClick( object sender, DataGridViewCellEventArgs e) {
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0 ) {
					 
				ObjectView<CaratulaSelderix> marcaRow = (ObjectView<CaratulaSelderix>)this.gridCaratulas.Rows[e.RowIndex].DataBoundItem;

	            if (this.EventoSeleccionarCaratula != null) EventoSeleccionarCaratula(sender, new CaratulaSelderixEventArgs(marcaRow.Object.Interno));
			}
		}
		
		private void gridCaratulas_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e) {
			// With FullRowSelect, the first selected row is the highlighted one.
			if ( e.KeyCode == Keys.Return && this.gridCaratulas.SelectedRows.Count > 0 ) {
					 
				ObjectView<CaratulaSelderix> marcaRow = (ObjectView<CaratulaSelderix>)this.gridCaratulas.SelectedRows[0].DataBoundItem;

	            if (this.EventoSeleccionarCaratula != null) EventoSeleccionarCaratula(sender, new CaratulaSelderixEventArgs(marcaRow.Object.Interno));
			}
		}

		void gridCaratulas_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e) {
			// Shows the bool Transferido as "Sí" or "No". Setting FormattingApplied stops the grid
			// from formatting the value any further.
			if (e.ColumnIndex == ColTransferido.Index) {
				var caratula = ((ObjectView<CaratulaSelderix>) gridCaratulas.Rows[e.RowIndex].DataBoundItem).Object;
				if (caratula.Transferido) {
					e.Value = "Sí";
					e.FormattingApplied = true;
				} else {
					e.Value = "No";
					e.FormattingApplied = true;
				}
			}
		}

		private void btnOficializaciones_Click(object sender, EventArgs e) {
			if (EventoVerOficializaciones != null) {
				EventoVerOficializaciones(sender, e);
			}
		}

		private void btnConfiguracion_Click(object sender, EventArgs e) {
			// Modal; this blocks until the dialog closes, and its result is ignored.
			FormConfiguracion frmConfiguracion = new FormConfiguracion();
			frmConfiguracion.ShowDialog();
		}

		private void btnCrearOperacionDesdeArchivo_Click(object sender, EventArgs e) {
			if (EventoCrearOperacionDesdeArchivo != null) EventoCrearOperacionDesdeArchivo(sender, e);
			
		
		}

		private void btnExcel_Click(object sender, EventArgs e) {
			if (EventoVerExcel != null) {
				EventoVerExcel(sender, e);
			}
		}

		public event EventHandler EventoImportarExcelInterlog;

		private void btnImportarExcelInterlog_Click( object sender, EventArgs e) {
			if (EventoImportarExcelInterlog != null) EventoImportarExcelInterlog(sender, e);
		}

		/// <summary>
		/// Fires only for the "Enviado A Interlog" checkbox, found by its position (index 6 in the
		/// designer's column order). If columns are reordered, this must change with them.
		/// CommitEdit is needed because a checkbox click leaves the cell in edit mode. Without it,
		/// the bound CaratulaSelderix would still hold the old value when it is saved.
		/// </summary>
		private void gridCaratulas_CellContentClick( object sender, DataGridViewCellEventArgs e) {
			if (e.ColumnIndex == 6) {
				this.gridCaratulas.CommitEdit( DataGridViewDataErrorContexts.Commit );

				var marcaRow = (ObjectView<CaratulaSelderix>) this.gridCaratulas.Rows[e.RowIndex].DataBoundItem;

				// Each click opens its own ProcesoSelderixDA, marks the record as modified and
				// saves it. The using block disposes it even if saving throws.
				using (var da = new ProcesoSelderixDA()) {
					da.ModificarCaratula(marcaRow.Object);
					da.GuardarCambios();
				}
			}
		}

		private void labelDevolucionesQueFaltan_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e) {
			// Modeless; once the form closes, formHijo_FormClosed has already put a new instance
			// in place, so the link can show it again.
			formHijo.Show(this);
		}

		private void btnImportarCaratula_Click(object sender, EventArgs e) {
			if (EventoImportarCaratula != null) EventoImportarCaratula(sender, e);
		}

		public event EventHandler EventoImportarCaratula;

		private void btnReportesEntregadas_Click(object sender, EventArgs e) {
			if (EventoVerReporteEntregadas != null) EventoVerReporteEntregadas(sender, e);
		}

		public event EventHandler EventoVerReporteEntregadas;

		private void btnReporteREM1_Click(object sender, EventArgs e) {
			if (EventoVerReporteREM1 != null) EventoVerReporteREM1(sender, e);
		}

		public event EventHandler EventoVerReporteREM1;

		private void btnReporteSufijos_Click(object sender, EventArgs e) {
			if (EventoVerReporteSufijos != null) EventoVerReporteSufijos(sender, e);
		}

		public event EventHandler EventoVerReporteSufijos;

		private void btnReporteLiquidacion_Click(object sender, EventArgs e) {
			if (EventoVerReporteLiquidacion != null) EventoVerReporteLiquidacion(sender, e);
		}

		public event EventHandler EventoVerReporteLiquidacion;

		private void btnImportarExcelIntervenciones_Click(object sender, EventArgs e) {
			if (EventoImportarExcelIntervenciones != null) EventoImportarExcelIntervenciones(sender, e);
		}

		public event EventHandler EventoImportarExcelIntervenciones;
	}
}
