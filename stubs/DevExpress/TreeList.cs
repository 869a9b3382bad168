// Stands in for DevExpress WinForms (DevExpress.XtraTreeList, and XtraEditors.TreeListLookUpEdit): a TreeList on a TreeView,
// bound to a DataTable/DataView or a list through KeyFieldName/ParentFieldName, with check states and the TreeList
// events. A node shows its visible columns' values. Not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum TreeListState { Regular, Editing }
    public enum HitInfoType { None, Empty, Cell }
    public enum FilterMode { Default, Extended }
    public enum DrawFocusRectStyle { None, RowFocus }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    public class TreeListOptionsBehavior
    {
        internal Action Changed;
        private bool editable = true;
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(); } }
        public bool AllowRecursiveNodeChecking { get; set; }
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool EnableFiltering { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsView
    {
        internal Action Changed;
        private bool showCheckBoxes;
        public bool ShowCheckBoxes { get => showCheckBoxes; set { showCheckBoxes = value; Changed?.Invoke(); } }
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public bool AutoWidth { get; set; } = true;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedNode { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        private object dataSource;
        private IList records;
        private bool initializing, checking;
        private int nextId;
        private TreeListColumn focusedColumn;

        public TreeList()
        {
            HideSelection = false;
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            OptionsView.Changed = () => CheckBoxes = OptionsView.ShowCheckBoxes;
            OptionsBehavior.Changed = () => LabelEdit = OptionsBehavior.Editable;
            Appearance.Row.Changed += (s, e) => Appearance.Row.ApplyTo(this);
            LabelEdit = true;
        }

        public TreeListColumnCollection Columns { get; }
        public new TreeListNodes Nodes { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ImageIndexFieldName { get; set; } = "ImageIndex";
        private object selectImageList;
        /// <summary>An ImageList (or ImageCollection) gives the node images; SVG collections are not drawn here.</summary>
        public object SelectImageList
        {
            get => selectImageList;
            set { selectImageList = value; ImageList = value as ImageList ?? (value as ImageCollection)?.List; }
        }
        public object MenuManager { get; set; }
        public float ZoomFactor { get; set; } = 1f;
        public new XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public TreeListState State => IsEditingLabel ? TreeListState.Editing : TreeListState.Regular;
        private bool IsEditingLabel { get; set; }
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();

        public event NodeEventHandler AfterCheckNode;
        public event NodeEventHandler AfterFocusNode;
        public new event NodeEventHandler AfterExpand;
        public new event NodeEventHandler AfterCollapse;
        public event EventHandler NodesReloaded;
        public event EventHandler HiddenEditor;
        public event EventHandler ShownEditor;

        public List<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        public TreeListColumn FocusedColumn { get => focusedColumn ?? VisibleColumns.FirstOrDefault(); set => focusedColumn = value; }
        public void ClearFocusedColumn() { focusedColumn = null; }

        public TreeListNode FocusedNode
        {
            get => SelectedNode as TreeListNode;
            set { SelectedNode = value; }
        }
        public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }
        public void MoveFirst() { FocusedNode = Nodes.FirstNode; }
        public void MakeNodeVisible(TreeListNode node) { node?.EnsureVisible(); }

        public int TopVisibleNodeIndex
        {
            get { var all = VisibleNodes(); return TopNode == null ? 0 : Math.Max(0, all.IndexOf(TopNode as TreeListNode)); }
            set { var all = VisibleNodes(); if (all.Count > 0) TopNode = all[Math.Max(0, Math.Min(value, all.Count - 1))]; }
        }
        private List<TreeListNode> VisibleNodes()
        {
            var list = new List<TreeListNode>();
            for (var n = base.Nodes.Count > 0 ? base.Nodes[0] : null; n != null; n = n.NextVisibleNode) list.Add((TreeListNode)n);
            return list;
        }

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; if (!initializing) PopulateNodes(); }
        }

        internal IList Records => records;

        public object GetDataRecordByNode(TreeListNode node) => node?.Record;

        /// <summary>Builds the nodes from the data source: a record whose parent key matches no key is a root.</summary>
        private void PopulateNodes()
        {
            BeginUpdate();
            base.Nodes.Clear();
            nextId = 0;
            records = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            if (records != null)
            {
                var byKey = new Dictionary<string, TreeListNode>();
                var nodes = new List<TreeListNode>();
                for (int i = 0; i < records.Count; i++)
                {
                    var node = new TreeListNode(this, records[i], null, i);
                    nodes.Add(node);
                    var key = Convert.ToString(node.GetValue(KeyFieldName));
                    if (!byKey.ContainsKey(key)) byKey[key] = node;
                }
                nextId = records.Count;
                foreach (var node in nodes)
                {
                    var parentKey = Convert.ToString(node.GetValue(ParentFieldName));
                    if (byKey.TryGetValue(parentKey, out var parent) && parent != node) parent.BaseNodes.Add(node);
                    else base.Nodes.Add(node);
                }
                foreach (var node in nodes) node.RefreshText();
            }
            ApplySort();
            EndUpdate();
            NodesReloaded?.Invoke(this, EventArgs.Empty);
        }

        internal TreeListNode AppendNode(object[] values, TreeListNode parent)
        {
            object record = null;
            if (records is IBindingList bl && bl.AllowNew)
            {
                record = bl.AddNew();
                var props = TypeDescriptor.GetProperties(record);
                // A DataRowView takes the values in its table's column order, as a bound TreeList does.
                if (record is System.Data.DataRowView drv) for (int i = 0; i < values.Length && i < drv.Row.Table.Columns.Count; i++) drv[i] = values[i];
                else for (int i = 0; i < values.Length && i < Columns.Count; i++) props[Columns[i].FieldName]?.SetValue(record, values[i]);
                if (parent != null) props[ParentFieldName]?.SetValue(record, parent.GetValue(KeyFieldName));
                (record as IEditableObject)?.EndEdit();
            }
            var node = new TreeListNode(this, record, record == null ? values : null, nextId++);
            (parent == null ? base.Nodes : parent.BaseNodes).Add(node);
            node.RefreshText();
            return node;
        }

        public void MoveNode(TreeListNode node, TreeListNode parent)
        {
            if (node == null) return;
            node.Remove();
            (parent == null ? base.Nodes : parent.BaseNodes).Add(node);
            if (node.Record != null) node.SetValue(ParentFieldName, parent?.GetValue(KeyFieldName));
        }

        public void SetNodeIndex(TreeListNode node, int index)
        {
            if (node == null) return;
            var siblings = node.Parent == null ? base.Nodes : node.Parent.Nodes;
            node.Remove();
            siblings.Insert(index < 0 || index > siblings.Count ? siblings.Count : index, node);
        }

        public List<TreeListNode> GetAllCheckedNodes()
        {
            var list = new List<TreeListNode>();
            void Walk(TreeListNodes ns) { foreach (TreeListNode n in ns) { if (n.Checked) list.Add(n); Walk(n.Nodes); } }
            Walk(Nodes);
            return list;
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var node = GetNodeAt(pt) as TreeListNode;
            return new TreeListHitInfo { Node = node, Column = node == null ? null : FocusedColumn, HitInfoType = node == null ? HitInfoType.Empty : HitInfoType.Cell };
        }

        public void ShowEditor()
        {
            var node = FocusedNode;
            if (node == null || !OptionsBehavior.Editable || FocusedColumn == null) return;
            node.Text = Convert.ToString(node.GetValue(FocusedColumn));
            LabelEdit = true;
            IsEditingLabel = true;
            node.BeginEdit();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            IsEditingLabel = false;
            var node = e.Node as TreeListNode;
            if (node != null && e.Label != null && FocusedColumn != null) node.SetValue(FocusedColumn, e.Label);
            e.CancelEdit = true;
            if (node != null) BeginInvoke(new Action(node.RefreshText));
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            if (!OptionsBehavior.Editable) e.CancelEdit = true;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (checking || !(e.Node is TreeListNode node)) return;
            checking = true;
            node.CheckState = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked;
            if (OptionsBehavior.AllowRecursiveNodeChecking) { node.CheckChildren(node.CheckState); node.ParentNode?.UpdateCheckFromChildren(); }
            checking = false;
            if (e.Action != TreeViewAction.Unknown) AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        internal bool Checking { get => checking; set => checking = value; }

        protected override void OnAfterSelect(TreeViewEventArgs e) { base.OnAfterSelect(e); AfterFocusNode?.Invoke(this, new NodeEventArgs(e.Node as TreeListNode)); }
        protected override void OnAfterExpand(TreeViewEventArgs e) { base.OnAfterExpand(e); AfterExpand?.Invoke(this, new NodeEventArgs(e.Node as TreeListNode)); }
        protected override void OnAfterCollapse(TreeViewEventArgs e) { base.OnAfterCollapse(e); AfterCollapse?.Invoke(this, new NodeEventArgs(e.Node as TreeListNode)); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var node = GetNodeAt(e.Location);
            if (node != null && e.Button == MouseButtons.Right) SelectedNode = node;
            base.OnMouseDown(e);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (AllowDrop && e.Item is TreeListNode node) DoDragDrop(node, DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode))) e.Effect = DragDropEffects.Move;
            base.OnDragOver(e);
        }

        /// <summary>Sorts siblings by the columns that have a SortOrder, in SortIndex order.</summary>
        internal void ApplySort()
        {
            var keys = Columns.Where(c => c.SortOrder != SortOrder.None).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex).ToList();
            if (keys.Count == 0) return;
            TreeViewNodeSorter = Comparer<TreeNode>.Create((a, b) =>
            {
                foreach (var c in keys)
                {
                    // An empty cell (null) sorts before any value, as in a bound TreeList.
                    object va = ((TreeListNode)a).GetValue(c), vb = ((TreeListNode)b).GetValue(c);
                    int r = va == null || vb == null ? (va == null ? 0 : 1) - (vb == null ? 0 : 1) : Comparer.Default.Compare(va, vb);
                    if (r != 0) return c.SortOrder == SortOrder.Descending ? -r : r;
                }
                return ((TreeListNode)a).Id.CompareTo(((TreeListNode)b).Id);
            }) as IComparer;
            Sort();
        }

        internal void ColumnsChanged()
        {
            if (initializing) return;
            void Walk(TreeListNodes ns) { foreach (TreeListNode n in ns) { n.RefreshText(); Walk(n.Nodes); } }
            Walk(Nodes);
            ApplySort();
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; if (dataSource != null) PopulateNodes(); }
    }

}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable
    {
        private readonly TreeList tree;
        private readonly TreeListNode owner;
        internal TreeListNodes(TreeList tree, TreeListNode owner) { this.tree = tree; this.owner = owner; }
        private TreeNodeCollection Base => owner == null ? ((TreeView)tree).Nodes : owner.BaseNodes;
        public int Count => Base.Count;
        public TreeListNode this[int index] => (TreeListNode)Base[index];
        public TreeListNode FirstNode => Count > 0 ? this[0] : null;
        public int IndexOf(TreeListNode node) => Base.IndexOf(node);
        public TreeListNode Add(object[] values) => tree.AppendNode(values, owner);
        public TreeListNode Add(object value) => tree.AppendNode(value as object[] ?? new[] { value }, owner);
        public void Remove(TreeListNode node) => Base.Remove(node);
        public void Clear() => Base.Clear();
        public IEnumerator GetEnumerator() => Base.Cast<TreeListNode>().ToList().GetEnumerator();
    }

    /// <summary>A row of the tree: the data record it shows (or its own values when unbound), its check state.</summary>
    public class TreeListNode : TreeNode
    {
        private readonly TreeList tree;
        private readonly object[] values;
        private CheckState checkState;

        internal TreeListNode(TreeList tree, object record, object[] values, int id)
        {
            this.tree = tree;
            Record = record;
            this.values = values;
            Id = id;
            Nodes = new TreeListNodes(tree, this);
        }

        internal object Record { get; }
        internal TreeNodeCollection BaseNodes => base.Nodes;
        public new TreeListNodes Nodes { get; }
        public int Id { get; }
        public TreeList TreeList => tree;
        public TreeListNode ParentNode => Parent as TreeListNode;
        public bool HasChildren => base.Nodes.Count > 0;
        public bool Expanded { get => IsExpanded; set { if (value) Expand(); else Collapse(); } }
        public bool Selected { get => IsSelected; set { if (value && tree != null) tree.SelectedNode = this; } }
        public new bool Checked { get => checkState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState
        {
            get => checkState;
            set
            {
                checkState = value;
                bool was = tree != null && tree.Checking;
                if (tree != null) tree.Checking = true;
                base.Checked = value == CheckState.Checked;
                if (tree != null) tree.Checking = was;
            }
        }

        internal void CheckChildren(CheckState state)
        {
            foreach (TreeListNode n in Nodes) { n.CheckState = state; n.CheckChildren(state); }
        }

        internal void UpdateCheckFromChildren()
        {
            var states = Nodes.Cast<TreeListNode>().Select(n => n.CheckState).Distinct().ToList();
            CheckState = states.Count == 1 ? states[0] : CheckState.Indeterminate;
            ParentNode?.UpdateCheckFromChildren();
        }

        public object this[object column] { get => GetValue(column); set => SetValue(column, value); }

        private int ColumnIndex(object column)
        {
            if (column is int i) return i;
            if (column is TreeListColumn c) return tree.Columns.IndexOf(c);
            return tree.Columns.FindIndex(x => x.FieldName == Convert.ToString(column));
        }

        private string FieldOf(object column)
        {
            if (column is TreeListColumn c) return c.FieldName;
            if (column is int i) return i >= 0 && i < tree.Columns.Count ? tree.Columns[i].FieldName : null;
            return Convert.ToString(column);
        }

        public object GetValue(object column)
        {
            if (Record == null)
            {
                int i = ColumnIndex(column);
                return values != null && i >= 0 && i < values.Length ? values[i] : null;
            }
            var field = FieldOf(column);
            var prop = field == null ? null : TypeDescriptor.GetProperties(Record)[field];
            var v = prop?.GetValue(Record);
            return v is DBNull ? null : v;
        }

        public void SetValue(object column, object value)
        {
            if (Record == null)
            {
                int i = ColumnIndex(column);
                if (values != null && i >= 0 && i < values.Length) values[i] = value;
            }
            else
            {
                var field = FieldOf(column);
                var prop = field == null ? null : TypeDescriptor.GetProperties(Record)[field];
                prop?.SetValue(Record, value ?? (Record is System.Data.DataRowView ? (object)DBNull.Value : null));
                (Record as IEditableObject)?.EndEdit();
            }
            RefreshText();
        }

        internal void RefreshText()
        {
            var cols = tree.VisibleColumns;
            Text = cols.Count == 0 ? Convert.ToString(Record ?? (values != null && values.Length > 0 ? values[0] : null))
                : string.Join("  ", cols.Select(c => Convert.ToString(GetValue(c))).Where(s => s.Length > 0));
            var img = GetValue(tree.ImageIndexFieldName);
            if (img != null && int.TryParse(Convert.ToString(img), out int ix)) ImageIndex = SelectedImageIndex = ix;
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
    }

    public class TreeListColumn : Component
    {
        private bool visible;
        private int visibleIndex = -1;
        private SortOrder sortOrder;
        private int sortIndex = -1;
        internal TreeList Owner;
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public string Name { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public object ColumnEdit { get; set; }
        public XtraEditors.ImageOptions ImageOptions { get; } = new XtraEditors.ImageOptions();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = 0; if (!value) visibleIndex = -1; Owner?.ColumnsChanged(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Owner?.ColumnsChanged(); } }
        public SortOrder SortOrder { get => sortOrder; set { sortOrder = value; Owner?.ColumnsChanged(); } }
        public int SortIndex { get => sortIndex; set { sortIndex = value; Owner?.ColumnsChanged(); } }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        private readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public new void Add(TreeListColumn c) { c.Owner = owner; base.Add(c); owner.ColumnsChanged(); }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) { c.Owner = owner; base.Add(c); } owner.ColumnsChanged(); }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>TreeListLookUpEdit on a ComboBox whose drop-down is Properties.TreeList bound to Properties.DataSource;
    /// EditValue is the chosen node's ValueMember, the text its DisplayMember.</summary>
    public class TreeListLookUpEdit : ComboBox, ISupportInitialize
    {
        private readonly ToolStripDropDown popup = new ToolStripDropDown();
        private object editValue;
        public TreeListLookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Changed += (s, e) => Properties.Appearance.ApplyTo(this);
        }
        public Repository.RepositoryItemTreeListLookUpEdit Properties { get; } = new Repository.RepositoryItemTreeListLookUpEdit();
        public object MenuManager { get; set; }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                Items.Clear();
                var record = FindRecord(value);
                if (record != null)
                {
                    Items.Add(Convert.ToString(TypeDescriptor.GetProperties(record)[Properties.DisplayMember]?.GetValue(record)));
                    SelectedIndex = 0;
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        private object FindRecord(object value)
        {
            if (value == null || !(ListBindingHelper.GetList(Properties.DataSource) is IList list)) return null;
            foreach (var r in list)
                if (DevExpress.XtraEditors.Controls.Loose.Same(TypeDescriptor.GetProperties(r)[Properties.ValueMember]?.GetValue(r), value)) return r;
            return null;
        }
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke(new Action(() =>
            {
                DroppedDown = false;
                var tl = Properties.TreeList;
                if (popup.Items.Count == 0)
                {
                    popup.Items.Add(new ToolStripControlHost(tl) { AutoSize = false });
                    tl.NodeMouseClick += (s, a) => { if (a.Node is XtraTreeList.Nodes.TreeListNode n) { EditValue = n.GetValue(Properties.ValueMember); popup.Close(); } };
                }
                if (tl.DataSource != Properties.DataSource) { tl.DataSource = Properties.DataSource; tl.ExpandAll(); }
                var size = new Size(Math.Max(Width, 200), 240);
                ((ToolStripControlHost)popup.Items[0]).Size = size;
                tl.Size = size;
                Properties.RaisePopup(this);
                popup.Show(this, new Point(0, Height));
            }));
        }
        protected override void Dispose(bool disposing) { if (disposing) popup.Dispose(); base.Dispose(disposing); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
