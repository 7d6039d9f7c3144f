// Stand-in for DevExpress.XtraTab: XtraTabControl is a TabControl whose pages can be hidden (PageVisible) and whose headers can be hidden.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab {
    /// <summary>
    /// Keeps every page in its own list and copies only the PageVisible ones into the WinForms
    /// TabControl when pages are added or a page's visibility changes. It keeps the prior selection
    /// when that page is still shown, and raises SelectedPageChanged only when the selected page
    /// differs from the last one reported.
    /// </summary>
    public class XtraTabPage : TabPage {
        bool visible = true;
        internal XtraTabControl Owner;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public bool PageVisible { get => visible; set { visible = value; Owner?.SyncPages(); } }
    }

    /// <summary>All pages, shown or hidden (only PageVisible ones are in the WinForms tab control).</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage> {
        readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> list = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl o) { owner = o; }
        public int Count => list.Count;
        public XtraTabPage this[int i] => list[i];
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) { p.Owner = owner; list.Add(p); } owner.SyncPages(); }
        public int IndexOf(XtraTabPage p) => list.IndexOf(p);
        public IEnumerator<XtraTabPage> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class TabPageChangedEventArgs : EventArgs {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize {
        DefaultBoolean showHeader = DefaultBoolean.Default;
        XtraTabPage last;
        bool syncing;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public new DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public string PaintStyleName { get; set; }
        public XtraTabPage SelectedTabPage {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) SelectedTab = value; }
        }
        public int SelectedTabPageIndex {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }
        public DefaultBoolean ShowTabHeader {
            get => showHeader;
            set {
                showHeader = value;
                // Headers are hidden here by using flat buttons with a fixed 0×1 item size, and
                // DisplayRectangle then returns the whole client area so pages cover the strip.
                // The DevExpress control simply draws no header row.
                if (value == DefaultBoolean.False) { base.Appearance = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; }
                else { base.Appearance = TabAppearance.Normal; SizeMode = TabSizeMode.Normal; }
                PerformLayout();
            }
        }
        public override Rectangle DisplayRectangle => showHeader == DefaultBoolean.False ? ClientRectangle : base.DisplayRectangle;
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Puts the PageVisible pages into the WinForms control, keeping the selection.</summary>
        internal void SyncPages() {
            var want = TabPages.list.Where(p => p.PageVisible).ToList();
            if (want.SequenceEqual(base.TabPages.Cast<TabPage>())) return;
            var sel = SelectedTab;
            syncing = true;
            try {
                SuspendLayout();
                base.TabPages.Clear();
                base.TabPages.AddRange(want.ToArray());
                ResumeLayout();
            } finally { syncing = false; }
            if (sel != null && want.Contains(sel)) SelectedTab = sel;
            OnSelectedIndexChanged(EventArgs.Empty);
        }
        /// <summary>A page gets Enter/Leave from the focus alone, as in the real control: a page chosen by code
        /// while the focus is elsewhere raises neither (WinForms' TabControl raises both on every switch).</summary>
        protected override void OnDeselected(TabControlEventArgs e) { if (SelectedTab != null && SelectedTab.ContainsFocus) base.OnDeselected(e); }
        protected override void OnSelected(TabControlEventArgs e) { if (ContainsFocus) base.OnSelected(e); }
        protected override void OnSelectedIndexChanged(EventArgs e) {
            if (syncing) return;
            base.OnSelectedIndexChanged(e);
            var now = SelectedTabPage;
            if (now == last) return;
            var prev = last;
            last = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }
    }
}
