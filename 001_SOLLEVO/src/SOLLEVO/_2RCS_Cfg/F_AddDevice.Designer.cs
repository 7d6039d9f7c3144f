namespace SOLLEVO._2RCS_Cfg
{
    partial class F_AddDevice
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
            this.lb_Vid = new System.Windows.Forms.ListBox();
            this.lb_Dev = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.b_Ok = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_Vid
            // 
            this.lb_Vid.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_Vid.IntegralHeight = false;
            this.lb_Vid.Name = "lb_Vid";
            this.lb_Vid.Size = new System.Drawing.Size(200, 300);
            this.lb_Vid.TabIndex = 0;
            this.lb_Vid.SelectedIndexChanged += new System.EventHandler(this.lb_Vid_SelectedIndexChanged);
            // 
            // lb_Dev
            // 
            this.lb_Dev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Dev.IntegralHeight = false;
            this.lb_Dev.Name = "lb_Dev";
            this.lb_Dev.TabIndex = 1;
            this.lb_Dev.SelectedIndexChanged += new System.EventHandler(this.lb_Dev_SelectedIndexChanged);
            this.lb_Dev.DoubleClick += new System.EventHandler(this.lb_Dev_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.b_Ok);
            this.panel1.Controls.Add(this.b_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 40);
            this.panel1.TabIndex = 2;
            // 
            // b_Ok
            // 
            this.b_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_Ok.Enabled = false;
            this.b_Ok.Location = new System.Drawing.Point(332, 8);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 0;
            this.b_Ok.Text = "Добавить";
            // 
            // b_Cancel
            // 
            this.b_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(413, 8);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 1;
            this.b_Cancel.Text = "Отмена";
            // 
            // F_AddDevice
            // 
            this.AcceptButton = this.b_Ok;
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(500, 340);
            this.Controls.Add(this.lb_Dev);
            this.Controls.Add(this.lb_Vid);
            this.Controls.Add(this.panel1);
            this.Name = "F_AddDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавление устройства";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lb_Vid;
        private System.Windows.Forms.ListBox lb_Dev;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button b_Ok;
        private System.Windows.Forms.Button b_Cancel;
    }
}
