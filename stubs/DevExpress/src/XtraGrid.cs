// Stand-in for DevExpress.XtraGrid (GridControl, GridView, GridColumn and the unbound-data / display-text events):
// the GridControl is a WinForms DataGridView whose rows are filled from the bound list through the view's columns.
// Row handles are row positions in the DataGridView (header clicks sort them); each row keeps its list index.
// The find panel is not drawn: ShowFindPanel/HideFindPanel only record whether it is shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    public class ViewRepositoryCollection : CollectionBase
    {
        public BaseView this[int index] => (BaseView)List[index];

        public int Add(BaseView view) => List.Add(view);

        public void AddRange(BaseView[] views)
        {
            foreach (var v in views) List.Add(v);
        }
    }

    /// <summary>The grid control: a DataGridView showing the list in <see cref="DataSource"/> through <see cref="MainView"/>.</summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        private object dataSource;
        private BaseView mainView;
        private IBindingList listaNotificable;
        internal int Inicializando;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersVisible = false;
            BackgroundColor = SystemColors.Window;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
        }

        /// <summary>The bound data: a list, a list source (DataTable) or any sequence.</summary>
        public new object DataSource
        {
            get => dataSource;
            set
            {
                if (listaNotificable != null) listaNotificable.ListChanged -= Lista_ListChanged;
                dataSource = value;
                Lista = ObtenerLista(value);
                listaNotificable = Lista as IBindingList;
                if (listaNotificable != null) listaNotificable.ListChanged += Lista_ListChanged;
                (mainView as ColumnView)?.DatosCambiados();
            }
        }

        internal IList Lista { get; private set; }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                (mainView as ColumnView)?.Reconstruir();
            }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        private static IList ObtenerLista(object origen)
        {
            if (origen == null) return null;
            if (origen is IListSource ls) return ls.GetList();
            if (origen is IList l) return l;
            if (origen is IEnumerable e) return e.Cast<object>().ToList();
            return new List<object> { origen };
        }

        private void Lista_ListChanged(object sender, ListChangedEventArgs e) => (mainView as ColumnView)?.ListaCambiada(e);

        void ISupportInitialize.BeginInit() => Inicializando++;

        void ISupportInitialize.EndInit()
        {
            if (--Inicializando <= 0)
            {
                Inicializando = 0;
                (mainView as ColumnView)?.Reconstruir();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            mainView?.RaiseKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Space && CurrentCell != null)
                e.Handled = (mainView as ColumnView)?.AlternarCasilla(CurrentCell.RowIndex, CurrentCell.ColumnIndex) == true;
            if (!e.Handled) base.OnKeyDown(e);
        }

        /// <summary>Enter reaches KeyDown (as in the grid it stands in for) instead of moving to the next row.</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter && !IsCurrentCellInEditMode)
            {
                var e = new KeyEventArgs(keyData);
                OnKeyDown(e);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !IsCurrentCellInEditMode) return true;
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            mainView?.RaiseDoubleClick(e);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            (mainView as ColumnView)?.CeldaEditada(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>A click on a check box cell of an editable column ticks or unticks it at once.</summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            (mainView as ColumnView)?.AlternarCasilla(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
        {
            base.OnCurrentCellDirtyStateChanged(e);
            if (IsCurrentCellDirty && CurrentCell?.OwningColumn?.Tag is GridColumn columna)
                columna.RealColumnEdit.RaiseEditValueChanged(this);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private bool allowEdit = true;

        internal event EventHandler Changed;

        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>A column of a view: bound to a field of the rows, or unbound (values from CustomUnboundColumnData).</summary>
    public class GridColumn
    {
        private string caption = "", fieldName = "";
        private int visibleIndex = -1;
        private UnboundColumnType unboundType = UnboundColumnType.Bound;
        private RepositoryItem editorPorDefecto;

        public GridColumn()
        {
            OptionsColumn.Changed += (s, e) => Cambio();
        }

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public ColumnView View { get; internal set; }

        public string Caption { get => caption; set { caption = value ?? ""; Cambio(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Cambio(); } }
        public UnboundColumnType UnboundType { get => unboundType; set { unboundType = value; editorPorDefecto = null; Cambio(); } }

        /// <summary>Shown columns have a non-negative VisibleIndex.</summary>
        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View?.VisibleColumns.Count ?? 0) : -1;
                Cambio();
            }
        }

        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value < 0 ? -1 : value; Cambio(); } }

        /// <summary>The editor of the cells: a check box for boolean columns, a text box otherwise.</summary>
        public RepositoryItem RealColumnEdit =>
            editorPorDefecto ?? (editorPorDefecto = EsBooleana ? (RepositoryItem)new RepositoryItemCheckEdit() : new RepositoryItemTextEdit());

        internal bool EsBooleana
        {
            get
            {
                if (unboundType != UnboundColumnType.Bound) return unboundType == UnboundColumnType.Boolean;
                var tipo = View?.TipoCampo(fieldName);
                return tipo == typeof(bool) || tipo == typeof(bool?);
            }
        }

        internal string Encabezado => string.IsNullOrEmpty(caption) ? fieldName : caption;

        private void Cambio() => View?.Reconstruir();
    }

    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        internal GridColumnReadOnlyCollection(IList<GridColumn> columnas) : base(columnas)
        {
        }
    }

    public class GridColumnCollection : CollectionBase
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[int index] => (GridColumn)List[index];

        public void Add(GridColumn column) => List.Add(column);

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns) List.Add(c);
        }

        public void Insert(int index, GridColumn column) => List.Insert(index, column);

        /// <summary>Adds a shown column bound to <paramref name="fieldName"/>.</summary>
        public GridColumn AddVisible(string fieldName, string caption)
        {
            var columna = new GridColumn { FieldName = fieldName, Caption = caption };
            Add(columna);
            columna.Visible = true;
            return columna;
        }

        public GridColumn ColumnByFieldName(string fieldName) =>
            InnerList.Cast<GridColumn>().FirstOrDefault(c => c.FieldName == fieldName);

        internal IEnumerable<GridColumn> Todas => InnerList.Cast<GridColumn>();

        protected override void OnInsertComplete(int index, object value)
        {
            ((GridColumn)value).View = view;
            view.Reconstruir();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((GridColumn)value).View = null;
            view.Reconstruir();
        }

        protected override void OnClearComplete() => view.Reconstruir();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>A view of a grid control.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public event KeyEventHandler KeyDown;
        public event EventHandler DoubleClick;

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                gridControl = value;
                if (value != null && value.MainView != this) value.MainView = this;
            }
        }

        public abstract void RefreshData();
        public abstract void CloseEditor();

        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { (this as ColumnView)?.Reconstruir(); }
    }

    public class ColumnViewOptionsBehavior
    {
        private bool editable = true;

        internal event EventHandler Changed;

        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
    }

    /// <summary>A view made of columns: fills the DataGridView's columns and rows and answers row-handle queries.</summary>
    public abstract class ColumnView : BaseView
    {
        private int foco = GridControl.InvalidRowHandle;
        private bool llenando;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.Changed += (s, e) => Reconstruir();
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public bool FindPanelVisible { get; private set; }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public GridColumnReadOnlyCollection VisibleColumns
        {
            get
            {
                var todas = Columns.Todas.ToList();
                return new GridColumnReadOnlyCollection(todas.Where(c => c.Visible)
                    .OrderBy(c => c.VisibleIndex).ThenBy(c => todas.IndexOf(c)).ToList());
            }
        }

        private DataGridView Grilla => GridControl;
        private IList Lista => GridControl?.Lista;

        public int RowCount => Grilla?.Rows.Count ?? 0;
        public int DataRowCount => RowCount;
        public int SelectedRowsCount => FocusedRowHandle >= 0 ? 1 : 0;

        /// <summary>The row with the focus; <see cref="GridControl.InvalidRowHandle"/> when there is none.</summary>
        public int FocusedRowHandle
        {
            get
            {
                if (Grilla?.CurrentCell != null) foco = Grilla.CurrentCell.RowIndex;
                return foco >= 0 && foco < RowCount ? foco : GridControl.InvalidRowHandle;
            }
            set
            {
                if (RowCount == 0) { foco = GridControl.InvalidRowHandle; return; }
                foco = Math.Max(0, Math.Min(value, RowCount - 1));
                PonerCeldaActual(foco);
            }
        }

        /// <summary>The list item shown in the row, or null.</summary>
        public object GetRow(int rowHandle)
        {
            var indice = IndiceEnLista(rowHandle);
            return indice >= 0 ? Lista[indice] : null;
        }

        /// <summary>The row showing the list item at <paramref name="listSourceRowIndex"/>.</summary>
        public int GetRowHandle(int listSourceRowIndex)
        {
            if (Grilla == null) return GridControl.InvalidRowHandle;
            foreach (DataGridViewRow fila in Grilla.Rows)
                if (fila.Tag is int i && i == listSourceRowIndex) return fila.Index;
            return GridControl.InvalidRowHandle;
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            var columna = Columns.ColumnByFieldName(fieldName);
            if (columna != null) return GetFocusedRowCellValue(columna);
            var fila = GetRow(FocusedRowHandle);
            return fila == null ? null : ValorCampo(fila, fieldName);
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            var indice = IndiceEnLista(FocusedRowHandle);
            return indice >= 0 ? ValorCelda(column, indice) : null;
        }

        public void SelectRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount) return;
            Grilla.Rows[rowHandle].Selected = true;
            if (!Grilla.MultiSelect) FocusedRowHandle = rowHandle;
        }

        public void ClearSelection() => Grilla?.ClearSelection();

        /// <summary>Reads the rows again from the list (values, unbound data and display texts).</summary>
        public override void RefreshData() => LlenarFilas(FocusedRowHandle);

        public override void CloseEditor()
        {
            if (Grilla != null && Grilla.IsCurrentCellInEditMode) Grilla.EndEdit();
        }

        /// <summary>Sends the value being edited to the row.</summary>
        public void PostEditor()
        {
            if (Grilla != null && Grilla.IsCurrentCellDirty) Grilla.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        public void UpdateCurrentRow()
        {
            PostEditor();
            Grilla?.EndEdit();
        }

        /// <summary>Back to the list's own order.</summary>
        public void ClearSorting()
        {
            if (Grilla?.SortedColumn != null) LlenarFilas(FocusedRowHandle);
        }

        public void ShowFindPanel() => FindPanelVisible = true;
        public void HideFindPanel() => FindPanelVisible = OptionsFind.AlwaysVisible;

        internal void DatosCambiados()
        {
            if (GridControl == null) return;
            if (!Columns.Todas.Any()) PoblarColumnas();
            Reconstruir(0);
        }

        internal void ListaCambiada(ListChangedEventArgs e)
        {
            if (llenando || Grilla == null) return;
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                var h = GetRowHandle(e.NewIndex);
                if (h >= 0) { LlenarCeldas(Grilla.Rows[h]); return; }
            }
            LlenarFilas(FocusedRowHandle);
            // The grid it stands in for asks for unbound values when it shows them: they are read again once the code that
            // changed the list goes on, since it may reset them right after (a selection array sized to the new list).
            if (Grilla.IsHandleCreated)
                Grilla.BeginInvoke(new Action(() => { foreach (DataGridViewRow fila in Grilla.Rows) LlenarCeldas(fila); }));
        }

        /// <summary>Without columns of its own, the view shows every property of the rows (or the rows themselves).</summary>
        private void PoblarColumnas()
        {
            if (Lista == null) return;
            var tipo = ListBindingHelper.GetListItemType(Lista);
            if (EsSimple(tipo))
            {
                Columns.AddVisible("Column", "Column");
                return;
            }
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(Lista))
                if (pd.IsBrowsable) Columns.AddVisible(pd.Name, pd.DisplayName);
        }

        private static bool EsSimple(Type tipo) =>
            tipo != null && (tipo.IsPrimitive || tipo.IsEnum || tipo == typeof(string) || tipo == typeof(decimal) || tipo == typeof(DateTime));

        internal Type TipoCampo(string campo)
        {
            if (Lista == null || string.IsNullOrEmpty(campo)) return null;
            var tipo = ListBindingHelper.GetListItemType(Lista);
            foreach (var parte in campo.Split('.'))
            {
                var pd = TypeDescriptor.GetProperties(tipo ?? typeof(object)).Find(parte, false);
                if (pd == null) return null;
                tipo = pd.PropertyType;
            }
            return tipo;
        }

        private static object ValorCampo(object fila, string campo)
        {
            if (campo == "Column" && EsSimple(fila?.GetType())) return fila;
            object valor = fila;
            foreach (var parte in campo.Split('.'))
            {
                if (valor == null) return null;
                var pd = TypeDescriptor.GetProperties(valor).Find(parte, false);
                if (pd == null) return null;
                valor = pd.GetValue(valor);
            }
            return valor;
        }

        private object ValorCelda(GridColumn columna, int indice)
        {
            var fila = Lista[indice];
            if (columna.UnboundType == UnboundColumnType.Bound) return ValorCampo(fila, columna.FieldName);
            var e = new CustomColumnDataEventArgs(columna, indice, fila, null, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        private string TextoMostrado(GridColumn columna, int indice, object valor)
        {
            string texto;
            if (valor == null) texto = "";
            else if (valor is DateTime fecha) texto = fecha.TimeOfDay == TimeSpan.Zero ? fecha.ToShortDateString() : fecha.ToString("g");
            else if (valor is IFormattable f) texto = f.ToString(null, CultureInfo.CurrentCulture);
            else texto = valor.ToString();
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(columna, indice, valor, texto);
                CustomColumnDisplayText(this, e);
                texto = e.DisplayText;
            }
            return texto;
        }

        private int IndiceEnLista(int rowHandle)
        {
            if (Lista == null || rowHandle < 0 || rowHandle >= RowCount) return -1;
            return Grilla.Rows[rowHandle].Tag is int i && i < Lista.Count ? i : -1;
        }

        internal void Reconstruir() => Reconstruir(FocusedRowHandle);

        /// <summary>Makes the DataGridView's columns from the shown columns, then fills the rows.</summary>
        private void Reconstruir(int focoPreferido)
        {
            if (Grilla == null || GridControl.Inicializando > 0 || llenando) return;
            llenando = true;
            try
            {
                Grilla.Rows.Clear();
                Grilla.Columns.Clear();
                foreach (var columna in VisibleColumns)
                {
                    DataGridViewColumn col = columna.EsBooleana ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    col.HeaderText = columna.Encabezado;
                    col.Name = string.IsNullOrEmpty(columna.Name) ? columna.FieldName : columna.Name;
                    col.Tag = columna;
                    // Check boxes are ticked by the view itself (AlternarCasilla), not by the DataGridView's editor.
                    col.ReadOnly = columna.EsBooleana || !OptionsBehavior.Editable || !columna.OptionsColumn.AllowEdit;
                    col.SortMode = columna.EsBooleana ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                    Grilla.Columns.Add(col);
                }
                AplicarOpciones(GridControl);
            }
            finally
            {
                llenando = false;
            }
            LlenarFilas(focoPreferido);
        }

        protected virtual void AplicarOpciones(GridControl grilla)
        {
        }

        private void LlenarFilas(int focoPreferido)
        {
            if (Grilla == null || GridControl.Inicializando > 0 || llenando) return;
            llenando = true;
            try
            {
                Grilla.Rows.Clear();
                if (Lista != null && Grilla.Columns.Count > 0)
                {
                    var filas = new List<DataGridViewRow>(Lista.Count);
                    for (int i = 0; i < Lista.Count; i++)
                    {
                        var fila = new DataGridViewRow { Tag = i };
                        fila.CreateCells(Grilla);
                        filas.Add(fila);
                    }
                    Grilla.Rows.AddRange(filas.ToArray());
                    foreach (DataGridViewRow fila in Grilla.Rows) LlenarCeldas(fila);
                }
            }
            finally
            {
                llenando = false;
            }
            foco = GridControl.InvalidRowHandle;
            if (RowCount > 0) FocusedRowHandle = focoPreferido < 0 ? 0 : focoPreferido;
        }

        private void LlenarCeldas(DataGridViewRow fila)
        {
            var indice = (int)fila.Tag;
            var antes = llenando;
            llenando = true;
            try
            {
                foreach (DataGridViewCell celda in fila.Cells)
                {
                    var columna = (GridColumn)celda.OwningColumn.Tag;
                    var valor = ValorCelda(columna, indice);
                    celda.Value = celda is DataGridViewCheckBoxCell ? (object)(valor is bool b && b) : TextoMostrado(columna, indice, valor);
                }
            }
            finally
            {
                llenando = antes;
            }
        }

        private void PonerCeldaActual(int rowHandle)
        {
            var celda = Grilla.Rows[rowHandle].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            if (celda == null) return;
            try
            {
                Grilla.CurrentCell = celda;
            }
            catch (InvalidOperationException)
            {
                // The DataGridView refuses to move while it cannot leave the current cell; the focus stays recorded.
            }
        }

        /// <summary>Ticks or unticks a check box cell of an editable column; false when the cell is not one.</summary>
        internal bool AlternarCasilla(int rowHandle, int columnIndex)
        {
            if (Grilla == null || rowHandle < 0 || columnIndex < 0 || rowHandle >= RowCount) return false;
            var celda = Grilla.Rows[rowHandle].Cells[columnIndex];
            var columna = (GridColumn)celda.OwningColumn.Tag;
            if (!(celda is DataGridViewCheckBoxCell) || !OptionsBehavior.Editable || !columna.OptionsColumn.AllowEdit) return false;
            celda.Value = !(celda.Value is bool b && b);
            columna.RealColumnEdit.RaiseEditValueChanged(Grilla);
            return true;
        }

        /// <summary>A value typed or ticked in a cell goes to the row (bound) or to CustomUnboundColumnData (unbound).</summary>
        internal void CeldaEditada(int rowHandle, int columnIndex)
        {
            if (llenando || rowHandle < 0 || columnIndex < 0) return;
            var indice = IndiceEnLista(rowHandle);
            if (indice < 0) return;
            var celda = Grilla.Rows[rowHandle].Cells[columnIndex];
            var columna = (GridColumn)celda.OwningColumn.Tag;
            object valor = celda is DataGridViewCheckBoxCell ? (object)(celda.Value is bool b && b) : celda.Value;
            var fila = Lista[indice];
            if (columna.UnboundType != UnboundColumnType.Bound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(columna, indice, fila, valor, false));
            }
            else
            {
                var pd = TypeDescriptor.GetProperties(fila).Find(columna.FieldName, false);
                if (pd != null && !pd.IsReadOnly)
                {
                    if (valor != null && !pd.PropertyType.IsInstanceOfType(valor))
                        valor = string.IsNullOrEmpty(valor as string) ? null : pd.Converter.ConvertFrom(null, CultureInfo.CurrentCulture, valor);
                    pd.SetValue(fila, valor);
                }
            }
            LlenarCeldas(Grilla.Rows[rowHandle]);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        internal GridViewAppearances(EventHandler cambio)
        {
            foreach (var a in new[] { Empty, EvenRow, OddRow, FocusedRow, GroupPanel, HeaderPanel, Row }) a.Changed += cambio;
        }

        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        private bool columnAutoWidth = true, evenRow, oddRow;

        internal event EventHandler Changed;

        public bool ColumnAutoWidth { get => columnAutoWidth; set { columnAutoWidth = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool EnableAppearanceEvenRow { get => evenRow; set { evenRow = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool EnableAppearanceOddRow { get => oddRow; set { oddRow = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
    }

    /// <summary>The table view: columns side by side, one row per list item, with the appearance applied to the DataGridView.</summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            Appearance = new GridViewAppearances((s, e) => { if (GridControl != null) AplicarOpciones(GridControl); });
            OptionsView.Changed += (s, e) => { if (GridControl != null) AplicarOpciones(GridControl); };
        }

        public GridViewAppearances Appearance { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public string PaintStyleName { get; set; }

        /// <summary>Widens every column to its content.</summary>
        public void BestFitColumns()
        {
            if (GridControl == null || OptionsView.ColumnAutoWidth) return;
            GridControl.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        protected override void AplicarOpciones(GridControl grilla)
        {
            grilla.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            var a = Appearance;
            var cabecera = grilla.ColumnHeadersDefaultCellStyle;
            if (a.HeaderPanel.Options.UseBackColor || a.HeaderPanel.Options.UseForeColor || a.HeaderPanel.Options.UseFont)
                grilla.EnableHeadersVisualStyles = false;
            if (a.HeaderPanel.Options.UseBackColor) cabecera.BackColor = a.HeaderPanel.BackColor;
            if (a.HeaderPanel.Options.UseForeColor) cabecera.ForeColor = a.HeaderPanel.ForeColor;
            if (a.HeaderPanel.Options.UseFont && a.HeaderPanel.Font != null) cabecera.Font = a.HeaderPanel.Font;

            var celdas = grilla.DefaultCellStyle;
            if (a.Row.Options.UseFont && a.Row.Font != null) celdas.Font = a.Row.Font;
            if (a.Row.Options.UseBackColor) celdas.BackColor = a.Row.BackColor;
            if (a.Row.Options.UseForeColor) celdas.ForeColor = a.Row.ForeColor;
            if (a.FocusedRow.Options.UseBackColor) celdas.SelectionBackColor = a.FocusedRow.BackColor;
            if (a.FocusedRow.Options.UseForeColor) celdas.SelectionForeColor = a.FocusedRow.ForeColor;
            if (a.Empty.Options.UseBackColor && !a.Empty.BackColor.IsEmpty) grilla.BackgroundColor = a.Empty.BackColor;

            grilla.RowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow && a.EvenRow.Options.UseBackColor ? a.EvenRow.BackColor : Color.Empty;
            grilla.RowsDefaultCellStyle.ForeColor = OptionsView.EnableAppearanceEvenRow && a.EvenRow.Options.UseForeColor ? a.EvenRow.ForeColor : Color.Empty;
            grilla.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceOddRow && a.OddRow.Options.UseBackColor ? a.OddRow.BackColor : Color.Empty;
            grilla.AlternatingRowsDefaultCellStyle.ForeColor = OptionsView.EnableAppearanceOddRow && a.OddRow.Options.UseForeColor ? a.OddRow.ForeColor : Color.Empty;
        }
    }
}
