/*
 * Dialog that drives a GSM modem through modal readWriteMemory runs: each button starts one
 * activity (status query, baud-rate search, dial, hang-up), shows it as a dialog, then reads the
 * outcome from shared static data fields, chiefly data.codeError and data.infoGSM, which the
 * activity fills in. Results go to the read-only rt box. A dial that ends with codeError at 0 sets
 * the static StatusConnect and closes the form, and EndCall, called from outside, runs the hang-up
 * and clears that flag on success.
 */
using System;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class GSM_Form : Form
    {
        private WriteClass _writeClass;
        
        /// <summary>
        /// Static, so it outlives the form instance and can still be read after the form closes;
        /// set true by a dial whose activity left codeError at 0, false by a successful EndCall.
        /// </summary>
        public static bool StatusConnect { get; private set; }

        public GSM_Form()
        {
            InitializeComponent();
            this._writeClass = new WriteClass();
        }

        private void TelNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            // проверим набран ли номер
            string temp = TelNumberTextBox.Text;
            // Stripping the mask literals and blanks leaves only the typed digits, so a fully
            // filled mask such as 8 (900) 555-12-34 gives 89005551234, 11 digits, which enables
            // dialling; any shorter entry disables it.
            temp = temp.Replace(" ", string.Empty);
            temp = temp.Replace("-", string.Empty);
            temp = temp.Replace("(", string.Empty);
            temp = temp.Replace(")", string.Empty);
            if (temp.Length == 11) this.CallButton.Enabled = true;
            else this.CallButton.Enabled = false;
        }

        private void StatusButton_Click(object sender, EventArgs e)
        {
            rt.Clear();
            readWriteMemory rwMem = new readWriteMemory(activity.infoGSM,"Чтение информации GSM",null);
            rwMem.ShowDialog();
            if (InvokeRequired)
            {
                rt.Invoke(new Action<string, RichTextBox>((s1, s2) => messages.richTextColorBlack(s1, s2)), data.infoGSM, rt);
            }
            else
            {
                messages.richTextColorBlack(data.infoGSM, rt);
            }            
        }

        private void SearchModemButton_Click(object sender, EventArgs e)
        {
            // Reset first so the check below reflects only this search; a nonzero code after the
            // dialog means no rate was found.
            data.codeError = 0;
            readWriteMemory rwMem = new readWriteMemory(activity.lookingForModem, "Подбор скорости", null);
            rwMem.ShowDialog();

            if (data.codeError == 0) MessageBox.Show("Скорость определена: "+data.portBaudrate);
            else MessageBox.Show("Скорость не определена");

            if (rt.Text.IndexOf("Нет ответа") > -1) rt.Clear();
        }

        private void CallButton_Click(object sender, EventArgs e)
        {
            data.infoGSM = "";
            data.resultReadPort_string ="";
            // Preset to failure so the form only counts as connected if the call activity itself
            // writes 0.
            data.codeError = 1;

            ATcommand.call = "ATD" + TelNumberTextBox.Text + "\r\n";
            ATcommand.call = ATcommand.call.Replace("(", string.Empty);
            ATcommand.call = ATcommand.call.Replace(")", string.Empty);
            ATcommand.call = ATcommand.call.Replace("-", string.Empty);
            ATcommand.call = ATcommand.call.Replace(" ", string.Empty);

            // Prefix ATD (3 characters) plus 11 digits plus CR LF (2) makes 16, so any other
            // length means the number is incomplete.
            if (ATcommand.call.Length != 16)
            {
                MessageBox.Show(
                        "Номер телефона указан неправильно " + ATcommand.call.Length, 
                        "Ошибка", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Stop);
                return;
            }

            readWriteMemory rwMem = new readWriteMemory(activity.call, "Набор номера +"+TelNumberTextBox.Text, null);
            rwMem.ShowDialog();
            if (InvokeRequired)
            {
                rt.Invoke(new Action<string, RichTextBox>((s1, s2) => messages.richTextColorBlack(s1, s2)), "\n"+data.infoGSM, rt);
            }
            else
            {
                messages.richTextColorBlack(data.infoGSM, rt);
            }

            if (data.codeError == 0)
            {
                StatusConnect = true;
                Close();
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            rt.Clear();
        }

        /// <summary>
        /// Runs the hang-up activity modally and, like the dial path, judges success only by
        /// data.codeError being 0 afterwards; only then is StatusConnect cleared.
        /// </summary>
        public bool EndCall()
        {
            readWriteMemory rwMem = new readWriteMemory(activity.endCall, "Набор номера +"+TelNumberTextBox.Text, null);
            rwMem.ShowDialog();
            if (data.codeError == 0)
            {
                StatusConnect = false;
                return true;
            }

            return false;
        }
    }
}
