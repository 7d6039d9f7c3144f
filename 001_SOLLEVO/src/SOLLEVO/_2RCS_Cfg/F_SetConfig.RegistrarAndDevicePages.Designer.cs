namespace SOLLEVO._2RCS_Cfg
{
    partial class F_SetConfig
    {
        private void InitializeComponentPart2()
        {
            this.panelControl8.SuspendLayout();
            this.pan104_head.BeginInit();
            this.pan104_head.SuspendLayout();
            this.P104_AdrASDULen.Properties.BeginInit();
            this.P104_MaxReceive.Properties.BeginInit();
            this.P104_MaxSend.Properties.BeginInit();
            this.P104_AdrLen.Properties.BeginInit();
            this.P104_Adress.Properties.BeginInit();
            this.Vers104.Properties.BeginInit();
            this.panelControl9.BeginInit();
            this.panelControl9.SuspendLayout();
            this.ch_P104.Properties.BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            this.T_L_Devices.BeginInit();
            this.dS_map1.BeginInit();
            this.dS_rcx.BeginInit();
            this.T_F_Devices.BeginInit();
            this.T_DB_In_LogDev.BeginInit();
            this.T_Routes.BeginInit();
            this.T_MB_Cell.BeginInit();
            this.T_MB_DInp.BeginInit();
            this.T_MB_Reg.BeginInit();
            this.T_Map_Params.BeginInit();
            this.T_LDrdev.BeginInit();
            this.T_Vid_Dev.BeginInit();
            this.xpView1.BeginInit();
            this.T_ParamType.BeginInit();
            this.T_Delivery.BeginInit();
            this.T_Devices.BeginInit();
            this.T_LDevices.BeginInit();
            this.T_Regs.BeginInit();
            this.T_TAT.BeginInit();
            this.T_Vid_Dev_conf.BeginInit();
            this.T_P104Head.BeginInit();
            this.SuspendLayout();
            // 
            // colBName
            // 
            this.colBName.FieldName = "BName";
            this.colBName.Name = "colBName";
            this.colBName.Visible = true;
            this.colBName.VisibleIndex = 1;
            // 
            // T_TimeTable
            // 
            this.T_TimeTable.DeleteObjectOnRemove = true;
            this.T_TimeTable.ObjectType = typeof(SOLLEVO._2RCS_DB.TimeTable);
            this.T_TimeTable.Session = this.session1;
            // 
            // session1
            // 
            this.session1.AutoCreateOption = DevExpress.Xpo.DB.AutoCreateOption.SchemaOnly;
            this.session1.IsObjectModifiedOnNonPersistentPropertyChange = null;
            this.session1.TrackPropertiesModifications = false;
            // 
            // colIdx
            // 
            this.colIdx.FieldName = "Idx";
            this.colIdx.Name = "colIdx";
            this.colIdx.Visible = true;
            this.colIdx.VisibleIndex = 0;
            // 
            // colBString
            // 
            this.colBString.FieldName = "BString";
            this.colBString.Name = "colBString";
            // 
            // colId2
            // 
            this.colId2.FieldName = "Id";
            this.colId2.Name = "colId2";
            // 
            // colNotValid
            // 
            this.colNotValid.FieldName = "NotValid";
            this.colNotValid.Name = "colNotValid";
            // 
            // colFlag
            // 
            this.colFlag.AppearanceCell.Options.UseTextOptions = true;
            this.colFlag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlag.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colFlag.AppearanceHeader.Options.UseTextOptions = true;
            this.colFlag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlag.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colFlag.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFlag.Caption = "Байт кач-ва";
            this.colFlag.FieldName = "Flag";
            this.colFlag.Name = "colFlag";
            this.colFlag.OptionsColumn.AllowEdit = false;
            this.colFlag.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colFlag.OptionsColumn.ReadOnly = true;
            this.colFlag.Visible = true;
            this.colFlag.VisibleIndex = 2;
            this.colFlag.Width = 53;
            // 
            // SRAM
            // 
            this.SRAM.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SRAM.Location = new System.Drawing.Point(52, 28);
            this.SRAM.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.SRAM.Name = "SRAM";
            this.SRAM.Size = new System.Drawing.Size(69, 21);
            this.SRAM.TabIndex = 5;
            this.SRAM.TabStop = false;
            this.SRAM.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // SPI1_Type
            // 
            this.SPI1_Type.Location = new System.Drawing.Point(133, 43);
            this.SPI1_Type.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SPI1_Type.Name = "SPI1_Type";
            this.SPI1_Type.ReadOnly = true;
            this.SPI1_Type.Size = new System.Drawing.Size(90, 21);
            this.SPI1_Type.TabIndex = 9;
            this.SPI1_Type.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 45);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(109, 13);
            this.label17.TabIndex = 8;
            this.label17.Text = "Код типа устройств";
            // 
            // SPI1_4
            // 
            this.SPI1_4.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SPI1_4.Location = new System.Drawing.Point(133, 153);
            this.SPI1_4.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.SPI1_4.Name = "SPI1_4";
            this.SPI1_4.Size = new System.Drawing.Size(90, 21);
            this.SPI1_4.TabIndex = 7;
            this.SPI1_4.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // SPI1_3
            // 
            this.SPI1_3.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SPI1_3.Location = new System.Drawing.Point(133, 127);
            this.SPI1_3.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.SPI1_3.Name = "SPI1_3";
            this.SPI1_3.Size = new System.Drawing.Size(90, 21);
            this.SPI1_3.TabIndex = 6;
            this.SPI1_3.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // SPI1_2
            // 
            this.SPI1_2.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SPI1_2.Location = new System.Drawing.Point(133, 101);
            this.SPI1_2.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.SPI1_2.Name = "SPI1_2";
            this.SPI1_2.Size = new System.Drawing.Size(90, 21);
            this.SPI1_2.TabIndex = 5;
            this.SPI1_2.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // SPI1_1
            // 
            this.SPI1_1.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SPI1_1.Location = new System.Drawing.Point(133, 75);
            this.SPI1_1.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.SPI1_1.Name = "SPI1_1";
            this.SPI1_1.Size = new System.Drawing.Size(90, 21);
            this.SPI1_1.TabIndex = 4;
            this.SPI1_1.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Устройство 4";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Устройство 3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Устройство 2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Устройство 1";
            // 
            // SPI2_Type
            // 
            this.SPI2_Type.Location = new System.Drawing.Point(200, 28);
            this.SPI2_Type.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SPI2_Type.Name = "SPI2_Type";
            this.SPI2_Type.ReadOnly = true;
            this.SPI2_Type.Size = new System.Drawing.Size(90, 21);
            this.SPI2_Type.TabIndex = 11;
            this.SPI2_Type.TabStop = false;
            this.SPI2_Type.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(82, 30);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(109, 13);
            this.label18.TabIndex = 10;
            this.label18.Text = "Код типа устройств";
            // 
            // SPI2_3
            // 
            this.SPI2_3.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SPI2_3.Location = new System.Drawing.Point(200, 117);
            this.SPI2_3.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.SPI2_3.Name = "SPI2_3";
            this.SPI2_3.Size = new System.Drawing.Size(90, 21);
            this.SPI2_3.TabIndex = 6;
            this.SPI2_3.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // SPI2_2
            // 
            this.SPI2_2.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SPI2_2.Location = new System.Drawing.Point(200, 91);
            this.SPI2_2.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.SPI2_2.Name = "SPI2_2";
            this.SPI2_2.Size = new System.Drawing.Size(90, 21);
            this.SPI2_2.TabIndex = 5;
            this.SPI2_2.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // SPI2_1
            // 
            this.SPI2_1.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SPI2_1.Location = new System.Drawing.Point(200, 65);
            this.SPI2_1.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.SPI2_1.Name = "SPI2_1";
            this.SPI2_1.Size = new System.Drawing.Size(90, 21);
            this.SPI2_1.TabIndex = 4;
            this.SPI2_1.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(112, 119);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Устройство 3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(112, 93);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Устройство 2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(112, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Устройство 1";
            // 
            // I2C_Type
            // 
            this.I2C_Type.Location = new System.Drawing.Point(206, 37);
            this.I2C_Type.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.I2C_Type.Name = "I2C_Type";
            this.I2C_Type.ReadOnly = true;
            this.I2C_Type.Size = new System.Drawing.Size(90, 21);
            this.I2C_Type.TabIndex = 13;
            this.I2C_Type.TabStop = false;
            this.I2C_Type.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(88, 39);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(109, 13);
            this.label19.TabIndex = 12;
            this.label19.Text = "Код типа устройств";
            // 
            // I2C_4
            // 
            this.I2C_4.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.I2C_4.Location = new System.Drawing.Point(206, 154);
            this.I2C_4.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.I2C_4.Name = "I2C_4";
            this.I2C_4.Size = new System.Drawing.Size(90, 21);
            this.I2C_4.TabIndex = 7;
            this.I2C_4.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // I2C_3
            // 
            this.I2C_3.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.I2C_3.Location = new System.Drawing.Point(206, 128);
            this.I2C_3.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.I2C_3.Name = "I2C_3";
            this.I2C_3.Size = new System.Drawing.Size(90, 21);
            this.I2C_3.TabIndex = 6;
            this.I2C_3.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // I2C_2
            // 
            this.I2C_2.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.I2C_2.Location = new System.Drawing.Point(206, 102);
            this.I2C_2.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.I2C_2.Name = "I2C_2";
            this.I2C_2.Size = new System.Drawing.Size(90, 21);
            this.I2C_2.TabIndex = 5;
            this.I2C_2.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // I2C_1
            // 
            this.I2C_1.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.I2C_1.Location = new System.Drawing.Point(206, 76);
            this.I2C_1.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.I2C_1.Name = "I2C_1";
            this.I2C_1.Size = new System.Drawing.Size(90, 21);
            this.I2C_1.TabIndex = 4;
            this.I2C_1.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(43, 156);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(147, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Устройство с адресом 0A6h";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(43, 130);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(147, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Устройство с адресом 0A4h";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(43, 104);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(147, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Устройство с адресом 0A2h";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(43, 78);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(147, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Устройство с адресом 0A0h";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.BKP);
            this.groupBox6.Location = new System.Drawing.Point(464, 412);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(141, 48);
            this.groupBox6.TabIndex = 21;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "BKP_RTCCR register";
            // 
            // BKP
            // 
            this.BKP.Location = new System.Drawing.Point(29, 19);
            this.BKP.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.BKP.Name = "BKP";
            this.BKP.Size = new System.Drawing.Size(66, 21);
            this.BKP.TabIndex = 15;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.RTC);
            this.groupBox5.Location = new System.Drawing.Point(68, 412);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(141, 48);
            this.groupBox5.TabIndex = 20;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "RTC prescaler";
            // 
            // RTC
            // 
            this.RTC.Location = new System.Drawing.Point(15, 19);
            this.RTC.Maximum = new decimal(new int[] {
            32770,
            0,
            0,
            0});
            this.RTC.Minimum = new decimal(new int[] {
            32764,
            0,
            0,
            0});
            this.RTC.Name = "RTC";
            this.RTC.Size = new System.Drawing.Size(120, 21);
            this.RTC.TabIndex = 14;
            this.RTC.Value = new decimal(new int[] {
            32764,
            0,
            0,
            0});
            // 
            // GB_chanel
            // 
            this.GB_chanel.Controls.Add(this.label6);
            this.GB_chanel.Controls.Add(this.link_stop3);
            this.GB_chanel.Controls.Add(this.link_stop2);
            this.GB_chanel.Controls.Add(this.link_stop1);
            this.GB_chanel.Controls.Add(this.label52);
            this.GB_chanel.Controls.Add(this.link_prot3);
            this.GB_chanel.Controls.Add(this.link_prot2);
            this.GB_chanel.Controls.Add(this.link_prot1);
            this.GB_chanel.Controls.Add(this.label31);
            this.GB_chanel.Controls.Add(this.label30);
            this.GB_chanel.Controls.Add(this.label22);
            this.GB_chanel.Controls.Add(this.link_speed3);
            this.GB_chanel.Controls.Add(this.link_parity3);
            this.GB_chanel.Controls.Add(this.link_speed2);
            this.GB_chanel.Controls.Add(this.link_parity2);
            this.GB_chanel.Controls.Add(this.link_speed1);
            this.GB_chanel.Controls.Add(this.link_parity1);
            this.GB_chanel.Controls.Add(this.label1);
            this.GB_chanel.Controls.Add(this.label14);
            this.GB_chanel.Location = new System.Drawing.Point(97, 122);
            this.GB_chanel.Name = "GB_chanel";
            this.GB_chanel.Size = new System.Drawing.Size(539, 241);
            this.GB_chanel.TabIndex = 19;
            this.GB_chanel.TabStop = false;
            this.GB_chanel.Tag = "0";
            this.GB_chanel.Text = "Параметры настройки каналов регистратора";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(103, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Стоповых бит";
            // 
            // link_stop3
            // 
            this.link_stop3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_stop3.FormattingEnabled = true;
            this.link_stop3.Items.AddRange(new object[] {
            "1",
            "2"});
            this.link_stop3.Location = new System.Drawing.Point(424, 154);
            this.link_stop3.Name = "link_stop3";
            this.link_stop3.Size = new System.Drawing.Size(84, 21);
            this.link_stop3.TabIndex = 12;
            // 
            // link_stop2
            // 
            this.link_stop2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_stop2.FormattingEnabled = true;
            this.link_stop2.Items.AddRange(new object[] {
            "1",
            "2"});
            this.link_stop2.Location = new System.Drawing.Point(311, 154);
            this.link_stop2.Name = "link_stop2";
            this.link_stop2.Size = new System.Drawing.Size(84, 21);
            this.link_stop2.TabIndex = 8;
            // 
            // link_stop1
            // 
            this.link_stop1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_stop1.FormattingEnabled = true;
            this.link_stop1.Items.AddRange(new object[] {
            "1",
            "2"});
            this.link_stop1.Location = new System.Drawing.Point(202, 154);
            this.link_stop1.Name = "link_stop1";
            this.link_stop1.Size = new System.Drawing.Size(84, 21);
            this.link_stop1.TabIndex = 4;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(123, 199);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(56, 13);
            this.label52.TabIndex = 30;
            this.label52.Text = "Протокол";
            // 
            // link_prot3
            // 
            this.link_prot3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_prot3.FormattingEnabled = true;
            this.link_prot3.Items.AddRange(new object[] {
            "BIN2",
            "ModBus",
            "МЭК101",
            "МЭК104"});
            this.link_prot3.Location = new System.Drawing.Point(424, 196);
            this.link_prot3.Name = "link_prot3";
            this.link_prot3.Size = new System.Drawing.Size(84, 21);
            this.link_prot3.TabIndex = 13;
            // 
            // link_prot2
            // 
            this.link_prot2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_prot2.FormattingEnabled = true;
            this.link_prot2.Items.AddRange(new object[] {
            "BIN2",
            "ModBus",
            "МЭК101",
            "МЭК104"});
            this.link_prot2.Location = new System.Drawing.Point(311, 196);
            this.link_prot2.Name = "link_prot2";
            this.link_prot2.Size = new System.Drawing.Size(84, 21);
            this.link_prot2.TabIndex = 9;
            // 
            // link_prot1
            // 
            this.link_prot1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_prot1.FormattingEnabled = true;
            this.link_prot1.Items.AddRange(new object[] {
            "BIN2",
            "ModBus",
            "МЭК101",
            "МЭК104"});
            this.link_prot1.Location = new System.Drawing.Point(202, 196);
            this.link_prot1.Name = "link_prot1";
            this.link_prot1.Size = new System.Drawing.Size(84, 21);
            this.link_prot1.TabIndex = 5;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(434, 30);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 13);
            this.label31.TabIndex = 26;
            this.label31.Text = "Канал №3";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(324, 30);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(60, 13);
            this.label30.TabIndex = 25;
            this.label30.Text = "Канал №2";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(214, 30);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 13);
            this.label22.TabIndex = 24;
            this.label22.Text = "Канал №1";
            // 
            // link_speed3
            // 
            this.link_speed3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_speed3.FormattingEnabled = true;
            this.link_speed3.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600",
            "1843200",
            "3686400"});
            this.link_speed3.Location = new System.Drawing.Point(424, 67);
            this.link_speed3.Name = "link_speed3";
            this.link_speed3.Size = new System.Drawing.Size(84, 21);
            this.link_speed3.TabIndex = 10;
            // 
            // link_parity3
            // 
            this.link_parity3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_parity3.FormattingEnabled = true;
            this.link_parity3.Items.AddRange(new object[] {
            "8N",
            "8O",
            "8E",
            "8S",
            "8M",
            "7O",
            "7E",
            "не используется"});
            this.link_parity3.Location = new System.Drawing.Point(424, 111);
            this.link_parity3.Name = "link_parity3";
            this.link_parity3.Size = new System.Drawing.Size(84, 21);
            this.link_parity3.TabIndex = 11;
            // 
            // link_speed2
            // 
            this.link_speed2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_speed2.FormattingEnabled = true;
            this.link_speed2.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600",
            "1843200",
            "3686400"});
            this.link_speed2.Location = new System.Drawing.Point(312, 67);
            this.link_speed2.Name = "link_speed2";
            this.link_speed2.Size = new System.Drawing.Size(84, 21);
            this.link_speed2.TabIndex = 6;
            // 
            // link_parity2
            // 
            this.link_parity2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_parity2.FormattingEnabled = true;
            this.link_parity2.Items.AddRange(new object[] {
            "8N",
            "8O",
            "8E",
            "8S",
            "8M",
            "7O",
            "7E",
            "не используется"});
            this.link_parity2.Location = new System.Drawing.Point(312, 111);
            this.link_parity2.Name = "link_parity2";
            this.link_parity2.Size = new System.Drawing.Size(84, 21);
            this.link_parity2.TabIndex = 7;
            // 
            // link_speed1
            // 
            this.link_speed1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_speed1.FormattingEnabled = true;
            this.link_speed1.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600",
            "1843200",
            "3686400"});
            this.link_speed1.Location = new System.Drawing.Point(202, 67);
            this.link_speed1.Name = "link_speed1";
            this.link_speed1.Size = new System.Drawing.Size(84, 21);
            this.link_speed1.TabIndex = 2;
            // 
            // link_parity1
            // 
            this.link_parity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.link_parity1.FormattingEnabled = true;
            this.link_parity1.Items.AddRange(new object[] {
            "8N",
            "8O",
            "8E",
            "8S",
            "8M",
            "7O",
            "7E",
            "не используется"});
            this.link_parity1.Location = new System.Drawing.Point(202, 111);
            this.link_parity1.Name = "link_parity1";
            this.link_parity1.Size = new System.Drawing.Size(84, 21);
            this.link_parity1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Формат передаваемых байт";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(124, 70);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Скорость";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(129, 61);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 13);
            this.label15.TabIndex = 18;
            this.label15.Text = "Сетевой адрес";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(118, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 13);
            this.label16.TabIndex = 17;
            this.label16.Text = "Серийный номер";
            // 
            // NetAdr
            // 
            this.NetAdr.Location = new System.Drawing.Point(231, 58);
            this.NetAdr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NetAdr.Name = "NetAdr";
            this.NetAdr.Size = new System.Drawing.Size(84, 21);
            this.NetAdr.TabIndex = 1;
            // 
            // SerialNum
            // 
            this.SerialNum.Location = new System.Drawing.Point(231, 15);
            this.SerialNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SerialNum.Name = "SerialNum";
            this.SerialNum.Size = new System.Drawing.Size(84, 21);
            this.SerialNum.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupControl6);
            this.panel2.Controls.Add(this.groupControl5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(313, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(410, 494);
            this.panel2.TabIndex = 9;
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.b_ReadMemSize);
            this.groupControl6.Controls.Add(this.I2C_Type);
            this.groupControl6.Controls.Add(this.label13);
            this.groupControl6.Controls.Add(this.label19);
            this.groupControl6.Controls.Add(this.label12);
            this.groupControl6.Controls.Add(this.I2C_4);
            this.groupControl6.Controls.Add(this.label11);
            this.groupControl6.Controls.Add(this.I2C_3);
            this.groupControl6.Controls.Add(this.label10);
            this.groupControl6.Controls.Add(this.I2C_2);
            this.groupControl6.Controls.Add(this.I2C_1);
            this.groupControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl6.Location = new System.Drawing.Point(0, 151);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(410, 343);
            this.groupControl6.TabIndex = 10;
            this.groupControl6.Text = "Объем памяти устройств на шине I2C (EPROM) (Кб)";
            // 
            // b_ReadMemSize
            // 
            this.b_ReadMemSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.b_ReadMemSize.Location = new System.Drawing.Point(31, 243);
            this.b_ReadMemSize.Name = "b_ReadMemSize";
            this.b_ReadMemSize.Size = new System.Drawing.Size(325, 45);
            this.b_ReadMemSize.TabIndex = 11;
            this.b_ReadMemSize.Text = "Прочитать значения из регистратора";
            this.b_ReadMemSize.Click += new System.EventHandler(this.b_ReadMemSize_Click);
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.SPI2_Type);
            this.groupControl5.Controls.Add(this.label18);
            this.groupControl5.Controls.Add(this.label9);
            this.groupControl5.Controls.Add(this.SPI2_3);
            this.groupControl5.Controls.Add(this.label8);
            this.groupControl5.Controls.Add(this.SPI2_2);
            this.groupControl5.Controls.Add(this.label7);
            this.groupControl5.Controls.Add(this.SPI2_1);
            this.groupControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl5.Location = new System.Drawing.Point(0, 0);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(410, 151);
            this.groupControl5.TabIndex = 9;
            this.groupControl5.Text = "Объем памяти устройств на шине SPI2 (FLASH) (Кб)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupControl3);
            this.panel1.Controls.Add(this.groupControl4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(313, 494);
            this.panel1.TabIndex = 8;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.SPI1_Type);
            this.groupControl3.Controls.Add(this.label17);
            this.groupControl3.Controls.Add(this.label2);
            this.groupControl3.Controls.Add(this.SPI1_4);
            this.groupControl3.Controls.Add(this.label3);
            this.groupControl3.Controls.Add(this.SPI1_3);
            this.groupControl3.Controls.Add(this.label4);
            this.groupControl3.Controls.Add(this.SPI1_2);
            this.groupControl3.Controls.Add(this.label5);
            this.groupControl3.Controls.Add(this.SPI1_1);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(0, 61);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(313, 433);
            this.groupControl3.TabIndex = 6;
            this.groupControl3.Text = "Объем памяти устройств на шине SPI1 (RAM) (Кб)";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.label92);
            this.groupControl4.Controls.Add(this.SRAM_Free);
            this.groupControl4.Controls.Add(this.label91);
            this.groupControl4.Controls.Add(this.SRAM);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl4.Location = new System.Drawing.Point(0, 0);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(313, 61);
            this.groupControl4.TabIndex = 7;
            this.groupControl4.Text = "Объем памяти CPU RAM (Кб)";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(155, 30);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(56, 13);
            this.label92.TabIndex = 8;
            this.label92.Text = "Доступно";
            // 
            // SRAM_Free
            // 
            this.SRAM_Free.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SRAM_Free.Location = new System.Drawing.Point(217, 28);
            this.SRAM_Free.Maximum = new decimal(new int[] {
            524280,
            0,
            0,
            0});
            this.SRAM_Free.Name = "SRAM_Free";
            this.SRAM_Free.Size = new System.Drawing.Size(69, 21);
            this.SRAM_Free.TabIndex = 7;
            this.SRAM_Free.TabStop = false;
            this.SRAM_Free.Leave += new System.EventHandler(this.SRAM_Leave);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(11, 30);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(35, 13);
            this.label91.TabIndex = 6;
            this.label91.Text = "Всего";
            // 
            // gb_Delal
            // 
            this.gb_Delal.Controls.Add(this.Dev_TC);
            this.gb_Delal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Delal.Location = new System.Drawing.Point(0, 0);
            this.gb_Delal.Name = "gb_Delal";
            this.gb_Delal.Size = new System.Drawing.Size(528, 511);
            this.gb_Delal.TabIndex = 17;
            this.gb_Delal.TabStop = false;
            this.gb_Delal.Text = "Детализация";
            // 
            // Dev_TC
            // 
            this.Dev_TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dev_TC.Location = new System.Drawing.Point(3, 17);
            this.Dev_TC.Name = "Dev_TC";
            this.Dev_TC.PaintStyleName = "Standard";
            this.Dev_TC.SelectedTabPage = this.xPage_PHiz;
            this.Dev_TC.Size = new System.Drawing.Size(522, 491);
            this.Dev_TC.TabIndex = 6;
            this.Dev_TC.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xPage_PHiz,
            this.xPage_Log,
            this.xPage_DBView,
            this.xPage_Chanel,
            this.xtraTabPage_RoutesNew,
            this.xPage_Null});
            // 
            // xPage_PHiz
            // 
            this.xPage_PHiz.Controls.Add(this.pf);
            this.xPage_PHiz.Name = "xPage_PHiz";
            this.xPage_PHiz.Padding = new System.Windows.Forms.Padding(3);
            this.xPage_PHiz.Size = new System.Drawing.Size(518, 467);
            this.xPage_PHiz.Text = "xPage_PHiz";
            this.xPage_PHiz.Leave += new System.EventHandler(this.xPage_PHiz_Leave);
            // 
            // pf
            // 
            this.pf.Controls.Add(this.GB_DopParams);
            this.pf.Controls.Add(this.pf_top);
            this.pf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pf.Location = new System.Drawing.Point(3, 3);
            this.pf.Name = "pf";
            this.pf.Padding = new System.Windows.Forms.Padding(3);
            this.pf.Size = new System.Drawing.Size(512, 461);
            this.pf.TabIndex = 4;
            // 
            // GB_DopParams
            // 
            this.GB_DopParams.Controls.Add(this.P_DopParams_f);
            this.GB_DopParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_DopParams.Location = new System.Drawing.Point(3, 187);
            this.GB_DopParams.Name = "GB_DopParams";
            this.GB_DopParams.Size = new System.Drawing.Size(506, 271);
            this.GB_DopParams.TabIndex = 4;
            this.GB_DopParams.TabStop = false;
            this.GB_DopParams.Text = "Дополнительные параметры устройства";
            // 
            // P_DopParams_f
            // 
            this.P_DopParams_f.AutoScroll = true;
            this.P_DopParams_f.Controls.Add(this.label39);
            this.P_DopParams_f.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_DopParams_f.Location = new System.Drawing.Point(3, 17);
            this.P_DopParams_f.Name = "P_DopParams_f";
            this.P_DopParams_f.Size = new System.Drawing.Size(500, 251);
            this.P_DopParams_f.TabIndex = 0;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(229, 18);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(183, 13);
            this.label39.TabIndex = 22;
            this.label39.Text = "Код типа физического устройства";
            this.label39.Visible = false;
            // 
            // pf_top
            // 
            this.pf_top.Controls.Add(this.GB_StParams);
            this.pf_top.Controls.Add(this.groupBox28);
            this.pf_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pf_top.Location = new System.Drawing.Point(3, 3);
            this.pf_top.Name = "pf_top";
            this.pf_top.Padding = new System.Windows.Forms.Padding(3);
            this.pf_top.Size = new System.Drawing.Size(506, 184);
            this.pf_top.TabIndex = 6;
            // 
            // GB_StParams
            // 
            this.GB_StParams.Controls.Add(this.label32);
            this.GB_StParams.Controls.Add(this.E_NumTry);
            this.GB_StParams.Controls.Add(this.label33);
            this.GB_StParams.Controls.Add(this.E_TimeOut);
            this.GB_StParams.Controls.Add(this.groupBox16);
            this.GB_StParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_StParams.Location = new System.Drawing.Point(3, 46);
            this.GB_StParams.Name = "GB_StParams";
            this.GB_StParams.Padding = new System.Windows.Forms.Padding(5);
            this.GB_StParams.Size = new System.Drawing.Size(500, 135);
            this.GB_StParams.TabIndex = 2;
            this.GB_StParams.TabStop = false;
            this.GB_StParams.Text = "Стандартные параметры устройства";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 58);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(158, 13);
            this.label32.TabIndex = 30;
            this.label32.Text = "Попыток связи с устройством";
            // 
            // E_NumTry
            // 
            this.E_NumTry.Location = new System.Drawing.Point(171, 54);
            this.E_NumTry.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.E_NumTry.Name = "E_NumTry";
            this.E_NumTry.Size = new System.Drawing.Size(84, 21);
            this.E_NumTry.TabIndex = 29;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(21, 30);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(144, 13);
            this.label33.TabIndex = 28;
            this.label33.Text = "Тайм-аут при обмене (в мс)";
            // 
            // E_TimeOut
            // 
            this.E_TimeOut.Location = new System.Drawing.Point(171, 26);
            this.E_TimeOut.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.E_TimeOut.Name = "E_TimeOut";
            this.E_TimeOut.Size = new System.Drawing.Size(84, 21);
            this.E_TimeOut.TabIndex = 26;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.E_link_speed);
            this.groupBox16.Controls.Add(this.E_link_parity);
            this.groupBox16.Controls.Add(this.E_link_stopbit);
            this.groupBox16.Controls.Add(this.label35);
            this.groupBox16.Controls.Add(this.label36);
            this.groupBox16.Controls.Add(this.label37);
            this.groupBox16.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox16.Location = new System.Drawing.Point(270, 19);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(225, 111);
            this.groupBox16.TabIndex = 24;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Параметры связи с регистратором";
            // 
            // E_link_speed
            // 
            this.E_link_speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.E_link_speed.FormattingEnabled = true;
            this.E_link_speed.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600",
            "1843200",
            "3686400"});
            this.E_link_speed.Location = new System.Drawing.Point(125, 23);
            this.E_link_speed.Name = "E_link_speed";
            this.E_link_speed.Size = new System.Drawing.Size(84, 21);
            this.E_link_speed.TabIndex = 9;
            // 
            // E_link_parity
            // 
            this.E_link_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.E_link_parity.FormattingEnabled = true;
            this.E_link_parity.Items.AddRange(new object[] {
            "8N",
            "8O",
            "8E",
            "8S",
            "8M",
            "7O",
            "7E",
            "не используется"});
            this.E_link_parity.Location = new System.Drawing.Point(125, 52);
            this.E_link_parity.Name = "E_link_parity";
            this.E_link_parity.Size = new System.Drawing.Size(84, 21);
            this.E_link_parity.TabIndex = 10;
            // 
            // E_link_stopbit
            // 
            this.E_link_stopbit.Location = new System.Drawing.Point(125, 81);
            this.E_link_stopbit.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.E_link_stopbit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.E_link_stopbit.Name = "E_link_stopbit";
            this.E_link_stopbit.Size = new System.Drawing.Size(83, 21);
            this.E_link_stopbit.TabIndex = 11;
            this.E_link_stopbit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(6, 46);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(110, 29);
            this.label35.TabIndex = 12;
            this.label35.Text = "Формат передаваемых байт";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(40, 84);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(79, 13);
            this.label36.TabIndex = 13;
            this.label36.Text = "Стоповых бит";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(61, 26);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(55, 13);
            this.label37.TabIndex = 14;
            this.label37.Text = "Скорость";
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.tl_RP);
            this.groupBox28.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox28.Location = new System.Drawing.Point(3, 3);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(500, 43);
            this.groupBox28.TabIndex = 5;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Точка установки устройства";
            // 
            // tl_RP
            // 
            this.tl_RP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_RP.EditValue = "";
            this.tl_RP.Location = new System.Drawing.Point(3, 17);
            this.tl_RP.Name = "tl_RP";
            this.tl_RP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tl_RP.Properties.DataSource = this.T_RefPoint;
            this.tl_RP.Properties.DisplayMember = "Name";
            this.tl_RP.Properties.HideSelection = false;
            this.tl_RP.Properties.TreeList = this.treeListLookUpEdit1TreeList;
            this.tl_RP.Properties.ValueMember = "Id";
            this.tl_RP.Size = new System.Drawing.Size(494, 20);
            this.tl_RP.TabIndex = 1;
            this.tl_RP.ToolTip = "Место, где установлено данное физичесое устройство";
            // 
            // T_RefPoint
            // 
            this.T_RefPoint.DeleteObjectOnRemove = true;
            this.T_RefPoint.ObjectType = typeof(SOLLEVO._2RCS_DB.RefPoint);
            this.T_RefPoint.Session = this.session1;
            // 
            // treeListLookUpEdit1TreeList
            // 
            this.treeListLookUpEdit1TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.col_Name});
            this.treeListLookUpEdit1TreeList.DataSource = this.T_RefPoint;
            this.treeListLookUpEdit1TreeList.KeyFieldName = "Id";
            this.treeListLookUpEdit1TreeList.Location = new System.Drawing.Point(0, 0);
            this.treeListLookUpEdit1TreeList.Name = "treeListLookUpEdit1TreeList";
            this.treeListLookUpEdit1TreeList.OptionsBehavior.Editable = false;
            this.treeListLookUpEdit1TreeList.OptionsBehavior.EnableFiltering = true;
            this.treeListLookUpEdit1TreeList.OptionsBehavior.SmartMouseHover = false;
            this.treeListLookUpEdit1TreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListLookUpEdit1TreeList.ParentFieldName = "Id_Parent";
            this.treeListLookUpEdit1TreeList.RootValue = "";
            this.treeListLookUpEdit1TreeList.Size = new System.Drawing.Size(400, 200);
            this.treeListLookUpEdit1TreeList.TabIndex = 0;
            // 
            // col_Name
            // 
            this.col_Name.FieldName = "Name";
            this.col_Name.Name = "col_Name";
            this.col_Name.Visible = true;
            this.col_Name.VisibleIndex = 0;
            this.col_Name.Width = 192;
            // 
            // xPage_Log
            // 
            this.xPage_Log.Controls.Add(this.pl);
            this.xPage_Log.Name = "xPage_Log";
            this.xPage_Log.Size = new System.Drawing.Size(518, 467);
            this.xPage_Log.Text = "xPage_Log";
            this.xPage_Log.Leave += new System.EventHandler(this.xPage_Log_Leave);
            // 
            // pl
            // 
            this.pl.Controls.Add(this.G_Spec);
            this.pl.Controls.Add(this.groupBox19);
            this.pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl.Location = new System.Drawing.Point(0, 0);
            this.pl.Name = "pl";
            this.pl.Size = new System.Drawing.Size(518, 467);
            this.pl.TabIndex = 5;
            // 
            // G_Spec
            // 
            this.G_Spec.Controls.Add(this.P_DopParams_l);
            this.G_Spec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_Spec.Location = new System.Drawing.Point(0, 246);
            this.G_Spec.Name = "G_Spec";
            this.G_Spec.Size = new System.Drawing.Size(518, 221);
            this.G_Spec.TabIndex = 5;
            this.G_Spec.TabStop = false;
            this.G_Spec.Text = "Специфические параметры драйвера";
            // 
            // P_DopParams_l
            // 
            this.P_DopParams_l.AutoScroll = true;
            this.P_DopParams_l.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_DopParams_l.Location = new System.Drawing.Point(3, 17);
            this.P_DopParams_l.Name = "P_DopParams_l";
            this.P_DopParams_l.Size = new System.Drawing.Size(512, 201);
            this.P_DopParams_l.TabIndex = 0;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.G_Params);
            this.groupBox19.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox19.Location = new System.Drawing.Point(0, 0);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(518, 246);
            this.groupBox19.TabIndex = 3;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Параметры, возвращаемые драйвером";
            // 
            // G_Params
            // 
            this.G_Params.ContextMenuStrip = this.contextMenuStrip2;
            this.G_Params.DataSource = this.T_L_Parameters;
            this.G_Params.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_Params.Location = new System.Drawing.Point(3, 17);
            this.G_Params.MainView = this.Par_View2;
            this.G_Params.Name = "G_Params";
            this.G_Params.Size = new System.Drawing.Size(512, 226);
            this.G_Params.TabIndex = 1;
            this.G_Params.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.Par_View2});
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_SelectAll,
            this.m_UnSelectAll});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(166, 48);
            // 
            // m_SelectAll
            // 
            this.m_SelectAll.Name = "m_SelectAll";
            this.m_SelectAll.Size = new System.Drawing.Size(165, 22);
            this.m_SelectAll.Text = "Выделить все";
            this.m_SelectAll.Click += new System.EventHandler(this.m_SelectAll_Click);
            // 
            // m_UnSelectAll
            // 
            this.m_UnSelectAll.Name = "m_UnSelectAll";
            this.m_UnSelectAll.Size = new System.Drawing.Size(165, 22);
            this.m_UnSelectAll.Text = "Снять выделение";
            this.m_UnSelectAll.Click += new System.EventHandler(this.m_SelectAll_Click);
            // 
            // T_L_Parameters
            // 
            this.T_L_Parameters.DeleteObjectOnRemove = true;
            this.T_L_Parameters.ObjectType = typeof(SOLLEVO._2RCS_DB.L_Parameters);
            this.T_L_Parameters.Session = this.session1;
            this.T_L_Parameters.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[ID_Par.Id]", DevExpress.Xpo.DB.SortingDirection.Ascending)});
            // 
            // Par_View2
            // 
            this.Par_View2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId1,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.colIsSelect,
            this.colVal});
            this.Par_View2.GridControl = this.G_Params;
            this.Par_View2.Name = "Par_View2";
            this.Par_View2.OptionsCustomization.AllowColumnMoving = false;
            this.Par_View2.OptionsCustomization.AllowColumnResizing = false;
            this.Par_View2.OptionsCustomization.AllowFilter = false;
            this.Par_View2.OptionsCustomization.AllowGroup = false;
            this.Par_View2.OptionsCustomization.AllowQuickHideColumns = false;
            this.Par_View2.OptionsCustomization.AllowSort = false;
            this.Par_View2.OptionsFilter.AllowColumnMRUFilterList = false;
            this.Par_View2.OptionsFilter.AllowFilterEditor = false;
            this.Par_View2.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.Par_View2.OptionsFilter.AllowMRUFilterList = false;
            this.Par_View2.OptionsView.ShowDetailButtons = false;
            this.Par_View2.OptionsView.ShowGroupPanel = false;
            this.Par_View2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            // 
            // colId1
            // 
            this.colId1.FieldName = "Id";
            this.colId1.Name = "colId1";
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "Id_L!";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "Id_L!Key";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Наименование параметра";
            this.gridColumn3.FieldName = "ID_Par.Name";
        }
    }
}
