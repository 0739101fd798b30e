// Stand-in for DevExpress.XtraEditors (LabelControl, GroupControl, DateEdit, editor buttons and repository items),
// built on the WinForms Label, GroupBox and DateTimePicker.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public enum ImageLocation
    {
        Default,
        MiddleCenter,
        MiddleLeft,
        MiddleRight
    }

    /// <summary>A label whose colours and font come from <see cref="Appearance"/>.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.AplicarA(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Default/Horizontal: the label grows with its text; Vertical: the width stays and the text wraps.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                AjustarAltura();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AjustarAltura();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            AjustarAltura();
        }

        private void AjustarAltura()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var alto = GetPreferredSize(new Size(Width, 0)).Height;
            if (alto > 0 && alto != Height) Height = alto;
        }
    }

    /// <summary>A captioned group of controls.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance.Changed += (s, e) => Appearance.AplicarA(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A date editor: a DateTimePicker (its drop-down is the Combo button) plus one small button for every other
    /// editor button. A null <see cref="EditValue"/> shows an empty box.
    /// </summary>
    public class DateEdit : Panel
    {
        private readonly DateTimePicker picker = new DateTimePicker();
        private readonly FlowLayoutPanel panelBotones = new FlowLayoutPanel();
        private object editValue;
        private bool actualizando;

        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit();
            Properties.PropertiesChanged += (s, e) => ActualizarVista();
            Properties.Buttons.CollectionChanged += (s, e) => ActualizarVista();

            picker.Dock = DockStyle.Fill;
            picker.ValueChanged += (s, e) =>
            {
                if (!actualizando) EditValue = picker.Value;
            };
            picker.CloseUp += (s, e) =>
            {
                var args = new CloseUpEventArgs(picker.Value);
                CloseUp?.Invoke(this, args);
                if (args.AcceptValue && args.Value is DateTime fecha) EditValue = fecha;
            };
            panelBotones.Dock = DockStyle.Right;
            panelBotones.AutoSize = true;
            panelBotones.WrapContents = false;
            panelBotones.Margin = Padding.Empty;
            Controls.Add(picker);
            Controls.Add(panelBotones);
            Height = picker.PreferredHeight;
            ActualizarVista();
        }

        public RepositoryItemDateEdit Properties { get; }

        public event EventHandler EditValueChanged;
        public event CloseUpEventHandler CloseUp;

        /// <summary>The date (boxed DateTime) or null.</summary>
        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ActualizarVista();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ActualizarVista()
        {
            actualizando = true;
            try
            {
                switch (Properties.EditMask)
                {
                    case "d": picker.Format = DateTimePickerFormat.Short; break;
                    case "t": picker.Format = DateTimePickerFormat.Time; break;
                    default: picker.Format = DateTimePickerFormat.Long; break;
                }
                if (editValue is DateTime fecha)
                {
                    if (fecha >= picker.MinDate && fecha <= picker.MaxDate) picker.Value = fecha;
                }
                else
                {
                    // An empty editor shows a blank box.
                    picker.Format = DateTimePickerFormat.Custom;
                    picker.CustomFormat = " ";
                }
                picker.Enabled = Enabled && !Properties.ReadOnly;

                panelBotones.Controls.Clear();
                foreach (EditorButton boton in Properties.Buttons)
                {
                    if (boton.Kind == ButtonPredefines.Combo || !boton.Visible) continue;
                    var b = new Button
                    {
                        Text = boton.TextoBoton(),
                        Width = 22,
                        Height = picker.PreferredHeight,
                        Margin = Padding.Empty,
                        Enabled = boton.Enabled,
                        TabStop = false,
                        Tag = boton
                    };
                    b.Click += (s, e) => Properties.RaiseButtonClick(this, (EditorButton)((Button)s).Tag);
                    panelBotones.Controls.Add(b);
                }
            }
            finally
            {
                actualizando = false;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ActualizarVista();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Combo,
        SpinRight,
        SpinLeft,
        SpinUp,
        SpinDown,
        OK,
        Plus,
        Minus,
        Redo,
        Undo,
        Delete,
        Search,
        Clear
    }

    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }

    public enum PopupCloseMode
    {
        Normal,
        Cancel,
        Immediate,
        CloseUpKey,
        ButtonClick
    }

    /// <summary>A button of a button editor.</summary>
    public class EditorButton
    {
        private ButtonPredefines kind;
        private bool visible = true;

        public EditorButton() : this(ButtonPredefines.Combo)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            XtraEditors.ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            this.kind = kind;
            Caption = caption;
            Enabled = enabled;
            this.visible = visible;
            Tag = tag;
        }

        internal event EventHandler Changed;

        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        public ButtonPredefines Kind { get => kind; set { kind = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }

        internal string TextoBoton()
        {
            if (!string.IsNullOrEmpty(Caption)) return Caption;
            switch (kind)
            {
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Delete:
                case ButtonPredefines.Close:
                case ButtonPredefines.Clear: return "X";
                case ButtonPredefines.Ellipsis: return "...";
                default: return "·";
            }
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        internal event EventHandler CollectionChanged;

        public EditorButton this[int index] => (EditorButton)List[index];

        public int Add(EditorButton button)
        {
            var i = List.Add(button);
            button.Changed += (s, e) => CollectionChanged?.Invoke(this, EventArgs.Empty);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
            return i;
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons) Add(b);
        }
    }

    /// <summary>Items of a combo box editor; the owner is told of every change.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        internal event EventHandler CollectionChanged;

        public object this[int index] => List[index];

        public int Add(object item)
        {
            var i = List.Add(item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
            return i;
        }

        public void AddRange(object[] items)
        {
            foreach (var item in items) List.Add(item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool AcceptValue { get; set; } = true;
        public PopupCloseMode CloseMode { get; set; } = PopupCloseMode.Normal;
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, shared by a standalone editor, a grid column or a bar item.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        /// <summary>Raised when the value in an editor using these settings changes.</summary>
        public event EventHandler EditValueChanged;

        internal event EventHandler PropertiesChanged;

        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { OnPropertiesChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object editor, EditorButton button) => ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button));
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private string editMask = "d";

        public string EditMask { get => editMask; set { editMask = value; OnPropertiesChanged(); } }
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
    }

    /// <summary>A drop-down list of fixed items.</summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    /// <summary>A drop-down bound to a list: shows DisplayMember, its value is ValueMember.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";

        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
    }
}
