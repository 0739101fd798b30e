/*
 * Wraps a docked date editor into a nullable date picker with an on/off state. Checked is stored
 * in the editor's Tag: true unlocks editing and fills in the current time when empty, false makes
 * the editor read-only and clears it. The editor's second button toggles Checked and swaps its
 * icon between Delete and Glyph; Space also toggles, and Enter moves focus. ValueChanged fires
 * both on Checked changes and on every edit value change, so one toggle can raise it twice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Privenex.Zaltano4
{
    public class CustomDateTimePicker : UserControl
    {
        public CustomDateTimePicker()
            : base()
        {
            InitializeComponent();
            // These setters all write to dateEdit1, so InitializeComponent must come first.
            // ShowCheckBox false then forces Checked back to true, so a new picker starts enabled
            // showing the current date and time.
            this.Checked = false;
            this.Format = DateTimePickerFormat.Long;
            this.ShowCheckBox = false;
            this.dateEdit1.Enabled = Enabled;
        }
        private DateEdit dateEdit1;

        public DateTime? Value
        {
            get
            {
                return (DateTime?)dateEdit1.EditValue;
            }
            set
            {
                // Checked is set first, so a non-null date unlocks the editor before the value is
                // stored, while null clears and locks it.
                Checked = value.HasValue;
                dateEdit1.EditValue = value;
            }
        }
        private bool _showCheckbox;
        public bool ShowCheckBox
        {
            get
            {
                return _showCheckbox;
            }
            set
            {
                _showCheckbox = value;
                // With the toggle button hidden there is no way to check the picker, so it is
                // forced on to keep the field editable.
                if (!_showCheckbox) Checked = true;
                dateEdit1.Properties.Buttons[1].Visible = value;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            dateEdit1.Enabled = Enabled;
        }

        public bool Checked
        {
            get
            {
                return (bool)dateEdit1.Tag;
            }
            set
            {
                // The event fires before Tag and the editor are updated, so handlers still read
                // the old state; Equals is used because Tag holds an object.
                if (!Equals(dateEdit1.Tag, value)) ValueChanged?.Invoke(this, EventArgs.Empty);
                dateEdit1.Tag = value;
                if (value == true)
                {
                    dateEdit1.Properties.Buttons[1].Kind = ButtonPredefines.Delete;
                    dateEdit1.Properties.ReadOnly = false;
                    // Writing EditValue here also raises EditValueChanged, giving a second
                    // ValueChanged.
                    if (dateEdit1.EditValue == null) dateEdit1.EditValue = DateTime.Now;
                }
                else
                {
                    dateEdit1.Properties.Buttons[1].Kind = ButtonPredefines.Glyph;
                    dateEdit1.Properties.ReadOnly = true;
                    dateEdit1.EditValue = null;
                }
            }
        }

        public DateTimePickerFormat Format
        {
            get
            {
                // Only the three standard masks map back to a format; any other mask reads as
                // Custom, and assigning Custom throws NotSupportedException.
                switch (dateEdit1.Properties.EditMask)
                {
                    case "d":
                        return DateTimePickerFormat.Short;
                    case "D":
                        return DateTimePickerFormat.Long;
                    case "t":
                        return DateTimePickerFormat.Time;
                }
                return DateTimePickerFormat.Custom;
            }
            set
            {
                switch (value)
                {
                    case DateTimePickerFormat.Short:
                        dateEdit1.Properties.EditMask = "d";
                        break;
                    case DateTimePickerFormat.Long:
                        dateEdit1.Properties.EditMask = "D";
                        break;
                    case DateTimePickerFormat.Time:
                        dateEdit1.Properties.EditMask = "t";
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
        public event EventHandler ValueChanged;

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.dateEdit1 = new DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEdit1
            // 
            this.dateEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(0, 0);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Silver;
            this.dateEdit1.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dateEdit1.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dateEdit1.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dateEdit1_Properties_ButtonClick);
            this.dateEdit1.Size = new System.Drawing.Size(293, 20);
            this.dateEdit1.TabIndex = 0;
            this.dateEdit1.Tag = "";
            this.dateEdit1.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.dateEdit1_CloseUp);
            this.dateEdit1.EditValueChanged += new System.EventHandler(this.dateEdit1_EditValueChanged);
            // 
            // CustomDateTimePicker
            // 
            this.Controls.Add(this.dateEdit1);
            this.Name = "CustomDateTimePicker";
            this.Size = new System.Drawing.Size(293, 22);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private void dateEdit1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the second button added in InitializeComponent, the toggle; index 0 opens
            // the drop-down.
            if (e.Button == dateEdit1.Properties.Buttons[1])
            {
                Checked = !Checked;
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Space)
            {
                Checked = !Checked;
                return true;
            }
            else if (keyData == Keys.Return)
            {
                this.FindForm().SelectNextControl(this, true, true, true, true);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dateEdit1_EditValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void dateEdit1_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Escribir la fecha actual si no está especificado.
            if (!Checked && e.CloseMode == PopupCloseMode.Normal)
            {
                Checked = true;
                e.AcceptValue = true;
            }
        }
    }
}
