// Stand-in for DevExpress.XtraGrid GridControl, levels and columns: the control hosts a DataGridView per shown view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid {
    /// <summary>
    /// Imitates the XtraGrid grid control, its level tree, summary items and columns on top of
    /// WinForms. The control docks one DataGridView for a column-based main view and, while a
    /// detail is shown, a second DataGridView with a splitter along its bottom edge. Setting
    /// DataSource, DataMember or MainView, or changing the level tree's nodes, makes the main view
    /// reload its rows. Column property changes and column additions or removals report to the
    /// owning view through ColumnsChanged. Mouse, key, drag and focus events of the hosted grids
    /// are raised again on the control, with mouse positions translated to its client coordinates.
    /// </summary>
    public enum ColumnSortMode { Default, Value }

    public class GridLevelNode {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; }
    }
    public class GridLevelNodeCollection : NotifyCollection<GridLevelNode> {
        public void AddRange(GridLevelNode[] nodes) { base.AddRange(nodes); }
    }
    public class GridLevelTree {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridSummaryItem {
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }
    public class GridGroupSummaryItem : GridSummaryItem {
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat) : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInColumn; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
    public class GridGroupSummaryItemCollection : NotifyCollection<GridSummaryItem> {
        public void AddRange(GridSummaryItem[] items) { base.AddRange(items); }
    }

    /// <summary>Shows MainView (and, for a master GridView, the detail of the focused row below it).</summary>
    public class GridControl : DevExpress.XtraEditors.Container.EditorContainer, ISupportInitialize {
        public const int InvalidRowHandle = int.MinValue;
        object dataSource;
        string dataMember;
        BaseView mainView;
        ColumnView shownDetail;
        readonly Splitter splitter = new Splitter { Dock = DockStyle.Bottom, Height = 4 };

        public GridControl() {
            ViewCollection = new Repository.ViewRepositoryCollection(this);
            LevelTree.Nodes.Changed += (s, e) => mainView?.ResetData();
        }
        public Repository.ViewRepositoryCollection ViewCollection { get; }
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object DataSource { get => dataSource; set { dataSource = value; mainView?.ResetData(); } }
        public string DataMember { get => dataMember; set { dataMember = value; mainView?.ResetData(); } }
        public BaseView MainView {
            get => mainView;
            set {
                if (mainView is ColumnView old && old.Grid != null) Controls.Remove(old.Grid);
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                if (value is ColumnView cv) { var g = cv.EnsureGrid(); g.Dock = DockStyle.Fill; Controls.Add(g); g.SendToBack(); }
                value.ResetData();
            }
        }
        public BaseView DefaultView => mainView;
        public void BeginInit() { }
        public void EndInit() { }
        internal IList GetSourceList() => DataHelper.GetList(dataSource, dataMember);

        /// <summary>Puts the detail view (or nothing) under the main view.</summary>
        internal void ShowDetail(ColumnView detail) {
            // The detail becomes a separate grid docked below the main one, at least 80 pixels
            // tall or two fifths of the control's height, whereas the library draws a detail view
            // inside its expanded master row.
            if (detail == shownDetail) return;
            if (shownDetail != null) { Controls.Remove(shownDetail.Grid); Controls.Remove(splitter); }
            shownDetail = detail;
            if (detail == null) return;
            var g = detail.EnsureGrid();
            g.Dock = DockStyle.Bottom;
            g.Height = Math.Max(80, Height * 2 / 5);
            Controls.Add(splitter);
            Controls.Add(g);
        }

        internal void ForwardEvents(DataGridView g) {
            g.Click += (s, e) => OnClick(e);
            g.DoubleClick += (s, e) => OnDoubleClick(e);
            g.MouseDown += (s, e) => OnMouseDown(Translate(g, e));
            g.MouseUp += (s, e) => OnMouseUp(Translate(g, e));
            g.MouseClick += (s, e) => OnMouseClick(Translate(g, e));
            g.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(g, e));
            g.KeyDown += (s, e) => OnKeyDown(e);
            g.KeyUp += (s, e) => OnKeyUp(e);
            g.KeyPress += (s, e) => OnKeyPress(e);
            g.DragEnter += (s, e) => OnDragEnter(e);
            g.DragOver += (s, e) => OnDragOver(e);
            g.DragDrop += (s, e) => OnDragDrop(e);
            g.DragLeave += (s, e) => OnDragLeave(e);
            g.Enter += (s, e) => OnEnter(e);
            g.Leave += (s, e) => OnLeave(e);
            g.AllowDrop = AllowDrop;
            g.ContextMenuStrip = ContextMenuStrip;
        }
        internal MouseEventArgs Translate(Control from, MouseEventArgs e) {
            var p = PointToClient(from.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }
        IEnumerable<DataGridView> Grids => Controls.OfType<DataGridView>();
        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; foreach (var g in Grids) g.AllowDrop = value; } }
        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); foreach (var g in Grids) g.ContextMenuStrip = ContextMenuStrip; }
    }
}

namespace DevExpress.XtraGrid.Repository {
    public class ViewRepositoryCollection : Collection<BaseView> {
        readonly GridControl owner;
        internal ViewRepositoryCollection(GridControl o) { owner = o; }
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        protected override void InsertItem(int index, BaseView item) { base.InsertItem(index, item); item.GridControl = owner; }
    }
}

namespace DevExpress.XtraGrid.Columns {
    public class OptionsColumn {
        internal Action Changed;
        bool allowEdit = true, readOnly;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed?.Invoke(); } }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
    }
    public class OptionsColumnEditForm {
        public DefaultBoolean Visible { get; set; }
    }

    /// <summary>A field of the view's rows; Visible/VisibleIndex place it in the shown grid.</summary>
    public class GridColumn {
        string fieldName = "", caption;
        bool visible;
        int visibleIndex = -1, width = 75;
        ColumnSortOrder sortOrder;
        RepositoryItem columnEdit;
        public GridColumn() { OptionsColumn.Changed = Changed; }
        internal ColumnView View { get; set; }
        void Changed() { View?.ColumnsChanged(); }
        public string Name { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get => caption ?? fieldName; set { caption = value; Changed(); } }
        public bool Visible {
            get => visible;
            set {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View?.Columns.Count(c => c.visibleIndex >= 0) ?? 0;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; View?.ResetData(); } }
        public int SortIndex { get; set; } = -1;
        public ColumnSortMode SortMode { get; set; }
        public int GroupIndex { get; set; } = -1;
        public UnboundColumnType UnboundType { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public override string ToString() => Caption;
    }

    public class GridColumnCollection : Collection<GridColumn> {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView v) { view = v; }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public void AddRange(GridColumn[] cols) { foreach (var c in cols) Add(c); }
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); item.View = view; view.ColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.ColumnsChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.ColumnsChanged(); }
    }

    public class GridColumnSortInfo {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder order) { Column = column; SortOrder = order; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo> {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView v) { view = v; }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Add(i); }
        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); item.Column.SortOrder = item.SortOrder; }
    }

    public class TileViewColumn : GridColumn { }
}
