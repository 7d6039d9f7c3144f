// Stand-in for DevExpress.XtraGrid GridView (master-detail, row style), CardView, LayoutView and TileView.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid {
    /// <summary>
    /// Imitates XtraGrid's GridView, CardView, LayoutView and TileView as ColumnView subclasses
    /// whose rows show in a DataGridView. GridView turns its RowStyle event into back colour, fore
    /// colour and font on each row's cell style, and TileView turns ItemCustomize into back and
    /// fore colours only. For a clicked cell, GridView raises RowClick and then RowCellClick. As
    /// the main view of a control with level nodes, GridView picks a node by relation name, binds
    /// that node's template to the focused row's related rows and shows it.
    /// </summary>
    public enum GridEditingMode { Default, EditFormInplaceHideCurrentRow }

    public class RowStyleEventArgs : EventArgs {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : RowClickEventArgs {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e, rowHandle) { Column = column; }
        public GridColumn Column { get; }
        public object CellValue { get; internal set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class GridOptionsEditForm {
        public int EditFormColumnCount { get; set; }
    }

    /// <summary>Table view; as a master it shows the detail rows of the focused row (LevelTree) below the grid.</summary>
    public class GridView : ColumnView {
        public GridView() { }
        public event RowStyleEventHandler RowStyle;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public string ChildGridLevelName { get; set; }
        public int DefaultRelationIndex { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public int GroupRowHeight { get; set; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();

        internal override void StyleRow(int rowHandle, DataGridViewCellStyle style) {
            if (RowStyle == null) return;
            var e = new RowStyleEventArgs(rowHandle, new AppearanceObject());
            RowStyle(this, e);
            if (e.Appearance.Options.UseBackColor) { style.BackColor = e.Appearance.BackColor; if (e.HighPriority) style.SelectionBackColor = e.Appearance.BackColor; }
            if (e.Appearance.Options.UseForeColor) style.ForeColor = e.Appearance.ForeColor;
            if (e.Appearance.Options.UseFont) style.Font = e.Appearance.Font;
        }

        internal override void OnRowCellClick(MouseEventArgs e, int rowHandle, GridColumn column) {
            RowClick?.Invoke(this, new RowClickEventArgs(e, rowHandle));
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(e, rowHandle, column) { CellValue = GetRowCellValue(rowHandle, column) });
        }

        // ---- master-detail ----
        GridLevelNode DetailNode(object row, int relationIndex) {
            var nodes = GridControl?.MainView == this ? GridControl.LevelTree.Nodes : null;
            if (nodes == null || nodes.Count == 0 || row == null) return null;
            var rels = DataHelper.GetRelations(row);
            if (relationIndex >= 0 && relationIndex < rels.Length) return nodes.FirstOrDefault(n => n.RelationName == rels[relationIndex]);
            return relationIndex == 0 ? nodes[0] : null;
        }

        /// <summary>Shows (or hides) the detail of the focused row.</summary>
        internal void UpdateDetail() {
            if (GridControl?.MainView != this || GridControl.LevelTree.Nodes.Count == 0) return;
            var row = GetRow(FocusedRowHandle);
            var node = OptionsDetail.EnableMasterViewMode && row != null ? DetailNode(row, DefaultRelationIndex) ?? GridControl.LevelTree.Nodes[0] : null;
            var view = node?.LevelTemplate as ColumnView;
            if (view != null) view.DetailSource = DataHelper.GetRelation(row, node.RelationName);
            GridControl.ShowDetail(view);
        }

        /// <summary>The detail view of a row (only the focused row's detail is open), or null.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex) {
            // Only the focused row yields a detail view here, because one detail is open at a
            // time, whereas the library returns the detail of any expanded master row.
            if (!OptionsDetail.EnableMasterViewMode || rowHandle != FocusedRowHandle) return null;
            var node = DetailNode(GetRow(rowHandle), relationIndex);
            return node?.LevelTemplate is ColumnView v && v.Grid != null && v.Grid.Parent == GridControl ? v : null;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
    public class GridHitInfo { }
}

namespace DevExpress.XtraGrid.Views.Card {
    /// <summary>Cards are shown as rows of the visible fields.</summary>
    public class CardView : ColumnView {
        public string CardCaptionFormat { get; set; }
        public int FocusedCardTopFieldIndex { get; set; }
        public ViewInfo.CardHitInfo CalcHitInfo(Point p) {
            HitTest(p, out int h, out GridColumn c, out DataGridViewHitTestType t);
            // Hits come out only as Card or None, never EmptySpace, while the library's card hit
            // test also tells finer parts apart, such as card captions and empty space.
            return new ViewInfo.CardHitInfo { HitTest = h >= 0 ? ViewInfo.CardHitTest.Card : ViewInfo.CardHitTest.None, RowHandle = h, Column = c };
        }
    }
}

namespace DevExpress.XtraGrid.Views.Card.ViewInfo {
    public enum CardHitTest { None, Card, EmptySpace }
    public class CardHitInfo {
        public CardHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InCard => HitTest != CardHitTest.None && HitTest != CardHitTest.EmptySpace;
    }
}

namespace DevExpress.XtraGrid.Views.Layout {
    public class LayoutView : ColumnView { }
}

namespace DevExpress.XtraGrid.Views.Tile {
    public class TileViewItemElement {
        public GridColumn Column { get; set; }
        public Image Image { get; set; }
        public string Text { get; set; }
        public DevExpress.XtraEditors.TileItemContentAlignment ImageAlignment { get; set; }
        public DevExpress.XtraEditors.TileItemImageScaleMode ImageScaleMode { get; set; }
        public DevExpress.XtraEditors.TileItemContentAlignment TextAlignment { get; set; }
    }
    public class TileItemAppearances {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }
    public class TileViewItem {
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
    }
    public class TileViewItemCustomizeEventArgs : EventArgs {
        public TileViewItemCustomizeEventArgs(int rowHandle, TileViewItem item) { RowHandle = rowHandle; Item = item; }
        public int RowHandle { get; }
        public TileViewItem Item { get; }
    }
    public delegate void TileViewItemCustomizeEventHandler(object sender, TileViewItemCustomizeEventArgs e);
    public class ContextButtonOptions {
        public Color BottomPanelColor { get; set; }
        public Color TopPanelColor { get; set; }
    }

    /// <summary>Tiles are shown as rows; ItemCustomize colours them.</summary>
    public class TileView : ColumnView {
        public event TileViewItemCustomizeEventHandler ItemCustomize;
        public System.Collections.Generic.List<TileViewItemElement> TileTemplate { get; } = new System.Collections.Generic.List<TileViewItemElement>();
        public ContextButtonOptions ContextButtonOptions { get; } = new ContextButtonOptions();
        public ViewOptionsMisc OptionsTiles { get; } = new ViewOptionsMisc();
        internal override void StyleRow(int rowHandle, DataGridViewCellStyle style) {
            if (ItemCustomize == null) return;
            var item = new TileViewItem();
            ItemCustomize(this, new TileViewItemCustomizeEventArgs(rowHandle, item));
            var a = item.AppearanceItem.Normal;
            if (a.Options.UseBackColor) style.BackColor = a.BackColor;
            if (a.Options.UseForeColor) style.ForeColor = a.ForeColor;
        }
    }
}
