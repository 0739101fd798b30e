// Stand-in for DevExpress.XtraBars (BarManager, bars, bar items and dock controls): every Bar becomes a WinForms
// ToolStrip placed in its dock control, buttons become ToolStrip buttons/menu items, sub items drop-down menus and
// edit items combo boxes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, object link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public object Link { get; }
    }

    /// <summary>Keeps the bars and items of a form and builds their ToolStrips when initialisation ends.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private int inicializando;

        public BarManager()
        {
            Bars = new BarCollection(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarCollection Bars { get; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public BarItemCollection Items { get; } = new BarItemCollection();
        public Control Form { get; set; }
        public BarAndDockingController Controller { get; set; }
        public int MaxItemId { get; set; }

        void ISupportInitialize.BeginInit() => inicializando++;

        void ISupportInitialize.EndInit()
        {
            if (--inicializando <= 0)
            {
                inicializando = 0;
                foreach (Bar bar in Bars) bar.Construir();
            }
        }

        internal void BarAgregada(Bar bar)
        {
            bar.Manager = this;
            if (inicializando == 0) bar.Construir();
        }

        /// <summary>The dock control a docked (not standalone) bar goes into.</summary>
        internal Control ContenedorPara(BarDockStyle estilo)
        {
            DockStyle dock;
            switch (estilo)
            {
                case BarDockStyle.Bottom: dock = DockStyle.Bottom; break;
                case BarDockStyle.Left: dock = DockStyle.Left; break;
                case BarDockStyle.Right: dock = DockStyle.Right; break;
                default: dock = DockStyle.Top; break;
            }
            return DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == dock) ?? Form;
        }
    }

    public class BarCollection : CollectionBase
    {
        private readonly BarManager manager;

        internal BarCollection(BarManager manager)
        {
            this.manager = manager;
        }

        public Bar this[int index] => (Bar)List[index];

        public int Add(Bar bar)
        {
            var i = List.Add(bar);
            manager.BarAgregada(bar);
            return i;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (var b in bars) Add(b);
        }
    }

    public class BarItemCollection : CollectionBase
    {
        public BarItem this[int index] => (BarItem)List[index];

        public int Add(BarItem item) => List.Add(item);

        public void AddRange(BarItem[] items)
        {
            foreach (var i in items) List.Add(i);
        }
    }

    public class LinksInfo : CollectionBase
    {
        public LinkPersistInfo this[int index] => (LinkPersistInfo)List[index];

        public int Add(LinkPersistInfo link) => List.Add(link);

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (var l in links) List.Add(l);
        }
    }

    /// <summary>A link from a bar or sub menu to an item.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar; shown as a ToolStrip.</summary>
    public class Bar
    {
        private ToolStrip toolStrip;

        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public Point FloatLocation { get; set; }
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int BarItemHorzIndent { get; set; }

        internal BarManager Manager { get; set; }

        /// <summary>Creates (again) the ToolStrip with the bar's links and puts it in its dock control.</summary>
        internal void Construir()
        {
            Control contenedor = DockStyle == BarDockStyle.Standalone && StandaloneBarDockControl != null
                ? StandaloneBarDockControl
                : Manager?.ContenedorPara(DockStyle);
            if (contenedor == null) return;

            if (toolStrip != null)
            {
                toolStrip.Parent?.Controls.Remove(toolStrip);
                toolStrip.Dispose();
            }
            toolStrip = new ToolStrip
            {
                GripStyle = ToolStripGripStyle.Hidden,
                Stretch = OptionsBar.UseWholeRow,
                CanOverflow = true,
                Text = Text,
                Dock = contenedor is BarDockControl d && d.Dock != System.Windows.Forms.DockStyle.None && !(d is StandaloneBarDockControl)
                    ? d.Dock : System.Windows.Forms.DockStyle.Fill
            };
            if (Appearance.Options.UseFont && Appearance.Font != null) toolStrip.Font = Appearance.Font;
            foreach (LinkPersistInfo link in LinksPersistInfo)
            {
                var item = link.Item.CrearItemBarra();
                if (BarItemHorzIndent > 0) item.Padding = new Padding(BarItemHorzIndent / 2, item.Padding.Top, BarItemHorzIndent / 2, item.Padding.Bottom);
                toolStrip.Items.Add(item);
            }
            contenedor.Controls.Add(toolStrip);
            if (contenedor is BarDockControl dock && !(dock is StandaloneBarDockControl))
            {
                if (dock.Dock == System.Windows.Forms.DockStyle.Top || dock.Dock == System.Windows.Forms.DockStyle.Bottom)
                    dock.Height = toolStrip.Height;
                else
                    dock.Width = toolStrip.Width;
            }
        }
    }

    /// <summary>An item of a bar; every link to it gets its own ToolStrip item, kept in step with Caption and Enabled.</summary>
    public abstract class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        protected readonly List<ToolStripItem> creados = new List<ToolStripItem>();

        public string Caption { get => caption; set { caption = value ?? ""; foreach (var i in creados) i.Text = caption; } }
        public bool Enabled { get => enabled; set { enabled = value; foreach (var i in creados) i.Enabled = value; } }
        public int Id { get; set; }
        public string Name { get; set; }
        public BorderStyles Border { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick, as a click on the item does.</summary>
        public void PerformClick() => OnClick();

        protected void OnClick()
        {
            if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));
        }

        /// <summary>The item as shown directly on a bar.</summary>
        internal virtual ToolStripItem CrearItemBarra() => Registrar(new ToolStripButton());

        /// <summary>The item as shown inside a drop-down menu.</summary>
        internal virtual ToolStripItem CrearItemMenu() => Registrar(new ToolStripMenuItem());

        protected ToolStripItem Registrar(ToolStripItem item)
        {
            item.Text = caption;
            item.Name = Name;
            item.Enabled = enabled;
            if (Appearance.Options.UseFont && Appearance.Font != null) item.Font = Appearance.Font;
            if (Appearance.Options.UseForeColor) item.ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor) item.BackColor = Appearance.BackColor;
            if (!(this is BarSubItem)) item.Click += (s, e) => OnClick();
            creados.Add(item);
            item.Disposed += (s, e) => creados.Remove((ToolStripItem)s);
            return item;
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A sub menu: a drop-down button on a bar, a menu item with children inside a menu.</summary>
    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripItem CrearItemBarra()
        {
            var boton = new ToolStripDropDownButton();
            AgregarHijos(boton);
            return Registrar(boton);
        }

        internal override ToolStripItem CrearItemMenu()
        {
            var item = new ToolStripMenuItem();
            AgregarHijos(item);
            return Registrar(item);
        }

        private void AgregarHijos(ToolStripDropDownItem padre)
        {
            foreach (LinkPersistInfo link in LinksPersistInfo)
                padre.DropDownItems.Add(link.Item.CrearItemMenu());
        }
    }

    /// <summary>An item holding an editor (combo box or look-up) with a value.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private RepositoryItem edit;
        private bool sincronizando;
        private readonly List<ComboBox> combos = new List<ComboBox>();

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit
        {
            get => edit;
            set
            {
                edit = value;
                if (edit is RepositoryItemComboBox rc) rc.Items.CollectionChanged += (s, e) => CargarCombos();
                if (edit != null) edit.PropertiesChanged += (s, e) => CargarCombos();
                CargarCombos();
            }
        }

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                MostrarValor();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                edit?.RaiseEditValueChanged(this);
            }
        }

        internal override ToolStripItem CrearItemBarra()
        {
            var host = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false, Width = 100 };
            var combo = host.ComboBox;
            combos.Add(combo);
            CargarCombo(combo);
            combo.SelectionChangeCommitted += (s, e) => TomarValor((ComboBox)s);
            return Registrar(host);
        }

        internal override ToolStripItem CrearItemMenu() => CrearItemBarra();

        private void TomarValor(ComboBox combo)
        {
            if (sincronizando) return;
            if (edit is RepositoryItemLookUpEdit look && !string.IsNullOrEmpty(look.ValueMember))
                EditValue = combo.SelectedValue;
            else
                EditValue = combo.SelectedItem;
        }

        private void CargarCombos()
        {
            foreach (var c in combos) CargarCombo(c);
        }

        private void CargarCombo(ComboBox combo)
        {
            sincronizando = true;
            try
            {
                combo.DataSource = null;
                combo.Items.Clear();
                if (edit is RepositoryItemLookUpEdit look && look.DataSource != null)
                {
                    combo.DisplayMember = look.DisplayMember;
                    combo.ValueMember = look.ValueMember;
                    combo.DataSource = look.DataSource;
                }
                else if (edit is RepositoryItemComboBox rc)
                {
                    foreach (var item in rc.Items) combo.Items.Add(item);
                }
            }
            finally
            {
                sincronizando = false;
            }
            MostrarValor();
        }

        private void MostrarValor()
        {
            sincronizando = true;
            try
            {
                foreach (var combo in combos)
                {
                    if (combo.DataSource != null && !string.IsNullOrEmpty(combo.ValueMember))
                    {
                        if (editValue == null) combo.SelectedIndex = -1;
                        else combo.SelectedValue = editValue;
                    }
                    else
                    {
                        combo.SelectedIndex = editValue == null ? -1 : combo.Items.IndexOf(editValue);
                    }
                }
            }
            finally
            {
                sincronizando = false;
            }
        }
    }

    /// <summary>A strip along a side of the form that docked bars go into.</summary>
    public class BarDockControl : Panel
    {
    }

    /// <summary>A dock control placed anywhere on the form, holding standalone bars.</summary>
    public class StandaloneBarDockControl : BarDockControl
    {
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController()
        {
        }

        public BarAndDockingController(IContainer container)
        {
            container?.Add(this);
        }

        public string PaintStyleName { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
