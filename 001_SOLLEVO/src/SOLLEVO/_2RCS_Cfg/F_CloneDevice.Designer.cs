namespace SOLLEVO._2RCS_Cfg
{
    partial class F_CloneDevice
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
            this.t_view = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.t_CM = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CopyCount = new System.Windows.Forms.NumericUpDown();
            this.c_fiz_op = new System.Windows.Forms.CheckBox();
            this.c_fiz_dp = new System.Windows.Forms.CheckBox();
            this.c_log = new System.Windows.Forms.CheckBox();
            this.c_log_vp = new System.Windows.Forms.CheckBox();
            this.c_log_dp = new System.Windows.Forms.CheckBox();
            this.c_bd = new System.Windows.Forms.CheckBox();
            this.g_bd = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.sp_RecCount = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_Type_Mem = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_LenHead = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.sp_CountOpr = new System.Windows.Forms.NumericUpDown();
            this.c_PerOpr = new System.Windows.Forms.ComboBox();
            this.b_Ok = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CopyCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp_RecCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp_CountOpr)).BeginInit();
            this.g_bd.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_view
            // 
            this.t_view.Dock = System.Windows.Forms.DockStyle.Left;
            this.t_view.HideSelection = false;
            this.t_view.Size = new System.Drawing.Size(220, 330);
            this.t_view.TabIndex = 0;
            this.t_view.Name = "t_view";
            this.t_view.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.t_view_AfterSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(230, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Куда";
            // 
            // t_CM
            // 
            this.t_CM.Location = new System.Drawing.Point(300, 9);
            this.t_CM.Name = "t_CM";
            this.t_CM.ReadOnly = true;
            this.t_CM.Size = new System.Drawing.Size(250, 20);
            this.t_CM.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 40);
            this.label2.Name = "label2";
            this.label2.Text = "Копий";
            // 
            // CopyCount
            // 
            this.CopyCount.Location = new System.Drawing.Point(300, 37);
            this.CopyCount.Name = "CopyCount";
            this.CopyCount.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.CopyCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CopyCount.Size = new System.Drawing.Size(60, 20);
            this.CopyCount.TabIndex = 2;
            this.CopyCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // c_fiz_op
            // 
            this.c_fiz_op.AutoSize = true;
            this.c_fiz_op.Checked = true;
            this.c_fiz_op.Location = new System.Drawing.Point(230, 66);
            this.c_fiz_op.Name = "c_fiz_op";
            this.c_fiz_op.Text = "Параметры связи устройства";
            this.c_fiz_op.TabIndex = 8;
            // 
            // c_fiz_dp
            // 
            this.c_fiz_dp.AutoSize = true;
            this.c_fiz_dp.Checked = true;
            this.c_fiz_dp.Location = new System.Drawing.Point(230, 88);
            this.c_fiz_dp.Name = "c_fiz_dp";
            this.c_fiz_dp.Text = "Значения параметров устройства";
            this.c_fiz_dp.TabIndex = 9;
            // 
            // c_log
            // 
            this.c_log.AutoSize = true;
            this.c_log.Checked = true;
            this.c_log.Location = new System.Drawing.Point(230, 110);
            this.c_log.Name = "c_log";
            this.c_log.Text = "Драйверы";
            this.c_log.TabIndex = 10;
            this.c_log.CheckedChanged += new System.EventHandler(this.c_log_CheckedChanged);
            // 
            // c_log_vp
            // 
            this.c_log_vp.AutoSize = true;
            this.c_log_vp.Checked = true;
            this.c_log_vp.Location = new System.Drawing.Point(250, 132);
            this.c_log_vp.Name = "c_log_vp";
            this.c_log_vp.Text = "Значения параметров драйверов";
            this.c_log_vp.TabIndex = 11;
            // 
            // c_log_dp
            // 
            this.c_log_dp.AutoSize = true;
            this.c_log_dp.Checked = true;
            this.c_log_dp.Location = new System.Drawing.Point(250, 154);
            this.c_log_dp.Name = "c_log_dp";
            this.c_log_dp.Text = "Дополнительные параметры драйверов";
            this.c_log_dp.TabIndex = 12;
            // 
            // c_bd
            // 
            this.c_bd.AutoSize = true;
            this.c_bd.Checked = false;
            this.c_bd.Location = new System.Drawing.Point(250, 176);
            this.c_bd.Name = "c_bd";
            this.c_bd.Text = "Базы данных драйверов";
            this.c_bd.TabIndex = 13;
            this.c_bd.CheckedChanged += new System.EventHandler(this.c_log_CheckedChanged);
            // 
            // g_bd
            // 
            this.g_bd.Controls.Add(this.label3);
            this.g_bd.Controls.Add(this.sp_RecCount);
            this.g_bd.Controls.Add(this.label4);
            this.g_bd.Controls.Add(this.cb_Type_Mem);
            this.g_bd.Controls.Add(this.label5);
            this.g_bd.Controls.Add(this.cb_LenHead);
            this.g_bd.Controls.Add(this.label6);
            this.g_bd.Controls.Add(this.sp_CountOpr);
            this.g_bd.Controls.Add(this.c_PerOpr);
            this.g_bd.Enabled = false;
            this.g_bd.Location = new System.Drawing.Point(230, 200);
            this.g_bd.Name = "g_bd";
            this.g_bd.Size = new System.Drawing.Size(320, 100);
            this.g_bd.Text = "Новые базы";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Name = "label3";
            this.label3.Text = "Записей";
            // 
            // sp_RecCount
            // 
            this.sp_RecCount.Location = new System.Drawing.Point(100, 18);
            this.sp_RecCount.Name = "sp_RecCount";
            this.sp_RecCount.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.sp_RecCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sp_RecCount.Size = new System.Drawing.Size(70, 20);
            this.sp_RecCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 46);
            this.label4.Name = "label4";
            this.label4.Text = "Память";
            // 
            // cb_Type_Mem
            // 
            this.cb_Type_Mem.Items.AddRange(new object[] {
            "CPU RAM",
            "RAM",
            "FLASH",
            "EEPROM"});
            this.cb_Type_Mem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Type_Mem.Location = new System.Drawing.Point(100, 43);
            this.cb_Type_Mem.Name = "cb_Type_Mem";
            this.cb_Type_Mem.Size = new System.Drawing.Size(70, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(180, 46);
            this.label5.Name = "label5";
            this.label5.Text = "Заголовок";
            // 
            // cb_LenHead
            // 
            this.cb_LenHead.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cb_LenHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_LenHead.Location = new System.Drawing.Point(250, 43);
            this.cb_LenHead.Name = "cb_LenHead";
            this.cb_LenHead.Size = new System.Drawing.Size(60, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 73);
            this.label6.Name = "label6";
            this.label6.Text = "Опрос раз в";
            // 
            // sp_CountOpr
            // 
            this.sp_CountOpr.Location = new System.Drawing.Point(100, 70);
            this.sp_CountOpr.Name = "sp_CountOpr";
            this.sp_CountOpr.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.sp_CountOpr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sp_CountOpr.Size = new System.Drawing.Size(70, 20);
            this.sp_CountOpr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // c_PerOpr
            // 
            this.c_PerOpr.Items.AddRange(new object[] {
            "год",
            "месяц",
            "день",
            "час",
            "минута"});
            this.c_PerOpr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_PerOpr.Location = new System.Drawing.Point(180, 70);
            this.c_PerOpr.Name = "c_PerOpr";
            this.c_PerOpr.Size = new System.Drawing.Size(80, 21);
            // 
            // b_Ok
            // 
            this.b_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_Ok.Enabled = false;
            this.b_Ok.Location = new System.Drawing.Point(394, 300);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.Text = "ОК";
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(475, 300);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.Text = "Отмена";
            // 
            // F_CloneDevice
            // 
            this.AcceptButton = this.b_Ok;
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(560, 330);
            this.Controls.Add(this.b_Cancel);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.g_bd);
            this.Controls.Add(this.c_bd);
            this.Controls.Add(this.c_log_dp);
            this.Controls.Add(this.c_log_vp);
            this.Controls.Add(this.c_log);
            this.Controls.Add(this.c_fiz_dp);
            this.Controls.Add(this.c_fiz_op);
            this.Controls.Add(this.CopyCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_CM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_view);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_CloneDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.F_CloneDevice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CopyCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp_RecCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp_CountOpr)).EndInit();
            this.g_bd.ResumeLayout(false);
            this.g_bd.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TreeView t_view;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox t_CM;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown CopyCount;
        public System.Windows.Forms.CheckBox c_fiz_op;
        public System.Windows.Forms.CheckBox c_fiz_dp;
        public System.Windows.Forms.CheckBox c_log;
        public System.Windows.Forms.CheckBox c_log_vp;
        public System.Windows.Forms.CheckBox c_log_dp;
        public System.Windows.Forms.CheckBox c_bd;
        private System.Windows.Forms.GroupBox g_bd;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown sp_RecCount;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cb_Type_Mem;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cb_LenHead;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown sp_CountOpr;
        public System.Windows.Forms.ComboBox c_PerOpr;
        private System.Windows.Forms.Button b_Ok;
        private System.Windows.Forms.Button b_Cancel;
    }
}
