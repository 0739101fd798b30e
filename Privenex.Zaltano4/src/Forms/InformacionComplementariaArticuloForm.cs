/*
 * A modal dialog edits a complementary-information code, its value and a list of subregime codes.
 * Each mode has its own private constructor, and the static MostrarCrear or MostrarModificar
 * builds the form, shows it and reads the controls back. The subregime list is a BindingList bound
 * to the grid, so the add, modify and delete buttons change the list and the grid shows the change
 * at once. btnIngresar_Click sets DialogResult to OK only after its checks pass. On OK the caller
 * gets trimmed texts and the non-blank, trimmed subregime values; on any other result the values
 * are null.
 */
using Privenex.Zaltano4.Entidades;
using Privenex.Util.Ale;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Holds a Subitem and a flag, both fixed when the object is built.
    /// </summary>
    public class SubitemGuardadoEventArgs : EventArgs
    {
        public bool Nuevo { get; }
        public Subitem Subitem { get; }

        public SubitemGuardadoEventArgs(bool Nuevo, Subitem Subitem)
        {
            this.Nuevo = Nuevo;
            this.Subitem = Subitem;
        }
    }

    public partial class InformacionComplementariaArticuloForm : BaseForm
    {
        /// <summary>
        /// The grid's DataSource and the only store of subregimes; every button handler edits this
        /// list rather than the grid rows.
        /// </summary>
        private BindingList<SubregimenInfComp> subregimenes;
        /// <summary>
        /// Set only by the create constructor. In modify mode it stays null, so the "already
        /// exists" check in btnIngresar_Click is skipped through the ?. and == true test.
        /// </summary>
        private IEnumerable<string> infCompExistentes;

        /// <summary>
        /// Create mode: the code box stays editable and the list starts empty.
        /// </summary>
        private InformacionComplementariaArticuloForm(IEnumerable<string> infCompExistentes)
        {
            InitializeComponent();
            Text = "Crear informacion complementaria de articulo";
            titulo1.TextoTitulo = Text;
            this.infCompExistentes = infCompExistentes;
            subregimenes = new BindingList<SubregimenInfComp>();
            gridSubregimenes.DataSource = subregimenes;
        }

        /// <summary>
        /// Modify mode: the code is shown but disabled, and MostrarModificar does not return it.
        /// </summary>
        private InformacionComplementariaArticuloForm(string codigo, string valor, IEnumerable<string> subregimenes)
        {
            InitializeComponent();
            Text = "Modificar informacion complementaria de articulo";
            titulo1.TextoTitulo = Text;

            txtCodigo.Text = codigo;
            txtCodigo.Enabled = false;
            txtValor.Text = valor;

            // A null list is treated as no subregimes, so the grid always has a list to bind to.
            if (subregimenes == null)
            {
                this.subregimenes = new BindingList<SubregimenInfComp>();
            }
            else
            {
                // Each string is wrapped so the grid column, whose DataPropertyName is "Valor",
                // can display it.
                this.subregimenes = new BindingList<SubregimenInfComp>(subregimenes.Select(s => new SubregimenInfComp { Valor = s }).ToList());
            }

            gridSubregimenes.DataSource = this.subregimenes;
        }

        public static (DialogResult result, string codigo, string valor, IEnumerable<string> subregimenes) MostrarCrear(IEnumerable<string> infCompExistentes)
        {
            using (var f = new InformacionComplementariaArticuloForm(infCompExistentes))
            {
                var result = f.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The subregimes are a deferred LINQ query, so it runs when the caller
                    // enumerates it. Blank entries are dropped and the rest are trimmed: [" A ",
                    // "", "B"] becomes ["A", "B"].
                    return (result: result,
                            codigo: f.txtCodigo.Text?.Trim(),
                            valor: f.txtValor.Text?.Trim(),
                            subregimenes: f.subregimenes.Where(s => !string.IsNullOrWhiteSpace(s.Valor)).Select(s => s.Valor.Trim()));
                }
                else
                {
                    return (result: result, null, null, null);
                }
            }
        }

        public static (DialogResult result, string valor, IEnumerable<string> subregimenes) MostrarModificar(string codigo, string valor, IEnumerable<string> subregimenes)
        {
            using (var f = new InformacionComplementariaArticuloForm(codigo, valor, subregimenes))
            {
                var result = f.ShowDialog();
                if (result == DialogResult.OK)
                {
                    return (result: result,
                            valor: f.txtValor.Text?.Trim(),
                            subregimenes: f.subregimenes.Where(s => !string.IsNullOrWhiteSpace(s.Valor)).Select(s => s.Valor.Trim()));
                }
                else
                {
                    return (result: result, null, null);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F6 is handled only while the code box has focus. It returns true whether or not a
            // value was picked, so the key never reaches the base handler.
            if (ActiveControl == txtCodigo)
            {
                if (keyData == Keys.F6)
                {
                    var (resultado, informacionComplementaria) = ListboxDatosGenericos<InformacionComplementaria>.Mostrar();
                    if (resultado == DialogResult.OK)
                    {
                        txtCodigo.Text = informacionComplementaria.Codigo;
                    }
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnIngresar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCodigo.Text))
            {
                MessageBox.Show("Debe ingresar el codigo de la informacion complementaria", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtValor.Text))
            {
                MessageBox.Show("Debe ingresar el valor de la informacion complementaria", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The values are compared after trimming, so "A" and " A " count as the same
            // subregime.
            if (subregimenes.Where(s => !string.IsNullOrWhiteSpace(s.Valor)).AnyDuplicates(s => s.Valor.Trim()))
            {
                MessageBox.Show("Ha ingresado el mismo subregimen dos veces", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Contains uses default string equality, so the match is exact and case-sensitive
            // against the trimmed code.
            if (infCompExistentes?.Contains(txtCodigo.Text.Trim()) == true)
            {
                MessageBox.Show("La informacion complementaria " + txtCodigo.Text.Trim() + " ya existe", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Any failed check above returns early, which leaves the dialog open so the user can
            // correct the input.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Removes blank entries after a cell edit. It loops over a ToList copy because removing
        /// items from the BindingList while enumerating it would throw.
        /// </summary>
        private void gridSubregimenes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (subregimenes != null)
            {
                foreach (var subregimen in subregimenes.ToList())
                {
                    if (string.IsNullOrWhiteSpace(subregimen.Valor))
                    {
                        subregimenes.Remove(subregimen);
                    }
                }
            }
        }

        private void btnAgregarSubregimen_Click(object sender, EventArgs e)
        {
            var (resultado, subregimen) = ListboxDatosGenericos<Subregimen>.Mostrar();
            if (resultado == DialogResult.OK)
            {
                // Picking a code that is already listed is silently ignored, which keeps the list
                // free of duplicates.
                if (!subregimenes.Select(s => s.Valor).Contains(subregimen.Codigo))
                {
                    subregimenes.Add(new SubregimenInfComp { Valor = subregimen.Codigo });
                }
            }
        }

        private void btnModificarSubregimen_Click(object sender, EventArgs e)
        {
            if (gridSubregimenes.SelectedRows.Count > 0)
            {
                var seleccionado = (SubregimenInfComp)gridSubregimenes.SelectedRows[0].DataBoundItem;
                var (resultado, subregimen) = ListboxDatosGenericos<Subregimen>.Mostrar();
                if (resultado == DialogResult.OK)
                {
                    // If the picked code is already in the list, including the selected row's own
                    // code, nothing changes.
                    if (!subregimenes.Select(s => s.Valor).Contains(subregimen.Codigo))
                    {
                        subregimenes.Replace(seleccionado, new SubregimenInfComp { Valor = subregimen.Codigo });
                    }
                }
            }
            else
            {
                MessageBox.Show("Debe seleccionar un subregimen para modificarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnEliminarSubregimen_Click(object sender, EventArgs e)
        {
            if (gridSubregimenes.SelectedRows.Count > 0)
            {
                // Only the first selected row is removed; the grid uses full-row selection.
                var subregimen = (SubregimenInfComp)gridSubregimenes.SelectedRows[0].DataBoundItem;
                subregimenes.Remove(subregimen);
            }
            else
            {
                MessageBox.Show("Debe seleccionar un subregimen para eliminarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private class SubregimenInfComp : INotifyPropertyChanged
        {
            private string _valor;
            /// <summary>
            /// The event fires only on a real change, so the BindingList passes item edits on to
            /// the grid without redundant notifications.
            /// </summary>
            public string Valor { get => _valor; set { if (_valor != value) { _valor = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Valor))); } } }

            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
