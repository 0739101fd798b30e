/*
 * A modal dialog for editing one article's origin country, NCM code, suffixes and statistical
 * quantity, saved to the database through AccesoDatos when the user confirms. When the NCM box
 * gains focus, the NCM and unit texts are captured. When it loses focus with a changed code, the
 * suffix prompts run for the new code; if they fail or are cancelled, the captured values are
 * restored. The suffix prompts read the suffix definitions for the NCM and build a dash-terminated
 * string in textBoxSufijos. Validation on OK keeps the dialog open while the quantity is not a
 * positive number.
 */
namespace Privenex.ProcesoEvritra {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Privenex.LibreriaProcesoEvritra;
    using Privenex.ControlesPersonalisados;
    using Privenex.Util.Log;
    using System.Globalization;
    using System.Text.RegularExpressions;

    public class FormArticulo : FormArticuloBase {

        /// <summary>
        /// Values captured on GotFocus; LostFocus restores them when suffix entry for a changed NCM
        /// does not succeed.
        /// </summary>
        string ncmActual;
        string unidadEstadisticaActual;
        string unidadEspecificaActual;
        ErrorProvider errorProvider1;
        /// <summary>
        /// Set by KeyDown and read by the KeyPress of the same keystroke, which comes after it.
        /// </summary>
        bool reemplazarPorComa = false;
        /// <summary>
        /// True only while textBoxNCM_KeyDown runs, so a focus loss caused by the modal search
        /// dialog does not start suffix entry.
        /// </summary>
        bool busquedaNCMActiva = false;

        /// <summary>
        /// Private, so instances come only from Mostrar, which also saves the result; switches the
        /// base form's controls to edit mode.
        /// </summary>
        private FormArticulo(ArticuloLN articulo) : base(articulo) {

            botonCerrar.Visible = false;
            botonCancelar.Visible = true;
            CancelButton = botonCancelar;
            botonOK.Visible = true;
            botonOK.Enabled = true;
            comboBoxPaisOrigen.Enabled = true;
            textBoxNCM.ReadOnly = false;
            // GotFocus and LostFocus together form the capture/restore cycle around NCM edits.
            textBoxNCM.GotFocus += new EventHandler(textBoxNCM_GotFocus);
            textBoxNCM.LostFocus += new EventHandler(textBoxNCM_LostFocus);
            textBoxNCM.KeyDown += new KeyEventHandler(textBoxNCM_KeyDown);
            textBoxCantidadEstadistica.ReadOnly = false;
            errorProvider1 = new System.Windows.Forms.ErrorProvider();
            textBoxCantidadEstadistica.Validating += new System.ComponentModel.CancelEventHandler(textBoxCantidadEstadistica_Validating);
            textBoxCantidadEstadistica.KeyDown += new KeyEventHandler(textBoxCantidadEstadistica_KeyDown);
            textBoxCantidadEstadistica.KeyPress += new KeyPressEventHandler(textBoxCantidadEstadistica_KeyPress);
            botonOK.Click += new EventHandler(botonOK_Click);
            botonReingresarSufijos.Visible = true;
            botonReingresarSufijos.Click += new EventHandler(botonReingresarSufijos_Click);
        }

        private void textBoxCantidadEstadistica_KeyDown(object sender, KeyEventArgs e) {
            // Key value 110 sets the flag; any other key clears it, so only that keystroke is
            // rewritten.
            reemplazarPorComa = e.KeyValue == 110;
        }

        private void textBoxCantidadEstadistica_KeyPress(object sender, KeyPressEventArgs e) {
            // Replaces the typed character with the first character of the current culture's
            // decimal separator, so the value matches what the Validating parse expects.
            if (reemplazarPorComa)
                e.KeyChar = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
        }

        /// <summary>
        /// Repeats the suffix prompts for the current NCM, using the current suffix text as default
        /// values; the units returned are discarded, so only textBoxSufijos can change.
        /// </summary>
        private void botonReingresarSufijos_Click(object sender, EventArgs e) {
            if (AccesoDatos.ValidarNCM(textBoxNCM.Text)) {
                string unidadEstadistica = "";
                string unidadEspecifica = "";
                IngresarSufijos(textBoxNCM.Text, ref unidadEstadistica, ref unidadEspecifica, textBoxSufijos.Text);
            } else {
                MostrarMensajes.MostrarError("El ncm ingresado no es válido", this);
            }
        }

        private void textBoxNCM_KeyDown(object sender, KeyEventArgs e) {
            // Set for every key, not just F6, and cleared before returning.
            busquedaNCMActiva = true;
            if (e.KeyCode == Keys.F6) {
                string ncm;
                DialogResult resultado = BusquedaNCM.Mostrar(textBoxNCM.Text, out ncm);
                if (resultado == DialogResult.OK)
                    textBoxNCM.Text = ncm;
            }
            busquedaNCMActiva = false;
        }

        private void botonOK_Click(object sender, EventArgs e) {
            // ValidateChildren raises the Validating handlers, including the quantity check;
            // setting DialogResult to None keeps the dialog from closing.
            if (!this.ValidateChildren()) {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void textBoxCantidadEstadistica_Validating(object sender, CancelEventArgs e) {
            decimal resultado;
            // Parses with the current culture and NumberStyles.Number; text such as "abc" fails
            // here, while "0" or "-3" parse and are rejected by the next check.
            if (!decimal.TryParse(textBoxCantidadEstadistica.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out resultado)) {
                errorProvider1.SetError(textBoxCantidadEstadistica, "El valor ingresado no es válido");
                e.Cancel = true;
            } else if (resultado <= 0) {
                errorProvider1.SetError(textBoxCantidadEstadistica, "El valor ingresado no es válido");
                e.Cancel = true;
            } else
                errorProvider1.SetError(textBoxCantidadEstadistica, "");
        }

        private void textBoxNCM_LostFocus(object sender, EventArgs e) {
            if (!busquedaNCMActiva) {
                // Suffix entry runs only when the text differs from the value captured when focus
                // arrived.
                if (textBoxNCM.Text != ncmActual) {
                    string unidadEstadistica = "";
                    string unidadEspecifica = "";
                    // IngresarSufijos returns false for an invalid NCM, a cancelled prompt or an
                    // exception, and in each of these cases the captured values are put back.
                    if (!IngresarSufijos(textBoxNCM.Text, ref unidadEstadistica, ref unidadEspecifica)) {
                        textBoxNCM.Text = ncmActual;
                        textBoxUnidadEstadistica.Text = unidadEstadisticaActual;
                        textBoxUnidadEspecifica.Text = unidadEspecificaActual;
                    } else {
                        ncmActual = textBoxNCM.Text;
                        // On success, both the captured fields and the boxes take the new units,
                        // so a later failed edit returns to these values.
                        textBoxUnidadEstadistica.Text = unidadEstadisticaActual = unidadEstadistica;
                        textBoxUnidadEspecifica.Text = unidadEspecificaActual = unidadEspecifica;
                    }
                }
            }
        }

        private void textBoxNCM_GotFocus(object sender, EventArgs e) {
            ncmActual = textBoxNCM.Text;
            unidadEstadisticaActual = textBoxUnidadEstadistica.Text;
            unidadEspecificaActual = textBoxUnidadEspecifica.Text;
        }

        /// <summary>
        /// On OK, saves the edited fields; the quantity is passed as raw text. A save failure shows
        /// an error, but the method still returns OK.
        /// </summary>
        public static DialogResult Mostrar(ArticuloLN articulo) {
            using (FormArticulo form = new FormArticulo(articulo)) {
                DialogResult res = form.ShowDialog();
                if (res == DialogResult.OK) {
                    try {
                        // SelectedValue is cast with "as", so a non-string value is passed as
                        // null.
                        AccesoDatos.ActualizarArticuloLN(articulo.InternoNro, articulo.LineaNro, articulo.EstadoNCM, form.comboBoxPaisOrigen.SelectedValue as string, form.textBoxNCM.Text, form.textBoxSufijos.Text, form.textBoxCantidadEstadistica.Text);
                    } catch (Exception ex) {
                        MostrarMensajes.MostrarError("No se pudo guardar el artículo en la base de datos", ex.Message, form);
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Returns true only when every prompt is accepted. Only then is textBoxSufijos written.
        /// The ref units are assigned before the prompts, so callers must ignore them when it
        /// returns false.
        /// </summary>
        private bool IngresarSufijos(string ncm, ref string unidadEstadistica, ref string unidadEspecifica, string sufijoActual = "") {
            try {
                if (!AccesoDatos.ValidarNCM(ncm)) {
                    MostrarMensajes.MostrarError("El ncm ingresado no es válido", this);
                    return false;
                }
                unidadEstadistica = AccesoDatos.ObtenerUnidadEstadisticaDeNCM(ncm).Descripcion;
                unidades unidadEspecificaObj = AccesoDatos.ObtenerUnidadEspecificaDeNCM(ncm);
                if (unidadEspecificaObj != null)
                    unidadEspecifica = AccesoDatos.ObtenerUnidadEspecificaDeNCM(ncm).Descripcion;
                else
                    unidadEspecifica = string.Empty;
                var sufijos = AccesoDatos.BuscarSufijos(ncm);
                var builder = new System.Text.StringBuilder();
                var sufijosTemporales = new List<SUFIDOS>();
                // input and selectedIndex are shared across the prompts by ref.
                string input = null;
                int selectedIndex = 0;
                for (var i = 0; i < sufijos.Count(); i++) {
                    // Two-character codes get a free-text prompt. Four-character codes are grouped
                    // by their first two characters and chosen from a list.
                    if (sufijos[i].SUFIJO.Length == 2) {
                        string valorActual = "";
                        if (sufijoActual != "") {
                            if (AccesoDatos.ValidarSufijos(sufijoActual, ncm)) {
                                // Defaults are taken only when the existing suffix string is valid
                                // for this NCM; for example, "ZB(0012)-" with code ZB yields
                                // "0012".
                                Match match = Regex.Match(sufijoActual, sufijos[i].SUFIJO + @"\((.+?)\)");
                                if (match.Success)
                                    valorActual = match.Groups[1].Value;
                            }
                        }
                        // Fixed defaults for AA, AB and AI replace any value taken from the
                        // existing string.
                        if (sufijos[i].SUFIJO == "AA") {
                            valorActual = "EVRITRA";
                        } else if (sufijos[i].SUFIJO == "AB" || sufijos[i].SUFIJO == "AI") {
                            valorActual = ".";
                        }
                        // Codes starting with 'Z' are numeric prompts, and leading zeros are
                        // stripped from the default, so "0012" becomes "12".
                        bool esNumero = sufijos[i].SUFIJO[0] == 'Z';
                        if (esNumero)
                            valorActual = valorActual.TrimStart('0');
                        var result = InputBoxSufijos.Mostrar("Ingrese sufijo", sufijos[i].SUFIJO + ": " + sufijos[i].DETALLE, ref input, esNumero, valorActual);
                        if (result == DialogResult.Cancel)
                            return false;
                        // Appends in the form CODE(value)-, for example "ZB(12)-".
                        builder.Append(sufijos[i].SUFIJO + "(" + input + ")-");
                    } else if (sufijos[i].SUFIJO.Length == 4) {
                        // Relies on codes of one group being adjacent. A group starts at index 0
                        // or when the prefix changes, and begins with a synthesized "XX00" entry
                        // labelled NINGUNO.
                        if (i == 0 || sufijos[i - 1].SUFIJO.Substring(0, 2) != sufijos[i].SUFIJO.Substring(0, 2)) {
                            sufijosTemporales.Clear();
                            var sufijoInicial = new SUFIDOS {
                                SIM = sufijos[i].SIM,
                                SUFIJO = sufijos[i].SUFIJO.Substring(0, 2) + "00",
                                NORMA = sufijos[i].NORMA,
                                DETALLE = "NINGUNO"
                            };
                            sufijosTemporales.Add(sufijoInicial);
                        }
                        sufijosTemporales.Add(sufijos[i]);
                        // The list is shown at the group's last code; for example, BA01 and BA02
                        // give one list of BA00, BA01 and BA02 after BA02.
                        if (i == sufijos.Count() - 1 || sufijos[i + 1].SUFIJO.Substring(0, 2) != sufijos[i].SUFIJO.Substring(0, 2)) {
                            string valorActual = "";
                            if (sufijoActual != "") {
                                if (AccesoDatos.ValidarSufijos(sufijoActual, ncm)) {
                                    // The previous choice is found as the prefix plus two digits
                                    // and a dash; for example, "BA02-" gives the default "BA02".
                                    Match match = Regex.Match(sufijoActual, sufijos[i].SUFIJO.Substring(0, 2) + @"[0-9]{2}-");
                                    if (match.Success)
                                        valorActual = match.Value.Substring(0, 4);
                                }
                            }
                            var result = ListBoxSufijos.Mostrar("Ingrese sufijo " + sufijos[i].SUFIJO.Substring(0, 2), sufijosTemporales, ref selectedIndex, valorActual);
                            if (result == DialogResult.Cancel)
                                return false;
                            // selectedIndex indexes the group list, so index 0 appends the NINGUNO
                            // code, such as "BA00-".
                            builder.Append(sufijosTemporales[selectedIndex].SUFIJO + "-");
                        }
                    }
                }
                // The stored string keeps its trailing dash.
                textBoxSufijos.Text = builder.ToString();
                return true;
            } catch(Exception ex) {
                Logger.Error("error al buscar sufijos", ex);
                MostrarMensajes.MostrarError("Hubo un error al buscar los sufijos", ex.Message, this);
                return false;
            }
        }
    }
}
