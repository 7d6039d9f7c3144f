namespace SOLLEVO._2RCS_Cfg
{
    partial class formWithParametrsAccess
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
            this.cb_Level = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_Pass = new System.Windows.Forms.TextBox();
            this.c_Crypt = new System.Windows.Forms.CheckBox();
            this.b_Ok = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Уровень доступа";
            // 
            // cb_Level
            // 
            this.cb_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Level.Items.AddRange(new object[] {
            "Пользователь",
            "Администратор",
            "Сервис"});
            this.cb_Level.Location = new System.Drawing.Point(120, 12);
            this.cb_Level.Name = "cb_Level";
            this.cb_Level.Size = new System.Drawing.Size(120, 21);
            this.cb_Level.TabIndex = 0;
            this.cb_Level.SelectedIndexChanged += new System.EventHandler(this.cb_Level_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Пароль (hex)";
            // 
            // t_Pass
            // 
            this.t_Pass.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.t_Pass.Location = new System.Drawing.Point(120, 39);
            this.t_Pass.MaxLength = 8;
            this.t_Pass.Name = "t_Pass";
            this.t_Pass.PasswordChar = '*';
            this.t_Pass.Size = new System.Drawing.Size(120, 20);
            this.t_Pass.TabIndex = 1;
            // 
            // c_Crypt
            // 
            this.c_Crypt.AutoSize = true;
            this.c_Crypt.Location = new System.Drawing.Point(15, 66);
            this.c_Crypt.Name = "c_Crypt";
            this.c_Crypt.TabIndex = 2;
            this.c_Crypt.Text = "Шифрование обмена";
            // 
            // b_Ok
            // 
            this.b_Ok.Location = new System.Drawing.Point(84, 94);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 3;
            this.b_Ok.Text = "ОК";
            this.b_Ok.Click += new System.EventHandler(this.b_Ok_Click);
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(165, 94);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 4;
            this.b_Cancel.Text = "Отмена";
            // 
            // formWithParametrsAccess
            // 
            this.AcceptButton = this.b_Ok;
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(252, 127);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_Level);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_Pass);
            this.Controls.Add(this.c_Crypt);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.b_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formWithParametrsAccess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Параметры доступа";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Level;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_Pass;
        private System.Windows.Forms.CheckBox c_Crypt;
        private System.Windows.Forms.Button b_Ok;
        private System.Windows.Forms.Button b_Cancel;
    }
}
