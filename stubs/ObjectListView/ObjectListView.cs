// Stand-in for ObjectListView (BrightIdeasSoftware): an owner-drawn Details ListView that shows model objects through OLVColumn aspects, edits cells, raises CellRightClick and drags models between rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);
    public delegate void AspectPutterDelegate(object rowObject, object newValue);
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    public enum DropTargetLocation { None, Background, Item, AboveItem, BelowItem }

    /// <summary>A column that reads its cell from the row model: AspectGetter, else the property or field named AspectName.</summary>
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn(string title, string aspectName) { Text = title; AspectName = aspectName; }

        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectPutterDelegate AspectPutter { get; set; }
        public bool IsEditable { get; set; } = true;

        /// <summary>
        /// An AspectName with a dot in it, or one that names a method, finds no member here, so the
        /// cell shows empty and edits are dropped. ObjectListView's own column follows dotted
        /// chains such as "Owner.Name" and calls parameterless methods.
        /// </summary>
        MemberInfo Member(object model) => model == null || string.IsNullOrEmpty(AspectName) ? null
            : model.GetType().GetMember(AspectName, MemberTypes.Property | MemberTypes.Field,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault();

        public object GetValue(object model)
        {
            if (AspectGetter != null) return AspectGetter(model);
            MemberInfo m = Member(model);
            return m is PropertyInfo p ? p.GetValue(model, null) : (m as FieldInfo)?.GetValue(model);
        }

        public string GetStringValue(object model) => GetValue(model)?.ToString() ?? "";

        public void PutValue(object model, object value)
        {
            if (AspectPutter != null) { AspectPutter(model, value); return; }
            MemberInfo m = Member(model);
            Type t = (m as PropertyInfo)?.PropertyType ?? (m as FieldInfo)?.FieldType;
            if (t == null || (m is PropertyInfo pw && !pw.CanWrite)) return;
            try { if (value != null && !t.IsInstanceOfType(value)) value = Convert.ChangeType(value, Nullable.GetUnderlyingType(t) ?? t); }
            catch { return; }
            if (m is PropertyInfo p) p.SetValue(model, value, null); else ((FieldInfo)m).SetValue(model, value);
        }
    }

    /// <summary>A row of the list: the model it shows and its place in the tree.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject) { RowObject = rowObject; }
        public object RowObject { get; private set; }
        internal int Level;
        internal bool CanExpand;
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(OLVColumn column, Control control, Rectangle cellBounds, OLVListItem item, int subItemIndex)
        {
            Column = column; Control = control; CellBounds = cellBounds; ListViewItem = item; SubItemIndex = subItemIndex;
        }
        public bool Cancel { get; set; }
        /// <summary>The editor; a handler may replace it (it is then placed on CellBounds).</summary>
        public Control Control { get; set; }
        public OLVColumn Column { get; private set; }
        public OLVListItem ListViewItem { get; private set; }
        public object RowObject => ListViewItem.RowObject;
        public int SubItemIndex { get; private set; }
        public Rectangle CellBounds { get; private set; }
        public object Value { get; internal set; }
        public object NewValue { get; set; }
    }

    public class CellRightClickEventArgs : EventArgs
    {
        public object Model { get; internal set; }
        public OLVListItem Item { get; internal set; }
        public OLVColumn Column { get; internal set; }
        public int ColumnIndex { get; internal set; } = -1;
        public int RowIndex { get; internal set; } = -1;
        public Point Location { get; internal set; }
    }

    public class BeforeSortingEventArgs : EventArgs
    {
        public BeforeSortingEventArgs(OLVColumn column, SortOrder order) { ColumnToSort = column; SortOrder = order; }
        public bool Canceled { get; set; }
        public OLVColumn ColumnToSort { get; private set; }
        public SortOrder SortOrder { get; private set; }
    }

    public class ModelDropEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }
        public ObjectListView SourceListView { get; internal set; }
        public IList SourceModels { get; internal set; }
        public object TargetModel { get; internal set; }
        public OLVListItem DropTargetItem { get; internal set; }
        public int DropTargetIndex { get; internal set; } = -1;
        public DropTargetLocation DropTargetLocation { get; internal set; }
        /// <summary>Starts as None: a ModelCanDrop handler allows the drop by setting it.</summary>
        public DragDropEffects Effect { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Where dragged models may land.</summary>
    public class SimpleDropSink
    {
        public bool AcceptExternal { get; set; }
        public bool CanDropBetween { get; set; }
        public bool CanDropOnBackground { get; set; }
        public bool CanDropOnItem { get; set; } = true;
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode { None, SingleClick, DoubleClick }

        protected readonly List<object> roots = new List<object>();
        protected readonly HashSet<object> expanded = new HashSet<object>();
        OLVColumn sortColumn;
        SortOrder sortOrder;
        Control editor;
        CellEditEventArgs editArgs;
        int editIndex = -1, dropIndex = -1;
        DropTargetLocation dropWhere;
        SimpleDropSink dropSink;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            OwnerDraw = true;
            DoubleBuffered = true;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public CellEditActivateMode CellEditActivation { get; set; }
        /// <summary>
        /// These flags are only stored: IsSearchOnSortColumn, ShowImagesOnSubItems,
        /// ShowSortIndicators and UseFiltering (below) are never read in this stub. ObjectListView
        /// acts on them: it draws sort arrows in the header, shows sub-item images, searches on the
        /// sort column and applies its model filters.
        /// </summary>
        public bool IsSearchOnSortColumn { get; set; }
        public bool IsSimpleDragSource { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool ShowSortIndicators { get; set; }
        public bool UseAlternatingBackColors { get; set; }
        public Color AlternateRowBackColor { get; set; } = Color.FromArgb(240, 244, 250);
        public bool UseFiltering { get; set; }
        /// <summary>Rows are always real items here; the flag is kept for the designer.</summary>
        public new bool VirtualMode { get; set; }
        public bool IsSimpleDropSink { get => dropSink != null; set => DropSink = value ? dropSink ?? new SimpleDropSink() : null; }
        public SimpleDropSink DropSink { get => dropSink; set { dropSink = value; AllowDrop = value != null; } }

        public event CellEditEventHandler CellEditStarting;
        public event CellEditEventHandler CellEditFinishing;
        public event EventHandler<CellRightClickEventArgs> CellRightClick;
        public event EventHandler<ModelDropEventArgs> ModelCanDrop;
        public event EventHandler<ModelDropEventArgs> ModelDropped;
        public event EventHandler<BeforeSortingEventArgs> BeforeSorting;

        #region Models and rows
        public virtual IEnumerable Objects { get => roots.ToArray(); set => SetObjects(value); }

        public virtual void SetObjects(IEnumerable models)
        {
            roots.Clear();
            if (models != null) roots.AddRange(models.Cast<object>());
            BuildList();
        }

        public virtual void ClearObjects() { roots.Clear(); expanded.Clear(); BuildList(); }
        public virtual void RefreshObject(object model) { if (IndexOf(model) >= 0) BuildList(); }

        /// <summary>Removes rows, models and columns (as ListView.Clear does).</summary>
        public new void Clear()
        {
            CancelCellEdit();
            roots.Clear(); expanded.Clear(); sortColumn = null;
            base.Clear();
        }

        public int IndexOf(object model)
        {
            for (int i = 0; i < Items.Count; i++)
                if (((OLVListItem)Items[i]).RowObject == model) return i;
            return -1;
        }

        public int SelectedIndex
        {
            get => SelectedIndices.Count > 0 ? SelectedIndices[0] : -1;
            set
            {
                SelectedIndices.Clear();
                if (value < 0 || value >= Items.Count) return;
                Items[value].Selected = Items[value].Focused = true;
                Items[value].EnsureVisible();
            }
        }

        public IList SelectedObjects
        {
            get => SelectedIndices.Cast<int>().Select(i => ((OLVListItem)Items[i]).RowObject).ToList();
            set
            {
                SelectedIndices.Clear();
                foreach (object m in value ?? new object[0]) { int i = IndexOf(m); if (i >= 0) Items[i].Selected = true; }
            }
        }

        protected virtual bool Indented => false;
        protected virtual bool CanExpand(object model) => false;
        protected virtual IEnumerable GetChildren(object model) => null;

        /// <summary>Remakes the rows from the models, keeping the selected models selected.</summary>
        protected void BuildList()
        {
            var selected = new HashSet<object>(SelectedObjects.Cast<object>());
            var rows = new List<OLVListItem>();
            AddRows(rows, roots, 0, new HashSet<object>());
            BeginUpdate();
            Items.Clear();
            Items.AddRange(rows.ToArray());
            foreach (OLVListItem r in rows)
                if (selected.Contains(r.RowObject)) r.Selected = true;
            EndUpdate();
        }

        void AddRows(List<OLVListItem> rows, IEnumerable models, int level, HashSet<object> path)
        {
            if (models == null) return;
            IEnumerable<object> list = models.Cast<object>();
            if (sortColumn != null)
                list = sortOrder == SortOrder.Descending ? list.OrderByDescending(sortColumn.GetStringValue) : list.OrderBy(sortColumn.GetStringValue);
            foreach (object m in list.ToList())
            {
                var item = new OLVListItem(m) { Level = level, CanExpand = CanExpand(m) };
                for (int i = 0; i < Columns.Count; i++)
                {
                    string s = (Columns[i] as OLVColumn)?.GetStringValue(m) ?? "";
                    if (i == 0) item.Text = s; else item.SubItems.Add(s);
                }
                rows.Add(item);
                if (item.CanExpand && expanded.Contains(m) && path.Add(m))
                {
                    AddRows(rows, GetChildren(m), level + 1, path);
                    path.Remove(m);
                }
            }
        }

        protected void ToggleExpansion(object model)
        {
            if (!expanded.Remove(model)) expanded.Add(model);
            BuildList();
        }
        #endregion

        #region Geometry and drawing
        OLVListItem RowAt(int y)
        {
            foreach (OLVListItem it in Items)
            {
                Rectangle b = it.Bounds;
                if (y >= b.Top && y < b.Bottom) return it;
            }
            return null;
        }

        int ColumnAt(OLVListItem item, int x)
        {
            int left = item.Bounds.X;
            foreach (ColumnHeader c in Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
            {
                if (x >= left && x < left + c.Width) return c.Index;
                left += c.Width;
            }
            return -1;
        }

        int IndentOf(OLVListItem item) => Indented ? (item.Level + 1) * 16 : 0;

        Rectangle CellBounds(OLVListItem item, int col)
        {
            Rectangle b = item.Bounds;
            int x = b.X + Columns.Cast<ColumnHeader>().Where(c => c.DisplayIndex < Columns[col].DisplayIndex).Sum(c => c.Width);
            int indent = col == 0 ? Math.Min(IndentOf(item), Columns[0].Width) : 0;
            return new Rectangle(x + indent, b.Y, Columns[col].Width - indent, b.Height);
        }

        bool OnExpander(OLVListItem item, int x)
        {
            int left = CellBounds(item, 0).X - 16;
            return item.CanExpand && x >= left && x < left + 16;
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            var item = e.Item as OLVListItem;
            if (item == null) { e.DrawDefault = true; return; }
            Rectangle r = e.Bounds;
            if (e.ColumnIndex == 0) r.Width = Columns[0].Width;
            if (r.Width <= 0) return;
            bool sel = item.Selected && (FullRowSelect || e.ColumnIndex == 0);
            Color back = sel ? SystemColors.Highlight
                : UseAlternatingBackColors && item.Index % 2 == 1 ? AlternateRowBackColor : item.BackColor;
            using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, r);
            Rectangle text = r;
            if (e.ColumnIndex == 0 && Indented)
            {
                text = CellBounds(item, 0);
                text.Y = r.Y;
                if (item.CanExpand)
                {
                    var box = new Rectangle(text.X - 12, r.Y + (r.Height - 9) / 2, 8, 8);
                    Color fore = sel ? SystemColors.HighlightText : Color.DimGray;
                    using (var p = new Pen(fore))
                    {
                        e.Graphics.DrawRectangle(p, box);
                        e.Graphics.DrawLine(p, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                        if (!expanded.Contains(item.RowObject)) e.Graphics.DrawLine(p, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
                    }
                }
            }
            TextRenderer.DrawText(e.Graphics, e.SubItem?.Text ?? "", Font, text, sel ? SystemColors.HighlightText : item.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
            if (item.Index == dropIndex)
            {
                if (dropWhere == DropTargetLocation.Item) e.Graphics.DrawRectangle(Pens.Black, r.X, r.Y, r.Width - 1, r.Height - 1);
                else e.Graphics.FillRectangle(Brushes.Black, r.X, dropWhere == DropTargetLocation.AboveItem ? r.Y : r.Bottom - 2, r.Width, 2);
            }
        }
        #endregion

        #region Mouse and keys
        protected override void OnMouseDown(MouseEventArgs e)
        {
            OLVListItem item = RowAt(e.Y);
            if (e.Button == MouseButtons.Left && item != null && Indented && OnExpander(item, e.X))
                BeginInvoke((Action)(() => ToggleExpansion(item.RowObject)));
            if (e.Button == MouseButtons.Right)
            {
                if (item != null && !item.Selected) SelectedIndex = item.Index;
                int col = item == null ? -1 : ColumnAt(item, e.X);
                CellRightClick?.Invoke(this, new CellRightClickEventArgs
                {
                    Model = item?.RowObject, Item = item, RowIndex = item?.Index ?? -1, ColumnIndex = col,
                    Column = col < 0 ? null : Columns[col] as OLVColumn, Location = e.Location
                });
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CellEditActivation == CellEditActivateMode.SingleClick && e.Button == MouseButtons.Left) EditAt(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (CellEditActivation == CellEditActivateMode.DoubleClick && e.Button == MouseButtons.Left) EditAt(e.Location);
        }

        void EditAt(Point p)
        {
            OLVListItem item = RowAt(p.Y);
            if (item == null || OnExpander(item, p.X)) return;
            int col = ColumnAt(item, p.X);
            if (col >= 0) BeginInvoke((Action)(() => { if (item.ListView == this) StartCellEdit(item, col); }));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            OLVListItem item = SelectedIndex < 0 ? null : (OLVListItem)Items[SelectedIndex];
            if (item == null) return;
            if (e.KeyCode == Keys.F2 && CellEditActivation != CellEditActivateMode.None)
            {
                OLVColumn col = Columns.OfType<OLVColumn>().FirstOrDefault(c => c.IsEditable);
                if (col != null) StartCellEdit(item, col.Index);
            }
            else if (Indented && item.CanExpand && (e.KeyCode == Keys.Right && !expanded.Contains(item.RowObject)
                     || e.KeyCode == Keys.Left && expanded.Contains(item.RowObject)))
                ToggleExpansion(item.RowObject);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (editor != null && (keyData == Keys.Enter || keyData == Keys.Escape) && !((editor as ComboBox)?.DroppedDown ?? false))
            {
                EndEdit(keyData == Keys.Escape);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            var col = Columns[e.Column] as OLVColumn;
            var args = new BeforeSortingEventArgs(col, col == sortColumn && sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
            BeforeSorting?.Invoke(this, args);
            if (args.Canceled || col == null) return;
            sortColumn = col;
            sortOrder = args.SortOrder;
            BuildList();
        }
        #endregion

        #region Cell editing
        /// <summary>Opens an editor on the cell: a TextBox with the cell value, unless CellEditStarting cancels or swaps it.</summary>
        public void StartCellEdit(OLVListItem item, int subItemIndex)
        {
            EndEdit(false);
            var column = Columns[subItemIndex] as OLVColumn;
            if (column == null || !column.IsEditable) return;
            if (!item.Selected || SelectedIndices.Count > 1) SelectedIndex = item.Index;
            object value = column.GetValue(item.RowObject);
            // The default editor is always a TextBox, whatever the type of the value.
            // ObjectListView picks an editor by the value's type, such as a date picker for
            // DateTime. Here, only a CellEditStarting handler that replaces Control gives another
            // editor.
            var tb = new TextBox { Text = value?.ToString() ?? "", Font = Font };
            var args = new CellEditEventArgs(column, tb, CellBounds(item, subItemIndex), item, subItemIndex) { Value = value, NewValue = value };
            CellEditStarting?.Invoke(this, args);
            if (args.Control != tb) tb.Dispose();
            if (args.Cancel || args.Control == null) { args.Control?.Dispose(); return; }
            editArgs = args;
            editIndex = item.Index;
            editor = args.Control;
            editor.Bounds = args.CellBounds;
            Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            (editor as TextBox)?.SelectAll();
            editor.LostFocus += EditorLostFocus;
        }

        public void CancelCellEdit() => EndEdit(true);

        void EditorLostFocus(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                BeginInvoke((Action)(() =>
                {
                    if (editor == sender && !editor.ContainsFocus && !((editor as ComboBox)?.DroppedDown ?? false)) EndEdit(false);
                }));
        }

        /// <summary>Raises CellEditFinishing (Cancel set when the user pressed Escape) with the edited row selected, then stores NewValue unless cancelled.</summary>
        void EndEdit(bool cancel)
        {
            Control ctl = editor;
            CellEditEventArgs args = editArgs;
            if (ctl == null) return;
            editor = null;
            editArgs = null;
            args.Cancel = cancel;
            args.NewValue = cancel ? args.Value ?? "" : ctl is ComboBox cb && cb.SelectedItem != null ? cb.SelectedItem : ctl.Text;
            int clicked = SelectedIndex;
            bool moved = clicked != editIndex && editIndex < Items.Count;
            if (moved) SelectedIndex = editIndex;
            CellEditFinishing?.Invoke(this, args);
            if (!args.Cancel)
            {
                args.Column.PutValue(args.RowObject, args.NewValue);
                RefreshObject(args.RowObject);
            }
            if (moved && clicked >= 0 && clicked < Items.Count) SelectedIndex = clicked;
            if (ctl.ContainsFocus) Focus();
            ctl.Visible = false;
            BeginInvoke((Action)(() => { Controls.Remove(ctl); ctl.Dispose(); }));
        }
        #endregion

        #region Drag and drop
        class DragData
        {
            public ObjectListView Source;
            public IList Models;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (!IsSimpleDragSource || SelectedIndices.Count == 0) return;
            EndEdit(false);
            DoDragDrop(new DragData { Source = this, Models = SelectedObjects }, DragDropEffects.Move | DragDropEffects.Copy | DragDropEffects.Link);
            SetDropMark(-1, DropTargetLocation.None);
        }

        protected override void OnDragEnter(DragEventArgs e) { base.OnDragEnter(e); DragOverOrDrop(e, false); }
        protected override void OnDragOver(DragEventArgs e) { base.OnDragOver(e); DragOverOrDrop(e, false); }
        protected override void OnDragLeave(EventArgs e) { base.OnDragLeave(e); SetDropMark(-1, DropTargetLocation.None); }
        protected override void OnDragDrop(DragEventArgs e) { base.OnDragDrop(e); DragOverOrDrop(e, true); SetDropMark(-1, DropTargetLocation.None); }

        /// <summary>Finds where the models would land, asks ModelCanDrop, and on a drop it allows raises ModelDropped.</summary>
        void DragOverOrDrop(DragEventArgs e, bool drop)
        {
            e.Effect = DragDropEffects.None;
            var data = e.Data.GetData(typeof(DragData)) as DragData;
            SimpleDropSink sink = dropSink;
            if (sink == null || data == null || (data.Source != this && !sink.AcceptExternal)) { SetDropMark(-1, DropTargetLocation.None); return; }
            Point p = PointToClient(new Point(e.X, e.Y));
            OLVListItem item = RowAt(p.Y);
            var where = DropTargetLocation.None;
            if (item == null && Items.Count > 0 && sink.CanDropBetween && p.Y >= Items[Items.Count - 1].Bounds.Bottom)
            {
                item = (OLVListItem)Items[Items.Count - 1];
                where = DropTargetLocation.BelowItem;
            }
            else if (item == null)
                where = sink.CanDropOnBackground ? DropTargetLocation.Background : DropTargetLocation.None;
            else
            {
                Rectangle b = item.Bounds;
                int part = (p.Y - b.Top) * 4 / Math.Max(1, b.Height);   // quarter of the row: 0..3
                if (sink.CanDropBetween && (sink.CanDropOnItem ? part == 0 : part < 2)) where = DropTargetLocation.AboveItem;
                else if (sink.CanDropBetween && (sink.CanDropOnItem ? part == 3 : true)) where = DropTargetLocation.BelowItem;
                else if (sink.CanDropOnItem) where = DropTargetLocation.Item;
            }
            var args = new ModelDropEventArgs
            {
                ListView = this, SourceListView = data.Source, SourceModels = data.Models, TargetModel = item?.RowObject,
                DropTargetItem = item, DropTargetIndex = item?.Index ?? -1, DropTargetLocation = where, Effect = DragDropEffects.None
            };
            ModelCanDrop?.Invoke(this, args);
            e.Effect = args.Effect & e.AllowedEffect;
            SetDropMark(e.Effect == DragDropEffects.None || drop ? -1 : args.DropTargetIndex, where);
            if (drop && e.Effect != DragDropEffects.None) ModelDropped?.Invoke(this, args);
        }

        void SetDropMark(int index, DropTargetLocation where)
        {
            if (index == dropIndex && where == dropWhere) return;
            dropIndex = index;
            dropWhere = where;
            Invalidate();
        }
        #endregion
    }
}
