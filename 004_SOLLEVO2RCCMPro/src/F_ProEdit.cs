/*
 * Modal dialog with a project name of at most 50 characters and a free note; both buttons close it
 * through DialogResult, and Enter and Esc trigger them through AcceptButton and CancelButton.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SOLLEVO._2RCC_MPro
{
    /// <summary>
    /// Name and note of a project; ProBrowser fills both fields, shows the dialog and saves them
    /// on OK.
    /// </summary>
    public class F_ProEdit : Form
    {
        public TextEdit ProName;
        public MemoEdit ProDesc;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private SimpleButton b_Ok;
        private SimpleButton b_Cancel;

        public F_ProEdit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ProName = new TextEdit();
            this.ProDesc = new MemoEdit();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.b_Ok = new SimpleButton();
            this.b_Cancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Наименование";
            // 
            // ProName
            // 
            this.ProName.Location = new System.Drawing.Point(12, 31);
            this.ProName.Name = "ProName";
            this.ProName.Properties.MaxLength = 50;
            this.ProName.Size = new System.Drawing.Size(360, 20);
            this.ProName.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Примечание";
            // 
            // ProDesc
            // 
            this.ProDesc.Location = new System.Drawing.Point(12, 79);
            this.ProDesc.Name = "ProDesc";
            this.ProDesc.Size = new System.Drawing.Size(360, 110);
            this.ProDesc.TabIndex = 1;
            // 
            // b_Ok
            // 
            this.b_Ok.DialogResult = DialogResult.OK;
            this.b_Ok.Location = new System.Drawing.Point(216, 200);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 2;
            this.b_Ok.Text = "Сохранить";
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(297, 200);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 3;
            this.b_Cancel.Text = "Отмена";
            // 
            // F_ProEdit
            // 
            this.AcceptButton = this.b_Ok;
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 235);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ProName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.ProDesc);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.b_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_ProEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Проект";
            this.ResumeLayout(false);
        }
    }
}
