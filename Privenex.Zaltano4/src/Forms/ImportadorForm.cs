/*
 * A modal dialog for creating or editing an importer record, including its tax reductions, gross
 * income settings, advantages, templates and stamp addresses. The static MostrarCrear or
 * MostrarModificar picks a constructor, shows the form, and on OK builds a new ImportadorMongo
 * from the controls and the form's side fields. ImportadorForm_Load fills the controls, fetching
 * advantages and templates first when editing. Guardar runs every Validating handler through
 * ValidateChildren and checks for a duplicate CUIT when creating. The huboCambios flag, set by the
 * editor buttons and checkbox handlers, decides whether closing asks to save.
 */
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.DA;
using Privenex.Util.Ale;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;


namespace Privenex.Zaltano4.Forms
{
	public partial class ImportadorForm : BaseForm
	{
		/// <summary>
		/// Null in create mode and set only by the edit constructor; Load and Guardar both branch
		/// on it.
		/// </summary>
		ImportadorMongo importador;
		/// <summary>
		/// Read only by Guardar in create mode, to reject a CUIT that is already among these
		/// records.
		/// </summary>
		List<ImportadorMongo> importadoresExistentes;
		/// <summary>
		/// Gross income state kept outside the controls; only btnIngresosBrutos_Click replaces it,
		/// and both Mostrar methods copy it into the result.
		/// </summary>
		CondicionIngresosBrutos condicionIngresosBrutos;
		bool convenioMultilateral;
		/// <summary>
		/// Dirty flag read by ImportadorForm_FormClosing; Load clears it after its own control
		/// updates.
		/// </summary>
		bool huboCambios;
		string numeroInscripcion;
		List<JurisdiccionIngresosBrutosImportador> jurisdicciones;
		/// <summary>
		/// Stays null in create mode until the user opens the advantages editor; in edit mode Load
		/// fills it from the database.
		/// </summary>
		List<VentajaImportador> ventajas;
		List<PlantillaCalculoImportador> plantillas;
        List<string> domiciliosEstampillado;

        #region Contructores

        /// <summary>
        /// Each form instance gets its own list. The first pair has an empty key, which
        /// cboIvaInscripto_Validating rejects, so a real option must be picked before saving.
        /// </summary>
        List<KeyValuePair<string, string>> listaIvaInscripto = new List<KeyValuePair<string, string>>
        {
            {new KeyValuePair<string, string>("", "" ) },
            {new KeyValuePair<string, string>("S", "SÍ" ) },
            {new KeyValuePair<string, string>("N", "NO" ) },
            {new KeyValuePair<string, string>("M", "MT" ) }
        };

        /// <summary>
        /// Create-mode constructor, private so the form is only opened through MostrarCrear.
        /// </summary>
        ImportadorForm(List<ImportadorMongo> importadoresExistentes)
		{
			InitializeComponent();

			Text = "Crear importador";
			txtCuit.Select();

			this.importadoresExistentes = importadoresExistentes;
			condicionIngresosBrutos = CondicionIngresosBrutos.Local;
			convenioMultilateral = false;
			numeroInscripcion = "";
			jurisdicciones = new List<JurisdiccionIngresosBrutosImportador>();
			domiciliosEstampillado = new List<string>();
			// The data source is bound here; Load later selects a stored value only in edit mode.
			cboIvaInscripto.DataSource = listaIvaInscripto;
		}

		/// <summary>
		/// Edit-mode constructor. The record's lists are copied into new lists, so adding or
		/// removing entries in the sub-editors leaves the caller's lists as they were until OK.
		/// </summary>
		ImportadorForm(ImportadorMongo importador)
		{
			InitializeComponent();

			this.importador = importador;
			// A missing condition becomes the enum's zero value.
			condicionIngresosBrutos = importador.CondicionIngresosBrutos.GetValueOrDefault();
			convenioMultilateral = importador.ConvenioMultilateral ?? false;
			numeroInscripcion = importador.NumeroInscripcionIngresosBrutos ?? "";
			if(importador.Jurisdicciones == null)
			{
				jurisdicciones = new List<JurisdiccionIngresosBrutosImportador>();
			}
			else
			{
				jurisdicciones = new List<JurisdiccionIngresosBrutosImportador>(importador.Jurisdicciones);
			}

            if(importador.DomiciliosEstampillado == null)
            {
                domiciliosEstampillado = new List<string>();
            }
            else
            {
                domiciliosEstampillado = new List<string>(importador.DomiciliosEstampillado);
            }
			cboIvaInscripto.DataSource = listaIvaInscripto;

			Text = "Modificar importador";
			// The CUIT cannot be edited here; MostrarModificar takes it from the original record,
			// not from the text box.
			txtCuit.ReadOnly = true;
			txtNombre.Select();
		}

        #endregion

        #region Mostrar/MostrarModificar

        /// <summary>
        /// Shows the create dialog and, only on OK, builds the record from the controls; any other
        /// result returns nulls in all three data slots. The caller gets the advantages and
        /// templates separately so it can store them.
        /// </summary>
        public static (DialogResult DialogResult, ImportadorMongo Importador, IEnumerable<VentajaImportador> Ventajas, IEnumerable<PlantillaCalculoImportador> Plantillas) MostrarCrear(List<ImportadorMongo> importadoresExistentes)
		{
			using (ImportadorForm importadorForm = new ImportadorForm(importadoresExistentes))
			{
				DialogResult dialogResult = importadorForm.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					// decimal.Parse and DateTime.Parse rely on ValidateChildren in Guardar having
					// passed. Each temporary percentage shares its main checkbox, so unticking IVA
					// sets the IVA percentage, the temporary IVA percentage and the IVA expiry all
					// to null.
					ImportadorMongo importador = new ImportadorMongo
					{
						CUIT = importadorForm.txtCuit.Text.Trim(),
						Nombre = importadorForm.txtNombre.Text.Trim(),
						Domicilio = importadorForm.txtDomicilio.Text?.Trim(),
						Localidad = importadorForm.txtLocalidad.Text?.Trim(),
						Email = importadorForm.txtEmail.Text?.Trim(),
						CodigoPostal = importadorForm.txtCodigoPostal.Text?.Trim(),
						Telefono = importadorForm.txtTelefono.Text?.Trim(),
						CodigoTipoResponsable = (string)importadorForm.cboTipoResponable.SelectedValue,
						InicioActividad = importadorForm.dateFechaInicioActividad.GetDate(),
						NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
						PorcentajeReduccionIva = !importadorForm.checkTieneReduccionIVA.Checked ? default(decimal?) : decimal.Parse(importadorForm.txtPorcentajeReduccionIVA.Text),
						PorcentajeReduccionGanancias = !importadorForm.checkTieneReduccionGanancias.Checked ? default(decimal?) : decimal.Parse(importadorForm.txtPorcentajeReduccionGanancias.Text),
                        PorcentajeReduccionIvaTemporal = !importadorForm.checkTieneReduccionIVA.Checked ? default(decimal?) : decimal.Parse(importadorForm.txtPorcentajeReduccionIVATemporal.Text),
                        PorcentajeReduccionGananciasTemporal = !importadorForm.checkTieneReduccionGanancias.Checked ? default(decimal?) : decimal.Parse(importadorForm.txtPorcentajeReduccionGananciasTemporal.Text),
                        FechaVencimientoReduccionGanancias = !importadorForm.checkTieneReduccionGanancias.Checked ? (DateTime?)null : DateTime.Parse(importadorForm.dateVencimientoReduccionGanancias.Text),
						FechaVencimientoReduccionIva = !importadorForm.checkTieneReduccionIVA.Checked ? (DateTime?)null : DateTime.Parse(importadorForm.dateVencimientoReduccionIVA.Text),
						PorcentajeIngresosBrutos = importadorForm.txtPorcentajeIngresosBrutos.GetDecimal(),
						ConvenioMultilateral = importadorForm.convenioMultilateral,
						CondicionIngresosBrutos = importadorForm.condicionIngresosBrutos,
						NumeroInscripcionIngresosBrutos = importadorForm.numeroInscripcion,
						Jurisdicciones = importadorForm.jurisdicciones,
						DomiciliosEstampillado = importadorForm.domiciliosEstampillado,
						IvaInscriptoRensatix = (string)importadorForm.cboIvaInscripto.SelectedValue,
						CreadoPor = Program.UsuarioActual.Id,
						CreadoEl = DateTime.Now,
						ModificadoPor = Program.UsuarioActual.Id,
						ModificadoEl = DateTime.Now,
					};

					// In create mode these lists exist only if the user opened the editors; each
					// entry is stamped with the new CUIT and the current user's client number.
					if (importadorForm.ventajas != null)
					{
						foreach (var ventaja in importadorForm.ventajas)
						{
							ventaja.CuitImportador = importador.CUIT;
							ventaja.NroClientePrivenex = importador.NroClientePrivenex;
						}
					}

					if (importadorForm.plantillas != null)
					{
						foreach (var plantilla in importadorForm.plantillas)
						{
							plantilla.CuitImportador = importador.CUIT;
							plantilla.NroClientePrivenex = importador.NroClientePrivenex;
						}
					}

					// The jurisdiction and stamp address lists in the result are the form's own
					// lists, not copies.
					return (dialogResult, importador, importadorForm.ventajas, importadorForm.plantillas);
				}
				else
				{
					return (dialogResult, null, null, null);
				}
			}
		}

		/// <summary>
		/// Edit counterpart of MostrarCrear; the result is a new object, and the record passed in
		/// is left unmodified.
		/// </summary>
		public static (DialogResult DialogResult, ImportadorMongo Importador, IEnumerable<VentajaImportador> Ventajas, IEnumerable<PlantillaCalculoImportador> Plantillas) MostrarModificar(ImportadorMongo importador)
		{
			// Fails before the constructor, which reads properties of the record.
			importador = importador ?? throw new ArgumentNullException(nameof(importador));

			using (ImportadorForm importadorForm = new ImportadorForm(importador))
			{
				DialogResult dialogResult = importadorForm.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					// Id, CUIT and the creation fields come from the original; only the
					// modification fields are stamped with the current user and time.
					ImportadorMongo importadorModificado = new ImportadorMongo
					{
						Id = importador.Id,
						CUIT = importador.CUIT,
						Nombre = importadorForm.txtNombre.Text.Trim(),
						Domicilio = importadorForm.txtDomicilio.Text?.Trim(),
						Localidad = importadorForm.txtLocalidad.Text?.Trim(),
						Email = importadorForm.txtEmail.Text?.Trim(),
						CodigoPostal = importadorForm.txtCodigoPostal.Text?.Trim(),
						Telefono = importadorForm.txtTelefono.Text?.Trim(),
						CodigoTipoResponsable = (string)importadorForm.cboTipoResponable.SelectedValue,
						InicioActividad = importadorForm.dateFechaInicioActividad.GetDate(),
						NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
						PorcentajeReduccionIva = !importadorForm.checkTieneReduccionIVA.Checked ? default(decimal?) : decimal.Parse(importadorForm.txtPorcentajeReduccionIVA.Text),
						PorcentajeReduccionGanancias = !importadorForm.checkTieneReduccionGanancias.Checked ? default(decimal?) : decimal.Parse(importadorForm.txtPorcentajeReduccionGanancias.Text),
                        PorcentajeReduccionIvaTemporal = !importadorForm.checkTieneReduccionIVA.Checked ? default(decimal?) : decimal.Parse(importadorForm.txtPorcentajeReduccionIVATemporal.Text),
                        PorcentajeReduccionGananciasTemporal = !importadorForm.checkTieneReduccionGanancias.Checked ? default(decimal?) : decimal.Parse(importadorForm.txtPorcentajeReduccionGananciasTemporal.Text),
                        FechaVencimientoReduccionGanancias = !importadorForm.checkTieneReduccionGanancias.Checked ? (DateTime?)null : DateTime.Parse(importadorForm.dateVencimientoReduccionGanancias.Text),
						FechaVencimientoReduccionIva = !importadorForm.checkTieneReduccionIVA.Checked ? (DateTime?)null : DateTime.Parse(importadorForm.dateVencimientoReduccionIVA.Text),
						PorcentajeIngresosBrutos = importadorForm.txtPorcentajeIngresosBrutos.GetDecimal(),
						ConvenioMultilateral = importadorForm.convenioMultilateral,
						CondicionIngresosBrutos = importadorForm.condicionIngresosBrutos,
						NumeroInscripcionIngresosBrutos = importadorForm.numeroInscripcion,
						Jurisdicciones = importadorForm.jurisdicciones,
						DomiciliosEstampillado = importadorForm.domiciliosEstampillado,
						IvaInscriptoRensatix = (string)importadorForm.cboIvaInscripto.SelectedValue,
						CreadoPor = importador.CreadoPor,
						CreadoEl = importador.CreadoEl,
						ModificadoPor = Program.UsuarioActual.Id,
						ModificadoEl = DateTime.Now
					};

					// Entries here are stamped with the original record's CUIT and client number,
					// not the current user's.
					if (importadorForm.ventajas != null)
					{
						foreach (var ventaja in importadorForm.ventajas)
						{
							ventaja.CuitImportador = importador.CUIT;
							ventaja.NroClientePrivenex = importador.NroClientePrivenex;
						}
					}

					if (importadorForm.plantillas != null)
					{
						foreach (var plantilla in importadorForm.plantillas)
						{
							plantilla.CuitImportador = importador.CUIT;
							plantilla.NroClientePrivenex = importador.NroClientePrivenex;
						}
					}

					return (dialogResult, importadorModificado, importadorForm.ventajas, importadorForm.plantillas);
				}
				else
				{
					return (dialogResult, null, null, null);
				}
			}
		}

		#endregion

		#region Eventos

		/// <summary>
		/// Async void event handler; Util.Try wraps the load. Its failure callback clears
		/// huboCambios before Close, so FormClosing does not ask to save a half-loaded form.
		/// </summary>
		private async void ImportadorForm_Load(object sender, EventArgs e)
		{
			await Util.Try(async () =>
			{
				if (importador != null)
				{
					// Only edit mode loads advantages and templates; each fetch runs behind a
					// progress dialog.
					ventajas = await MetodosExtension.EjecutarConProgressDialog(this, "Cargando ventajas...", Program.GetMongoDA().SelectVentajasImportador(importador.CUIT));
					plantillas = await MetodosExtension.EjecutarConProgressDialog(this, "Cargando plantillas...", Program.GetMongoDA().SelectPlantillasImportador(importador.CUIT));
				}

				// The data source must be bound before SelectedValue is set below, or there would
				// be no item to select.
				cboTipoResponable.DataSource = await MetodosExtension.EjecutarConProgressDialog(this, "Cargando tipos...", Program.GetMongoDA().BuscarDatosGenericos<TipoResponsable>());

				// In create mode the null-conditional writes null, leaving each control empty.
				txtCuit.Text = importador?.CUIT;
				txtNombre.Text = importador?.Nombre;
				txtDomicilio.Text = importador?.Domicilio;
				txtLocalidad.Text = importador?.Localidad;
				txtEmail.Text = importador?.Email;
				txtCodigoPostal.Text = importador?.CodigoPostal;
				txtTelefono.Text = importador?.Telefono;
				// New records default to the item whose key is "1".
				cboTipoResponable.SelectedValue = importador?.CodigoTipoResponsable ?? "1";
				dateFechaInicioActividad.Text = importador?.InicioActividad?.ToShortDateString();
				// The lifted comparisons give false for a null record or null values, so the
				// checkbox is ticked when a main or temporary reduction above 0, or an expiry
				// date, is stored. A stored 0 with nothing else therefore loads as "no reduction".
				bool tieneReduccionIVA = importador?.PorcentajeReduccionIva > 0 || importador?.PorcentajeReduccionIvaTemporal > 0 || importador?.FechaVencimientoReduccionIva != null;
				bool tieneReduccionGanancias = importador?.PorcentajeReduccionGanancias > 0 || importador?.PorcentajeReduccionGananciasTemporal > 0 || importador?.FechaVencimientoReduccionGanancias != null;
				checkTieneReduccionIVA.Checked = tieneReduccionIVA;
				checkTieneReduccionGanancias.Checked = tieneReduccionGanancias;
				// A null main percentage shows as empty text, while the temporary ones use
				// GetValueOrDefault and show "0".
				txtPorcentajeReduccionIVA.Text = importador?.PorcentajeReduccionIva.ToString();
				txtPorcentajeReduccionGanancias.Text = importador?.PorcentajeReduccionGanancias.ToString();
                txtPorcentajeReduccionIVATemporal.Text = (importador?.PorcentajeReduccionIvaTemporal).GetValueOrDefault().ToString();
                txtPorcentajeReduccionGananciasTemporal.Text = (importador?.PorcentajeReduccionGananciasTemporal).GetValueOrDefault().ToString();
                dateVencimientoReduccionGanancias.Text = importador?.FechaVencimientoReduccionGanancias?.ToShortDateString();
				dateVencimientoReduccionIVA.Text = importador?.FechaVencimientoReduccionIva?.ToShortDateString();
				// Gross income defaults to 2.5 when the record or its value is null.
				txtPorcentajeIngresosBrutos.Text = (importador?.PorcentajeIngresosBrutos).GetValueOrDefault(2.5M).ToString();

				checkTieneReduccionIVA_CheckedChanged(this, EventArgs.Empty);
				checkTieneReduccionGanancias_CheckedChanged(this, EventArgs.Empty);

				// With no stored value, the combo keeps whatever item binding selected.
				if (!string.IsNullOrWhiteSpace(importador?.IvaInscriptoRensatix))
				{
					cboIvaInscripto.SelectedValue = importador.IvaInscriptoRensatix;
				}

				txtCuit.Focus();
				// Reset last, so none of the programmatic updates above count as user changes.
				huboCambios = false;
			}, "Error al cargar importador", () => { huboCambios = false; Close(); });
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it; MostrarCrear or MostrarModificar then
		/// returns nulls.
		/// </summary>
		private void btnCancelar_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Returns true only after validation passes and, in create mode, the trimmed CUIT matches
		/// no existing record by exact string equality. Setting DialogResult to OK closes the modal
		/// dialog. FormClosing uses the return value to decide whether to cancel the close.
		/// </summary>
		bool Guardar()
		{
			if (ValidateChildren())
			{
				if (importador == null)
				{
					if (importadoresExistentes.Any(i => i.CUIT == txtCuit.Text.Trim()))
					{
						MessageBox.Show($"El importador con cuit {txtCuit.Text.Trim()} ya existe", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}
				}

				DialogResult = DialogResult.OK;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The return value is ignored; on failure the error icons stay up and the form stays open.
		/// </summary>
		private void btnGuardar_Click(object sender, EventArgs e)
		{
			Guardar();
		}

		/// <summary>
		/// Checks presence first, then the ValidarCuit extension; setting e.Cancel keeps focus in
		/// the box and makes ValidateChildren return false.
		/// </summary>
		private void txtCuit_Validating(object sender, CancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(txtCuit.Text))
			{
				errorProvider1.SetError(txtCuit, "Debe ingresar el cuit");
				e.Cancel = true;
				return;
			}

			if (!txtCuit.Text.ValidarCuit())
			{
				errorProvider1.SetError(txtCuit, "El cuit ingresado no es valido");
				e.Cancel = true;
				return;
			}

			// An empty message removes the error icon from a previous failed check.
			errorProvider1.SetError(txtCuit, "");
		}

		private void txtNombre_Validating(object sender, CancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(txtNombre.Text))
			{
				errorProvider1.SetError(txtNombre, "Debe ingresar el nombre");
				e.Cancel = true;
				return;
			}

			errorProvider1.SetError(txtNombre, "");
		}

		/// <summary>
		/// Enables or disables all three IVA reduction inputs together and marks the form dirty.
		/// </summary>
		private void checkTieneReduccionIVA_CheckedChanged(object sender, EventArgs e)
		{
			txtPorcentajeReduccionIVA.Enabled = checkTieneReduccionIVA.Checked;
            txtPorcentajeReduccionIVATemporal.Enabled = checkTieneReduccionIVA.Checked;
            dateVencimientoReduccionIVA.Enabled = checkTieneReduccionIVA.Checked;
			EventoHuboCambios(sender, e);
		}

		private void checkTieneReduccionGanancias_CheckedChanged(object sender, EventArgs e)
		{
			txtPorcentajeReduccionGanancias.Enabled = checkTieneReduccionGanancias.Checked;
            txtPorcentajeReduccionGananciasTemporal.Enabled = checkTieneReduccionGanancias.Checked;
            dateVencimientoReduccionGanancias.Enabled = checkTieneReduccionGanancias.Checked;
			EventoHuboCambios(sender, e);
		}

		/// <summary>
		/// Checked only while the IVA box is ticked; when unticked the error is cleared, so a stale
		/// icon does not block saving. The range is 0 to 100 inclusive: "150" and "abc" both fail,
		/// "0" passes. TryParse uses the current culture, as does the later decimal.Parse.
		/// </summary>
		private void txtPorcentajeReduccionIVA_Validating(object sender, CancelEventArgs e)
		{
			if (checkTieneReduccionIVA.Checked)
			{
				if (string.IsNullOrWhiteSpace(txtPorcentajeReduccionIVA.Text))
				{
					errorProvider1.SetError(txtPorcentajeReduccionIVA, "Debe ingresar un numero valido");
					e.Cancel = true;
					return;
				}

				if (decimal.TryParse(txtPorcentajeReduccionIVA.Text, out decimal valor))
				{
					if (valor < 0 || valor > 100)
					{
						errorProvider1.SetError(txtPorcentajeReduccionIVA, "El valor debe ser entre 0 y 100");
						e.Cancel = true;
						return;
					}

					errorProvider1.SetError(txtPorcentajeReduccionIVA, "");
				}
				else
				{
					errorProvider1.SetError(txtPorcentajeReduccionIVA, "Debe ingresar un numero valido");
					e.Cancel = true;
					return;
				}
			}
			else
			{
				errorProvider1.SetError(txtPorcentajeReduccionIVA, "");
			}
		}

		/// <summary>
		/// Same rules as the IVA percentage, gated on the Ganancias checkbox.
		/// </summary>
		private void txtPorcentajeReduccionGanancias_Validating(object sender, CancelEventArgs e)
		{
			if (checkTieneReduccionGanancias.Checked)
			{
				if (string.IsNullOrWhiteSpace(txtPorcentajeReduccionGanancias.Text))
				{
					errorProvider1.SetError(txtPorcentajeReduccionGanancias, "Debe ingresar un numero valido");
					e.Cancel = true;
					return;
				}

				if (decimal.TryParse(txtPorcentajeReduccionGanancias.Text, out decimal valor))
				{
					if (valor < 0 || valor > 100)
					{
						errorProvider1.SetError(txtPorcentajeReduccionGanancias, "El valor debe ser entre 0 y 100");
						e.Cancel = true;
						return;
					}

					errorProvider1.SetError(txtPorcentajeReduccionGanancias, "");
				}
				else
				{
					errorProvider1.SetError(txtPorcentajeReduccionGanancias, "Debe ingresar un numero valido");
					e.Cancel = true;
					return;
				}
			}
			else
			{
				errorProvider1.SetError(txtPorcentajeReduccionGanancias, "");
			}
		}

		/// <summary>
		/// The parsed date is compared with DateTime.Now, time included. A date typed without a
		/// time parses as midnight, so today's date is already earlier than now and is rejected.
		/// </summary>
		private void dateVencimientoReduccionGanancias_Validating(object sender, CancelEventArgs e)
		{
			if (checkTieneReduccionGanancias.Checked)
			{
				if (DateTime.TryParse(dateVencimientoReduccionGanancias.Text, out DateTime valor))
				{
					if (valor < DateTime.Now)
					{
						errorProvider1.SetError(dateVencimientoReduccionGanancias, "Debe ingresar una fecha posterior a este momento");
						e.Cancel = true;
						return;
					}

					errorProvider1.SetError(dateVencimientoReduccionGanancias, "");
				}
				else
				{
					errorProvider1.SetError(dateVencimientoReduccionGanancias, "Debe ingresar una fecha valida");
					e.Cancel = true;
					return;
				}
			}
			else
			{
				errorProvider1.SetError(dateVencimientoReduccionGanancias, "");
			}
		}

		/// <summary>
		/// The tuple names shadow the field names only inside this method. The four gross income
		/// fields are replaced, and the form marked dirty, only when that dialog returns OK.
		/// </summary>
		private void btnIngresosBrutos_Click(object sender, EventArgs e)
		{
			var (DialogResult, CondicionIngresosBrutos, ConvenioMultilateral, NumeroInscripcionIngresosBrutos, Jurisdicciones) = IngresosBrutosImportadorForm.Mostrar(condicionIngresosBrutos, convenioMultilateral, numeroInscripcion, jurisdicciones);
			if (DialogResult == DialogResult.OK)
			{
				condicionIngresosBrutos = CondicionIngresosBrutos;
				convenioMultilateral = ConvenioMultilateral;
				numeroInscripcion = NumeroInscripcionIngresosBrutos;
				jurisdicciones = Jurisdicciones;
				huboCambios = true;
			}
		}

		/// <summary>
		/// Same 0 to 100 rule as the main IVA percentage, under the same checkbox.
		/// </summary>
		private void txtPorcentajeReduccionIVATemporal_Validating(object sender, CancelEventArgs e)
		{
			if (checkTieneReduccionIVA.Checked)
			{
				if (string.IsNullOrWhiteSpace(txtPorcentajeReduccionIVATemporal.Text))
				{
					errorProvider1.SetError(txtPorcentajeReduccionIVATemporal, "Debe ingresar un numero valido");
					e.Cancel = true;
					return;
				}

				if (decimal.TryParse(txtPorcentajeReduccionIVATemporal.Text, out decimal valor))
				{
					if (valor < 0 || valor > 100)
					{
						errorProvider1.SetError(txtPorcentajeReduccionIVATemporal, "El valor debe ser entre 0 y 100");
						e.Cancel = true;
						return;
					}

					errorProvider1.SetError(txtPorcentajeReduccionIVATemporal, "");
				}
				else
				{
					errorProvider1.SetError(txtPorcentajeReduccionIVATemporal, "Debe ingresar un numero valido");
					e.Cancel = true;
					return;
				}
			}
			else
			{
				errorProvider1.SetError(txtPorcentajeReduccionIVATemporal, "");
			}
		}

		/// <summary>
		/// Same 0 to 100 rule as the main Ganancias percentage, under the same checkbox.
		/// </summary>
		private void txtPorcentajeReduccionGananciasTemporal_Validating(object sender, CancelEventArgs e)
		{
			if (checkTieneReduccionGanancias.Checked)
			{
				if (string.IsNullOrWhiteSpace(txtPorcentajeReduccionGananciasTemporal.Text))
				{
					errorProvider1.SetError(txtPorcentajeReduccionGananciasTemporal, "Debe ingresar un numero valido");
					e.Cancel = true;
					return;
				}

				if (decimal.TryParse(txtPorcentajeReduccionGananciasTemporal.Text, out decimal valor))
				{
					if (valor < 0 || valor > 100)
					{
						errorProvider1.SetError(txtPorcentajeReduccionGananciasTemporal, "El valor debe ser entre 0 y 100");
						e.Cancel = true;
						return;
					}

					errorProvider1.SetError(txtPorcentajeReduccionGananciasTemporal, "");
				}
				else
				{
					errorProvider1.SetError(txtPorcentajeReduccionGananciasTemporal, "Debe ingresar un numero valido");
					e.Cancel = true;
					return;
				}
			}
			else
			{
				errorProvider1.SetError(txtPorcentajeReduccionGananciasTemporal, "");
			}
		}

		/// <summary>
		/// Escape goes through Close, so FormClosing may still ask to save. F11 saves as the button
		/// does. Returning true stops the key from reaching the focused control.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				Close();
				return true;
			}

			if (keyData == Keys.F11)
			{
				btnGuardar_Click(this, EventArgs.Empty);
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Blocks typed characters other than digits and control keys such as backspace; text
		/// pasted in is not filtered here, only by txtCuit_Validating.
		/// </summary>
		private void txtCuit_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// The start date is optional: blank text passes. A date that cannot be parsed, or one
		/// earlier than 1900-01-01, is rejected.
		/// </summary>
		private void dateFechaInicioActividad_Validating(object sender, CancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(dateFechaInicioActividad.Text))
			{
				errorProvider1.SetError(dateFechaInicioActividad, "");
				return;
			}

			if(DateTime.TryParse(dateFechaInicioActividad.Text, out DateTime fecha))
			{
				if (fecha < new DateTime(1900, 1, 1))
				{
					errorProvider1.SetError(dateFechaInicioActividad, $"Debe ingresar una fecha valida. ");
					e.Cancel = true;
					return;
				}

				errorProvider1.SetError(dateFechaInicioActividad, "");
			}
			else
			{
				errorProvider1.SetError(dateFechaInicioActividad, "Debe ingresar una fecha valida");
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Required and non-negative; the check accepts 0.
		/// </summary>
		private void txtPorcentajeIngresosBrutos_Validating(object sender, CancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(txtPorcentajeIngresosBrutos.Text))
			{
				errorProvider1.SetError(txtPorcentajeIngresosBrutos, "Debe ingresar el porcentaje de ingresos brutos");
				e.Cancel = true;
				return;
			}

			if (!decimal.TryParse(txtPorcentajeIngresosBrutos.Text, out decimal valor) || valor < 0)
			{
				errorProvider1.SetError(txtPorcentajeIngresosBrutos, "El porcentaje de ingresos brutos debe ser un numero decimal mayor a 0");
				e.Cancel = true;
				return;
			}

			errorProvider1.SetError(txtPorcentajeIngresosBrutos, "");
		}

		/// <summary>
		/// The editor's returned sequence replaces the list, and the form is marked dirty whatever
		/// the user did in it.
		/// </summary>
		private void btnVentajas_Click(object sender, EventArgs e)
		{
			ventajas = ListadoVentajasImportadorForm.Mostrar(txtNombre.Text?.Trim(), ventajas).ToList();
			huboCambios = true;
		}

		/// <summary>
		/// Same rule as the Ganancias expiry: a parsable date not earlier than the current moment,
		/// checked only while the IVA box is ticked.
		/// </summary>
		private void dateVencimientoReduccionIVA_Validating(object sender, CancelEventArgs e)
		{
			if (checkTieneReduccionIVA.Checked)
			{
				if (DateTime.TryParse(dateVencimientoReduccionIVA.Text, out DateTime valor))
				{
					if (valor < DateTime.Now)
					{
						errorProvider1.SetError(dateVencimientoReduccionIVA, "Debe ingresar una fecha posterior a este momento");
						e.Cancel = true;
						return;
					}

					errorProvider1.SetError(dateVencimientoReduccionIVA, "");
				}
				else
				{
					errorProvider1.SetError(dateVencimientoReduccionIVA, "Debe ingresar una fecha valida");
					e.Cancel = true;
					return;
				}
			}
			else
			{
				errorProvider1.SetError(dateVencimientoReduccionIVA, "");
			}
		}

        /// <summary>
        /// Replaces the stamp address list with the editor's result and marks the form dirty.
        /// </summary>
        private void btnDomiciliosEstampillado_Click(object sender, EventArgs e)
        {
            domiciliosEstampillado = DomiciliosEstampilladoImportadorForm.Mostrar(txtNombre.Text?.Trim(), domiciliosEstampillado).ToList();
            huboCambios = true;
        }

        /// <summary>
        /// Replaces the template list with the editor's result and marks the form dirty.
        /// </summary>
        private void btnPlantillas_Click(object sender, EventArgs e)
        {
            plantillas = ListadoPlantillasImportadorForm.Mostrar(txtNombre.Text?.Trim(), plantillas).ToList();
            huboCambios = true;
        }

		/// <summary>
		/// Asks to save only for user-initiated closes with pending changes. If the user says yes
		/// and validation fails, the close is cancelled so the errors stay visible. Answering no
		/// closes the form without saving. Mono raises the close that a DialogResult starts (Guardar's OK, Cancelar's Cancel) as a
		/// user close.
		/// </summary>
		private void ImportadorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(huboCambios && e.CloseReason == CloseReason.UserClosing && DialogResult == DialogResult.None)
			{
				if (MessageBox.Show("¿Desea guardar los cambios?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// On success Guardar has set DialogResult to OK and the close goes ahead; on
					// failure it is cancelled.
					if (!Guardar())
					{
						e.Cancel = true;
					}
				}
				else
				{
					// Bajo Mono, el cierre valida los campos y empieza cancelado con uno en error; "No" cierra sin guardar como en .NET.
					e.Cancel = false;
				}
			}
		}

		/// <summary>
		/// Marks the form dirty; the two checkbox handlers call it after updating the controls.
		/// </summary>
		void EventoHuboCambios(object sender, EventArgs e)
		{
			huboCambios = true;
		}

		/// <summary>
		/// The empty-key first item of listaIvaInscripto fails here, so saving needs one of the
		/// other options.
		/// </summary>
		private void cboIvaInscripto_Validating(object sender, CancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace((string)cboIvaInscripto.SelectedValue))
			{
				errorProvider1.SetError(cboIvaInscripto, "Debe seleccionar un valor de IVA inscripto");
				e.Cancel = true;
				return;
			}

			errorProvider1.SetError(cboIvaInscripto, "");
		}
        #endregion
    }
}
