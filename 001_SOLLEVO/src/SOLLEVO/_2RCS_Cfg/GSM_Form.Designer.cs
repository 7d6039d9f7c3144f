namespace SOLLEVO._2RCS_Cfg
{
    partial class GSM_Form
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
            this.TelNumberTextBox = new System.Windows.Forms.MaskedTextBox();
            this.CallButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rt = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SearchModemButton = new System.Windows.Forms.Button();
            this.StatusButton = new System.Windows.Forms.Button();
            this.ClearButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TelNumberTextBox
            // 
            this.TelNumberTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TelNumberTextBox.Location = new System.Drawing.Point(6, 19);
            this.TelNumberTextBox.Mask = "0 (000) 000-00-00";
            this.TelNumberTextBox.Name = "TelNumberTextBox";
            this.TelNumberTextBox.Size = new System.Drawing.Size(136, 22);
            this.TelNumberTextBox.TabIndex = 245;
            this.TelNumberTextBox.TextChanged += new System.EventHandler(this.TelNumberTextBox_TextChanged);
            // 
            // CallButton
            // 
            this.CallButton.Location = new System.Drawing.Point(148, 19);
            this.CallButton.Name = "CallButton";
            this.CallButton.Size = new System.Drawing.Size(77, 23);
            this.CallButton.TabIndex = 246;
            this.CallButton.Text = "Набрать";
            this.CallButton.UseVisualStyleBackColor = true;
            this.CallButton.Click += new System.EventHandler(this.CallButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(168, 214);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 247;
            this.CancelButton.Text = "Отмена";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rt);
            this.groupBox1.Location = new System.Drawing.Point(12, 100);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 108);
            this.groupBox1.TabIndex = 252;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация";
            // 
            // rt
            // 
            this.rt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rt.Location = new System.Drawing.Point(6, 19);
            this.rt.Name = "rt";
            this.rt.ReadOnly = true;
            this.rt.Size = new System.Drawing.Size(219, 83);
            this.rt.TabIndex = 255;
            this.rt.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TelNumberTextBox);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.CallButton);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 55);
            this.groupBox2.TabIndex = 253;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Установка связи";
            // 
            // textBox1
            // 
            this.textBox1.AutoCompleteCustomSource.AddRange(new string[] {
            "8 (900) 000-00-01",
            "8 (900) 000-00-02",
            "8 (900) 000-00-03",
            "8 (900) 000-00-04",
            "8 (900) 000-00-05"});
            this.textBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBox1.Location = new System.Drawing.Point(6, 21);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(136, 20);
            this.textBox1.TabIndex = 254;
            // 
            // SearchModemButton
            // 
            this.SearchModemButton.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.search_1010;
            this.SearchModemButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SearchModemButton.Location = new System.Drawing.Point(93, 76);
            this.SearchModemButton.Name = "SearchModemButton";
            this.SearchModemButton.Size = new System.Drawing.Size(70, 23);
            this.SearchModemButton.TabIndex = 256;
            this.SearchModemButton.Text = "Поиск";
            this.SearchModemButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SearchModemButton.UseVisualStyleBackColor = true;
            this.SearchModemButton.Click += new System.EventHandler(this.SearchModemButton_Click);
            // 
            // StatusButton
            // 
            this.StatusButton.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.info_4175;
            this.StatusButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusButton.Location = new System.Drawing.Point(12, 76);
            this.StatusButton.Name = "StatusButton";
            this.StatusButton.Size = new System.Drawing.Size(70, 23);
            this.StatusButton.TabIndex = 251;
            this.StatusButton.Text = "Статус";
            this.StatusButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.StatusButton.UseVisualStyleBackColor = true;
            this.StatusButton.Click += new System.EventHandler(this.StatusButton_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.edit_clear_8440;
            this.ClearButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ClearButton.Location = new System.Drawing.Point(173, 76);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(70, 23);
            this.ClearButton.TabIndex = 247;
            this.ClearButton.Text = "Очистка";
            this.ClearButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // GSM_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 249);
            this.Controls.Add(this.SearchModemButton);
            this.Controls.Add(this.ClearButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.StatusButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GSM_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GSM";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.MaskedTextBox TelNumberTextBox;
        private System.Windows.Forms.Button CallButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button StatusButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button SearchModemButton;
        private System.Windows.Forms.RichTextBox rt;
        private System.Windows.Forms.Button ClearButton;
    }
}
