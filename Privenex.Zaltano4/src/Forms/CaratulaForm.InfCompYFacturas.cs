/*
 * Runs part of the caratula editing form: validation of several fields, the
 * complementary-information and invoice lists, focus moves between tabs, F6 pickers and country
 * and customs code lookups. The validators share the same pattern: when camposSubregimenActual is
 * null or says the field is hidden, the error is cleared; otherwise the field must hold a value,
 * and a failure sets e.Cancel so focus stays on it. Edits to bindingListInfComp and
 * bindingListFacturas go through modal dialogs, and only a confirmed change sets huboCambios.
 * Modifying from either grid is blocked while caratulaBloqueada is true, and invoice dialogs need
 * subregimenActual.
 */
using Privenex.ControlesPersonalisados;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Serilog.Context;
using Serilog;
using Privenex.Util.Ale;

namespace Privenex.Zaltano4.Forms
{
    public partial class CaratulaForm : Forms.BaseForm
    {
        /// <summary>
        /// Three outcomes: non-empty text that is not a decimal fails at once; otherwise the amount
        /// is accepted when the field is hidden, the trimmed subregimen allows optional insurance,
        /// or the text parses above zero. For example, "0" on a visible field with a mandatory
        /// subregimen shows "El seguro debe ser mayor a cero" and cancels. Empty text skips the
        /// first check but then fails TryParse, so it gets the same error.
        /// </summary>
        private void txtMontoSeguro_Validating(object sender, CancelEventArgs e)
        {
            decimal valor;
            if (!string.IsNullOrWhiteSpace(txtMontoSeguro.Text) && !decimal.TryParse(txtMontoSeguro.Text, out valor))
            {
                errorProvider1.SetError(txtMontoSeguro, "El valor ingresado debe ser un decimal");
                e.Cancel = true;
            }
            else
            {
                if (camposSubregimenActual == null)
                {
                    errorProvider1.SetError(txtMontoSeguro, "");
                }
                else
                {
                    // The lookup key is the control's Name, and a field missing from Campos is
                    // treated as visible.
                    if (!camposSubregimenActual.Campos.TryGetValue(txtMontoSeguro.Name, out var seDebeEsconder))
                    {
                        seDebeEsconder = false;
                    }

                    // The text is parsed again because in this branch the first TryParse may have
                    // been skipped by the empty-text short circuit; when the field is hidden or
                    // the insurance is optional, the parse does not run at all.
                    if (seDebeEsconder || Subregimen.SeguroEsOpcional(txtSubregimen.Text?.Trim()) || (decimal.TryParse(txtMontoSeguro.Text, out valor) && valor > 0))
                    {
                        errorProvider1.SetError(txtMontoSeguro, "");
                    }
                    else
                    {
                        errorProvider1.SetError(txtMontoSeguro, "El seguro debe ser mayor a cero");
                        e.Cancel = true;
                    }
                }
            }
        }

        #region Información Complementaria

        private void btnAgregarInfComp_Click(object sender, EventArgs e)
        {
            Util.Try(() =>
            {
                // The dialog receives the current list and returns a result tuple; nothing is
                // added unless it returns OK.
                var (dr, codigo, valor) = InformacionComplementariaCaratulaForm.MostrarCrear(bindingListInfComp);
                if (dr == DialogResult.OK)
                {
                    var ic = new InformacionComplementariaCaratula()
                    {
                        Codigo = codigo,
                        Valor = valor
                    };
                    bindingListInfComp.Add(ic);
                    huboCambios = true;
                }
            });
        }

        private void btnEliminarInfComp_Click(object sender, EventArgs e)
        {
            Util.Try(() =>
            {
                // Negative row handles mean no data row is focused, so deletion needs a real
                // selected row.
                if (gridViewInfComp.FocusedRowHandle > -1)
                {
                    var infComp = (InformacionComplementariaCaratula)gridViewInfComp.GetRow(gridViewInfComp.FocusedRowHandle);
                    // MessageBoxDefaultButton.Button2 makes "No" the default, so pressing Enter
                    // does not delete.
                    if (MessageBox.Show($"¿Está seguro que desea eliminar la información complementaria {infComp.Codigo}?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        bindingListInfComp.Remove(infComp);
                        huboCambios = true;
                    }
                }
                else
                    MessageBox.Show("Debe seleccionar una fila para eliminarla", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            });
        }

        private void btnModificarInfComp_Click(object sender, EventArgs e)
        {
            Util.Try(() =>
            {
                // When the caratula is locked the click does nothing and shows no message;
                // double-clicks land here too, so the grid cannot bypass the lock.
                if (!caratulaBloqueada)
                {
                    if (gridViewInfComp.FocusedRowHandle > -1)
                    {
                        var infComp = (InformacionComplementariaCaratula)gridViewInfComp.GetRow(gridViewInfComp.FocusedRowHandle);
                        var (dr, codigo, valor) = InformacionComplementariaCaratulaForm.MostrarModificar(infComp.Codigo, infComp.Valor);

                        if (dr == DialogResult.OK)
                        {
                            // The focused item is handed to Replace together with a new object
                            // built from the dialog's values, rather than having its properties
                            // edited.
                            bindingListInfComp.Replace(infComp, new InformacionComplementariaCaratula()
                            {
                                Codigo = codigo,
                                Valor = valor
                            });
                            huboCambios = true;
                        }
                    }
                    else
                        MessageBox.Show("Debe seleccionar una fila para modificarla", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            });
        }

        /// <summary>
        /// Double-clicking a row follows the same path as the Modify button, including the lock and
        /// selection checks.
        /// </summary>
        private void gridViewInfComp_DoubleClick(object sender, EventArgs e)
        {
            btnModificarInfComp_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// Each tab puts focus on its first working control, so keyboard entry can start right
        /// after the tab switch.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageInfComp)
            {
                gridControlInfComp.Select();
            }
            else if (tabControl1.SelectedTab == tabPageDatos)
            {
                txtSubregimen.Select();
            }
            else if (tabControl1.SelectedTab == tabPageDatosGenerales)
            {
                checkForzarDescripcionMercaderia.Select();
            }
            else if (tabControl1.SelectedTab == tabPageFacturas)
            {
                gridControlFacturas.Select();
            }
        }

        #region Facturas

        private void btnAgregarFactura_Click(object sender, EventArgs e)
        {
            // The invoice dialog gets subregimenActual, so no invoice can be entered before a
            // subregimen is known.
            if (subregimenActual == null)
            {
                MessageBox.Show("Debe ingresar el subregimen para poder cargar las facturas", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // An invoice already in the list is dropped without a message, and huboCambios stays
            // unchanged in that case.
            if (InputBoxFactura.Mostrar("Crear factura", "Ingrese la nueva factura", "", subregimenActual, out string nuevaFactura) == DialogResult.OK && !bindingListFacturas.Contains(nuevaFactura))
            {
                huboCambios = true;
                bindingListFacturas.Add(nuevaFactura);
            }
        }

        private void btnEliminarFactura_Click(object sender, EventArgs e)
        {
            Util.Try(() =>
            {
                if (gridViewFacturas.FocusedRowHandle > -1)
                {
                    // Invoice rows are plain strings, so the focused row casts straight to string.
                    var facturaActual = (string)gridViewFacturas.GetRow(gridViewFacturas.FocusedRowHandle);
                    if (MessageBox.Show($"¿Está seguro que desea eliminar la factura {facturaActual}?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Removal matches by string value, so the first equal entry is removed.
                        bindingListFacturas.Remove(facturaActual);
                        huboCambios = true;
                    }
                }
                else
                    MessageBox.Show("Debe seleccionar una fila para eliminarla", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            });
        }

        private void btnModificarFactura_Click(object sender, EventArgs e)
        {
            Util.Try(() =>
            {
                // A locked caratula and a missing row selection both end the handler silently;
                // only a missing subregimen is reported to the user.
                if (caratulaBloqueada)
                {
                    return;
                }

                if (gridViewFacturas.FocusedRowHandle <= -1)
                {
                    return;
                }

                if (subregimenActual == null)
                {
                    MessageBox.Show("Debe ingresar el subregimen para poder cargar las facturas", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var facturaActualPlano = (string)gridViewFacturas.GetRow(gridViewFacturas.FocusedRowHandle);

                // If the user confirms without changing the text, Contains finds the original
                // entry, so nothing is replaced and huboCambios stays false. The same check
                // rejects a new value that equals another existing invoice.
                if (InputBoxFactura.Mostrar("Modificar factura", "Modifique la factura", facturaActualPlano, subregimenActual, out string nuevaFactura) == DialogResult.OK && !bindingListFacturas.Contains(nuevaFactura))
                {
                    huboCambios = true;
                    bindingListFacturas.Replace(facturaActualPlano, nuevaFactura);
                }
            });
        }

        private void gridViewFacturas_DoubleClick(object sender, EventArgs e)
        {
            btnModificarFactura_Click(sender, e);
        }

        /// <summary>
        /// Enter on the checkbox moves to the next tab-stop control, forward, including nested
        /// controls and wrapping at the end.
        /// </summary>
        private void checkForzarDescripcionMercaderia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SelectNextControl((System.Windows.Forms.Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Same rule as the other validators, but the Campos key is written as a string literal, so
        /// it must match the control's name by hand.
        /// </summary>
        private void txtDepAlmacenamiento_Validating(object sender, CancelEventArgs e)
        {
            if (camposSubregimenActual == null)
            {
                errorProvider1.SetError(txtDepAlmacenamiento, "");
            }
            else
            {
                if (!camposSubregimenActual.Campos.TryGetValue("txtDepAlmacenamiento", out var seDebeEsconderCampo))
                {
                    seDebeEsconderCampo = false;
                }

                if (seDebeEsconderCampo)
                {
                    errorProvider1.SetError(txtDepAlmacenamiento, "");
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(txtDepAlmacenamiento.Text))
                    {
                        errorProvider1.SetError(txtDepAlmacenamiento, "Debe ingresar el deposito de almacenamiento");
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider1.SetError(txtDepAlmacenamiento, "");
                    }
                }
            }
        }

        /// <summary>
        /// F6 opens a picker for the importer's stamping addresses, and it needs the importer CUIT,
        /// which is trimmed before the call.
        /// </summary>
        private void txtDomicilioEstampillado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                var cuitImportador = txtCuitImpoExpo.Text;
                if (string.IsNullOrWhiteSpace(cuitImportador))
                {
                    MessageBox.Show("Debe ingresar el importador para seleccionar el domicilio de estampillado", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The text box changes only when the picker returns OK.
                    var (dr, domicilio) = SeleccionarDomicilioEstampilladoForm.Mostrar(cuitImportador.Trim());
                    if (dr == DialogResult.OK)
                    {
                        txtDomicilioEstampillado.Text = domicilio;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// An async void Leave handler awaits Util.Try over an async lambda. The code is trimmed
        /// and upper-cased before the match, so " ar " is looked up as "AR". An unknown code sets
        /// the label to null, which leaves it blank. The country list is fetched again on every
        /// leave.
        /// </summary>
        private async void txtPaisDestinoCaratula_Leave(object sender, EventArgs e)
        {
            await Util.Try(async() =>
            {
                if (string.IsNullOrWhiteSpace(txtPaisDestinoCaratula.Text))
                {
                    lblPaisDestino.Text = "";
                    return;
                }
                var paises = await Program.GetMongoDA().BuscarDatosGenericos<Pais>();
                lblPaisDestino.Text = paises.FirstOrDefault(a => a.Codigo == txtPaisDestinoCaratula.Text.Trim().ToUpper())?.Descripcion;
            });
        }

        /// <summary>
        /// Same lookup as the destination country, writing the billing country label.
        /// </summary>
        private async void txtPaisFacturacion_Leave(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                if (string.IsNullOrWhiteSpace(txtPaisFacturacion.Text))
                {
                    lblPaisFacturacion.Text = "";
                    return;
                }
                var paises = await Program.GetMongoDA().BuscarDatosGenericos<Pais>();
                lblPaisFacturacion.Text = paises.FirstOrDefault(a => a.Codigo == txtPaisFacturacion.Text.Trim().ToUpper())?.Descripcion;
            });
        }

        /// <summary>
        /// Same lookup against the customs office list, filling lblAduanaSalida.
        /// </summary>
        private async void txtAduanaSalida_Leave(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                if (string.IsNullOrWhiteSpace(txtAduanaSalida.Text))
                {
                    lblAduanaSalida.Text = "";
                    return;
                }
                var aduanas = await Program.GetMongoDA().BuscarDatosGenericos<Aduana>();
                lblAduanaSalida.Text = aduanas.FirstOrDefault(a => a.Codigo == txtAduanaSalida.Text.Trim().ToUpper())?.Descripcion;
            });
        }

        /// <summary>
        /// Uses its own try/catch instead of Util.Try. The exception filter lets
        /// SesionPerdidaException pass uncaught, while other errors are logged and shown in a
        /// message box.
        /// </summary>
        private void txtPaisDestinoItem_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F6)
                {
                    var (dr, pais) = ListboxDatosGenericos<Pais>.Mostrar();
                    if (dr == DialogResult.OK)
                    {
                        // Only the selected country's code is written; its description is not
                        // shown here.
                        txtPaisDestinoItem.Text = pais.Codigo;
                    }
                }
            }
            catch (Exception ex) when (!(ex is Privenex.Zaltano4.DA.SesionPerdidaException))
            {
                Program.Logger.Error(ex, "Error");
                MessageBoxConTextbox.Mostrar("Error", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same rule as the other required-field validators; here hidden state comes from
        /// CampoSeDebeEsconder instead of a direct Campos lookup.
        /// </summary>
        private void txtCuitTransportistaTRM_Validating(object sender, CancelEventArgs e)
        {
            if (camposSubregimenActual == null)
            {
                errorProvider1.SetError(txtCuitTransportistaTRM, "");
            }
            else
            {
                if (camposSubregimenActual.CampoSeDebeEsconder("txtCuitTransportistaTRM"))
                {
                    errorProvider1.SetError(txtCuitTransportistaTRM, "");
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(txtCuitTransportistaTRM.Text))
                    {
                        errorProvider1.SetError(txtCuitTransportistaTRM, "Debe ingresar el cuit del transportista");
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider1.SetError(txtCuitTransportistaTRM, "");
                    }
                }
            }
        }

        /// <summary>
        /// Requires the foreign-sale field unless the current subregimen hides it.
        /// </summary>
        private void txtVentaAlExterior_Validating(object sender, CancelEventArgs e)
        {
            if (camposSubregimenActual == null)
            {
                errorProvider1.SetError(txtVentaAlExterior, "");
            }
            else
            {
                if (camposSubregimenActual.CampoSeDebeEsconder("txtVentaAlExterior"))
                {
                    errorProvider1.SetError(txtVentaAlExterior, "");
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(txtVentaAlExterior.Text))
                    {
                        errorProvider1.SetError(txtVentaAlExterior, "Debe ingresar la venta al exterior");
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider1.SetError(txtVentaAlExterior, "");
                    }
                }
            }
        }

        /// <summary>
        /// Only the exact item text "S" enables the invoice grid and its buttons; any other item,
        /// or no selection (null), disables them. huboCambios is set on every index change, whether
        /// the user or code changed the selection.
        /// </summary>
        private void cboPresenciaFacturas_SelectedIndexChanged(object sender, EventArgs e)
        {
            var presenciaFacturas = cboPresenciaFacturas.SelectedItem?.ToString() == "S";
            gridControlFacturas.Enabled = presenciaFacturas;
            btnAgregarFactura.Enabled = presenciaFacturas;
            btnModificarFactura.Enabled = presenciaFacturas;
            btnEliminarFactura.Enabled = presenciaFacturas;

            huboCambios = true;
        }

        /// <summary>
        /// Standard Dispose override: the components container is disposed only on explicit
        /// disposal, and base.Dispose always runs afterwards.
        /// </summary>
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
