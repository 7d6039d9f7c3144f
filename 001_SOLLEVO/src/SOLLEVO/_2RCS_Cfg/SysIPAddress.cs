using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// IP address input: four boxes of up to three digits. Text is always "a.b.c.d", so it always
    /// has four dot-separated parts; TextChanged is raised once per change.
    /// </summary>
    public class SysIPAddress : UserControl
    {
        private TextBox[] parts = new TextBox[4];
        private bool setting;

        public SysIPAddress()
        {
            for (int i = 3; i >= 0; i--)
            {
                parts[i] = new TextBox();
                parts[i].MaxLength = 3;
                parts[i].Width = 26;
                parts[i].Dock = DockStyle.Left;
                parts[i].TextAlign = HorizontalAlignment.Center;
                parts[i].KeyPress += part_KeyPress;
                parts[i].TextChanged += (s, e) => { if (!setting) OnTextChanged(EventArgs.Empty); };
                Controls.Add(parts[i]);
                if (i > 0) Controls.Add(new Label() { Text = ".", Width = 4, Dock = DockStyle.Left });
            }
            Height = parts[0].Height;
        }

        /// <summary>
        /// When set, only the ASCII digits are accepted from the keyboard; a dot moves to the next
        /// box either way.
        /// </summary>
        public bool AsciiOnly { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return parts[0].Text + "." + parts[1].Text + "." + parts[2].Text + "." + parts[3].Text; }
            set
            {
                string[] v = (value ?? "").Split('.');
                setting = true;
                for (int i = 0; i < 4; i++) parts[i].Text = i < v.Length ? v[i].Trim() : "";
                setting = false;
                OnTextChanged(EventArgs.Empty);
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public new event EventHandler TextChanged { add { base.TextChanged += value; } remove { base.TextChanged -= value; } }

        private void part_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = Array.IndexOf(parts, sender);
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                if (i < 3) { parts[i + 1].Focus(); parts[i + 1].SelectAll(); }
                e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !(AsciiOnly ? e.KeyChar >= '0' && e.KeyChar <= '9' : char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }
    }
}
