namespace SOLLEVO._2RCS_Cfg
{
    partial class changePass
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.t_New = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_Confirm = new System.Windows.Forms.TextBox();
            this.b_Ok = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Новый пароль (hex)";
            // 
            // t_New
            // 
            this.t_New.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.t_New.Location = new System.Drawing.Point(140, 12);
            this.t_New.MaxLength = 8;
            this.t_New.Name = "t_New";
            this.t_New.PasswordChar = '*';
            this.t_New.Size = new System.Drawing.Size(100, 20);
            this.t_New.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Подтверждение";
            // 
            // t_Confirm
            // 
            this.t_Confirm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.t_Confirm.Location = new System.Drawing.Point(140, 38);
            this.t_Confirm.MaxLength = 8;
            this.t_Confirm.Name = "t_Confirm";
            this.t_Confirm.PasswordChar = '*';
            this.t_Confirm.Size = new System.Drawing.Size(100, 20);
            this.t_Confirm.TabIndex = 1;
            // 
            // b_Ok
            // 
            this.b_Ok.Location = new System.Drawing.Point(84, 70);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 2;
            this.b_Ok.Text = "ОК";
            this.b_Ok.Click += new System.EventHandler(this.b_Ok_Click);
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(165, 70);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 3;
            this.b_Cancel.Text = "Отмена";
            // 
            // changePass
            // 
            this.AcceptButton = this.b_Ok;
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(252, 103);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_New);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_Confirm);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.b_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "changePass";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_New;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_Confirm;
        private System.Windows.Forms.Button b_Ok;
        private System.Windows.Forms.Button b_Cancel;
    }
}
