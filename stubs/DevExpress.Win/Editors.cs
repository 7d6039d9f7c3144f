// Stand-in for DevExpress.XtraEditors controls: each editor derives from the nearest WinForms control and keeps its Properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace DevExpress.XtraEditors {
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, MiddleCenter }
    public enum TileItemContentAlignment { Default, TopCenter, BottomCenter }
    public enum TileItemImageScaleMode { Default, ZoomOutside }
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    interface IEdit {
        object EditValue { get; set; }
        IDXMenuManager MenuManager { get; set; }
    }

    /// <summary>Common editor surface; any editor control converts to it (the editors derive from different WinForms controls).</summary>
    public class BaseEdit {
        readonly IEdit edit;
        BaseEdit(IEdit e) { edit = e; }
        /// <summary>
        /// Here, an explicit cast of a control that does not implement IEdit gives null, and each
        /// cast builds a new wrapper, so two casts of one editor are different objects. In
        /// DevExpress the editors derive from BaseEdit, so the cast returns the control itself and
        /// throws for a non-editor.
        /// </summary>
        public static explicit operator BaseEdit(Control c) => c is IEdit e ? new BaseEdit(e) : null;
        public object EditValue { get => edit.EditValue; set => edit.EditValue = value; }
        public IDXMenuManager MenuManager { get => edit.MenuManager; set => edit.MenuManager = value; }
    }

    static class EditHelper {
        public static RepositoryItem Attach(Control c, RepositoryItem p, Action apply) {
            p.OwnerEdit = c;
            p.Changed += (s, e) => apply();
            return p;
        }
        /// <summary>Buttons of a button editor as small child buttons on its right edge.</summary>
        public static void LayoutButtons(Control owner, RepositoryItemButtonEdit p, List<Button> shown, bool skipCombo) {
            foreach (var b in shown) { owner.Controls.Remove(b); b.Dispose(); }
            shown.Clear();
            foreach (var eb in p.Buttons) {
                if (!eb.Visible || (skipCombo && (eb.Kind == ButtonPredefines.Combo || eb.Kind == ButtonPredefines.DropDown))) continue;
                var b = new Button { Text = eb.Label, Image = eb.Image, Dock = DockStyle.Right, Width = eb.Width > 0 ? eb.Width : 20, Enabled = eb.Enabled, TabStop = false, Cursor = Cursors.Default, FlatStyle = FlatStyle.Flat, Margin = Padding.Empty, Padding = Padding.Empty };
                b.FlatAppearance.BorderSize = 0;
                if (eb.Image != null) b.Text = "";
                var btn = eb;
                b.Click += (s, e) => p.RaiseButton(owner, btn);
                shown.Add(b);
                owner.Controls.Add(b);
            }
        }
    }

    public class TextEdit : TextBox, IEdit {
        readonly RepositoryItemTextEdit props;
        object editValue;
        bool setting;
        public TextEdit() { props = (RepositoryItemTextEdit)EditHelper.Attach(this, CreateProperties(), ApplyProperties); }
        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties => props;
        public IDXMenuManager MenuManager { get; set; }
        public bool EnterMoveNextControl { get; set; }
        public event EventHandler EditValueChanged;
        public virtual object EditValue {
            get => editValue;
            set {
                editValue = value;
                setting = true;
                try { Text = props.GetDisplayText(value); } finally { setting = false; }
                OnEditValueChanged();
            }
        }
        protected virtual void ApplyProperties() {
            UseSystemPasswordChar = props.UseSystemPasswordChar;
            PasswordChar = props.PasswordChar;
            ReadOnly = props.ReadOnly;
            if (props.MaxLength > 0) MaxLength = props.MaxLength;
            CharacterCasing = props.CharacterCasing;
        }
        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            if (!setting) { editValue = Text; OnEditValueChanged(); }
        }
        protected void OnEditValueChanged() {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this);
        }
        /// <summary>
        /// Only a RegEx mask ending in "]*" is checked, one typed key at a time, and pasted text is
        /// not checked. Other mask types and patterns are not enforced here, while DevExpress
        /// enforces its masks on the whole edit text.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e) {
            // A RegEx mask of one character class (e.g. "[0-9a-fA-F]*") rejects other characters.
            if (props.Mask.MaskType == Mask.MaskType.RegEx && !char.IsControl(e.KeyChar) && props.Mask.EditMask.EndsWith("]*")
                && !System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "^" + props.Mask.EditMask.TrimEnd('*') + "$"))
                e.Handled = true;
            base.OnKeyPress(e);
        }
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled) Parent?.SelectNextControl(this, true, true, true, true);
        }
    }

    public class MemoEdit : TextEdit {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; AcceptsReturn = true; }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
    }

    public class ButtonEdit : TextEdit {
        readonly List<Button> shown = new List<Button>();
        public ButtonEdit() { ApplyProperties(); }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        protected override void ApplyProperties() {
            base.ApplyProperties();
            if (Properties == null) return;
            if (Properties.TextEditStyle != TextEditStyles.Standard) ReadOnly = true;
            EditHelper.LayoutButtons(this, Properties, shown, false);
        }
    }

    public class SpinEdit : NumericUpDown, IEdit {
        readonly RepositoryItemSpinEdit props;
        public SpinEdit() {
            props = (RepositoryItemSpinEdit)EditHelper.Attach(this, new RepositoryItemSpinEdit(), ApplyProperties);
            props.IsFloatValue = true;
        }
        public RepositoryItemSpinEdit Properties => props;
        public IDXMenuManager MenuManager { get; set; }
        public event EventHandler EditValueChanged;
        /// <summary>Out-of-range values are clamped instead of throwing, as the DevExpress editor does.</summary>
        public new decimal Value { get => base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public object EditValue {
            get => Value;
            set => Value = value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
        }
        void ApplyProperties() {
            bool unlimited = props.MinValue == 0 && props.MaxValue == 0;
            // In DevExpress, both limits at zero mean an unlimited range. Here that case becomes
            // minus to plus 10^15, so Value clamps any number beyond it.
            Minimum = unlimited ? -1e15m : props.MinValue;
            Maximum = unlimited ? 1e15m : props.MaxValue;
            Increment = props.Increment;
            DecimalPlaces = props.IsFloatValue ? 2 : 0;
            ReadOnly = props.ReadOnly;
            InterceptArrowKeys = !props.ReadOnly;
        }
        protected override void OnValueChanged(EventArgs e) {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this);
        }
        public override void UpButton() { if (!props.ReadOnly) base.UpButton(); }
        public override void DownButton() { if (!props.ReadOnly) base.DownButton(); }
    }

    public class CheckEdit : CheckBox, IEdit {
        readonly RepositoryItemCheckEdit props;
        public CheckEdit() {
            props = (RepositoryItemCheckEdit)EditHelper.Attach(this, new RepositoryItemCheckEdit(), ApplyProperties);
            AutoSize = false;
        }
        public RepositoryItemCheckEdit Properties => props;
        public IDXMenuManager MenuManager { get; set; }
        public bool AutoSizeInLayoutControl { get; set; }
        public string ToolTip { get; set; }
        public bool ReadOnly { get => props.ReadOnly; set => props.ReadOnly = value; }
        public event EventHandler EditValueChanged;
        public object EditValue {
            get => Checked ? props.ValueChecked : props.ValueUnchecked;
            set => Checked = value is bool b ? b : DataHelper.SameValue(value, props.ValueChecked);
        }
        void ApplyProperties() {
            if (props.Caption != "") Text = props.Caption;
            AutoCheck = !props.ReadOnly;
        }
        protected override void OnCheckedChanged(EventArgs e) {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this);
        }
    }

    public class ComboBoxEdit : ComboBox, IEdit {
        readonly RepositoryItemComboBox props;
        object editValue;
        public ComboBoxEdit() { props = (RepositoryItemComboBox)EditHelper.Attach(this, new RepositoryItemComboBox(), ApplyProperties); }
        public RepositoryItemComboBox Properties => props;
        public IDXMenuManager MenuManager { get; set; }
        public string ToolTip { get; set; }
        public bool ReadOnly { get => props.ReadOnly; set => props.ReadOnly = value; }
        public event EventHandler EditValueChanged;
        public object EditValue {
            get => SelectedItem ?? (DropDownStyle == ComboBoxStyle.DropDownList ? editValue : Text);
            set {
                editValue = value;
                int i = value == null ? -1 : Items.IndexOf(value);
                if (i < 0 && value != null) i = Items.Cast<object>().ToList().FindIndex(o => DataHelper.SameValue(o, value));
                SelectedIndex = i;
                if (i < 0 && DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value);
            }
        }
        void ApplyProperties() {
            if (!props.Items.SequenceEqual(Items.Cast<object>())) {
                object sel = SelectedItem;
                BeginUpdate();
                Items.Clear();
                Items.AddRange(props.Items.ToArray());
                EndUpdate();
                if (sel != null && Items.Contains(sel)) SelectedItem = sel;
            }
            DropDownStyle = props.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            MaxDropDownItems = Math.Max(1, Math.Min(100, props.DropDownRows));
            // Here, ReadOnly disables the whole combo, so it is greyed and cannot take focus. A
            // DevExpress editor with ReadOnly set stays enabled and only refuses changes.
            Enabled = !props.ReadOnly;
        }
        protected override void OnSelectedIndexChanged(EventArgs e) {
            base.OnSelectedIndexChanged(e);
            RaiseEditValueChanged();
        }
        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            if (SelectedIndex < 0 && DropDownStyle != ComboBoxStyle.DropDownList) RaiseEditValueChanged();
        }
        void RaiseEditValueChanged() {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this);
        }
    }

    /// <summary>A drop-down list of the rows of Properties.DataSource, showing DisplayMember and giving ValueMember.</summary>
    public class LookUpEditBase : ComboBox, IEdit {
        class Item {
            public object Row, Value; public string Text;
            public override string ToString() => Text;
        }
        readonly RepositoryItemLookUpEditBase props;
        readonly List<Button> shown = new List<Button>();
        IBindingList watched;
        object editValue;
        bool filling;
        public LookUpEditBase() {
            props = (RepositoryItemLookUpEditBase)EditHelper.Attach(this, CreateProperties(), Fill);
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
        protected virtual RepositoryItemLookUpEditBase CreateProperties() => new RepositoryItemLookUpEditBase();
        public RepositoryItemLookUpEditBase Properties => props;
        public IDXMenuManager MenuManager { get; set; }
        public string ToolTip { get; set; }
        public bool ReadOnly { get => props.ReadOnly; set => props.ReadOnly = value; }
        public event EventHandler EditValueChanged;
        public object EditValue {
            get => SelectedItem is Item it ? it.Value : editValue;
            set { editValue = value; Select(value); }
        }
        public int ItemIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public object GetSelectedDataRow() => (SelectedItem as Item)?.Row;
        void Select(object value) {
            int idx = -1;
            for (int i = 0; i < Items.Count && value != null; i++)
                if (DataHelper.SameValue(((Item)Items[i]).Value, value)) { idx = i; break; }
            if (idx != SelectedIndex) SelectedIndex = idx; else if (idx < 0) RaiseEditValueChanged();
        }
        protected virtual IList SourceRows() => props.GetRows();
        void Fill() {
            if (watched != null) watched.ListChanged -= OnListChanged;
            var rows = SourceRows();
            watched = rows as IBindingList;
            if (watched != null) watched.ListChanged += OnListChanged;
            object keep = EditValue;
            filling = true;
            try {
                BeginUpdate();
                Items.Clear();
                // Each row becomes one plain list entry showing its display text. The DevExpress
                // popup with columns and headers is not built here.
                foreach (var r in rows) Items.Add(new Item { Row = r, Value = props.GetRowValue(r), Text = Convert.ToString(props.GetRowText(r)) });
                EndUpdate();
            } finally { filling = false; }
            editValue = keep;
            Select(keep);
            // As in ComboBoxEdit, ReadOnly disables the control here instead of only blocking
            // changes.
            Enabled = !props.ReadOnly;
            if (props is RepositoryItemButtonEdit be) EditHelper.LayoutButtons(this, be, shown, true);
        }
        void OnListChanged(object sender, ListChangedEventArgs e) {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor != null) return;
            Fill();
        }
        protected override void OnSelectedIndexChanged(EventArgs e) {
            base.OnSelectedIndexChanged(e);
            if (SelectedItem is Item it) editValue = it.Value;
            if (!filling) RaiseEditValueChanged();
        }
        void RaiseEditValueChanged() {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this);
        }
    }

    public class LookUpEdit : LookUpEditBase {
        protected override RepositoryItemLookUpEditBase CreateProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        public event GetNotInListValueEventHandler GetNotInListValue { add => Properties.GetNotInListValue += value; remove => Properties.GetNotInListValue -= value; }
    }

    public class TreeListLookUpEdit : LookUpEditBase {
        protected override RepositoryItemLookUpEditBase CreateProperties() => new RepositoryItemTreeListLookUpEdit();
        public new RepositoryItemTreeListLookUpEdit Properties => (RepositoryItemTreeListLookUpEdit)base.Properties;
        protected override IList SourceRows() => Properties.DataSource == null && Properties.TreeList != null
            ? DataHelper.GetList(Properties.TreeList.DataSource, null) : base.SourceRows();
    }

    /// <summary>Radio buttons built from Properties.Items.</summary>
    public class RadioGroup : Panel, IEdit {
        readonly RepositoryItemRadioGroup props;
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selected = -1;
        public RadioGroup() { props = (RepositoryItemRadioGroup)EditHelper.Attach(this, new RepositoryItemRadioGroup(), Build); }
        public RepositoryItemRadioGroup Properties => props;
        public IDXMenuManager MenuManager { get; set; }
        public bool ReadOnly { get => props.ReadOnly; set => props.ReadOnly = value; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;
        public int SelectedIndex {
            get => selected;
            set {
                if (value == selected) return;
                selected = value;
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                props.RaiseEditValueChanged(this);
            }
        }
        public object EditValue {
            get => selected >= 0 && selected < props.Items.Count ? props.Items[selected].Value : null;
            set => SelectedIndex = props.Items.ToList().FindIndex(i => DataHelper.SameValue(i.Value, value));
        }
        void Build() {
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            int n = props.Items.Count;
            if (n == 0) return;
            int cols = props.Columns > 0 ? props.Columns : (Height >= n * 22 ? 1 : n);
            int rows = (n + cols - 1) / cols;
            for (int i = 0; i < n; i++) {
                var it = props.Items[i];
                int idx = i;
                var b = new RadioButton { Text = it.Description, Enabled = it.Enabled && !props.ReadOnly, AutoSize = false, Checked = i == selected };
                b.CheckedChanged += (s, e) => { if (b.Checked) SelectedIndex = idx; };
                buttons.Add(b);
                Controls.Add(b);
            }
            PlaceButtons();
        }
        void PlaceButtons() {
            int n = buttons.Count;
            if (n == 0) return;
            int cols = props.Columns > 0 ? props.Columns : (Height >= n * 22 ? 1 : n);
            int rows = (n + cols - 1) / cols;
            int w = Math.Max(20, (ClientSize.Width - 4) / cols), h = Math.Max(18, (ClientSize.Height - 4) / rows);
            for (int i = 0; i < n; i++) buttons[i].SetBounds(2 + (i % cols) * w, 2 + (i / cols) * h, w, Math.Min(h, 24));
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); PlaceButtons(); }
    }

    public class CheckedListBoxItemCollection : IEnumerable {
        readonly CheckedListBoxControl owner;
        internal readonly List<CheckedListBoxItem> list = new List<CheckedListBoxItem>();
        internal CheckedListBoxItemCollection(CheckedListBoxControl o) { owner = o; }
        public int Count => list.Count;
        public CheckedListBoxItem this[int i] => list[i];
        public int Add(CheckedListBoxItem item) { item.Owner = owner; list.Add(item); return owner.BaseItems.Add(item, item.CheckState); }
        public void Clear() { list.Clear(); owner.BaseItems.Clear(); }
        public int IndexOf(CheckedListBoxItem item) => list.IndexOf(item);
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Check list whose Items are CheckedListBoxItem objects; ItemCheck is raised after the state changed.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize {
        public CheckedListBoxControl() { Items = new CheckedListBoxItemCollection(this); CheckOnClick = true; }
        internal ObjectCollection BaseItems => base.Items;
        public new CheckedListBoxItemCollection Items { get; }
        public new List<CheckedListBoxItem> CheckedItems => Items.list.Where(i => i.CheckState == CheckState.Checked).ToList();
        public new event Controls.ItemCheckEventHandler ItemCheck;
        /// <summary>
        /// MultiSimple and MultiExtended are ignored and None becomes One, because the WinForms
        /// CheckedListBox accepts only None and One. The DevExpress control also allows multiple
        /// selection.
        /// </summary>
        public new SelectionMode SelectionMode { get => base.SelectionMode; set { if (value == SelectionMode.One || value == SelectionMode.None) base.SelectionMode = SelectionMode.One; } }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice) {
            base.OnItemCheck(ice);
            if (ice.Index < 0 || ice.Index >= Items.Count) return;
            Items[ice.Index].SetState(ice.NewValue);
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }
    }

    public class LabelControl : Label {
        LabelAutoSizeMode mode;
        public LabelControl() { AutoSize = true; Appearance.Changed += (s, e) => ApplyAppearance(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get => mode; set { mode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; } }
        void ApplyAppearance() {
            if (Appearance.Font != null) Font = Appearance.Font;
            if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
        }
    }

    public class SimpleButton : Button {
        public SimpleButton() { Appearance.Changed += (s, e) => { if (Appearance.Font != null) Font = Appearance.Font; if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor; if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// ButtonStyle and ToolTip are only stored: nothing here draws the style or shows the tip,
        /// as DevExpress does. CheckEdit and the combo editors keep their ToolTip the same way.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public string ToolTip { get; set; }
    }

    public class DropDownButton : SimpleButton {
        public object DropDownControl { get; set; }
        public object MenuManager { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        /// <summary>
        /// Here, any click on the button raises Click and then opens the menu or toggles the
        /// control. DevExpress, by default, opens the drop-down only from the arrow part and raises
        /// Click for the rest.
        /// </summary>
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            if (DropDownControl is ContextMenuStrip m) m.Show(this, new Point(0, Height));
            else if (DropDownControl is Control c) { c.Visible = !c.Visible; c.BringToFront(); }
        }
    }

    public class PanelControl : Panel, ISupportInitialize {
        BorderStyles border = BorderStyles.Default;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public new BorderStyles BorderStyle { get => border; set { border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>One side of SplitContainerControl: a panel that can draw its Text as a caption.</summary>
    public class SplitGroupPanel : Panel {
        bool showCaption;
        Padding user;
        public bool ShowCaption { get => showCaption; set { showCaption = value; UpdatePadding(); Invalidate(); } }
        public new Padding Padding { get => user; set { user = value; UpdatePadding(); } }
        public new BorderStyles BorderStyle { get; set; }
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }
        void UpdatePadding() { base.Padding = new Padding(user.Left, user.Top + (showCaption ? Font.Height + 6 : 0), user.Right, user.Bottom); }
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (!showCaption) return;
            var r = new Rectangle(0, 0, Width, Font.Height + 4);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, r);
            TextRenderer.DrawText(e.Graphics, Text, new Font(Font, FontStyle.Bold), r, SystemColors.ControlLightLight, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>SplitContainer whose two sides are SplitGroupPanels filling the WinForms panels.</summary>
    public class SplitContainerControl : SplitContainer {
        int position = -1;
        SplitFixedPanel fixedPanel = XtraEditors.SplitFixedPanel.Panel1;
        public SplitContainerControl() {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
            base.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        }
        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public int SplitterPosition {
            get => SplitterDistance;
            set { position = value; TryApply(); }
        }
        void TryApply() {
            if (position < 0) return;
            int size = Orientation == Orientation.Vertical ? Width : Height;
            int d = fixedPanel == XtraEditors.SplitFixedPanel.Panel2 ? size - position - SplitterWidth : position;
            if (d > Panel1MinSize && d < size - Panel2MinSize - SplitterWidth) try { SplitterDistance = d; } catch (Exception) { }
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (!Created) TryApply(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); TryApply(); }
    }

    public class TileItemElement {
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>A tile: a button in its TileControl; a click raises ItemClick here and on the control.</summary>
    public class TileItem : Component {
        string text;
        bool enabled = true, visible = true;
        internal TileControl Owner;
        public List<TileItemElement> Elements { get; } = new List<TileItemElement>();
        public string Text { get => text ?? (Elements.Count > 0 ? Elements[0].Text : ""); set { text = value; Owner?.Rebuild(); } }
        public string Name { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Owner?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.Rebuild(); } }
        public event TileItemClickEventHandler ItemClick;
        public void PerformItemClick() { var e = new TileItemEventArgs(this); ItemClick?.Invoke(this, e); Owner?.RaiseItemClick(e); }
    }
    public class TileItemEventArgs : EventArgs {
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; }
    }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileGroup : Component {
        internal TileControl Owner;
        public TileGroup() { Items.Changed += (s, e) => Owner?.Rebuild(); }
        public string Name { get; set; }
        public NotifyCollection<TileItem> Items { get; } = new NotifyCollection<TileItem>();
    }

    /// <summary>Tiles of its groups, in order, as buttons.</summary>
    public class TileControl : FlowLayoutPanel {
        public TileControl() { AutoScroll = true; Groups.Changed += (s, e) => Rebuild(); }
        public NotifyCollection<TileGroup> Groups { get; } = new NotifyCollection<TileGroup>();
        public event TileItemClickEventHandler ItemClick;
        internal void RaiseItemClick(TileItemEventArgs e) { ItemClick?.Invoke(this, e); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        internal void Rebuild() {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList()) { Controls.Remove(c); c.Dispose(); }
            foreach (var g in Groups) {
                g.Owner = this;
                foreach (var t in g.Items) {
                    t.Owner = this;
                    if (!t.Visible) continue;
                    var img = t.Elements.Select(el => el.Image).FirstOrDefault(i => i != null);
                    // Each visible tile is a fixed 120 by 80 button with its first image above its
                    // text. Group captions and the DevExpress tile sizes and element layout are
                    // not shown.
                    var b = new Button { Text = t.Text, Name = t.Name, Enabled = t.Enabled, Size = new Size(120, 80), Image = img, TextImageRelation = TextImageRelation.ImageAboveText };
                    var tile = t;
                    b.Click += (s, e) => tile.PerformItemClick();
                    Controls.Add(b);
                }
            }
            ResumeLayout();
        }
    }
}

namespace DevExpress.XtraEditors.Container {
    /// <summary>Base of controls that host editors (GridControl).</summary>
    public class EditorContainer : Panel {
        public IDXMenuManager MenuManager { get; set; }
    }
}
