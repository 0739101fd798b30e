/*
 * Shows a modal dialog for editing an ingresos brutos setup: a condition, a convenio multilateral
 * flag, an inscription number and a list of jurisdiction entries with percentages. Mostrar builds
 * the form over the result of Copy() on the caller's list, and it hands back the edited values
 * only when the dialog ends with OK. ProcessCmdKey maps keys to add, modify, delete, save and
 * exit, and each change to the list refreshes the sum label. Load fetches the jurisdiction
 * catalogue before binding the grid, because CellFormatting uses that catalogue to show
 * descriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Privenex.Zaltano4.Entidades;
using Privenex.Util.Ale;

using static Privenex.Zaltano4.MetodosExtension;
using static Privenex.Util.Ale.MetodosExtension;

namespace Privenex.Zaltano4.Forms
{
    public partial class IngresosBrutosImportadorForm : BaseForm
    {
        /// <summary>
        /// The grid binds to this list, so adding, removing or replacing entries through it updates
        /// the rows without manual refresh.
        /// </summary>
        BindingList<JurisdiccionIngresosBrutosImportador> jurisdiccionesImportador;
        /// <summary>
        /// Stays null until Load finishes, and CellFormatting reads it for every Jurisdiccion cell.
        /// </summary>
        List<JurisdiccionIngresosBrutos> jurisdicciones;
        /// <summary>
        /// Holds the condition in effect before the current combo change, so the handler can tell
        /// whether the user is leaving ContribuyenteLocal and can restore the old value.
        /// </summary>
        CondicionIngresosBrutos ultimaCondicionSeleccionada;

        private IngresosBrutosImportadorForm(CondicionIngresosBrutos condicion, bool convenio, string numero,
            List<JurisdiccionIngresosBrutosImportador> jurisdiccionesImportador)
        {
            InitializeComponent();

            cboCondicion.DataSource = EnumHelper.GetEnumList(typeof(CondicionIngresosBrutos));
            // The combo handler can run during this setup while jurisdiccionesImportador is still
            // null, which is why the handler tests it with ?. before using it.
            cboCondicion.SelectedValue = condicion;
            ultimaCondicionSeleccionada = condicion;
            checkConvenioMultilateral.Checked = convenio;
            txtNumeroInscripcion.Text = numero;
            this.jurisdiccionesImportador = new BindingList<JurisdiccionIngresosBrutosImportador>(jurisdiccionesImportador);
        }

        public static (DialogResult dr, CondicionIngresosBrutos condicion, bool convenio, string? numero,
            List<JurisdiccionIngresosBrutosImportador>? jurisdiccionesImportador) Mostrar(CondicionIngresosBrutos condicion, bool convenio, string? numero,
                List<JurisdiccionIngresosBrutosImportador> jurisdiccionesImportador)
        {
            using var newForm = new IngresosBrutosImportadorForm(condicion, convenio, numero, jurisdiccionesImportador.Copy());
            var dr = newForm.ShowDialog();
            if (dr == DialogResult.OK)
                return (dr, (CondicionIngresosBrutos)newForm.cboCondicion.SelectedValue, newForm.checkConvenioMultilateral.Checked, newForm.txtNumeroInscripcion.Text?.Trim(),
                    newForm.jurisdiccionesImportador.ToList());
            // On any result other than OK, every field except dr is its default: the enum's zero
            // value, false, and null for the number and the list.
            return (dr, default, default, default, default);
        }

        private void ActualizarLabelSumatoria()
        {
            // Adds up Porcentaje across all entries, so an empty list shows 0, and entries of 60
            // and 40 show "Total cargado: 100".
            lblSumatoria.Text = $"Total cargado: {jurisdiccionesImportador.Sum(j => j.Porcentaje)}";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Insert)
            {
                // Only ContribuyenteLocal allows adding entries, which matches the combo handler
                // clearing the list when the user leaves that condition.
                if ((CondicionIngresosBrutos)cboCondicion.SelectedValue == CondicionIngresosBrutos.ContribuyenteLocal)
                {
                    // Passes the codes already in the list to the child dialog.
                    var (dr, codigo, porcentaje, exento) = JurisdiccionIngresosBrutosForm.MostrarCrear(jurisdiccionesImportador.Select(j => j.CodigoJurisdiccion));
                    if (dr == DialogResult.OK)
                    {
                        jurisdiccionesImportador.Add(new JurisdiccionIngresosBrutosImportador { CodigoJurisdiccion = codigo, Porcentaje = porcentaje, Exento = exento });
                        ActualizarLabelSumatoria();
                    }
                }
                else MessageBox.Show("No se pueden agregar jurisdicciones con este tipo de condicion", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning true marks the key as handled, so it does not reach the focused
                // control.
                return true;
            }
            if (keyData == Keys.F6)
            {
                if(dataGridView1.SelectedRows.Count == 0) MessageBox.Show("Seleccione una jurisdiccion para modificarla", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else {
                    var jurisdiccionImportador = (JurisdiccionIngresosBrutosImportador)dataGridView1.SelectedRows[0].DataBoundItem;
                    var (dr, codigo, porcentaje, exento) = JurisdiccionIngresosBrutosForm.MostrarModificar(jurisdiccionImportador, jurisdiccionesImportador.Select(j => j.CodigoJurisdiccion));
                    if (dr == DialogResult.OK)
                    {
                        // Puts a new object in the selected entry's place rather than changing the
                        // bound instance.
                        jurisdiccionesImportador.Replace(jurisdiccionImportador, new JurisdiccionIngresosBrutosImportador { CodigoJurisdiccion = codigo, Porcentaje = porcentaje, Exento = exento });
                        ActualizarLabelSumatoria();
                    }
                }
                return true;
            }
            // Delete is skipped while the number box has focus, so the key still deletes text
            // there.
            if (keyData == Keys.Delete && !txtNumeroInscripcion.Focused)
            {
                if (dataGridView1.SelectedRows.Count == 0) MessageBox.Show("Seleccione una jurisdiccion para eliminarla", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    jurisdiccionesImportador.Remove((JurisdiccionIngresosBrutosImportador)dataGridView1.SelectedRows[0].DataBoundItem);
                    ActualizarLabelSumatoria();
                } 
                return true;
            }
            if (keyData == Keys.F11)
            {
                // F11 reuses the Guardar handler, so both close the dialog with OK.
                btnGuardar_Click(this, EventArgs.Empty);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cboCondicion_SelectedIndexChanged(object sender, EventArgs e)
        {
            var condicionSeleccionada = (CondicionIngresosBrutos)cboCondicion.SelectedValue;
            // A prompt appears only when entries exist and the condition moves away from
            // ContribuyenteLocal; every other change is just recorded.
            if (jurisdiccionesImportador?.Any() == true && ultimaCondicionSeleccionada == CondicionIngresosBrutos.ContribuyenteLocal && condicionSeleccionada != CondicionIngresosBrutos.ContribuyenteLocal)
            {
                if (MessageBox.Show("Al cambiar la condicion se eliminaran las jurisdicciones ingresadas. ¿Está seguro que desea cambiar la condicion?", "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    ultimaCondicionSeleccionada = condicionSeleccionada;
                    jurisdiccionesImportador?.Clear();
                    ActualizarLabelSumatoria();
                }
                else
                {
                    // The handler is detached while the old value is restored, so the reset does
                    // not re-enter this method and prompt again.
                    cboCondicion.SelectedIndexChanged -= cboCondicion_SelectedIndexChanged;
                    cboCondicion.SelectedValue = ultimaCondicionSeleccionada;
                    cboCondicion.SelectedIndexChanged += cboCondicion_SelectedIndexChanged;
                }
            }
            else ultimaCondicionSeleccionada = condicionSeleccionada;
        }

        private async void IngresosBrutosImportadorForm_Load(object sender, EventArgs e)
        {
            jurisdicciones = await this.EjecutarConProgressDialog("Cargando jurisdicciones...", Program.GetMongoDA().BuscarDatosGenericos<JurisdiccionIngresosBrutos>());
            // Binding happens after the catalogue is loaded, so no row is formatted while
            // jurisdicciones is still null.
            dataGridView1.DataSource = jurisdiccionesImportador;
            ActualizarLabelSumatoria();
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == ColExento.Name)
            {
                // Exento is bound as a bool and is displayed as "Sí" or "No".
                var exento = (bool)e.Value;
                e.Value = exento ? "Sí" : "No";
                e.FormattingApplied = true;
            }
            // This column has no DataPropertyName, so its text comes from looking up the row's
            // code in the catalogue; a code with no match leaves the cell empty.
            if (dataGridView1.Columns[e.ColumnIndex].Name == ColJurisdiccion.Name)
            {
                var jurisdiccionImportador = (JurisdiccionIngresosBrutosImportador)dataGridView1.Rows[e.RowIndex].DataBoundItem;
                var jurisdiccion = jurisdicciones.FirstOrDefault(j => j.Codigo == jurisdiccionImportador.CodigoJurisdiccion);
                e.Value = jurisdiccion?.Descripcion;
                e.FormattingApplied = true;
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, and an OK result makes Mostrar read the
            // values back from the controls.
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
