namespace SOLLEVO._2RCS_Cfg
{
    partial class TimeSet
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
            this.b_ReRead = new DevExpress.XtraEditors.SimpleButton();
            this.b_Ok = new DevExpress.XtraEditors.SimpleButton();
            this.b_Close = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.t_razn = new DevExpress.XtraEditors.TextEdit();
            this.t_Reg = new System.Windows.Forms.TextBox();
            this.t_Comp = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.t_razn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // b_ReRead
            // 
            this.b_ReRead.Location = new System.Drawing.Point(24, 250);
            this.b_ReRead.Name = "b_ReRead";
            this.b_ReRead.Size = new System.Drawing.Size(75, 23);
            this.b_ReRead.TabIndex = 3;
            this.b_ReRead.Text = "Перечитать";
            this.b_ReRead.ToolTip = "Перечитать текущее время";
            this.b_ReRead.Visible = false;
            this.b_ReRead.Click += new System.EventHandler(this.b_ReRead_Click);
            // 
            // b_Ok
            // 
            this.b_Ok.Location = new System.Drawing.Point(98, 119);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 4;
            this.b_Ok.Text = "Установить";
            this.b_Ok.ToolTip = "Установить в регистратор текущее время компьютера";
            this.b_Ok.Click += new System.EventHandler(this.b_Ok_Click);
            // 
            // b_Close
            // 
            this.b_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Close.Location = new System.Drawing.Point(179, 119);
            this.b_Close.Name = "b_Close";
            this.b_Close.Size = new System.Drawing.Size(75, 23);
            this.b_Close.TabIndex = 5;
            this.b_Close.Text = "Закрыть";
            this.b_Close.ToolTip = "Закрыть без установки времени";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Время в регистраторе";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Время в компьютере";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Разница времени";
            // 
            // t_razn
            // 
            this.t_razn.Location = new System.Drawing.Point(141, 233);
            this.t_razn.Name = "t_razn";
            this.t_razn.Size = new System.Drawing.Size(201, 20);
            this.t_razn.TabIndex = 9;
            // 
            // t_Reg
            // 
            this.t_Reg.Location = new System.Drawing.Point(142, 27);
            this.t_Reg.Name = "t_Reg";
            this.t_Reg.ReadOnly = true;
            this.t_Reg.Size = new System.Drawing.Size(112, 20);
            this.t_Reg.TabIndex = 12;
            // 
            // t_Comp
            // 
            this.t_Comp.Location = new System.Drawing.Point(142, 78);
            this.t_Comp.Name = "t_Comp";
            this.t_Comp.ReadOnly = true;
            this.t_Comp.Size = new System.Drawing.Size(112, 20);
            this.t_Comp.TabIndex = 13;
            // 
            // TimeSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_Close;
            this.ClientSize = new System.Drawing.Size(269, 154);
            this.Controls.Add(this.t_Comp);
            this.Controls.Add(this.t_Reg);
            this.Controls.Add(this.t_razn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.b_Close);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.b_ReRead);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Установка времени в регистраторе";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimeSet_FormClosing);
            this.Load += new System.EventHandler(this.TimeSet_Load);
            this.Shown += new System.EventHandler(this.TimeSet_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.t_razn.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton b_ReRead;
        private DevExpress.XtraEditors.SimpleButton b_Ok;
        private DevExpress.XtraEditors.SimpleButton b_Close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit t_razn;
        private System.Windows.Forms.TextBox t_Reg;
        private System.Windows.Forms.TextBox t_Comp;
    }
}
