// Stands in for DevExpress WinForms (DevExpress.XtraGrid): a GridControl on a DataGridView whose rows the GridView fills
// from DataSource (a list, DataTable or DataView), one row per record; row handles are row indexes, and cell values
// are read from and written to the record itself. Not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class NavigatorButton { public bool Visible { get; set; } = true; public bool Enabled { get; set; } = true; }
    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
    }
    public class ControlNavigator { public NavigatorButtons Buttons { get; } = new NavigatorButtons(); }

    public class ViewRepositoryCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) { base.AddRange(views); }
    }

    public class GridControl : DataGridView, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        private object dataSource;
        private BaseView mainView;
        private bool loaded;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoGenerateColumns = false;
            BackgroundColor = Color.White;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            MultiSelect = false;
        }

        public new object DataSource
        {
            get => dataSource;
            set { dataSource = value; (mainView as ColumnView)?.Populate(); OnDataSourceChanged(EventArgs.Empty); }
        }
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) { value.GridControl = this; (value as ColumnView)?.Populate(); } }
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public bool UseEmbeddedNavigator { get; set; }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public object MenuManager { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public event EventHandler Load;

        public void RefreshDataSource() => (mainView as ColumnView)?.Populate();
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() { ResumeLayout(); Invalidate(); }

        protected virtual void RegisterAvailableViewsCore(Registrator.InfoCollection collection) { }
        protected virtual BaseView CreateDefaultView() => new GridView(this);

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (mainView == null) MainView = CreateDefaultView();
            if (!loaded) { loaded = true; Load?.Invoke(this, EventArgs.Empty); }
        }

        public void BeginInit() { }
        public void EndInit() { (mainView as ColumnView)?.Populate(); }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    public class BaseInfoRegistrator
    {
        public virtual string ViewName => "";
        public virtual BaseView CreateView(GridControl grid) => null;
    }
    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "GridView";
        public override BaseView CreateView(GridControl grid) => new GridView(grid);
    }
    public class LayoutViewInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "LayoutView";
        public override BaseView CreateView(GridControl grid) => new Views.Layout.LayoutView(grid);
    }
    public class InfoCollection : List<BaseInfoRegistrator> { }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool ReadOnly { get; set; }
    }
    public class OptionsColumnEditForm { public DefaultBoolean Visible { get; set; } }

    public class GridColumn : Component
    {
        private bool visible;
        private int visibleIndex = -1;
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public string Name { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        public Data.ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public ColumnView View { get; internal set; }
        public object Tag { get; set; }
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = int.MaxValue; if (!value) visibleIndex = -1; View?.Populate(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; View?.Populate(); } }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly ColumnView view;
        internal GridColumnCollection(ColumnView v) { view = v; }
        /// <summary>The column with this field name (or, failing that, this name), hidden ones included.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public new void Add(GridColumn c) { c.View = view; base.Add(c); view.Populate(); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = view; base.Add(c); } view.Populate(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, Data.ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public Data.ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        private readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView v) { view = v; }
        public void AddRange(GridColumnSortInfo[] infos) { base.AddRange(infos); view.Populate(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        protected internal virtual string ViewName => "BaseView";
        public bool IsLoading { get; private set; }
        public virtual void BeginInit() { IsLoading = true; }
        public virtual void EndInit() { IsLoading = false; }
        public void Focus() => GridControl?.Focus();
        public void Invalidate() => GridControl?.Invalidate();
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>A view of records in columns, shown through the owning GridControl's rows.</summary>
    public class ColumnView : BaseView
    {
        private bool populating;
        private int rowCount = -1;
        public ColumnView() { Columns = new GridColumnCollection(this); SortInfo = new GridColumnSortInfoCollection(this); }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public GridColumn FocusedColumn { get; set; }
        public event EventHandler RowCountChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event Data.SelectionChangedEventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event XtraEditors.Controls.InvalidValueExceptionEventHandler InvalidValueException;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        internal bool Hooked;
        private int lastFocused = GridControl.InvalidRowHandle;

        protected internal virtual bool Editable => false;
        protected internal virtual bool MultiSelect => false;

        private DataGridView Grid => GridControl;
        private IList records;

        internal void Hook()
        {
            if (Hooked || Grid == null) return;
            Hooked = true;
            Grid.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            Grid.Click += (s, e) => Click?.Invoke(this, e);
            Grid.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            Grid.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
            Grid.MouseMove += (s, e) => MouseMove?.Invoke(this, e);
            Grid.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            Grid.SelectionChanged += (s, e) =>
            {
                if (populating) return;
                SelectionChanged?.Invoke(this, new Data.SelectionChangedEventArgs(CollectionChangeAction.Refresh, FocusedRowHandle));
                var f = FocusedRowHandle;
                if (f != lastFocused) { var prev = lastFocused; lastFocused = f; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, f)); }
            };
            Grid.CellValueChanged += (s, e) =>
            {
                if (populating || e.RowIndex < 0) return;
                var col = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
                var v = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                SetRecordValue(Grid.Rows[e.RowIndex].Tag, col?.FieldName, v);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, v));
            };
            Grid.DataError += (s, e) =>
            {
                var args = new XtraEditors.Controls.InvalidValueExceptionEventArgs(e.Exception?.Message, null);
                InvalidValueException?.Invoke(this, args);
                e.ThrowException = false;
            };
            Grid.CellFormatting += (s, e) => { if (!populating && e.RowIndex >= 0) FormatCell(e); };
            Grid.CellPainting += (s, e) => { if (e.RowIndex >= 0) PaintCell(e); };
            Hook2(Grid);
        }

        protected virtual void Hook2(DataGridView grid) { }
        protected virtual void FormatCell(DataGridViewCellFormattingEventArgs e) { }
        protected virtual void PaintCell(DataGridViewCellPaintingEventArgs e) { }

        internal static object GetRecordValue(object record, string field)
        {
            if (record == null || string.IsNullOrEmpty(field)) return null;
            var v = TypeDescriptor.GetProperties(record)[field]?.GetValue(record);
            return v is DBNull ? null : v;
        }

        internal static void SetRecordValue(object record, string field, object value)
        {
            if (record == null || string.IsNullOrEmpty(field)) return;
            var p = TypeDescriptor.GetProperties(record)[field];
            if (p == null || p.IsReadOnly) return;
            if (value != null && !p.PropertyType.IsInstanceOfType(value))
            {
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                try { value = Convert.ChangeType(value, t); } catch (Exception) { return; }
            }
            p.SetValue(record, value ?? (record is System.Data.DataRowView ? (object)DBNull.Value : null));
            (record as IEditableObject)?.EndEdit();
        }

        /// <summary>Rebuilds the grid's columns and rows from the columns and the data source, keeping the focused row index.</summary>
        protected internal virtual void Populate()
        {
            if (Grid == null || IsLoading || Grid.MainView2() != this) return;
            Hook();
            populating = true;
            int focused = FocusedRowHandle, top = Grid.FirstDisplayedScrollingRowIndex;
            Grid.Rows.Clear();
            Grid.Columns.Clear();
            foreach (var c in Columns)
            {
                DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : c.ColumnEdit is RepositoryItemTextEdit te && !(c.ColumnEdit is RepositoryItemButtonEdit) ? new TextEditColumn(te) : new DataGridViewTextBoxColumn();
                dc.Name = c.Name ?? c.FieldName;
                dc.HeaderText = c.Caption ?? c.FieldName;
                dc.Width = Math.Max(c.Width, 5);
                dc.FillWeight = Math.Max(c.Width, 5);
                dc.MinimumWidth = Math.Max(2, c.MinWidth);
                dc.Visible = c.Visible;
                dc.ReadOnly = !Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dc.Tag = c;
                Grid.Columns.Add(dc);
            }
            int i = 0;
            foreach (var c in VisibleColumns) Grid.Columns[Columns.IndexOf(c)].DisplayIndex = i++;
            Grid.MultiSelect = MultiSelect;
            records = ListBindingHelper.GetList(GridControl.DataSource) as IList;
            IEnumerable<object> rows = records == null ? Enumerable.Empty<object>() : records.Cast<object>();
            var sorts = SortInfo.Select(s => (s.Column, s.SortOrder)).Concat(Columns.Where(c => c.SortOrder != Data.ColumnSortOrder.None && !SortInfo.Any(s => s.Column == c)).OrderBy(c => c.SortIndex).Select(c => (c, c.SortOrder))).ToList();
            if (sorts.Count > 0)
            {
                IOrderedEnumerable<object> sorted = null;
                foreach (var (col, order) in sorts)
                {
                    Func<object, object> key = r => GetRecordValue(r, col.FieldName);
                    var cmp = Comparer<object>.Create((a, b) => Comparer.Default.Compare(a as IComparable != null ? a : Convert.ToString(a), b as IComparable != null ? b : Convert.ToString(b)));
                    bool desc = order == Data.ColumnSortOrder.Descending;
                    sorted = sorted == null ? (desc ? rows.OrderByDescending(key, cmp) : rows.OrderBy(key, cmp)) : (desc ? sorted.ThenByDescending(key, cmp) : sorted.ThenBy(key, cmp));
                }
                rows = sorted;
            }
            foreach (var r in rows.ToList())
            {
                int ix = Grid.Rows.Add(Columns.Select(c => GetRecordValue(r, c.FieldName)).ToArray());
                Grid.Rows[ix].Tag = r;
            }
            AfterPopulate();
            populating = false;
            if (Grid.Rows.Count > 0 && Grid.Columns.Count > 0)
            {
                FocusedRowHandle = Math.Max(0, Math.Min(focused < 0 ? 0 : focused, Grid.Rows.Count - 1));
                if (top >= 0 && top < Grid.Rows.Count) Grid.FirstDisplayedScrollingRowIndex = top;
            }
            else Grid.ClearSelection();
            if (rowCount != Grid.Rows.Count) { rowCount = Grid.Rows.Count; RowCountChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected virtual void AfterPopulate() { }

        public int RowCount => Grid?.Rows.Count ?? 0;
        public int DataRowCount => RowCount;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        public int FocusedRowHandle
        {
            get => Grid?.CurrentRow?.Index ?? GridControl.InvalidRowHandle;
            set
            {
                if (Grid == null || !IsValidRowHandle(value)) return;
                var col = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (col == null) return;
                Grid.CurrentCell = Grid.Rows[value].Cells[col.Index];
                if (!MultiSelect) { Grid.ClearSelection(); Grid.Rows[value].Selected = true; }
            }
        }

        public int TopRowIndex
        {
            get => Grid == null ? 0 : Math.Max(0, Grid.FirstDisplayedScrollingRowIndex);
            set { if (Grid != null && IsValidRowHandle(value)) Grid.FirstDisplayedScrollingRowIndex = value; }
        }

        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? Grid.Rows[rowHandle].Tag : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRecordValue(GetRow(rowHandle), column?.FieldName);
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRecordValue(GetRow(rowHandle), fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => DisplayText(column, GetRowCellValue(rowHandle, column));
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });

        internal static string DisplayText(GridColumn column, object value)
        {
            if (column?.ColumnEdit is RepositoryItemImageComboBox ic) { var item = ic.Items.GetItem(value); if (item != null) return item.Description; }
            return column == null ? Convert.ToString(value) : column.DisplayFormat.Format(value);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) => SetRowCellValue(rowHandle, column?.FieldName, value);
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var record = GetRow(rowHandle);
            if (record == null) return;
            SetRecordValue(record, fieldName, value);
            int ci = Columns.FindIndex(c => c.FieldName == fieldName);
            if (ci >= 0)
            {
                populating = true;
                Grid.Rows[rowHandle].Cells[ci].Value = GetRecordValue(record, fieldName);
                populating = false;
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns[fieldName], value));
        }
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);

        public int SelectedRowsCount => Grid?.SelectedRows.Count ?? 0;
        public int[] GetSelectedRows() => Grid == null ? new int[0] : Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(x => x).ToArray();
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.Rows[rowHandle].Selected = true; }
        public void SelectAll() => Grid?.SelectAll();
        public void ClearSelection() => Grid?.ClearSelection();

        /// <summary>Removes the selected rows' records from the bound list (or table) and shows the rest.</summary>
        public void DeleteSelectedRows()
        {
            if (Grid == null) return;
            var doomed = GetSelectedRows().Select(GetRow).ToList();
            if (doomed.Count == 0 && GetFocusedRow() != null) doomed.Add(GetFocusedRow());
            foreach (var r in doomed) Remove(r);
            Populate();
        }
        private void Remove(object record)
        {
            if (record is System.Data.DataRowView drv) drv.Delete();
            else if (records != null && !records.IsReadOnly && !records.IsFixedSize) records.Remove(record);
        }

        public void MoveFirst() => FocusedRowHandle = 0;
        public void ShowEditor() => Grid?.BeginEdit(true);
        public void BeginUpdate() => Grid?.SuspendLayout();
        public void EndUpdate() { Grid?.ResumeLayout(); Grid?.Invalidate(); }
        public override void EndInit() { base.EndInit(); Populate(); }
    }

    /// <summary>A DataGridView column whose in-place editor is a TextEdit sharing the column's RepositoryItemTextEdit,
    /// so the item's EditValueChanging/EditValueChanged/Validating events come from a TextEdit.</summary>
    internal class TextEditColumn : DataGridViewColumn
    {
        public TextEditColumn(RepositoryItemTextEdit item) : base(new TextEditCell()) { Item = item; }
        public RepositoryItemTextEdit Item { get; private set; }
        public override object Clone() { var c = (TextEditColumn)base.Clone(); c.Item = Item; return c; }
        public TextEditColumn() : base(new TextEditCell()) { }
    }

    internal class TextEditCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(TextEditEditingControl);
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, style);
            if (DataGridView.EditingControl is TextEditEditingControl c) c.Start(((TextEditColumn)OwningColumn).Item, Convert.ToString(initialFormattedValue));
        }
    }

    internal class TextEditEditingControl : XtraEditors.TextEdit, IDataGridViewEditingControl
    {
        private RepositoryItemTextEdit item;
        internal void Start(RepositoryItemTextEdit item, string text)
        {
            this.item = item;
            Text = text;
            ShareItem(item);
        }
        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get => Text; set => Text = Convert.ToString(value); }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.IBeam;
        public bool RepositionEditingControlOnValueChange => false;
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { Font = style.Font; }
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey) =>
            (keyData & Keys.KeyCode) == Keys.Left || (keyData & Keys.KeyCode) == Keys.Right || (keyData & Keys.KeyCode) == Keys.Home || (keyData & Keys.KeyCode) == Keys.End || !dataGridViewWantsInputKey;
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Text;
        public void PrepareEditingControlForEdit(bool selectAll) { if (selectAll) SelectAll(); }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, RowFocus }
    public enum GridMultiSelectMode { RowSelect, CheckBoxRowSelect }

    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
    }
    public class GridOptionsCustomization
    {
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
    public class GridOptionsDetail { public bool EnableMasterViewMode { get; set; } = true; }
    public class GridOptionsFind { public bool ShowClearButton { get; set; } = true; }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }
    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowPreviewRowLines { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs me, int rowHandle) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        protected internal override string ViewName => "GridView";
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int RowHeight { get; set; } = -1;
        public int DetailHeight { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public event RowClickEventHandler RowClick;
        public event RowCellStyleEventHandler RowCellStyle;

        protected internal override bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        protected internal override bool MultiSelect => OptionsSelection.MultiSelect;
        protected virtual Scrolling.ScrollInfo CreateScrollInfo() => new Scrolling.ScrollInfo(this);

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var h = GridControl?.HitTest(pt.X, pt.Y);
            var info = new GridHitInfo();
            if (h == null) return info;
            info.RowHandle = h.RowIndex >= 0 ? h.RowIndex : GridControl.InvalidRowHandle;
            info.Column = h.ColumnIndex >= 0 ? GridControl.Columns[h.ColumnIndex].Tag as GridColumn : null;
            info.HitTest = h.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : h.Type == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column : GridHitTest.None;
            return info;
        }

        protected override void Hook2(DataGridView grid)
        {
            grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex)); };
        }

        protected override void AfterPopulate()
        {
            var g = GridControl;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.ReadOnly = !Editable;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.CellBorderStyle = OptionsView.ShowVerticalLines == DefaultBoolean.False
                ? (OptionsView.ShowHorizontalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.SingleHorizontal)
                : DataGridViewCellBorderStyle.Single;
            if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
            if (RowHeight > 0) foreach (DataGridViewRow r in g.Rows) r.Height = RowHeight;
            if (Appearance.Row.FontSet) g.DefaultCellStyle.Font = Appearance.Row.Font;
            if (Appearance.HeaderPanel.FontSet) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            // A DataGridView draws a see-through background black: a transparent empty area is white.
            if (!Appearance.Empty.BackColor.IsEmpty) g.BackgroundColor = Appearance.Empty.BackColor.A == 255 ? Appearance.Empty.BackColor : Color.White;
            if (OptionsView.EnableAppearanceEvenRow && !Appearance.EvenRow.BackColor.IsEmpty) g.AlternatingRowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            g.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
        }

        protected override void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            var col = GridControl.Columns[e.ColumnIndex].Tag as GridColumn;
            if (col == null) return;
            if (col.ColumnEdit is RepositoryItemImageComboBox || col.DisplayFormat.FormatString.Length > 0)
            {
                e.Value = DisplayText(col, GetRowCellValue(e.RowIndex, col));
                e.FormattingApplied = true;
            }
            if (RowCellStyle == null) return;
            var a = new AppearanceObject();
            RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, col, a));
            if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (a.FontSet) e.CellStyle.Font = a.Font;
        }

        /// <summary>A progress-bar column edit draws the value as a bar.</summary>
        protected override void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 || !(GridControl.Columns[e.ColumnIndex].Tag is GridColumn col) || !(col.ColumnEdit is RepositoryItemProgressBar pb)) return;
            e.PaintBackground(e.CellBounds, true);
            double v;
            double.TryParse(Convert.ToString(e.Value), out v);
            var r = Rectangle.Inflate(e.CellBounds, -2, -3);
            double span = Math.Max(1, pb.Maximum - pb.Minimum);
            e.Graphics.FillRectangle(Brushes.LightSteelBlue, r.X, r.Y, (int)(r.Width * Math.Max(0, Math.Min(1, (v - pb.Minimum) / span))), r.Height);
            e.Graphics.DrawRectangle(Pens.Gray, r);
            if (pb.ShowTitle) TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), e.CellStyle.Font, r, Color.Black);
            e.Handled = true;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Column }
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    public class LayoutViewInfo { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : ColumnView
    {
        public LayoutView() { }
        public LayoutView(GridControl grid) { GridControl = grid; }
        protected internal override string ViewName => "LayoutView";
        protected virtual Scrolling.ScrollInfo CreateScrollInfo() => new Scrolling.ScrollInfo(this);
    }
}

namespace DevExpress.XtraGrid.Scrolling
{
    public class ScrollInfo
    {
        public ScrollInfo(BaseView view) { View = view; }
        public BaseView View { get; }
        public virtual int VScrollSize => SystemInformation.VerticalScrollBarWidth;
        protected virtual VCrkScrollBar CreateVScroll() => new VCrkScrollBar(this);
        protected virtual HCrkScrollBar CreateHScroll() => new HCrkScrollBar(this);
    }
    public class VCrkScrollBar : System.Windows.Forms.VScrollBar, XtraEditors.IScrollBar
    {
        public VCrkScrollBar(ScrollInfo info) { }
        protected virtual XtraEditors.ViewInfo.ScrollBarViewInfo CreateScrollBarViewInfo() => new XtraEditors.ViewInfo.ScrollBarViewInfo(this);
    }
    public class HCrkScrollBar : System.Windows.Forms.HScrollBar, XtraEditors.IScrollBar
    {
        public HCrkScrollBar(ScrollInfo info) { }
        protected virtual XtraEditors.ViewInfo.ScrollBarViewInfo CreateScrollBarViewInfo() => new XtraEditors.ViewInfo.ScrollBarViewInfo(this);
    }
}

namespace DevExpress.XtraEditors
{
    public interface IScrollBar { }
}

internal static class GridExt
{
    public static DevExpress.XtraGrid.Views.Base.BaseView MainView2(this DataGridView g) => (g as DevExpress.XtraGrid.GridControl)?.MainView;
}
