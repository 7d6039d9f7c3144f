namespace SOLLEVO._2RCS_Cfg
{
    partial class F_hexedit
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
            this.ENum = new System.Windows.Forms.NumericUpDown();
            this.b_Ok = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ENum)).BeginInit();
            this.SuspendLayout();
            // 
            // ENum
            // 
            this.ENum.Hexadecimal = true;
            this.ENum.Location = new System.Drawing.Point(8, 8);
            this.ENum.Name = "ENum";
            this.ENum.Size = new System.Drawing.Size(150, 20);
            this.ENum.TabIndex = 0;
            // 
            // b_Ok
            // 
            this.b_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_Ok.Location = new System.Drawing.Point(8, 36);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(72, 23);
            this.b_Ok.TabIndex = 1;
            this.b_Ok.Text = "ОК";
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(86, 36);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(72, 23);
            this.b_Cancel.TabIndex = 2;
            this.b_Cancel.Text = "Отмена";
            // 
            // F_hexedit
            // 
            this.AcceptButton = this.b_Ok;
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(166, 67);
            this.Controls.Add(this.ENum);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.b_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "F_hexedit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Адрес (hex)";
            ((System.ComponentModel.ISupportInitialize)(this.ENum)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.NumericUpDown ENum;
        private System.Windows.Forms.Button b_Ok;
        private System.Windows.Forms.Button b_Cancel;
    }
}
