// Stand-in for DevExpress.XtraEditors.Repository/Controls/Mask: editor settings objects ("Properties") and their parts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Mask {
    /// <summary>
    /// Holds editor settings objects that raise Changed when some of their settings are assigned.
    /// Their lists raise Changed on every insert, remove, replace or clear, and once for a whole
    /// AddRange batch, so the owning settings object can pass the change on. Lookup settings find a
    /// DataSource row for a key value by comparing each row's ValueMember value. They take the
    /// row's text from DisplayMember, and ask GetNotInListValue for that text when a row lacks the
    /// field and a handler is attached.
    /// </summary>
    public enum MaskType { None, RegEx }

    public class MaskProperties {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Delete, Combo, DropDown, Search }
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum BorderStyles { Default, NoBorder, Flat }

    /// <summary>A list that tells its owner when it changes.</summary>
    public class NotifyCollection<T> : Collection<T> {
        public event EventHandler Changed;
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Items.Add(i); OnChanged(); }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }

    public class EditorButton {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// The image location, shortcut, appearance, super tip and image-transparency arguments are
        /// ignored here. The DevExpress EditorButton constructor applies each of them to the
        /// button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind) {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            Image = image; ToolTip = toolTip; Tag = tag;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        /// <summary>Text on the stand-in button, from Caption or the predefined kind.</summary>
        internal string Label {
            get {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind) {
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: return "×";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "▼";
                    case ButtonPredefines.Up: return "▲";
                    case ButtonPredefines.Left: return "◄";
                    case ButtonPredefines.Right: return "►";
                    case ButtonPredefines.Search: return "?";
                    default: return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : NotifyCollection<EditorButton> { }

    public class ButtonPressedEventArgs : EventArgs {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ComboBoxItemCollection : NotifyCollection<object> {
        public void AddRange(object[] items) { base.AddRange(items); }
    }

    public class LookUpColumnInfo {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }
    public class LookUpColumnInfoCollection : NotifyCollection<LookUpColumnInfo> {
        public void AddRange(LookUpColumnInfo[] items) { base.AddRange(items); }
    }

    public class RadioGroupItem {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }
    public class RadioGroupItemCollection : NotifyCollection<RadioGroupItem> {
        public void AddRange(RadioGroupItem[] items) { base.AddRange(items); }
    }

    public class CheckedListBoxItem {
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
        public object Value { get; set; }
        public string Description { get; set; }
        CheckState state;
        internal DevExpress.XtraEditors.CheckedListBoxControl Owner;
        /// <summary>Setting it checks or unchecks the item in its list.</summary>
        public CheckState CheckState {
            get => state;
            set {
                state = value;
                int i = Owner == null ? -1 : Owner.Items.IndexOf(this);
                if (i >= 0 && Owner.GetItemCheckState(i) != value) Owner.SetItemCheckState(i, value);
            }
        }
        internal void SetState(CheckState s) { state = s; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class ItemCheckEventArgs : EventArgs {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class GetNotInListValueEventArgs : EventArgs {
        public GetNotInListValueEventArgs(string fieldName, int recordIndex) { FieldName = fieldName; RecordIndex = recordIndex; }
        public string FieldName { get; }
        public int RecordIndex { get; }
        public object Value { get; set; }
    }
    public delegate void GetNotInListValueEventHandler(object sender, GetNotInListValueEventArgs e);
}

namespace DevExpress.XtraEditors.Repository {
    /// <summary>Settings of an editor; the owning control (or grid column) re-reads them on Changed.</summary>
    public class RepositoryItem : Component, ISupportInitialize {
        bool readOnly;
        public event EventHandler Changed;
        public event EventHandler EditValueChanged;
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        /// <summary>The control that shows these settings, if any.</summary>
        public Control OwnerEdit { get; internal set; }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        /// <summary>Text shown for a value (grid cells use it).</summary>
        public virtual string GetDisplayText(object value) => DisplayFormat.GetDisplayText(value);
    }

    public class RepositoryItemTextEdit : RepositoryItem {
        bool usePwd; char pwdChar; int maxLength;
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public bool UseSystemPasswordChar { get => usePwd; set { usePwd = value; OnChanged(); } }
        public char PasswordChar { get => pwdChar; set { pwdChar = value; OnChanged(); } }
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
        TextEditStyles style;
        public RepositoryItemButtonEdit() {
            Buttons.Add(new EditorButton());
            Buttons.Changed += (s, e) => OnChanged();
        }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButton(object sender, EditorButton b) {
            var e = new ButtonPressedEventArgs(b);
            ButtonPressed?.Invoke(sender, e);
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit {
        public RepositoryItemPopupBase() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase {
        object dataSource; string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        public event GetNotInListValueEventHandler GetNotInListValue;

        /// <summary>The rows of DataSource as a list.</summary>
        public IList GetRows() => DevExpress.XtraGrid.DataHelper.GetList(dataSource, null);
        public object GetRowValue(object row) => string.IsNullOrEmpty(valueMember) ? row : DevExpress.XtraGrid.DataHelper.GetValue(row, valueMember);
        /// <summary>Text of a row; a DisplayMember the rows lack is asked of GetNotInListValue.</summary>
        public object GetRowText(object row) {
            if (string.IsNullOrEmpty(displayMember)) return row;
            if (GetNotInListValue == null || DevExpress.XtraGrid.DataHelper.HasField(row, displayMember)) return DevExpress.XtraGrid.DataHelper.GetValue(row, displayMember);
            var e = new GetNotInListValueEventArgs(displayMember, GetRows().IndexOf(row));
            GetNotInListValue((object)OwnerEdit ?? this, e);
            return e.Value;
        }
        /// <summary>The source row whose ValueMember equals value, or null.</summary>
        public object GetDataSourceRowByKeyValue(object value) {
            if (value == null) return null;
            foreach (var r in GetRows()) if (DevExpress.XtraGrid.DataHelper.SameValue(GetRowValue(r), value)) return r;
            return null;
        }
        public override string GetDisplayText(object value) {
            var r = GetDataSourceRowByKeyValue(value);
            return r != null ? Convert.ToString(GetRowText(r)) : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase {
        public RepositoryItemLookUpEdit() { Columns.Changed += (s, e) => OnChanged(); }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase {
        public DevExpress.XtraTreeList.TreeList TreeList { get; set; }
        public bool HideSelection { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit {
        decimal max, min, inc = 1; bool isFloat;
        /// <summary>
        /// The button list is left empty here, whereas the DevExpress spin editor shows up/down
        /// spin buttons by default.
        /// </summary>
        public RepositoryItemSpinEdit() { Buttons.Clear(); }
        public decimal MaxValue { get => max; set { max = value; OnChanged(); } }
        public decimal MinValue { get => min; set { min = value; OnChanged(); } }
        public decimal Increment { get => inc; set { inc = value; OnChanged(); } }
        public bool IsFloatValue { get => isFloat; set { isFloat = value; OnChanged(); } }
    }

    public class BaseRepositoryItemCheckEdit : RepositoryItem {
        string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public bool AutoWidth { get; set; }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
    }

    public class RepositoryItemRadioGroup : RepositoryItem {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
    }

    public class RepositoryItemCollection : NotifyCollection<RepositoryItem> {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }
}
