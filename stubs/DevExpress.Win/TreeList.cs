// Stand-in for DevExpress.XtraTreeList: a TreeView whose nodes carry one value per column (shown text = first visible column).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns {
    public class TreeListColumn {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int AbsoluteIndex { get; internal set; }
    }
    public class TreeListColumnCollection : Collection<TreeListColumn> {
        public void AddRange(TreeListColumn[] cols) { foreach (var c in cols) Add(c); }
        /// <summary>
        /// Only insertion renumbers AbsoluteIndex in this stub, so removing a column leaves the
        /// others with their old numbers. DevExpress keeps each column's AbsoluteIndex equal to its
        /// position in Columns.
        /// </summary>
        protected override void InsertItem(int index, TreeListColumn item) { base.InsertItem(index, item); for (int i = 0; i < Count; i++) this[i].AbsoluteIndex = i; }
    }
}

namespace DevExpress.XtraTreeList.Nodes {
    public class TreeListNode : TreeNode {
        internal readonly List<object> values = new List<object>();
        internal TreeListNode(object[] data) { if (data != null) values.AddRange(data); Text = Convert.ToString(values.FirstOrDefault()); }
        public new TreeListNodes Nodes => new TreeListNodes(base.Nodes);
        public TreeListNode ParentNode => Parent as TreeListNode;
        public object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < values.Count ? values[columnIndex] : null;
        public string GetDisplayText(int columnIndex) => Convert.ToString(GetValue(columnIndex));
        public void SetValue(int columnIndex, object value) {
            while (values.Count <= columnIndex) values.Add(null);
            values[columnIndex] = value;
            if (columnIndex == 0) Text = Convert.ToString(value);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode> {
        readonly TreeNodeCollection nodes;
        internal TreeListNodes(TreeNodeCollection n) { nodes = n; }
        public int Count => nodes.Count;
        public TreeListNode this[int i] => (TreeListNode)nodes[i];
        public void Remove(TreeListNode n) => n?.Remove(); // wherever it is, as the real collection does
        public void RemoveAt(int i) => nodes.RemoveAt(i);
        public IEnumerator<TreeListNode> GetEnumerator() => nodes.Cast<TreeListNode>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList {
    public class FocusedNodeChangedEventArgs : EventArgs {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class TreeListOptions {
        public bool Editable { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool SmartMouseHover { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }
    public class TreeListAppearances {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
    }

    /// <summary>Tree of TreeListNodes; nodes come from AppendNode or from DataSource (KeyFieldName/ParentFieldName).</summary>
    public class TreeList : TreeView, ISupportInitialize {
        TreeListNode lastFocused;
        object dataSource;
        public TreeList() { HideSelection = false; }
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public new TreeListNodes Nodes => new TreeListNodes(base.Nodes);
        public TreeListOptions OptionsBehavior { get; } = new TreeListOptions();
        public TreeListOptions OptionsView { get; } = new TreeListOptions();
        public TreeListAppearances Appearance { get; } = new TreeListAppearances();
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; }
        public object DataSource { get => dataSource; set { dataSource = value; if (IsHandleCreated) BuildFromData(); } }
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public TreeListNode FocusedNode { get => SelectedNode as TreeListNode ?? (base.Nodes.Count > 0 ? base.Nodes[0] as TreeListNode : null); set => SelectedNode = value; }
        public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) {
            var n = new TreeListNode(nodeData as object[] ?? new[] { nodeData });
            (parentNode == null ? base.Nodes : ((TreeNode)parentNode).Nodes).Add(n);
            return n;
        }
        /// <summary>
        /// In this stub, parentNodeId picks a root node by its position among the root nodes, and
        /// an out-of-range value makes the new node a root. DevExpress instead looks the parent up
        /// by node Id anywhere in the tree.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId >= 0 && parentNodeId < base.Nodes.Count ? Nodes[parentNodeId] : null);
        public void ClearNodes() { base.Nodes.Clear(); }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas DevExpress defers the control's
        /// initialization until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        void BuildFromData() {
            var rows = DataHelper.GetList(dataSource, null);
            if (rows.Count == 0 && dataSource == null) return;
            base.Nodes.Clear();
            var byKey = new Dictionary<string, TreeListNode>();
            var pending = new List<(TreeListNode node, object parent)>();
            foreach (var r in rows) {
                var vals = Columns.Count > 0 ? Columns.Select(c => DataHelper.GetValue(r, c.FieldName)).ToArray() : new[] { (object)Convert.ToString(r) };
                var n = new TreeListNode(vals) { Tag = r };
                byKey[Convert.ToString(DataHelper.GetValue(r, KeyFieldName))] = n;
                pending.Add((n, DataHelper.GetValue(r, ParentFieldName)));
            }
            foreach (var (n, parent) in pending) {
                object pk = parent != null && !(parent is string) && !(parent is ValueType) ? DataHelper.GetKey(parent) : parent;
                if (pk != null && byKey.TryGetValue(Convert.ToString(pk), out var pn) && pn != n && !DataHelper.SameValue(pk, RootValue)) ((TreeNode)pn).Nodes.Add(n);
                else base.Nodes.Add(n);
            }
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (dataSource != null) BuildFromData(); }
        protected override void OnAfterSelect(TreeViewEventArgs e) {
            base.OnAfterSelect(e);
            var now = SelectedNode as TreeListNode;
            if (now == lastFocused) return;
            var old = lastFocused;
            lastFocused = now;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, now));
        }
    }
}
