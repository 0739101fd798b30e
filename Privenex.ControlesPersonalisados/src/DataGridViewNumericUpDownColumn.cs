using System;
using System.Globalization;
using System.Windows.Forms;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Columna de DataGridView cuyas celdas se editan con un NumericUpDown con los límites, el incremento y el formato de
    /// la columna.
    /// </summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn() : base(new DataGridViewNumericUpDownCell())
        {
        }

        public int DecimalPlaces { get; set; }
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 100;
        public decimal Increment { get; set; } = 1;
        public bool Hexadecimal { get; set; }
        public bool ThousandsSeparator { get; set; }

        public override object Clone()
        {
            var columna = (DataGridViewNumericUpDownColumn)base.Clone();
            columna.DecimalPlaces = DecimalPlaces;
            columna.Minimum = Minimum;
            columna.Maximum = Maximum;
            columna.Increment = Increment;
            columna.Hexadecimal = Hexadecimal;
            columna.ThousandsSeparator = ThousandsSeparator;
            return columna;
        }
    }

    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(DataGridViewNumericUpDownEditingControl);

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var control = (DataGridViewNumericUpDownEditingControl)DataGridView.EditingControl;
            var columna = (DataGridViewNumericUpDownColumn)OwningColumn;
            control.DecimalPlaces = columna.DecimalPlaces;
            control.Minimum = columna.Minimum;
            control.Maximum = columna.Maximum;
            control.Increment = columna.Increment;
            control.Hexadecimal = columna.Hexadecimal;
            control.ThousandsSeparator = columna.ThousandsSeparator;
            decimal valor;
            control.Value = decimal.TryParse(Convert.ToString(initialFormattedValue), NumberStyles.Number, CultureInfo.CurrentCulture, out valor)
                ? Math.Min(columna.Maximum, Math.Max(columna.Minimum, valor)) : columna.Minimum;
        }
    }

    public class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;

        public object EditingControlFormattedValue
        {
            get => Value.ToString(CultureInfo.CurrentCulture);
            set => Value = decimal.Parse(Convert.ToString(value), CultureInfo.CurrentCulture);
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => EditingControlFormattedValue;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle estilo)
        {
            Font = estilo.Font;
            ForeColor = estilo.ForeColor;
            BackColor = estilo.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys tecla, bool dataGridViewWantsInputKey)
        {
            switch (tecla & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll) Select(0, Text.Length);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }
}
