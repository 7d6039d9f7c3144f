using System;
using System.Windows.Forms;

using DevExpress.Xpo;

using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Picks the driver (logical device description) to add under a physical device, from the
    /// drivers its description offers.
    /// </summary>
    public partial class F_AddLogDev : Form
    {
        public LDevices DriverSelected
        {
            get { return lb_Drv.SelectedItem as LDevices; }
        }

        public F_AddLogDev(XPCollection drivers)
        {
            InitializeComponent();
            lb_Drv.DisplayMember = "Name";
            foreach (object d in drivers) lb_Drv.Items.Add(d);
            if (lb_Drv.Items.Count > 0) lb_Drv.SelectedIndex = 0;
        }

        private void lb_Drv_DoubleClick(object sender, EventArgs e)
        {
            if (DriverSelected != null) DialogResult = DialogResult.OK;
        }
    }
}
