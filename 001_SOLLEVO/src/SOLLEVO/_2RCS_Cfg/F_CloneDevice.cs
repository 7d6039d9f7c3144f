using System;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Options for cloning a physical device: the target channel or route node (picked in
    /// t_view, which the caller fills with "C_n" channel and "M_id" route nodes), the number of
    /// copies, what to copy, and the settings of the archive databases made for the copied
    /// drivers. The choice comes back in t_CM.Tag as "channel/route", route 0 meaning none.
    /// </summary>
    public partial class F_CloneDevice : Form
    {
        private TreeNode source;

        public F_CloneDevice(string deviceName, TreeNode source)
        {
            InitializeComponent();
            this.source = source;
            Text = "Клонирование устройства " + deviceName;
            cb_Type_Mem.SelectedIndex = 1;
            cb_LenHead.SelectedIndex = 5;
            c_PerOpr.SelectedIndex = 0;
        }

        private void F_CloneDevice_Load(object sender, EventArgs e)
        {
            // The device's own channel or route is the target offered first.
            t_view.ExpandAll();
            if (source == null) return;
            TreeNode[] found = t_view.Nodes.Find(source.Name, true);
            if (found.Length > 0) t_view.SelectedNode = found[0];
        }

        private void t_view_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode n = e.Node, ch = n.Name.StartsWith("M") ? n.Parent : n;
            string chanel = ch.Name.Substring(ch.Name.IndexOf("_") + 1);
            string route = n.Name.StartsWith("M") ? n.Name.Substring(2) : "0";
            t_CM.Text = n.FullPath;
            t_CM.Tag = chanel + "/" + route;
            b_Ok.Enabled = true;
        }

        private void c_log_CheckedChanged(object sender, EventArgs e)
        {
            c_log_vp.Enabled = c_log_dp.Enabled = c_bd.Enabled = c_log.Checked;
            g_bd.Enabled = c_log.Checked && c_bd.Checked;
        }
    }
}
