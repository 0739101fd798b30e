/*
 * Collects the cover form's fields into a ModeloUpdateCaratula and saves it under a lock. It also
 * keeps the FOB, freight and insurance amounts, their exchange rates and their converted amounts
 * consistent while the user edits. Guardar zeroes the freight and insurance parts that
 * camposSubregimenActual flags for the current subregimen, takes a Caratula lock for the folder
 * and only then calls UpdateCaratula. The Leave handlers of the three rate boxes normalise the
 * typed rate, copy it to the other rate boxes with the same currency code, recompute converted
 * amounts and persist the rate through InsertTipoCambioMoneda for known currencies. The currency
 * Leave handlers fill a rate from GetCotizaciones, falling back to SelectTipoCambioMoneda. Changes
 * to FOB, freight, the percentage or any rate then call CalcularMontoSeguroSegunPorcentaje, which
 * can overwrite the insurance amount.
 */
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using Privenex.Util;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Serilog;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    public partial class CaratulaForm : BaseForm
    {
        /// <summary>
        /// Runs inside Util.Try, which receives the message used on failure, and inside a progress
        /// dialog titled "Guardando..." while the model is built and sent. Being async void it
        /// cannot be awaited, so the outcome reaches the user only through DialogResult or a
        /// message box.
        /// </summary>
        private async void Guardar()
        {
            await Util.Try(async () =>
            {
                await this.EjecutarConProgressDialog("Guardando...", async () =>
                {
                    // camposSubregimenActual.Campos maps a control name to a flag, and a true
                    // entry for the freight or insurance amount box excludes that amount for the
                    // current subregimen. A missing key yields false, so the amount is sent.
                    // subregimenSinImportes and subregimenSinFlete always hold the same value: on
                    // a hit both take the stored flag, and on a miss the out variable stays false.
                    var subregimenSinImportes = camposSubregimenActual.Campos.TryGetValue(txtMontoFlete.Name, out var subregimenSinFlete) ? subregimenSinFlete : false;
                    var subregimenSinSeguro = camposSubregimenActual.Campos.TryGetValue(txtMontoSeguro.Name, out var subregimenSinSeg) ? subregimenSinSeg : false;

                    // Freight and insurance are clamped at zero and rounded to two places, so -3
                    // becomes 0 and 12.345 becomes 12.34 under the default banker's rounding;
                    // TotalFob is rounded but not clamped. When the subregimen excludes freight or
                    // insurance, its amount, rate, currency and percentage are forced to 0 or null
                    // whatever the boxes show. Empty amount boxes become 0 through the ??
                    // fallbacks, and a non-numeric authorization term becomes 0.
                    var modelo = new ModeloUpdateCaratula
                    {
                        EmpresaId = Program.UsuarioActual.EmpresaActual,
                        Carpeta = interno,
                        CodigoSubregimen = txtSubregimen.Text?.Trim()?.ToUpper(),
                        CodigoAduana = txtAduana.Text?.Trim()?.ToUpper(),
                        CuitDespachante = txtCuitDespachante.Text?.Trim(),
                        CuitImportador = txtCuitImpoExpo.Text?.Trim(),
                        CodigoVendedor = txtCodigoVendedor.Text?.Trim(),
                        TotalFob = Math.Round(txtMontoFob.GetDecimal() ?? 0, 2),
                        Flete = subregimenSinImportes ? 0 : Math.Round(Math.Max(0M, txtMontoFlete.GetDecimal() ?? 0M), 2),
                        Seguro = subregimenSinSeguro ? 0 : Math.Round(Math.Max(0M, txtMontoSeguro.GetDecimal() ?? 0M), 2),
                        CodigoDivisaFlete = subregimenSinFlete ? null : txtMonedaFlete.Text?.Trim()?.ToUpper(),
                        CodigoDivisaFob = txtMonedaFob.Text?.Trim()?.ToUpper(),
                        CodigoDivisaSeguro = subregimenSinSeguro ? null : txtMonedaSeguro.Text?.Trim()?.ToUpper(),
                        GastosAnterioresFob = txtGastosAnterioresFob.GetDecimal(5),
                        GastosPosterioresFob = txtGastosPosterioresFob.GetDecimal(5),
                        AjusteFob = txtAjusteFob.GetDecimal(),
                        AjusteIncluir = txtAjusteIncluir.GetDecimal(),
                        AjusteDeducir = txtAjusteDeducir.GetDecimal(),
                        ForzarDescripcionMercaderia = checkForzarDescripcionMercaderia.GetBool(),
                        DescripcionMercaderia = txtDescripcionMercaderia.Text?.Trim(),
                        TerceroCuit = txtTerceroCUIT.Text?.Trim(),
                        ForzarEstadoMercaderia = checkForzarEstadoMercaderia.GetBool(),
                        CodigoEstadoMercaderia = txtEstadoMercaderia.Text?.Trim()?.ToUpper(),
                        ForzarPaisOrigen = checkForzarPaisOrigen.GetBool(),
                        CodigoPaisDestino = txtPaisDestinoCaratula.Text?.Trim()?.ToUpper(),
                        FechaArriboAprox = dateFechaArriboAprox.GetDate(),
                        FechaEmbarqueAprox = dateFechaEmbarqueAprox.GetDate(),
                        FechaGiro = dateFechaGiro.GetDate(),
                        SIMIPlazoGiro = txtPlazoGiro.GetInt(),
                        CodigoPaisOrigen = txtPaisOrigen.Text?.Trim()?.ToUpper(),
                        CodigoAduanaSalida = txtAduanaSalida.Text?.Trim()?.ToUpper(),
                        IdentificadorExterno = txtIdExterno.Text?.Trim(),
                        CodigoPaisFacturacion = txtPaisFacturacion.Text?.Trim()?.ToUpper(),
                        ForzarStandard = txtStandard.Text.ToBool(),
                        ForzarRegalias = txtRegalias.Text.ToBool(),
                        AutorizDestSuspensiva = txtAutorizDestSuspensiva.Text?.Trim(),
                        MotivoDestSuspensiva = txtMotivoDestSuspensiva.Text?.Trim(),
                        FechaCierreVenta = dateFechaCierreVenta.GetDate(),
                        PorcentajeSeguro = subregimenSinSeguro ? null : txtPorcentajeSeguro.GetDecimal(),
                        ComisionesExterior = txtComisionesAlExterior.GetDecimal(),
                        ForzarPaisDestino = checkForzarPaisDestinoItem.GetBool(),
                        CodigoPaisDestinoAForzar = txtPaisDestinoItem.Text?.Trim()?.ToUpper(),
                        Anexo = txtAnexo.Text?.Trim(),
                        DCBancos = txtBancoInterviniente.Text?.Trim(),
                        PlazoAutorizacion = Int32.TryParse(txtPlazoDiasAutorizacion2.Text, out var plazoSuspensivaDias) ? plazoSuspensivaDias : 0,
                        FacilidadPago = (string)cboFacilidadPago.SelectedValue,
                        OpcionesIVA = (string)cboOpcionesIVA.SelectedValue,
                        OpcionesGanancias = (string)cboOpcionesGanancias.SelectedValue,
                        FechaEmbarque = dateFechaEmbarque.GetDate(),
                        CondicionVenta = txtCondicionVenta.Text?.Trim()?.ToUpper(),
                        DatoComprador = txtDatoComprador.Text?.Trim(),
                        DepositoAlmacenamiento = txtDepAlmacenamiento.Text?.Trim(),
                        DCKgNeto = txtKgNeto.GetDecimal(),
                        TipoCambioDolar = txtTipoCambioDolar.GetDecimal() ?? 0,
                        TipoCambioFlete = subregimenSinFlete ? 0 : txtPaseFlete.GetDecimal() ?? 0,
                        TipoCambioSeguro = subregimenSinSeguro ? 0 : txtPaseSeguro.GetDecimal(),
                        TipoCambioFob = txtPaseFob.GetDecimal() ?? 0,
                        NroTransInter = txtNroTransInter.Text?.Trim(),
                        Facturas = bindingListFacturas.ToList(),
                        InformacionComplementaria = bindingListInfComp.ToList(),
                        FechaEmisionFactura = txtFechaFactura.GetDate(),
                        DomicilioEstampillado = txtDomicilioEstampillado.Text?.Trim(),
                        CodigosProrrateo = codigosProrrateo,
                        CuitTransporteTRM = txtCuitTransportistaTRM.Text?.Trim(),
                        VentaAlExterior = txtVentaAlExterior.Text?.Trim(),
                        PresenciaFacturas = ((string)cboPresenciaFacturas.SelectedItem).ToBool()
                    };

                    // The lock on the folder is taken before anything is written. If another user
                    // holds it, nothing is saved and the user is told the cover is being edited
                    // elsewhere.
                    if (await Program.GetMongoDA().ObtenerLock(TipoLock.Caratula, modelo.Carpeta))
                    {
                        // The zero-commissions setting is stored before the update, so it is kept
                        // even when UpdateCaratula then fails.
                        await Program.GetMongoDA().SetEnviarComisionesAExteriorEnCero(checkEnviarComisionesAlExteriorEnCero.Checked);

                        (bool exito, string error, CaratulaZaltano carat) = await Program.GetMongoDA().UpdateCaratula(modelo);

                        // BeginInvoke posts the result handling to the form's UI thread instead of
                        // running it inside the progress-dialog callback. An OK DialogResult
                        // closes the form when it is shown modally. On failure the error text from
                        // UpdateCaratula is shown and the form stays open.
                        if (exito)
                            this.BeginInvoke(() => { DialogResult = DialogResult.OK; });
                        else
                            this.BeginInvoke(() => MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning));
                    }
                    else
                        this.BeginInvoke(() => MessageBox.Show("No se pudo guardar la caratula porque otro usuario está modificandola", "", MessageBoxButtons.OK, MessageBoxIcon.Warning));
                });
            }, "Error al guardar caratula");
        }

        /// <summary>
        /// Leave handler of the FOB rate box. An empty box is ignored, and a non-numeric one gets a
        /// warning and takes the focus back. A valid rate is reformatted and copied to the freight
        /// and insurance rate boxes whose currency equals the FOB currency, then the converted
        /// amount of each touched box is recomputed.
        /// </summary>
        private async void txtTipoCambioFob_Leave(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                if (!string.IsNullOrWhiteSpace(txtPaseFob.Text))
                {
                    if (decimal.TryParse(txtPaseFob.Text, out decimal valor))
                    {
                        // Written back with format 00.00000 in the current culture, so 3.5 shows
                        // as 03.50000; the TryParse calls that later read this box use the same
                        // culture.
                        txtPaseFob.Text = valor.ToString("00.00000");

                        // Zero becomes 1 only after the box was reformatted. The box then shows
                        // 00.00000 while converted amounts use 1, making each one equal to its
                        // original amount, and 1 is the value saved below.
                        valor = valor == 0 ? 1 : valor;

                        var codMonedaFob = txtMonedaFob.Text?.Trim()?.ToUpper();

                        var codMonedaFlete = txtMonedaFlete.Text?.Trim()?.ToUpper();

                        var codMonedaSeguro = txtMonedaSeguro.Text?.Trim()?.ToUpper();

                        // Copying needs both codes non-empty and equal, so a blank currency never
                        // receives the FOB rate. Example: with both codes equal, a rate of 5 and
                        // freight 120, the freight rate shows 05.00000 and the converted freight
                        // 600.00.
                        if (!string.IsNullOrEmpty(codMonedaFob) && !string.IsNullOrEmpty(codMonedaFlete) && codMonedaFob == codMonedaFlete)
                        {
                            txtPaseFlete.Text = valor.ToString("00.00000");
                            if (decimal.TryParse(txtMontoFlete.Text, out var montoFlete))
                                txtDolaresFlete.Text = Math.Round(valor == 0 ? 0 : montoFlete * valor, 2).ToString("00.00");
                        }

                        if (!string.IsNullOrEmpty(codMonedaFob) && !string.IsNullOrEmpty(codMonedaSeguro) && codMonedaFob == codMonedaSeguro)
                        {
                            txtPaseSeguro.Text = valor.ToString("00.00000");
                            if (decimal.TryParse(txtMontoSeguro.Text, out var montoSeguro))
                                txtDolaresSeguro.Text = Math.Round(valor == 0 ? 0 : montoSeguro * valor, 2).ToString("00.00");
                        }

                        // Converted amounts are rounded to two places and shown as 00.00, so 1.5
                        // at rate 2 shows as 03.00.
                        if (decimal.TryParse(txtMontoFob.Text, out var montoFob))
                            txtDolaresFob.Text = Math.Round(valor == 0 ? 0 : montoFob * valor, 2).ToString("00.00");

                        // Runs after the copies, so the percentage-based insurance sees the
                        // updated freight and insurance rates.
                        CalcularMontoSeguroSegunPorcentaje();

                        // The rate is stored for the currency only when its code is in the Moneda
                        // catalogue; blank or unknown codes are not stored.
                        var monedas = await Program.GetMongoDA().BuscarDatosGenericos<Moneda>();

                        if (!string.IsNullOrWhiteSpace(codMonedaFob) && monedas.Any(m => m.Codigo == codMonedaFob))
                        {
                            await Program.GetMongoDA().InsertTipoCambioMoneda(new TipoCambioMoneda { CodigoMoneda = codMonedaFob, Valor = valor });
                        }
                    }
                    else
                    {
                        // The invalid text stays in the box, focus returns to it, and no other box
                        // is touched.
                        MessageBox.Show("Debe ingresar un número como tipo de cambio", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPaseFob.Select();
                    }
                }
            }, "Error");
        }


        

        /// <summary>
        /// Same flow as the FOB rate handler with freight as the source. The rate goes to the FOB
        /// and insurance rate boxes that share the freight currency, and the converted amounts of
        /// the touched boxes are recomputed.
        /// </summary>
        private async void txtTipoCambioFlete_Leave(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                if (!string.IsNullOrWhiteSpace(txtPaseFlete.Text))
                {
                    if (decimal.TryParse(txtPaseFlete.Text, out decimal valor))
                    {
                        txtPaseFlete.Text = valor.ToString("00.00000");

                        valor = valor == 0 ? 1 : valor;

                        var codMonedaFob = txtMonedaFob.Text?.Trim()?.ToUpper();

                        var codMonedaFlete = txtMonedaFlete.Text?.Trim()?.ToUpper();

                        var codMonedaSeguro = txtMonedaSeguro.Text?.Trim()?.ToUpper();

                        if (!string.IsNullOrEmpty(codMonedaFlete) && !string.IsNullOrEmpty(codMonedaFob) && codMonedaFob == codMonedaFlete)
                        {
                            txtPaseFob.Text = valor.ToString("00.00000");
                            if (decimal.TryParse(txtMontoFob.Text, out var montoFob))
                                txtDolaresFob.Text = Math.Round(valor == 0 ? 0 : montoFob * valor, 2).ToString("00.00");
                        }

                        if (!string.IsNullOrEmpty(codMonedaFlete) && !string.IsNullOrEmpty(codMonedaSeguro) && codMonedaFlete == codMonedaSeguro)
                        {
                            txtPaseSeguro.Text = valor.ToString("00.00000");
                            if (decimal.TryParse(txtMontoSeguro.Text, out var montoSeguro))
                                txtDolaresSeguro.Text = Math.Round(valor == 0 ? 0 : montoSeguro * valor, 2).ToString("00.00");
                        }

                        if (decimal.TryParse(txtMontoFlete.Text, out var montoFlete))
                            txtDolaresFlete.Text = Math.Round(valor == 0 ? 0 : montoFlete * valor, 2).ToString("00.00");

                        CalcularMontoSeguroSegunPorcentaje();

                        var monedas = await Program.GetMongoDA().BuscarDatosGenericos<Moneda>();

                        if (!string.IsNullOrWhiteSpace(codMonedaFlete) && monedas.Any(m => m.Codigo == codMonedaFlete))
                        {
                            // Stored under the freight currency code, with a typed 0 saved as 1.
                            await Program.GetMongoDA().InsertTipoCambioMoneda(new TipoCambioMoneda { CodigoMoneda = codMonedaFlete, Valor = valor });
                        }
                    }
                    else
                    {
                        MessageBox.Show("Debe ingresar un número como tipo de cambio", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPaseFlete.Select();
                    }
                }
            }, "Error");
        }

        /// <summary>
        /// Insurance-rate counterpart of the two handlers above. A box receives the insurance rate
        /// only when its currency equals the insurance currency, and the insurance rate is the one
        /// stored.
        /// </summary>
        private async void txtTipoCambioSeguro_Leave(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                if (!string.IsNullOrWhiteSpace(txtPaseSeguro.Text))
                {
                    if (decimal.TryParse(txtPaseSeguro.Text, out decimal valor))
                    {
                        txtPaseSeguro.Text = valor.ToString("00.00000");

                        valor = valor == 0 ? 1 : valor;

                        var codMonedaFob = txtMonedaFob.Text?.Trim()?.ToUpper();

                        var codMonedaFlete = txtMonedaFlete.Text?.Trim()?.ToUpper();

                        var codMonedaSeguro = txtMonedaSeguro.Text?.Trim()?.ToUpper();

                        if (!string.IsNullOrEmpty(codMonedaSeguro) && !string.IsNullOrEmpty(codMonedaFob) && codMonedaFob == codMonedaSeguro)
                        {
                            txtPaseFob.Text = valor.ToString("00.00000");
                            if (decimal.TryParse(txtMontoFob.Text, out var montoFob))
                                txtDolaresFob.Text = Math.Round(valor == 0 ? 0 : montoFob * valor, 2).ToString("00.00");
                        }

                        if (!string.IsNullOrEmpty(codMonedaFlete) && !string.IsNullOrEmpty(codMonedaSeguro) && codMonedaFlete == codMonedaSeguro)
                        {
                            txtPaseFlete.Text = valor.ToString("00.00000");
                            if (decimal.TryParse(txtMontoFlete.Text, out var montoFlete))
                                txtDolaresFlete.Text = Math.Round(valor == 0 ? 0 : montoFlete * valor, 2).ToString("00.00");
                        }

                        if (decimal.TryParse(txtMontoSeguro.Text, out var montoSeguro))
                            txtDolaresSeguro.Text = Math.Round(valor == 0 ? 0 : montoSeguro * valor, 2).ToString("00.00");

                        // The insurance rate is the divisor in CalcularMontoSeguroSegunPorcentaje,
                        // so with a percentage set, changing it changes the insurance amount.
                        CalcularMontoSeguroSegunPorcentaje();

                        var monedas = await Program.GetMongoDA().BuscarDatosGenericos<Moneda>();

                        if (!string.IsNullOrWhiteSpace(codMonedaSeguro) && monedas.Any(m => m.Codigo == codMonedaSeguro))
                        {
                            await Program.GetMongoDA().InsertTipoCambioMoneda(new TipoCambioMoneda { CodigoMoneda = codMonedaSeguro, Valor = valor });
                        }
                    }
                    else
                    {
                        MessageBox.Show("Debe ingresar un número como tipo de cambio", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPaseSeguro.Select();
                    }
                }
            }, "Error");
        }

        /// <summary>
        /// Shared change handler that only marks the form as modified through huboCambios.
        /// </summary>
        private void HuboCambio(object sender, EventArgs e)
        {
            huboCambios = true;
        }

        /// <summary>
        /// Marks the form modified and recomputes the FOB converted amount only when both amount
        /// and rate parse; otherwise the previous converted value stays. A zero rate counts as 1,
        /// so 250 at rate 0 shows 250.00. Insurance is recalculated afterwards because FOB is part
        /// of its base.
        /// </summary>
        private void txtMontoFob_TextChanged(object sender, EventArgs e)
        {
            huboCambios = true;

            if (decimal.TryParse(txtMontoFob.Text, out decimal montoFob) && decimal.TryParse(txtPaseFob.Text, out decimal paseFob))
            {
                paseFob = paseFob == 0 ? 1 : paseFob;
                txtDolaresFob.Text = Math.Round(montoFob * paseFob, 2).ToString("00.00");
            }

            CalcularMontoSeguroSegunPorcentaje();
        }

        /// <summary>
        /// Freight counterpart: updates the freight converted amount, then recalculates insurance,
        /// since freight is part of its base.
        /// </summary>
        private void txtMontoFlete_TextChanged(object sender, EventArgs e)
        {
            huboCambios = true;

            if (decimal.TryParse(txtMontoFlete.Text, out decimal montoFlete) && decimal.TryParse(txtPaseFlete.Text, out decimal paseFlete))
            {
                paseFlete = paseFlete == 0 ? 1 : paseFlete;
                txtDolaresFlete.Text = Math.Round(montoFlete * paseFlete, 2).ToString("00.00");
            }

            CalcularMontoSeguroSegunPorcentaje();
        }

        /// <summary>
        /// Updates the insurance converted amount only and does not call
        /// CalcularMontoSeguroSegunPorcentaje, which itself writes txtMontoSeguro.Text.
        /// </summary>
        private void txtMontoSeguro_TextChanged(object sender, EventArgs e)
        {
            huboCambios = true;

            if (decimal.TryParse(txtMontoSeguro.Text, out decimal montoSeguro) && decimal.TryParse(txtPaseSeguro.Text, out decimal paseSeguro))
            {
                paseSeguro = paseSeguro == 0 ? 1 : paseSeguro;
                txtDolaresSeguro.Text = Math.Round(montoSeguro * paseSeguro, 2).ToString("00.00");
            }
        }

        /// <summary>
        /// Overwrites the insurance amount with a percentage of the converted FOB plus converted
        /// freight, divided back by the insurance rate. It acts only when the percentage is
        /// positive and the FOB and freight amounts and all three rates parse. Otherwise the
        /// insurance amount the user typed is kept.
        /// </summary>
        private void CalcularMontoSeguroSegunPorcentaje()
        {
            if (decimal.TryParse(txtPorcentajeSeguro.Text, out var porcentaje)
                && porcentaje > 0
                && decimal.TryParse(txtMontoFob.Text, out var montoFob)
                && decimal.TryParse(txtMontoFlete.Text, out var montoFlete)
                && decimal.TryParse(txtPaseFob.Text, out var paseFob)
                && decimal.TryParse(txtPaseFlete.Text, out var paseFlete)
                && decimal.TryParse(txtPaseSeguro.Text, out var paseSeg))
            {
                // Zero rates count as 1, as in the other handlers, which also keeps the
                // insurance-rate division below from dividing by zero.
                paseFob = paseFob == 0 ? 1 : paseFob;
                paseFlete = paseFlete == 0 ? 1 : paseFlete;
                paseSeg = paseSeg == 0 ? 1 : paseSeg;
                var valorTotalCaratula = (montoFob * paseFob) + (montoFlete * paseFlete);

                // Example: 1.5 percent, FOB 1000 at rate 2 and freight 200 at rate 2 give a base
                // of 2400. 1.5 percent of that is 36, and an insurance rate of 4 makes the
                // insurance amount 9. The result is rounded to two places and written with plain
                // ToString, not the 00.00 format.
                var montoCalculadoSegunPorcentaje = ((porcentaje / 100.0M) * valorTotalCaratula) / paseSeg;
                txtMontoSeguro.Text = Math.Round(montoCalculadoSegunPorcentaje, 2).ToString();
            }
        }

        /// <summary>
        /// Marks the form modified and recomputes insurance; a blank, non-numeric, zero or negative
        /// percentage leaves the amount unchanged.
        /// </summary>
        private void txtPorcentajeSeguro_TextChanged(object sender, EventArgs e)
        {
            huboCambios = true;
            CalcularMontoSeguroSegunPorcentaje();
        }

        /// <summary>
        /// Enter moves focus forward to the next tab-stop control, descending into containers and
        /// wrapping at the end.
        /// </summary>
        private void cboFacilidadPago_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// F6 opens the CondicionVenta lookup list. Only an OK result writes the chosen code, so
        /// cancelling leaves the box unchanged, and other keys pass through.
        /// </summary>
        private void txtCondicionVenta_KeyDown(object sender, KeyEventArgs e)
        {
            Util.Try(() =>
            {
                if (e.KeyCode == Keys.F6)
                {
                    var (resultado, condVenta) = ListboxDatosGenericos<CondicionVenta>.Mostrar();
                    if (resultado == DialogResult.OK)
                    {
                        txtCondicionVenta.Text = condVenta.Codigo;
                    }
                }
            }, "Error");
        }

        private void txtSubregimen_TextChanged(object sender, EventArgs e)
        {
            huboCambios = true;
        }

        /// <summary>
        /// Passes the current codes to the prorating list and keeps whatever it returns, which
        /// Guardar sends as CodigosProrrateo. The form is marked modified even when nothing was
        /// changed in the list.
        /// </summary>
        private void btnCodigosProrrateo_Click(object sender, EventArgs e)
        {
            codigosProrrateo = ListboxCodigosProrrateo.Mostrar(codigosProrrateo);
            huboCambios = true;
        }

        /// <summary>
        /// F6 picks a suspensive destination motive. On OK it fills both the code and its Dias,
        /// written into txtPlazoDiasAutorizacion2, which Guardar parses into PlazoAutorizacion.
        /// </summary>
        private void txtMotivoDestSuspensiva_KeyDown(object sender, KeyEventArgs e)
        {
            Util.Try(() =>
            {
                if (e.KeyCode == Keys.F6)
                {
                    var (resultado, motivoDestSusp) = ListboxDatosGenericos<MotivoDestSuspensiva>.Mostrar();
                    if (resultado == DialogResult.OK)
                    {
                        txtMotivoDestSuspensiva.Text = motivoDestSusp.Codigo;
                        txtPlazoDiasAutorizacion2.Text = motivoDestSusp.Dias.ToString();
                    }
                }
            }, "Error");
        }

        /// <summary>
        /// Validating handler for date boxes. A blank box passes, while text that DateTime.TryParse
        /// rejects in the current culture sets an error and cancels validation, keeping focus in
        /// the box. Passing clears the error with an empty message. The sender must be a WinForms
        /// TextBox, or the cast throws.
        /// </summary>
        private void ValidarFecha(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var tb = (TextBox)sender;
            if (!string.IsNullOrWhiteSpace(tb.Text) && !DateTime.TryParse(tb.Text, out _))
            {
                errorProvider1.SetError(tb, "El valor ingresado debe ser una fecha");
                e.Cancel = true;
            }
            else
                errorProvider1.SetError(tb, "");
        }

        /// <summary>
        /// Decimal counterpart of ValidarFecha: blank passes, and text that decimal.TryParse
        /// rejects shows an error and cancels.
        /// </summary>
        private void ValidarDecimal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var tb = (TextBox)sender;
            if (!string.IsNullOrWhiteSpace(tb.Text) && !decimal.TryParse(tb.Text, out _))
            {
                errorProvider1.SetError(tb, "El valor ingresado debe ser un decimal");
                e.Cancel = true;
            }
            else
                errorProvider1.SetError(tb, "");
        }

        /// <summary>
        /// Accepts a blank box or a single S or N in either case after trimming, so " s " passes
        /// and "SI" fails. The text itself is not normalised here.
        /// </summary>
        private void ValidarSN(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var tb = (TextBox)sender;
            if (!string.IsNullOrWhiteSpace(tb.Text) && tb.Text.Trim() != "S" && tb.Text.Trim() != "N" && tb.Text.Trim() != "s" && tb.Text.Trim() != "n")
            {
                errorProvider1.SetError(tb, "El valor debe ser S o N");
                e.Cancel = true;
            }
            else
                errorProvider1.SetError(tb, "");
        }

        /// <summary>
        /// Leave handler of the FOB currency box. The code is trimmed, upper-cased and written
        /// back, the FOB rate box is filled for it, and insurance is recalculated; a blank box is
        /// left alone.
        /// </summary>
        private async void txtMonedaFob_Leave(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                if (!string.IsNullOrWhiteSpace(txtMonedaFob.Text))
                {
                    string codigoSim = txtMonedaFob.Text.Trim().ToUpper();

                    txtMonedaFob.Text = codigoSim;

                    // The first quote whose CodigoSIM equals the code wins, and its TipoPaseVenta
                    // is rounded to five places to match the rate box format.
                    var cotizacion = (await TipoCambioDA.GetCotizaciones()).FirstOrDefault(c => c.CodigoSIM == codigoSim);

                    if (cotizacion != null && cotizacion.TipoPaseVenta != null)
                        txtPaseFob.Text = Math.Round((decimal)cotizacion.TipoPaseVenta, 5).ToString("00.00000");
                    else
                    {
                        // Used when there is no quote or the quote lacks TipoPaseVenta. With no
                        // saved rate either, the box is set to 00.00000, which the other handlers
                        // treat as a rate of 1.
                        var tipoCambioMoneda = await Program.GetMongoDA().SelectTipoCambioMoneda(codigoSim);
                        if (tipoCambioMoneda == null)
                            txtPaseFob.Text = "00.00000";
                        else
                            txtPaseFob.Text = tipoCambioMoneda.Valor.ToString("00.00000");
                    }

                    CalcularMontoSeguroSegunPorcentaje();
                }
            }, "Error");
        }

        /// <summary>
        /// Freight counterpart of txtMonedaFob_Leave, filling txtPaseFlete the same way. The
        /// freight rate is part of the insurance base, so insurance is recalculated afterwards.
        /// </summary>
        private async void txtMonedaFlete_Leave(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                if (!string.IsNullOrWhiteSpace(txtMonedaFlete.Text))
                {
                    string codigoSim = txtMonedaFlete.Text.Trim().ToUpper();

                    txtMonedaFlete.Text = codigoSim;

                    var cotizacion = (await TipoCambioDA.GetCotizaciones()).FirstOrDefault(c => c.CodigoSIM == codigoSim);

                    if (cotizacion != null && cotizacion.TipoPaseVenta != null)
                        txtPaseFlete.Text = Math.Round((decimal)cotizacion.TipoPaseVenta, 5).ToString("00.00000");
                    else
                    {
                        var tipoCambioMoneda = await Program.GetMongoDA().SelectTipoCambioMoneda(codigoSim);
                        if (tipoCambioMoneda == null)
                            txtPaseFlete.Text = "00.00000";
                        else
                            txtPaseFlete.Text = tipoCambioMoneda.Valor.ToString("00.00000");
                    }

                    CalcularMontoSeguroSegunPorcentaje();
                }
            }, "Error");
        }

    }
}
