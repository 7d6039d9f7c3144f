using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Edits one address of the memory distribution in hex. The caller sets ENum's range and
    /// value, and reads ENum.Value back after OK.
    /// </summary>
    public partial class F_hexedit : Form
    {
        public F_hexedit()
        {
            InitializeComponent();
        }
    }
}
