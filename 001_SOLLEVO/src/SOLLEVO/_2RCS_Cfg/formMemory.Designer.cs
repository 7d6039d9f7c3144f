namespace SOLLEVO._2RCS_Cfg
{
    partial class formMemory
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.eeprom_cbx = new System.Windows.Forms.RadioButton();
            this.ram_cbx = new System.Windows.Forms.RadioButton();
            this.flash_cbx = new System.Windows.Forms.RadioButton();
            this.int_RAM_cbx = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.n_Adr = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.n_Len = new System.Windows.Forms.NumericUpDown();
            this.b_Read = new System.Windows.Forms.Button();
            this.b_Write = new System.Windows.Forms.Button();
            this.b_Banks = new System.Windows.Forms.Button();
            this.l_Banks = new System.Windows.Forms.Label();
            this.t_Hex = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.n_Adr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_Len)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.n_Adr);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.n_Len);
            this.panel1.Controls.Add(this.b_Read);
            this.panel1.Controls.Add(this.b_Write);
            this.panel1.Controls.Add(this.b_Banks);
            this.panel1.Controls.Add(this.l_Banks);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(640, 96);
            this.panel1.TabIndex = 0;
            this.panel1.Name = "panel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.eeprom_cbx);
            this.groupBox1.Controls.Add(this.ram_cbx);
            this.groupBox1.Controls.Add(this.flash_cbx);
            this.groupBox1.Controls.Add(this.int_RAM_cbx);
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Size = new System.Drawing.Size(275, 57);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Память";
            this.groupBox1.Name = "groupBox1";
            // 
            // eeprom_cbx
            // 
            this.eeprom_cbx.AutoSize = true;
            this.eeprom_cbx.Checked = true;
            this.eeprom_cbx.Location = new System.Drawing.Point(8, 24);
            this.eeprom_cbx.TabIndex = 0;
            this.eeprom_cbx.TabStop = true;
            this.eeprom_cbx.Text = "EEPROM";
            this.eeprom_cbx.Name = "eeprom_cbx";
            // 
            // ram_cbx
            // 
            this.ram_cbx.AutoSize = true;
            this.ram_cbx.Location = new System.Drawing.Point(80, 24);
            this.ram_cbx.TabIndex = 1;
            this.ram_cbx.Text = "RAM";
            this.ram_cbx.Name = "ram_cbx";
            // 
            // flash_cbx
            // 
            this.flash_cbx.AutoSize = true;
            this.flash_cbx.Location = new System.Drawing.Point(135, 24);
            this.flash_cbx.TabIndex = 2;
            this.flash_cbx.Text = "FLASH";
            this.flash_cbx.Name = "flash_cbx";
            // 
            // int_RAM_cbx
            // 
            this.int_RAM_cbx.AutoSize = true;
            this.int_RAM_cbx.Location = new System.Drawing.Point(200, 24);
            this.int_RAM_cbx.TabIndex = 3;
            this.int_RAM_cbx.Text = "IntRAM";
            this.int_RAM_cbx.Visible = false;
            this.int_RAM_cbx.Name = "int_RAM_cbx";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(295, 12);
            this.label1.Text = "Адрес (hex)";
            this.label1.Name = "label1";
            // 
            // n_Adr
            // 
            this.n_Adr.Hexadecimal = true;
            this.n_Adr.Location = new System.Drawing.Point(380, 10);
            this.n_Adr.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.n_Adr.Size = new System.Drawing.Size(90, 20);
            this.n_Adr.TabIndex = 1;
            this.n_Adr.Name = "n_Adr";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(295, 38);
            this.label2.Text = "Длина";
            this.label2.Name = "label2";
            // 
            // n_Len
            // 
            this.n_Len.Location = new System.Drawing.Point(380, 36);
            this.n_Len.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.n_Len.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_Len.Size = new System.Drawing.Size(90, 20);
            this.n_Len.TabIndex = 2;
            this.n_Len.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.n_Len.Name = "n_Len";
            // 
            // b_Read
            // 
            this.b_Read.Location = new System.Drawing.Point(480, 8);
            this.b_Read.Size = new System.Drawing.Size(75, 23);
            this.b_Read.TabIndex = 3;
            this.b_Read.Text = "Прочитать";
            this.b_Read.Name = "b_Read";
            this.b_Read.Click += new System.EventHandler(this.b_Read_Click);
            // 
            // b_Write
            // 
            this.b_Write.Location = new System.Drawing.Point(480, 34);
            this.b_Write.Size = new System.Drawing.Size(75, 23);
            this.b_Write.TabIndex = 4;
            this.b_Write.Text = "Записать";
            this.b_Write.Name = "b_Write";
            this.b_Write.Click += new System.EventHandler(this.b_Write_Click);
            // 
            // b_Banks
            // 
            this.b_Banks.Location = new System.Drawing.Point(8, 66);
            this.b_Banks.Size = new System.Drawing.Size(110, 23);
            this.b_Banks.TabIndex = 5;
            this.b_Banks.Text = "Объём памяти";
            this.b_Banks.Name = "b_Banks";
            this.b_Banks.Click += new System.EventHandler(this.b_Banks_Click);
            // 
            // l_Banks
            // 
            this.l_Banks.AutoSize = true;
            this.l_Banks.Location = new System.Drawing.Point(125, 71);
            this.l_Banks.Name = "l_Banks";
            // 
            // t_Hex
            // 
            this.t_Hex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.t_Hex.Font = new System.Drawing.Font("Courier New", 9F);
            this.t_Hex.Multiline = true;
            this.t_Hex.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.t_Hex.TabIndex = 1;
            this.t_Hex.WordWrap = false;
            this.t_Hex.Name = "t_Hex";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // formMemory
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.t_Hex);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "formMemory";
            this.Text = "Память";
            ((System.ComponentModel.ISupportInitialize)(this.n_Adr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_Len)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton eeprom_cbx;
        public System.Windows.Forms.RadioButton ram_cbx;
        private System.Windows.Forms.RadioButton flash_cbx;
        public System.Windows.Forms.RadioButton int_RAM_cbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown n_Adr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown n_Len;
        private System.Windows.Forms.Button b_Read;
        private System.Windows.Forms.Button b_Write;
        private System.Windows.Forms.Button b_Banks;
        private System.Windows.Forms.Label l_Banks;
        private System.Windows.Forms.TextBox t_Hex;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
    }
}
