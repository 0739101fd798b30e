/*
 * Loads a caratula into this editing form and maps keyboard shortcuts onto the form's actions.
 * ProcessCmdKey handles keys only while the form is enabled. Escape validates the fields and then
 * saves, closes, or asks whether to leave despite errors. The arrow keys move focus between
 * fields, except inside the complementary-info grid. Insert, Delete and Return call the add,
 * remove and modify handlers of the grid on the selected tab. The Load handler fetches lookup
 * catalogs and the record for `interno`, fills every field, converts FOB, freight and insurance to
 * dollars, binds the invoice and complementary-info lists to their grids, then clears huboCambios
 * and enables the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using DevExpress.XtraGrid;

namespace Privenex.Zaltano4.Forms
{
    public partial class CaratulaForm : BaseForm
    {
        /// <summary>
        /// Overrides key preprocessing so these shortcuts act before the focused control sees the
        /// key; returning true consumes the key, and any other key or case falls through to the
        /// base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enabled becomes true only at the end of CaratulaForm_Load; while it is false every
            // key goes straight to the base handler.
            if (Enabled)
            {
                if (keyData == Keys.Escape)
                {
                    // ValidateChildren raises Validating on the child controls and returns false
                    // if any of them cancels, which is what sends Escape to the error branch.
                    if (ValidateChildren())
                    {
                        // Because of the short-circuit, the save question is asked only when
                        // huboCambios is set; with no changes, or when the user answers No, the
                        // form closes without saving.
                        if (huboCambios && MessageBox.Show("¿Desea guardar los cambios?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            Guardar();
                        }
                        else
                        {
                            Close();
                        }
                    }
                    else
                    {
                        // Gathers the text that errorProvider1 holds for every descendant control,
                        // so the prompt can list why validation failed.
                        var errores = new List<string>();
                        // Tab pages carry no errors; under Mono reading one adds an ErrorWindow to the TabControl, which refuses it.
                        foreach (Control c in this.AllDescendingControls().Where(x => !(x is TabPage)))
                        {
                            // A control with no error returns an empty string, which the blank
                            // check below skips.
                            var error = errorProvider1.GetError(c);
                            if (!string.IsNullOrWhiteSpace(error))
                            {
                                errores.Add(error);
                            }
                        }
                        // Messages are joined one per line; an empty list still shows the prompt,
                        // with an empty detail box.
                        // Bajo Mono, Close valida los campos y no cierra con uno en error; el DialogResult cierra el diálogo como Close en .NET.
                        if (Privenex.ControlesPersonalisados.MessageBoxSiNoConTextbox.Mostrar("Hay errores en la caratula. ¿Está seguro que desea salir?", String.Join("\r\n", errores), "", MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Assigning DialogResult on a modal form ends it with Cancel;
                            // answering No leaves the form open so the errors can be fixed.
                            DialogResult = DialogResult.Cancel;
                        }
                    }
                    // Escape is always consumed in this branch, so the base handler never acts on
                    // it as well.
                    return true;
                }
                else if (keyData == Keys.Up)
                {
                    // Inside the complementary-info grid the Up key is not handled here, so the
                    // grid keeps it for its own row navigation.
                    if (ActiveControl != gridControlInfComp)
                    {
                        // Moves focus backwards through tab-stop controls, including nested ones,
                        // and wraps from the first control to the last.
                        SelectNextControl(ActiveControl, false, true, true, true);
                        return true;
                    }
                }
                else if (keyData == Keys.Down)
                {
                    // The same grid exception applies as for Up, so Down still moves between rows
                    // inside the grid.
                    if (ActiveControl != gridControlInfComp)
                    {
                        // Moves forward in tab order, wrapping from the last control back to the
                        // first.
                        SelectNextControl(ActiveControl, true, true, true, true);
                        return true;
                    }
                }
                else if (keyData == Keys.Insert)
                {
                    // On the complementary-info tab Insert always adds a row. On the invoices tab
                    // it adds only when both the panel and the grid are enabled; otherwise the key
                    // falls through.
                    if (tabControl1.SelectedTab == tabPageInfComp)
                    {
                        btnAgregarInfComp_Click(this, EventArgs.Empty);
                        return true;
                    }
                    else if (tabControl1.SelectedTab == tabPageFacturas && panelFacturas.Enabled && gridControlFacturas.Enabled)
                    {
                        btnAgregarFactura_Click(this, EventArgs.Empty);
                        return true;
                    }
                }
                else if (keyData == Keys.Delete)
                {
                    // Delete follows the same rules as Insert, so on other tabs, or with the
                    // invoices panel disabled, the key reaches the focused control as usual.
                    if (tabControl1.SelectedTab == tabPageInfComp)
                    {
                        btnEliminarInfComp_Click(this, EventArgs.Empty);
                        return true;
                    }
                    else if (tabControl1.SelectedTab == tabPageFacturas && panelFacturas.Enabled && gridControlFacturas.Enabled)
                    {
                        btnEliminarFactura_Click(this, EventArgs.Empty);
                        return true;
                    }
                }
                else if (keyData == Keys.Return)
                {
                    // On these two tabs Return opens the modify dialog for the current row instead
                    // of reaching the focused control; on other tabs it passes on as normal.
                    if (tabControl1.SelectedTab == tabPageInfComp)
                    {
                        btnModificarInfComp_Click(this, EventArgs.Empty);
                        return true;
                    }
                    else if (tabControl1.SelectedTab == tabPageFacturas && panelFacturas.Enabled && gridControlFacturas.Enabled)
                    {
                        btnModificarFactura_Click(this, EventArgs.Empty);
                        return true;
                    }
                }
            }
            // Runs for every key not consumed above, including all keys while the form is
            // disabled.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// An async void event handler. The whole load goes to Util.Try together with the caption
        /// "Error al cargar caratula" and a callback that closes the form.
        /// </summary>
        private async void CaratulaForm_Load(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                // The load runs inside EjecutarConProgressDialog with the text "Cargando
                // datos...".
                await this.EjecutarConProgressDialog("Cargando datos...", async () =>
                {
                    // The catalogs are awaited one after another. aduanas and paises are used
                    // below for description labels, and all of them stay in fields for the rest of
                    // the class.
                    subregimenes = await Program.GetMongoDA().BuscarDatosGenericos<Subregimen>();
                    aduanas = await Program.GetMongoDA().BuscarDatosGenericos<Aduana>();
                    estadosMerc = await Program.GetMongoDA().BuscarDatosGenericos<EstadoMercaderia>();
                    paises = await Program.GetMongoDA().BuscarDatosGenericos<Pais>();
                    bancos = await Program.GetMongoDA().BuscarDatosGenericos<BancoTerceros>();
                    condVenta = await Program.GetMongoDA().BuscarDatosGenericos<CondicionVenta>();
                    monedas = await Program.GetMongoDA().BuscarDatosGenericos<Moneda>();
                    despachantes = await Program.GetMongoDA().SelectDespachantes();

                    // Reads the record for the field interno. A null Bloqueada counts as not
                    // locked.
                    var caratula = await Program.GetMongoDA().SelectCaratula(interno);
                    caratulaBloqueada = caratula.Bloqueada ?? false;

                    txtSubregimen.Text = caratula.CodigoSubregimen;
                    txtAduana.Text = caratula.CodigoAduana;
                    // Shows the description of the matching customs office; when no code matches,
                    // the label gets null text.
                    lblAduana.Text = aduanas.FirstOrDefault(a => a.Codigo == caratula.CodigoAduana)?.Descripcion;

                    txtCuitDespachante.Text = caratula.CuitDespachante;
                    // The name is looked up only for a non-blank CUIT. A missing record gives a
                    // null name through `?.`.
                    if (!string.IsNullOrWhiteSpace(caratula.CuitDespachante))
                    {
                        var despachante = await Program.GetMongoDA().SelectDespachante(caratula.CuitDespachante);
                        txtNombreDespachante.Text = despachante?.Nombre;
                    }

                    txtCuitImpoExpo.Text = caratula.CuitImportador;
                    if (!string.IsNullOrWhiteSpace(caratula.CuitImportador))
                    {
                        var importador = await Program.GetMongoDA().SelectImportador(caratula.CuitImportador);
                        txtNombreImpoExpo.Text = importador?.Nombre;
                    }

                    txtCodigoVendedor.Text = caratula.CodigoVendedor;
                    if (!string.IsNullOrWhiteSpace(caratula.CodigoVendedor))
                    {
                        var vendedor = await Program.GetMongoDA().SelectVendedor(caratula.CodigoVendedor);
                        txtNombreVendedor.Text = vendedor?.Nombre;
                    }

                    // The format "00.00" pads to at least two integer digits and rounds to two
                    // decimals, so 5.5 shows as "05.50" and 1234.567 as "1234.57", using the
                    // current culture's decimal separator.
                    txtMontoFob.Text = caratula.TotalFob.ToString("00.00");
                    txtMontoFlete.Text = caratula.Flete.ToString("00.00");
                    txtMontoSeguro.Text = caratula.Seguro.ToString("00.00");
                    txtMonedaFob.Text = caratula.CodigoDivisaFob;
                    txtMonedaFlete.Text = caratula.CodigoDivisaFlete;
                    txtMonedaSeguro.Text = caratula.CodigoDivisaSeguro;

                    // A nonzero stored rate is used first. Otherwise the current rate for the
                    // currency is fetched, and with none found the rate shows "00.00000" and
                    // dollars "0". For example, an FOB of 1000 at a rate of 1.23456 shows
                    // "01.23456" and "1234.56".
                    if (!string.IsNullOrWhiteSpace(caratula.CodigoDivisaFob))
                    {
                        if (caratula.TipoCambioFob != 0)
                        {
                            txtPaseFob.Text = caratula.TipoCambioFob.ToString("00.00000");
                            // Math.Round to two places rounds midpoints to even: 165.275 becomes
                            // 165.28 and 165.265 becomes 165.26.
                            txtDolaresFob.Text = Math.Round(caratula.TotalFob * caratula.TipoCambioFob, 2).ToString("00.00");
                        }
                        else
                        {
                            var tc = await Program.GetMongoDA().SelectTipoCambioMoneda(caratula.CodigoDivisaFob);
                            if (tc is null)
                            {
                                txtPaseFob.Text = "00.00000";
                                txtDolaresFob.Text = "0";
                            }
                            else
                            {
                                txtPaseFob.Text = tc.Valor.ToString("00.00000");
                                txtDolaresFob.Text = Math.Round(caratula.TotalFob * tc.Valor, 2).ToString("00.00");
                            }
                        }
                    }
                    // Freight follows the same steps as FOB: the stored rate when it is nonzero,
                    // else the fetched rate, else zeros.
                    if (!string.IsNullOrWhiteSpace(caratula.CodigoDivisaFlete))
                    {
                        if (caratula.TipoCambioFlete != 0)
                        {
                            txtPaseFlete.Text = caratula.TipoCambioFlete.ToString("00.00000");
                            txtDolaresFlete.Text = Math.Round(caratula.Flete * caratula.TipoCambioFlete, 2).ToString("00.00");
                        }
                        else
                        {
                            var tc = await Program.GetMongoDA().SelectTipoCambioMoneda(caratula.CodigoDivisaFlete);
                            if (tc is null)
                            {
                                txtPaseFlete.Text = "00.00000";
                                txtDolaresFlete.Text = "0";
                            }
                            else
                            {
                                txtPaseFlete.Text = tc.Valor.ToString("00.00000");
                                txtDolaresFlete.Text = Math.Round(caratula.Flete * tc.Valor, 2).ToString("00.00");
                            }
                        }
                    }
                    // For insurance the stored rate is checked against null rather than zero, so a
                    // stored zero is used as is and gives "00.00" dollars instead of triggering a
                    // lookup.
                    if (!string.IsNullOrWhiteSpace(caratula.CodigoDivisaSeguro))
                    {
                        if (caratula.TipoCambioSeguro != null)
                        {
                            txtPaseSeguro.Text = caratula.TipoCambioSeguro.ToString("00.00000");
                            txtDolaresSeguro.Text = Math.Round(caratula.Seguro * (decimal)caratula.TipoCambioSeguro, 2).ToString("00.00");
                        }
                        else
                        {
                            var tc = await Program.GetMongoDA().SelectTipoCambioMoneda(caratula.CodigoDivisaSeguro);
                            if (tc is null)
                            {
                                txtPaseSeguro.Text = "00.00000";
                                txtDolaresSeguro.Text = "0";
                            }
                            else
                            {
                                txtPaseSeguro.Text = tc.Valor.ToString("00.00000");
                                txtDolaresSeguro.Text = Math.Round(caratula.Seguro * tc.Valor, 2).ToString("00.00");
                            }
                        }
                    }

                    // The dollar exchange rate is shown with five decimals, like the other rates.
                    txtTipoCambioDolar.Text = caratula.TipoCambioDolar.ToString("00.00000");

                    // Shown with default formatting and no padding; a null value leaves the box
                    // empty.
                    txtGastosAnterioresFob.Text = caratula.GastosAnterioresFob?.ToString();
                    txtGastosPosterioresFob.Text = caratula.GastosPosterioresFob?.ToString();

                    txtAjusteFob.Text = caratula.AjusteFob?.ToString("00.00");
                    txtAjusteIncluir.Text = caratula.AjusteIncluir?.ToString("00.00");
                    txtAjusteDeducir.Text = caratula.AjusteDeducir?.ToString("00.00");

                    // A null force flag leaves its checkbox unchecked.
                    checkForzarDescripcionMercaderia.Checked = caratula.ForzarDescripcionMercaderia ?? false;
                    txtDescripcionMercaderia.Text = caratula.DescripcionMercaderia;
                    txtTerceroCUIT.Text = caratula.TerceroCuit;

                    checkForzarEstadoMercaderia.Checked = caratula.ForzarEstadoMercaderia ?? false;
                    txtEstadoMercaderia.Text = caratula.CodigoEstadoMercaderia;

                    checkForzarPaisOrigen.Checked = caratula.ForzarPaisOrigen ?? false;
                    txtPaisOrigen.Text = caratula.CodigoPaisOrigen;

                    checkForzarPaisDestinoItem.Checked = caratula.ForzarPaisDestino ?? false;
                    txtPaisDestinoItem.Text = caratula.CodigoPaisDestinoAForzar;

                    txtPaisDestinoCaratula.Text = caratula.CodigoPaisDestino;
                    lblPaisDestino.Text = paises.FirstOrDefault(p => p.Codigo == caratula.CodigoPaisDestino)?.Descripcion;

                    // Dates use the current culture's short date format; a null date gives null
                    // text.
                    dateFechaArriboAprox.Text = caratula.FechaArriboAprox?.ToShortDateString();
                    dateFechaEmbarqueAprox.Text = caratula.FechaEmbarqueAprox?.ToShortDateString();
                    dateFechaGiro.Text = caratula.FechaGiro?.ToShortDateString();
                    txtPlazoGiro.Text = caratula.SIMIPlazoGiro.ToString();

                    txtAduanaSalida.Text = caratula.CodigoAduanaSalida;
                    lblAduanaSalida.Text = aduanas.FirstOrDefault(a => a.Codigo == caratula.CodigoAduanaSalida)?.Descripcion;

                    txtIdExterno.Text = caratula.IdentificadorExterno;
                    txtPaisFacturacion.Text = caratula.CodigoPaisFacturacion;
                    lblPaisFacturacion.Text = paises.FirstOrDefault(p => p.Codigo == caratula.CodigoPaisFacturacion)?.Descripcion;
                    // When ToStringSN returns null, "N" is shown instead.
                    txtStandard.Text = caratula.ForzarStandard.ToStringSN() ?? "N";
                    txtRegalias.Text = caratula.ForzarRegalias.ToStringSN() ?? "N";

                    txtAutorizDestSuspensiva.Text = caratula.AutorizDestSuspensiva;
                    txtMotivoDestSuspensiva.Text = caratula.MotivoDestSuspensiva;
                    dateFechaCierreVenta.Text = caratula.FechaCierreVenta?.ToShortDateString();
                    txtPorcentajeSeguro.Text = caratula.PorcentajeSeguro.ToString("00.00");
                    txtComisionesAlExterior.Text = caratula.ComisionesExterior.ToString("00.00");
                    txtBancoInterviniente.Text = caratula.DCBancos;
                    txtAnexo.Text = caratula.Anexo;
                    // A null option is mapped to "" before being matched against the combo values.
                    cboFacilidadPago.SelectedValue = caratula.FacilidadPago ?? "";
                    cboOpcionesIVA.SelectedValue = caratula.OpcionesIVA ?? "";
                    cboOpcionesGanancias.SelectedValue = caratula.OpcionesGanancias ?? "";
                    txtPlazoDiasAutorizacion2.Text = caratula.PlazoAutorizacion.ToString();
                    txtCondicionVenta.Text = caratula.CondicionVenta;
                    dateFechaEmbarque.Text = caratula.FechaEmbarque?.ToShortDateString();
                    txtDatoComprador.Text = caratula.DatoComprador;
                    txtDepAlmacenamiento.Text = caratula.DepositoAlmacenamiento;
                    txtKgNeto.Text = caratula.DCKgNeto.ToString("00.00");
                    txtFechaFactura.Text = caratula.FechaEmisionFactura?.ToShortDateString();
                    txtDomicilioEstampillado.Text = caratula.DomicilioEstampillado;
                    txtNroTransInter.Text = caratula.NroTransInter;
                    txtCuitTransportistaTRM.Text = caratula.CuitTransporteTRM;
                    txtVentaAlExterior.Text = caratula.VentaAlExterior;

                    // The handler is also called directly, so its effect applies even if setting
                    // SelectedItem raised no change event.
                    cboPresenciaFacturas.SelectedItem = caratula.PresenciaFacturas.ToStringSN();
                    cboPresenciaFacturas_SelectedIndexChanged(this, EventArgs.Empty);

                    if (caratula.Facturas != null)
                    {
                        // BindingList built from an existing list wraps that list, so rows edited
                        // in the grid change caratula.Facturas itself.
                        bindingListFacturas = new BindingList<string>(caratula.Facturas);
                    }
                    else
                    {
                        bindingListFacturas = new BindingList<string>();
                    }

                    if (caratula.InformacionComplementaria != null)
                    {
                        // As with invoices, the binding list wraps the record's own
                        // complementary-info list.
                        bindingListInfComp = new BindingList<InformacionComplementariaCaratula>(caratula.InformacionComplementaria);
                    }
                    else
                    {
                        bindingListInfComp = new BindingList<InformacionComplementariaCaratula>();
                    }

                    // A null list becomes an empty one so later code can use codigosProrrateo
                    // without a null check.
                    codigosProrrateo = caratula.CodigosProrrateo ?? new List<CodigoProrrateo>();

                    gridControlFacturas.DataSource = bindingListFacturas;
                    // The invoices grid shows a single column of strings, whose header is blanked
                    // to one space.
                    gridViewFacturas.Columns[0].Caption = " ";

                    gridControlInfComp.DataSource = bindingListInfComp;

                    // Only Item1 of the returned tuple is used. A null configuration leaves the
                    // checkbox unchecked.
                    var configuracion = (await Program.GetMongoDA().SelectConfiguracionEmpresa()).Item1;
                    checkEnviarComisionesAlExteriorEnCero.Checked = configuracion?.EnviarComisionesAExteriorEnCero ?? false;

                    // Se usa para que no haya saltos molestos al principio del form
                    huboCambios = false;
                    // From this point ProcessCmdKey starts handling shortcuts.
                    Enabled = true;

                    // Awaited after the flag reset and the enabling, still inside the progress
                    // dialog.
                    await CargarCamposSubregimen();

                    // Puts the cursor in the first field once loading is done.
                    txtSubregimen.Select();

                    // With stressTest set, the form closes as soon as it has loaded.
                    if (stressTest)
                    {
                        Close();
                    }
                });
            }, "Error al cargar caratula", () => { Close(); });
        }
    }
}
