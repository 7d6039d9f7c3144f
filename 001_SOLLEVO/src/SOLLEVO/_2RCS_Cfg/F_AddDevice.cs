using System;
using System.Windows.Forms;

using DevExpress.Xpo;

using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Picks the description of the physical device to add: first its kind, then the device of
    /// that kind. Devices bound to another registrar (Only_For_Reg, a serial number) are not
    /// offered; 0 there means any registrar.
    /// </summary>
    public partial class F_AddDevice : Form
    {
        private XPCollection devices;
        private string sn;

        public Devices DeviceSelected
        {
            get { return lb_Dev.SelectedItem as Devices; }
        }

        public F_AddDevice(XPCollection kinds, XPCollection devices, string sn)
        {
            InitializeComponent();
            this.devices = devices;
            this.sn = sn;
            lb_Vid.DisplayMember = lb_Dev.DisplayMember = "Name";
            foreach (object k in kinds) lb_Vid.Items.Add(k);
            if (lb_Vid.Items.Count > 0) lb_Vid.SelectedIndex = 0;
        }

        private void lb_Vid_SelectedIndexChanged(object sender, EventArgs e)
        {
            lb_Dev.Items.Clear();
            // The kind list may hold Vid_dev or Vid_dev_conf rows; both are loaded in the same
            // session as the devices, so the device's reference is the same object.
            object kind = lb_Vid.SelectedItem;
            foreach (Devices d in devices)
                if ((d.Vid_dev == kind || d.Vid_dev_conf == kind) && (d.Only_For_Reg == 0 || d.Only_For_Reg.ToString() == sn))
                    lb_Dev.Items.Add(d);
            b_Ok.Enabled = false;
        }

        private void lb_Dev_SelectedIndexChanged(object sender, EventArgs e)
        {
            b_Ok.Enabled = DeviceSelected != null;
        }

        private void lb_Dev_DoubleClick(object sender, EventArgs e)
        {
            if (DeviceSelected == null) return;
            DialogResult = DialogResult.OK;
        }
    }
}
