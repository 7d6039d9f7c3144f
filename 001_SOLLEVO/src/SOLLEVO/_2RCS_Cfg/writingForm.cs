/*
 * A small write-confirmation dialog shows the saved at and ar settings in two check boxes. The
 * write button stores the check states back to the application settings, copies ar into
 * data.autoRestart, sets data.writing to true and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class writingForm : Form
    {
        public writingForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            // Reset on every construction, so closing by the cancel button or the window frame
            // leaves data.writing false.
            data.writing = false;
            loadValues();

        }

        private void loadValues()
        {
            checkBox1.Checked = Properties.Settings.Default.at;
            checkBox2.Checked = Properties.Settings.Default.ar;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checked boxes are shown in bold so the chosen options stand out.
            if (checkBox1.Checked)
                checkBox1.Font = new Font(this.Font,FontStyle.Bold);
            else
                checkBox1.Font = new Font(this.Font,FontStyle.Regular);
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
                checkBox2.Font = new Font(this.Font, FontStyle.Bold);
            else
                checkBox2.Font = new Font(this.Font, FontStyle.Regular);
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
                checkBox3.Font = new Font(this.Font, FontStyle.Bold);
            else
                checkBox3.Font = new Font(this.Font, FontStyle.Regular);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.at = checkBox1.Checked;
            // The same value goes to the settings and to data.autoRestart; checkBox3 is never
            // stored.
            data.autoRestart = Properties.Settings.Default.ar = checkBox2.Checked;
            Properties.Settings.Default.Save();
            data.writing = true;
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            data.writing = false;
            this.Close();
        }
        
    }
}
