using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Программа конфигурации ЦПС 
    /// </summary>
    public partial class F_SetConfig : System.Windows.Forms.Form
    {
        #region описание элементов формы и обработчики
        /// <summary>
        /// Метод для перенесения сгенерированного кода
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_SetConfig));

            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 350;
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "ID_Par!Key";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // colIsSelect
            // 
            this.colIsSelect.Caption = "Выбрать?";
            this.colIsSelect.FieldName = "IsSelect";
            this.colIsSelect.Name = "colIsSelect";
            this.colIsSelect.Visible = true;
            this.colIsSelect.VisibleIndex = 1;
            this.colIsSelect.Width = 144;
            // 
            // colVal
            // 
            this.colVal.FieldName = "Val";
            this.colVal.Name = "colVal";
            // 
            // xPage_DBView
            // 
            this.xPage_DBView.Controls.Add(this.GB_DBData);
            this.xPage_DBView.Controls.Add(this.GB_DBSetting);
            this.xPage_DBView.Name = "xPage_DBView";
            this.xPage_DBView.Size = new System.Drawing.Size(518, 467);
            this.xPage_DBView.Text = "xPage_DBView";
            // 
            // GB_DBData
            // 
            this.GB_DBData.Controls.Add(this.popupControlContainer1);
            this.GB_DBData.Controls.Add(this.G_BD1);
            this.GB_DBData.Controls.Add(this.panel8);
            this.GB_DBData.Controls.Add(this.t_DB_Out);
            this.GB_DBData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_DBData.Location = new System.Drawing.Point(0, 109);
            this.GB_DBData.Name = "GB_DBData";
            this.GB_DBData.Size = new System.Drawing.Size(518, 358);
            this.GB_DBData.TabIndex = 12;
            this.GB_DBData.TabStop = false;
            this.GB_DBData.Text = "Данные...";
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Controls.Add(this.mb_FormatCurrentDB);
            this.popupControlContainer1.Controls.Add(this.mb_CreateNewRecord);
            this.popupControlContainer1.Location = new System.Drawing.Point(23, 119);
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(127, 49);
            this.popupControlContainer1.TabIndex = 17;
            this.popupControlContainer1.Visible = false;
            // 
            // mb_FormatCurrentDB
            // 
            this.mb_FormatCurrentDB.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.mb_FormatCurrentDB.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.mb_FormatCurrentDB.Appearance.Options.UseBackColor = true;
            this.mb_FormatCurrentDB.Appearance.Options.UseForeColor = true;
            this.mb_FormatCurrentDB.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.mb_FormatCurrentDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mb_FormatCurrentDB.Location = new System.Drawing.Point(0, 23);
            this.mb_FormatCurrentDB.Name = "mb_FormatCurrentDB";
            this.mb_FormatCurrentDB.Size = new System.Drawing.Size(127, 26);
            this.mb_FormatCurrentDB.TabIndex = 1;
            this.mb_FormatCurrentDB.Text = "Очистить базу";
            this.mb_FormatCurrentDB.ToolTip = "Сбросить текущий указатель записи  (нужен технол.режим)";
            this.mb_FormatCurrentDB.Click += new System.EventHandler(mb_FormatCurrentDB_Click);
            // 
            // mb_CreateNewRecord
            // 
            this.mb_CreateNewRecord.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mb_CreateNewRecord.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.mb_CreateNewRecord.Appearance.Options.UseBackColor = true;
            this.mb_CreateNewRecord.Appearance.Options.UseForeColor = true;
            this.mb_CreateNewRecord.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.mb_CreateNewRecord.Dock = System.Windows.Forms.DockStyle.Top;
            this.mb_CreateNewRecord.Location = new System.Drawing.Point(0, 0);
            this.mb_CreateNewRecord.Name = "mb_CreateNewRecord";
            this.mb_CreateNewRecord.Size = new System.Drawing.Size(127, 23);
            this.mb_CreateNewRecord.TabIndex = 0;
            this.mb_CreateNewRecord.Text = "Сформировать";
            this.mb_CreateNewRecord.ToolTip = "Дать команду на формирование новой записи";
            this.mb_CreateNewRecord.Click += new System.EventHandler(this.mb_CreateNewRecord_Click);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 0;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Сервис";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Сервис";
            this.bar1.Visible = false;
            // 
            // bar2
            // 
            this.bar2.BarName = "Главное меню";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Главное меню";
            this.bar2.Visible = false;
            // 
            // bar3
            // 
            this.bar3.BarName = "Строка состояния";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Строка состояния";
            this.bar3.Visible = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(851, 49);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 584);
            this.barDockControlBottom.Size = new System.Drawing.Size(851, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 49);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 535);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(851, 49);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 535);
            // 
            // G_BD1
            // 
            this.G_BD1.Cursor = System.Windows.Forms.Cursors.Default;
            this.G_BD1.DataSource = this.T_DBView1Record;
            this.G_BD1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_BD1.Location = new System.Drawing.Point(3, 67);
            this.G_BD1.MainView = this.gridView1;
            this.G_BD1.Name = "G_BD1";
            this.G_BD1.Size = new System.Drawing.Size(512, 267);
            this.G_BD1.TabIndex = 6;
            this.G_BD1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // T_DBView1Record
            // 
            this.T_DBView1Record.DeleteObjectOnRemove = true;
            this.T_DBView1Record.ObjectType = typeof(SOLLEVO._2RCS_DB.DBView1Record);
            this.T_DBView1Record.Session = this.session1;
            // 
            // gridView1
            // 
            this.gridView1.ActiveFilterEnabled = false;
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridView1.ColumnPanelRowHeight = 50;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colName,
            this.colValPar,
            this.colName_F,
            this.colName_L,
            this.colFlag,
            this.colId_F,
            this.colId_L,
            this.colPar_Len,
            this.colPar_Type});
            this.gridView1.FixedLineWidth = 1;
            this.gridView1.GridControl = this.G_BD1;
            this.gridView1.GroupCount = 2;
            this.gridView1.GroupRowHeight = 1;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "Id_F", this.colName_F, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "Id_L", this.colName_L, "")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsView.AllowCellMerge = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName_F, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName_L, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseTextOptions = true;
            this.colName.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colName.Caption = "Параметр";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 196;
            // 
            // colValPar
            // 
            this.colValPar.Caption = "Значение параметра, дес (hex)";
            this.colValPar.FieldName = "ValPar";
            this.colValPar.Name = "colValPar";
            this.colValPar.OptionsColumn.AllowEdit = false;
            this.colValPar.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colValPar.OptionsColumn.ReadOnly = true;
            this.colValPar.Visible = true;
            this.colValPar.VisibleIndex = 1;
            this.colValPar.Width = 200;
            // 
            // colName_F
            // 
            this.colName_F.AppearanceCell.Options.UseTextOptions = true;
            this.colName_F.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName_F.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colName_F.AppearanceHeader.Options.UseTextOptions = true;
            this.colName_F.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colName_F.Caption = "Устройство";
            this.colName_F.FieldName = "Name_F";
            this.colName_F.Name = "colName_F";
            this.colName_F.OptionsColumn.AllowEdit = false;
            this.colName_F.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colName_F.OptionsColumn.ReadOnly = true;
            this.colName_F.Width = 129;
            // 
            // colName_L
            // 
            this.colName_L.AppearanceCell.Options.UseTextOptions = true;
            this.colName_L.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName_L.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colName_L.AppearanceHeader.Options.UseTextOptions = true;
            this.colName_L.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colName_L.Caption = "Драйвер";
            this.colName_L.FieldName = "Name_L";
            this.colName_L.Name = "colName_L";
            this.colName_L.OptionsColumn.AllowEdit = false;
            this.colName_L.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colName_L.OptionsColumn.ReadOnly = true;
            this.colName_L.Width = 121;
            // 
            // colId_F
            // 
            this.colId_F.FieldName = "Id_F";
            this.colId_F.Name = "colId_F";
            this.colId_F.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colId_L
            // 
            this.colId_L.FieldName = "Id_L";
            this.colId_L.Name = "colId_L";
            this.colId_L.OptionsColumn.AllowEdit = false;
            this.colId_L.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colPar_Len
            // 
            this.colPar_Len.FieldName = "Par_Len";
            this.colPar_Len.Name = "colPar_Len";
            // 
            // colPar_Type
            // 
            this.colPar_Type.FieldName = "Par_Type";
            this.colPar_Type.Name = "colPar_Type";
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.groupBox26);
            this.panel8.Controls.Add(this.panel14);
            this.panel8.Controls.Add(this.panel13);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 17);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(512, 50);
            this.panel8.TabIndex = 5;
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.n_Record);
            this.groupBox26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox26.Location = new System.Drawing.Point(131, 0);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(168, 46);
            this.groupBox26.TabIndex = 8;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Показана запись с индексом";
            // 
            // n_Record
            // 
            this.n_Record.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.n_Record.Location = new System.Drawing.Point(29, 13);
            this.n_Record.Name = "n_Record";
            this.n_Record.Size = new System.Drawing.Size(105, 30);
            this.n_Record.TabIndex = 1;
            this.n_Record.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.n_Record.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_Record.ValueChanged += new System.EventHandler(this.n_Record_ValueChanged);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.mb_DBActions);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(131, 46);
            this.panel14.TabIndex = 9;
            // 
            // mb_DBActions
            // 
            this.mb_DBActions.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.mb_DBActions.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
            this.mb_DBActions.Appearance.BorderColor = System.Drawing.SystemColors.Control;
            this.mb_DBActions.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.mb_DBActions.Appearance.Options.UseBackColor = true;
            this.mb_DBActions.Appearance.Options.UseBorderColor = true;
            this.mb_DBActions.Appearance.Options.UseForeColor = true;
            this.mb_DBActions.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.mb_DBActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mb_DBActions.DropDownControl = this.popupControlContainer1;
            this.mb_DBActions.Location = new System.Drawing.Point(0, 0);
            this.mb_DBActions.LookAndFeel.SkinMaskColor = System.Drawing.SystemColors.Control;
            this.mb_DBActions.LookAndFeel.SkinMaskColor2 = System.Drawing.SystemColors.Control;
            this.mb_DBActions.MenuManager = this.barManager1;
            this.mb_DBActions.Name = "mb_DBActions";
            this.mb_DBActions.Size = new System.Drawing.Size(131, 46);
            this.mb_DBActions.TabIndex = 11;
            this.mb_DBActions.Text = "Прочитать";
            this.mb_DBActions.ToolTip = "Прочитать последнюю запись";
            this.mb_DBActions.Click += new System.EventHandler(this.b_DBView_Click);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.groupBox25);
            this.panel13.Controls.Add(this.groupBox14);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel13.Location = new System.Drawing.Point(299, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(209, 46);
            this.panel13.TabIndex = 7;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.td_cr_rec);
            this.groupBox25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox25.Location = new System.Drawing.Point(0, 0);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(145, 46);
            this.groupBox25.TabIndex = 4;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Дата создания записи";
            // 
            // td_cr_rec
            // 
            this.td_cr_rec.Location = new System.Drawing.Point(6, 19);
            this.td_cr_rec.Name = "td_cr_rec";
            this.td_cr_rec.ReadOnly = true;
            this.td_cr_rec.Size = new System.Drawing.Size(133, 21);
            this.td_cr_rec.TabIndex = 6;
            this.td_cr_rec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.td_status);
            this.groupBox14.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox14.Location = new System.Drawing.Point(145, 0);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(64, 46);
            this.groupBox14.TabIndex = 6;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Статус";
            // 
            // td_status
            // 
            this.td_status.Location = new System.Drawing.Point(14, 19);
            this.td_status.Name = "td_status";
            this.td_status.ReadOnly = true;
            this.td_status.Size = new System.Drawing.Size(39, 21);
            this.td_status.TabIndex = 13;
            this.td_status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // t_DB_Out
            // 
            this.t_DB_Out.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.t_DB_Out.Location = new System.Drawing.Point(3, 334);
            this.t_DB_Out.Name = "t_DB_Out";
            this.t_DB_Out.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.t_DB_Out.Size = new System.Drawing.Size(512, 21);
            this.t_DB_Out.TabIndex = 2;
            // 
            // GB_DBSetting
            // 
            this.GB_DBSetting.Controls.Add(this.t_DBType);
            this.GB_DBSetting.Controls.Add(this.label21);
            this.GB_DBSetting.Controls.Add(this.t_HeadLen);
            this.GB_DBSetting.Controls.Add(this.label24);
            this.GB_DBSetting.Controls.Add(this.t_RecCount);
            this.GB_DBSetting.Controls.Add(this.label28);
            this.GB_DBSetting.Controls.Add(this.t_AdrBeg);
            this.GB_DBSetting.Controls.Add(this.label34);
            this.GB_DBSetting.Controls.Add(this.t_MemType);
            this.GB_DBSetting.Controls.Add(this.label47);
            this.GB_DBSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.GB_DBSetting.Location = new System.Drawing.Point(0, 0);
            this.GB_DBSetting.Name = "GB_DBSetting";
            this.GB_DBSetting.Size = new System.Drawing.Size(518, 109);
            this.GB_DBSetting.TabIndex = 11;
            this.GB_DBSetting.TabStop = false;
            this.GB_DBSetting.Text = "Сбойства...";
            // 
            // t_DBType
            // 
            this.t_DBType.Location = new System.Drawing.Point(118, 15);
            this.t_DBType.Name = "t_DBType";
            this.t_DBType.ReadOnly = true;
            this.t_DBType.Size = new System.Drawing.Size(162, 21);
            this.t_DBType.TabIndex = 5;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(20, 49);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Тип памяти";
            // 
            // t_HeadLen
            // 
            this.t_HeadLen.Location = new System.Drawing.Point(407, 45);
            this.t_HeadLen.Name = "t_HeadLen";
            this.t_HeadLen.ReadOnly = true;
            this.t_HeadLen.Size = new System.Drawing.Size(49, 21);
            this.t_HeadLen.TabIndex = 9;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 19);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "Тип базы";
            // 
            // t_RecCount
            // 
            this.t_RecCount.Location = new System.Drawing.Point(407, 15);
            this.t_RecCount.Name = "t_RecCount";
            this.t_RecCount.ReadOnly = true;
            this.t_RecCount.Size = new System.Drawing.Size(49, 21);
            this.t_RecCount.TabIndex = 8;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 79);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(97, 13);
            this.label28.TabIndex = 2;
            this.label28.Text = "Начальный адрес";
            // 
            // t_AdrBeg
            // 
            this.t_AdrBeg.Location = new System.Drawing.Point(118, 76);
            this.t_AdrBeg.Name = "t_AdrBeg";
            this.t_AdrBeg.ReadOnly = true;
            this.t_AdrBeg.Size = new System.Drawing.Size(100, 21);
            this.t_AdrBeg.TabIndex = 7;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(299, 19);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(80, 13);
            this.label34.TabIndex = 3;
            this.label34.Text = "Чисто записей";
            // 
            // t_MemType
            // 
            this.t_MemType.Location = new System.Drawing.Point(118, 45);
            this.t_MemType.Name = "t_MemType";
            this.t_MemType.ReadOnly = true;
            this.t_MemType.Size = new System.Drawing.Size(100, 21);
            this.t_MemType.TabIndex = 6;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(299, 49);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(94, 13);
            this.label47.TabIndex = 4;
            this.label47.Text = "Длина заголовка";
            // 
            // xPage_Chanel
            // 
            this.xPage_Chanel.Controls.Add(this.CB_ReMove);
            this.xPage_Chanel.Controls.Add(this.UseInitCheckBox);
            this.xPage_Chanel.Controls.Add(this.b_IniChanel);
            this.xPage_Chanel.Controls.Add(this.GB_ReMove);
            this.xPage_Chanel.Name = "xPage_Chanel";
            this.xPage_Chanel.Size = new System.Drawing.Size(518, 467);
            this.xPage_Chanel.Text = "xPage_Chanel";
            // 
            // CB_ReMove
            // 
            this.CB_ReMove.Location = new System.Drawing.Point(20, 62);
            this.CB_ReMove.MenuManager = this.barManager1;
            this.CB_ReMove.Name = "CB_ReMove";
            this.CB_ReMove.Properties.Caption = "Перенос данных";
            this.CB_ReMove.Size = new System.Drawing.Size(148, 19);
            this.CB_ReMove.TabIndex = 17;
            this.CB_ReMove.CheckedChanged += new System.EventHandler(this.CB_ReMove_CheckedChanged);
            // 
            // UseInitCheckBox
            // 
            this.UseInitCheckBox.Location = new System.Drawing.Point(20, 20);
            this.UseInitCheckBox.MenuManager = this.barManager1;
            this.UseInitCheckBox.Name = "UseInitCheckBox";
            this.UseInitCheckBox.Properties.Caption = "Используется инициализация";
            this.UseInitCheckBox.Properties.ReadOnly = true;
            this.UseInitCheckBox.Size = new System.Drawing.Size(176, 19);
            this.UseInitCheckBox.TabIndex = 16;
            // 
            // b_IniChanel
            // 
            this.b_IniChanel.Location = new System.Drawing.Point(202, 18);
            this.b_IniChanel.Name = "b_IniChanel";
            this.b_IniChanel.Size = new System.Drawing.Size(77, 23);
            this.b_IniChanel.TabIndex = 14;
            this.b_IniChanel.Text = "Изменить";
            this.toolTip2.SetToolTip(this.b_IniChanel, "Изменить параметры инициализации коммуникационного оборудования на канале");
            this.b_IniChanel.UseVisualStyleBackColor = true;
            this.b_IniChanel.Click += new System.EventHandler(this.b_IniChanel_Click);
            // 
            // GB_ReMove
            // 
            this.GB_ReMove.Controls.Add(this.label55);
            this.GB_ReMove.Controls.Add(this.b_ChangeChanal);
            this.GB_ReMove.Controls.Add(this.label53);
            this.GB_ReMove.Controls.Add(this.N_ToChanel);
            this.GB_ReMove.Controls.Add(this.N_FromChanel);
            this.GB_ReMove.Controls.Add(this.label54);
            this.GB_ReMove.Location = new System.Drawing.Point(20, 87);
            this.GB_ReMove.Name = "GB_ReMove";
            this.GB_ReMove.Size = new System.Drawing.Size(475, 164);
            this.GB_ReMove.TabIndex = 12;
            this.GB_ReMove.TabStop = false;
            this.GB_ReMove.Text = "Перенос ВСЕХ данных с канала на канал";
            this.GB_ReMove.Visible = false;
            // 
            // label55
            // 
            this.label55.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label55.Dock = System.Windows.Forms.DockStyle.Top;
            this.label55.Location = new System.Drawing.Point(3, 17);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(469, 103);
            this.label55.TabIndex = 12;
            this.label55.Text = resources.GetString("label55.Text");
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // b_ChangeChanal
            // 
            this.b_ChangeChanal.Location = new System.Drawing.Point(302, 132);
            this.b_ChangeChanal.Name = "b_ChangeChanal";
            this.b_ChangeChanal.Size = new System.Drawing.Size(120, 23);
            this.b_ChangeChanal.TabIndex = 7;
            this.b_ChangeChanal.Text = "Перенести данные";
            this.b_ChangeChanal.UseVisualStyleBackColor = true;
            this.b_ChangeChanal.Click += new System.EventHandler(this.b_ChangeChanal_Click);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(77, 137);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(51, 13);
            this.label53.TabIndex = 8;
            this.label53.Text = "с канала";
            // 
            // N_ToChanel
            // 
            this.N_ToChanel.Location = new System.Drawing.Point(249, 133);
            this.N_ToChanel.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.N_ToChanel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.N_ToChanel.Name = "N_ToChanel";
            this.N_ToChanel.Size = new System.Drawing.Size(47, 21);
            this.N_ToChanel.TabIndex = 11;
            this.N_ToChanel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // N_FromChanel
            // 
            this.N_FromChanel.Location = new System.Drawing.Point(136, 133);
            this.N_FromChanel.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.N_FromChanel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.N_FromChanel.Name = "N_FromChanel";
            this.N_FromChanel.Size = new System.Drawing.Size(47, 21);
            this.N_FromChanel.TabIndex = 9;
            this.N_FromChanel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(191, 137);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(52, 13);
            this.label54.TabIndex = 10;
            this.label54.Text = "на канал";
            // 
            // xtraTabPage_RoutesNew
            // 
            this.xtraTabPage_RoutesNew.Controls.Add(this.CloseRouteButton);
            this.xtraTabPage_RoutesNew.Controls.Add(this.OpenRouteButton);
            this.xtraTabPage_RoutesNew.Controls.Add(this.ShowFramesButton);
            this.xtraTabPage_RoutesNew.Controls.Add(this.RemoveIncapsButton);
            this.xtraTabPage_RoutesNew.Controls.Add(this.AddIncapsButton);
            this.xtraTabPage_RoutesNew.Controls.Add(this.RemovePatternButton);
            this.xtraTabPage_RoutesNew.Controls.Add(this.AddPatternButton);
            this.xtraTabPage_RoutesNew.Controls.Add(this.RemoveVariantButton);
            this.xtraTabPage_RoutesNew.Controls.Add(this.AddVariantButton);
            this.xtraTabPage_RoutesNew.Controls.Add(this.groupBox13);
            this.xtraTabPage_RoutesNew.Controls.Add(this.expand_button);
            this.xtraTabPage_RoutesNew.Controls.Add(this.collapse_button);
            this.xtraTabPage_RoutesNew.Controls.Add(this.treeList_SomeRoute);
            this.xtraTabPage_RoutesNew.Name = "xtraTabPage_RoutesNew";
            this.xtraTabPage_RoutesNew.Size = new System.Drawing.Size(518, 467);
            this.xtraTabPage_RoutesNew.Text = "RoutesNew";
            // 
            // CloseRouteButton
            // 
            this.CloseRouteButton.Location = new System.Drawing.Point(5, 227);
            this.CloseRouteButton.Name = "CloseRouteButton";
            this.CloseRouteButton.Size = new System.Drawing.Size(74, 23);
            this.CloseRouteButton.TabIndex = 27;
            this.CloseRouteButton.Text = "Закрыть";
            this.CloseRouteButton.UseVisualStyleBackColor = true;
            this.CloseRouteButton.Click += new System.EventHandler(this.CloseRouteButton_Click);
            // 
            // OpenRouteButton
            // 
            this.OpenRouteButton.Location = new System.Drawing.Point(5, 198);
            this.OpenRouteButton.Name = "OpenRouteButton";
            this.OpenRouteButton.Size = new System.Drawing.Size(74, 23);
            this.OpenRouteButton.TabIndex = 26;
            this.OpenRouteButton.Text = "Открыть";
            this.OpenRouteButton.UseVisualStyleBackColor = true;
            this.OpenRouteButton.Click += new System.EventHandler(this.OpenRouteButton_Click);
            // 
            // ShowFramesButton
            // 
            this.ShowFramesButton.Location = new System.Drawing.Point(5, 258);
            this.ShowFramesButton.Name = "ShowFramesButton";
            this.ShowFramesButton.Size = new System.Drawing.Size(74, 23);
            this.ShowFramesButton.TabIndex = 25;
            this.ShowFramesButton.Text = "Фреймы";
            this.ShowFramesButton.UseVisualStyleBackColor = true;
            this.ShowFramesButton.Visible = false;
            this.ShowFramesButton.Click += new System.EventHandler(this.ShowFramesButton_Click);
            // 
            // RemoveIncapsButton
            // 
            this.RemoveIncapsButton.Enabled = false;
            this.RemoveIncapsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RemoveIncapsButton.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.gem_remove_8181;
            this.RemoveIncapsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RemoveIncapsButton.Location = new System.Drawing.Point(5, 160);
            this.RemoveIncapsButton.Name = "RemoveIncapsButton";
            this.RemoveIncapsButton.Size = new System.Drawing.Size(74, 25);
            this.RemoveIncapsButton.TabIndex = 24;
            this.RemoveIncapsButton.Text = "Инкапс.";
            this.RemoveIncapsButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RemoveIncapsButton.UseVisualStyleBackColor = true;
            this.RemoveIncapsButton.Click += new System.EventHandler(this.RemoveIncapsButton_Click);
            // 
            // AddIncapsButton
            // 
            this.AddIncapsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AddIncapsButton.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.add_5;
            this.AddIncapsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddIncapsButton.Location = new System.Drawing.Point(5, 132);
            this.AddIncapsButton.Name = "AddIncapsButton";
            this.AddIncapsButton.Size = new System.Drawing.Size(74, 25);
            this.AddIncapsButton.TabIndex = 23;
            this.AddIncapsButton.Text = "Инкапс.";
            this.AddIncapsButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AddIncapsButton.UseVisualStyleBackColor = true;
            this.AddIncapsButton.Click += new System.EventHandler(this.AddIncapsButton_Click);
            // 
            // RemovePatternButton
            // 
            this.RemovePatternButton.Enabled = false;
            this.RemovePatternButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RemovePatternButton.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.square_red_remove_5341;
            this.RemovePatternButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RemovePatternButton.Location = new System.Drawing.Point(5, 93);
            this.RemovePatternButton.Name = "RemovePatternButton";
            this.RemovePatternButton.Size = new System.Drawing.Size(74, 25);
            this.RemovePatternButton.TabIndex = 22;
            this.RemovePatternButton.Text = "Шаблон";
            this.RemovePatternButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RemovePatternButton.UseVisualStyleBackColor = true;
            this.RemovePatternButton.Click += new System.EventHandler(this.RemovePatternButton_Click);
            // 
            // AddPatternButton
            // 
            this.AddPatternButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AddPatternButton.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.add_3;
            this.AddPatternButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddPatternButton.Location = new System.Drawing.Point(5, 66);
            this.AddPatternButton.Name = "AddPatternButton";
            this.AddPatternButton.Size = new System.Drawing.Size(74, 25);
            this.AddPatternButton.TabIndex = 21;
            this.AddPatternButton.Text = "Шаблон";
            this.AddPatternButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AddPatternButton.UseVisualStyleBackColor = true;
            this.AddPatternButton.Click += new System.EventHandler(this.AddPatternButton_Click);
            // 
            // RemoveVariantButton
            // 
            this.RemoveVariantButton.Enabled = false;
            this.RemoveVariantButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RemoveVariantButton.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.edit_remove_6641;
            this.RemoveVariantButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RemoveVariantButton.Location = new System.Drawing.Point(5, 32);
            this.RemoveVariantButton.Name = "RemoveVariantButton";
            this.RemoveVariantButton.Size = new System.Drawing.Size(74, 25);
            this.RemoveVariantButton.TabIndex = 20;
            this.RemoveVariantButton.Text = "Вариант";
            this.RemoveVariantButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RemoveVariantButton.UseVisualStyleBackColor = true;
            this.RemoveVariantButton.Click += new System.EventHandler(this.RemoveVariantButton_Click);
            // 
            // AddVariantButton
            // 
            this.AddVariantButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AddVariantButton.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.edit_add_5316;
            this.AddVariantButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddVariantButton.Location = new System.Drawing.Point(5, 4);
            this.AddVariantButton.Name = "AddVariantButton";
            this.AddVariantButton.Size = new System.Drawing.Size(74, 25);
            this.AddVariantButton.TabIndex = 19;
            this.AddVariantButton.Text = "Вариант";
            this.AddVariantButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AddVariantButton.UseVisualStyleBackColor = true;
            this.AddVariantButton.Click += new System.EventHandler(this.AddVariantButton_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.panel12);
            this.groupBox13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox13.Location = new System.Drawing.Point(1, 287);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(508, 221);
            this.groupBox13.TabIndex = 17;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Редактирование";
            // 
            // panel12
            // 
            this.panel12.Location = new System.Drawing.Point(4, 19);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(498, 197);
            this.panel12.TabIndex = 0;
            // 
            // expand_button
            // 
            this.expand_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.expand_9101;
            this.expand_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.expand_button.Location = new System.Drawing.Point(456, 3);
            this.expand_button.Name = "expand_button";
            this.expand_button.Size = new System.Drawing.Size(24, 23);
            this.expand_button.TabIndex = 15;
            this.expand_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.expand_button.UseVisualStyleBackColor = true;
            this.expand_button.Click += new System.EventHandler(this.ExpandRoutesButton_Click);
            // 
            // collapse_button
            // 
            this.collapse_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.toggle_1077;
            this.collapse_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.collapse_button.Location = new System.Drawing.Point(483, 3);
            this.collapse_button.Name = "collapse_button";
            this.collapse_button.Size = new System.Drawing.Size(23, 23);
            this.collapse_button.TabIndex = 16;
            this.collapse_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.collapse_button.UseVisualStyleBackColor = true;
            this.collapse_button.Click += new System.EventHandler(this.CollapseRoutesButton_Click);
            // 
            // treeList_SomeRoute
            // 
            this.treeList_SomeRoute.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Red;
            this.treeList_SomeRoute.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.Blue;
            this.treeList_SomeRoute.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.treeList_SomeRoute.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList_SomeRoute.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.treeList_SomeRoute.Appearance.SelectedRow.BackColor = System.Drawing.Color.Red;
            this.treeList_SomeRoute.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.Blue;
            this.treeList_SomeRoute.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.treeList_SomeRoute.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList_SomeRoute.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.treeList_SomeRoute.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList_SomeRoute.Location = new System.Drawing.Point(85, 4);
            this.treeList_SomeRoute.Name = "treeList_SomeRoute";
            this.treeList_SomeRoute.BeginUnboundLoad();
            this.treeList_SomeRoute.AppendNode(new object[] {
            "Вариант 1"}, -1);
            this.treeList_SomeRoute.EndUnboundLoad();
            this.treeList_SomeRoute.OptionsBehavior.Editable = false;
            this.treeList_SomeRoute.OptionsView.ShowIndicator = false;
            this.treeList_SomeRoute.OptionsView.ShowVertLines = false;
            this.treeList_SomeRoute.Size = new System.Drawing.Size(425, 276);
            this.treeList_SomeRoute.TabIndex = 1;
            this.treeList_SomeRoute.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TreeList1_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Маршрут №3";
            this.treeListColumn1.FieldName = "trb";
            this.treeListColumn1.MinWidth = 70;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 93;
            // 
            // xPage_Null
            // 
            this.xPage_Null.Name = "xPage_Null";
            this.xPage_Null.Size = new System.Drawing.Size(518, 467);
            this.xPage_Null.Text = "Null";
            // 
            // dS_map
            // 
            this.dS_map.DataSetName = "DS_map";
            this.dS_map.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // T_DevSelect
            // 
            this.T_DevSelect.DeleteObjectOnRemove = true;
            this.T_DevSelect.ObjectType = typeof(SOLLEVO._2RCS_DB.Devices);
            this.T_DevSelect.Session = this.session1;
            // 
            // dS_Dev
            // 
            this.dS_Dev.DataSetName = "DS_Devices";
            this.dS_Dev.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TreeMap
            // 
            this.TreeMap.AllowDrop = true;
            this.TreeMap.ContextMenuStrip = this.contextMenuStrip1;
            this.TreeMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TreeMap.HideSelection = false;
            this.TreeMap.Location = new System.Drawing.Point(0, 0);
            this.TreeMap.Name = "TreeMap";
            this.TreeMap.Size = new System.Drawing.Size(187, 487);
            this.TreeMap.TabIndex = 16;
            this.TreeMap.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeMap_ItemDrag);
            this.TreeMap.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeMap_BeforeSelect);
            this.TreeMap.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeMap_AfterSelect);
            this.TreeMap.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeMap_DragDrop);
            this.TreeMap.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeMap_DragEnter);
            this.TreeMap.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeMap_DragOver);
            this.TreeMap.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeMap_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pum_Add,
            this.pum_Add_M,
            this.pum_Del,
            this.pum_CloneDevice,
            this.pum_Del_M,
            this.pum_CurVal,
            this.toolStripMenuItem3,
            this.pum_Collapse,
            this.pum_Expand,
            this.pum_LDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(413, 208);
            // 
            // pum_Add
            // 
            this.pum_Add.Name = "pum_Add";
            this.pum_Add.Size = new System.Drawing.Size(412, 22);
            this.pum_Add.Text = "Добавить";
            this.pum_Add.Click += new System.EventHandler(this.b_AddDev_Click);
            // 
            // pum_Add_M
            // 
            this.pum_Add_M.Name = "pum_Add_M";
            this.pum_Add_M.Size = new System.Drawing.Size(412, 22);
            this.pum_Add_M.Text = "Добавить маршрут";
            this.pum_Add_M.Click += new System.EventHandler(this.b_AddRout_Click);
            // 
            // pum_Del
            // 
            this.pum_Del.Name = "pum_Del";
            this.pum_Del.Size = new System.Drawing.Size(412, 22);
            this.pum_Del.Text = "Удалить";
            this.pum_Del.Click += new System.EventHandler(this.pum_Del_Click);
            // 
            // pum_CloneDevice
            // 
            this.pum_CloneDevice.Name = "pum_CloneDevice";
            this.pum_CloneDevice.Size = new System.Drawing.Size(412, 22);
            this.pum_CloneDevice.Text = "Клонировать устройство";
            this.pum_CloneDevice.Click += new System.EventHandler(this.pum_CloneDevice_Click);
            // 
            // pum_Del_M
            // 
            this.pum_Del_M.Name = "pum_Del_M";
            this.pum_Del_M.Size = new System.Drawing.Size(412, 22);
            this.pum_Del_M.Text = "Удалить маршрут";
            this.pum_Del_M.Click += new System.EventHandler(this.b_DelRout_Click);
            // 
            // pum_CurVal
            // 
            this.pum_CurVal.Name = "pum_CurVal";
            this.pum_CurVal.Size = new System.Drawing.Size(412, 22);
            this.pum_CurVal.Text = "Показать текущие значения (необходим технологический режим)";
            this.pum_CurVal.Click += new System.EventHandler(this.pum_CurVal_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(409, 6);
            // 
            // pum_Collapse
            // 
            this.pum_Collapse.Name = "pum_Collapse";
            this.pum_Collapse.Size = new System.Drawing.Size(412, 22);
            this.pum_Collapse.Text = "Свернуть все";
            this.pum_Collapse.Click += new System.EventHandler(this.pum_Collapse_Click);
            // 
            // pum_Expand
            // 
            this.pum_Expand.Name = "pum_Expand";
            this.pum_Expand.Size = new System.Drawing.Size(412, 22);
            this.pum_Expand.Text = "Развернуть все";
            this.pum_Expand.Click += new System.EventHandler(this.pum_Expand_Click);
            // 
            // pum_LDel
            // 
            this.pum_LDel.Name = "pum_LDel";
            this.pum_LDel.Size = new System.Drawing.Size(412, 22);
            this.pum_LDel.Text = "Снять метку на удаление";
            this.pum_LDel.Click += new System.EventHandler(this.pum_LDel_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.groupControl8);
            this.panel7.Controls.Add(this.groupControl7);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 17);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(723, 162);
            this.panel7.TabIndex = 3;
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.ch_RecalcAll);
            this.groupControl8.Controls.Add(this.Need0);
            this.groupControl8.Controls.Add(this.C_MemType);
            this.groupControl8.Controls.Add(this.b_ReCalc);
            this.groupControl8.Controls.Add(this.label40);
            this.groupControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl8.Location = new System.Drawing.Point(347, 0);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(376, 162);
            this.groupControl8.TabIndex = 4;
            this.groupControl8.Text = "Действия";
            // 
            // ch_RecalcAll
            // 
            this.ch_RecalcAll.AutoSize = true;
            this.ch_RecalcAll.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ch_RecalcAll.Checked = true;
            this.ch_RecalcAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_RecalcAll.Location = new System.Drawing.Point(32, 138);
            this.ch_RecalcAll.Name = "ch_RecalcAll";
            this.ch_RecalcAll.Size = new System.Drawing.Size(298, 17);
            this.ch_RecalcAll.TabIndex = 4;
            this.ch_RecalcAll.Text = "Автоматически распределять сразу все типы памяти";
            this.ch_RecalcAll.UseVisualStyleBackColor = true;
            // 
            // Need0
            // 
            this.Need0.AutoSize = true;
            this.Need0.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Need0.Location = new System.Drawing.Point(74, 115);
            this.Need0.Name = "Need0";
            this.Need0.Size = new System.Drawing.Size(256, 17);
            this.Need0.TabIndex = 3;
            this.Need0.Text = "Не показывать объекты с нулевым размером";
            this.Need0.UseVisualStyleBackColor = true;
            this.Need0.CheckedChanged += new System.EventHandler(this.C_MemType_SelectedIndexChanged);
            // 
            // C_MemType
            // 
            this.C_MemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.C_MemType.FormattingEnabled = true;
            this.C_MemType.Items.AddRange(new object[] {
            "CPU RAM",
            "RAM",
            "FLASH",
            "EEPROM"});
            this.C_MemType.Location = new System.Drawing.Point(155, 26);
            this.C_MemType.Name = "C_MemType";
            this.C_MemType.Size = new System.Drawing.Size(121, 21);
            this.C_MemType.TabIndex = 0;
            this.C_MemType.SelectedIndexChanged += new System.EventHandler(this.C_MemType_SelectedIndexChanged);
            // 
            // b_ReCalc
            // 
            this.b_ReCalc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.b_ReCalc.Location = new System.Drawing.Point(55, 66);
            this.b_ReCalc.Name = "b_ReCalc";
            this.b_ReCalc.Size = new System.Drawing.Size(253, 42);
            this.b_ReCalc.TabIndex = 2;
            this.b_ReCalc.Text = "Автоматически распределить память";
            this.b_ReCalc.UseVisualStyleBackColor = true;
            this.b_ReCalc.Click += new System.EventHandler(this.b_ReCalc_Click);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(29, 29);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(126, 13);
            this.label40.TabIndex = 1;
            this.label40.Text = "Показывать объекты в";
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.label46);
            this.groupControl7.Controls.Add(this.z_flash);
            this.groupControl7.Controls.Add(this.label45);
            this.groupControl7.Controls.Add(this.label41);
            this.groupControl7.Controls.Add(this.z_eeprom);
            this.groupControl7.Controls.Add(this.label42);
            this.groupControl7.Controls.Add(this.label43);
            this.groupControl7.Controls.Add(this.z_fram);
            this.groupControl7.Controls.Add(this.label44);
            this.groupControl7.Controls.Add(this.z_sram);
            this.groupControl7.Controls.Add(this.v_sram);
            this.groupControl7.Controls.Add(this.v_eeprom);
            this.groupControl7.Controls.Add(this.v_fram);
            this.groupControl7.Controls.Add(this.v_flash);
            this.groupControl7.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl7.Location = new System.Drawing.Point(0, 0);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(347, 162);
            this.groupControl7.TabIndex = 3;
            this.groupControl7.Text = "Объем памяти";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(228, 30);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(78, 13);
            this.label46.TabIndex = 13;
            this.label46.Text = "Занято (байт)";
            // 
            // z_flash
            // 
            this.z_flash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.z_flash.Location = new System.Drawing.Point(219, 104);
            this.z_flash.Name = "z_flash";
            this.z_flash.ReadOnly = true;
            this.z_flash.Size = new System.Drawing.Size(112, 21);
            this.z_flash.TabIndex = 10;
            this.z_flash.Text = "0 / 0h";
            this.z_flash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(96, 30);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(70, 13);
            this.label45.TabIndex = 12;
            this.label45.Text = "Всего (байт)";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(12, 56);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(52, 13);
            this.label41.TabIndex = 0;
            this.label41.Text = "CPU RAM";
            // 
            // z_eeprom
            // 
            this.z_eeprom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.z_eeprom.Location = new System.Drawing.Point(219, 129);
            this.z_eeprom.Name = "z_eeprom";
            this.z_eeprom.ReadOnly = true;
            this.z_eeprom.Size = new System.Drawing.Size(112, 21);
            this.z_eeprom.TabIndex = 11;
            this.z_eeprom.Text = "0 / 0h";
            this.z_eeprom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 81);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(29, 13);
            this.label42.TabIndex = 1;
            this.label42.Text = "RAM";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(12, 106);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(38, 13);
            this.label43.TabIndex = 2;
            this.label43.Text = "FLASH";
            // 
            // z_fram
            // 
            this.z_fram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.z_fram.Location = new System.Drawing.Point(219, 79);
            this.z_fram.Name = "z_fram";
            this.z_fram.ReadOnly = true;
            this.z_fram.Size = new System.Drawing.Size(112, 21);
            this.z_fram.TabIndex = 9;
            this.z_fram.Text = "0 / 0h";
            this.z_fram.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(12, 131);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(48, 13);
            this.label44.TabIndex = 3;
            this.label44.Text = "EEPROM";
            // 
            // z_sram
            // 
            this.z_sram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.z_sram.Location = new System.Drawing.Point(219, 52);
            this.z_sram.Name = "z_sram";
            this.z_sram.ReadOnly = true;
            this.z_sram.Size = new System.Drawing.Size(112, 21);
            this.z_sram.TabIndex = 8;
            this.z_sram.Text = "0 / 0h";
            this.z_sram.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // v_sram
            // 
            this.v_sram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.v_sram.Location = new System.Drawing.Point(84, 52);
            this.v_sram.Name = "v_sram";
            this.v_sram.ReadOnly = true;
            this.v_sram.Size = new System.Drawing.Size(112, 21);
            this.v_sram.TabIndex = 4;
            this.v_sram.Text = "0 / 0h";
            this.v_sram.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // v_eeprom
            // 
            this.v_eeprom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.v_eeprom.Location = new System.Drawing.Point(84, 129);
            this.v_eeprom.Name = "v_eeprom";
            this.v_eeprom.ReadOnly = true;
            this.v_eeprom.Size = new System.Drawing.Size(112, 21);
            this.v_eeprom.TabIndex = 7;
            this.v_eeprom.Text = "0 / 0h";
            this.v_eeprom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // v_fram
            // 
            this.v_fram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.v_fram.Location = new System.Drawing.Point(84, 79);
            this.v_fram.Name = "v_fram";
            this.v_fram.ReadOnly = true;
            this.v_fram.Size = new System.Drawing.Size(112, 21);
            this.v_fram.TabIndex = 5;
            this.v_fram.Text = "0 / 0h";
            this.v_fram.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // v_flash
            // 
            this.v_flash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.v_flash.Location = new System.Drawing.Point(84, 104);
            this.v_flash.Name = "v_flash";
            this.v_flash.ReadOnly = true;
            this.v_flash.Size = new System.Drawing.Size(112, 21);
            this.v_flash.TabIndex = 6;
            this.v_flash.Text = "0 / 0h";
            this.v_flash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        }
        #endregion
    }
}
