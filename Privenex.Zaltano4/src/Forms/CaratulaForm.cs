/*
 * Holds and edits a form of trade and customs data for one internal number, spread over tabs for
 * data, general data, invoices and complementary information. The constructor puts error icons
 * inside the numeric and date boxes, keeps the internal number and stress-test flag, titles the
 * window with the number, and fills three combos with fixed key/description pairs. Most KeyDown
 * handlers follow one pattern: F6 opens a picker, and on OK the chosen code (sometimes also its
 * description) is copied into the box. Errors in these handlers are logged and shown, except
 * session-loss errors, which escape. Enter can move focus through the fields like Tab.
 */
using Privenex.ControlesPersonalisados;
using Privenex.Zaltano4.Entidades;
using static Privenex.Zaltano4.Util;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Privenex.Zaltano4.DA;

namespace Privenex.Zaltano4.Forms {
	public partial class CaratulaForm : BaseForm {
		/// <summary>
		/// Internal number passed to the constructor. It is also shown in the window title.
		/// </summary>
		private string interno;
		/// <summary>
		/// Kept from the constructor's optional argument, which defaults to false.
		/// </summary>
		private bool stressTest;
		/// <summary>
		/// Starts as an empty list created with the form.
		/// </summary>
		private BindingList<string> bindingListFacturas = new BindingList<string>();
		private bool huboCambios;
		private bool caratulaBloqueada;
		private Subregimen subregimenActual;
		private CamposSubregimen camposSubregimenActual;
		private BindingList<InformacionComplementariaCaratula> bindingListInfComp;

		// Cache de datos
		private List<CodigoProrrateo> codigosProrrateo = new List<CodigoProrrateo>();
		/// <summary>
		/// Starts empty when the form is created.
		/// </summary>
		private List<Subregimen> subregimenes = new List<Subregimen>();
		private List<Aduana> aduanas = new List<Aduana>();
		private List<EstadoMercaderia> estadosMerc = new List<EstadoMercaderia>();
		private List<Pais> paises = new List<Pais>();
		private List<BancoTerceros> bancos = new List<BancoTerceros>();
		private List<CondicionVenta> condVenta = new List<CondicionVenta>();
		private List<Moneda> monedas = new List<Moneda>();
		/// <summary>
		/// The only cache list this code reassigns. The despachante CUIT F6 handler replaces it
		/// with a fresh load each time it runs.
		/// </summary>
		private List<DespachanteMongo> despachantes = new List<DespachanteMongo>();

		private IContainer components;
		private ErrorProvider errorProvider1;
		private Titulo titulo1;
		private Label label50;
		private TabControl tabControl1;
		private TabPage tabPageDatos;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel12;
		private TableLayoutPanel tableLayoutPanel3;
		private Label label23;
		private Label label22;
		private Label label21;
		private Label label20;
		private Label label19;
		private CustomTextBox txtAjusteFob;
		private CustomTextBox txtAjusteIncluir;
		private CustomTextBox txtAjusteDeducir;
		private CustomTextBox txtKgNeto;
		private Button btnCodigosProrrateo;
		private CustomTextBox txtComisionesAlExterior;
		private Panel panel8;
		private Label label6;
		private CustomTextBox txtNombreVendedor;
		private CustomTextBox txtCodigoVendedor;
		private Panel panel7;
		private Label label7;
		private CustomTextBox txtAnexo;
		private Panel panel6;
		private Label label5;
		private CustomTextBox txtCuitImpoExpo;
		private CustomTextBox txtNombreImpoExpo;
		private Panel panel5;
		private Label label4;
		private CustomTextBox txtCuitDespachante;
		private CustomTextBox txtNombreDespachante;
		private Panel panel4;
		private CustomTextBox txtPaisFacturacion;
		private Label label8;
		private Panel panel3;
		private CustomTextBox txtPaisDestinoCaratula;
		private Label label38;
		private Panel panel2;
		private Label lblAduanaSalida;
		private Label label36;
		private CustomTextBox txtAduanaSalida;
		private Panel panel1;
		private Label lblAduana;
		private Label label2;
		private CustomTextBox txtAduana;
		private Panel panel9;
		private TableLayoutPanel tableLayoutPanel2;
		private Label label16;
		private CustomTextBox txtGastosPosterioresFob;
		private Label label14;
		private Label label17;
		private CustomTextBox txtGastosAnterioresFob;
		private Label label15;
		private Label label10;
		private Label label11;
		private Label label12;
		private Label label13;
		private CustomTextBox txtMontoFob;
		private CustomTextBox txtMontoFlete;
		private CustomTextBox txtMontoSeguro;
		private CustomTextBox txtPorcentajeSeguro;
		private CustomTextBox txtDolaresFob;
		private CustomTextBox txtDolaresFlete;
		private CustomTextBox txtDolaresSeguro;
		private CustomTextBox txtMonedaFob;
		private CustomTextBox txtMonedaFlete;
		private CustomTextBox txtMonedaSeguro;
		private CustomTextBox txtPaseFob;
		private CustomTextBox txtPaseFlete;
		private CustomTextBox txtPaseSeguro;
		private Label label18;
		private CustomTextBox txtTipoCambioDolar;
		private Label label28;
		private Panel panel10;
		private Label label1;
		private Label lblSubregimen;
		private CustomTextBox txtSubregimen;
		private Panel panel11;
		private Label label9;
		private Label label3;
		private CustomTextBox txtIdExterno;
		private TabPage tabPageDatosGenerales;
		private TabPage tabPageFacturas;
		private TabPage tabPageInfComp;
		private Panel panel14;
		private Button btnModificarInfComp;
		private Button btnEliminarInfComp;
		private Button btnAgregarInfComp;
		private DevExpress.XtraGrid.GridControl gridControlInfComp;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewInfComp;
		private Panel panel13;
		private CheckBox checkForzarDescripcionMercaderia;
		private TableLayoutPanel tableLayoutPanel4;
		private Label label46;
		private Label label48;
		private Label label47;
		private CustomComboBox cboFacilidadPago;
		private CustomTextBox txtPlazoDiasAutorizacion;
		private CustomTextBox txtCondicionVenta;
		private CustomTextBox txtDepAlmacenamiento;
		private CustomTextBox txtDatoComprador;
		private Label label25;
		private Label label41;
		private CustomTextBox txtTerceroCUIT;
		private CustomTextBox txtAutorizDestSuspensiva;
		private Label label40;
		private Label label43;
		private CustomTextBox txtMotivoDestSuspensiva;
		private Label label45;
		private Label label39;
		private Label label44;
		private CustomTextBox txtDescripcionMercaderia;
		private Panel panel15;
		private TableLayoutPanel tableLayoutPanel5;
		private Label label27;
		private CustomTextBox txtStandard;
		private CustomTextBox txtRegalias;
		private Label label49;
		private Label label31;
		private Label label30;
		private Label label29;
		private CustomTextBox txtBancoInterviniente;
		private CustomTextBox txtPaisDestinoItem;
		private CustomTextBox txtPaisOrigen;
		private CheckBox checkForzarPaisOrigen;
		private CustomTextBox txtEstadoMercaderia;
		private CheckBox checkForzarEstadoMercaderia;
		private Label label34;
		private Label label33;
		private CustomComboBox cboOpcionesGanancias;
		private CustomComboBox cboOpcionesIVA;
		private Panel panelFacturas;
		private Button btnModificarFactura;
		private Button btnEliminarFactura;
		private Button btnAgregarFactura;
		private DevExpress.XtraGrid.GridControl gridControlFacturas;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewFacturas;
		private CheckBox checkForzarPaisDestinoItem;
		private Label label26;
		private Label label35;
		private Panel panel16;
		private Label label24;
		private CustomButton btnTipoCambio;
		private CustomTextBox dateFechaCierreVenta;
		private CustomTextBox txtFechaFactura;
		private CustomTextBox dateFechaEmbarque;
		private CustomTextBox dateFechaArriboAprox;
		private CustomTextBox dateFechaEmbarqueAprox;
		private Panel panel17;
		private Label label32;
		private CustomTextBox txtDomicilioEstampillado;
		private Label lblPaisFacturacion;
		private Label lblPaisDestino;
		private CheckBox checkEnviarComisionesAlExteriorEnCero;
		private CustomTextBox txtNroTransInter;
		private Label label37;
		private Label label42;
		private CustomTextBox txtCuitTransportistaTRM;
		private Label label51;
		private CustomTextBox txtVentaAlExterior;
		private Label label52;
		private CustomComboBox cboPresenciaFacturas;
		private Label label54;
		private CustomTextBox txtPlazoGiro;
		private Label label53;
		private CustomTextBox dateFechaGiro;
		private CustomTextBox txtPlazoDiasAutorizacion2;

		/// <summary>
		/// Everything after InitializeComponent needs the designer-created controls to exist, so
		/// that call must stay first.
		/// </summary>
		public CaratulaForm(string interno, bool stressTest = false) {
			InitializeComponent();

			// Each listed box shows its ErrorProvider icon inside the box itself. The list covers
			// amounts, percentages, day counts, kilograms, exchange rate, bank, deposit, dates,
			// transporter CUIT and foreign sale. Boxes added later get this only if they are added
			// here.
			errorProvider1.PonerIconoDentroDeTextbox(txtMontoFob);
			errorProvider1.PonerIconoDentroDeTextbox(txtMontoFlete);
			errorProvider1.PonerIconoDentroDeTextbox(txtMontoSeguro);
			errorProvider1.PonerIconoDentroDeTextbox(txtGastosAnterioresFob);
			errorProvider1.PonerIconoDentroDeTextbox(txtGastosPosterioresFob);
			errorProvider1.PonerIconoDentroDeTextbox(txtAjusteFob);
			errorProvider1.PonerIconoDentroDeTextbox(txtAjusteIncluir);
			errorProvider1.PonerIconoDentroDeTextbox(txtAjusteDeducir);
			errorProvider1.PonerIconoDentroDeTextbox(txtStandard);
			errorProvider1.PonerIconoDentroDeTextbox(txtRegalias);
			errorProvider1.PonerIconoDentroDeTextbox(txtPorcentajeSeguro);
			errorProvider1.PonerIconoDentroDeTextbox(txtComisionesAlExterior);
			errorProvider1.PonerIconoDentroDeTextbox(txtPlazoDiasAutorizacion);
			errorProvider1.PonerIconoDentroDeTextbox(txtPlazoDiasAutorizacion2);
			errorProvider1.PonerIconoDentroDeTextbox(txtKgNeto);
			errorProvider1.PonerIconoDentroDeTextbox(txtTipoCambioDolar);
			errorProvider1.PonerIconoDentroDeTextbox(txtBancoInterviniente);
			errorProvider1.PonerIconoDentroDeTextbox(txtDepAlmacenamiento);
			errorProvider1.PonerIconoDentroDeTextbox(txtFechaFactura);
			errorProvider1.PonerIconoDentroDeTextbox(dateFechaCierreVenta);
			errorProvider1.PonerIconoDentroDeTextbox(dateFechaEmbarque);
			errorProvider1.PonerIconoDentroDeTextbox(dateFechaEmbarqueAprox);
			errorProvider1.PonerIconoDentroDeTextbox(dateFechaArriboAprox);
			errorProvider1.PonerIconoDentroDeTextbox(txtCuitTransportistaTRM);
			errorProvider1.PonerIconoDentroDeTextbox(txtVentaAlExterior);

			// Stored after the controls are built. The title on the next step reads the same
			// argument, so the title and this field always match.
			this.interno = interno;
			this.stressTest = stressTest;

			Text = "Interno " + interno;

			// The first pair is empty so the combo can show "no choice". Its entries pair a short
			// key with the text shown for it.
			var datosFP = new List<KeyValuePair<string, string>>{
				new KeyValuePair<string,string>("", ""),
				new KeyValuePair<string, string>("S", "Sí"),
				new KeyValuePair<string, string>("N", "No")
			};
			cboFacilidadPago.DataSource = datosFP;

			// Same layout as the payment-facility list: an empty first entry, then key/text pairs.
			// The keys are kept exactly as written.
			var datosOpIVA = new List<KeyValuePair<string, string>>{
				new KeyValuePair<string,string>("", ""),
				new KeyValuePair<string, string>("NOCONTESTA", "No contestar"),
				new KeyValuePair<string, string>("NO_VALIDA", "Ninguno"),
				new KeyValuePair<string, string>("IVAAD1", "Uso/Consumo Particular"),
				new KeyValuePair<string, string>("IVAAD2", "Importación definitiva de cosas muebles")
			};
			cboOpcionesIVA.DataSource = datosOpIVA;

			// Same layout as the IVA options, with a different set of keys.
			var datosGan = new List<KeyValuePair<string, string>>{
				new KeyValuePair<string,string>("", ""),
				new KeyValuePair<string, string>("NOCONTESTA", "No contestar"),
				new KeyValuePair<string, string>("NO_VALIDA", "Ninguno"),
				new KeyValuePair<string, string>("COMERC", "Comercial"),
				new KeyValuePair<string, string>("BDEUSO", "Bien de Uso"),
				new KeyValuePair<string, string>("USOPAR", "Uso Particular")
			};
			cboOpcionesGanancias.DataSource = datosGan;
		}

		/// <summary>
		/// F6 fills the vendor code and name together from the chosen vendor. Delete or Backspace
		/// clears both boxes at once, not one character, so the pair never holds a code without its
		/// name. Keys other than F6, Delete and Backspace are left to the box.
		/// </summary>
		private void TxtCodigoVendedor_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					// The tuple gives the dialog result and the chosen vendor. The vendor is read
					// only when the result is OK.
					var (resultado, vendedor) = ListboxVendedores.Mostrar();
					if (resultado == DialogResult.OK) {
						txtCodigoVendedor.Text = vendedor.Codigo;
						txtNombreVendedor.Text = vendedor.Nombre;
					}
				} else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) {
					txtCodigoVendedor.Text = "";
					txtNombreVendedor.Text = "";
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// F6 picks a country. The code goes to the destination country box on the cover and its
		/// description to the label beside it.
		/// </summary>
		private void TxtPaisProcedenciaCaratula_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, pais) = ListboxDatosGenericos<Pais>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtPaisDestinoCaratula.Text = pais.Codigo;
						lblPaisDestino.Text = pais.Descripcion;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sets both the exit customs office code and its description label from the chosen office.
		/// </summary>
		private void TxtAduanaSalida_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, aduana) = ListboxDatosGenericos<Aduana>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtAduanaSalida.Text = aduana.Codigo;
						lblAduanaSalida.Text = aduana.Descripcion;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only the bank code is copied. No description label is updated for the bank.
		/// </summary>
		private void TxtBancoInterviniente_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, bancoSeleccionado) = ListboxDatosGenericos<BancoTerceros>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtBancoInterviniente.Text = bancoSeleccionado.Codigo;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Invoicing country: sets both the code box and its label.
		/// </summary>
		private void TxtPaisFacturacion_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, pais) = ListboxDatosGenericos<Pais>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtPaisFacturacion.Text = pais.Codigo;
						lblPaisFacturacion.Text = pais.Descripcion;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Origin country: only the code is copied, with no label.
		/// </summary>
		private void TxtPaisOrigen_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, pais) = ListboxDatosGenericos<Pais>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtPaisOrigen.Text = pais.Codigo;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Copies the code of the chosen goods state into its box.
		/// </summary>
		private void TxtEstadoMercaderia_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, paisSeleccionado) = ListboxDatosGenericos<EstadoMercaderia>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtEstadoMercaderia.Text = paisSeleccionado.Codigo;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The freight currency, insurance currency and FOB currency handlers are identical except
		/// for the box they fill. Each copies only the chosen currency's code.
		/// </summary>
		private void TxtMonedaFlete_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, monedaSeleccionada) = ListboxDatosGenericos<Moneda>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtMonedaFlete.Text = monedaSeleccionada.Codigo;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		private void TxtMonedaSeguro_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, monedaSeleccionada) = ListboxDatosGenericos<Moneda>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtMonedaSeguro.Text = monedaSeleccionada.Codigo;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		private void TxtMonedaFob_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, monedaSeleccionada) = ListboxDatosGenericos<Moneda>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtMonedaFob.Text = monedaSeleccionada.Codigo;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// A new importer/exporter fills the CUIT and name and empties the stamped domicile box.
		/// Whatever domicile was typed before is dropped and must be entered again.
		/// </summary>
		private void TxtCuitImpoExpo_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					// The result is read only when the dialog returns OK.
					var (resultado, despachante) = ListboxImportadores.Mostrar(true);
					if (resultado == DialogResult.OK) {
						txtCuitImpoExpo.Text = despachante.CUIT;
						txtNombreImpoExpo.Text = despachante.Nombre;
						txtDomicilioEstampillado.Text = "";
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// async void, so the key event returns to WinForms at the first await. Errors inside go
		/// through Util.Try with the given message instead of the try/catch used by the other
		/// handlers.
		/// </summary>
		private async void TxtCuitDespachante_KeyDown(object sender, KeyEventArgs e) {
			await Util.Try(async () => {
				if (e.KeyCode == Keys.F6) {
					// The picker is shown and closed before any loading starts.
					var (resultado, despachante) = ListboxDespachantes.Mostrar(true);
					// The despachante list is reloaded from MongoDB after the picker closes,
					// whether the user pressed OK or cancelled. The text boxes are filled only
					// after this load completes.
					despachantes = await this.EjecutarConProgressDialog("Cargando despachantes...", Program.GetMongoDA().SelectDespachantes());
					if (resultado == DialogResult.OK) {
						txtCuitDespachante.Text = despachante.CUIT;
						txtNombreDespachante.Text = despachante.Nombre;
					}
				}
			}, "Error al cargar despachantes");
		}

		/// <summary>
		/// Only the customs office code is copied. The lblAduana label is not updated here, unlike
		/// the exit office handler.
		/// </summary>
		private void TxtAduana_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, aduana) = ListboxDatosGenericos<Aduana>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtAduana.Text = aduana.Codigo;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Copies only the subregime code. The subregime fields held by the form are not changed by
		/// this handler.
		/// </summary>
		private void TxtSubregimen_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.F6) {
					var (resultado, subregimen) = ListboxDatosGenericos<Subregimen>.Mostrar();
					if (resultado == DialogResult.OK) {
						txtSubregimen.Text = subregimen.Codigo;
					}
				}
			} catch (Exception ex) when (!(ex is SesionPerdidaException)) {
				Program.Logger.Error(ex, "Error");
				MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Meant to be shared by several controls' KeyDown events, so it uses sender rather than a
		/// fixed box.
		/// </summary>
		private void TabConEnter(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				// The arguments move forward, stop only on tab-stop controls, go into nested
				// containers, and wrap from the last control back to the first.
				this.SelectNextControl((Control)sender, true, true, true, true);
			}
		}
	}
}
