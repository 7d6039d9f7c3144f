namespace SOLLEVO._2RCS_Cfg
{
    partial class F_DriverCurValView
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CE_TypeRead = new DevExpress.XtraEditors.CheckEdit();
            this.PeriodInterval = new DevExpress.XtraEditors.SpinEdit();
            this.CB_Period = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.RG_TypeParameters = new DevExpress.XtraEditors.RadioGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.G_CurVal = new DevExpress.XtraGrid.GridControl();
            this.curValBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_map = new DS_map();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelected_Par = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName_Par = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVal_Par = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVal_ParHex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType_Par = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.l_time = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.b_Start = new System.Windows.Forms.Button();
            this.b_Close = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.time_viewer = new System.Windows.Forms.Timer(this.components);
            this.DS_Temp = new System.Data.DataSet();
            this.CurVal = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_TypeRead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Period.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RG_TypeParameters.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.G_CurVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.curValBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_map)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DS_Temp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurVal)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CE_TypeRead);
            this.groupBox1.Controls.Add(this.PeriodInterval);
            this.groupBox1.Controls.Add(this.CB_Period);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(254, 68);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Параметры опроса устройства";
            // 
            // CE_TypeRead
            // 
            this.CE_TypeRead.AutoSizeInLayoutControl = true;
            this.CE_TypeRead.Location = new System.Drawing.Point(12, 44);
            this.CE_TypeRead.Name = "CE_TypeRead";
            this.CE_TypeRead.Properties.Caption = "Игнорировать настройки в EEPROM";
            this.CE_TypeRead.Size = new System.Drawing.Size(209, 19);
            this.CE_TypeRead.TabIndex = 0;
            this.CE_TypeRead.ToolTip = "(без настроек в EEPROM)";
            // 
            // PeriodInterval
            // 
            this.PeriodInterval.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.PeriodInterval.Location = new System.Drawing.Point(171, 18);
            this.PeriodInterval.Name = "PeriodInterval";
            this.PeriodInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PeriodInterval.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.PeriodInterval.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.PeriodInterval.Size = new System.Drawing.Size(43, 20);
            this.PeriodInterval.TabIndex = 4;
            // 
            // CB_Period
            // 
            this.CB_Period.Location = new System.Drawing.Point(12, 19);
            this.CB_Period.Name = "CB_Period";
            this.CB_Period.Properties.Caption = "Повторять чтение через";
            this.CB_Period.Size = new System.Drawing.Size(158, 19);
            this.CB_Period.TabIndex = 3;
            this.CB_Period.CheckedChanged += new System.EventHandler(this.CB_Period_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(217, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "сек";
            // 
            // RG_TypeParameters
            // 
            this.RG_TypeParameters.Location = new System.Drawing.Point(19, 19);
            this.RG_TypeParameters.Name = "RG_TypeParameters";
            this.RG_TypeParameters.Properties.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.RG_TypeParameters.Properties.Appearance.Options.UseBackColor = true;
            this.RG_TypeParameters.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RG_TypeParameters.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Предопределенный"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Произвольный")});
            this.RG_TypeParameters.Size = new System.Drawing.Size(134, 44);
            this.RG_TypeParameters.TabIndex = 3;
            this.RG_TypeParameters.SelectedIndexChanged += new System.EventHandler(this.RG_TypeParameters_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(489, 469);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.G_CurVal);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 88);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panel3.Size = new System.Drawing.Size(489, 381);
            this.panel3.TabIndex = 4;
            // 
            // G_CurVal
            // 
            this.G_CurVal.Cursor = System.Windows.Forms.Cursors.Default;
            this.G_CurVal.DataSource = this.curValBindingSource;
            this.G_CurVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_CurVal.Location = new System.Drawing.Point(10, 0);
            this.G_CurVal.MainView = this.gridView1;
            this.G_CurVal.Name = "G_CurVal";
            this.G_CurVal.Size = new System.Drawing.Size(469, 381);
            this.G_CurVal.TabIndex = 0;
            this.G_CurVal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // curValBindingSource
            // 
            this.curValBindingSource.DataMember = "CurVal";
            this.curValBindingSource.DataSource = this.dS_map;
            // 
            // dS_map
            // 
            this.dS_map.DataSetName = "DS_map";
            this.dS_map.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelected_Par,
            this.colId,
            this.colName_Par,
            this.colVal_Par,
            this.colVal_ParHex,
            this.colType_Par,
            this.colStatus});
            this.gridView1.GridControl = this.G_CurVal;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colId, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // colSelected_Par
            // 
            this.colSelected_Par.Caption = " ";
            this.colSelected_Par.FieldName = "Selected_Par";
            this.colSelected_Par.Name = "colSelected_Par";
            this.colSelected_Par.Visible = true;
            this.colSelected_Par.VisibleIndex = 0;
            this.colSelected_Par.Width = 35;
            // 
            // colId
            // 
            this.colId.Caption = "№п/п";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.OptionsColumn.ReadOnly = true;
            this.colId.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colId.Width = 47;
            // 
            // colName_Par
            // 
            this.colName_Par.Caption = "Параметр";
            this.colName_Par.FieldName = "Name_Par";
            this.colName_Par.Name = "colName_Par";
            this.colName_Par.OptionsColumn.ReadOnly = true;
            this.colName_Par.Visible = true;
            this.colName_Par.VisibleIndex = 1;
            this.colName_Par.Width = 200;
            // 
            // colVal_Par
            // 
            this.colVal_Par.Caption = "Значение";
            this.colVal_Par.FieldName = "Val_Par";
            this.colVal_Par.Name = "colVal_Par";
            this.colVal_Par.OptionsColumn.ReadOnly = true;
            this.colVal_Par.Visible = true;
            this.colVal_Par.VisibleIndex = 2;
            this.colVal_Par.Width = 95;
            // 
            // colVal_ParHex
            // 
            this.colVal_ParHex.Caption = "Значение (hex)";
            this.colVal_ParHex.FieldName = "Val_ParHex";
            this.colVal_ParHex.Name = "colVal_ParHex";
            this.colVal_ParHex.OptionsColumn.ReadOnly = true;
            this.colVal_ParHex.Visible = true;
            this.colVal_ParHex.VisibleIndex = 3;
            this.colVal_ParHex.Width = 97;
            // 
            // colType_Par
            // 
            this.colType_Par.Caption = "Тип значения";
            this.colType_Par.FieldName = "Type_Par";
            this.colType_Par.Name = "colType_Par";
            this.colType_Par.OptionsColumn.ReadOnly = true;
            this.colType_Par.Width = 71;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(489, 88);
            this.panel2.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.panel6.Size = new System.Drawing.Size(269, 88);
            this.panel6.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(269, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.panel5.Size = new System.Drawing.Size(220, 88);
            this.panel5.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RG_TypeParameters);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(5, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 68);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Набор возвращаемых параметров";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.l_time);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 469);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(489, 46);
            this.panel4.TabIndex = 3;
            // 
            // l_time
            // 
            this.l_time.AutoSize = true;
            this.l_time.Location = new System.Drawing.Point(259, 18);
            this.l_time.Name = "l_time";
            this.l_time.Size = new System.Drawing.Size(13, 13);
            this.l_time.TabIndex = 7;
            this.l_time.Text = "0";
            this.l_time.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Продолжительность последнего запроса (сек):";
            this.label2.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.b_Start);
            this.panel7.Controls.Add(this.b_Close);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(289, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(200, 46);
            this.panel7.TabIndex = 5;
            // 
            // b_Start
            // 
            this.b_Start.Location = new System.Drawing.Point(25, 13);
            this.b_Start.Name = "b_Start";
            this.b_Start.Size = new System.Drawing.Size(75, 23);
            this.b_Start.TabIndex = 4;
            this.b_Start.Tag = "0";
            this.b_Start.Text = "Прочитать";
            this.b_Start.UseVisualStyleBackColor = true;
            this.b_Start.Click += new System.EventHandler(this.b_Start_Click);
            // 
            // b_Close
            // 
            this.b_Close.Location = new System.Drawing.Point(106, 13);
            this.b_Close.Name = "b_Close";
            this.b_Close.Size = new System.Drawing.Size(75, 23);
            this.b_Close.TabIndex = 3;
            this.b_Close.Text = "Закрыть";
            this.b_Close.UseVisualStyleBackColor = true;
            this.b_Close.Click += new System.EventHandler(this.b_Close_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // time_viewer
            // 
            this.time_viewer.Tick += new System.EventHandler(this.time_viewer_Tick);
            // 
            // DS_Temp
            // 
            this.DS_Temp.DataSetName = "NewDataSet";
            this.DS_Temp.Tables.AddRange(new System.Data.DataTable[] {
            this.CurVal});
            // 
            // CurVal
            // 
            this.CurVal.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1});
            this.CurVal.TableName = "CurVal";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Id";
            this.dataColumn1.DataType = typeof(ushort);
            // 
            // colStatus
            // 
            this.colStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatus.Caption = "Байт качества";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 4;
            this.colStatus.Width = 70;
            // 
            // F_DriverCurValView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 515);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Name = "F_DriverCurValView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Просмотр текущих показаний логического устройства";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_DriverCurValView_FormClosing);
            this.Load += new System.EventHandler(this.F_DriverCurValView_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_TypeRead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Period.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RG_TypeParameters.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.G_CurVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.curValBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_map)).EndInit();
            // Under Mono the sort can be set only once the data set has ended its initialisation.
            this.curValBindingSource.Sort = "Id";
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DS_Temp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurVal)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.RadioGroup RG_TypeParameters;
        private DevExpress.XtraGrid.GridControl G_CurVal;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource curValBindingSource;
        private DS_map dS_map;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colName_Par;
        private DevExpress.XtraGrid.Columns.GridColumn colVal_Par;
        private DevExpress.XtraGrid.Columns.GridColumn colVal_ParHex;
        private DevExpress.XtraGrid.Columns.GridColumn colType_Par;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected_Par;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.CheckEdit CE_TypeRead;
        private DevExpress.XtraEditors.CheckEdit CB_Period;
        private DevExpress.XtraEditors.SpinEdit PeriodInterval;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button b_Start;
        private System.Windows.Forms.Button b_Close;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label l_time;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Timer time_viewer;
        private System.Data.DataSet DS_Temp;
        private System.Data.DataTable CurVal;
        private System.Data.DataColumn dataColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
    }
}
