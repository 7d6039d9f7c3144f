namespace SOLLEVO._2RCS_Cfg
{
    partial class F_RegBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.b_OK = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.p_Par = new DevExpress.XtraTab.XtraTabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.T_Desc = new System.Windows.Forms.TextBox();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.tl_RP = new DevExpress.XtraEditors.TreeListLookUpEdit();
            this.xpc_RefPoint = new DevExpress.Xpo.XPCollection(this.components);
            this.session1 = new DevExpress.Xpo.Session(this.components);
            this.treeListLookUpEdit1TreeList = new DevExpress.XtraTreeList.TreeList();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.N_Try = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.block_numeric = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.abonent_numeric = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.COM_port_timeout_numeric = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.eth_port_textBox = new System.Windows.Forms.NumericUpDown();
            this.sysIPAddress1 = new SysIPAddress();
            this.COM_port_cbx = new System.Windows.Forms.ComboBox();
            this.ipPort_label = new System.Windows.Forms.Label();
            this.COM_port_Baudrate_cbx = new System.Windows.Forms.ComboBox();
            this.ethPortBaud_label = new System.Windows.Forms.Label();
            this.COM_port_Parity_cbx = new System.Windows.Forms.ComboBox();
            this.parity_label = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RB_Soc = new System.Windows.Forms.RadioButton();
            this.RB_Port = new System.Windows.Forms.RadioButton();
            this.p_Sec = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chsh = new DevExpress.XtraEditors.CheckEdit();
            this.b_pu_change = new DevExpress.XtraEditors.SimpleButton();
            this.b_pa_change = new DevExpress.XtraEditors.SimpleButton();
            this.PassView = new DevExpress.XtraEditors.CheckEdit();
            this.t_PassAdmin = new DevExpress.XtraEditors.TextEdit();
            this.t_PassUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.G_Regs = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Del = new System.Windows.Forms.ToolStripMenuItem();
            this.xpc_Regs = new DevExpress.Xpo.XPCollection(this.components);
            this.View_Regs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId_Point = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.p_Par.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tl_RP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpc_RefPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.session1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpEdit1TreeList)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.N_Try)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.block_numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abonent_numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.COM_port_timeout_numeric)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eth_port_textBox)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.p_Sec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chsh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PassView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_PassAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_PassUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.G_Regs)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xpc_Regs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.View_Regs)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.b_OK);
            this.panel1.Controls.Add(this.b_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 363);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(515, 58);
            this.panel1.TabIndex = 0;
            this.panel1.Visible = false;
            // 
            // b_OK
            // 
            this.b_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_OK.Location = new System.Drawing.Point(275, 22);
            this.b_OK.Name = "b_OK";
            this.b_OK.Size = new System.Drawing.Size(75, 23);
            this.b_OK.TabIndex = 1;
            this.b_OK.Text = "Сохранить";
            this.b_OK.UseVisualStyleBackColor = true;
            this.b_OK.Click += new System.EventHandler(this.b_OK_Click);
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(400, 22);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 0;
            this.b_Cancel.Text = "Отмена";
            this.b_Cancel.UseVisualStyleBackColor = true;
            this.b_Cancel.Click += new System.EventHandler(this.b_Cancel_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.xtraTabControl1);
            this.panel2.Controls.Add(this.G_Regs);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(515, 363);
            this.panel2.TabIndex = 1;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(89, 3);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.p_Par;
            this.xtraTabControl1.Size = new System.Drawing.Size(419, 353);
            this.xtraTabControl1.TabIndex = 2;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.p_Par,
            this.p_Sec});
            // 
            // p_Par
            // 
            this.p_Par.Controls.Add(this.panel3);
            this.p_Par.Name = "p_Par";
            this.p_Par.Size = new System.Drawing.Size(413, 325);
            this.p_Par.Text = "Параметры";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Controls.Add(this.groupBox28);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(413, 325);
            this.panel3.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.T_Desc);
            this.groupBox4.Location = new System.Drawing.Point(6, 248);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(380, 39);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Описание";
            // 
            // T_Desc
            // 
            this.T_Desc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.T_Desc.Location = new System.Drawing.Point(3, 17);
            this.T_Desc.Name = "T_Desc";
            this.T_Desc.Size = new System.Drawing.Size(374, 21);
            this.T_Desc.TabIndex = 0;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.tl_RP);
            this.groupBox28.Location = new System.Drawing.Point(6, 204);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(381, 43);
            this.groupBox28.TabIndex = 22;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Точка установки";
            // 
            // tl_RP
            // 
            this.tl_RP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_RP.EditValue = "";
            this.tl_RP.Location = new System.Drawing.Point(3, 17);
            this.tl_RP.Name = "tl_RP";
            this.tl_RP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tl_RP.Properties.DataSource = this.xpc_RefPoint;
            this.tl_RP.Properties.DisplayMember = "Name";
            this.tl_RP.Properties.HideSelection = false;
            this.tl_RP.Properties.TreeList = this.treeListLookUpEdit1TreeList;
            this.tl_RP.Properties.ValueMember = "Id";
            this.tl_RP.Size = new System.Drawing.Size(375, 20);
            this.tl_RP.TabIndex = 3;
            this.tl_RP.Tag = "0";
            this.tl_RP.EditValueChanged += new System.EventHandler(this.tl_RP_EditValueChanged);
            // 
            // xpc_RefPoint
            // 
            this.xpc_RefPoint.DisplayableProperties = "Id;Id_Parent;Name;F_devicess;RegsCollection";
            this.xpc_RefPoint.ObjectType = typeof(SOLLEVO._2RCS_DB.RefPoint);
            this.xpc_RefPoint.Session = this.session1;
            // 
            // session1
            // 
            this.session1.AutoCreateOption = DevExpress.Xpo.DB.AutoCreateOption.SchemaOnly;
            this.session1.IsObjectModifiedOnNonPersistentPropertyChange = null;
            this.session1.TrackPropertiesModifications = false;
            // 
            // treeListLookUpEdit1TreeList
            // 
            this.treeListLookUpEdit1TreeList.DataSource = this.xpc_RefPoint;
            this.treeListLookUpEdit1TreeList.KeyFieldName = "Id";
            this.treeListLookUpEdit1TreeList.Location = new System.Drawing.Point(-10, -79);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.N_Try);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.block_numeric);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.abonent_numeric);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.COM_port_timeout_numeric);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(209, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(178, 151);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Параметры связи";
            // 
            // N_Try
            // 
            this.N_Try.Location = new System.Drawing.Point(95, 98);
            this.N_Try.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.N_Try.Name = "N_Try";
            this.N_Try.Size = new System.Drawing.Size(75, 21);
            this.N_Try.TabIndex = 17;
            this.N_Try.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 26);
            this.label2.TabIndex = 16;
            this.label2.Text = "Кол-во попыток\r\nсвязи";
            // 
            // block_numeric
            // 
            this.block_numeric.Location = new System.Drawing.Point(95, 72);
            this.block_numeric.Maximum = new decimal(new int[] {
            1006,
            0,
            0,
            0});
            this.block_numeric.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.block_numeric.Name = "block_numeric";
            this.block_numeric.Size = new System.Drawing.Size(75, 21);
            this.block_numeric.TabIndex = 15;
            this.block_numeric.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Размер блока";
            // 
            // abonent_numeric
            // 
            this.abonent_numeric.Location = new System.Drawing.Point(95, 15);
            this.abonent_numeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.abonent_numeric.Name = "abonent_numeric";
            this.abonent_numeric.Size = new System.Drawing.Size(75, 21);
            this.abonent_numeric.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Сетевой адрес";
            // 
            // COM_port_timeout_numeric
            // 
            this.COM_port_timeout_numeric.Location = new System.Drawing.Point(95, 44);
            this.COM_port_timeout_numeric.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.COM_port_timeout_numeric.Name = "COM_port_timeout_numeric";
            this.COM_port_timeout_numeric.Size = new System.Drawing.Size(75, 21);
            this.COM_port_timeout_numeric.TabIndex = 10;
            this.COM_port_timeout_numeric.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Таймаут, c";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.eth_port_textBox);
            this.groupBox1.Controls.Add(this.sysIPAddress1);
            this.groupBox1.Controls.Add(this.COM_port_cbx);
            this.groupBox1.Controls.Add(this.ipPort_label);
            this.groupBox1.Controls.Add(this.COM_port_Baudrate_cbx);
            this.groupBox1.Controls.Add(this.ethPortBaud_label);
            this.groupBox1.Controls.Add(this.COM_port_Parity_cbx);
            this.groupBox1.Controls.Add(this.parity_label);
            this.groupBox1.Location = new System.Drawing.Point(6, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(199, 151);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "COM";
            // 
            // eth_port_textBox
            // 
            this.eth_port_textBox.Location = new System.Drawing.Point(76, 53);
            this.eth_port_textBox.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.eth_port_textBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.eth_port_textBox.Name = "eth_port_textBox";
            this.eth_port_textBox.Size = new System.Drawing.Size(108, 21);
            this.eth_port_textBox.TabIndex = 2;
            this.eth_port_textBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // sysIPAddress1
            // 
            this.sysIPAddress1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sysIPAddress1.Location = new System.Drawing.Point(76, 19);
            this.sysIPAddress1.Name = "sysIPAddress1";
            this.sysIPAddress1.Size = new System.Drawing.Size(108, 22);
            this.sysIPAddress1.TabIndex = 20;
            this.sysIPAddress1.Text = "100.100.100.100";
            this.sysIPAddress1.Visible = false;
            // 
            // COM_port_cbx
            // 
            this.COM_port_cbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.COM_port_cbx.FormattingEnabled = true;
            this.COM_port_cbx.Location = new System.Drawing.Point(78, 19);
            this.COM_port_cbx.Name = "COM_port_cbx";
            this.COM_port_cbx.Size = new System.Drawing.Size(75, 21);
            this.COM_port_cbx.TabIndex = 0;
            // 
            // ipPort_label
            // 
            this.ipPort_label.AutoSize = true;
            this.ipPort_label.Location = new System.Drawing.Point(14, 24);
            this.ipPort_label.Name = "ipPort_label";
            this.ipPort_label.Size = new System.Drawing.Size(57, 13);
            this.ipPort_label.TabIndex = 1;
            this.ipPort_label.Text = "COM порт";
            // 
            // COM_port_Baudrate_cbx
            // 
            this.COM_port_Baudrate_cbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.COM_port_Baudrate_cbx.FormattingEnabled = true;
            this.COM_port_Baudrate_cbx.Items.AddRange(new object[] {
            "3686400",
            "1843200",
            "921600",
            "460800",
            "230400",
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
            "300"});
            this.COM_port_Baudrate_cbx.Location = new System.Drawing.Point(78, 53);
            this.COM_port_Baudrate_cbx.Name = "COM_port_Baudrate_cbx";
            this.COM_port_Baudrate_cbx.Size = new System.Drawing.Size(75, 21);
            this.COM_port_Baudrate_cbx.TabIndex = 2;
            // 
            // ethPortBaud_label
            // 
            this.ethPortBaud_label.AutoSize = true;
            this.ethPortBaud_label.Location = new System.Drawing.Point(14, 58);
            this.ethPortBaud_label.Name = "ethPortBaud_label";
            this.ethPortBaud_label.Size = new System.Drawing.Size(55, 13);
            this.ethPortBaud_label.TabIndex = 3;
            this.ethPortBaud_label.Text = "Cкорость";
            // 
            // COM_port_Parity_cbx
            // 
            this.COM_port_Parity_cbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.COM_port_Parity_cbx.FormattingEnabled = true;
            this.COM_port_Parity_cbx.Items.AddRange(new object[] {
            "8N1",
            "8E1",
            "8O1"});
            this.COM_port_Parity_cbx.Location = new System.Drawing.Point(78, 85);
            this.COM_port_Parity_cbx.Name = "COM_port_Parity_cbx";
            this.COM_port_Parity_cbx.Size = new System.Drawing.Size(75, 21);
            this.COM_port_Parity_cbx.TabIndex = 4;
            // 
            // parity_label
            // 
            this.parity_label.AutoSize = true;
            this.parity_label.Location = new System.Drawing.Point(14, 91);
            this.parity_label.Name = "parity_label";
            this.parity_label.Size = new System.Drawing.Size(45, 13);
            this.parity_label.TabIndex = 5;
            this.parity_label.Text = "Формат";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RB_Soc);
            this.groupBox3.Controls.Add(this.RB_Port);
            this.groupBox3.Location = new System.Drawing.Point(6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(380, 44);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Тип подключения";
            // 
            // RB_Soc
            // 
            this.RB_Soc.AutoSize = true;
            this.RB_Soc.Location = new System.Drawing.Point(247, 18);
            this.RB_Soc.Name = "RB_Soc";
            this.RB_Soc.Size = new System.Drawing.Size(56, 17);
            this.RB_Soc.TabIndex = 17;
            this.RB_Soc.Text = "Сокет";
            this.RB_Soc.UseVisualStyleBackColor = true;
            this.RB_Soc.CheckedChanged += new System.EventHandler(this.RB_Port_CheckedChanged);
            // 
            // RB_Port
            // 
            this.RB_Port.AutoSize = true;
            this.RB_Port.Checked = true;
            this.RB_Port.Location = new System.Drawing.Point(91, 19);
            this.RB_Port.Name = "RB_Port";
            this.RB_Port.Size = new System.Drawing.Size(50, 17);
            this.RB_Port.TabIndex = 16;
            this.RB_Port.TabStop = true;
            this.RB_Port.Text = "Порт";
            this.RB_Port.UseVisualStyleBackColor = true;
            this.RB_Port.CheckedChanged += new System.EventHandler(this.RB_Port_CheckedChanged);
            // 
            // p_Sec
            // 
            this.p_Sec.Controls.Add(this.labelControl1);
            this.p_Sec.Controls.Add(this.chsh);
            this.p_Sec.Controls.Add(this.b_pu_change);
            this.p_Sec.Controls.Add(this.b_pa_change);
            this.p_Sec.Controls.Add(this.PassView);
            this.p_Sec.Controls.Add(this.t_PassAdmin);
            this.p_Sec.Controls.Add(this.t_PassUser);
            this.p_Sec.Controls.Add(this.labelControl9);
            this.p_Sec.Controls.Add(this.labelControl10);
            this.p_Sec.Name = "p_Sec";
            this.p_Sec.Size = new System.Drawing.Size(413, 325);
            this.p_Sec.Text = "Безопасность";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(63, 104);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 13);
            this.labelControl1.TabIndex = 24;
            this.labelControl1.Text = "Шифрование";
            // 
            // chsh
            // 
            this.chsh.Location = new System.Drawing.Point(140, 101);
            this.chsh.Name = "chsh";
            this.chsh.Properties.Caption = "";
            this.chsh.Size = new System.Drawing.Size(17, 19);
            this.chsh.TabIndex = 23;
            // 
            // b_pu_change
            // 
            this.b_pu_change.Location = new System.Drawing.Point(278, 73);
            this.b_pu_change.Name = "b_pu_change";
            this.b_pu_change.Size = new System.Drawing.Size(85, 23);
            this.b_pu_change.TabIndex = 22;
            this.b_pu_change.Text = "Сменить";
            this.b_pu_change.ToolTip = "Сменить пароль пользователя";
            this.b_pu_change.Click += new System.EventHandler(this.b_pu_change_Click);
            // 
            // b_pa_change
            // 
            this.b_pa_change.Location = new System.Drawing.Point(278, 45);
            this.b_pa_change.Name = "b_pa_change";
            this.b_pa_change.Size = new System.Drawing.Size(85, 23);
            this.b_pa_change.TabIndex = 21;
            this.b_pa_change.Text = "Сменить";
            this.b_pa_change.ToolTip = "Сменить пароль администратора";
            this.b_pa_change.Click += new System.EventHandler(this.b_pa_change_Click);
            // 
            // PassView
            // 
            this.PassView.Location = new System.Drawing.Point(140, 22);
            this.PassView.Name = "PassView";
            this.PassView.Properties.Caption = "Показать пароли";
            this.PassView.Size = new System.Drawing.Size(110, 19);
            this.PassView.TabIndex = 20;
            this.PassView.CheckedChanged += new System.EventHandler(this.PassView_CheckedChanged);
            // 
            // t_PassAdmin
            // 
            this.t_PassAdmin.Location = new System.Drawing.Point(140, 47);
            this.t_PassAdmin.Name = "t_PassAdmin";
            this.t_PassAdmin.Properties.UseSystemPasswordChar = true;
            this.t_PassAdmin.Size = new System.Drawing.Size(104, 20);
            this.t_PassAdmin.TabIndex = 19;
            this.t_PassAdmin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_PassAdmin_KeyPress);
            // 
            // t_PassUser
            // 
            this.t_PassUser.Location = new System.Drawing.Point(140, 75);
            this.t_PassUser.Name = "t_PassUser";
            this.t_PassUser.Properties.UseSystemPasswordChar = true;
            this.t_PassUser.Size = new System.Drawing.Size(104, 20);
            this.t_PassUser.TabIndex = 17;
            this.t_PassUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_PassAdmin_KeyPress);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(18, 78);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(111, 13);
            this.labelControl9.TabIndex = 18;
            this.labelControl9.Text = "Пароль пользователя";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(5, 50);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(124, 13);
            this.labelControl10.TabIndex = 16;
            this.labelControl10.Text = "Пароль администратора";
            // 
            // G_Regs
            // 
            this.G_Regs.ContextMenuStrip = this.contextMenuStrip1;
            this.G_Regs.Cursor = System.Windows.Forms.Cursors.Default;
            this.G_Regs.DataSource = this.xpc_Regs;
            this.G_Regs.Dock = System.Windows.Forms.DockStyle.Left;
            this.G_Regs.Location = new System.Drawing.Point(3, 3);
            this.G_Regs.MainView = this.View_Regs;
            this.G_Regs.Name = "G_Regs";
            this.G_Regs.Size = new System.Drawing.Size(86, 353);
            this.G_Regs.TabIndex = 0;
            this.G_Regs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.View_Regs});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_Add,
            this.m_Del});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(192, 48);
            // 
            // m_Add
            // 
            this.m_Add.Name = "m_Add";
            this.m_Add.Size = new System.Drawing.Size(191, 22);
            this.m_Add.Text = "Добавить регистратор";
            this.m_Add.Click += new System.EventHandler(this.m_Add_Click);
            // 
            // m_Del
            // 
            this.m_Del.Name = "m_Del";
            this.m_Del.Size = new System.Drawing.Size(191, 22);
            this.m_Del.Text = "Удалить регистратор";
            this.m_Del.Click += new System.EventHandler(this.m_Del_Click);
            // 
            // xpc_Regs
            // 
            this.xpc_Regs.ObjectType = typeof(SOLLEVO._2RCS_DB.Regs);
            this.xpc_Regs.Session = this.session1;
            // 
            // View_Regs
            // 
            this.View_Regs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colSN,
            this.colDescription,
            this.colId_Point});
            this.View_Regs.GridControl = this.G_Regs;
            this.View_Regs.Name = "View_Regs";
            this.View_Regs.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.View_Regs.OptionsView.ShowDetailButtons = false;
            this.View_Regs.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.View_Regs.OptionsView.ShowGroupPanel = false;
            this.View_Regs.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.View_Regs_FocusedRowChanged);
            this.View_Regs.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.View_Regs_BeforeLeaveRow);
            this.View_Regs.LostFocus += new System.EventHandler(this.View_Regs_LostFocus);
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colSN
            // 
            this.colSN.Caption = "Серийный номер";
            this.colSN.FieldName = "SN";
            this.colSN.Name = "colSN";
            this.colSN.Visible = true;
            this.colSN.VisibleIndex = 0;
            this.colSN.Width = 92;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Описание";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Width = 187;
            // 
            // colId_Point
            // 
            this.colId_Point.Caption = "Точка учета";
            this.colId_Point.FieldName = "Id_Point";
            this.colId_Point.Name = "colId_Point";
            this.colId_Point.Width = 171;
            // 
            // F_RegBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 421);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.IsMdiContainer = true;
            this.Name = "F_RegBrowser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Регистраторы";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_RegBrowser_FormClosing);
            this.Load += new System.EventHandler(this.F_RegBrowser_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.p_Par.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tl_RP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpc_RefPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.session1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpEdit1TreeList)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.N_Try)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.block_numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abonent_numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.COM_port_timeout_numeric)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eth_port_textBox)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.p_Sec.ResumeLayout(false);
            this.p_Sec.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chsh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PassView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_PassAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_PassUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.G_Regs)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xpc_Regs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.View_Regs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.GridControl G_Regs;
        private DevExpress.XtraGrid.Views.Grid.GridView View_Regs;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colId_Point;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSN;
        private System.Windows.Forms.Button b_OK;
        private System.Windows.Forms.Button b_Cancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m_Add;
        private System.Windows.Forms.ToolStripMenuItem m_Del;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton RB_Soc;
        private System.Windows.Forms.RadioButton RB_Port;
        private System.Windows.Forms.GroupBox groupBox1;
        private SysIPAddress sysIPAddress1;
        private System.Windows.Forms.ComboBox COM_port_cbx;
        private System.Windows.Forms.Label ipPort_label;
        private System.Windows.Forms.ComboBox COM_port_Baudrate_cbx;
        private System.Windows.Forms.Label ethPortBaud_label;
        private System.Windows.Forms.ComboBox COM_port_Parity_cbx;
        private System.Windows.Forms.Label parity_label;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown N_Try;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown block_numeric;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown abonent_numeric;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown COM_port_timeout_numeric;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox T_Desc;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.NumericUpDown eth_port_textBox;
        private DevExpress.Xpo.XPCollection xpc_Regs;
        private DevExpress.Xpo.XPCollection xpc_RefPoint;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage p_Par;
        private DevExpress.XtraTab.XtraTabPage p_Sec;
        private DevExpress.XtraEditors.CheckEdit PassView;
        public DevExpress.XtraEditors.TextEdit t_PassAdmin;
        public DevExpress.XtraEditors.TextEdit t_PassUser;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SimpleButton b_pu_change;
        private DevExpress.XtraEditors.SimpleButton b_pa_change;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chsh;
        private DevExpress.XtraEditors.TreeListLookUpEdit tl_RP;
        private DevExpress.XtraTreeList.TreeList treeListLookUpEdit1TreeList;
        private DevExpress.Xpo.Session session1;
    }
}
