using System;
using System.Globalization;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Changes a device password: level 0 is the user's, level 1 the administrator's. A password
    /// is 4 bytes typed as 8 hex digits. The device must be in technological mode; on success the
    /// new password becomes the current one for its level.
    /// </summary>
    public partial class changePass : Form
    {
        private int level;

        public changePass(int level)
        {
            InitializeComponent();
            this.level = level;
            Text = level == 0 ? "Смена пароля пользователя" : "Смена пароля администратора";
        }

        private static bool IsHex8(string s)
        {
            int v;
            return s.Length == 8 && int.TryParse(s, NumberStyles.HexNumber, null, out v);
        }

        private void b_Ok_Click(object sender, EventArgs e)
        {
            if (!IsHex8(t_New.Text))
            {
                MessageBox.Show("Пароль должен состоять из 8 шестнадцатеричных цифр.", Text);
                return;
            }
            if (t_New.Text != t_Confirm.Text)
            {
                MessageBox.Show("Пароль и подтверждение не совпадают.", Text);
                return;
            }
            data.codeError = 0;
            data.levelChangePass = level;
            data.passNew = t_New.Text.ToUpper();
            readWriteMemory rw = new readWriteMemory(activity.changePassword, Text);
            rw.ShowDialog();
            if (data.codeError != 100)
            {
                MessageBox.Show(ProtocolRCC.InterpretationError(), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (level == 0) data.passUser = data.passNew;
            else data.passAdmin = data.passNew;
            MessageBox.Show("Пароль изменен.", Text);
            DialogResult = DialogResult.OK;
        }
    }
}
