/*
 * Looks up codes typed into the caratula form, validates them, and fills in exchange rates and
 * amounts. The Leave handlers query the data layer: AFIP quotes from TipoCambioDA first, then the
 * Mongo store as a fallback. The Validating handlers instead check the trimmed, upper-cased text
 * against in-memory lists held by the form (subregimenes, aduanas, paises, monedas and others),
 * and show the result through errorProvider1. CargarCamposSubregimen sets subregimenActual and
 * camposSubregimenActual, and txtMontoFlete_Validating reads the latter, so freight validation
 * depends on a subregimen having been loaded first. Setting e.Cancel keeps focus on a field until
 * its value passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.DA;
using Privenex.ControlesPersonalisados;
using System.Windows.Forms.VisualStyles;
using Privenex.LibReporteExcel4;

namespace Privenex.Zaltano4.Forms
{
	public partial class CaratulaForm : BaseForm
	{
		/// <summary>
		/// Normalizes the insurance currency code and fills txtPaseSeguro with its transfer rate.
		/// Because the rate changes, it then recomputes the insurance amount. Empty input leaves
		/// every field untouched.
		/// </summary>
		private async void txtMonedaSeguro_Leave(object sender, EventArgs e)
		{
			await Util.Try(async () =>
			{
				if (!string.IsNullOrWhiteSpace(txtMonedaSeguro.Text))
				{
					string codigoSim = txtMonedaSeguro.Text.Trim().ToUpper();
					// The upper-cased code is written back so the box shows the same value that is
					// used for the lookups.
					txtMonedaSeguro.Text = codigoSim;

					// Quotes are fetched again on every Leave, so the rate always reflects the
					// latest list returned by TipoCambioDA.
					var cotizaciones = await TipoCambioDA.GetCotizaciones();

					var cotizacion = cotizaciones.FirstOrDefault(c => c.CodigoSIM == codigoSim);

					if (cotizacion != null && cotizacion.TipoPaseVenta != null)
					{
						// For example, a rate of 1.2345678 rounds to 1.23457 and is shown as
						// "01.23457"; the "00" pattern pads to at least two integer digits.
						txtPaseSeguro.Text = Math.Round(cotizacion.TipoPaseVenta.Value, 5).ToString("00.00000");
					}
					else
					{
						// Moneda no está en la cotización de AFIP, la busco en la base de datos.
						var tcMoneda = await Program.GetMongoDA().SelectTipoCambioMoneda(codigoSim);

						if (tcMoneda == null)
						{
							// When the code is in neither the AFIP quotes nor the database, the
							// rate is shown as zero in the fixed five-decimal format.
							txtPaseSeguro.Text = "00.00000";
						}
						else
						{
							// The database value is written with default formatting rather than
							// the fixed "00.00000" pattern used for AFIP rates.
							txtPaseSeguro.Text = tcMoneda.Valor.ToString();
						}
					}

					// This runs in both branches, after txtPaseSeguro has been set, so the
					// computed amount uses the new rate.
					CalcularMontoSeguroSegunPorcentaje();
				}
			}, "Error");
		}

		/// <summary>
		/// Shows the customs office description for the typed code. A blank box clears the label.
		/// </summary>
		private async void txtAduana_Leave(object sender, EventArgs e)
		{
			await Util.Try(async () =>
			{
				if (string.IsNullOrWhiteSpace(txtAduana.Text))
				{
					lblAduana.Text = "";
				}
				else
				{
					var aduanasDB = await Program.GetMongoDA().BuscarDatosGenericos<Aduana>();

					// If no code matches, ?. yields null and the label shows no description.
					lblAduana.Text = aduanasDB.FirstOrDefault(a => a.Codigo == txtAduana.Text.Trim().ToUpper())?.Descripcion;
				}
			}, "Error");
		}

		/// <summary>
		/// Loads the subregimen for the typed code and enables or disables each input according to
		/// that subregimen's field configuration. Controls that end up disabled also have their
		/// text cleared.
		/// </summary>
		private async Task CargarCamposSubregimen()
		{
			await Util.Try(async () =>
			{
				// A locked caratula skips all subregimen logic. Every input, including checkboxes,
				// is disabled and the method returns early.
				if (caratulaBloqueada)
				{
					foreach (var control in this.AllDescendingControls())
					{
						if (control is TextBox || control is DateTimePicker || control is ComboBox || control is CustomDateTimePicker || control is Panel || control is CheckBox)
						{
							control.Enabled = false;
						}
					}

					return;
				}

				if (string.IsNullOrWhiteSpace(txtSubregimen.Text))
				{
					lblSubregimen.Text = "";
				}
				else
				{
					var subregimenesDB = await Program.GetMongoDA().BuscarDatosGenericos<Subregimen>();

					// The field is set before the null check, so an unknown code leaves
					// subregimenActual null.
					subregimenActual = subregimenesDB.FirstOrDefault(s => s.Codigo == txtSubregimen.Text.Trim().ToUpper());

					if (subregimenActual == null)
					{
						MessageBox.Show("Subregimen invalido",
							"", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// Focus returns to the subregimen box so the user can correct it. Field
						// enablement is not changed in this case.
						txtSubregimen.Select();
						return;
					}

					lblSubregimen.Text = subregimenActual.Descripcion;

					var camposSubregimenesDB = await Program.GetMongoDA().BuscarDatosGenericos<CamposSubregimen>();

					// SIRA and SEDI have no field configuration of their own and reuse the SIMI
					// entry. First throws if no entry matches.
					string subReg = subregimenActual.Codigo == "SIRA" || subregimenActual.Codigo == "SEDI" ? "SIMI" : subregimenActual.Codigo;

					camposSubregimenActual = camposSubregimenesDB.First(c => c.Subregimen == subReg);

					foreach (var control in this.AllDescendingControls())
					{
						if (control is TextBox || control is DateTimePicker || 
							control is ComboBox || control is CustomDateTimePicker || control is Panel)
						{
							// Whether a control is hidden is decided by its Name. Renaming a
							// control in the designer changes how it is matched.
							control.Enabled = !camposSubregimenActual.CampoSeDebeEsconder(control.Name);

							if (!control.Enabled)
							{
								// Clearing disabled fields means values belonging to a previous
								// subregimen are not kept.
								control.Text = "";
							}
						}
					}

					// Companion controls follow the enabled state of their main field. This block
					// must run after the loop, or the loop's per-name result would override it.
					txtDolaresFlete.Enabled = txtMontoFlete.Enabled;
					txtMonedaFlete.Enabled = txtMontoFlete.Enabled;
					txtPaseFlete.Enabled = txtMontoFlete.Enabled;

					txtDolaresSeguro.Enabled = txtMontoSeguro.Enabled;
					txtMonedaSeguro.Enabled = txtMontoSeguro.Enabled;
					txtPaseSeguro.Enabled = txtMontoSeguro.Enabled;
					txtPorcentajeSeguro.Enabled = txtMontoSeguro.Enabled;

                    checkForzarPaisOrigen.Enabled = txtPaisOrigen.Enabled;
                    checkForzarPaisDestinoItem.Enabled = txtPaisDestinoItem.Enabled;

                    txtNombreVendedor.Enabled = txtCodigoVendedor.Enabled;
                    txtAnexo.Enabled = txtCodigoVendedor.Enabled;

                    // The description box follows the force-description checkbox rather than a
                    // text field.
                    txtDescripcionMercaderia.Enabled = checkForzarDescripcionMercaderia.Enabled;

				}
			}, "Error");
		}

		private async void txtSubregimen_Leave(object sender, EventArgs e)
		{
			// Upper-casing happens before the load, so the lookup and the displayed code agree; ?.
			// tolerates a null Text.
			txtSubregimen.Text = txtSubregimen.Text?.ToUpper();
			await CargarCamposSubregimen();
		}

		/// <summary>
		/// Subregimen is required: a blank value or a code missing from the subregimenes list
		/// cancels focus change.
		/// </summary>
		private void txtSubregimen_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() => {
				if (string.IsNullOrWhiteSpace(txtSubregimen.Text))
				{
					errorProvider1.SetError(txtSubregimen, "No se ha ingresado subregimen");
					e.Cancel = true;
				}
				else if (subregimenes.Any(s => s.Codigo.ToUpper() == txtSubregimen.Text.Trim().ToUpper()))
				{
					errorProvider1.SetError(txtSubregimen, "");
				}
				else
				{
					errorProvider1.SetError(txtSubregimen, "El subregimen no es válido");
					e.Cancel = true;
				}
			}, "Error");
		}

		/// <summary>
		/// Aduana is required and is matched case-insensitively against the aduanas list.
		/// </summary>
		private void txtAduana_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtAduana.Text))
				{
					errorProvider1.SetError(txtAduana, "No ha ingresado aduana");
					e.Cancel = true;
				}
				else if (aduanas.Any(a => a.Codigo.ToUpper() == txtAduana.Text.Trim().ToUpper()))
				{
					errorProvider1.SetError(txtAduana, "");
				}
				else
				{
					errorProvider1.SetError(txtAduana, "La aduana ingresada es invalida");
					e.Cancel = true;
				}
			}, "Error");
		}

		/// <summary>
		/// Estado de mercadería is optional, so blank input clears the error. Only a non-empty code
		/// that is not in estadosMerc is rejected.
		/// </summary>
		private void txtEstadoMercaderia_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtEstadoMercaderia.Text))
				{
					errorProvider1.SetError(txtEstadoMercaderia, "");
				}
				else if (estadosMerc.Any(es => es.Codigo.ToUpper() == txtEstadoMercaderia.Text.Trim().ToUpper()))
				{
					errorProvider1.SetError(txtEstadoMercaderia, "");
				}
				else
				{
					errorProvider1.SetError(txtEstadoMercaderia, "El estado de mercaderia ingresado no es valido");
					e.Cancel = true;
				}
			}, "Error");
		}

		/// <summary>
		/// Optional country code. It follows the same blank-or-listed rule used for the other
		/// country fields below.
		/// </summary>
		private void txtPaisOrigen_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtPaisOrigen.Text))
				{
					errorProvider1.SetError(txtPaisOrigen, "");
				}
				else
				{
					if (paises.Any(p => p.Codigo.ToUpper() == txtPaisOrigen.Text.Trim().ToUpper()))
					{
						errorProvider1.SetError(txtPaisOrigen, "");
					}
					else
					{
						errorProvider1.SetError(txtPaisOrigen, "El pais ingresado no es valido");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

		private void txtPaisDestinoItem_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtPaisDestinoItem.Text))
				{
					errorProvider1.SetError(txtPaisDestinoItem, "");
				}
				else
				{
					if (paises.Any(p => p.Codigo.ToUpper() == txtPaisDestinoItem.Text.Trim().ToUpper()))
					{
						errorProvider1.SetError(txtPaisDestinoItem, "");
					}
					else
					{
						errorProvider1.SetError(txtPaisDestinoItem, "El pais ingresado no es valido");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

        /// <summary>
        /// Optional bank code, checked against the bancos list.
        /// </summary>
        private void txtBancoInterviniente_Validating(object sender, CancelEventArgs e)
        {
            Util.Try(() =>
            {
                if (string.IsNullOrWhiteSpace(txtBancoInterviniente.Text))
                {
                    errorProvider1.SetError(txtBancoInterviniente, "");
                }
                else
                {
                    if (bancos.Any(b => b.Codigo.ToUpper() == txtBancoInterviniente.Text.Trim().ToUpper()))
                    {
                        errorProvider1.SetError(txtBancoInterviniente, "");
                    }
                    else
                    {
                        errorProvider1.SetError(txtBancoInterviniente, "El banco ingresado no es valido");
                        e.Cancel = true;
                    }
                }
            }, "Error");
        }

        /// <summary>
        /// Accepts blank or any text int.TryParse reads with the current culture. For example "30"
        /// passes, while "30.5" or "abc" set the error and cancel.
        /// </summary>
        private void txtPlazoDiasAutorizacion_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtPlazoDiasAutorizacion.Text))
				{
					errorProvider1.SetError(txtPlazoDiasAutorizacion, "");
				}
				else
				{
					if (int.TryParse(txtPlazoDiasAutorizacion.Text, out int x))
					{
						errorProvider1.SetError(txtPlazoDiasAutorizacion, "");
					}
					else
					{
						errorProvider1.SetError(txtPlazoDiasAutorizacion, "Debe ingresar un número entero");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

		private void txtPlazoDiasAutorizacion2_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtPlazoDiasAutorizacion2.Text))
				{
					errorProvider1.SetError(txtPlazoDiasAutorizacion2, "");
				}
				else
				{
					if (int.TryParse(txtPlazoDiasAutorizacion2.Text, out int x))
					{
						errorProvider1.SetError(txtPlazoDiasAutorizacion2, "");
					}
					else
					{
						errorProvider1.SetError(txtPlazoDiasAutorizacion2, "Debe ingresar un número entero");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

		/// <summary>
		/// Optional sale condition, matched against condVenta.
		/// </summary>
		private void txtCondicionVenta_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtCondicionVenta.Text))
				{
					errorProvider1.SetError(txtCondicionVenta, "");
				}
				else
				{
					if (condVenta.Any(c => c.Codigo.ToUpper() == txtCondicionVenta.Text.Trim().ToUpper()))
					{
						errorProvider1.SetError(txtCondicionVenta, "");
					}
					else
					{
						errorProvider1.SetError(txtCondicionVenta, "La condición de venta no es válida");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

		private void txtPaisDestinoCaratula_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtPaisDestinoCaratula.Text))
				{
					errorProvider1.SetError(txtPaisDestinoCaratula, "");
				}
				else if (paises.Any(p => p.Codigo.ToUpper() == txtPaisDestinoCaratula.Text.Trim().ToUpper()))
				{
					errorProvider1.SetError(txtPaisDestinoCaratula, "");
				}
				else
				{
					errorProvider1.SetError(txtPaisDestinoCaratula, "El pais ingresado no es valido");
					e.Cancel = true;
				}
			}, "Error");
		}

		/// <summary>
		/// Optional exit customs office, checked against the same aduanas list as txtAduana.
		/// </summary>
		private void txtAduanaSalida_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtAduanaSalida.Text))
				{
					errorProvider1.SetError(txtAduanaSalida, "");
				}
				else if (aduanas.Any(a => a.Codigo.ToUpper() == txtAduanaSalida.Text.Trim().ToUpper()))
				{
					errorProvider1.SetError(txtAduanaSalida, "");
				}
				else
				{
					errorProvider1.SetError(txtAduanaSalida, "La aduana de salida ingresada no es valida");
					e.Cancel = true;
				}
			}, "Error");
		}

		private void txtPaisFacturacion_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtPaisFacturacion.Text))
				{
					errorProvider1.SetError(txtPaisFacturacion, "");
				}
				else
				{
                    if (paises.Any(p => p.Codigo.ToUpper() == txtPaisFacturacion.Text.Trim().ToUpper()))
					{
						errorProvider1.SetError(txtPaisFacturacion, "");
					}
					else
					{
						errorProvider1.SetError(txtPaisFacturacion, "El pais ingresado no es valido");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

		/// <summary>
		/// FOB currency is required, unlike the freight and insurance currencies.
		/// </summary>
		private void txtMonedaFob_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (string.IsNullOrWhiteSpace(txtMonedaFob.Text))
				{
					errorProvider1.SetError(txtMonedaFob, "Debe ingresar la moneda del FOB");
					e.Cancel = true;
				}
				else
				{
					if (monedas.Any(m => m.Codigo.ToUpper() == txtMonedaFob.Text.Trim().ToUpper()))
					{
						errorProvider1.SetError(txtMonedaFob, "");
					}
					else
					{
						errorProvider1.SetError(txtMonedaFob, "La moneda ingresada no es valida");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

		private void txtMonedaFlete_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				// The currency is not checked when it is blank, when freight is optional for the
				// typed subregimen, or when the field is disabled. A disabled field has already
				// been cleared by CargarCamposSubregimen.
				if (string.IsNullOrWhiteSpace(txtMonedaFlete.Text) || 
					Subregimen.FleteEsOpcional(txtSubregimen.Text?.Trim()) || 
					!txtMonedaFlete.Enabled)
				{
					errorProvider1.SetError(txtMonedaFlete, "");
				}
				else
				{
					if (monedas.Any(m => m.Codigo.ToUpper() == txtMonedaFlete.Text.Trim().ToUpper()))
					{
						errorProvider1.SetError(txtMonedaFlete, "");
					}
					else
					{
						errorProvider1.SetError(txtMonedaFlete, "La moneda ingresada no es valida");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

		private void txtMonedaSeguro_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				// Same three skip conditions as freight, but using the insurance-optional rule of
				// Subregimen.
				if (string.IsNullOrWhiteSpace(txtMonedaSeguro.Text) || 
					Subregimen.SeguroEsOpcional(txtSubregimen.Text?.Trim()) ||
					!txtMonedaSeguro.Enabled)
				{
					errorProvider1.SetError(txtMonedaSeguro, "");
				}
				else
				{
					if (monedas.Any(m => m.Codigo.ToUpper() == txtMonedaSeguro.Text.Trim().ToUpper()))
					{
						errorProvider1.SetError(txtMonedaSeguro, "");
					}
					else
					{
						errorProvider1.SetError(txtMonedaSeguro, "La moneda ingresada no es valida");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

		private void Panel4_Paint(object sender, PaintEventArgs e)
		{

		}

		private void TableLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Refreshes the FOB, freight and insurance transfer rates from the AFIP quotes and
		/// recomputes the dollar amount of each. It then shows the dollar selling rate.
		/// </summary>
		private async void btnTipoCambio_Click(object sender, EventArgs e)
		{
			try
			{
				var cotizaciones = await TipoCambioDA.GetCotizaciones();

				// A null or empty quote list stops everything here, so none of the rate fields are
				// touched.
				if (cotizaciones == null || !cotizaciones.Any())
				{
					MessageBox.Show(
						"No hay cotizaciones disponibles en AFIP",
						"",
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);

					return;
				}

				if(!string.IsNullOrWhiteSpace(txtMonedaFob.Text))
				{
					var codigoSim = txtMonedaFob.Text.Trim().ToUpper();

					var cotizacion = cotizaciones.FirstOrDefault(c => c.CodigoSIM == codigoSim);

					if(cotizacion != null && cotizacion.TipoPaseVenta != null)
					{
						// The guard checks TipoPaseVenta, the value read here, so an entry
						// without a transfer rate is skipped.
						var cotizacionAux = cotizacion.TipoPaseVenta.Value;
						txtPaseFob.Text = Math.Round(cotizacionAux, 5).ToString("00.00000");

						if(decimal.TryParse(txtMontoFob.Text, out decimal montoFob))
						{
							// The dollar amount is amount times rate, rounded to two places. For
							// example, 1000 at 0.85 gives "850.00", and 5.5 at 1 gives "05.50". A
							// zero rate gives zero. If the amount does not parse, the dollar field
							// keeps its old value.
							txtDolaresFob.Text = Math.Round(cotizacionAux == 0 ? 0 : montoFob * cotizacionAux, 2).ToString("00.00");
						}
					}
				}

				if (!string.IsNullOrWhiteSpace(txtMonedaFlete.Text))
				{
					var codigoSim = txtMonedaFlete.Text.Trim().ToUpper();

					var cotizacion = cotizaciones.FirstOrDefault(c => c.CodigoSIM == codigoSim);

					if (cotizacion != null && cotizacion.TipoPaseVenta != null)
					{
						var cotizacionAux = cotizacion.TipoPaseVenta.Value;
						txtPaseFlete.Text = Math.Round(cotizacionAux, 5).ToString("00.00000");

						if (decimal.TryParse(txtMontoFlete.Text, out decimal montoFlete))
						{
							txtDolaresFlete.Text = Math.Round(cotizacionAux == 0 ? 0 : montoFlete * cotizacionAux, 2).ToString("00.00");
                        }
					}
				}

				if (!string.IsNullOrWhiteSpace(txtMonedaSeguro.Text))
				{
					var codigoSim = txtMonedaSeguro.Text.Trim().ToUpper();

					var cotizacion = cotizaciones.FirstOrDefault(c => c.CodigoSIM == codigoSim);

					if (cotizacion != null && cotizacion.TipoPaseVenta != null)
					{
						var cotizacionAux = cotizacion.TipoPaseVenta.Value;
						txtPaseSeguro.Text = Math.Round(cotizacionAux, 5).ToString("00.00000");

						if (decimal.TryParse(txtMontoSeguro.Text, out decimal montoSeguro))
						{
							txtDolaresSeguro.Text = Math.Round(cotizacionAux == 0 ? 0 : montoSeguro * cotizacionAux, 2).ToString("00.00");
						}
					}
				}

				// First throws when there is no "DOL" entry. That exception is handled by the
				// catch below, after the other fields may already have been updated.
				txtTipoCambioDolar.Text = Math.Round(cotizaciones.First(c => c.CodigoSIM == "DOL").Venta.GetValueOrDefault(), 5).ToString();
			}
			catch(Exception ex) when(!(ex is SesionPerdidaException))
			{
				Program.Logger.Error(ex, "Error al obtener tipos de cambio");
                MessageBoxConTextbox.Mostrar("Hubo un error al obtener los tipos de cambio", ex.Message, "Error", MessageBoxIcon.Error);
            }
		}

		/// <summary>
		/// Shared handler that reformats a TextBox's number to two decimals. For example "3"
		/// becomes "03.00" and "1234.5" becomes "1234.50". Text that does not parse is left as
		/// typed. The cast requires the sender to be a TextBox.
		/// </summary>
		private void FormatearNumero(object sender, EventArgs e)
		{
			TextBox txtBox = (TextBox)sender;

			if(decimal.TryParse(txtBox.Text, out decimal valor))
			{
				txtBox.Text = valor.ToString("00.00");
			}
		}

		private void txtCuitDespachante_Validating(object sender, CancelEventArgs e)
		{
			Util.Try(() =>
			{
				if (!string.IsNullOrWhiteSpace(txtCuitDespachante.Text))
				{
                    // The match is exact after trimming. CUITs are compared as stored in
                    // despachantes, with no case or format normalization.
                    if (despachantes.Select(d => d.CUIT).Contains(txtCuitDespachante.Text.Trim()))
					{
						errorProvider1.SetError(txtCuitDespachante, "");
					}
					else
					{
						errorProvider1.SetError(txtCuitDespachante, "El despachante no está asociado al usuario");
						e.Cancel = true;
					}
				}
			}, "Error");
		}

		/// <summary>
		/// Validates the freight amount. Any non-blank text must first parse as a decimal before
		/// the subregimen rules are applied.
		/// </summary>
		private void txtMontoFlete_Validating(object sender, CancelEventArgs e)
		{
			if(!string.IsNullOrWhiteSpace(txtMontoFlete.Text) && !decimal.TryParse(txtMontoFlete.Text, out _))
			{
				errorProvider1.SetError(txtMontoFlete, "El valor ingresado debe ser un decimal");
				e.Cancel = true;
				return;
			}

			// If no subregimen configuration has been loaded yet, only the decimal-format check
			// applies and any error is cleared.
			if (camposSubregimenActual == null)
			{
				errorProvider1.SetError(txtMontoFlete, "");
				return;
			}

			// A field name missing from Campos is treated as not obligatory.
			if (!camposSubregimenActual.Campos.TryGetValue(txtMontoFlete.Name, out bool esObligatorio))
			{
				esObligatorio = false;
			}

			if(!esObligatorio && !Subregimen.FleteEsOpcional(txtSubregimen.Text?.Trim()) && !(decimal.TryParse(txtMontoFlete.Text, out decimal montoFlete) && montoFlete > 0))
			{
				errorProvider1.SetError(txtMontoFlete, "El flete debe ser mayor a cero");
				e.Cancel = true;
			}
			else
			{
				errorProvider1.SetError(txtMontoFlete, "");
			}
		}
	}
}
