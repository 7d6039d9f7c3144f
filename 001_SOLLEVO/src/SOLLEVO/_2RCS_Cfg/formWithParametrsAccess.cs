using System;
using System.Globalization;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Access to the device: the level to log in with (user, administrator, and service for a
    /// service login), that level's password as 8 hex digits, and whether the exchange is
    /// encrypted. OK stores them in data for the following device operations.
    /// </summary>
    public partial class formWithParametrsAccess : Form
    {
        /// <summary>
        /// The highest level offered is the one the program was logged in with (data.user when
        /// this form is first opened), so a choice here cannot raise it.
        /// </summary>
        private static int maxLevel = -1;

        public formWithParametrsAccess()
        {
            InitializeComponent();
            if (maxLevel < 0) maxLevel = data.user;
            if (maxLevel < 2) cb_Level.Items.RemoveAt(2);
            if (maxLevel < 1) cb_Level.Items.RemoveAt(1);
            cb_Level.SelectedIndex = Math.Min(data.user, cb_Level.Items.Count - 1);
            c_Crypt.Checked = data.encryptionData;
        }

        private void cb_Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The service level has no password of its own.
            t_Pass.Enabled = cb_Level.SelectedIndex < 2;
            t_Pass.Text = cb_Level.SelectedIndex == 0 ? data.passUser : cb_Level.SelectedIndex == 1 ? data.passAdmin : "";
        }

        private void b_Ok_Click(object sender, EventArgs e)
        {
            int v;
            if (t_Pass.Enabled && (t_Pass.Text.Length != 8 || !int.TryParse(t_Pass.Text, NumberStyles.HexNumber, null, out v)))
            {
                MessageBox.Show("Пароль должен состоять из 8 шестнадцатеричных цифр.", Text);
                return;
            }
            data.user = cb_Level.SelectedIndex;
            if (data.user == 0) data.passUser = t_Pass.Text;
            if (data.user == 1) data.passAdmin = t_Pass.Text;
            data.encryptionData = c_Crypt.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
