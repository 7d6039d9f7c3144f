namespace SOLLEVO._2RCS_Cfg
{
    partial class PatternView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.EU10Mv3 = new DevExpress.XtraTab.XtraTabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.send_Settings_format_combobox = new System.Windows.Forms.ComboBox();
            this.parity_label = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.send_Settings_EU_comboBox = new System.Windows.Forms.ComboBox();
            this.isSendSettings_checkBox = new System.Windows.Forms.CheckBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.sysIPAddress1 = new SysIPAddress();
            this.eu_port_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.eu_localAddress_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.local_EU_baud_comboBox = new System.Windows.Forms.ComboBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.Mercury225 = new DevExpress.XtraTab.XtraTabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.timeout_Mercury_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.netAddress_Mercury225_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.GPRS_SIM900_Format_ComboBox = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.GPRS_SIM900_Baud_ComboBox = new System.Windows.Forms.ComboBox();
            this.GPRS_SIM900_Password = new System.Windows.Forms.TextBox();
            this.GPRS_SIM900_Login = new System.Windows.Forms.TextBox();
            this.GPRS_SIM900_SerialTextBox = new System.Windows.Forms.TextBox();
            this.GPRS_SIM900_APN = new System.Windows.Forms.TextBox();
            this.GPRS_SIM900_Port_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.GPRS_SIM900_IPAddress = new SysIPAddress();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.reOpenRoute_checkBox = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.useIdentficatorRMA4_checkBox = new System.Windows.Forms.CheckBox();
            this.timeoutRMA4_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.localBaudRMA4_comboBox = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.formatRMA4_comboBox = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.baudRemoteRMA4_comboBox = new System.Windows.Forms.ComboBox();
            this.addressesRMA4_textBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.Nzif_PLC_IV_checkBox = new System.Windows.Forms.CheckBox();
            this.Ident_PLC_IV_checkBox = new System.Windows.Forms.CheckBox();
            this.Format_PLC_IV_comboBox = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.BaudRemote_PLC_IV_comboBox = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.BaudLocal_PLC_IV_comboBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.AddressRemote_PLC_IV_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AddressBasePLC_IV_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.EU10Mv3.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eu_port_numericUpDown)).BeginInit();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eu_localAddress_numericUpDown)).BeginInit();
            this.Mercury225.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeout_Mercury_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.netAddress_Mercury225_numericUpDown)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GPRS_SIM900_Port_numericUpDown)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutRMA4_numericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddressRemote_PLC_IV_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressBasePLC_IV_numericUpDown)).BeginInit();
            this.xtraTabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.PaintStyleName = "Standard";
            this.xtraTabControl1.SelectedTabPage = this.EU10Mv3;
            this.xtraTabControl1.Size = new System.Drawing.Size(595, 320);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.EU10Mv3,
            this.Mercury225,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage8});
            // 
            // EU10Mv3
            // 
            this.EU10Mv3.Controls.Add(this.label4);
            this.EU10Mv3.Controls.Add(this.groupBox28);
            this.EU10Mv3.Controls.Add(this.groupBox26);
            this.EU10Mv3.Controls.Add(this.groupBox14);
            this.EU10Mv3.Name = "EU10Mv3";
            this.EU10Mv3.Size = new System.Drawing.Size(591, 296);
            this.EU10Mv3.Text = "Модем EU АРГО EUM10v3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(10, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 24);
            this.label4.TabIndex = 6;
            this.label4.Text = "id = 1";
            this.label4.Visible = false;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.send_Settings_format_combobox);
            this.groupBox28.Controls.Add(this.parity_label);
            this.groupBox28.Controls.Add(this.label82);
            this.groupBox28.Controls.Add(this.send_Settings_EU_comboBox);
            this.groupBox28.Controls.Add(this.isSendSettings_checkBox);
            this.groupBox28.Location = new System.Drawing.Point(3, 88);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(420, 57);
            this.groupBox28.TabIndex = 5;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Настройки";
            // 
            // send_Settings_format_combobox
            // 
            this.send_Settings_format_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.send_Settings_format_combobox.Enabled = false;
            this.send_Settings_format_combobox.FormattingEnabled = true;
            this.send_Settings_format_combobox.Items.AddRange(new object[] {
            "8N1",
            "8E1",
            "8O1"});
            this.send_Settings_format_combobox.Location = new System.Drawing.Point(311, 25);
            this.send_Settings_format_combobox.Name = "send_Settings_format_combobox";
            this.send_Settings_format_combobox.Size = new System.Drawing.Size(75, 21);
            this.send_Settings_format_combobox.TabIndex = 6;
            this.send_Settings_format_combobox.SelectedIndexChanged += new System.EventHandler(this.send_Settings_format_combobox_SelectedIndexChanged);
            // 
            // parity_label
            // 
            this.parity_label.AutoSize = true;
            this.parity_label.Location = new System.Drawing.Point(322, 9);
            this.parity_label.Name = "parity_label";
            this.parity_label.Size = new System.Drawing.Size(45, 13);
            this.parity_label.TabIndex = 7;
            this.parity_label.Text = "Формат";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(212, 9);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(55, 13);
            this.label82.TabIndex = 4;
            this.label82.Text = "Скорость";
            // 
            // send_Settings_EU_comboBox
            // 
            this.send_Settings_EU_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.send_Settings_EU_comboBox.Enabled = false;
            this.send_Settings_EU_comboBox.FormattingEnabled = true;
            this.send_Settings_EU_comboBox.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "28800",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600",
            "300 "});
            this.send_Settings_EU_comboBox.Location = new System.Drawing.Point(196, 25);
            this.send_Settings_EU_comboBox.Name = "send_Settings_EU_comboBox";
            this.send_Settings_EU_comboBox.Size = new System.Drawing.Size(92, 21);
            this.send_Settings_EU_comboBox.TabIndex = 4;
            this.send_Settings_EU_comboBox.SelectedIndexChanged += new System.EventHandler(this.send_Settings_EU_comboBox_SelectedIndexChanged);
            // 
            // isSendSettings_checkBox
            // 
            this.isSendSettings_checkBox.AutoSize = true;
            this.isSendSettings_checkBox.Location = new System.Drawing.Point(9, 25);
            this.isSendSettings_checkBox.Name = "isSendSettings_checkBox";
            this.isSendSettings_checkBox.Size = new System.Drawing.Size(144, 17);
            this.isSendSettings_checkBox.TabIndex = 0;
            this.isSendSettings_checkBox.Text = "Передавать настройки";
            this.isSendSettings_checkBox.UseVisualStyleBackColor = true;
            this.isSendSettings_checkBox.CheckedChanged += new System.EventHandler(this.isSendSettings_checkBox_CheckedChanged);
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.sysIPAddress1);
            this.groupBox26.Controls.Add(this.eu_port_numericUpDown);
            this.groupBox26.Controls.Add(this.label80);
            this.groupBox26.Controls.Add(this.label81);
            this.groupBox26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox26.Location = new System.Drawing.Point(220, 12);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(203, 71);
            this.groupBox26.TabIndex = 4;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Удаленный EU адаптер";
            // 
            // sysIPAddress1
            // 
            this.sysIPAddress1.AsciiOnly = true;
            this.sysIPAddress1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sysIPAddress1.Location = new System.Drawing.Point(6, 38);
            this.sysIPAddress1.Name = "sysIPAddress1";
            this.sysIPAddress1.Size = new System.Drawing.Size(121, 22);
            this.sysIPAddress1.TabIndex = 4;
            this.sysIPAddress1.Text = "192.168.1.199";
            this.sysIPAddress1.TextChanged += new System.EventHandler(this.sysIPAddress1_TextChanged);
            // 
            // eu_port_numericUpDown
            // 
            this.eu_port_numericUpDown.Cursor = System.Windows.Forms.Cursors.Default;
            this.eu_port_numericUpDown.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.eu_port_numericUpDown.Location = new System.Drawing.Point(133, 38);
            this.eu_port_numericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.eu_port_numericUpDown.Name = "eu_port_numericUpDown";
            this.eu_port_numericUpDown.Size = new System.Drawing.Size(59, 22);
            this.eu_port_numericUpDown.TabIndex = 3;
            this.eu_port_numericUpDown.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.eu_port_numericUpDown.ValueChanged += new System.EventHandler(this.eu_port_numericUpDown_ValueChanged);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(146, 20);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(32, 13);
            this.label80.TabIndex = 2;
            this.label80.Text = "Порт";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(31, 20);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(50, 13);
            this.label81.TabIndex = 0;
            this.label81.Text = "IP адрес";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.eu_localAddress_numericUpDown);
            this.groupBox14.Controls.Add(this.local_EU_baud_comboBox);
            this.groupBox14.Controls.Add(this.label79);
            this.groupBox14.Controls.Add(this.label78);
            this.groupBox14.Location = new System.Drawing.Point(3, 12);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(200, 71);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Локальный EU адаптер";
            // 
            // eu_localAddress_numericUpDown
            // 
            this.eu_localAddress_numericUpDown.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.eu_localAddress_numericUpDown.Location = new System.Drawing.Point(9, 38);
            this.eu_localAddress_numericUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.eu_localAddress_numericUpDown.Name = "eu_localAddress_numericUpDown";
            this.eu_localAddress_numericUpDown.Size = new System.Drawing.Size(87, 22);
            this.eu_localAddress_numericUpDown.TabIndex = 4;
            this.eu_localAddress_numericUpDown.Value = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.eu_localAddress_numericUpDown.ValueChanged += new System.EventHandler(this.eu_localAddress_numericUpDown_ValueChanged);
            // 
            // local_EU_baud_comboBox
            // 
            this.local_EU_baud_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.local_EU_baud_comboBox.FormattingEnabled = true;
            this.local_EU_baud_comboBox.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "28800",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600",
            "300 "});
            this.local_EU_baud_comboBox.Location = new System.Drawing.Point(102, 37);
            this.local_EU_baud_comboBox.Name = "local_EU_baud_comboBox";
            this.local_EU_baud_comboBox.Size = new System.Drawing.Size(92, 21);
            this.local_EU_baud_comboBox.TabIndex = 3;
            this.local_EU_baud_comboBox.SelectedIndexChanged += new System.EventHandler(this.local_EU_baud_comboBox_SelectedIndexChanged);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(121, 21);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(55, 13);
            this.label79.TabIndex = 2;
            this.label79.Text = "Скорость";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(6, 20);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(83, 13);
            this.label78.TabIndex = 0;
            this.label78.Text = "Сетевой адрес";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(591, 296);
            this.xtraTabPage1.Text = "Пустая вкладка";
            // 
            // Mercury225
            // 
            this.Mercury225.Controls.Add(this.label5);
            this.Mercury225.Controls.Add(this.timeout_Mercury_numericUpDown);
            this.Mercury225.Controls.Add(this.netAddress_Mercury225_numericUpDown);
            this.Mercury225.Controls.Add(this.label3);
            this.Mercury225.Controls.Add(this.label2);
            this.Mercury225.Controls.Add(this.label1);
            this.Mercury225.Name = "Mercury225";
            this.Mercury225.Size = new System.Drawing.Size(591, 296);
            this.Mercury225.Text = "Концентратор Меркурий 225 PLC II";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.ForeColor = System.Drawing.Color.Maroon;
            this.label5.Location = new System.Drawing.Point(10, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 24);
            this.label5.TabIndex = 7;
            this.label5.Text = "id = 2";
            this.label5.Visible = false;
            // 
            // timeout_Mercury_numericUpDown
            // 
            this.timeout_Mercury_numericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.timeout_Mercury_numericUpDown.Location = new System.Drawing.Point(290, 17);
            this.timeout_Mercury_numericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.timeout_Mercury_numericUpDown.Name = "timeout_Mercury_numericUpDown";
            this.timeout_Mercury_numericUpDown.Size = new System.Drawing.Size(102, 21);
            this.timeout_Mercury_numericUpDown.TabIndex = 6;
            this.timeout_Mercury_numericUpDown.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.timeout_Mercury_numericUpDown.ValueChanged += new System.EventHandler(this.timeout_Mercury_numericUpDown_ValueChanged);
            // 
            // netAddress_Mercury225_numericUpDown
            // 
            this.netAddress_Mercury225_numericUpDown.Hexadecimal = true;
            this.netAddress_Mercury225_numericUpDown.Location = new System.Drawing.Point(166, 18);
            this.netAddress_Mercury225_numericUpDown.Maximum = new decimal(new int[] {
            16383,
            0,
            0,
            0});
            this.netAddress_Mercury225_numericUpDown.Minimum = new decimal(new int[] {
            12288,
            0,
            0,
            0});
            this.netAddress_Mercury225_numericUpDown.Name = "netAddress_Mercury225_numericUpDown";
            this.netAddress_Mercury225_numericUpDown.Size = new System.Drawing.Size(96, 21);
            this.netAddress_Mercury225_numericUpDown.TabIndex = 5;
            this.netAddress_Mercury225_numericUpDown.Value = new decimal(new int[] {
            12288,
            0,
            0,
            0});
            this.netAddress_Mercury225_numericUpDown.ValueChanged += new System.EventHandler(this.netAddress_Mercury225_numericUpDown_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Настройки концентратора:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(287, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Таймаут обмена (мс)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(160, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Сетевой адрес (HEX)";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.GPRS_SIM900_Format_ComboBox);
            this.xtraTabPage2.Controls.Add(this.label27);
            this.xtraTabPage2.Controls.Add(this.label33);
            this.xtraTabPage2.Controls.Add(this.GPRS_SIM900_Baud_ComboBox);
            this.xtraTabPage2.Controls.Add(this.GPRS_SIM900_Password);
            this.xtraTabPage2.Controls.Add(this.GPRS_SIM900_Login);
            this.xtraTabPage2.Controls.Add(this.GPRS_SIM900_SerialTextBox);
            this.xtraTabPage2.Controls.Add(this.GPRS_SIM900_APN);
            this.xtraTabPage2.Controls.Add(this.GPRS_SIM900_Port_numericUpDown);
            this.xtraTabPage2.Controls.Add(this.label26);
            this.xtraTabPage2.Controls.Add(this.label8);
            this.xtraTabPage2.Controls.Add(this.label25);
            this.xtraTabPage2.Controls.Add(this.label7);
            this.xtraTabPage2.Controls.Add(this.label24);
            this.xtraTabPage2.Controls.Add(this.label6);
            this.xtraTabPage2.Controls.Add(this.GPRS_SIM900_IPAddress);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(591, 296);
            this.xtraTabPage2.Text = "GSM SIM 900 расширенный (GPRS)";
            // 
            // GPRS_SIM900_Format_ComboBox
            // 
            this.GPRS_SIM900_Format_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GPRS_SIM900_Format_ComboBox.FormattingEnabled = true;
            this.GPRS_SIM900_Format_ComboBox.Items.AddRange(new object[] {
            "8N1",
            "8E1",
            "8O1",
            "8N2",
            "8E2",
            "8O2"});
            this.GPRS_SIM900_Format_ComboBox.Location = new System.Drawing.Point(226, 122);
            this.GPRS_SIM900_Format_ComboBox.Name = "GPRS_SIM900_Format_ComboBox";
            this.GPRS_SIM900_Format_ComboBox.Size = new System.Drawing.Size(54, 21);
            this.GPRS_SIM900_Format_ComboBox.TabIndex = 14;
            this.GPRS_SIM900_Format_ComboBox.SelectedIndexChanged += new System.EventHandler(this.GPRS_SIM900_Format_ComboBox_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(179, 125);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(45, 13);
            this.label27.TabIndex = 15;
            this.label27.Text = "Формат";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(2, 125);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(55, 13);
            this.label33.TabIndex = 12;
            this.label33.Text = "Скорость";
            // 
            // GPRS_SIM900_Baud_ComboBox
            // 
            this.GPRS_SIM900_Baud_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GPRS_SIM900_Baud_ComboBox.FormattingEnabled = true;
            this.GPRS_SIM900_Baud_ComboBox.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "28800",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600",
            "300 "});
            this.GPRS_SIM900_Baud_ComboBox.Location = new System.Drawing.Point(57, 122);
            this.GPRS_SIM900_Baud_ComboBox.Name = "GPRS_SIM900_Baud_ComboBox";
            this.GPRS_SIM900_Baud_ComboBox.Size = new System.Drawing.Size(112, 21);
            this.GPRS_SIM900_Baud_ComboBox.TabIndex = 13;
            this.GPRS_SIM900_Baud_ComboBox.SelectedIndexChanged += new System.EventHandler(this.GPRS_SIM900_Baud_ComboBox_SelectedIndexChanged);
            // 
            // GPRS_SIM900_Password
            // 
            this.GPRS_SIM900_Password.Location = new System.Drawing.Point(57, 94);
            this.GPRS_SIM900_Password.Name = "GPRS_SIM900_Password";
            this.GPRS_SIM900_Password.Size = new System.Drawing.Size(114, 21);
            this.GPRS_SIM900_Password.TabIndex = 11;
            this.GPRS_SIM900_Password.TextChanged += new System.EventHandler(this.GPRS_SIM900_Password_TextChanged);
            // 
            // GPRS_SIM900_Login
            // 
            this.GPRS_SIM900_Login.Location = new System.Drawing.Point(57, 67);
            this.GPRS_SIM900_Login.Name = "GPRS_SIM900_Login";
            this.GPRS_SIM900_Login.Size = new System.Drawing.Size(114, 21);
            this.GPRS_SIM900_Login.TabIndex = 11;
            this.GPRS_SIM900_Login.TextChanged += new System.EventHandler(this.GPRS_SIM900_Login_TextChanged);
            // 
            // GPRS_SIM900_SerialTextBox
            // 
            this.GPRS_SIM900_SerialTextBox.Location = new System.Drawing.Point(178, 41);
            this.GPRS_SIM900_SerialTextBox.Name = "GPRS_SIM900_SerialTextBox";
            this.GPRS_SIM900_SerialTextBox.Size = new System.Drawing.Size(102, 21);
            this.GPRS_SIM900_SerialTextBox.TabIndex = 11;
            this.GPRS_SIM900_SerialTextBox.Visible = false;
            this.GPRS_SIM900_SerialTextBox.TextChanged += new System.EventHandler(this.GPRS_SIM900_APN_TextChanged);
            // 
            // GPRS_SIM900_APN
            // 
            this.GPRS_SIM900_APN.Location = new System.Drawing.Point(58, 40);
            this.GPRS_SIM900_APN.Name = "GPRS_SIM900_APN";
            this.GPRS_SIM900_APN.Size = new System.Drawing.Size(114, 21);
            this.GPRS_SIM900_APN.TabIndex = 11;
            this.GPRS_SIM900_APN.TextChanged += new System.EventHandler(this.GPRS_SIM900_APN_TextChanged);
            // 
            // GPRS_SIM900_Port_numericUpDown
            // 
            this.GPRS_SIM900_Port_numericUpDown.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.GPRS_SIM900_Port_numericUpDown.Location = new System.Drawing.Point(213, 13);
            this.GPRS_SIM900_Port_numericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.GPRS_SIM900_Port_numericUpDown.Name = "GPRS_SIM900_Port_numericUpDown";
            this.GPRS_SIM900_Port_numericUpDown.Size = new System.Drawing.Size(67, 22);
            this.GPRS_SIM900_Port_numericUpDown.TabIndex = 10;
            this.GPRS_SIM900_Port_numericUpDown.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.GPRS_SIM900_Port_numericUpDown.ValueChanged += new System.EventHandler(this.GPRS_SIM900_Port_numericUpDown_ValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 98);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(44, 13);
            this.label26.TabIndex = 1;
            this.label26.Text = "Пароль";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(175, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Порт";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 71);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 13);
            this.label25.TabIndex = 1;
            this.label25.Text = "Логин";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.ForeColor = System.Drawing.Color.Maroon;
            this.label7.Location = new System.Drawing.Point(471, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 24);
            this.label7.TabIndex = 8;
            this.label7.Text = "id = 3";
            this.label7.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 44);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(27, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "APN";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "IP адрес";
            // 
            // GPRS_SIM900_IPAddress
            // 
            this.GPRS_SIM900_IPAddress.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.GPRS_SIM900_IPAddress.Location = new System.Drawing.Point(58, 11);
            this.GPRS_SIM900_IPAddress.Name = "GPRS_SIM900_IPAddress";
            this.GPRS_SIM900_IPAddress.Size = new System.Drawing.Size(114, 22);
            this.GPRS_SIM900_IPAddress.TabIndex = 0;
            this.GPRS_SIM900_IPAddress.Text = "127.0.0.1";
            this.GPRS_SIM900_IPAddress.TextChanged += new System.EventHandler(this.GPRS_SIM900_IPAddress_TextChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.label9);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(591, 296);
            this.xtraTabPage3.Text = "Wi-Fi  стандартный";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.ForeColor = System.Drawing.Color.Maroon;
            this.label9.Location = new System.Drawing.Point(38, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 24);
            this.label9.TabIndex = 9;
            this.label9.Text = "id = 4";
            this.label9.Visible = false;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.reOpenRoute_checkBox);
            this.xtraTabPage4.Controls.Add(this.label10);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(591, 296);
            this.xtraTabPage4.Text = "Вариант";
            // 
            // reOpenRoute_checkBox
            // 
            this.reOpenRoute_checkBox.AutoSize = true;
            this.reOpenRoute_checkBox.Location = new System.Drawing.Point(10, 15);
            this.reOpenRoute_checkBox.Name = "reOpenRoute_checkBox";
            this.reOpenRoute_checkBox.Size = new System.Drawing.Size(373, 17);
            this.reOpenRoute_checkBox.TabIndex = 30;
            this.reOpenRoute_checkBox.Text = "переоткрывать маршрут при обращении к следующему устройству";
            this.reOpenRoute_checkBox.UseVisualStyleBackColor = true;
            this.reOpenRoute_checkBox.CheckedChanged += new System.EventHandler(this.reOpenRoute_checkBox_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.ForeColor = System.Drawing.Color.Maroon;
            this.label10.Location = new System.Drawing.Point(22, 69);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 24);
            this.label10.TabIndex = 9;
            this.label10.Text = "id = 5";
            this.label10.Visible = false;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.label16);
            this.xtraTabPage5.Controls.Add(this.groupBox2);
            this.xtraTabPage5.Controls.Add(this.groupBox1);
            this.xtraTabPage5.Controls.Add(this.addressesRMA4_textBox);
            this.xtraTabPage5.Controls.Add(this.label12);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(591, 296);
            this.xtraTabPage5.Text = "RMA4";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label16.ForeColor = System.Drawing.Color.Maroon;
            this.label16.Location = new System.Drawing.Point(428, 68);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 24);
            this.label16.TabIndex = 15;
            this.label16.Text = "id = 6";
            this.label16.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.useIdentficatorRMA4_checkBox);
            this.groupBox2.Controls.Add(this.timeoutRMA4_numericUpDown);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Location = new System.Drawing.Point(20, 126);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(345, 60);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Общие настройки маршрута";
            // 
            // useIdentficatorRMA4_checkBox
            // 
            this.useIdentficatorRMA4_checkBox.AutoSize = true;
            this.useIdentficatorRMA4_checkBox.Location = new System.Drawing.Point(152, 34);
            this.useIdentficatorRMA4_checkBox.Name = "useIdentficatorRMA4_checkBox";
            this.useIdentficatorRMA4_checkBox.Size = new System.Drawing.Size(153, 17);
            this.useIdentficatorRMA4_checkBox.TabIndex = 13;
            this.useIdentficatorRMA4_checkBox.Text = "Идентификатор пакетов";
            this.useIdentficatorRMA4_checkBox.UseVisualStyleBackColor = true;
            this.useIdentficatorRMA4_checkBox.CheckedChanged += new System.EventHandler(this.useIdentficatorRMA4_checkBox_CheckedChanged);
            // 
            // timeoutRMA4_numericUpDown
            // 
            this.timeoutRMA4_numericUpDown.Location = new System.Drawing.Point(24, 30);
            this.timeoutRMA4_numericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.timeoutRMA4_numericUpDown.Name = "timeoutRMA4_numericUpDown";
            this.timeoutRMA4_numericUpDown.Size = new System.Drawing.Size(69, 21);
            this.timeoutRMA4_numericUpDown.TabIndex = 12;
            this.timeoutRMA4_numericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.timeoutRMA4_numericUpDown.ValueChanged += new System.EventHandler(this.timeoutRMA4_numericUpDown_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(135, 13);
            this.label15.TabIndex = 11;
            this.label15.Text = "Время откр. канала (сек)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.localBaudRMA4_comboBox);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.formatRMA4_comboBox);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.baudRemoteRMA4_comboBox);
            this.groupBox1.Location = new System.Drawing.Point(20, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 73);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Настройки модемов маршрута";
            // 
            // localBaudRMA4_comboBox
            // 
            this.localBaudRMA4_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.localBaudRMA4_comboBox.FormattingEnabled = true;
            this.localBaudRMA4_comboBox.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "28800",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600",
            "300 "});
            this.localBaudRMA4_comboBox.Location = new System.Drawing.Point(14, 40);
            this.localBaudRMA4_comboBox.Name = "localBaudRMA4_comboBox";
            this.localBaudRMA4_comboBox.Size = new System.Drawing.Size(92, 21);
            this.localBaudRMA4_comboBox.TabIndex = 8;
            this.localBaudRMA4_comboBox.SelectedIndexChanged += new System.EventHandler(this.localBaudRMA4_comboBox_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Скорость локальная";
            // 
            // formatRMA4_comboBox
            // 
            this.formatRMA4_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formatRMA4_comboBox.FormattingEnabled = true;
            this.formatRMA4_comboBox.Items.AddRange(new object[] {
            "8N1",
            "8E1",
            "8O1"});
            this.formatRMA4_comboBox.Location = new System.Drawing.Point(138, 40);
            this.formatRMA4_comboBox.Name = "formatRMA4_comboBox";
            this.formatRMA4_comboBox.Size = new System.Drawing.Size(75, 21);
            this.formatRMA4_comboBox.TabIndex = 10;
            this.formatRMA4_comboBox.SelectedIndexChanged += new System.EventHandler(this.formatRMA4_comboBox_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(149, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 13);
            this.label14.TabIndex = 11;
            this.label14.Text = "Формат";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(228, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Скорость удаленная";
            // 
            // baudRemoteRMA4_comboBox
            // 
            this.baudRemoteRMA4_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRemoteRMA4_comboBox.FormattingEnabled = true;
            this.baudRemoteRMA4_comboBox.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "28800",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600",
            "300 "});
            this.baudRemoteRMA4_comboBox.Location = new System.Drawing.Point(236, 40);
            this.baudRemoteRMA4_comboBox.Name = "baudRemoteRMA4_comboBox";
            this.baudRemoteRMA4_comboBox.Size = new System.Drawing.Size(92, 21);
            this.baudRemoteRMA4_comboBox.TabIndex = 8;
            this.baudRemoteRMA4_comboBox.SelectedIndexChanged += new System.EventHandler(this.baudRemoteRMA4_comboBox_SelectedIndexChanged);
            // 
            // addressesRMA4_textBox
            // 
            this.addressesRMA4_textBox.Location = new System.Drawing.Point(20, 21);
            this.addressesRMA4_textBox.Name = "addressesRMA4_textBox";
            this.addressesRMA4_textBox.Size = new System.Drawing.Size(345, 21);
            this.addressesRMA4_textBox.TabIndex = 9;
            this.addressesRMA4_textBox.TextChanged += new System.EventHandler(this.addressesRMA4_textBox_TextChanged);
            this.addressesRMA4_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addressesRMA4_textBox_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(318, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Путь (сетевые адреса модемов через тире, например: 1-2-3)";
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.label22);
            this.xtraTabPage6.Controls.Add(this.Nzif_PLC_IV_checkBox);
            this.xtraTabPage6.Controls.Add(this.Ident_PLC_IV_checkBox);
            this.xtraTabPage6.Controls.Add(this.Format_PLC_IV_comboBox);
            this.xtraTabPage6.Controls.Add(this.label21);
            this.xtraTabPage6.Controls.Add(this.BaudRemote_PLC_IV_comboBox);
            this.xtraTabPage6.Controls.Add(this.label20);
            this.xtraTabPage6.Controls.Add(this.BaudLocal_PLC_IV_comboBox);
            this.xtraTabPage6.Controls.Add(this.label19);
            this.xtraTabPage6.Controls.Add(this.AddressRemote_PLC_IV_numericUpDown);
            this.xtraTabPage6.Controls.Add(this.AddressBasePLC_IV_numericUpDown);
            this.xtraTabPage6.Controls.Add(this.label18);
            this.xtraTabPage6.Controls.Add(this.label17);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(591, 296);
            this.xtraTabPage6.Text = "PLC IV";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label22.ForeColor = System.Drawing.Color.Maroon;
            this.label22.Location = new System.Drawing.Point(482, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(62, 24);
            this.label22.TabIndex = 16;
            this.label22.Text = "id = 7";
            this.label22.Visible = false;
            // 
            // Nzif_PLC_IV_checkBox
            // 
            this.Nzif_PLC_IV_checkBox.AutoSize = true;
            this.Nzif_PLC_IV_checkBox.Location = new System.Drawing.Point(13, 165);
            this.Nzif_PLC_IV_checkBox.Name = "Nzif_PLC_IV_checkBox";
            this.Nzif_PLC_IV_checkBox.Size = new System.Drawing.Size(168, 17);
            this.Nzif_PLC_IV_checkBox.TabIndex = 14;
            this.Nzif_PLC_IV_checkBox.Text = "с удаленным модемом НЗИФ";
            this.Nzif_PLC_IV_checkBox.UseVisualStyleBackColor = true;
            this.Nzif_PLC_IV_checkBox.CheckedChanged += new System.EventHandler(this.Nzif_PLC_IV_checkBox_CheckedChanged);
            // 
            // Ident_PLC_IV_checkBox
            // 
            this.Ident_PLC_IV_checkBox.AutoSize = true;
            this.Ident_PLC_IV_checkBox.Location = new System.Drawing.Point(13, 142);
            this.Ident_PLC_IV_checkBox.Name = "Ident_PLC_IV_checkBox";
            this.Ident_PLC_IV_checkBox.Size = new System.Drawing.Size(399, 17);
            this.Ident_PLC_IV_checkBox.TabIndex = 14;
            this.Ident_PLC_IV_checkBox.Text = "Использовать идентификатор пакетов (для модемов версии 4.4 и выше)";
            this.Ident_PLC_IV_checkBox.UseVisualStyleBackColor = true;
            this.Ident_PLC_IV_checkBox.CheckedChanged += new System.EventHandler(this.Ident_PLC_IV_checkBox_CheckedChanged);
            // 
            // Format_PLC_IV_comboBox
            // 
            this.Format_PLC_IV_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Format_PLC_IV_comboBox.FormattingEnabled = true;
            this.Format_PLC_IV_comboBox.Items.AddRange(new object[] {
            "8N1",
            "8E1",
            "8O1"});
            this.Format_PLC_IV_comboBox.Location = new System.Drawing.Point(300, 103);
            this.Format_PLC_IV_comboBox.Name = "Format_PLC_IV_comboBox";
            this.Format_PLC_IV_comboBox.Size = new System.Drawing.Size(75, 21);
            this.Format_PLC_IV_comboBox.TabIndex = 12;
            this.Format_PLC_IV_comboBox.SelectedIndexChanged += new System.EventHandler(this.Format_PLC_IV_comboBox_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(299, 86);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(78, 13);
            this.label21.TabIndex = 13;
            this.label21.Text = "Формат байта";
            // 
            // BaudRemote_PLC_IV_comboBox
            // 
            this.BaudRemote_PLC_IV_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRemote_PLC_IV_comboBox.FormattingEnabled = true;
            this.BaudRemote_PLC_IV_comboBox.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "28800",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600",
            "300 "});
            this.BaudRemote_PLC_IV_comboBox.Location = new System.Drawing.Point(196, 103);
            this.BaudRemote_PLC_IV_comboBox.Name = "BaudRemote_PLC_IV_comboBox";
            this.BaudRemote_PLC_IV_comboBox.Size = new System.Drawing.Size(92, 21);
            this.BaudRemote_PLC_IV_comboBox.TabIndex = 10;
            this.BaudRemote_PLC_IV_comboBox.SelectedIndexChanged += new System.EventHandler(this.BaudRemote_PLC_IV_comboBox_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 106);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(180, 13);
            this.label20.TabIndex = 9;
            this.label20.Text = "Скорость удаленного PLC-модема";
            // 
            // BaudLocal_PLC_IV_comboBox
            // 
            this.BaudLocal_PLC_IV_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudLocal_PLC_IV_comboBox.FormattingEnabled = true;
            this.BaudLocal_PLC_IV_comboBox.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "28800",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600",
            "300 "});
            this.BaudLocal_PLC_IV_comboBox.Location = new System.Drawing.Point(196, 76);
            this.BaudLocal_PLC_IV_comboBox.Name = "BaudLocal_PLC_IV_comboBox";
            this.BaudLocal_PLC_IV_comboBox.Size = new System.Drawing.Size(92, 21);
            this.BaudLocal_PLC_IV_comboBox.TabIndex = 10;
            this.BaudLocal_PLC_IV_comboBox.SelectedIndexChanged += new System.EventHandler(this.BaudLocal_PLC_IV_comboBox_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 79);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(143, 13);
            this.label19.TabIndex = 9;
            this.label19.Text = "Скорость базовой станции";
            // 
            // AddressRemote_PLC_IV_numericUpDown
            // 
            this.AddressRemote_PLC_IV_numericUpDown.Location = new System.Drawing.Point(196, 47);
            this.AddressRemote_PLC_IV_numericUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.AddressRemote_PLC_IV_numericUpDown.Name = "AddressRemote_PLC_IV_numericUpDown";
            this.AddressRemote_PLC_IV_numericUpDown.Size = new System.Drawing.Size(120, 21);
            this.AddressRemote_PLC_IV_numericUpDown.TabIndex = 1;
            this.AddressRemote_PLC_IV_numericUpDown.ValueChanged += new System.EventHandler(this.AddressRemote_PLC_IV_numericUpDown_ValueChanged);
            // 
            // AddressBasePLC_IV_numericUpDown
            // 
            this.AddressBasePLC_IV_numericUpDown.Location = new System.Drawing.Point(196, 21);
            this.AddressBasePLC_IV_numericUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.AddressBasePLC_IV_numericUpDown.Name = "AddressBasePLC_IV_numericUpDown";
            this.AddressBasePLC_IV_numericUpDown.Size = new System.Drawing.Size(120, 21);
            this.AddressBasePLC_IV_numericUpDown.TabIndex = 1;
            this.AddressBasePLC_IV_numericUpDown.ValueChanged += new System.EventHandler(this.AddressBasePLC_IV_numericUpDown_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 51);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(163, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Адрес удаленного PLC-модема";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(126, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Адрес базовой станции";
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.label23);
            this.xtraTabPage8.Controls.Add(this.label32);
            this.xtraTabPage8.Controls.Add(this.comboBox5);
            this.xtraTabPage8.Controls.Add(this.label28);
            this.xtraTabPage8.Controls.Add(this.label29);
            this.xtraTabPage8.Controls.Add(this.numericUpDown3);
            this.xtraTabPage8.Controls.Add(this.comboBox6);
            this.xtraTabPage8.Controls.Add(this.label30);
            this.xtraTabPage8.Controls.Add(this.label31);
            this.xtraTabPage8.Controls.Add(this.numericUpDown4);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Size = new System.Drawing.Size(591, 296);
            this.xtraTabPage8.Text = "NK32-4";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label23.ForeColor = System.Drawing.Color.Maroon;
            this.label23.Location = new System.Drawing.Point(445, 60);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(62, 24);
            this.label23.TabIndex = 27;
            this.label23.Text = "id = 8";
            this.label23.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(28, 60);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(38, 13);
            this.label32.TabIndex = 26;
            this.label32.Text = "Канал";
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "28800",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600",
            "300 "});
            this.comboBox5.Location = new System.Drawing.Point(117, 29);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(92, 21);
            this.comboBox5.TabIndex = 23;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(121, 13);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(86, 13);
            this.label28.TabIndex = 20;
            this.label28.Text = "Скорость связи";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 13);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(89, 13);
            this.label29.TabIndex = 21;
            this.label29.Text = "Номер абонента";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(16, 29);
            this.numericUpDown3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown3.TabIndex = 18;
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBox6.Location = new System.Drawing.Point(10, 76);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(75, 21);
            this.comboBox6.TabIndex = 24;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 30);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(38, 13);
            this.label30.TabIndex = 25;
            this.label30.Text = "Канал";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(133, 60);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(49, 13);
            this.label31.TabIndex = 22;
            this.label31.Text = "Таймаут";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(127, 77);
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown4.TabIndex = 19;
            // 
            // PatternView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 320);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "PatternView";
            this.Text = "Шаблоны";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.EU10Mv3.ResumeLayout(false);
            this.EU10Mv3.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eu_port_numericUpDown)).EndInit();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eu_localAddress_numericUpDown)).EndInit();
            this.Mercury225.ResumeLayout(false);
            this.Mercury225.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeout_Mercury_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.netAddress_Mercury225_numericUpDown)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GPRS_SIM900_Port_numericUpDown)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage4.PerformLayout();
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutRMA4_numericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddressRemote_PLC_IV_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressBasePLC_IV_numericUpDown)).EndInit();
            this.xtraTabPage8.ResumeLayout(false);
            this.xtraTabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage EU10Mv3;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.ComboBox send_Settings_format_combobox;
        private System.Windows.Forms.Label parity_label;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.ComboBox send_Settings_EU_comboBox;
        private System.Windows.Forms.CheckBox isSendSettings_checkBox;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.NumericUpDown eu_port_numericUpDown;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.ComboBox local_EU_baud_comboBox;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label78;
        private DevExpress.XtraTab.XtraTabPage Mercury225;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private System.Windows.Forms.NumericUpDown timeout_Mercury_numericUpDown;
        private System.Windows.Forms.NumericUpDown netAddress_Mercury225_numericUpDown;
        private System.Windows.Forms.NumericUpDown eu_localAddress_numericUpDown;
        private SysIPAddress sysIPAddress1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private SysIPAddress GPRS_SIM900_IPAddress;
        private System.Windows.Forms.NumericUpDown GPRS_SIM900_Port_numericUpDown;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox reOpenRoute_checkBox;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private System.Windows.Forms.TextBox addressesRMA4_textBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox baudRemoteRMA4_comboBox;
        private System.Windows.Forms.ComboBox localBaudRMA4_comboBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox useIdentficatorRMA4_checkBox;
        private System.Windows.Forms.NumericUpDown timeoutRMA4_numericUpDown;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox formatRMA4_comboBox;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private System.Windows.Forms.NumericUpDown AddressRemote_PLC_IV_numericUpDown;
        private System.Windows.Forms.NumericUpDown AddressBasePLC_IV_numericUpDown;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox Nzif_PLC_IV_checkBox;
        private System.Windows.Forms.CheckBox Ident_PLC_IV_checkBox;
        private System.Windows.Forms.ComboBox Format_PLC_IV_comboBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox BaudRemote_PLC_IV_comboBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox BaudLocal_PLC_IV_comboBox;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox GPRS_SIM900_Password;
        private System.Windows.Forms.TextBox GPRS_SIM900_Login;
        private System.Windows.Forms.TextBox GPRS_SIM900_APN;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox GPRS_SIM900_SerialTextBox;
        private System.Windows.Forms.ComboBox GPRS_SIM900_Format_ComboBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox GPRS_SIM900_Baud_ComboBox;
    }
}
