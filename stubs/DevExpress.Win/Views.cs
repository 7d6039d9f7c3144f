// Stand-in for DevExpress.XtraGrid views (BaseView, ColumnView, GridView, CardView, LayoutView, TileView): rows of the data source shown and edited in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base {
    public enum ShowFilterPanelMode { Default, Never }
    public enum ScrollVisibility { Never, Auto }
    public enum ShowButtonModeEnum { Default, ShowOnlyInEditor }

    public class FocusedRowChangedEventArgs : EventArgs {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex) { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CellValueChangedEventArgs : EventArgs {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowAllowEventArgs : EventArgs {
        public RowAllowEventArgs(int rowHandle, bool allow) { RowHandle = rowHandle; Allow = allow; }
        public int RowHandle { get; }
        public bool Allow { get; set; }
    }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    /// <summary>Option groups; setters that change what is shown call Changed.</summary>
    public class ViewOptions {
        internal Action Changed;
        protected void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(); }
    }

    public class ColumnViewOptionsBehavior : ViewOptions {
        bool editable = true, readOnly;
        public bool Editable { get => editable; set => Set(ref editable, value); }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
        /// <summary>
        /// AllowAddRows, AllowDeleteRows, EditingMode and AllowFixedGroups are not read by this
        /// stub. The grid it builds never lets users add or delete rows, while DevExpress bases
        /// that on these settings.
        /// </summary>
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public GridEditingMode EditingMode { get; set; }
        public DefaultBoolean AllowFixedGroups { get; set; }
    }

    public class ColumnViewOptionsView : ViewOptions {
        bool showIndicator = true, columnAutoWidth = true, rowAutoHeight, showColumnHeaders = true;
        /// <summary>
        /// Only ShowIndicator, ColumnAutoWidth, RowAutoHeight and ShowColumnHeaders reach the grid
        /// in this stub; the other settings of this group are stored without any effect.
        /// </summary>
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get => showIndicator; set => Set(ref showIndicator, value); }
        public bool ColumnAutoWidth { get => columnAutoWidth; set => Set(ref columnAutoWidth, value); }
        public bool RowAutoHeight { get => rowAutoHeight; set => Set(ref rowAutoHeight, value); }
        public bool ShowColumnHeaders { get => showColumnHeaders; set => Set(ref showColumnHeaders, value); }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowViewCaption { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool ShowQuickCustomizeButton { get; set; } = true;
    }

    public class ViewOptionsDetail : ViewOptions {
        bool master = true;
        public bool EnableMasterViewMode { get => master; set => Set(ref master, value); }
        public bool ShowDetailTabs { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
        public bool EnableDetailToolTip { get; set; }
    }

    public class ViewOptionsCustomization : ViewOptions {
        /// <summary>
        /// Of these, only AllowSort is read in this stub, on header clicks. Grouping, row sizing,
        /// column moving and the rest have no effect, and setting them raises no Changed.
        /// </summary>
        public bool AllowGroup { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
    }

    public class ViewOptionsSelection : ViewOptions {
        bool multiSelect;
        public bool MultiSelect { get => multiSelect; set => Set(ref multiSelect, value); }
    }

    public class ViewOptionsMisc {
        public bool AllowFindPanel { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool HighlightFindResults { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public Size ItemSize { get; set; }
        public Orientation Orientation { get; set; }
    }

    /// <summary>Named appearances of a view (rows, headers, cards...).</summary>
    public class ViewAppearances {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
    }

    public abstract class BaseView : Component, ISupportInitialize {
        GridControl gridControl;
        public GridControl GridControl { get => gridControl; set { gridControl = value; if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this); } }
        public string Name { get; set; }
        public string ViewCaption { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click, DoubleClick, GotFocus, LostFocus;
        public event MouseEventHandler MouseDown, MouseUp, MouseMove;
        public event KeyEventHandler KeyDown, KeyUp;
        public event KeyPressEventHandler KeyPress;
        /// <summary>
        /// These do nothing in this stub, whereas DevExpress defers view initialization until
        /// EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public virtual void RefreshData() { ResetData(); }
        public virtual int RowCount => 0;
        internal virtual void ResetData() { }
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseGotFocus(EventArgs e) => GotFocus?.Invoke(this, e);
        internal void RaiseLostFocus(EventArgs e) => LostFocus?.Invoke(this, e);
    }

    /// <summary>
    /// Rows of the data source in a DataGridView (row handle = row index in the view, after sorting).
    /// Data is read lazily: on first use, or once the grid is shown (after the form's Load).
    /// </summary>
    public class ColumnView : BaseView {
        class LookupItem {
            public object Value; public string Text;
            public override string ToString() => Text;
        }
        DataGridView grid;
        IList source;
        IBindingList watched;
        object detailSource;
        List<object> rows = new List<object>();
        List<GridColumn> shown = new List<GridColumn>();
        readonly Dictionary<object, Dictionary<GridColumn, object>> unbound = new Dictionary<object, Dictionary<GridColumn, object>>();
        bool dirty = true, posted, filling, columnsDirty = true, checkWasEditing;
        int focused = GridControl.InvalidRowHandle;
        object focusedRow;

        public ColumnView() {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            foreach (var o in new ViewOptions[] { OptionsBehavior, OptionsView, OptionsDetail, OptionsSelection, OptionsCustomization })
                o.Changed = () => { columnsDirty = true; if (grid != null) ApplyOptions(); ResetData(); };
        }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public ViewOptionsDetail OptionsDetail { get; } = new ViewOptionsDetail();
        public ViewOptionsSelection OptionsSelection { get; } = new ViewOptionsSelection();
        public ViewOptionsCustomization OptionsCustomization { get; } = new ViewOptionsCustomization();
        /// <summary>
        /// OptionsFind and OptionsFilter are only stored: this stub shows no find panel or filter
        /// UI, which DevExpress views offer.
        /// </summary>
        public ViewOptionsMisc OptionsFind { get; } = new ViewOptionsMisc();
        public ViewOptionsMisc OptionsFilter { get; } = new ViewOptionsMisc();
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        /// <summary>
        /// ActiveFilterEnabled, GroupCount and VertScrollVisibility are only stored, and no
        /// filtering, grouping or scroll-bar setting follows from them here, unlike DevExpress.
        /// </summary>
        public bool ActiveFilterEnabled { get; set; } = true;
        public int GroupCount { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>
        /// Raised by SetRowCellValue just before each write, including programmatic calls and popup
        /// or grid-cell commits. DevExpress raises CellValueChanging only while a user edits a cell
        /// in its editor.
        /// </summary>
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        /// <summary>
        /// Raised from the grid's RowLeave with Allow true, and nothing reads Allow afterwards. A
        /// handler that sets it false therefore does not keep focus on the row, as it would in
        /// DevExpress.
        /// </summary>
        public event RowAllowEventHandler BeforeLeaveRow;
        public event EventHandler DataSourceChanged;

        // ---- data ----
        internal DataGridView Grid => grid;
        internal object DetailSource { get => detailSource; set { detailSource = value; ResetData(); } }
        IList SourceList() => GridControl != null && GridControl.MainView == this ? GridControl.GetSourceList() : DataHelper.GetList(detailSource, null);

        internal override void ResetData() {
            dirty = true;
            if (grid != null && grid.IsHandleCreated && !posted) {
                posted = true;
                grid.BeginInvoke((Action)(() => { posted = false; EnsureData(); }));
            }
        }
        internal void ColumnsChanged() { columnsDirty = true; ResetData(); }
        public override void RefreshData() { dirty = true; EnsureData(); }

        internal void EnsureData() {
            if (!dirty) return;
            dirty = false;
            var l = SourceList();
            if (!ReferenceEquals(l, source)) {
                if (watched != null) watched.ListChanged -= OnListChanged;
                source = l;
                watched = l as IBindingList;
                if (watched != null) watched.ListChanged += OnListChanged;
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && l.Count > 0) PopulateColumns(l);
            rows = l.Cast<object>().ToList();
            SortRows();
            if (grid != null) Fill();
            int i = focusedRow == null ? -1 : rows.FindIndex(r => SameRow(r, focusedRow));
            SetFocused(i >= 0 ? i : focused >= 0 ? Math.Min(focused, rows.Count - 1) : rows.Count > 0 ? 0 : GridControl.InvalidRowHandle);
            if (this is GridView gv) gv.UpdateDetail();
        }
        void OnListChanged(object sender, ListChangedEventArgs e) {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < source.Count && !dirty) {
                int h = rows.FindIndex(r => SameRow(r, source[e.NewIndex]));
                if (h >= 0) { RefreshCells(h); return; }
            }
            if (filling) return;
            ResetData();
            if (grid == null || !grid.IsHandleCreated) EnsureData();
        }
        static bool SameRow(object a, object b) => ReferenceEquals(a, b) || (a is DataRowView x && b is DataRowView y && x.Row == y.Row);

        void PopulateColumns(IList l) {
            int i = 0;
            foreach (var f in DataHelper.GetFieldNames(l)) Columns.Add(new GridColumn { FieldName = f, Caption = f, Name = "col" + f, VisibleIndex = i++ });
        }

        void SortRows() {
            // Grouping columns only order the rows in this stub: no group rows are made, so each
            // row handle is a data row index counted from 0. DevExpress gives group rows negative
            // handles.
            var keys = Columns.Where(c => c.GroupIndex >= 0 && c.SortOrder == ColumnSortOrder.None).OrderBy(c => c.GroupIndex)
                .Concat(Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.GroupIndex >= 0 ? c.GroupIndex - 1000 : c.SortIndex)).ToList();
            if (keys.Count == 0) return;
            var idx = Enumerable.Range(0, rows.Count).ToList();
            var sorted = rows.Select((r, n) => new { r, n }).ToList();
            sorted.Sort((a, b) => {
                foreach (var c in keys) {
                    int d = Compare(CellRaw(a.r, c), CellRaw(b.r, c));
                    if (d != 0) return c.SortOrder == ColumnSortOrder.Descending ? -d : d;
                }
                return a.n.CompareTo(b.n);
            });
            rows = sorted.Select(x => x.r).ToList();
        }
        static int Compare(object a, object b) {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        object CellRaw(object row, GridColumn c) {
            if (c.UnboundType != UnboundColumnType.Bound)
                return unbound.TryGetValue(RowKey(row), out var d) && d.TryGetValue(c, out var v) ? v : null;
            return DataHelper.GetValue(row, c.FieldName);
        }
        static object RowKey(object row) => row is DataRowView d ? d.Row : row;

        // ---- row access ----
        public override int RowCount { get { EnsureData(); return rows.Count; } }
        public int DataRowCount => RowCount;
        public bool IsValidRowHandle(int h) { EnsureData(); return h >= 0 && h < rows.Count; }
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public int GetDataSourceRowIndex(int rowHandle) {
            var r = GetRow(rowHandle);
            if (r == null) return -1;
            for (int i = 0; i < source.Count; i++) if (SameRow(source[i], r)) return i;
            return -1;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRow(rowHandle) is object r ? CellRaw(r, column) : null;
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => DisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) {
            var r = GetRow(rowHandle);
            if (r == null || column == null) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (column.UnboundType != UnboundColumnType.Bound) {
                if (!unbound.TryGetValue(RowKey(r), out var d)) unbound[RowKey(r)] = d = new Dictionary<GridColumn, object>();
                d[column] = value;
            }
            else {
                bool f = filling;
                filling = true;
                try { DataHelper.SetValue(r, column.FieldName, value); } finally { filling = f; }
            }
            RefreshCells(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        // ---- focus and selection ----
        public int FocusedRowHandle {
            get { EnsureData(); return focused; }
            set { EnsureData(); SetFocused(value); }
        }
        void SetFocused(int h) {
            if (rows.Count == 0) h = GridControl.InvalidRowHandle;
            else if (h >= rows.Count) h = rows.Count - 1;
            else if (h < 0 && h != GridControl.InvalidRowHandle) h = 0;
            int prev = focused;
            object prevRow = focusedRow;
            focused = h;
            focusedRow = h >= 0 ? rows[h] : null;
            SyncCurrentCell();
            if (prev != h || !SameRow(prevRow, focusedRow)) {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, h));
                if (this is GridView gv) gv.UpdateDetail();
            }
        }
        void SyncCurrentCell() {
            if (grid == null || filling) return;
            filling = true;
            try {
                if (focused >= 0 && focused < grid.RowCount && grid.ColumnCount > 0) {
                    int c = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : 0;
                    if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != focused) grid.CurrentCell = grid[Math.Max(0, Math.Min(c, grid.ColumnCount - 1)), focused];
                    if (!grid.MultiSelect) { grid.ClearSelection(); grid.Rows[focused].Selected = true; }
                }
            } catch (InvalidOperationException) { } finally { filling = false; }
        }
        public void CloseEditor() { ClosePopup(true); grid?.EndEdit(); }
        /// <summary>
        /// Does nothing, because this stub makes no group rows; DevExpress expands every group row.
        /// </summary>
        public void ExpandAllGroups() { }
        public void Focus() { grid?.Focus(); }

        // ---- display ----
        internal bool CanEdit(GridColumn c) => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && !(c.ColumnEdit?.ReadOnly ?? false);

        string DisplayText(int rowHandle, GridColumn c, object value) {
            string text = c.ColumnEdit != null ? c.ColumnEdit.GetDisplayText(value) : c.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null) {
                var e = new CustomColumnDisplayTextEventArgs(c, value, text, GetDataSourceRowIndex(rowHandle));
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        /// <summary>Row colours from the view (GridView raises RowStyle).</summary>
        internal virtual void StyleRow(int rowHandle, DataGridViewCellStyle style) { }

        internal DataGridView EnsureGrid() {
            if (grid != null) return grid;
            grid = new DataGridView {
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersWidth = 24,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, BackgroundColor = SystemColors.Window,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
            };
            grid.HandleCreated += (s, e) => { if (dirty) ResetData(); };
            grid.CurrentCellChanged += (s, e) => { if (!filling && grid.CurrentCell != null) SetFocused(grid.CurrentCell.RowIndex); };
            // Mono's grid raises RowLeave, not RowValidating, when the user moves to another row.
            grid.RowLeave += (s, e) => { if (!filling && BeforeLeaveRow != null) BeforeLeaveRow(this, new RowAllowEventArgs(e.RowIndex, true)); };
            grid.CellFormatting += OnCellFormatting;
            grid.CellValueChanged += (s, e) => { if (!filling && e.RowIndex >= 0 && e.ColumnIndex >= 0) Push(e.RowIndex, e.ColumnIndex); };
            grid.CurrentCellDirtyStateChanged += (s, e) => {
                if (grid.IsCurrentCellDirty && !(grid.CurrentCell is DataGridViewTextBoxCell)) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            grid.DataError += (s, e) => { e.ThrowException = false; };
            grid.CellClick += (s, e) => {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count || !CanEdit(shown[e.ColumnIndex])) return;
                if (IsPopup(shown[e.ColumnIndex])) ShowPopup(e.RowIndex, e.ColumnIndex);
                else if (!grid.IsCurrentCellInEditMode) grid.BeginEdit(false);
            };
            grid.CellMouseDown += (s, e) => {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.RowIndex != focused) FocusedRowHandle = e.RowIndex;
                checkWasEditing = e.RowIndex >= 0 && e.ColumnIndex >= 0 && grid.CurrentCell == grid[e.ColumnIndex, e.RowIndex] && grid.IsCurrentCellInEditMode;
            };
            grid.CellMouseClick += (s, e) => {
                // A check cell toggles on the first click, as in the DevExpress grid (the WinForms grid toggles only a cell in edit mode).
                if (e.Button == MouseButtons.Left && !checkWasEditing && e.RowIndex >= 0 && e.RowIndex < rows.Count && e.ColumnIndex >= 0 && e.ColumnIndex < shown.Count
                    && grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && CanEdit(shown[e.ColumnIndex])) {
                    grid[e.ColumnIndex, e.RowIndex].Value = !true.Equals(grid[e.ColumnIndex, e.RowIndex].Value);
                }
            };
            grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) OnRowCellClick(GridControl.Translate(grid, e), e.RowIndex, e.ColumnIndex >= 0 && e.ColumnIndex < shown.Count ? shown[e.ColumnIndex] : null); };
            // A left click toggles this column between Ascending and Descending and clears the
            // sort on every non-grouping column. DevExpress adds the column to the existing sort
            // on Shift+click and clears its sort on Ctrl+click, and this handler checks neither
            // key.
            grid.ColumnHeaderMouseClick += (s, e) => {
                if (e.Button != MouseButtons.Left || e.ColumnIndex >= shown.Count || !OptionsCustomization.AllowSort) return;
                var c = shown[e.ColumnIndex];
                if (!c.OptionsColumn.AllowSort) return;
                var next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                foreach (var o in Columns) if (o != c && o.GroupIndex < 0) o.SortOrder = ColumnSortOrder.None;
                c.SortOrder = next;
                columnsDirty = true;
                RefreshData();
            };
            grid.Click += (s, e) => RaiseClick(e);
            grid.DoubleClick += (s, e) => RaiseDoubleClick(e);
            grid.MouseDown += (s, e) => RaiseMouseDown(GridControl?.Translate(grid, e) ?? e);
            grid.MouseUp += (s, e) => RaiseMouseUp(GridControl?.Translate(grid, e) ?? e);
            grid.MouseMove += (s, e) => RaiseMouseMove(GridControl?.Translate(grid, e) ?? e);
            grid.KeyDown += (s, e) => RaiseKeyDown(e);
            grid.KeyUp += (s, e) => RaiseKeyUp(e);
            grid.KeyPress += (s, e) => RaiseKeyPress(e);
            grid.GotFocus += (s, e) => RaiseGotFocus(e);
            grid.LostFocus += (s, e) => RaiseLostFocus(e);
            GridControl?.ForwardEvents(grid);
            ApplyOptions();
            return grid;
        }

        internal virtual void OnRowCellClick(MouseEventArgs e, int rowHandle, GridColumn column) { }

        // ---- lookup and combo cells ----
        // They are edited in a ComboBox of the view's own laid over the cell: the WinForms combo cell
        // can't map the shown text back to the value under Mono. Choosing an item stores its value.
        ComboBox popup;
        bool popupOpen;
        int popupRow, popupSession;
        GridColumn popupColumn;
        static bool IsPopup(GridColumn c) => c.ColumnEdit is RepositoryItemLookUpEditBase || c.ColumnEdit is RepositoryItemComboBox;

        void ShowPopup(int h, int col) {
            ClosePopup(false);
            if (h < 0 || h >= rows.Count) return;
            if (popup == null) {
                var p = popup = new ComboBox { Visible = false };
                p.SelectionChangeCommitted += (s, e) => ClosePopup(true);
                p.DropDownClosed += (s, e) => { int n = popupSession; grid.BeginInvoke((Action)(() => { if (n == popupSession && !p.DroppedDown) ClosePopup(true); })); };
                p.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) ClosePopup(false); else if (e.KeyCode == Keys.Enter) ClosePopup(true); };
                p.LostFocus += (s, e) => { int n = popupSession; grid.BeginInvoke((Action)(() => { if (n == popupSession && !p.Focused && !p.DroppedDown) ClosePopup(true); })); };
                grid.Controls.Add(p);
            }
            var c = shown[col];
            var cb = popup;
            var free = c.ColumnEdit is RepositoryItemComboBox rc && rc.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cb.Font = grid.Font;
            cb.DropDownStyle = free ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            cb.Items.Clear();
            if (c.ColumnEdit is RepositoryItemLookUpEditBase lk)
                foreach (var r in lk.GetRows()) cb.Items.Add(new LookupItem { Value = lk.GetRowValue(r), Text = Convert.ToString(lk.GetRowText(r)) });
            else cb.Items.AddRange(((RepositoryItemComboBox)c.ColumnEdit).Items.ToArray());
            object cur = CellRaw(rows[h], c);
            int i = cb.Items.Cast<object>().ToList().FindIndex(o => DataHelper.SameValue(o is LookupItem li ? li.Value : o, cur));
            cb.SelectedIndex = i;
            if (i < 0 && free) cb.Text = Convert.ToString(cur is DBNull ? null : cur);
            cb.Bounds = grid.GetCellDisplayRectangle(col, h, false);
            popupRow = h; popupColumn = c; popupOpen = true; popupSession++;
            cb.Visible = true;
            cb.BringToFront();
            cb.Focus();
        }

        void ClosePopup(bool commit) {
            if (!popupOpen) return;
            popupOpen = false;
            var cb = popup;
            if (commit && popupRow < rows.Count && (cb.SelectedIndex >= 0 || cb.DropDownStyle == ComboBoxStyle.DropDown)) {
                object v = cb.SelectedItem is LookupItem li ? li.Value : cb.SelectedItem ?? cb.Text;
                object old = CellRaw(rows[popupRow], popupColumn);
                if (!DataHelper.SameValue(v, old)) SetRowCellValue(popupRow, popupColumn, v);
            }
            bool had = cb.Focused;
            cb.Visible = false;
            if (had) grid.Focus();
        }

        void ApplyOptions() {
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            grid.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
        }

        Type FieldType(GridColumn c) {
            if (source is DataView dv) return dv.Table.Columns.Contains(c.FieldName) ? dv.Table.Columns[c.FieldName].DataType : null;
            return rows.Select(r => CellRaw(r, c)).FirstOrDefault(v => v != null && !(v is DBNull))?.GetType();
        }

        void BuildColumns() {
            columnsDirty = false;
            grid.Columns.Clear();
            shown = Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
            foreach (var c in shown) {
                bool edit = CanEdit(c);
                DataGridViewColumn dc;
                if (c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && FieldType(c) == typeof(bool)))
                    dc = new DataGridViewCheckBoxColumn();
                else dc = new DataGridViewTextBoxColumn();
                dc.HeaderText = c.Caption;
                dc.Name = c.Name ?? c.FieldName;
                dc.Width = Math.Max(20, c.Width);
                dc.FillWeight = Math.Max(1, c.Width);
                dc.ReadOnly = !edit || IsPopup(c);
                dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                if (c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                else if (c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns.Add(dc);
                dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
        }

        object GridValue(object row, int col) {
            var c = shown[col];
            object v = CellRaw(row, c);
            if (v is DBNull) v = null;
            var dc = grid.Columns[col];
            if (dc is DataGridViewCheckBoxColumn)
                return v is bool b ? b : c.ColumnEdit is RepositoryItemCheckEdit ce ? DataHelper.SameValue(v, ce.ValueChecked) : v != null && DataHelper.SameValue(v, 1);
            return v;
        }

        void Fill() {
            ClosePopup(false);
            filling = true;
            try {
                if (columnsDirty) BuildColumns();
                grid.Rows.Clear();
                if (grid.ColumnCount == 0 || rows.Count == 0) return;
                var all = new DataGridViewRow[rows.Count];
                for (int i = 0; i < rows.Count; i++) {
                    var r = new DataGridViewRow();
                    r.CreateCells(grid);
                    for (int c = 0; c < shown.Count; c++) r.Cells[c].Value = GridValue(rows[i], c);
                    all[i] = r;
                }
                grid.Rows.AddRange(all);
            } finally { filling = false; }
            SyncCurrentCell();
        }

        void RefreshCells(int h) {
            if (grid == null || h < 0 || h >= grid.RowCount || h >= rows.Count) return;
            bool f = filling;
            filling = true;
            try { for (int c = 0; c < shown.Count; c++) grid[c, h].Value = GridValue(rows[h], c); } finally { filling = f; }
            grid.InvalidateRow(h);
        }

        void Push(int h, int col) {
            if (h >= rows.Count || col >= shown.Count) return;
            var c = shown[col];
            object v = grid[col, h].Value;
            if (grid.Columns[col] is DataGridViewCheckBoxColumn && c.ColumnEdit is RepositoryItemCheckEdit ce) v = true.Equals(v) ? ce.ValueChecked : ce.ValueUnchecked;
            // An edit that leaves the value as it was changes nothing (no CellValueChanged).
            object old = CellRaw(rows[h], c);
            if (DataHelper.SameValue(v, old) || (Convert.ToString(v) == "" && Convert.ToString(old) == "")) return;
            SetRowCellValue(h, c, v);
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Not while the data waits for a refill: the view's handlers would refill the grid in the middle of its paint.
            if (dirty || e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex >= shown.Count) return;
            StyleRow(e.RowIndex, e.CellStyle);
            var dc = grid.Columns[e.ColumnIndex];
            if (dc is DataGridViewCheckBoxColumn) return;
            var c = shown[e.ColumnIndex];
            e.Value = DisplayText(e.RowIndex, c, CellRaw(rows[e.RowIndex], c));
            e.FormattingApplied = true;
        }

        /// <summary>Row and column under a point given in GridControl client coordinates.</summary>
        internal void HitTest(Point p, out int rowHandle, out GridColumn column, out DataGridViewHitTestType type) {
            rowHandle = GridControl.InvalidRowHandle; column = null; type = DataGridViewHitTestType.None;
            if (grid == null || GridControl == null) return;
            var q = grid.PointToClient(GridControl.PointToScreen(p));
            var h = grid.HitTest(q.X, q.Y);
            type = h.Type;
            if (h.RowIndex >= 0) rowHandle = h.RowIndex;
            if (h.ColumnIndex >= 0 && h.ColumnIndex < shown.Count) column = shown[h.ColumnIndex];
        }
    }
}
