/*
 * Each AfterSelect on either tree and the form's Load run ShowMaps, which takes both selected maps
 * through SelectedMap and rebuilds the two lists in lockstep. The trees must be filled and their
 * nodes named before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCC_MPro
{
    /// <summary>
    /// Compiled maps of two registrars side by side. ProBrowser fills both trees with projects,
    /// versions and registrars (node names "P_", "V_", "R_" + Id) and preselects the nodes; the
    /// maps of the registrars selected on the left and on the right are listed as hex lines of 16
    /// bytes, lines that differ in red, with the number of differing bytes below.
    /// </summary>
    public class F_MapCompare : Form
    {
        DBMClass dbc;

        public TreeView T_Left;
        public TreeView T_Right;
        public ListView L_Left;
        public ListView L_Right;
        public LabelControl l_Diff;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerControl2;
        private SplitContainerControl splitContainerControl3;

        public F_MapCompare(DBMClass _dbc)
        {
            InitializeComponent();
            dbc = _dbc;
        }

        /// <summary>
        /// Map of the registrar whose node is selected; null for a project or version node.
        /// </summary>
        private byte[] SelectedMap(TreeView T)
        {
            if (T.SelectedNode == null || !T.SelectedNode.Name.StartsWith("R_")) return null;
            // Substring(2) drops the "R_" prefix, so "R_17" gives "17", which is matched against
            // Id; no match or several matches give null.
            XPCollection rc = dbc.Get_Collection(typeof(Regs), "Id", T.SelectedNode.Name.Substring(2));
            if (rc.Count != 1) return null;
            // A registrar without a map yields an empty array rather than null, so it still counts
            // as selected and shows size 0.
            return ((Regs)rc[0]).CMap ?? new byte[0];
        }

        private void ShowMaps(object sender, EventArgs e)
        {
            byte[] ml = SelectedMap(T_Left);
            byte[] mr = SelectedMap(T_Right);
            int ll = ml == null ? 0 : ml.Length;
            int lr = mr == null ? 0 : mr.Length;
            int ndiff = 0;
            L_Left.BeginUpdate();
            L_Right.BeginUpdate();
            L_Left.Items.Clear();
            L_Right.Items.Clear();
            for (int adr = 0; adr < Math.Max(ll, lr); adr += 16)
            {
                string sl = adr.ToString("X4") + ":", sr = sl;
                bool diff = false;
                for (int k = adr; k < adr + 16 && k < Math.Max(ll, lr); k++)
                {
                    sl += k < ll ? " " + ml[k].ToString("X2") : "   ";
                    sr += k < lr ? " " + mr[k].ToString("X2") : "   ";
                    // A byte past the end of either map counts as a difference, so the 20/40
                    // example adds 20 to ndiff; a null map has length 0, making every byte of the
                    // other side differ.
                    if (k >= ll || k >= lr || ml[k] != mr[k]) { diff = true; ndiff++; }
                }
                if (adr < ll) L_Left.Items.Add(sl).ForeColor = diff ? Color.Red : Color.Black;
                if (adr < lr) L_Right.Items.Add(sr).ForeColor = diff ? Color.Red : Color.Black;
            }
            L_Left.EndUpdate();
            L_Right.EndUpdate();
            // If either side is not a registrar node, the prompt replaces the counts, while the
            // other list stays filled.
            if (ml == null || mr == null) l_Diff.Text = "Выберите регистраторы слева и справа";
            else l_Diff.Text = "Размер мапов: " + ll.ToString() + " / " + lr.ToString() + " байт, отличающихся байт: " + ndiff.ToString();
        }

        private void InitializeComponent()
        {
            this.splitContainerControl1 = new SplitContainerControl();
            this.splitContainerControl2 = new SplitContainerControl();
            this.splitContainerControl3 = new SplitContainerControl();
            this.T_Left = new TreeView();
            this.T_Right = new TreeView();
            this.L_Left = new ListView();
            this.L_Right = new ListView();
            this.l_Diff = new LabelControl();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl1.Size = new System.Drawing.Size(700, 517);
            this.splitContainerControl1.SplitterPosition = 200;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = DockStyle.Fill;
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.T_Left);
            this.splitContainerControl2.Panel2.Controls.Add(this.T_Right);
            this.splitContainerControl2.SplitterPosition = 350;
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Dock = DockStyle.Fill;
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.L_Left);
            this.splitContainerControl3.Panel2.Controls.Add(this.L_Right);
            this.splitContainerControl3.SplitterPosition = 350;
            // 
            // T_Left
            // 
            this.T_Left.Dock = DockStyle.Fill;
            this.T_Left.HideSelection = false;
            this.T_Left.Name = "T_Left";
            this.T_Left.AfterSelect += new TreeViewEventHandler(this.ShowMaps);
            // 
            // T_Right
            // 
            this.T_Right.Dock = DockStyle.Fill;
            this.T_Right.HideSelection = false;
            this.T_Right.Name = "T_Right";
            this.T_Right.AfterSelect += new TreeViewEventHandler(this.ShowMaps);
            // 
            // L_Left
            // 
            this.L_Left.Dock = DockStyle.Fill;
            this.L_Left.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            this.L_Left.Name = "L_Left";
            this.L_Left.View = View.Details;
            this.L_Left.HeaderStyle = ColumnHeaderStyle.None;
            this.L_Left.Columns.Add("", 330);
            // 
            // L_Right
            // 
            this.L_Right.Dock = DockStyle.Fill;
            this.L_Right.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            this.L_Right.Name = "L_Right";
            this.L_Right.View = View.Details;
            this.L_Right.HeaderStyle = ColumnHeaderStyle.None;
            this.L_Right.Columns.Add("", 330);
            // 
            // l_Diff
            // 
            this.l_Diff.Dock = DockStyle.Bottom;
            this.l_Diff.Name = "l_Diff";
            // 
            // F_MapCompare
            // 
            this.ClientSize = new System.Drawing.Size(700, 530);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.l_Diff);
            this.Name = "F_MapCompare";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Сравнение мапов регистраторов";
            this.Load += new EventHandler(this.ShowMaps);
            this.ResumeLayout(false);
        }
    }
}
