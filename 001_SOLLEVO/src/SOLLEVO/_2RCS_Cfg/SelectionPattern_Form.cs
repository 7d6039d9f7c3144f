using System;
using System.Windows.Forms;

using DevExpress.XtraTab;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Picks a pattern of the given kind (the names PatternMain gives) and fills its settings on
    /// the matching page of the caller's PatternView, whose tab control is shown here. Cansel stays
    /// true unless OK is pressed with settings that pass PatternView.TestFill.
    /// </summary>
    public partial class SelectionPattern_Form : Form
    {
        private PatternView patternView;

        public bool Cansel { get; private set; }

        public XtraTabControl XtraTabControl
        {
            get { return patternView.GetXtraTabControl(); }
        }

        public SelectionPattern_Form(TypePattern typePattern, PatternView patternView)
        {
            InitializeComponent();
            Cansel = true;
            this.patternView = patternView;
            patternView.SetDefaultValues();
            XtraTabControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(XtraTabControl);
            foreach (string name in new PatternMain().GetNamesFrames(typePattern))
                if (name != "") lb_Patterns.Items.Add(name);
            if (lb_Patterns.Items.Count > 0) lb_Patterns.SelectedIndex = 0;
        }

        private void lb_Patterns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pages are found by their caption, which is the pattern name.
            foreach (XtraTabPage page in XtraTabControl.TabPages)
                if (page.Text == (string)lb_Patterns.SelectedItem) XtraTabControl.SelectedTabPage = page;
            b_Ok.Enabled = true;
        }

        private void b_Ok_Click(object sender, EventArgs e)
        {
            string error = patternView.TestFill();
            if (error != null)
            {
                MessageBox.Show(error, Text);
                return;
            }
            Cansel = false;
            DialogResult = DialogResult.OK;
        }
    }
}
