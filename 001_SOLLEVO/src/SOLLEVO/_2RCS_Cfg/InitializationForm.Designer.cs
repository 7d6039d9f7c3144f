namespace SOLLEVO._2RCS_Cfg
{
    partial class InitializationForm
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PeriodInitComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CountInitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.FramesButton = new System.Windows.Forms.Button();
            this.InfoFramesLabel = new System.Windows.Forms.Label();
            this.checkBoxBit7 = new System.Windows.Forms.CheckBox();
            this.checkBoxBit6 = new System.Windows.Forms.CheckBox();
            this.checkBoxBit5 = new System.Windows.Forms.CheckBox();
            this.advansed_groupBox = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LineSecond_ComboBox = new System.Windows.Forms.ComboBox();
            this.LineFirst_ComboBox = new System.Windows.Forms.ComboBox();
            this.LevelPassivMode_GroupBox = new System.Windows.Forms.GroupBox();
            this.HighLevelPassivMode_RadioButton = new System.Windows.Forms.RadioButton();
            this.LowLevelPassivMode_RadioButton = new System.Windows.Forms.RadioButton();
            this.Config_GroupBox = new System.Windows.Forms.GroupBox();
            this.MinusInput_RadioButton = new System.Windows.Forms.RadioButton();
            this.PlusInput_RadioButton = new System.Windows.Forms.RadioButton();
            this.FloatingInput_RadioButton = new System.Windows.Forms.RadioButton();
            this.OnOffReset_CheckBox = new System.Windows.Forms.CheckBox();
            this.PowerOn_GroupBox = new System.Windows.Forms.GroupBox();
            this.LowLevelPowerOn_RadioButton = new System.Windows.Forms.RadioButton();
            this.HighLevelPowerOn_RadioButton = new System.Windows.Forms.RadioButton();
            this.OnOffConfig_CheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TypeReset_GroupBox = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ImpulsReset_RadioButton = new System.Windows.Forms.RadioButton();
            this.Duration_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LevelReset_RadioButton = new System.Windows.Forms.RadioButton();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxBit4 = new System.Windows.Forms.CheckBox();
            this.UseInitCheckBox = new System.Windows.Forms.CheckBox();
            this.pattern_comboBox = new System.Windows.Forms.ComboBox();
            this.OnOffButton = new System.Windows.Forms.Button();
            this.InfoLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.UnknownPatternLabel2 = new System.Windows.Forms.Label();
            this.UnknownPatternLabel1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CountInitNumericUpDown)).BeginInit();
            this.advansed_groupBox.SuspendLayout();
            this.LevelPassivMode_GroupBox.SuspendLayout();
            this.Config_GroupBox.SuspendLayout();
            this.PowerOn_GroupBox.SuspendLayout();
            this.TypeReset_GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Duration_NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.PeriodInitComboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CountInitNumericUpDown);
            this.groupBox1.Location = new System.Drawing.Point(3, 92);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Период инициалиции";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(165, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Период";
            // 
            // PeriodInitComboBox
            // 
            this.PeriodInitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PeriodInitComboBox.Enabled = false;
            this.PeriodInitComboBox.FormattingEnabled = true;
            this.PeriodInitComboBox.Items.AddRange(new object[] {
            "Год",
            "Месяц",
            "Сутки",
            "Час",
            "Минута"});
            this.PeriodInitComboBox.Location = new System.Drawing.Point(135, 34);
            this.PeriodInitComboBox.Name = "PeriodInitComboBox";
            this.PeriodInitComboBox.Size = new System.Drawing.Size(108, 21);
            this.PeriodInitComboBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Количество ";
            // 
            // CountInitNumericUpDown
            // 
            this.CountInitNumericUpDown.Enabled = false;
            this.CountInitNumericUpDown.Location = new System.Drawing.Point(19, 35);
            this.CountInitNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.CountInitNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CountInitNumericUpDown.Name = "CountInitNumericUpDown";
            this.CountInitNumericUpDown.Size = new System.Drawing.Size(77, 20);
            this.CountInitNumericUpDown.TabIndex = 0;
            this.CountInitNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // FramesButton
            // 
            this.FramesButton.Enabled = false;
            this.FramesButton.Location = new System.Drawing.Point(6, 192);
            this.FramesButton.Name = "FramesButton";
            this.FramesButton.Size = new System.Drawing.Size(75, 23);
            this.FramesButton.TabIndex = 4;
            this.FramesButton.Text = "фреймы";
            this.FramesButton.UseVisualStyleBackColor = true;
            this.FramesButton.Click += new System.EventHandler(this.FramesButton_Click);
            // 
            // InfoFramesLabel
            // 
            this.InfoFramesLabel.AutoSize = true;
            this.InfoFramesLabel.ForeColor = System.Drawing.Color.OrangeRed;
            this.InfoFramesLabel.Location = new System.Drawing.Point(95, 198);
            this.InfoFramesLabel.Name = "InfoFramesLabel";
            this.InfoFramesLabel.Size = new System.Drawing.Size(170, 13);
            this.InfoFramesLabel.TabIndex = 5;
            this.InfoFramesLabel.Text = "(Вариантов и фреймов нет)";
            // 
            // checkBoxBit7
            // 
            this.checkBoxBit7.AutoSize = true;
            this.checkBoxBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBoxBit7.Location = new System.Drawing.Point(6, 14);
            this.checkBoxBit7.Name = "checkBoxBit7";
            this.checkBoxBit7.Size = new System.Drawing.Size(287, 43);
            this.checkBoxBit7.TabIndex = 1;
            this.checkBoxBit7.Text = "запрещение инициализации при отсутствии паузы \r\nв передаче данных по каналу менее 1 минуты \r\n(для каналов 1- 3)";
            this.checkBoxBit7.UseVisualStyleBackColor = true;
            // 
            // checkBoxBit6
            // 
            this.checkBoxBit6.AutoSize = true;
            this.checkBoxBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBoxBit6.Location = new System.Drawing.Point(6, 54);
            this.checkBoxBit6.Name = "checkBoxBit6";
            this.checkBoxBit6.Size = new System.Drawing.Size(194, 30);
            this.checkBoxBit6.TabIndex = 2;
            this.checkBoxBit6.Text = "запрещение инициализации при \r\nактивном уровне сигнала DCD";
            this.checkBoxBit6.UseVisualStyleBackColor = true;
            // 
            // checkBoxBit5
            // 
            this.checkBoxBit5.AutoSize = true;
            this.checkBoxBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBoxBit5.Location = new System.Drawing.Point(6, 85);
            this.checkBoxBit5.Name = "checkBoxBit5";
            this.checkBoxBit5.Size = new System.Drawing.Size(212, 30);
            this.checkBoxBit5.TabIndex = 3;
            this.checkBoxBit5.Text = "запись результатов инициализации \r\nв базу-журнал";
            this.checkBoxBit5.UseVisualStyleBackColor = true;
            // 
            // advansed_groupBox
            // 
            this.advansed_groupBox.Controls.Add(this.label7);
            this.advansed_groupBox.Controls.Add(this.label3);
            this.advansed_groupBox.Controls.Add(this.LineSecond_ComboBox);
            this.advansed_groupBox.Controls.Add(this.LineFirst_ComboBox);
            this.advansed_groupBox.Controls.Add(this.LevelPassivMode_GroupBox);
            this.advansed_groupBox.Controls.Add(this.Config_GroupBox);
            this.advansed_groupBox.Controls.Add(this.OnOffReset_CheckBox);
            this.advansed_groupBox.Controls.Add(this.PowerOn_GroupBox);
            this.advansed_groupBox.Controls.Add(this.OnOffConfig_CheckBox);
            this.advansed_groupBox.Controls.Add(this.label5);
            this.advansed_groupBox.Controls.Add(this.TypeReset_GroupBox);
            this.advansed_groupBox.Controls.Add(this.numericUpDown1);
            this.advansed_groupBox.Controls.Add(this.checkBoxBit4);
            this.advansed_groupBox.Controls.Add(this.checkBoxBit7);
            this.advansed_groupBox.Controls.Add(this.FramesButton);
            this.advansed_groupBox.Controls.Add(this.InfoFramesLabel);
            this.advansed_groupBox.Controls.Add(this.checkBoxBit6);
            this.advansed_groupBox.Controls.Add(this.checkBoxBit5);
            this.advansed_groupBox.Enabled = false;
            this.advansed_groupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.advansed_groupBox.Location = new System.Drawing.Point(322, 3);
            this.advansed_groupBox.Name = "advansed_groupBox";
            this.advansed_groupBox.Size = new System.Drawing.Size(299, 532);
            this.advansed_groupBox.TabIndex = 10;
            this.advansed_groupBox.TabStop = false;
            this.advansed_groupBox.Text = "Расширенные настройки";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(3, 470);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 13);
            this.label7.TabIndex = 27;
            this.label7.Text = "Линия контроля";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(3, 254);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Линия управления";
            // 
            // LineSecond_ComboBox
            // 
            this.LineSecond_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LineSecond_ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LineSecond_ComboBox.FormattingEnabled = true;
            this.LineSecond_ComboBox.Location = new System.Drawing.Point(108, 467);
            this.LineSecond_ComboBox.Name = "LineSecond_ComboBox";
            this.LineSecond_ComboBox.Size = new System.Drawing.Size(92, 21);
            this.LineSecond_ComboBox.TabIndex = 26;
            // 
            // LineFirst_ComboBox
            // 
            this.LineFirst_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LineFirst_ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LineFirst_ComboBox.FormattingEnabled = true;
            this.LineFirst_ComboBox.Location = new System.Drawing.Point(108, 250);
            this.LineFirst_ComboBox.Name = "LineFirst_ComboBox";
            this.LineFirst_ComboBox.Size = new System.Drawing.Size(92, 21);
            this.LineFirst_ComboBox.TabIndex = 26;
            // 
            // LevelPassivMode_GroupBox
            // 
            this.LevelPassivMode_GroupBox.Controls.Add(this.HighLevelPassivMode_RadioButton);
            this.LevelPassivMode_GroupBox.Controls.Add(this.LowLevelPassivMode_RadioButton);
            this.LevelPassivMode_GroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LevelPassivMode_GroupBox.Location = new System.Drawing.Point(6, 343);
            this.LevelPassivMode_GroupBox.Name = "LevelPassivMode_GroupBox";
            this.LevelPassivMode_GroupBox.Size = new System.Drawing.Size(287, 42);
            this.LevelPassivMode_GroupBox.TabIndex = 25;
            this.LevelPassivMode_GroupBox.TabStop = false;
            this.LevelPassivMode_GroupBox.Text = "Уровень линии сброса при пассивном состоянии";
            // 
            // HighLevelPassivMode_RadioButton
            // 
            this.HighLevelPassivMode_RadioButton.AutoSize = true;
            this.HighLevelPassivMode_RadioButton.Location = new System.Drawing.Point(9, 19);
            this.HighLevelPassivMode_RadioButton.Name = "HighLevelPassivMode_RadioButton";
            this.HighLevelPassivMode_RadioButton.Size = new System.Drawing.Size(108, 17);
            this.HighLevelPassivMode_RadioButton.TabIndex = 18;
            this.HighLevelPassivMode_RadioButton.Text = "Высокий (лог. 1)";
            this.HighLevelPassivMode_RadioButton.UseVisualStyleBackColor = true;
            // 
            // LowLevelPassivMode_RadioButton
            // 
            this.LowLevelPassivMode_RadioButton.AutoSize = true;
            this.LowLevelPassivMode_RadioButton.Checked = true;
            this.LowLevelPassivMode_RadioButton.Location = new System.Drawing.Point(153, 19);
            this.LowLevelPassivMode_RadioButton.Name = "LowLevelPassivMode_RadioButton";
            this.LowLevelPassivMode_RadioButton.Size = new System.Drawing.Size(104, 17);
            this.LowLevelPassivMode_RadioButton.TabIndex = 17;
            this.LowLevelPassivMode_RadioButton.TabStop = true;
            this.LowLevelPassivMode_RadioButton.Text = "Низкий ( лог. 0)";
            this.LowLevelPassivMode_RadioButton.UseVisualStyleBackColor = true;
            // 
            // Config_GroupBox
            // 
            this.Config_GroupBox.Controls.Add(this.MinusInput_RadioButton);
            this.Config_GroupBox.Controls.Add(this.PlusInput_RadioButton);
            this.Config_GroupBox.Controls.Add(this.FloatingInput_RadioButton);
            this.Config_GroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Config_GroupBox.Location = new System.Drawing.Point(6, 490);
            this.Config_GroupBox.Name = "Config_GroupBox";
            this.Config_GroupBox.Size = new System.Drawing.Size(287, 36);
            this.Config_GroupBox.TabIndex = 14;
            this.Config_GroupBox.TabStop = false;
            this.Config_GroupBox.Text = "Подтяжка входов";
            // 
            // MinusInput_RadioButton
            // 
            this.MinusInput_RadioButton.AutoSize = true;
            this.MinusInput_RadioButton.Location = new System.Drawing.Point(195, 14);
            this.MinusInput_RadioButton.Name = "MinusInput_RadioButton";
            this.MinusInput_RadioButton.Size = new System.Drawing.Size(67, 17);
            this.MinusInput_RadioButton.TabIndex = 2;
            this.MinusInput_RadioButton.Text = "К земле";
            this.MinusInput_RadioButton.UseVisualStyleBackColor = true;
            // 
            // PlusInput_RadioButton
            // 
            this.PlusInput_RadioButton.AutoSize = true;
            this.PlusInput_RadioButton.Checked = true;
            this.PlusInput_RadioButton.Location = new System.Drawing.Point(111, 14);
            this.PlusInput_RadioButton.Name = "PlusInput_RadioButton";
            this.PlusInput_RadioButton.Size = new System.Drawing.Size(66, 17);
            this.PlusInput_RadioButton.TabIndex = 2;
            this.PlusInput_RadioButton.TabStop = true;
            this.PlusInput_RadioButton.Text = "К плюсу";
            this.PlusInput_RadioButton.UseVisualStyleBackColor = true;
            // 
            // FloatingInput_RadioButton
            // 
            this.FloatingInput_RadioButton.AutoSize = true;
            this.FloatingInput_RadioButton.Location = new System.Drawing.Point(10, 14);
            this.FloatingInput_RadioButton.Name = "FloatingInput_RadioButton";
            this.FloatingInput_RadioButton.Size = new System.Drawing.Size(96, 17);
            this.FloatingInput_RadioButton.TabIndex = 2;
            this.FloatingInput_RadioButton.Text = "Без подтяжки";
            this.FloatingInput_RadioButton.UseVisualStyleBackColor = true;
            // 
            // OnOffReset_CheckBox
            // 
            this.OnOffReset_CheckBox.AutoSize = true;
            this.OnOffReset_CheckBox.Checked = true;
            this.OnOffReset_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OnOffReset_CheckBox.Location = new System.Drawing.Point(6, 227);
            this.OnOffReset_CheckBox.Name = "OnOffReset_CheckBox";
            this.OnOffReset_CheckBox.Size = new System.Drawing.Size(184, 17);
            this.OnOffReset_CheckBox.TabIndex = 15;
            this.OnOffReset_CheckBox.Text = "Использовать управление";
            this.OnOffReset_CheckBox.UseVisualStyleBackColor = true;
            this.OnOffReset_CheckBox.CheckedChanged += new System.EventHandler(this.OnOffReset_CheckBox_CheckedChanged);
            // 
            // PowerOn_GroupBox
            // 
            this.PowerOn_GroupBox.Controls.Add(this.LowLevelPowerOn_RadioButton);
            this.PowerOn_GroupBox.Controls.Add(this.HighLevelPowerOn_RadioButton);
            this.PowerOn_GroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PowerOn_GroupBox.Location = new System.Drawing.Point(6, 391);
            this.PowerOn_GroupBox.Name = "PowerOn_GroupBox";
            this.PowerOn_GroupBox.Size = new System.Drawing.Size(287, 41);
            this.PowerOn_GroupBox.TabIndex = 15;
            this.PowerOn_GroupBox.TabStop = false;
            this.PowerOn_GroupBox.Text = "Power On";
            // 
            // LowLevelPowerOn_RadioButton
            // 
            this.LowLevelPowerOn_RadioButton.AutoSize = true;
            this.LowLevelPowerOn_RadioButton.Location = new System.Drawing.Point(153, 19);
            this.LowLevelPowerOn_RadioButton.Name = "LowLevelPowerOn_RadioButton";
            this.LowLevelPowerOn_RadioButton.Size = new System.Drawing.Size(104, 17);
            this.LowLevelPowerOn_RadioButton.TabIndex = 2;
            this.LowLevelPowerOn_RadioButton.Text = "Низкий ( лог. 0)";
            this.LowLevelPowerOn_RadioButton.UseVisualStyleBackColor = true;
            // 
            // HighLevelPowerOn_RadioButton
            // 
            this.HighLevelPowerOn_RadioButton.AutoSize = true;
            this.HighLevelPowerOn_RadioButton.Checked = true;
            this.HighLevelPowerOn_RadioButton.Location = new System.Drawing.Point(9, 19);
            this.HighLevelPowerOn_RadioButton.Name = "HighLevelPowerOn_RadioButton";
            this.HighLevelPowerOn_RadioButton.Size = new System.Drawing.Size(108, 17);
            this.HighLevelPowerOn_RadioButton.TabIndex = 2;
            this.HighLevelPowerOn_RadioButton.TabStop = true;
            this.HighLevelPowerOn_RadioButton.Text = "Высокий (лог. 1)";
            this.HighLevelPowerOn_RadioButton.UseVisualStyleBackColor = true;
            // 
            // OnOffConfig_CheckBox
            // 
            this.OnOffConfig_CheckBox.AutoSize = true;
            this.OnOffConfig_CheckBox.Checked = true;
            this.OnOffConfig_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OnOffConfig_CheckBox.Location = new System.Drawing.Point(6, 444);
            this.OnOffConfig_CheckBox.Name = "OnOffConfig_CheckBox";
            this.OnOffConfig_CheckBox.Size = new System.Drawing.Size(170, 17);
            this.OnOffConfig_CheckBox.TabIndex = 15;
            this.OnOffConfig_CheckBox.Text = "Использовать контроль";
            this.OnOffConfig_CheckBox.UseVisualStyleBackColor = true;
            this.OnOffConfig_CheckBox.CheckedChanged += new System.EventHandler(this.OnOffConfig_CheckBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(82, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(190, 39);
            this.label5.TabIndex = 6;
            this.label5.Text = "количество пропусков циклов \r\nинициализации при возникновении \r\nошибок";
            // 
            // TypeReset_GroupBox
            // 
            this.TypeReset_GroupBox.Controls.Add(this.label8);
            this.TypeReset_GroupBox.Controls.Add(this.ImpulsReset_RadioButton);
            this.TypeReset_GroupBox.Controls.Add(this.Duration_NumericUpDown);
            this.TypeReset_GroupBox.Controls.Add(this.LevelReset_RadioButton);
            this.TypeReset_GroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TypeReset_GroupBox.Location = new System.Drawing.Point(6, 275);
            this.TypeReset_GroupBox.Name = "TypeReset_GroupBox";
            this.TypeReset_GroupBox.Size = new System.Drawing.Size(287, 62);
            this.TypeReset_GroupBox.TabIndex = 12;
            this.TypeReset_GroupBox.TabStop = false;
            this.TypeReset_GroupBox.Text = "Тип сброса";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(242, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = " мс";
            // 
            // ImpulsReset_RadioButton
            // 
            this.ImpulsReset_RadioButton.AutoSize = true;
            this.ImpulsReset_RadioButton.Checked = true;
            this.ImpulsReset_RadioButton.Location = new System.Drawing.Point(9, 14);
            this.ImpulsReset_RadioButton.Name = "ImpulsReset_RadioButton";
            this.ImpulsReset_RadioButton.Size = new System.Drawing.Size(168, 17);
            this.ImpulsReset_RadioButton.TabIndex = 25;
            this.ImpulsReset_RadioButton.TabStop = true;
            this.ImpulsReset_RadioButton.Text = "Импульсом, длительностью";
            this.ImpulsReset_RadioButton.UseVisualStyleBackColor = true;
            // 
            // Duration_NumericUpDown
            // 
            this.Duration_NumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.Duration_NumericUpDown.Location = new System.Drawing.Point(177, 14);
            this.Duration_NumericUpDown.Maximum = new decimal(new int[] {
            6300,
            0,
            0,
            0});
            this.Duration_NumericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.Duration_NumericUpDown.Name = "Duration_NumericUpDown";
            this.Duration_NumericUpDown.Size = new System.Drawing.Size(62, 20);
            this.Duration_NumericUpDown.TabIndex = 4;
            this.Duration_NumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // LevelReset_RadioButton
            // 
            this.LevelReset_RadioButton.AutoSize = true;
            this.LevelReset_RadioButton.Location = new System.Drawing.Point(9, 37);
            this.LevelReset_RadioButton.Name = "LevelReset_RadioButton";
            this.LevelReset_RadioButton.Size = new System.Drawing.Size(71, 17);
            this.LevelReset_RadioButton.TabIndex = 26;
            this.LevelReset_RadioButton.Text = "Уровнем";
            this.LevelReset_RadioButton.UseVisualStyleBackColor = true;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(6, 153);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(69, 20);
            this.numericUpDown1.TabIndex = 5;
            // 
            // checkBoxBit4
            // 
            this.checkBoxBit4.AutoSize = true;
            this.checkBoxBit4.Checked = true;
            this.checkBoxBit4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBoxBit4.Location = new System.Drawing.Point(6, 114);
            this.checkBoxBit4.Name = "checkBoxBit4";
            this.checkBoxBit4.Size = new System.Drawing.Size(215, 30);
            this.checkBoxBit4.TabIndex = 4;
            this.checkBoxBit4.Text = "безусловный запуск инициализации \r\nпри рестарте/включении";
            this.checkBoxBit4.UseVisualStyleBackColor = true;
            // 
            // UseInitCheckBox
            // 
            this.UseInitCheckBox.AutoSize = true;
            this.UseInitCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.UseInitCheckBox.Location = new System.Drawing.Point(6, 15);
            this.UseInitCheckBox.Name = "UseInitCheckBox";
            this.UseInitCheckBox.Size = new System.Drawing.Size(182, 17);
            this.UseInitCheckBox.TabIndex = 11;
            this.UseInitCheckBox.Text = "Использовать инициализацию";
            this.UseInitCheckBox.UseVisualStyleBackColor = false;
            this.UseInitCheckBox.CheckedChanged += new System.EventHandler(this.UseInitCheckBox_CheckedChanged);
            // 
            // pattern_comboBox
            // 
            this.pattern_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pattern_comboBox.Enabled = false;
            this.pattern_comboBox.FormattingEnabled = true;
            this.pattern_comboBox.Items.AddRange(new object[] {
            "GSM SIM 900 расширенный (GPRS)"});
            this.pattern_comboBox.Location = new System.Drawing.Point(6, 19);
            this.pattern_comboBox.Name = "pattern_comboBox";
            this.pattern_comboBox.Size = new System.Drawing.Size(296, 21);
            this.pattern_comboBox.TabIndex = 13;
            this.pattern_comboBox.SelectedIndexChanged += new System.EventHandler(this.PatternComboBox_SelectedIndexChanged);
            // 
            // OnOffButton
            // 
            this.OnOffButton.Location = new System.Drawing.Point(191, 14);
            this.OnOffButton.Name = "OnOffButton";
            this.OnOffButton.Size = new System.Drawing.Size(94, 23);
            this.OnOffButton.TabIndex = 17;
            this.OnOffButton.Text = "Включить";
            this.OnOffButton.UseVisualStyleBackColor = true;
            this.OnOffButton.Click += new System.EventHandler(this.OnOffButton_Click);
            // 
            // InfoLabel
            // 
            this.InfoLabel.AutoSize = true;
            this.InfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.InfoLabel.ForeColor = System.Drawing.Color.OrangeRed;
            this.InfoLabel.Location = new System.Drawing.Point(19, 17);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Size = new System.Drawing.Size(165, 15);
            this.InfoLabel.TabIndex = 18;
            this.InfoLabel.Text = "Инициализация отключена";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.UseInitCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(3, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(307, 39);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.UnknownPatternLabel2);
            this.panel1.Controls.Add(this.UnknownPatternLabel1);
            this.panel1.Location = new System.Drawing.Point(6, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(296, 316);
            this.panel1.TabIndex = 20;
            // 
            // UnknownPatternLabel2
            // 
            this.UnknownPatternLabel2.AutoSize = true;
            this.UnknownPatternLabel2.Location = new System.Drawing.Point(53, 67);
            this.UnknownPatternLabel2.Name = "UnknownPatternLabel2";
            this.UnknownPatternLabel2.Size = new System.Drawing.Size(193, 13);
            this.UnknownPatternLabel2.TabIndex = 7;
            this.UnknownPatternLabel2.Text = "Невозможно отобразить настройки.";
            this.UnknownPatternLabel2.Visible = false;
            // 
            // UnknownPatternLabel1
            // 
            this.UnknownPatternLabel1.AutoSize = true;
            this.UnknownPatternLabel1.Location = new System.Drawing.Point(87, 47);
            this.UnknownPatternLabel1.Name = "UnknownPatternLabel1";
            this.UnknownPatternLabel1.Size = new System.Drawing.Size(120, 13);
            this.UnknownPatternLabel1.TabIndex = 7;
            this.UnknownPatternLabel1.Text = "Неизвестный шаблон.";
            this.UnknownPatternLabel1.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.pattern_comboBox);
            this.groupBox3.Location = new System.Drawing.Point(3, 164);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(308, 371);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Настройки";
            this.groupBox3.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(313, 535);
            this.panel3.TabIndex = 22;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.InfoLabel);
            this.groupBox4.Controls.Add(this.OnOffButton);
            this.groupBox4.Enabled = false;
            this.groupBox4.Location = new System.Drawing.Point(2, 43);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(308, 43);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Состояние инициализации";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.CancelButton);
            this.panel2.Controls.Add(this.OkButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(154, 544);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(162, 34);
            this.panel2.TabIndex = 23;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(84, 4);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 15;
            this.CancelButton.Text = "Отмена";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(3, 4);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 14;
            this.OkButton.Text = "ОК";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.1218F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.8782F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.advansed_groupBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 93.28215F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.71785F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 581);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(338, 549);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "label4";
            this.label4.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(644, 384);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "label6";
            this.label6.Visible = false;
            // 
            // InitializationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(631, 596);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitializationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Инициализация UART 3";
            this.Shown += new System.EventHandler(this.InitializationForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InitializationForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CountInitNumericUpDown)).EndInit();
            this.advansed_groupBox.ResumeLayout(false);
            this.advansed_groupBox.PerformLayout();
            this.LevelPassivMode_GroupBox.ResumeLayout(false);
            this.LevelPassivMode_GroupBox.PerformLayout();
            this.Config_GroupBox.ResumeLayout(false);
            this.Config_GroupBox.PerformLayout();
            this.PowerOn_GroupBox.ResumeLayout(false);
            this.PowerOn_GroupBox.PerformLayout();
            this.TypeReset_GroupBox.ResumeLayout(false);
            this.TypeReset_GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Duration_NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown CountInitNumericUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox PeriodInitComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxBit7;
        private System.Windows.Forms.CheckBox checkBoxBit6;
        private System.Windows.Forms.CheckBox checkBoxBit5;
        private System.Windows.Forms.Button FramesButton;
        private System.Windows.Forms.Label InfoFramesLabel;
        private System.Windows.Forms.GroupBox advansed_groupBox;
        private System.Windows.Forms.CheckBox checkBoxBit4;
        private System.Windows.Forms.CheckBox UseInitCheckBox;
        private System.Windows.Forms.ComboBox pattern_comboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button OnOffButton;
        private System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label UnknownPatternLabel2;
        private System.Windows.Forms.Label UnknownPatternLabel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown Duration_NumericUpDown;
        private System.Windows.Forms.GroupBox PowerOn_GroupBox;
        private System.Windows.Forms.RadioButton LowLevelPowerOn_RadioButton;
        private System.Windows.Forms.RadioButton HighLevelPowerOn_RadioButton;
        private System.Windows.Forms.GroupBox Config_GroupBox;
        private System.Windows.Forms.CheckBox OnOffConfig_CheckBox;
        private System.Windows.Forms.RadioButton MinusInput_RadioButton;
        private System.Windows.Forms.RadioButton PlusInput_RadioButton;
        private System.Windows.Forms.RadioButton FloatingInput_RadioButton;
        private System.Windows.Forms.GroupBox TypeReset_GroupBox;
        private System.Windows.Forms.CheckBox OnOffReset_CheckBox;
        private System.Windows.Forms.GroupBox LevelPassivMode_GroupBox;
        private System.Windows.Forms.RadioButton HighLevelPassivMode_RadioButton;
        private System.Windows.Forms.RadioButton LowLevelPassivMode_RadioButton;
        private System.Windows.Forms.RadioButton ImpulsReset_RadioButton;
        private System.Windows.Forms.RadioButton LevelReset_RadioButton;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox LineSecond_ComboBox;
        private System.Windows.Forms.ComboBox LineFirst_ComboBox;
    }
}
