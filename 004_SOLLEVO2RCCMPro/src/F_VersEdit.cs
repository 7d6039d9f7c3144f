/*
 * Modal note editor. Save closes it with DialogResult.OK. Only Esc maps to Cancel because no
 * AcceptButton is set, so Enter adds a line in the memo.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SOLLEVO._2RCC_MPro
{
    /// <summary>
    /// Note of a project version; ProBrowser fills memoEdit1, shows the dialog and saves the text
    /// on OK.
    /// </summary>
    public class F_VersEdit : Form
    {
        public MemoEdit memoEdit1;
        private SimpleButton b_Ok;
        private SimpleButton b_Cancel;

        public F_VersEdit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.memoEdit1 = new MemoEdit();
            this.b_Ok = new SimpleButton();
            this.b_Cancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(12, 12);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(360, 150);
            this.memoEdit1.TabIndex = 0;
            // 
            // b_Ok
            // 
            this.b_Ok.DialogResult = DialogResult.OK;
            this.b_Ok.Location = new System.Drawing.Point(216, 172);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 1;
            this.b_Ok.Text = "Сохранить";
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(297, 172);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 2;
            this.b_Cancel.Text = "Отмена";
            // 
            // F_VersEdit
            // 
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 207);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.b_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_VersEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Описание версии";
            this.ResumeLayout(false);
        }
    }
}
