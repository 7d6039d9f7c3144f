namespace SOLLEVO._2RCS_Cfg
{
    partial class dataBase_form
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dataBase_form));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Журнал");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Периодические базы");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Периодические по изменениям");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Архивные");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Новые базы (не указан тип)");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Мгновенные значения");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Архивы");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Меркурий 200 №55", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Мгновенные значения");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Меркурий 200 №33 ", new System.Windows.Forms.TreeNode[] {
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Мгновенные значения");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Архивы");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Меркурий 200 №4 ", new System.Windows.Forms.TreeNode[] {
            treeNode11,
            treeNode12});
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Мгновенные значения");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Меркурий 200 №99 ", new System.Windows.Forms.TreeNode[] {
            treeNode14});
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Мгновенные значения");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Меркурий 200 №11", new System.Windows.Forms.TreeNode[] {
            treeNode16});
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Журнал");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Канал 1");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Канал 2");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Канал 3");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Канал 4");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Канал 5");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Базы без устройств");
            this.dS_map = new DS_map();
            this.delete_button = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.dS_map1 = new DS_map();
            this.button1 = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.typedb_comboBox = new System.Windows.Forms.ComboBox();
            this.label_typedb = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.CB_Period = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.N_count = new System.Windows.Forms.NumericUpDown();
            this.table_radioButton = new System.Windows.Forms.RadioButton();
            this.periodically_radioButton = new System.Windows.Forms.RadioButton();
            this.typeMemory_comboBox = new System.Windows.Forms.ComboBox();
            this.typeMemory_label = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.high_radioButton = new System.Windows.Forms.RadioButton();
            this.low_radioButton = new System.Windows.Forms.RadioButton();
            this.countRecord_label = new System.Windows.Forms.Label();
            this.countRecord_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.prioritet_groupBox = new System.Windows.Forms.GroupBox();
            this.period_groupBox = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.dS_Dev = new DS_Devices();
            this.dS_Devices1 = new DS_Devices();
            this.treeViewContent = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.channal_radioButton = new System.Windows.Forms.RadioButton();
            this.typeBase_radioButton = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Фильтры = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.records_button = new System.Windows.Forms.Button();
            this.addressSPI1_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.lenRecord_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.startAddressMemory_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.triStateTreeView1 = new RikTheVeggie.TriStateTreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeViewChannal = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.чтениеЗаписейToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dS_map)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_map1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.N_count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countRecord_numericUpDown)).BeginInit();
            this.prioritet_groupBox.SuspendLayout();
            this.period_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Dev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Devices1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.Фильтры.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressSPI1_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lenRecord_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startAddressMemory_numericUpDown)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dS_map
            // 
            this.dS_map.DataSetName = "DS_map";
            this.dS_map.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // delete_button
            // 
            this.delete_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.delete_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.delete_button.Location = new System.Drawing.Point(896, 149);
            this.delete_button.Name = "delete_button";
            this.delete_button.Size = new System.Drawing.Size(112, 28);
            this.delete_button.TabIndex = 18;
            this.delete_button.Text = "       Удалить";
            this.delete_button.UseVisualStyleBackColor = true;
            this.delete_button.Click += new System.EventHandler(this.delete_button_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(116, 217);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(89, 22);
            this.button6.TabIndex = 14;
            this.button6.Text = "Свернуть все";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(15, 217);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(95, 22);
            this.button4.TabIndex = 13;
            this.button4.Text = "Развернуть все";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // dS_map1
            // 
            this.dS_map1.DataSetName = "DS_map";
            this.dS_map1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(15, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 28);
            this.button1.TabIndex = 12;
            this.button1.Text = "Добавить базу";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "A32.png");
            this.imageList2.Images.SetKeyName(1, "B32.png");
            this.imageList2.Images.SetKeyName(2, "C32.png");
            this.imageList2.Images.SetKeyName(3, "P32.png");
            this.imageList2.Images.SetKeyName(4, "L32.png");
            this.imageList2.Images.SetKeyName(5, "1_32_b.png");
            this.imageList2.Images.SetKeyName(6, "2_32_b.png");
            this.imageList2.Images.SetKeyName(7, "3_32_b.png");
            this.imageList2.Images.SetKeyName(8, "4_32_b.png");
            this.imageList2.Images.SetKeyName(9, "5_32_b.png");
            this.imageList2.Images.SetKeyName(10, "1_32.png");
            this.imageList2.Images.SetKeyName(11, "2_32.png");
            this.imageList2.Images.SetKeyName(12, "3_32.png");
            this.imageList2.Images.SetKeyName(13, "4_32.png");
            this.imageList2.Images.SetKeyName(14, "5_32.png");
            // 
            // typedb_comboBox
            // 
            this.typedb_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typedb_comboBox.Enabled = false;
            this.typedb_comboBox.FormattingEnabled = true;
            this.typedb_comboBox.Items.AddRange(new object[] {
            "Журнал регистратора"});
            this.typedb_comboBox.Location = new System.Drawing.Point(137, 16);
            this.typedb_comboBox.Name = "typedb_comboBox";
            this.typedb_comboBox.Size = new System.Drawing.Size(192, 21);
            this.typedb_comboBox.TabIndex = 2;
            this.typedb_comboBox.SelectedIndexChanged += new System.EventHandler(this.typedb_comboBox_SelectedIndexChanged);
            // 
            // label_typedb
            // 
            this.label_typedb.AutoSize = true;
            this.label_typedb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_typedb.Location = new System.Drawing.Point(12, 16);
            this.label_typedb.Name = "label_typedb";
            this.label_typedb.Size = new System.Drawing.Size(119, 16);
            this.label_typedb.TabIndex = 1;
            this.label_typedb.Text = "Тип базы данных";
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(109, 43);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(156, 23);
            this.button2.TabIndex = 11;
            this.button2.Text = "Выбрать...";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // CB_Period
            // 
            this.CB_Period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Period.FormattingEnabled = true;
            this.CB_Period.Items.AddRange(new object[] {
            "год",
            "месяц",
            "день",
            "час",
            "минуту"});
            this.CB_Period.Location = new System.Drawing.Point(185, 17);
            this.CB_Period.Name = "CB_Period";
            this.CB_Period.Size = new System.Drawing.Size(80, 21);
            this.CB_Period.TabIndex = 10;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(162, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(19, 13);
            this.label27.TabIndex = 9;
            this.label27.Text = "за";
            // 
            // N_count
            // 
            this.N_count.Location = new System.Drawing.Point(110, 17);
            this.N_count.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.N_count.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.N_count.Name = "N_count";
            this.N_count.Size = new System.Drawing.Size(46, 20);
            this.N_count.TabIndex = 8;
            this.N_count.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // table_radioButton
            // 
            this.table_radioButton.AutoSize = true;
            this.table_radioButton.Enabled = false;
            this.table_radioButton.Location = new System.Drawing.Point(8, 46);
            this.table_radioButton.Name = "table_radioButton";
            this.table_radioButton.Size = new System.Drawing.Size(83, 17);
            this.table_radioButton.TabIndex = 7;
            this.table_radioButton.Text = "По таблице";
            this.table_radioButton.UseVisualStyleBackColor = true;
            // 
            // periodically_radioButton
            // 
            this.periodically_radioButton.AutoSize = true;
            this.periodically_radioButton.Checked = true;
            this.periodically_radioButton.Location = new System.Drawing.Point(8, 19);
            this.periodically_radioButton.Name = "periodically_radioButton";
            this.periodically_radioButton.Size = new System.Drawing.Size(98, 17);
            this.periodically_radioButton.TabIndex = 6;
            this.periodically_radioButton.TabStop = true;
            this.periodically_radioButton.Text = "Периодически";
            this.periodically_radioButton.UseVisualStyleBackColor = true;
            this.periodically_radioButton.CheckedChanged += new System.EventHandler(this.periodically_radioButton_CheckedChanged);
            // 
            // typeMemory_comboBox
            // 
            this.typeMemory_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeMemory_comboBox.FormattingEnabled = true;
            this.typeMemory_comboBox.Items.AddRange(new object[] {
            "SRAM",
            "RAM",
            "FLASH",
            "EEPROM"});
            this.typeMemory_comboBox.Location = new System.Drawing.Point(398, 16);
            this.typeMemory_comboBox.Name = "typeMemory_comboBox";
            this.typeMemory_comboBox.Size = new System.Drawing.Size(86, 21);
            this.typeMemory_comboBox.TabIndex = 6;
            // 
            // typeMemory_label
            // 
            this.typeMemory_label.AutoSize = true;
            this.typeMemory_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.typeMemory_label.Location = new System.Drawing.Point(336, 18);
            this.typeMemory_label.Name = "typeMemory_label";
            this.typeMemory_label.Size = new System.Drawing.Size(56, 16);
            this.typeMemory_label.TabIndex = 5;
            this.typeMemory_label.Text = "Память";
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button3.Location = new System.Drawing.Point(521, 818);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(112, 34);
            this.button3.TabIndex = 4;
            this.button3.Text = "Подтвердить";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // high_radioButton
            // 
            this.high_radioButton.AutoSize = true;
            this.high_radioButton.Location = new System.Drawing.Point(13, 46);
            this.high_radioButton.Name = "high_radioButton";
            this.high_radioButton.Size = new System.Drawing.Size(70, 17);
            this.high_radioButton.TabIndex = 1;
            this.high_radioButton.Text = "Высокий";
            this.high_radioButton.UseVisualStyleBackColor = true;
            // 
            // low_radioButton
            // 
            this.low_radioButton.AutoSize = true;
            this.low_radioButton.Checked = true;
            this.low_radioButton.Location = new System.Drawing.Point(13, 19);
            this.low_radioButton.Name = "low_radioButton";
            this.low_radioButton.Size = new System.Drawing.Size(63, 17);
            this.low_radioButton.TabIndex = 0;
            this.low_radioButton.TabStop = true;
            this.low_radioButton.Text = "Низкий";
            this.low_radioButton.UseVisualStyleBackColor = true;
            // 
            // countRecord_label
            // 
            this.countRecord_label.AutoSize = true;
            this.countRecord_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.countRecord_label.Location = new System.Drawing.Point(12, 50);
            this.countRecord_label.Name = "countRecord_label";
            this.countRecord_label.Size = new System.Drawing.Size(144, 16);
            this.countRecord_label.TabIndex = 9;
            this.countRecord_label.Text = "Количество записей";
            // 
            // countRecord_numericUpDown
            // 
            this.countRecord_numericUpDown.Location = new System.Drawing.Point(166, 50);
            this.countRecord_numericUpDown.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.countRecord_numericUpDown.Minimum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.countRecord_numericUpDown.Name = "countRecord_numericUpDown";
            this.countRecord_numericUpDown.Size = new System.Drawing.Size(92, 20);
            this.countRecord_numericUpDown.TabIndex = 8;
            this.countRecord_numericUpDown.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            // 
            // prioritet_groupBox
            // 
            this.prioritet_groupBox.Controls.Add(this.high_radioButton);
            this.prioritet_groupBox.Controls.Add(this.low_radioButton);
            this.prioritet_groupBox.Enabled = false;
            this.prioritet_groupBox.Location = new System.Drawing.Point(312, 76);
            this.prioritet_groupBox.Name = "prioritet_groupBox";
            this.prioritet_groupBox.Size = new System.Drawing.Size(177, 80);
            this.prioritet_groupBox.TabIndex = 7;
            this.prioritet_groupBox.TabStop = false;
            this.prioritet_groupBox.Text = "Приоритет для архивной базы";
            // 
            // period_groupBox
            // 
            this.period_groupBox.Controls.Add(this.button2);
            this.period_groupBox.Controls.Add(this.CB_Period);
            this.period_groupBox.Controls.Add(this.label27);
            this.period_groupBox.Controls.Add(this.N_count);
            this.period_groupBox.Controls.Add(this.table_radioButton);
            this.period_groupBox.Controls.Add(this.periodically_radioButton);
            this.period_groupBox.Enabled = false;
            this.period_groupBox.Location = new System.Drawing.Point(12, 76);
            this.period_groupBox.Name = "period_groupBox";
            this.period_groupBox.Size = new System.Drawing.Size(277, 80);
            this.period_groupBox.TabIndex = 3;
            this.period_groupBox.TabStop = false;
            this.period_groupBox.Text = "Период";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(211, 217);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(107, 22);
            this.button5.TabIndex = 19;
            this.button5.Text = "Снять выбор всех";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // dS_Dev
            // 
            this.dS_Dev.DataSetName = "DS_Devices";
            this.dS_Dev.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dS_Devices1
            // 
            this.dS_Devices1.DataSetName = "DS_Devices";
            this.dS_Devices1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // treeViewContent
            // 
            this.treeViewContent.Location = new System.Drawing.Point(12, 95);
            this.treeViewContent.Name = "treeViewContent";
            treeNode1.Name = "Узел0";
            treeNode1.Text = "Журнал";
            treeNode2.Name = "Узел1";
            treeNode2.Text = "Периодические базы";
            treeNode3.Name = "Узел2";
            treeNode3.Text = "Периодические по изменениям";
            treeNode4.Name = "Узел3";
            treeNode4.Text = "Архивные";
            treeNode5.Name = "Узел0";
            treeNode5.Text = "Новые базы (не указан тип)";
            this.treeViewContent.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.treeViewContent.Size = new System.Drawing.Size(353, 558);
            this.treeViewContent.TabIndex = 20;
            this.treeViewContent.Visible = false;
            this.treeViewContent.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.channal_radioButton);
            this.groupBox1.Controls.Add(this.typeBase_radioButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(353, 41);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сортировка по";
            // 
            // channal_radioButton
            // 
            this.channal_radioButton.AutoSize = true;
            this.channal_radioButton.Checked = true;
            this.channal_radioButton.Location = new System.Drawing.Point(23, 18);
            this.channal_radioButton.Name = "channal_radioButton";
            this.channal_radioButton.Size = new System.Drawing.Size(142, 17);
            this.channal_radioButton.TabIndex = 24;
            this.channal_radioButton.TabStop = true;
            this.channal_radioButton.Text = "Каналам регистратора";
            this.channal_radioButton.UseVisualStyleBackColor = true;
            this.channal_radioButton.CheckedChanged += new System.EventHandler(this.channal_radioButton_CheckedChanged);
            // 
            // typeBase_radioButton
            // 
            this.typeBase_radioButton.AutoSize = true;
            this.typeBase_radioButton.Location = new System.Drawing.Point(217, 18);
            this.typeBase_radioButton.Name = "typeBase_radioButton";
            this.typeBase_radioButton.Size = new System.Drawing.Size(110, 17);
            this.typeBase_radioButton.TabIndex = 22;
            this.typeBase_radioButton.Text = "Типу баз данных";
            this.typeBase_radioButton.UseVisualStyleBackColor = true;
            this.typeBase_radioButton.CheckedChanged += new System.EventHandler(this.typeBase_radioButton_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(371, 57);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(762, 755);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 26;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.Фильтры);
            this.tabPage1.Controls.Add(this.records_button);
            this.tabPage1.Controls.Add(this.addressSPI1_numericUpDown);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.lenRecord_numericUpDown);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.startAddressMemory_numericUpDown);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.button9);
            this.tabPage1.Controls.Add(this.button8);
            this.tabPage1.Controls.Add(this.button7);
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Controls.Add(this.triStateTreeView1);
            this.tabPage1.Controls.Add(this.period_groupBox);
            this.tabPage1.Controls.Add(this.typeMemory_label);
            this.tabPage1.Controls.Add(this.label_typedb);
            this.tabPage1.Controls.Add(this.typeMemory_comboBox);
            this.tabPage1.Controls.Add(this.countRecord_numericUpDown);
            this.tabPage1.Controls.Add(this.countRecord_label);
            this.tabPage1.Controls.Add(this.button6);
            this.tabPage1.Controls.Add(this.prioritet_groupBox);
            this.tabPage1.Controls.Add(this.button5);
            this.tabPage1.Controls.Add(this.typedb_comboBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(754, 729);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "База №1";
            // 
            // Фильтры
            // 
            this.Фильтры.Controls.Add(this.checkBox2);
            this.Фильтры.Controls.Add(this.checkBox1);
            this.Фильтры.Controls.Add(this.label5);
            this.Фильтры.Controls.Add(this.label4);
            this.Фильтры.Controls.Add(this.comboBox2);
            this.Фильтры.Controls.Add(this.comboBox1);
            this.Фильтры.Location = new System.Drawing.Point(15, 245);
            this.Фильтры.Name = "Фильтры";
            this.Фильтры.Size = new System.Drawing.Size(409, 67);
            this.Фильтры.TabIndex = 34;
            this.Фильтры.TabStop = false;
            this.Фильтры.Text = "Фильтры";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(198, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "Название прибора:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Канал регистратора:";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(302, 13);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(99, 21);
            this.comboBox2.TabIndex = 33;
            this.comboBox2.Text = "Меркурий 200";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(125, 13);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(31, 21);
            this.comboBox1.TabIndex = 33;
            this.comboBox1.Text = "3 ";
            // 
            // records_button
            // 
            this.records_button.Location = new System.Drawing.Point(418, 216);
            this.records_button.Name = "records_button";
            this.records_button.Size = new System.Drawing.Size(75, 23);
            this.records_button.TabIndex = 32;
            this.records_button.Text = "Показания";
            this.records_button.UseVisualStyleBackColor = true;
            this.records_button.Visible = false;
            this.records_button.Click += new System.EventHandler(this.button7_Click);
            // 
            // addressSPI1_numericUpDown
            // 
            this.addressSPI1_numericUpDown.Hexadecimal = true;
            this.addressSPI1_numericUpDown.Location = new System.Drawing.Point(157, 191);
            this.addressSPI1_numericUpDown.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.addressSPI1_numericUpDown.Name = "addressSPI1_numericUpDown";
            this.addressSPI1_numericUpDown.Size = new System.Drawing.Size(75, 20);
            this.addressSPI1_numericUpDown.TabIndex = 31;
            this.addressSPI1_numericUpDown.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 193);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Адрес в буфере SPI1 (hex)";
            this.label3.Visible = false;
            // 
            // lenRecord_numericUpDown
            // 
            this.lenRecord_numericUpDown.Enabled = false;
            this.lenRecord_numericUpDown.Location = new System.Drawing.Point(414, 165);
            this.lenRecord_numericUpDown.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.lenRecord_numericUpDown.Name = "lenRecord_numericUpDown";
            this.lenRecord_numericUpDown.Size = new System.Drawing.Size(75, 20);
            this.lenRecord_numericUpDown.TabIndex = 29;
            this.lenRecord_numericUpDown.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(308, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Длина записи (dec)";
            // 
            // startAddressMemory_numericUpDown
            // 
            this.startAddressMemory_numericUpDown.Hexadecimal = true;
            this.startAddressMemory_numericUpDown.Location = new System.Drawing.Point(190, 165);
            this.startAddressMemory_numericUpDown.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.startAddressMemory_numericUpDown.Name = "startAddressMemory_numericUpDown";
            this.startAddressMemory_numericUpDown.Size = new System.Drawing.Size(75, 20);
            this.startAddressMemory_numericUpDown.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Начальный адрес в памяти (hex)";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(430, 378);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(164, 22);
            this.button9.TabIndex = 13;
            this.button9.Text = "Добавить драйвера";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(430, 350);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(164, 22);
            this.button8.TabIndex = 13;
            this.button8.Text = "Добавить архивные базы";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(430, 322);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(164, 22);
            this.button7.TabIndex = 13;
            this.button7.Text = "Добавить период. базы";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // triStateTreeView1
            // 
            this.triStateTreeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.triStateTreeView1.ImageIndex = 0;
            this.triStateTreeView1.ImageList = this.imageList2;
            this.triStateTreeView1.Location = new System.Drawing.Point(15, 322);
            this.triStateTreeView1.Name = "triStateTreeView1";
            treeNode6.BackColor = System.Drawing.SystemColors.Window;
            treeNode6.ImageIndex = 4;
            treeNode6.Name = "Узел0";
            treeNode6.StateImageIndex = 0;
            treeNode6.Text = "Мгновенные значения";
            treeNode7.BackColor = System.Drawing.SystemColors.Window;
            treeNode7.ImageIndex = 4;
            treeNode7.Name = "Узел1";
            treeNode7.StateImageIndex = 0;
            treeNode7.Text = "Архивы";
            treeNode8.Name = "channal1";
            treeNode8.StateImageIndex = 0;
            treeNode8.Text = "Меркурий 200 №55";
            treeNode9.BackColor = System.Drawing.Color.Yellow;
            treeNode9.Checked = true;
            treeNode9.Name = "Узел2";
            treeNode9.SelectedImageIndex = 4;
            treeNode9.StateImageIndex = 0;
            treeNode9.Text = "Мгновенные значения";
            treeNode10.Checked = true;
            treeNode10.Name = "channal2";
            treeNode10.StateImageIndex = 0;
            treeNode10.Text = "Меркурий 200 №33 ";
            treeNode11.Name = "Узел3";
            treeNode11.SelectedImageIndex = 4;
            treeNode11.Text = "Мгновенные значения";
            treeNode12.Name = "Узел5";
            treeNode12.SelectedImageIndex = 4;
            treeNode12.Text = "Архивы";
            treeNode13.Name = "channal3";
            treeNode13.StateImageIndex = 0;
            treeNode13.Text = "Меркурий 200 №4 ";
            treeNode14.BackColor = System.Drawing.Color.Yellow;
            treeNode14.Checked = true;
            treeNode14.Name = "Узел4";
            treeNode14.SelectedImageKey = "L32.png";
            treeNode14.StateImageIndex = 0;
            treeNode14.Text = "Мгновенные значения";
            treeNode15.Checked = true;
            treeNode15.Name = "channal4";
            treeNode15.StateImageIndex = 0;
            treeNode15.Text = "Меркурий 200 №99 ";
            treeNode16.BackColor = System.Drawing.SystemColors.Window;
            treeNode16.Name = "Узел0";
            treeNode16.SelectedImageIndex = 4;
            treeNode16.StateImageIndex = 0;
            treeNode16.Text = "Мгновенные значения";
            treeNode17.Name = "channal5";
            treeNode17.StateImageIndex = 0;
            treeNode17.Text = "Меркурий 200 №11";
            this.triStateTreeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode10,
            treeNode13,
            treeNode15,
            treeNode17});
            this.triStateTreeView1.SelectedImageIndex = 0;
            this.triStateTreeView1.Size = new System.Drawing.Size(409, 147);
            this.triStateTreeView1.TabIndex = 0;
            this.triStateTreeView1.TriStateStyleProperty = RikTheVeggie.TriStateTreeView.TriStateStyles.Standard;
            this.triStateTreeView1.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.triStateTreeView1_BeforeCheck);
            this.triStateTreeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.triStateTreeView1_AfterCheck_1);
            this.triStateTreeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.triStateTreeView1_BeforeSelect);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(229, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 31);
            this.panel1.TabIndex = 27;
            // 
            // treeViewChannal
            // 
            this.treeViewChannal.HideSelection = false;
            this.treeViewChannal.Location = new System.Drawing.Point(12, 95);
            this.treeViewChannal.Name = "treeViewChannal";
            treeNode18.Name = "Узел0";
            treeNode18.Text = "Журнал";
            treeNode19.Name = "Узел0";
            treeNode19.Text = "Канал 1";
            treeNode20.Name = "Узел1";
            treeNode20.Text = "Канал 2";
            treeNode21.Name = "Узел2";
            treeNode21.Text = "Канал 3";
            treeNode22.Name = "Узел3";
            treeNode22.Text = "Канал 4";
            treeNode23.Name = "Узел0";
            treeNode23.Text = "Канал 5";
            treeNode24.Name = "Узел0";
            treeNode24.Text = "Базы без устройств";
            this.treeViewChannal.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24});
            this.treeViewChannal.Size = new System.Drawing.Size(353, 558);
            this.treeViewChannal.TabIndex = 29;
            this.treeViewChannal.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewChannal_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.чтениеЗаписейToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 26);
            // 
            // чтениеЗаписейToolStripMenuItem
            // 
            this.чтениеЗаписейToolStripMenuItem.Name = "чтениеЗаписейToolStripMenuItem";
            this.чтениеЗаписейToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.чтениеЗаписейToolStripMenuItem.Text = "Чтение записей";
            this.чтениеЗаписейToolStripMenuItem.Click += new System.EventHandler(this.чтениеЗаписейToolStripMenuItem_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(9, 42);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(186, 17);
            this.checkBox1.TabIndex = 35;
            this.checkBox1.Text = "Не включенные в период. базы";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(201, 42);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(196, 17);
            this.checkBox2.TabIndex = 35;
            this.checkBox2.Text = "Не включенные в архивные базы";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // dataBase_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1145, 874);
            this.Controls.Add(this.treeViewChannal);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.treeViewContent);
            this.Controls.Add(this.delete_button);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.Name = "dataBase_form";
            this.Text = "dataBase_form";
            ((System.ComponentModel.ISupportInitialize)(this.dS_map)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_map1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.N_count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countRecord_numericUpDown)).EndInit();
            this.prioritet_groupBox.ResumeLayout(false);
            this.prioritet_groupBox.PerformLayout();
            this.period_groupBox.ResumeLayout(false);
            this.period_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Dev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Devices1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.Фильтры.ResumeLayout(false);
            this.Фильтры.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressSPI1_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lenRecord_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startAddressMemory_numericUpDown)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button delete_button;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button4;
        private DS_Devices dS_Devices1;
        private DS_map dS_map1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ComboBox typedb_comboBox;
        private System.Windows.Forms.Label label_typedb;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox CB_Period;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown N_count;
        private System.Windows.Forms.RadioButton table_radioButton;
        private System.Windows.Forms.RadioButton periodically_radioButton;
        private System.Windows.Forms.ComboBox typeMemory_comboBox;
        private System.Windows.Forms.Label typeMemory_label;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.RadioButton high_radioButton;
        private System.Windows.Forms.RadioButton low_radioButton;
        private System.Windows.Forms.Label countRecord_label;
        private System.Windows.Forms.NumericUpDown countRecord_numericUpDown;
        private System.Windows.Forms.GroupBox prioritet_groupBox;
        private System.Windows.Forms.GroupBox period_groupBox;
        private RikTheVeggie.TriStateTreeView triStateTreeView1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TreeView treeViewContent;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton channal_radioButton;
        private System.Windows.Forms.RadioButton typeBase_radioButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeViewChannal;
        private System.Windows.Forms.NumericUpDown addressSPI1_numericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown lenRecord_numericUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown startAddressMemory_numericUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem чтениеЗаписейToolStripMenuItem;
        private System.Windows.Forms.Button records_button;
        private System.Windows.Forms.GroupBox Фильтры;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
