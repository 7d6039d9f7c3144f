using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Shows a test value bit by bit. bits is the binary text of F_Test's third column, most
    /// significant bit first, so its last character is bit 0.
    /// </summary>
    public partial class BitView : Form
    {
        public BitView(string bits, string group, string name)
        {
            InitializeComponent();
            Text = name + " (" + group.Replace("ListViewGroup: ", "").Trim('{', '}') + ")";
            for (int i = 0; i < bits.Length; i++)
            {
                ListViewItem it = LB.Items.Add(i.ToString());
                it.SubItems.Add(bits[bits.Length - 1 - i].ToString());
            }
        }
    }
}
