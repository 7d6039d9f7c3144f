using SOLLEVO._2RCS_Cfg;
namespace SOLLEVO._2RCS_DevDesc
{
    partial class F_DescDrv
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CreateNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ImportRCX = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Sprav = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_SaveCurrentFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.b_Run = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.G_Params = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypePar = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.paramTypeBindingSource2 = new System.Windows.Forms.BindingSource();
            this.DS_DescDRV = new DS_Devices();
            this.offsetDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lenDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InName = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Obj_Vol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AttrType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.attrTypeBindingSource = new System.Windows.Forms.BindingSource();
            this.BS_DSDescDRV = new System.Windows.Forms.BindingSource();
            this.typeParDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.offsetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.InsPar = new System.Windows.Forms.ToolStripButton();
            this.DelPar = new System.Windows.Forms.ToolStripButton();
            this.TCParams = new System.Windows.Forms.TabControl();
            this.T_InParams = new System.Windows.Forms.TabPage();
            this.GB_Sub = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.G_SubParams = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bitBDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bitEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strvalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.G_SubVal = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idSPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subValueBindingSource = new System.Windows.Forms.BindingSource();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.InsSubVal = new System.Windows.Forms.ToolStripButton();
            this.DelSubVal = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.InsSub = new System.Windows.Forms.ToolStripButton();
            this.DelSub = new System.Windows.Forms.ToolStripButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.Viddev_Conf = new System.Windows.Forms.ComboBox();
            this.viddevConfBindingSource = new System.Windows.Forms.BindingSource();
            this.label2 = new System.Windows.Forms.Label();
            this.Viddev = new System.Windows.Forms.ComboBox();
            this.viddevBindingSource = new System.Windows.Forms.BindingSource();
            this.label1 = new System.Windows.Forms.Label();
            this.b_SaveDefParameters = new System.Windows.Forms.Button();
            this.E_link_speed = new System.Windows.Forms.ComboBox();
            this.E_link_parity = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.E_link_stopbit = new System.Windows.Forms.NumericUpDown();
            this.E_NumTry = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.E_TimeOut = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.T_OutParams = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.G_LParams = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idLDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lenDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalcType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.calcTypeBindingSource = new System.Windows.Forms.BindingSource();
            this.ValType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.valTypeBindingSource = new System.Windows.Forms.BindingSource();
            this.EI_Code = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.eIBindingSource = new System.Windows.Forms.BindingSource();
            this.Mult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lParamsBindingSource = new System.Windows.Forms.BindingSource();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.InsLogParams = new System.Windows.Forms.ToolStripButton();
            this.DelLogParams = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.b_CopyAllLogParams = new System.Windows.Forms.ToolStripMenuItem();
            this.b_CopySelectedLogParams = new System.Windows.Forms.ToolStripMenuItem();
            this.b_ParUp = new System.Windows.Forms.ToolStripButton();
            this.b_ParDown = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.P_DopParams = new System.Windows.Forms.Panel();
            this.G_SpecParams = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeParDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.offsetDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lenDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idLDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dopParamsBindingSource = new System.Windows.Forms.BindingSource();
            this.toolStrip7 = new System.Windows.Forms.ToolStrip();
            this.InsSpec = new System.Windows.Forms.ToolStripButton();
            this.DelSpec = new System.Windows.Forms.ToolStripButton();
            this.gb_SpecSub = new System.Windows.Forms.GroupBox();
            this.G_SpecSub = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valCountDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bitBDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bitEDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strvalDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dopSubParamsBindingSource = new System.Windows.Forms.BindingSource();
            this.toolStrip8 = new System.Windows.Forms.ToolStrip();
            this.InsSpecSub = new System.Windows.Forms.ToolStripButton();
            this.DelSpecSub = new System.Windows.Forms.ToolStripButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.G_SpecVal = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idSPDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sValueDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dopSubValueBindingSource = new System.Windows.Forms.BindingSource();
            this.toolStrip9 = new System.Windows.Forms.ToolStrip();
            this.InsSpecVal = new System.Windows.Forms.ToolStripButton();
            this.DelSpecVal = new System.Windows.Forms.ToolStripButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.G_LogDev = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDevDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rcxTypeBDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rcxIdxBDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rcxIdxDevDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lDevicesBindingSource = new System.Windows.Forms.BindingSource();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.InsLogDev = new System.Windows.Forms.ToolStripButton();
            this.DelLogDev = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.b_CopyLogDev_In = new System.Windows.Forms.ToolStripMenuItem();
            this.b_CopyLogDev_Out = new System.Windows.Forms.ToolStripMenuItem();
            this.subParamsBindingSource = new System.Windows.Forms.BindingSource();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.G_Dev = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.m_copyFDev = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.InsDev = new System.Windows.Forms.ToolStripButton();
            this.DelDev = new System.Windows.Forms.ToolStripButton();
            this.m_copyPhisDev = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_Params)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramTypeBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DS_DescDRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attrTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BS_DSDescDRV)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.TCParams.SuspendLayout();
            this.T_InParams.SuspendLayout();
            this.GB_Sub.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_SubParams)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_SubVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subValueBindingSource)).BeginInit();
            this.toolStrip4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viddevConfBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viddevBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_link_stopbit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_NumTry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_TimeOut)).BeginInit();
            this.T_OutParams.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_LParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eIBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lParamsBindingSource)).BeginInit();
            this.toolStrip6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.P_DopParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_SpecParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dopParamsBindingSource)).BeginInit();
            this.toolStrip7.SuspendLayout();
            this.gb_SpecSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_SpecSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dopSubParamsBindingSource)).BeginInit();
            this.toolStrip8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_SpecVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dopSubValueBindingSource)).BeginInit();
            this.toolStrip9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_LogDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lDevicesBindingSource)).BeginInit();
            this.toolStrip5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subParamsBindingSource)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_Dev)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1123, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_Open,
            this.m_CreateNew,
            this.toolStripMenuItem2,
            this.m_ImportRCX,
            this.m_Sprav,
            this.toolStripMenuItem1,
            this.m_SaveCurrentFile,
            this.m_SaveAs,
            this.m_Save,
            this.toolStripMenuItem3,
            this.m_Close,
            this.b_Run});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // m_Open
            // 
            this.m_Open.Name = "m_Open";
            this.m_Open.Size = new System.Drawing.Size(299, 22);
            this.m_Open.Text = "Открыть";
            this.m_Open.Click += new System.EventHandler(this.m_Open_Click);
            // 
            // m_CreateNew
            // 
            this.m_CreateNew.Name = "m_CreateNew";
            this.m_CreateNew.Size = new System.Drawing.Size(299, 22);
            this.m_CreateNew.Text = "Создать";
            this.m_CreateNew.Click += new System.EventHandler(this.m_CreateNew_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(296, 6);
            // 
            // m_ImportRCX
            // 
            this.m_ImportRCX.Name = "m_ImportRCX";
            this.m_ImportRCX.Size = new System.Drawing.Size(299, 22);
            this.m_ImportRCX.Text = "Импортировать описание регистратора RCX";
            this.m_ImportRCX.Click += new System.EventHandler(this.m_ImportRCX_Click);
            // 
            // m_Sprav
            // 
            this.m_Sprav.Name = "m_Sprav";
            this.m_Sprav.Size = new System.Drawing.Size(299, 22);
            this.m_Sprav.Text = "Справочники";
            this.m_Sprav.Click += new System.EventHandler(this.m_Sprav_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(296, 6);
            // 
            // m_SaveCurrentFile
            // 
            this.m_SaveCurrentFile.Name = "m_SaveCurrentFile";
            this.m_SaveCurrentFile.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.m_SaveCurrentFile.Size = new System.Drawing.Size(299, 22);
            this.m_SaveCurrentFile.Text = "Сохранить...";
            this.m_SaveCurrentFile.Click += new System.EventHandler(this.m_SaveCurrentFile_Click);
            // 
            // m_SaveAs
            // 
            this.m_SaveAs.Name = "m_SaveAs";
            this.m_SaveAs.Size = new System.Drawing.Size(299, 22);
            this.m_SaveAs.Text = "Сохранить как рабочий вариант";
            this.m_SaveAs.Click += new System.EventHandler(this.m_SaveAs_Click);
            // 
            // m_Save
            // 
            this.m_Save.Name = "m_Save";
            this.m_Save.Size = new System.Drawing.Size(299, 22);
            this.m_Save.Text = "Сохранить как...";
            this.m_Save.Click += new System.EventHandler(this.m_Save_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(296, 6);
            // 
            // m_Close
            // 
            this.m_Close.Name = "m_Close";
            this.m_Close.Size = new System.Drawing.Size(299, 22);
            this.m_Close.Text = "Закрыть";
            this.m_Close.Click += new System.EventHandler(this.m_Close_Click);
            // 
            // b_Run
            // 
            this.b_Run.Name = "b_Run";
            this.b_Run.Size = new System.Drawing.Size(299, 22);
            this.b_Run.Text = "Выполнить";
            this.b_Run.Visible = false;
            this.b_Run.Click += new System.EventHandler(this.b_Run_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "ddd";
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "ddf";
            // 
            // G_Params
            // 
            this.G_Params.AllowUserToAddRows = false;
            this.G_Params.AllowUserToDeleteRows = false;
            this.G_Params.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.G_Params.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.G_Params.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_Params.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.TypePar,
            this.offsetDataGridViewTextBoxColumn1,
            this.lenDataGridViewTextBoxColumn1,
            this.InName,
            this.Obj_Vol,
            this.AttrType});
            this.G_Params.DataMember = "Params";
            this.G_Params.DataSource = this.BS_DSDescDRV;
            this.G_Params.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_Params.Location = new System.Drawing.Point(5, 43);
            this.G_Params.Name = "G_Params";
            this.G_Params.RowHeadersWidth = 20;
            this.G_Params.Size = new System.Drawing.Size(800, 184);
            this.G_Params.TabIndex = 3;
            this.G_Params.SelectionChanged += new System.EventHandler(this.G_Params_SelectionChanged);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 280;
            // 
            // TypePar
            // 
            this.TypePar.DataPropertyName = "TypePar";
            this.TypePar.DataSource = this.paramTypeBindingSource2;
            this.TypePar.DisplayMember = "EnName";
            this.TypePar.HeaderText = "Тип параметра";
            this.TypePar.Name = "TypePar";
            this.TypePar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TypePar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.TypePar.ValueMember = "id_type";
            this.TypePar.Width = 80;
            // 
            // paramTypeBindingSource2
            // 
            this.paramTypeBindingSource2.DataMember = "ParamType";
            this.paramTypeBindingSource2.DataSource = this.DS_DescDRV;
            // 
            // DS_DescDRV
            // 
            this.DS_DescDRV.DataSetName = "DS_Devices";
            this.DS_DescDRV.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // offsetDataGridViewTextBoxColumn1
            // 
            this.offsetDataGridViewTextBoxColumn1.DataPropertyName = "Offset";
            this.offsetDataGridViewTextBoxColumn1.HeaderText = "Смещение";
            this.offsetDataGridViewTextBoxColumn1.Name = "offsetDataGridViewTextBoxColumn1";
            this.offsetDataGridViewTextBoxColumn1.Width = 70;
            // 
            // lenDataGridViewTextBoxColumn1
            // 
            this.lenDataGridViewTextBoxColumn1.DataPropertyName = "Len";
            this.lenDataGridViewTextBoxColumn1.HeaderText = "Длина";
            this.lenDataGridViewTextBoxColumn1.Name = "lenDataGridViewTextBoxColumn1";
            this.lenDataGridViewTextBoxColumn1.Width = 60;
            // 
            // InName
            // 
            this.InName.DataPropertyName = "InName";
            this.InName.HeaderText = "Отразить в названии?";
            this.InName.Name = "InName";
            // 
            // Obj_Vol
            // 
            this.Obj_Vol.DataPropertyName = "Obj_Vol";
            this.Obj_Vol.HeaderText = "Длина объекта";
            this.Obj_Vol.Name = "Obj_Vol";
            this.Obj_Vol.Width = 80;
            // 
            // AttrType
            // 
            this.AttrType.DataPropertyName = "AttrType";
            this.AttrType.DataSource = this.attrTypeBindingSource;
            this.AttrType.DisplayMember = "Name";
            this.AttrType.HeaderText = "Вид параметра";
            this.AttrType.Name = "AttrType";
            this.AttrType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AttrType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.AttrType.ValueMember = "Id";
            // 
            // attrTypeBindingSource
            // 
            this.attrTypeBindingSource.DataMember = "AttrType";
            this.attrTypeBindingSource.DataSource = this.DS_DescDRV;
            // 
            // BS_DSDescDRV
            // 
            this.BS_DSDescDRV.DataSource = this.DS_DescDRV;
            this.BS_DSDescDRV.Position = 0;
            // 
            // typeParDataGridViewTextBoxColumn
            // 
            this.typeParDataGridViewTextBoxColumn.DataPropertyName = "TypePar";
            this.typeParDataGridViewTextBoxColumn.HeaderText = "TypePar";
            this.typeParDataGridViewTextBoxColumn.Name = "typeParDataGridViewTextBoxColumn";
            this.typeParDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.typeParDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // offsetDataGridViewTextBoxColumn
            // 
            this.offsetDataGridViewTextBoxColumn.DataPropertyName = "Offset";
            this.offsetDataGridViewTextBoxColumn.HeaderText = "Offset";
            this.offsetDataGridViewTextBoxColumn.Name = "offsetDataGridViewTextBoxColumn";
            // 
            // lenDataGridViewTextBoxColumn
            // 
            this.lenDataGridViewTextBoxColumn.DataPropertyName = "Len";
            this.lenDataGridViewTextBoxColumn.HeaderText = "Len";
            this.lenDataGridViewTextBoxColumn.Name = "lenDataGridViewTextBoxColumn";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.G_Params);
            this.groupBox1.Controls.Add(this.toolStrip2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 125);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(810, 232);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ДОПОЛНИТЕЛЬНЫЕ параметры настройки устройства";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsPar,
            this.DelPar});
            this.toolStrip2.Location = new System.Drawing.Point(5, 18);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(800, 25);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // InsPar
            // 
            this.InsPar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsPar.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsPar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsPar.Name = "InsPar";
            this.InsPar.Size = new System.Drawing.Size(23, 22);
            this.InsPar.Text = "Добавить параметр";
            this.InsPar.Click += new System.EventHandler(this.InsPar_Click);
            // 
            // DelPar
            // 
            this.DelPar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelPar.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelPar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelPar.Name = "DelPar";
            this.DelPar.Size = new System.Drawing.Size(23, 22);
            this.DelPar.Text = "Удалить текущий параметр";
            this.DelPar.Click += new System.EventHandler(this.DelPar_Click);
            // 
            // TCParams
            // 
            this.TCParams.Controls.Add(this.T_InParams);
            this.TCParams.Controls.Add(this.T_OutParams);
            this.TCParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TCParams.Location = new System.Drawing.Point(295, 24);
            this.TCParams.Name = "TCParams";
            this.TCParams.SelectedIndex = 0;
            this.TCParams.Size = new System.Drawing.Size(828, 614);
            this.TCParams.TabIndex = 5;
            this.TCParams.SelectedIndexChanged += new System.EventHandler(this.TCParams_SelectedIndexChanged_1);
            // 
            // T_InParams
            // 
            this.T_InParams.Controls.Add(this.groupBox1);
            this.T_InParams.Controls.Add(this.GB_Sub);
            this.T_InParams.Controls.Add(this.groupBox6);
            this.T_InParams.Location = new System.Drawing.Point(4, 22);
            this.T_InParams.Name = "T_InParams";
            this.T_InParams.Padding = new System.Windows.Forms.Padding(5);
            this.T_InParams.Size = new System.Drawing.Size(820, 588);
            this.T_InParams.TabIndex = 0;
            this.T_InParams.Text = "Параметры настройки устройства";
            this.T_InParams.UseVisualStyleBackColor = true;
            // 
            // GB_Sub
            // 
            this.GB_Sub.Controls.Add(this.panel1);
            this.GB_Sub.Controls.Add(this.groupBox3);
            this.GB_Sub.Controls.Add(this.toolStrip1);
            this.GB_Sub.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GB_Sub.Location = new System.Drawing.Point(5, 357);
            this.GB_Sub.Name = "GB_Sub";
            this.GB_Sub.Padding = new System.Windows.Forms.Padding(5);
            this.GB_Sub.Size = new System.Drawing.Size(810, 226);
            this.GB_Sub.TabIndex = 5;
            this.GB_Sub.TabStop = false;
            this.GB_Sub.Text = "Детализация битовых параметров";
            this.GB_Sub.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.G_SubParams);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 43);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(549, 178);
            this.panel1.TabIndex = 4;
            // 
            // G_SubParams
            // 
            this.G_SubParams.AllowUserToAddRows = false;
            this.G_SubParams.AllowUserToDeleteRows = false;
            this.G_SubParams.AutoGenerateColumns = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.G_SubParams.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.G_SubParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_SubParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.idPDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn1,
            this.valCountDataGridViewTextBoxColumn,
            this.bitBDataGridViewTextBoxColumn,
            this.bitEDataGridViewTextBoxColumn,
            this.strvalDataGridViewTextBoxColumn});
            this.G_SubParams.DataMember = "SubParams";
            this.G_SubParams.DataSource = this.BS_DSDescDRV;
            this.G_SubParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_SubParams.Location = new System.Drawing.Point(5, 5);
            this.G_SubParams.Name = "G_SubParams";
            this.G_SubParams.RowHeadersWidth = 20;
            this.G_SubParams.Size = new System.Drawing.Size(539, 168);
            this.G_SubParams.TabIndex = 0;
            this.G_SubParams.SelectionChanged += new System.EventHandler(this.G_SubParams_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // idPDataGridViewTextBoxColumn
            // 
            this.idPDataGridViewTextBoxColumn.DataPropertyName = "Id_P";
            this.idPDataGridViewTextBoxColumn.HeaderText = "Id_P";
            this.idPDataGridViewTextBoxColumn.Name = "idPDataGridViewTextBoxColumn";
            this.idPDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.Width = 150;
            // 
            // valCountDataGridViewTextBoxColumn
            // 
            this.valCountDataGridViewTextBoxColumn.DataPropertyName = "ValCount";
            this.valCountDataGridViewTextBoxColumn.HeaderText = "Количество значений";
            this.valCountDataGridViewTextBoxColumn.Name = "valCountDataGridViewTextBoxColumn";
            this.valCountDataGridViewTextBoxColumn.Width = 70;
            // 
            // bitBDataGridViewTextBoxColumn
            // 
            this.bitBDataGridViewTextBoxColumn.DataPropertyName = "Bit_B";
            this.bitBDataGridViewTextBoxColumn.HeaderText = "Начальный бит";
            this.bitBDataGridViewTextBoxColumn.Name = "bitBDataGridViewTextBoxColumn";
            this.bitBDataGridViewTextBoxColumn.Width = 70;
            // 
            // bitEDataGridViewTextBoxColumn
            // 
            this.bitEDataGridViewTextBoxColumn.DataPropertyName = "Bit_E";
            this.bitEDataGridViewTextBoxColumn.HeaderText = "Конечный бит";
            this.bitEDataGridViewTextBoxColumn.Name = "bitEDataGridViewTextBoxColumn";
            this.bitEDataGridViewTextBoxColumn.Width = 70;
            // 
            // strvalDataGridViewTextBoxColumn
            // 
            this.strvalDataGridViewTextBoxColumn.DataPropertyName = "Str_val";
            this.strvalDataGridViewTextBoxColumn.HeaderText = "Str_val";
            this.strvalDataGridViewTextBoxColumn.Name = "strvalDataGridViewTextBoxColumn";
            this.strvalDataGridViewTextBoxColumn.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.G_SubVal);
            this.groupBox3.Controls.Add(this.toolStrip4);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox3.Location = new System.Drawing.Point(554, 43);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox3.Size = new System.Drawing.Size(251, 178);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Список значений";
            // 
            // G_SubVal
            // 
            this.G_SubVal.AllowUserToAddRows = false;
            this.G_SubVal.AllowUserToDeleteRows = false;
            this.G_SubVal.AutoGenerateColumns = false;
            this.G_SubVal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_SubVal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn2,
            this.idSPDataGridViewTextBoxColumn,
            this.sValueDataGridViewTextBoxColumn});
            this.G_SubVal.DataSource = this.subValueBindingSource;
            this.G_SubVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_SubVal.Location = new System.Drawing.Point(5, 43);
            this.G_SubVal.Name = "G_SubVal";
            this.G_SubVal.RowHeadersWidth = 20;
            this.G_SubVal.Size = new System.Drawing.Size(241, 130);
            this.G_SubVal.TabIndex = 0;
            // 
            // idDataGridViewTextBoxColumn2
            // 
            this.idDataGridViewTextBoxColumn2.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn2.HeaderText = "Код";
            this.idDataGridViewTextBoxColumn2.Name = "idDataGridViewTextBoxColumn2";
            this.idDataGridViewTextBoxColumn2.Visible = false;
            this.idDataGridViewTextBoxColumn2.Width = 50;
            // 
            // idSPDataGridViewTextBoxColumn
            // 
            this.idSPDataGridViewTextBoxColumn.DataPropertyName = "Id_SP";
            this.idSPDataGridViewTextBoxColumn.HeaderText = "Id_SP";
            this.idSPDataGridViewTextBoxColumn.Name = "idSPDataGridViewTextBoxColumn";
            this.idSPDataGridViewTextBoxColumn.Visible = false;
            // 
            // sValueDataGridViewTextBoxColumn
            // 
            this.sValueDataGridViewTextBoxColumn.DataPropertyName = "SValue";
            this.sValueDataGridViewTextBoxColumn.HeaderText = "Значение (описание)";
            this.sValueDataGridViewTextBoxColumn.Name = "sValueDataGridViewTextBoxColumn";
            this.sValueDataGridViewTextBoxColumn.Width = 150;
            // 
            // subValueBindingSource
            // 
            this.subValueBindingSource.DataMember = "SubValue";
            this.subValueBindingSource.DataSource = this.BS_DSDescDRV;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsSubVal,
            this.DelSubVal});
            this.toolStrip4.Location = new System.Drawing.Point(5, 18);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(241, 25);
            this.toolStrip4.TabIndex = 3;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // InsSubVal
            // 
            this.InsSubVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsSubVal.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsSubVal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsSubVal.Name = "InsSubVal";
            this.InsSubVal.Size = new System.Drawing.Size(23, 22);
            this.InsSubVal.Text = "Добавить значение";
            this.InsSubVal.Click += new System.EventHandler(this.InsSubVal_Click);
            // 
            // DelSubVal
            // 
            this.DelSubVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelSubVal.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelSubVal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelSubVal.Name = "DelSubVal";
            this.DelSubVal.Size = new System.Drawing.Size(23, 22);
            this.DelSubVal.Text = "Удалить текущее значение";
            this.DelSubVal.Click += new System.EventHandler(this.DelSubVal_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsSub,
            this.DelSub});
            this.toolStrip1.Location = new System.Drawing.Point(5, 18);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // InsSub
            // 
            this.InsSub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsSub.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsSub.Name = "InsSub";
            this.InsSub.Size = new System.Drawing.Size(23, 22);
            this.InsSub.Text = "Добавить ДОПпараметр";
            this.InsSub.Click += new System.EventHandler(this.InsSub_Click);
            // 
            // DelSub
            // 
            this.DelSub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelSub.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelSub.Name = "DelSub";
            this.DelSub.Size = new System.Drawing.Size(23, 22);
            this.DelSub.Text = "Удалить текущий";
            this.DelSub.Click += new System.EventHandler(this.DelSub_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.Viddev_Conf);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.Viddev);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.b_SaveDefParameters);
            this.groupBox6.Controls.Add(this.E_link_speed);
            this.groupBox6.Controls.Add(this.E_link_parity);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.E_link_stopbit);
            this.groupBox6.Controls.Add(this.E_NumTry);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.label36);
            this.groupBox6.Controls.Add(this.E_TimeOut);
            this.groupBox6.Controls.Add(this.label37);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(5, 5);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(810, 120);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Значения по умолчанию для стандартных параметров";
            // 
            // Viddev_Conf
            // 
            this.Viddev_Conf.DataSource = this.viddevConfBindingSource;
            this.Viddev_Conf.DisplayMember = "Name";
            this.Viddev_Conf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Viddev_Conf.FormattingEnabled = true;
            this.Viddev_Conf.Location = new System.Drawing.Point(647, 52);
            this.Viddev_Conf.Name = "Viddev_Conf";
            this.Viddev_Conf.Size = new System.Drawing.Size(140, 21);
            this.Viddev_Conf.TabIndex = 39;
            this.Viddev_Conf.ValueMember = "Id";
            this.Viddev_Conf.SelectedValueChanged += new System.EventHandler(this.E_TimeOut_ValueChanged);
            // 
            // viddevConfBindingSource
            // 
            this.viddevConfBindingSource.DataMember = "Vid_dev_Conf";
            this.viddevConfBindingSource.DataSource = this.DS_DescDRV;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(557, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 28);
            this.label2.TabIndex = 40;
            this.label2.Text = "Вид устройства (Конфигуратор)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Viddev
            // 
            this.Viddev.DataSource = this.viddevBindingSource;
            this.Viddev.DisplayMember = "Name";
            this.Viddev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Viddev.FormattingEnabled = true;
            this.Viddev.Location = new System.Drawing.Point(647, 20);
            this.Viddev.Name = "Viddev";
            this.Viddev.Size = new System.Drawing.Size(140, 21);
            this.Viddev.TabIndex = 37;
            this.Viddev.ValueMember = "Id";
            this.Viddev.SelectedValueChanged += new System.EventHandler(this.E_TimeOut_ValueChanged);
            // 
            // viddevBindingSource
            // 
            this.viddevBindingSource.DataMember = "Vid_dev";
            this.viddevBindingSource.DataSource = this.DS_DescDRV;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(553, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 28);
            this.label1.TabIndex = 38;
            this.label1.Text = "Вид устройства (Граффити)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // b_SaveDefParameters
            // 
            this.b_SaveDefParameters.Enabled = false;
            this.b_SaveDefParameters.Location = new System.Drawing.Point(339, 91);
            this.b_SaveDefParameters.Name = "b_SaveDefParameters";
            this.b_SaveDefParameters.Size = new System.Drawing.Size(110, 23);
            this.b_SaveDefParameters.TabIndex = 36;
            this.b_SaveDefParameters.Text = "Сохранить";
            this.b_SaveDefParameters.UseVisualStyleBackColor = true;
            this.b_SaveDefParameters.Click += new System.EventHandler(this.b_SaveDefParameters_Click);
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
            this.E_link_speed.Location = new System.Drawing.Point(331, 19);
            this.E_link_speed.Name = "E_link_speed";
            this.E_link_speed.Size = new System.Drawing.Size(84, 21);
            this.E_link_speed.TabIndex = 9;
            this.E_link_speed.SelectedIndexChanged += new System.EventHandler(this.E_TimeOut_ValueChanged);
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
            this.E_link_parity.Location = new System.Drawing.Point(331, 52);
            this.E_link_parity.Name = "E_link_parity";
            this.E_link_parity.Size = new System.Drawing.Size(84, 21);
            this.E_link_parity.TabIndex = 10;
            this.E_link_parity.SelectedIndexChanged += new System.EventHandler(this.E_TimeOut_ValueChanged);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(27, 49);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(97, 28);
            this.label32.TabIndex = 35;
            this.label32.Text = "Попыток связи с устройством";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // E_link_stopbit
            // 
            this.E_link_stopbit.Location = new System.Drawing.Point(500, 19);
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
            this.E_link_stopbit.Size = new System.Drawing.Size(37, 20);
            this.E_link_stopbit.TabIndex = 11;
            this.E_link_stopbit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.E_link_stopbit.ValueChanged += new System.EventHandler(this.E_TimeOut_ValueChanged);
            // 
            // E_NumTry
            // 
            this.E_NumTry.Location = new System.Drawing.Point(130, 52);
            this.E_NumTry.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.E_NumTry.Name = "E_NumTry";
            this.E_NumTry.Size = new System.Drawing.Size(84, 20);
            this.E_NumTry.TabIndex = 34;
            this.E_NumTry.ValueChanged += new System.EventHandler(this.E_TimeOut_ValueChanged);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(220, 49);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(110, 29);
            this.label35.TabIndex = 12;
            this.label35.Text = "Формат передаваемых байт";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(27, 15);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(97, 28);
            this.label33.TabIndex = 33;
            this.label33.Text = "Тайм-аут при обмене (в мс)";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(425, 16);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(66, 26);
            this.label36.TabIndex = 13;
            this.label36.Text = "Стоповых бит";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // E_TimeOut
            // 
            this.E_TimeOut.Location = new System.Drawing.Point(130, 19);
            this.E_TimeOut.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.E_TimeOut.Name = "E_TimeOut";
            this.E_TimeOut.Size = new System.Drawing.Size(84, 20);
            this.E_TimeOut.TabIndex = 32;
            this.E_TimeOut.ValueChanged += new System.EventHandler(this.E_TimeOut_ValueChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(275, 23);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(55, 13);
            this.label37.TabIndex = 14;
            this.label37.Text = "Скорость";
            // 
            // T_OutParams
            // 
            this.T_OutParams.Controls.Add(this.groupBox5);
            this.T_OutParams.Controls.Add(this.groupBox4);
            this.T_OutParams.Location = new System.Drawing.Point(4, 22);
            this.T_OutParams.Name = "T_OutParams";
            this.T_OutParams.Padding = new System.Windows.Forms.Padding(3);
            this.T_OutParams.Size = new System.Drawing.Size(820, 588);
            this.T_OutParams.TabIndex = 1;
            this.T_OutParams.Text = "Логические устройства";
            this.T_OutParams.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tabControl1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(236, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(581, 582);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Параметры логического устройства";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(575, 563);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.G_LParams);
            this.tabPage1.Controls.Add(this.toolStrip6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(567, 537);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Возвращаемые данные";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // G_LParams
            // 
            this.G_LParams.AllowUserToAddRows = false;
            this.G_LParams.AllowUserToDeleteRows = false;
            this.G_LParams.AutoGenerateColumns = false;
            this.G_LParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_LParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn3,
            this.idLDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn3,
            this.idTypeDataGridViewTextBoxColumn,
            this.lenDataGridViewTextBoxColumn2,
            this.CalcType,
            this.ValType,
            this.EI_Code,
            this.Mult});
            this.G_LParams.DataSource = this.lParamsBindingSource;
            this.G_LParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_LParams.Location = new System.Drawing.Point(3, 28);
            this.G_LParams.Name = "G_LParams";
            this.G_LParams.RowHeadersWidth = 20;
            this.G_LParams.Size = new System.Drawing.Size(561, 506);
            this.G_LParams.TabIndex = 9;
            this.G_LParams.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.G_LParams_CellBeginEdit);
            this.G_LParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.G_LParams_CellEndEdit);
            this.G_LParams.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.G_LParams_DataError);
            // 
            // idDataGridViewTextBoxColumn3
            // 
            this.idDataGridViewTextBoxColumn3.DataPropertyName = "Idx";
            this.idDataGridViewTextBoxColumn3.HeaderText = "Код";
            this.idDataGridViewTextBoxColumn3.Name = "idDataGridViewTextBoxColumn3";
            this.idDataGridViewTextBoxColumn3.Visible = false;
            this.idDataGridViewTextBoxColumn3.Width = 50;
            // 
            // idLDDataGridViewTextBoxColumn
            // 
            this.idLDDataGridViewTextBoxColumn.DataPropertyName = "Id_LD";
            this.idLDDataGridViewTextBoxColumn.HeaderText = "Id_LD";
            this.idLDDataGridViewTextBoxColumn.Name = "idLDDataGridViewTextBoxColumn";
            this.idLDDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn3
            // 
            this.nameDataGridViewTextBoxColumn3.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn3.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn3.Name = "nameDataGridViewTextBoxColumn3";
            this.nameDataGridViewTextBoxColumn3.Width = 150;
            // 
            // idTypeDataGridViewTextBoxColumn
            // 
            this.idTypeDataGridViewTextBoxColumn.DataPropertyName = "Id_Type";
            this.idTypeDataGridViewTextBoxColumn.DataSource = this.paramTypeBindingSource2;
            this.idTypeDataGridViewTextBoxColumn.DisplayMember = "EnName";
            this.idTypeDataGridViewTextBoxColumn.HeaderText = "Тип данных";
            this.idTypeDataGridViewTextBoxColumn.Name = "idTypeDataGridViewTextBoxColumn";
            this.idTypeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idTypeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.idTypeDataGridViewTextBoxColumn.ValueMember = "id_type";
            // 
            // lenDataGridViewTextBoxColumn2
            // 
            this.lenDataGridViewTextBoxColumn2.DataPropertyName = "Len";
            this.lenDataGridViewTextBoxColumn2.HeaderText = "Длина";
            this.lenDataGridViewTextBoxColumn2.Name = "lenDataGridViewTextBoxColumn2";
            this.lenDataGridViewTextBoxColumn2.Width = 70;
            // 
            // CalcType
            // 
            this.CalcType.DataPropertyName = "CalcType";
            this.CalcType.DataSource = this.calcTypeBindingSource;
            this.CalcType.DisplayMember = "Name";
            this.CalcType.HeaderText = "Тип вычисления";
            this.CalcType.Name = "CalcType";
            this.CalcType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CalcType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CalcType.ValueMember = "Id";
            // 
            // calcTypeBindingSource
            // 
            this.calcTypeBindingSource.DataMember = "CalcType";
            this.calcTypeBindingSource.DataSource = this.DS_DescDRV;
            // 
            // ValType
            // 
            this.ValType.DataPropertyName = "ValType";
            this.ValType.DataSource = this.valTypeBindingSource;
            this.ValType.DisplayMember = "Name";
            this.ValType.HeaderText = "Тип значения";
            this.ValType.Name = "ValType";
            this.ValType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ValType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ValType.ValueMember = "Id";
            // 
            // valTypeBindingSource
            // 
            this.valTypeBindingSource.DataMember = "ValType";
            this.valTypeBindingSource.DataSource = this.DS_DescDRV;
            // 
            // EI_Code
            // 
            this.EI_Code.DataPropertyName = "EI_Code";
            this.EI_Code.DataSource = this.eIBindingSource;
            this.EI_Code.DisplayMember = "Name";
            this.EI_Code.HeaderText = "Ед.Изм.";
            this.EI_Code.Name = "EI_Code";
            this.EI_Code.ValueMember = "Id";
            // 
            // eIBindingSource
            // 
            this.eIBindingSource.DataMember = "EI";
            this.eIBindingSource.DataSource = this.DS_DescDRV;
            // 
            // Mult
            // 
            this.Mult.DataPropertyName = "Mult";
            this.Mult.HeaderText = "Множитель";
            this.Mult.Name = "Mult";
            this.Mult.ToolTipText = "Множитель, на который нужно умножить значение, что бы получить указанную единицу измерения";
            // 
            // lParamsBindingSource
            // 
            this.lParamsBindingSource.DataMember = "LParams";
            this.lParamsBindingSource.DataSource = this.BS_DSDescDRV;
            // 
            // toolStrip6
            // 
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsLogParams,
            this.DelLogParams,
            this.toolStripDropDownButton3,
            this.b_ParUp,
            this.b_ParDown});
            this.toolStrip6.Location = new System.Drawing.Point(3, 3);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(561, 25);
            this.toolStrip6.TabIndex = 8;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // InsLogParams
            // 
            this.InsLogParams.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsLogParams.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsLogParams.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsLogParams.Name = "InsLogParams";
            this.InsLogParams.Size = new System.Drawing.Size(23, 22);
            this.InsLogParams.Text = "Добавить параметр";
            this.InsLogParams.Click += new System.EventHandler(this.InsLogParams_Click);
            // 
            // DelLogParams
            // 
            this.DelLogParams.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelLogParams.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelLogParams.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelLogParams.Name = "DelLogParams";
            this.DelLogParams.Size = new System.Drawing.Size(23, 22);
            this.DelLogParams.Text = "Удалить параметр";
            this.DelLogParams.Click += new System.EventHandler(this.DelLogParams_Click);
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.b_CopyAllLogParams,
            this.b_CopySelectedLogParams});
            this.toolStripDropDownButton3.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.table_relationship;
            this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton3.Text = "Копировать";
            // 
            // b_CopyAllLogParams
            // 
            this.b_CopyAllLogParams.Name = "b_CopyAllLogParams";
            this.b_CopyAllLogParams.Size = new System.Drawing.Size(198, 22);
            this.b_CopyAllLogParams.Text = "Все параметры";
            this.b_CopyAllLogParams.Click += new System.EventHandler(this.b_CopyAllLogParams_Click);
            // 
            // b_CopySelectedLogParams
            // 
            this.b_CopySelectedLogParams.Name = "b_CopySelectedLogParams";
            this.b_CopySelectedLogParams.Size = new System.Drawing.Size(198, 22);
            this.b_CopySelectedLogParams.Text = "Выделенные (текущую)";
            this.b_CopySelectedLogParams.Click += new System.EventHandler(this.b_CopySelectedLogParams_Click);
            // 
            // b_ParUp
            // 
            this.b_ParUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.b_ParUp.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.arrow_up;
            this.b_ParUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.b_ParUp.Name = "b_ParUp";
            this.b_ParUp.Size = new System.Drawing.Size(23, 22);
            this.b_ParUp.Text = "Переместить выше";
            this.b_ParUp.Click += new System.EventHandler(this.b_ParUp_Click);
            // 
            // b_ParDown
            // 
            this.b_ParDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.b_ParDown.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.arrow_down;
            this.b_ParDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.b_ParDown.Name = "b_ParDown";
            this.b_ParDown.Size = new System.Drawing.Size(23, 22);
            this.b_ParDown.Text = "Переместить ниже";
            this.b_ParDown.Click += new System.EventHandler(this.b_ParDown_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.P_DopParams);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(567, 537);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Специфические параметры";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // P_DopParams
            // 
            this.P_DopParams.Controls.Add(this.G_SpecParams);
            this.P_DopParams.Controls.Add(this.toolStrip7);
            this.P_DopParams.Controls.Add(this.gb_SpecSub);
            this.P_DopParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_DopParams.Location = new System.Drawing.Point(3, 3);
            this.P_DopParams.Name = "P_DopParams";
            this.P_DopParams.Size = new System.Drawing.Size(561, 531);
            this.P_DopParams.TabIndex = 0;
            // 
            // G_SpecParams
            // 
            this.G_SpecParams.AllowUserToAddRows = false;
            this.G_SpecParams.AllowUserToDeleteRows = false;
            this.G_SpecParams.AutoGenerateColumns = false;
            this.G_SpecParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_SpecParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn5,
            this.nameDataGridViewTextBoxColumn5,
            this.typeParDataGridViewTextBoxColumn2,
            this.offsetDataGridViewTextBoxColumn2,
            this.lenDataGridViewTextBoxColumn3,
            this.idLDDataGridViewTextBoxColumn1});
            this.G_SpecParams.DataSource = this.dopParamsBindingSource;
            this.G_SpecParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_SpecParams.Location = new System.Drawing.Point(0, 25);
            this.G_SpecParams.Name = "G_SpecParams";
            this.G_SpecParams.RowHeadersWidth = 15;
            this.G_SpecParams.Size = new System.Drawing.Size(561, 306);
            this.G_SpecParams.TabIndex = 10;
            this.G_SpecParams.SelectionChanged += new System.EventHandler(this.G_SpecParams_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn5
            // 
            this.idDataGridViewTextBoxColumn5.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn5.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn5.Name = "idDataGridViewTextBoxColumn5";
            this.idDataGridViewTextBoxColumn5.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn5
            // 
            this.nameDataGridViewTextBoxColumn5.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn5.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn5.Name = "nameDataGridViewTextBoxColumn5";
            this.nameDataGridViewTextBoxColumn5.Width = 180;
            // 
            // typeParDataGridViewTextBoxColumn2
            // 
            this.typeParDataGridViewTextBoxColumn2.DataPropertyName = "TypePar";
            this.typeParDataGridViewTextBoxColumn2.DataSource = this.paramTypeBindingSource2;
            this.typeParDataGridViewTextBoxColumn2.DisplayMember = "EnName";
            this.typeParDataGridViewTextBoxColumn2.HeaderText = "Тип";
            this.typeParDataGridViewTextBoxColumn2.Name = "typeParDataGridViewTextBoxColumn2";
            this.typeParDataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.typeParDataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.typeParDataGridViewTextBoxColumn2.ValueMember = "id_type";
            this.typeParDataGridViewTextBoxColumn2.Width = 70;
            // 
            // offsetDataGridViewTextBoxColumn2
            // 
            this.offsetDataGridViewTextBoxColumn2.DataPropertyName = "Offset";
            this.offsetDataGridViewTextBoxColumn2.HeaderText = "Смещение";
            this.offsetDataGridViewTextBoxColumn2.Name = "offsetDataGridViewTextBoxColumn2";
            this.offsetDataGridViewTextBoxColumn2.Width = 70;
            // 
            // lenDataGridViewTextBoxColumn3
            // 
            this.lenDataGridViewTextBoxColumn3.DataPropertyName = "Len";
            this.lenDataGridViewTextBoxColumn3.HeaderText = "Длина";
            this.lenDataGridViewTextBoxColumn3.Name = "lenDataGridViewTextBoxColumn3";
            this.lenDataGridViewTextBoxColumn3.Width = 70;
            // 
            // idLDDataGridViewTextBoxColumn1
            // 
            this.idLDDataGridViewTextBoxColumn1.DataPropertyName = "Id_LD";
            this.idLDDataGridViewTextBoxColumn1.HeaderText = "Id_LD";
            this.idLDDataGridViewTextBoxColumn1.Name = "idLDDataGridViewTextBoxColumn1";
            this.idLDDataGridViewTextBoxColumn1.Visible = false;
            // 
            // dopParamsBindingSource
            // 
            this.dopParamsBindingSource.DataMember = "DopParams";
            this.dopParamsBindingSource.DataSource = this.BS_DSDescDRV;
            // 
            // toolStrip7
            // 
            this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsSpec,
            this.DelSpec});
            this.toolStrip7.Location = new System.Drawing.Point(0, 0);
            this.toolStrip7.Name = "toolStrip7";
            this.toolStrip7.Size = new System.Drawing.Size(561, 25);
            this.toolStrip7.TabIndex = 9;
            this.toolStrip7.Text = "Добавить параметр";
            // 
            // InsSpec
            // 
            this.InsSpec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsSpec.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsSpec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsSpec.Name = "InsSpec";
            this.InsSpec.Size = new System.Drawing.Size(23, 22);
            this.InsSpec.Text = "Добавить параметр";
            this.InsSpec.Click += new System.EventHandler(this.InsSpec_Click);
            // 
            // DelSpec
            // 
            this.DelSpec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelSpec.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelSpec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelSpec.Name = "DelSpec";
            this.DelSpec.Size = new System.Drawing.Size(23, 22);
            this.DelSpec.Text = "Удалить текущий параметр";
            this.DelSpec.Click += new System.EventHandler(this.DelSpec_Click);
            // 
            // gb_SpecSub
            // 
            this.gb_SpecSub.Controls.Add(this.G_SpecSub);
            this.gb_SpecSub.Controls.Add(this.toolStrip8);
            this.gb_SpecSub.Controls.Add(this.groupBox7);
            this.gb_SpecSub.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_SpecSub.Location = new System.Drawing.Point(0, 331);
            this.gb_SpecSub.Name = "gb_SpecSub";
            this.gb_SpecSub.Size = new System.Drawing.Size(561, 200);
            this.gb_SpecSub.TabIndex = 0;
            this.gb_SpecSub.TabStop = false;
            this.gb_SpecSub.Text = "Детализация битовых параметров";
            this.gb_SpecSub.Visible = false;
            // 
            // G_SpecSub
            // 
            this.G_SpecSub.AllowUserToAddRows = false;
            this.G_SpecSub.AllowUserToDeleteRows = false;
            this.G_SpecSub.AutoGenerateColumns = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.G_SpecSub.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.G_SpecSub.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_SpecSub.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn6,
            this.idPDataGridViewTextBoxColumn1,
            this.nameDataGridViewTextBoxColumn6,
            this.valCountDataGridViewTextBoxColumn1,
            this.bitBDataGridViewTextBoxColumn1,
            this.bitEDataGridViewTextBoxColumn1,
            this.strvalDataGridViewTextBoxColumn1});
            this.G_SpecSub.DataSource = this.dopSubParamsBindingSource;
            this.G_SpecSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_SpecSub.Location = new System.Drawing.Point(3, 41);
            this.G_SpecSub.Name = "G_SpecSub";
            this.G_SpecSub.RowHeadersWidth = 5;
            this.G_SpecSub.Size = new System.Drawing.Size(424, 156);
            this.G_SpecSub.TabIndex = 10;
            this.G_SpecSub.SelectionChanged += new System.EventHandler(this.G_SpecSub_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn6
            // 
            this.idDataGridViewTextBoxColumn6.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn6.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn6.Name = "idDataGridViewTextBoxColumn6";
            this.idDataGridViewTextBoxColumn6.Visible = false;
            // 
            // idPDataGridViewTextBoxColumn1
            // 
            this.idPDataGridViewTextBoxColumn1.DataPropertyName = "Id_P";
            this.idPDataGridViewTextBoxColumn1.HeaderText = "Id_P";
            this.idPDataGridViewTextBoxColumn1.Name = "idPDataGridViewTextBoxColumn1";
            this.idPDataGridViewTextBoxColumn1.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn6
            // 
            this.nameDataGridViewTextBoxColumn6.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn6.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn6.Name = "nameDataGridViewTextBoxColumn6";
            // 
            // valCountDataGridViewTextBoxColumn1
            // 
            this.valCountDataGridViewTextBoxColumn1.DataPropertyName = "ValCount";
            this.valCountDataGridViewTextBoxColumn1.HeaderText = "Количество значений";
            this.valCountDataGridViewTextBoxColumn1.Name = "valCountDataGridViewTextBoxColumn1";
            this.valCountDataGridViewTextBoxColumn1.Width = 70;
            // 
            // bitBDataGridViewTextBoxColumn1
            // 
            this.bitBDataGridViewTextBoxColumn1.DataPropertyName = "Bit_B";
            this.bitBDataGridViewTextBoxColumn1.HeaderText = "Начальный бит";
            this.bitBDataGridViewTextBoxColumn1.Name = "bitBDataGridViewTextBoxColumn1";
            this.bitBDataGridViewTextBoxColumn1.Width = 70;
            // 
            // bitEDataGridViewTextBoxColumn1
            // 
            this.bitEDataGridViewTextBoxColumn1.DataPropertyName = "Bit_E";
            this.bitEDataGridViewTextBoxColumn1.HeaderText = "Конечный бит";
            this.bitEDataGridViewTextBoxColumn1.Name = "bitEDataGridViewTextBoxColumn1";
            this.bitEDataGridViewTextBoxColumn1.Width = 70;
            // 
            // strvalDataGridViewTextBoxColumn1
            // 
            this.strvalDataGridViewTextBoxColumn1.DataPropertyName = "Str_val";
            this.strvalDataGridViewTextBoxColumn1.HeaderText = "Str_val";
            this.strvalDataGridViewTextBoxColumn1.Name = "strvalDataGridViewTextBoxColumn1";
            this.strvalDataGridViewTextBoxColumn1.Visible = false;
            // 
            // dopSubParamsBindingSource
            // 
            this.dopSubParamsBindingSource.DataMember = "DopSubParams";
            this.dopSubParamsBindingSource.DataSource = this.BS_DSDescDRV;
            // 
            // toolStrip8
            // 
            this.toolStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsSpecSub,
            this.DelSpecSub});
            this.toolStrip8.Location = new System.Drawing.Point(3, 16);
            this.toolStrip8.Name = "toolStrip8";
            this.toolStrip8.Size = new System.Drawing.Size(424, 25);
            this.toolStrip8.TabIndex = 9;
            this.toolStrip8.Text = "toolStrip8";
            // 
            // InsSpecSub
            // 
            this.InsSpecSub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsSpecSub.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsSpecSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsSpecSub.Name = "InsSpecSub";
            this.InsSpecSub.Size = new System.Drawing.Size(23, 22);
            this.InsSpecSub.Text = "Добавить параметр";
            this.InsSpecSub.Click += new System.EventHandler(this.InsSpecSub_Click);
            // 
            // DelSpecSub
            // 
            this.DelSpecSub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelSpecSub.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelSpecSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelSpecSub.Name = "DelSpecSub";
            this.DelSpecSub.Size = new System.Drawing.Size(23, 22);
            this.DelSpecSub.Text = "Удалить текущий параметр";
            this.DelSpecSub.Click += new System.EventHandler(this.DelSpecSub_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.G_SpecVal);
            this.groupBox7.Controls.Add(this.toolStrip9);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox7.Location = new System.Drawing.Point(427, 16);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(131, 181);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Список значений";
            // 
            // G_SpecVal
            // 
            this.G_SpecVal.AllowUserToAddRows = false;
            this.G_SpecVal.AllowUserToDeleteRows = false;
            this.G_SpecVal.AutoGenerateColumns = false;
            this.G_SpecVal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_SpecVal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn7,
            this.idSPDataGridViewTextBoxColumn1,
            this.sValueDataGridViewTextBoxColumn1});
            this.G_SpecVal.DataSource = this.dopSubValueBindingSource;
            this.G_SpecVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_SpecVal.Location = new System.Drawing.Point(3, 41);
            this.G_SpecVal.Name = "G_SpecVal";
            this.G_SpecVal.RowHeadersWidth = 5;
            this.G_SpecVal.Size = new System.Drawing.Size(125, 137);
            this.G_SpecVal.TabIndex = 10;
            // 
            // idDataGridViewTextBoxColumn7
            // 
            this.idDataGridViewTextBoxColumn7.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn7.HeaderText = "Код";
            this.idDataGridViewTextBoxColumn7.Name = "idDataGridViewTextBoxColumn7";
            this.idDataGridViewTextBoxColumn7.Visible = false;
            this.idDataGridViewTextBoxColumn7.Width = 50;
            // 
            // idSPDataGridViewTextBoxColumn1
            // 
            this.idSPDataGridViewTextBoxColumn1.DataPropertyName = "Id_SP";
            this.idSPDataGridViewTextBoxColumn1.HeaderText = "Id_SP";
            this.idSPDataGridViewTextBoxColumn1.Name = "idSPDataGridViewTextBoxColumn1";
            this.idSPDataGridViewTextBoxColumn1.Visible = false;
            // 
            // sValueDataGridViewTextBoxColumn1
            // 
            this.sValueDataGridViewTextBoxColumn1.DataPropertyName = "SValue";
            this.sValueDataGridViewTextBoxColumn1.HeaderText = "Значение (описание)";
            this.sValueDataGridViewTextBoxColumn1.Name = "sValueDataGridViewTextBoxColumn1";
            // 
            // dopSubValueBindingSource
            // 
            this.dopSubValueBindingSource.DataMember = "DopSubValue";
            this.dopSubValueBindingSource.DataSource = this.BS_DSDescDRV;
            // 
            // toolStrip9
            // 
            this.toolStrip9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsSpecVal,
            this.DelSpecVal});
            this.toolStrip9.Location = new System.Drawing.Point(3, 16);
            this.toolStrip9.Name = "toolStrip9";
            this.toolStrip9.Size = new System.Drawing.Size(125, 25);
            this.toolStrip9.TabIndex = 9;
            this.toolStrip9.Text = "toolStrip9";
            // 
            // InsSpecVal
            // 
            this.InsSpecVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsSpecVal.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsSpecVal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsSpecVal.Name = "InsSpecVal";
            this.InsSpecVal.Size = new System.Drawing.Size(23, 22);
            this.InsSpecVal.Text = "Добавить значение";
            this.InsSpecVal.Click += new System.EventHandler(this.InsSpecVal_Click);
            // 
            // DelSpecVal
            // 
            this.DelSpecVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelSpecVal.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelSpecVal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelSpecVal.Name = "DelSpecVal";
            this.DelSpecVal.Size = new System.Drawing.Size(23, 22);
            this.DelSpecVal.Text = "Удалить текущее значение";
            this.DelSpecVal.Click += new System.EventHandler(this.DelSpecVal_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.G_LogDev);
            this.groupBox4.Controls.Add(this.toolStrip5);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(233, 582);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Логические устройства";
            // 
            // G_LogDev
            // 
            this.G_LogDev.AllowUserToAddRows = false;
            this.G_LogDev.AllowUserToDeleteRows = false;
            this.G_LogDev.AutoGenerateColumns = false;
            this.G_LogDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_LogDev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn4,
            this.idDevDataGridViewTextBoxColumn,
            this.codDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn4,
            this.rcxTypeBDDataGridViewTextBoxColumn,
            this.rcxIdxBDDataGridViewTextBoxColumn,
            this.rcxIdxDevDataGridViewTextBoxColumn});
            this.G_LogDev.DataSource = this.lDevicesBindingSource;
            this.G_LogDev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_LogDev.Location = new System.Drawing.Point(3, 41);
            this.G_LogDev.Name = "G_LogDev";
            this.G_LogDev.RowHeadersWidth = 20;
            this.G_LogDev.Size = new System.Drawing.Size(227, 538);
            this.G_LogDev.TabIndex = 9;
            this.G_LogDev.SelectionChanged += new System.EventHandler(this.G_LogDev_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn4
            // 
            this.idDataGridViewTextBoxColumn4.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn4.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn4.Name = "idDataGridViewTextBoxColumn4";
            this.idDataGridViewTextBoxColumn4.ReadOnly = true;
            this.idDataGridViewTextBoxColumn4.Visible = false;
            // 
            // idDevDataGridViewTextBoxColumn
            // 
            this.idDevDataGridViewTextBoxColumn.DataPropertyName = "Id_Dev";
            this.idDevDataGridViewTextBoxColumn.HeaderText = "Id_Dev";
            this.idDevDataGridViewTextBoxColumn.Name = "idDevDataGridViewTextBoxColumn";
            this.idDevDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDevDataGridViewTextBoxColumn.Visible = false;
            // 
            // codDataGridViewTextBoxColumn
            // 
            this.codDataGridViewTextBoxColumn.DataPropertyName = "Cod";
            this.codDataGridViewTextBoxColumn.HeaderText = "Код";
            this.codDataGridViewTextBoxColumn.Name = "codDataGridViewTextBoxColumn";
            this.codDataGridViewTextBoxColumn.ReadOnly = true;
            this.codDataGridViewTextBoxColumn.Width = 50;
            // 
            // nameDataGridViewTextBoxColumn4
            // 
            this.nameDataGridViewTextBoxColumn4.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn4.HeaderText = "Наменование";
            this.nameDataGridViewTextBoxColumn4.Name = "nameDataGridViewTextBoxColumn4";
            this.nameDataGridViewTextBoxColumn4.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn4.Width = 150;
            // 
            // rcxTypeBDDataGridViewTextBoxColumn
            // 
            this.rcxTypeBDDataGridViewTextBoxColumn.DataPropertyName = "Rcx_TypeBD";
            this.rcxTypeBDDataGridViewTextBoxColumn.HeaderText = "Rcx_TypeBD";
            this.rcxTypeBDDataGridViewTextBoxColumn.Name = "rcxTypeBDDataGridViewTextBoxColumn";
            this.rcxTypeBDDataGridViewTextBoxColumn.ReadOnly = true;
            this.rcxTypeBDDataGridViewTextBoxColumn.Visible = false;
            // 
            // rcxIdxBDDataGridViewTextBoxColumn
            // 
            this.rcxIdxBDDataGridViewTextBoxColumn.DataPropertyName = "Rcx_IdxBD";
            this.rcxIdxBDDataGridViewTextBoxColumn.HeaderText = "Rcx_IdxBD";
            this.rcxIdxBDDataGridViewTextBoxColumn.Name = "rcxIdxBDDataGridViewTextBoxColumn";
            this.rcxIdxBDDataGridViewTextBoxColumn.ReadOnly = true;
            this.rcxIdxBDDataGridViewTextBoxColumn.Visible = false;
            // 
            // rcxIdxDevDataGridViewTextBoxColumn
            // 
            this.rcxIdxDevDataGridViewTextBoxColumn.DataPropertyName = "Rcx_IdxDev";
            this.rcxIdxDevDataGridViewTextBoxColumn.HeaderText = "Rcx_IdxDev";
            this.rcxIdxDevDataGridViewTextBoxColumn.Name = "rcxIdxDevDataGridViewTextBoxColumn";
            this.rcxIdxDevDataGridViewTextBoxColumn.ReadOnly = true;
            this.rcxIdxDevDataGridViewTextBoxColumn.Visible = false;
            // 
            // lDevicesBindingSource
            // 
            this.lDevicesBindingSource.DataMember = "LDevices";
            this.lDevicesBindingSource.DataSource = this.BS_DSDescDRV;
            // 
            // toolStrip5
            // 
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsLogDev,
            this.DelLogDev,
            this.toolStripDropDownButton2});
            this.toolStrip5.Location = new System.Drawing.Point(3, 16);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(227, 25);
            this.toolStrip5.TabIndex = 8;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // InsLogDev
            // 
            this.InsLogDev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsLogDev.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsLogDev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsLogDev.Name = "InsLogDev";
            this.InsLogDev.Size = new System.Drawing.Size(23, 22);
            this.InsLogDev.Text = "Добавить логическое устройство";
            this.InsLogDev.Click += new System.EventHandler(this.InsLogDev_Click);
            // 
            // DelLogDev
            // 
            this.DelLogDev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelLogDev.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelLogDev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelLogDev.Name = "DelLogDev";
            this.DelLogDev.Size = new System.Drawing.Size(23, 22);
            this.DelLogDev.Text = "Удалить текущее логическое устройство";
            this.DelLogDev.Click += new System.EventHandler(this.DelLogDev_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.b_CopyLogDev_In,
            this.b_CopyLogDev_Out});
            this.toolStripDropDownButton2.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.table_relationship;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton2.Text = "Копировать";
            // 
            // b_CopyLogDev_In
            // 
            this.b_CopyLogDev_In.Name = "b_CopyLogDev_In";
            this.b_CopyLogDev_In.Size = new System.Drawing.Size(276, 22);
            this.b_CopyLogDev_In.Text = "Копировать в текущее физ.устройство";
            this.b_CopyLogDev_In.Click += new System.EventHandler(this.b_CopyLogDev_In_Click);
            // 
            // b_CopyLogDev_Out
            // 
            this.b_CopyLogDev_Out.Name = "b_CopyLogDev_Out";
            this.b_CopyLogDev_Out.Size = new System.Drawing.Size(276, 22);
            this.b_CopyLogDev_Out.Text = "Копировать в другое физ.устройство";
            this.b_CopyLogDev_Out.Click += new System.EventHandler(this.b_CopyLogDev_Out_Click);
            // 
            // subParamsBindingSource
            // 
            this.subParamsBindingSource.DataMember = "SubParams";
            this.subParamsBindingSource.DataSource = this.BS_DSDescDRV;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.G_Dev);
            this.groupBox2.Controls.Add(this.toolStrip3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Location = new System.Drawing.Point(0, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(295, 614);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Физические устройства";
            // 
            // G_Dev
            // 
            this.G_Dev.AllowUserToAddRows = false;
            this.G_Dev.AllowUserToDeleteRows = false;
            this.G_Dev.AutoGenerateColumns = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.G_Dev.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.G_Dev.ColumnHeadersHeight = 25;
            this.G_Dev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn1,
            this.nameDataGridViewTextBoxColumn2});
            this.G_Dev.ContextMenuStrip = this.contextMenuStrip1;
            this.G_Dev.DataMember = "Devices";
            this.G_Dev.DataSource = this.BS_DSDescDRV;
            this.G_Dev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_Dev.Location = new System.Drawing.Point(5, 43);
            this.G_Dev.Name = "G_Dev";
            this.G_Dev.RowHeadersWidth = 20;
            this.G_Dev.Size = new System.Drawing.Size(285, 566);
            this.G_Dev.TabIndex = 7;
            this.G_Dev.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.G_Dev_CellEnter);
            this.G_Dev.SelectionChanged += new System.EventHandler(this.G_Dev_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn1
            // 
            this.idDataGridViewTextBoxColumn1.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn1.HeaderText = "Код";
            this.idDataGridViewTextBoxColumn1.Name = "idDataGridViewTextBoxColumn1";
            this.idDataGridViewTextBoxColumn1.Width = 50;
            // 
            // nameDataGridViewTextBoxColumn2
            // 
            this.nameDataGridViewTextBoxColumn2.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn2.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn2.Name = "nameDataGridViewTextBoxColumn2";
            this.nameDataGridViewTextBoxColumn2.Width = 200;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_copyFDev});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(239, 26);
            // 
            // m_copyFDev
            // 
            this.m_copyFDev.Name = "m_copyFDev";
            this.m_copyFDev.Size = new System.Drawing.Size(238, 22);
            this.m_copyFDev.Text = "Копировать в новое устройство";
            this.m_copyFDev.Click += new System.EventHandler(this.m_copyPhisDev_Click);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsDev,
            this.DelDev,
            this.m_copyPhisDev});
            this.toolStrip3.Location = new System.Drawing.Point(5, 18);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(285, 25);
            this.toolStrip3.TabIndex = 8;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // InsDev
            // 
            this.InsDev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsDev.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsDev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsDev.Name = "InsDev";
            this.InsDev.Size = new System.Drawing.Size(23, 22);
            this.InsDev.Text = "Добавить устройство";
            this.InsDev.Click += new System.EventHandler(this.InsDev_Click);
            // 
            // DelDev
            // 
            this.DelDev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelDev.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelDev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelDev.Name = "DelDev";
            this.DelDev.Size = new System.Drawing.Size(23, 22);
            this.DelDev.Text = "Удалить текущее устройство";
            this.DelDev.Click += new System.EventHandler(this.DelDev_Click);
            // 
            // m_copyPhisDev
            // 
            this.m_copyPhisDev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_copyPhisDev.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.table_relationship;
            this.m_copyPhisDev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_copyPhisDev.Name = "m_copyPhisDev";
            this.m_copyPhisDev.Size = new System.Drawing.Size(23, 22);
            this.m_copyPhisDev.Text = "Копировать физическое устройство";
            this.m_copyPhisDev.Click += new System.EventHandler(this.m_copyPhisDev_Click);
            // 
            // F_DescDrv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1123, 638);
            this.Controls.Add(this.TCParams);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "F_DescDrv";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Описание структуры устройств для регистратора MUR 1001.2RCS     -->";
            this.Load += new System.EventHandler(this.F_DescDrv_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_Params)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramTypeBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DS_DescDRV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attrTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BS_DSDescDRV)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.TCParams.ResumeLayout(false);
            this.T_InParams.ResumeLayout(false);
            this.GB_Sub.ResumeLayout(false);
            this.GB_Sub.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.G_SubParams)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_SubVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subValueBindingSource)).EndInit();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viddevConfBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viddevBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_link_stopbit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_NumTry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_TimeOut)).EndInit();
            this.T_OutParams.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_LParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eIBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lParamsBindingSource)).EndInit();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.P_DopParams.ResumeLayout(false);
            this.P_DopParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_SpecParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dopParamsBindingSource)).EndInit();
            this.toolStrip7.ResumeLayout(false);
            this.toolStrip7.PerformLayout();
            this.gb_SpecSub.ResumeLayout(false);
            this.gb_SpecSub.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_SpecSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dopSubParamsBindingSource)).EndInit();
            this.toolStrip8.ResumeLayout(false);
            this.toolStrip8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_SpecVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dopSubValueBindingSource)).EndInit();
            this.toolStrip9.ResumeLayout(false);
            this.toolStrip9.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_LogDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lDevicesBindingSource)).EndInit();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subParamsBindingSource)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_Dev)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_Open;
        private System.Windows.Forms.ToolStripMenuItem m_CreateNew;
        private System.Windows.Forms.ToolStripMenuItem m_Save;
        private System.Windows.Forms.ToolStripMenuItem m_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem m_Close;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.DataGridView G_Params;
        private System.Windows.Forms.DataGridViewComboBoxColumn typeParDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn offsetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lenDataGridViewTextBoxColumn;
        public DS_Devices DS_DescDRV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nppDataGridViewTextBoxColumn;
        private System.Windows.Forms.TabControl TCParams;
        private System.Windows.Forms.TabPage T_InParams;
        private System.Windows.Forms.GroupBox GB_Sub;
        private System.Windows.Forms.DataGridView G_SubParams;
        private System.Windows.Forms.BindingSource subParamsBindingSource;
        private System.Windows.Forms.TabPage T_OutParams;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton InsSub;
        private System.Windows.Forms.ToolStripButton DelSub;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton InsPar;
        private System.Windows.Forms.ToolStripButton DelPar;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton DelDev;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView G_SubVal;
        private System.Windows.Forms.BindingSource subValueBindingSource;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton InsSubVal;
        private System.Windows.Forms.ToolStripButton DelSubVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn valCountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bitBDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bitEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strvalDataGridViewTextBoxColumn;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton InsLogDev;
        private System.Windows.Forms.ToolStripButton DelLogDev;
        private System.Windows.Forms.DataGridView G_LParams;
        private System.Windows.Forms.BindingSource lParamsBindingSource;
        private System.Windows.Forms.BindingSource lDevicesBindingSource;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel P_DopParams;
        private System.Windows.Forms.DataGridView G_SpecParams;
        private System.Windows.Forms.BindingSource dopParamsBindingSource;
        private System.Windows.Forms.ToolStrip toolStrip7;
        private System.Windows.Forms.ToolStripButton InsSpec;
        private System.Windows.Forms.ToolStripButton DelSpec;
        private System.Windows.Forms.GroupBox gb_SpecSub;
        private System.Windows.Forms.DataGridView G_SpecSub;
        private System.Windows.Forms.BindingSource dopSubParamsBindingSource;
        private System.Windows.Forms.ToolStrip toolStrip8;
        private System.Windows.Forms.ToolStripButton InsSpecSub;
        private System.Windows.Forms.ToolStripButton DelSpecSub;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.DataGridView G_SpecVal;
        private System.Windows.Forms.BindingSource dopSubValueBindingSource;
        private System.Windows.Forms.ToolStrip toolStrip9;
        private System.Windows.Forms.ToolStripButton InsSpecVal;
        private System.Windows.Forms.ToolStripButton DelSpecVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn valCountDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bitBDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bitEDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn strvalDataGridViewTextBoxColumn1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m_copyFDev;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem b_CopyLogDev_In;
        private System.Windows.Forms.ToolStripMenuItem b_CopyLogDev_Out;
        private System.Windows.Forms.BindingSource calcTypeBindingSource;
        private System.Windows.Forms.BindingSource valTypeBindingSource;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem m_ImportRCX;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        public System.Windows.Forms.ToolStripButton InsDev;
        public System.Windows.Forms.ToolStripButton m_copyPhisDev;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button b_SaveDefParameters;
        private System.Windows.Forms.ComboBox E_link_speed;
        private System.Windows.Forms.ComboBox E_link_parity;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown E_link_stopbit;
        private System.Windows.Forms.NumericUpDown E_NumTry;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown E_TimeOut;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.BindingSource eIBindingSource;
        private System.Windows.Forms.BindingSource paramTypeBindingSource2;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewComboBoxColumn typeParDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn offsetDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn lenDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn idLDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.BindingSource viddevBindingSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem b_Run;
        private System.Windows.Forms.ToolStripMenuItem m_SaveCurrentFile;
        private System.Windows.Forms.ToolStripButton InsLogParams;
        private System.Windows.Forms.ToolStripButton DelLogParams;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem b_CopyAllLogParams;
        private System.Windows.Forms.ToolStripMenuItem b_CopySelectedLogParams;
        private System.Windows.Forms.ToolStripButton b_ParUp;
        private System.Windows.Forms.ToolStripButton b_ParDown;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn idLDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn idTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lenDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn CalcType;
        private System.Windows.Forms.DataGridViewComboBoxColumn ValType;
        private System.Windows.Forms.DataGridViewComboBoxColumn EI_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mult;
        private System.Windows.Forms.DataGridView G_LogDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDevDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn rcxTypeBDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rcxIdxBDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rcxIdxDevDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn idSPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn idSPDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sValueDataGridViewTextBoxColumn1;
        private System.Windows.Forms.ToolStripMenuItem m_Sprav;
        public System.Windows.Forms.BindingSource BS_DSDescDRV;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn TypePar;
        private System.Windows.Forms.DataGridViewTextBoxColumn offsetDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn lenDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn InName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Obj_Vol;
        private System.Windows.Forms.DataGridViewComboBoxColumn AttrType;
        private System.Windows.Forms.BindingSource attrTypeBindingSource;
        private System.Windows.Forms.ComboBox Viddev;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.ComboBox Viddev_Conf;
        private System.Windows.Forms.BindingSource viddevConfBindingSource;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DataGridView G_Dev;
    }
}
