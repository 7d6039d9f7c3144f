namespace SOLLEVO._2RCS_Cfg
{
    partial class SelectionPattern_Form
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
            this.lb_Patterns = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.b_Ok = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_Patterns
            // 
            this.lb_Patterns.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_Patterns.IntegralHeight = false;
            this.lb_Patterns.Name = "lb_Patterns";
            this.lb_Patterns.Size = new System.Drawing.Size(200, 320);
            this.lb_Patterns.TabIndex = 0;
            this.lb_Patterns.SelectedIndexChanged += new System.EventHandler(this.lb_Patterns_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.b_Ok);
            this.panel2.Controls.Add(this.b_Cancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 40);
            this.panel2.TabIndex = 2;
            // 
            // b_Ok
            // 
            this.b_Ok.Enabled = false;
            this.b_Ok.Location = new System.Drawing.Point(632, 8);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 0;
            this.b_Ok.Text = "ОК";
            this.b_Ok.Click += new System.EventHandler(this.b_Ok_Click);
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(713, 8);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 1;
            this.b_Cancel.Text = "Отмена";
            // 
            // SelectionPattern_Form
            // 
            this.AcceptButton = this.b_Ok;
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(800, 360);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lb_Patterns);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectionPattern_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор шаблона";
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lb_Patterns;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button b_Ok;
        private System.Windows.Forms.Button b_Cancel;
    }
}
