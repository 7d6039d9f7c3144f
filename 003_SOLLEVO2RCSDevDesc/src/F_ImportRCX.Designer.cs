using SOLLEVO._2RCS_Cfg;
namespace SOLLEVO._2RCS_DevDesc
{
    partial class F_ImportRCX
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ch_DOS = new System.Windows.Forms.CheckBox();
            this.b_OpenFile = new System.Windows.Forms.Button();
            this.t_BASfile = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.G_Bas = new System.Windows.Forms.DataGridView();
            this.InGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTRRecDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idxBDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.offsetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeParDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bASFileBindingSource = new System.Windows.Forms.BindingSource();
            this.dS_Devices = new DS_Devices();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.G_Groups = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rCXGroupBindingSource = new System.Windows.Forms.BindingSource();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.InsGroup = new System.Windows.Forms.ToolStripButton();
            this.DelGroup = new System.Windows.Forms.ToolStripButton();
            this.c_RunByBas = new System.Windows.Forms.CheckBox();
            this.c_RunByGroup = new System.Windows.Forms.CheckBox();
            this.b_Run = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.gb_TypeCreate = new System.Windows.Forms.GroupBox();
            this.rb_Add = new System.Windows.Forms.RadioButton();
            this.rb_Replace = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_Bas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bASFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Devices)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_Groups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rCXGroupBindingSource)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gb_TypeCreate.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ch_DOS);
            this.groupBox1.Controls.Add(this.b_OpenFile);
            this.groupBox1.Controls.Add(this.t_BASfile);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(859, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Исходный файл";
            // 
            // ch_DOS
            // 
            this.ch_DOS.AutoSize = true;
            this.ch_DOS.Location = new System.Drawing.Point(569, 28);
            this.ch_DOS.Name = "ch_DOS";
            this.ch_DOS.Size = new System.Drawing.Size(107, 17);
            this.ch_DOS.TabIndex = 2;
            this.ch_DOS.Text = "ДОС кодировка";
            this.ch_DOS.UseVisualStyleBackColor = true;
            // 
            // b_OpenFile
            // 
            this.b_OpenFile.Location = new System.Drawing.Point(514, 26);
            this.b_OpenFile.Name = "b_OpenFile";
            this.b_OpenFile.Size = new System.Drawing.Size(32, 23);
            this.b_OpenFile.TabIndex = 1;
            this.b_OpenFile.Text = "...";
            this.b_OpenFile.UseVisualStyleBackColor = true;
            this.b_OpenFile.Click += new System.EventHandler(this.b_OpenFile_Click);
            // 
            // t_BASfile
            // 
            this.t_BASfile.Location = new System.Drawing.Point(46, 28);
            this.t_BASfile.Name = "t_BASfile";
            this.t_BASfile.Size = new System.Drawing.Size(468, 20);
            this.t_BASfile.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 66);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(859, 353);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Параметры импорта";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.G_Bas);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(203, 16);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(653, 334);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Параметры в группе";
            // 
            // G_Bas
            // 
            this.G_Bas.AllowUserToAddRows = false;
            this.G_Bas.AllowUserToDeleteRows = false;
            this.G_Bas.AutoGenerateColumns = false;
            this.G_Bas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_Bas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InGroup,
            this.idDataGridViewTextBoxColumn1,
            this.sTRRecDataGridViewTextBoxColumn,
            this.idxBDDataGridViewTextBoxColumn,
            this.offsetDataGridViewTextBoxColumn,
            this.typeParDataGridViewTextBoxColumn});
            this.G_Bas.DataSource = this.bASFileBindingSource;
            this.G_Bas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_Bas.Location = new System.Drawing.Point(3, 16);
            this.G_Bas.Name = "G_Bas";
            this.G_Bas.RowHeadersWidth = 20;
            this.G_Bas.Size = new System.Drawing.Size(647, 315);
            this.G_Bas.TabIndex = 0;
            this.G_Bas.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.G_Bas_CellValueChanged);
            // 
            // InGroup
            // 
            this.InGroup.HeaderText = "В группе";
            this.InGroup.Name = "InGroup";
            this.InGroup.Width = 60;
            // 
            // idDataGridViewTextBoxColumn1
            // 
            this.idDataGridViewTextBoxColumn1.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn1.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn1.Name = "idDataGridViewTextBoxColumn1";
            this.idDataGridViewTextBoxColumn1.ReadOnly = true;
            this.idDataGridViewTextBoxColumn1.Visible = false;
            // 
            // sTRRecDataGridViewTextBoxColumn
            // 
            this.sTRRecDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sTRRecDataGridViewTextBoxColumn.DataPropertyName = "STRRec";
            this.sTRRecDataGridViewTextBoxColumn.HeaderText = "Строка названия";
            this.sTRRecDataGridViewTextBoxColumn.Name = "sTRRecDataGridViewTextBoxColumn";
            this.sTRRecDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idxBDDataGridViewTextBoxColumn
            // 
            this.idxBDDataGridViewTextBoxColumn.DataPropertyName = "Idx_BD";
            this.idxBDDataGridViewTextBoxColumn.HeaderText = "Инд.БД";
            this.idxBDDataGridViewTextBoxColumn.Name = "idxBDDataGridViewTextBoxColumn";
            this.idxBDDataGridViewTextBoxColumn.ReadOnly = true;
            this.idxBDDataGridViewTextBoxColumn.Width = 50;
            // 
            // offsetDataGridViewTextBoxColumn
            // 
            this.offsetDataGridViewTextBoxColumn.DataPropertyName = "Offset";
            this.offsetDataGridViewTextBoxColumn.HeaderText = "Смещение";
            this.offsetDataGridViewTextBoxColumn.Name = "offsetDataGridViewTextBoxColumn";
            this.offsetDataGridViewTextBoxColumn.ReadOnly = true;
            this.offsetDataGridViewTextBoxColumn.Width = 70;
            // 
            // typeParDataGridViewTextBoxColumn
            // 
            this.typeParDataGridViewTextBoxColumn.DataPropertyName = "TypePar";
            this.typeParDataGridViewTextBoxColumn.HeaderText = "Тип параметра";
            this.typeParDataGridViewTextBoxColumn.Name = "typeParDataGridViewTextBoxColumn";
            this.typeParDataGridViewTextBoxColumn.ReadOnly = true;
            this.typeParDataGridViewTextBoxColumn.Width = 70;
            // 
            // bASFileBindingSource
            // 
            this.bASFileBindingSource.DataMember = "BASFile";
            this.bASFileBindingSource.DataSource = this.dS_Devices;
            // 
            // dS_Devices
            // 
            this.dS_Devices.DataSetName = "DS_Devices";
            this.dS_Devices.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.G_Groups);
            this.groupBox4.Controls.Add(this.toolStrip2);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox4.Location = new System.Drawing.Point(3, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 334);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Группы";
            // 
            // G_Groups
            // 
            this.G_Groups.AllowUserToAddRows = false;
            this.G_Groups.AllowUserToDeleteRows = false;
            this.G_Groups.AllowUserToResizeColumns = false;
            this.G_Groups.AllowUserToResizeRows = false;
            this.G_Groups.AutoGenerateColumns = false;
            this.G_Groups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.G_Groups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn});
            this.G_Groups.DataSource = this.rCXGroupBindingSource;
            this.G_Groups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_Groups.Location = new System.Drawing.Point(3, 41);
            this.G_Groups.MultiSelect = false;
            this.G_Groups.Name = "G_Groups";
            this.G_Groups.RowHeadersWidth = 20;
            this.G_Groups.Size = new System.Drawing.Size(194, 290);
            this.G_Groups.TabIndex = 1;
            this.G_Groups.SelectionChanged += new System.EventHandler(this.G_Groups_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Наименование группы";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // rCXGroupBindingSource
            // 
            this.rCXGroupBindingSource.DataMember = "RCXGroup";
            this.rCXGroupBindingSource.DataSource = this.dS_Devices;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsGroup,
            this.DelGroup});
            this.toolStrip2.Location = new System.Drawing.Point(3, 16);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(194, 25);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // InsGroup
            // 
            this.InsGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsGroup.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.add;
            this.InsGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsGroup.Name = "InsGroup";
            this.InsGroup.Size = new System.Drawing.Size(23, 22);
            this.InsGroup.Text = "Добавить параметр";
            this.InsGroup.Click += new System.EventHandler(this.InsGroup_Click);
            // 
            // DelGroup
            // 
            this.DelGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelGroup.Image = global::SOLLEVO._2RCS_DevDesc.Properties.Resources.delete;
            this.DelGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelGroup.Name = "DelGroup";
            this.DelGroup.Size = new System.Drawing.Size(23, 22);
            this.DelGroup.Text = "Удалить текущий параметр";
            this.DelGroup.Click += new System.EventHandler(this.DelGroup_Click);
            // 
            // c_RunByBas
            // 
            this.c_RunByBas.AutoSize = true;
            this.c_RunByBas.Checked = true;
            this.c_RunByBas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.c_RunByBas.Location = new System.Drawing.Point(26, 19);
            this.c_RunByBas.Name = "c_RunByBas";
            this.c_RunByBas.Size = new System.Drawing.Size(195, 17);
            this.c_RunByBas.TabIndex = 0;
            this.c_RunByBas.Text = "Базам данных в исходном файле";
            this.c_RunByBas.UseVisualStyleBackColor = true;
            // 
            // c_RunByGroup
            // 
            this.c_RunByGroup.AutoSize = true;
            this.c_RunByGroup.Location = new System.Drawing.Point(26, 51);
            this.c_RunByGroup.Name = "c_RunByGroup";
            this.c_RunByGroup.Size = new System.Drawing.Size(205, 17);
            this.c_RunByGroup.TabIndex = 1;
            this.c_RunByGroup.Text = "Группам, созданным в этой форме";
            this.c_RunByGroup.UseVisualStyleBackColor = true;
            // 
            // b_Run
            // 
            this.b_Run.Location = new System.Drawing.Point(625, 46);
            this.b_Run.Name = "b_Run";
            this.b_Run.Size = new System.Drawing.Size(93, 24);
            this.b_Run.TabIndex = 3;
            this.b_Run.Text = "Сформировать";
            this.b_Run.UseVisualStyleBackColor = true;
            this.b_Run.Click += new System.EventHandler(this.b_Run_Click);
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(750, 46);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(93, 24);
            this.b_Cancel.TabIndex = 4;
            this.b_Cancel.Text = "Закрыть";
            this.b_Cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gb_TypeCreate);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.b_Cancel);
            this.groupBox2.Controls.Add(this.b_Run);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 419);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(859, 102);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Параметры импорта";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.c_RunByBas);
            this.groupBox6.Controls.Add(this.c_RunByGroup);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox6.Location = new System.Drawing.Point(3, 16);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(288, 83);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Включить в логические утройства созданные по...";
            this.groupBox6.Visible = false;
            // 
            // gb_TypeCreate
            // 
            this.gb_TypeCreate.Controls.Add(this.rb_Replace);
            this.gb_TypeCreate.Controls.Add(this.rb_Add);
            this.gb_TypeCreate.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_TypeCreate.Location = new System.Drawing.Point(291, 16);
            this.gb_TypeCreate.Name = "gb_TypeCreate";
            this.gb_TypeCreate.Size = new System.Drawing.Size(317, 83);
            this.gb_TypeCreate.TabIndex = 6;
            this.gb_TypeCreate.TabStop = false;
            this.gb_TypeCreate.Text = "Добавление/замена";
            // 
            // rb_Add
            // 
            this.rb_Add.AutoSize = true;
            this.rb_Add.Checked = true;
            this.rb_Add.Location = new System.Drawing.Point(12, 25);
            this.rb_Add.Name = "rb_Add";
            this.rb_Add.Size = new System.Drawing.Size(250, 17);
            this.rb_Add.TabIndex = 0;
            this.rb_Add.TabStop = true;
            this.rb_Add.Text = "Добавить новые драйверы к текущему RCX";
            this.rb_Add.UseVisualStyleBackColor = true;
            // 
            // rb_Replace
            // 
            this.rb_Replace.AutoSize = true;
            this.rb_Replace.Location = new System.Drawing.Point(12, 45);
            this.rb_Replace.Name = "rb_Replace";
            this.rb_Replace.Size = new System.Drawing.Size(297, 17);
            this.rb_Replace.TabIndex = 1;
            this.rb_Replace.Text = "Заменить ВСЕ старые данные по устройству новыми";
            this.rb_Replace.UseVisualStyleBackColor = true;
            // 
            // F_ImportRCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 521);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "F_ImportRCX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Импорт описания конфигурации регистратора RCX";
            this.Load += new System.EventHandler(this.F_ImportRCX_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.G_Bas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bASFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Devices)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_Groups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rCXGroupBindingSource)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gb_TypeCreate.ResumeLayout(false);
            this.gb_TypeCreate.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button b_OpenFile;
        private System.Windows.Forms.TextBox t_BASfile;
        private System.Windows.Forms.CheckBox c_RunByBas;
        private System.Windows.Forms.CheckBox c_RunByGroup;
        private System.Windows.Forms.Button b_Run;
        private System.Windows.Forms.Button b_Cancel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView G_Groups;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource rCXGroupBindingSource;
        private DS_Devices dS_Devices;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton InsGroup;
        private System.Windows.Forms.ToolStripButton DelGroup;
        private System.Windows.Forms.DataGridView G_Bas;
        private System.Windows.Forms.CheckBox ch_DOS;
        private System.Windows.Forms.BindingSource bASFileBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn InGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTRRecDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idxBDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn offsetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeParDataGridViewTextBoxColumn;
        private System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.GroupBox gb_TypeCreate;
        public System.Windows.Forms.RadioButton rb_Replace;
        public System.Windows.Forms.RadioButton rb_Add;
    }
}
