// Stand-in for DevExpress.Utils, DevExpress.Data (UI enums), LookAndFeel and Skins: appearance/format holders.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils {
    public enum DefaultBoolean { True, False, Default }
    /// <summary>
    /// Near is absent here, though DevExpress's HorzAlignment has it; VertAlignment likewise lacks
    /// Top and Bottom.
    /// </summary>
    public enum HorzAlignment { Default, Center, Far }
    public enum VertAlignment { Default, Center }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime }

    public class FormatInfo {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value) {
            if (value == null || value is DBNull) return "";
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None) return Convert.ToString(value);
            string f = FormatString.Contains("{0") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(Format, f, value); } catch (FormatException) { return Convert.ToString(value); }
        }
    }

    public class TextOptions {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions {
        public bool UseTextOptions { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
    }

    /// <summary>Colours and font the code sets; controls read them when they draw.</summary>
    public class AppearanceObject {
        Font font;
        Color foreColor, backColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor2 { get; set; }
        /// <summary>
        /// Setting BorderColor raises no Changed and leaves Options.UseBorderColor false in this
        /// stub, while DevExpress turns UseBorderColor on when a border colour is assigned.
        /// </summary>
        public Color BorderColor { get; set; }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class SuperToolTip { }

    public class KeyShortcut {
        public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
        public System.Windows.Forms.Keys Key { get; }
    }
}

namespace DevExpress.Utils.Menu {
    public interface IDXMenuManager { }
}

namespace DevExpress.Data {
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer }
    public enum SummaryItemType { Sum, None }
}

namespace DevExpress.LookAndFeel {
    public class UserLookAndFeel {
        public Color SkinMaskColor { get; set; }
        public Color SkinMaskColor2 { get; set; }
    }
}

namespace DevExpress.Skins {
    public static class SkinManager { }
}
