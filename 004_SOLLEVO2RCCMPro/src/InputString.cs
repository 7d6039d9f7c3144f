/*
 * Modal prompt for one line of at most 50 characters. Enter and OK close it with DialogResult.OK,
 * and Esc and Cancel close it with DialogResult.Cancel.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SOLLEVO._2RCC_MPro
{
    /// <summary>
    /// One-line text input; the caller sets the caption and the start text and reads RezultValue
    /// after OK. ProBrowser looks it up in Application.OpenForms by its name.
    /// </summary>
    public class InputString : Form
    {
        public TextEdit RezultValue;
        private SimpleButton b_Ok;
        private SimpleButton b_Cancel;

        public InputString()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.RezultValue = new TextEdit();
            this.b_Ok = new SimpleButton();
            this.b_Cancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // RezultValue
            // 
            this.RezultValue.Location = new System.Drawing.Point(12, 12);
            this.RezultValue.Name = "RezultValue";
            this.RezultValue.Properties.MaxLength = 50;
            this.RezultValue.Size = new System.Drawing.Size(280, 20);
            this.RezultValue.TabIndex = 0;
            // 
            // b_Ok
            // 
            this.b_Ok.DialogResult = DialogResult.OK;
            this.b_Ok.Location = new System.Drawing.Point(136, 42);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 1;
            this.b_Ok.Text = "Ok";
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(217, 42);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 2;
            this.b_Cancel.Text = "Отмена";
            // 
            // InputString
            // 
            this.AcceptButton = this.b_Ok;
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(304, 77);
            this.Controls.Add(this.RezultValue);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.b_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputString";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ввод значения";
            this.ResumeLayout(false);
        }
    }
}
