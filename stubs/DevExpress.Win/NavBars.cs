// Stand-in for DevExpress.XtraNavBar (groups of clickable links) and DevExpress.XtraBars (bar manager: inert containers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraNavBar {
    /// <summary>
    /// Models a navigation bar as groups of item links, plus a bar manager that only keeps
    /// settings. A change to a group, to its link collection, or to an owned item's caption,
    /// visibility or enabled state makes NavBarControl.Rebuild dispose its child controls. Rebuild
    /// then lays out a bold header label for each visible group and a LinkLabel for each visible
    /// item in expanded groups. BeginInit holds rebuilding off until EndInit. A header click
    /// toggles Expanded, and a link click sets SelectedLink before raising the item's LinkPressed
    /// and LinkClicked and then the control's LinkClicked.
    /// </summary>
    public enum LinkSelectionModeType { None, OneInGroup }
    public enum NavBarViewKind { Default, ExplorerBar }

    public class NavBarLinkEventArgs : EventArgs {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarItem : Component {
        string caption = "";
        bool visible = true, enabled = true;
        internal NavBarControl Owner;
        public NavBarItem() { }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Owner?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.Rebuild(); } }
        public bool Enabled { get => enabled; set { enabled = value; Owner?.Rebuild(); } }
        public string Hint { get; set; }
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public event NavBarLinkEventHandler LinkClicked, LinkPressed;
        internal void RaiseClicked(NavBarItemLink link) {
            var e = new NavBarLinkEventArgs(link);
            LinkPressed?.Invoke(this, e);
            LinkClicked?.Invoke(this, e);
        }
    }

    public class NavBarItemLink {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
    }

    public class NavBarItemLinkCollection : NotifyCollection<NavBarItemLink> {
        readonly NavBarGroup group;
        internal NavBarItemLinkCollection(NavBarGroup g) { group = g; }
        public void AddRange(NavBarItemLink[] links) { base.AddRange(links); }
        protected override void InsertItem(int index, NavBarItemLink item) { item.Group = group; base.InsertItem(index, item); }
    }

    public class NavBarGroup : Component {
        string caption = "";
        bool expanded = true, visible = true;
        internal NavBarControl Owner;
        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection(this); ItemLinks.Changed += (s, e) => Owner?.Rebuild(); }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Owner?.Rebuild(); } }
        public bool Expanded { get => expanded; set { expanded = value; Owner?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.Rebuild(); } }
        public NavBarItemLinkCollection ItemLinks { get; }
        public int SelectedLinkIndex {
            get => Owner?.SelectedLink?.Group == this ? ItemLinks.IndexOf(Owner.SelectedLink) : -1;
            set { if (Owner != null && value >= 0 && value < ItemLinks.Count) Owner.SelectedLink = ItemLinks[value]; }
        }
    }

    public class NavBarAppearances {
        public AppearanceObject Background { get; } = new AppearanceObject();
    }
    public class NavPaneOptions {
        public int ExpandedWidth { get; set; }
    }

    /// <summary>Group captions (click to fold) with a link per visible item; a click raises the item's LinkClicked and the control's LinkClicked.</summary>
    public class NavBarControl : Panel, ISupportInitialize {
        readonly NotifyCollection<NavBarGroup> groups = new NotifyCollection<NavBarGroup>();
        readonly NotifyCollection<NavBarItem> items = new NotifyCollection<NavBarItem>();
        bool initializing;
        public NavBarControl() {
            AutoScroll = true;
            groups.Changed += (s, e) => { foreach (var g in groups) g.Owner = this; Rebuild(); };
            items.Changed += (s, e) => { foreach (var i in items) i.Owner = this; };
            Appearance.Background.Changed += (s, e) => { if (Appearance.Background.Options.UseBackColor) BackColor = Appearance.Background.BackColor; };
        }
        public NotifyCollection<NavBarGroup> Groups => groups;
        public NotifyCollection<NavBarItem> Items => items;
        public NavBarGroup ActiveGroup { get; set; }
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        /// <summary>
        /// PaintStyleKind, View, ActiveGroup, LinkSelectionMode and OptionsNavPane are only stored
        /// here and never change what is drawn. The DevExpress control uses them to switch its
        /// view, track the active group, highlight a selected link and size its navigation pane.
        /// </summary>
        public NavBarViewKind PaintStyleKind { get; set; }
        public object View { get; set; }
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public NavBarItemLink SelectedLink { get; set; }
        public event NavBarLinkEventHandler LinkClicked;
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }

        internal void Rebuild() {
            if (initializing) return;
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList()) { Controls.Remove(c); c.Dispose(); }
            int y = 2, w = Math.Max(40, ClientSize.Width - 4);
            foreach (var g in groups.Where(g => g.Visible)) {
                var head = new Label { Text = (g.Expanded ? "▾ " : "▸ ") + g.Caption, Font = new Font(Font, FontStyle.Bold), BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight,
                    Location = new Point(2, y), Size = new Size(w, Font.Height + 8), TextAlign = ContentAlignment.MiddleLeft, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top, Cursor = Cursors.Hand };
                var grp = g;
                head.Click += (s, e) => grp.Expanded = !grp.Expanded;
                Controls.Add(head);
                y += head.Height + 2;
                if (!g.Expanded) continue;
                foreach (var link in g.ItemLinks.Where(l => l.Item.Visible)) {
                    var img = link.Item.SmallImage ?? link.Item.LargeImage;
                    var ll = new LinkLabel { Text = link.Item.Caption, Enabled = link.Item.Enabled, Location = new Point(8, y), Size = new Size(w - 8, Math.Max(Font.Height + 6, img != null ? Math.Min(img.Height, 32) + 4 : 0)),
                        Image = img, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(img != null ? Math.Min(img.Width, 32) + 4 : 0, 0, 0, 0),
                        LinkBehavior = LinkBehavior.HoverUnderline, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
                    if (!string.IsNullOrEmpty(link.Item.Hint)) new ToolTip().SetToolTip(ll, link.Item.Hint);
                    var l = link;
                    ll.LinkClicked += (s, e) => { SelectedLink = l; l.Item.RaiseClicked(l); LinkClicked?.Invoke(this, new NavBarLinkEventArgs(l)); };
                    Controls.Add(ll);
                    y += ll.Height + 2;
                }
                y += 4;
            }
            ResumeLayout();
        }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Rebuild(); }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo {
    public class StandardSkinExplorerBarViewInfoRegistrator {
        public StandardSkinExplorerBarViewInfoRegistrator(string skinName) { SkinName = skinName; }
        public string SkinName { get; }
    }
}

namespace DevExpress.XtraBars {
    public enum BarDockStyle { None, Top, Bottom }
    public enum BarCanDockStyle { Bottom = 16, All = 63 }

    public class BarOptions {
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
    }

    /// <summary>Bars hold no items in this code; they stay inert.</summary>
    public class Bar {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public bool Visible { get; set; } = true;
        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    public class BarDockControl : Control {
        public BarDockControl() { Size = Size.Empty; }
    }

    /// <summary>
    /// Nothing is docked or drawn here: Bars, MainMenu and StatusBar are plain stored values, and
    /// BeginInit and EndInit do nothing. The DevExpress BarManager shows its bars on Form as docked
    /// toolbars, a main menu and a status bar.
    /// </summary>
    public class BarManager : Component, IDXMenuManager, ISupportInitialize {
        public BarManager(IContainer container) { container?.Add(this); }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel the code shows on demand.</summary>
    public class PopupControlContainer : Panel {
        public BarManager Manager { get; set; }
        public new BorderStyles BorderStyle { get; set; }
    }
}

namespace DevExpress.XtraBars.Localization {
    public class BarLocalizer { }
}
