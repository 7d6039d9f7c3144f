namespace SOLLEVO._2RCS_Cfg
{
    partial class DB_Select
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.b_Ok = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.SelectTree = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.r_Type = new System.Windows.Forms.RadioButton();
            this.r_Chanel = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.b_Ok);
            this.panel1.Controls.Add(this.b_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 433);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(339, 42);
            this.panel1.TabIndex = 1;
            // 
            // b_Ok
            // 
            this.b_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_Ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_Ok.Enabled = false;
            this.b_Ok.Location = new System.Drawing.Point(0, 0);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(191, 42);
            this.b_Ok.TabIndex = 0;
            this.b_Ok.Text = "Выбрать";
            this.b_Ok.UseVisualStyleBackColor = true;
            this.b_Ok.Click += new System.EventHandler(this.b_Ok_Click);
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.b_Cancel.Location = new System.Drawing.Point(191, 0);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(148, 42);
            this.b_Cancel.TabIndex = 1;
            this.b_Cancel.Text = "Отмена";
            this.b_Cancel.UseVisualStyleBackColor = true;
            this.b_Cancel.Click += new System.EventHandler(this.b_Cancel_Click);
            // 
            // SelectTree
            // 
            this.SelectTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectTree.Location = new System.Drawing.Point(0, 46);
            this.SelectTree.Name = "SelectTree";
            this.SelectTree.Size = new System.Drawing.Size(339, 387);
            this.SelectTree.TabIndex = 0;
            this.SelectTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SelectTree_AfterSelect);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.r_Type);
            this.groupBox1.Controls.Add(this.r_Chanel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(339, 46);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Показывать";
            // 
            // r_Type
            // 
            this.r_Type.AutoSize = true;
            this.r_Type.Location = new System.Drawing.Point(194, 19);
            this.r_Type.Name = "r_Type";
            this.r_Type.Size = new System.Drawing.Size(62, 17);
            this.r_Type.TabIndex = 1;
            this.r_Type.TabStop = true;
            this.r_Type.Text = "по типу";
            this.r_Type.UseVisualStyleBackColor = true;
            this.r_Type.CheckedChanged += new System.EventHandler(this.r_Type_CheckedChanged);
            // 
            // r_Chanel
            // 
            this.r_Chanel.AutoSize = true;
            this.r_Chanel.Location = new System.Drawing.Point(54, 19);
            this.r_Chanel.Name = "r_Chanel";
            this.r_Chanel.Size = new System.Drawing.Size(84, 17);
            this.r_Chanel.TabIndex = 0;
            this.r_Chanel.TabStop = true;
            this.r_Chanel.Text = "по каналам";
            this.r_Chanel.UseVisualStyleBackColor = true;
            this.r_Chanel.CheckedChanged += new System.EventHandler(this.r_Chanel_CheckedChanged);
            // 
            // DB_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 475);
            this.Controls.Add(this.SelectTree);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "DB_Select";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор объекта";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DB_Select_FormClosing);
            this.Load += new System.EventHandler(this.DB_Select_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button b_Ok;
        private System.Windows.Forms.Button b_Cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton r_Type;
        private System.Windows.Forms.RadioButton r_Chanel;
        public System.Windows.Forms.TreeView SelectTree;
    }
}
