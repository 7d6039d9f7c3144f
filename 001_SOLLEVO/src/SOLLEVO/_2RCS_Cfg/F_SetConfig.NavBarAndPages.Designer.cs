namespace SOLLEVO._2RCS_Cfg
{
public partial class F_SetConfig : System.Windows.Forms.Form
{
    #region Код, автоматически созданный конструктором форм Windows

    /// <summary> 
    /// Обязательный метод для поддержки конструктора - не изменяйте 
    /// содержимое данного метода при помощи редактора кода.
    /// </summary>
    private void InitializeComponentPart4()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_SetConfig));
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 584);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(851, 0);
        this.tableLayoutPanel1.TabIndex = 14;
        this.tableLayoutPanel1.Visible = false;
        // 
        // MainMenu
        // 
        this.MainMenu.ActiveGroup = this.navBarGroup1;
        this.MainMenu.Appearance.Background.BackColor = System.Drawing.SystemColors.Control;
        this.MainMenu.Appearance.Background.Options.UseBackColor = true;
        this.MainMenu.Dock = System.Windows.Forms.DockStyle.Left;
        this.MainMenu.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup3,
            this.navBarGroup2,
            this.Nav_Compil_Group});
        this.MainMenu.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItem1,
            this.navBarItem2,
            this.navBarItem3,
            this.navBarItem4,
            this.navBarItem5,
            this.navBarItem6,
            this.navBarItem7,
            this.navBarItem8,
            this.navBarItem9,
            this.navBarItem10,
            this.navBarItem11,
            this.Nav_Compil,
            this.nav_TAT,
            this.nav_MEK104});
        this.MainMenu.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInGroup;
        this.MainMenu.Location = new System.Drawing.Point(0, 49);
        this.MainMenu.Name = "MainMenu";
        this.MainMenu.OptionsNavPane.ExpandedWidth = 124;
        this.MainMenu.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.ExplorerBar;
        this.MainMenu.Size = new System.Drawing.Size(124, 535);
        this.MainMenu.TabIndex = 22;
        this.MainMenu.Text = "navBarControl1";
        this.MainMenu.View = new DevExpress.XtraNavBar.ViewInfo.StandardSkinExplorerBarViewInfoRegistrator("Visual Studio 2013 Light");
        // 
        // navBarGroup1
        // 
        this.navBarGroup1.Caption = "Основное";
        this.navBarGroup1.Expanded = true;
        this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem3),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem4),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem8),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem9),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem11),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nav_MEK104)});
        this.navBarGroup1.Name = "navBarGroup1";
        // 
        // navBarItem3
        // 
        this.navBarItem3.Caption = "Устройства";
        this.navBarItem3.Hint = "Устройства";
        this.navBarItem3.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem3.LargeImage")));
        this.navBarItem3.Name = "navBarItem3";
        this.navBarItem3.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem1_LinkClicked);
        // 
        // navBarItem4
        // 
        this.navBarItem4.Caption = "Настройка баз";
        this.navBarItem4.Hint = "Базы и их настройка";
        this.navBarItem4.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem4.LargeImage")));
        this.navBarItem4.Name = "navBarItem4";
        this.navBarItem4.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem5_LinkClicked);
        // 
        // navBarItem8
        // 
        this.navBarItem8.Caption = "Таблицы опроса";
        this.navBarItem8.Hint = "Таблицы опроса";
        this.navBarItem8.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem8.LargeImage")));
        this.navBarItem8.Name = "navBarItem8";
        this.navBarItem8.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem8_LinkClicked);
        // 
        // navBarItem9
        // 
        this.navBarItem9.Caption = "ModBus регистры";
        this.navBarItem9.Hint = "ModBus регистры";
        this.navBarItem9.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem9.LargeImage")));
        this.navBarItem9.Name = "navBarItem9";
        this.navBarItem9.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem9_LinkClicked);
        // 
        // navBarItem11
        // 
        this.navBarItem11.Caption = "Рассылки";
        this.navBarItem11.Hint = "Рассылки";
        this.navBarItem11.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem11.LargeImage")));
        this.navBarItem11.Name = "navBarItem11";
        this.navBarItem11.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem11_LinkClicked);
        // 
        // nav_MEK104
        // 
        this.nav_MEK104.Caption = "Протокол МЭК104";
        this.nav_MEK104.Hint = "Настройки протокола МЭК104";
        this.nav_MEK104.Name = "nav_MEK104";
        this.nav_MEK104.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nav_MEK104_LinkClicked);
        // 
        // navBarGroup3
        // 
        this.navBarGroup3.Caption = "Параметры";
        this.navBarGroup3.Expanded = true;
        this.navBarGroup3.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem6),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem7),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nav_TAT)});
        this.navBarGroup3.Name = "navBarGroup3";
        // 
        // navBarItem6
        // 
        this.navBarItem6.Caption = "Параметры регистратора";
        this.navBarItem6.Hint = "Параметры регистратора и настройка каналов";
        this.navBarItem6.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem6.LargeImage")));
        this.navBarItem6.Name = "navBarItem6";
        this.navBarItem6.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem3_LinkClicked);
        // 
        // navBarItem7
        // 
        this.navBarItem7.Caption = "Банки памяти";
        this.navBarItem7.Hint = "Банки памяти";
        this.navBarItem7.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem7.LargeImage")));
        this.navBarItem7.Name = "navBarItem7";
        this.navBarItem7.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem4_LinkClicked);
        // 
        // nav_TAT
        // 
        this.nav_TAT.Caption = "Автотестирование";
        this.nav_TAT.Hint = "Настройка автотестирования регистратора";
        this.nav_TAT.LargeImage = ((System.Drawing.Image)(resources.GetObject("nav_TAT.LargeImage")));
        this.nav_TAT.Name = "nav_TAT";
        this.nav_TAT.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nav_TAT_LinkClicked);
        // 
        // navBarGroup2
        // 
        this.navBarGroup2.Caption = "Память";
        this.navBarGroup2.Expanded = true;
        this.navBarGroup2.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem5)});
        this.navBarGroup2.Name = "navBarGroup2";
        // 
        // navBarItem5
        // 
        this.navBarItem5.Caption = "Распределение";
        this.navBarItem5.Hint = "Распределение памяти устройства";
        this.navBarItem5.LargeImage = global::SOLLEVO._2RCS_Cfg.Properties.Resources.pppoeconfig;
        this.navBarItem5.Name = "navBarItem5";
        this.navBarItem5.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem2_LinkClicked);
        // 
        // Nav_Compil_Group
        // 
        this.Nav_Compil_Group.Caption = "Компиляция";
        this.Nav_Compil_Group.Expanded = true;
        this.Nav_Compil_Group.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.Nav_Compil)});
        this.Nav_Compil_Group.Name = "Nav_Compil_Group";
        // 
        // Nav_Compil
        // 
        this.Nav_Compil.Caption = "Компилировать МАП";
        this.Nav_Compil.Hint = "Компилировать МАП";
        this.Nav_Compil.Name = "Nav_Compil";
        this.Nav_Compil.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.Nav_Compil_LinkClicked);
        // 
        // navBarItem1
        // 
        this.navBarItem1.Caption = "Устройства";
        this.navBarItem1.Name = "navBarItem1";
        // 
        // navBarItem2
        // 
        this.navBarItem2.Caption = "Базы";
        this.navBarItem2.Name = "navBarItem2";
        // 
        // navBarItem10
        // 
        this.navBarItem10.Caption = "Рассылки";
        this.navBarItem10.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem10.LargeImage")));
        this.navBarItem10.Name = "navBarItem10";
        // 
        // TC
        // 
        this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TC.Location = new System.Drawing.Point(124, 49);
        this.TC.Name = "TC";
        this.TC.PaintStyleName = "Standard";
        this.TC.SelectedTabPage = this.xPage_Dev;
        this.TC.Size = new System.Drawing.Size(727, 535);
        this.TC.TabIndex = 23;
        this.TC.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xPage_Dev,
            this.xPage_Mem,
            this.xPage_Id,
            this.xPage_Bank,
            this.xPage_TO,
            this.xPage_ModBus,
            this.xPage_DB_new,
            this.xPage_TAT,
            this.xPage_104});
        // 
        // xPage_Dev
        // 
        this.xPage_Dev.Controls.Add(this.splitContainer1);
        this.xPage_Dev.Controls.Add(this.f_Dev);
        this.xPage_Dev.Name = "xPage_Dev";
        this.xPage_Dev.Size = new System.Drawing.Size(723, 511);
        this.xPage_Dev.Text = "xPage_Dev";
        // 
        // splitContainer1
        // 
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.Location = new System.Drawing.Point(0, 0);
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Panel1.Controls.Add(this.xControl_Trees);
        this.splitContainer1.Panel2.Controls.Add(this.l_dev);
        this.splitContainer1.Panel2.Controls.Add(this.gb_Delal);
        this.splitContainer1.Size = new System.Drawing.Size(723, 511);
        this.splitContainer1.SplitterDistance = 191;
        this.splitContainer1.TabIndex = 18;
        // 
        // xControl_Trees
        // 
        this.xControl_Trees.Dock = System.Windows.Forms.DockStyle.Fill;
        this.xControl_Trees.Location = new System.Drawing.Point(0, 0);
        this.xControl_Trees.Name = "xControl_Trees";
        this.xControl_Trees.PaintStyleName = "Standard";
        this.xControl_Trees.SelectedTabPage = this.xPage_DevTree;
        this.xControl_Trees.Size = new System.Drawing.Size(191, 511);
        this.xControl_Trees.TabIndex = 17;
        this.xControl_Trees.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xPage_DevTree,
            this.xPage_RP});
        // 
        // xPage_DevTree
        // 
        this.xPage_DevTree.Controls.Add(this.TreeMap);
        this.xPage_DevTree.Name = "xPage_DevTree";
        this.xPage_DevTree.Size = new System.Drawing.Size(187, 487);
        this.xPage_DevTree.Text = "По каналам";
        // 
        // xPage_RP
        // 
        this.xPage_RP.Controls.Add(this.tree_RP);
        this.xPage_RP.Name = "xPage_RP";
        this.xPage_RP.Size = new System.Drawing.Size(187, 487);
        this.xPage_RP.Text = "По ТУ";
        this.xPage_RP.VisibleChanged += new System.EventHandler(this.xPage_RP_VisibleChanged);
        // 
        // tree_RP
        // 
        this.tree_RP.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tree_RP.HideSelection = false;
        this.tree_RP.Location = new System.Drawing.Point(0, 0);
        this.tree_RP.Name = "tree_RP";
        this.tree_RP.Size = new System.Drawing.Size(187, 487);
        this.tree_RP.TabIndex = 0;
        this.tree_RP.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_RP_AfterSelect);
        this.tree_RP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tree_RP_MouseClick);
        // 
        // l_dev
        // 
        this.l_dev.AutoSize = true;
        this.l_dev.Dock = System.Windows.Forms.DockStyle.Top;
        this.l_dev.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.l_dev.Location = new System.Drawing.Point(0, 0);
        this.l_dev.Name = "l_dev";
        this.l_dev.Size = new System.Drawing.Size(304, 17);
        this.l_dev.TabIndex = 0;
        this.l_dev.Text = "Работа со списком подключенных устройств";
        this.l_dev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // f_Dev
        // 
        this.f_Dev.AutoSize = true;
        this.f_Dev.BackColor = System.Drawing.SystemColors.Info;
        this.f_Dev.Dock = System.Windows.Forms.DockStyle.Top;
        this.f_Dev.Location = new System.Drawing.Point(0, 0);
        this.f_Dev.Name = "f_Dev";
        this.f_Dev.Size = new System.Drawing.Size(723, 0);
        this.f_Dev.TabIndex = 6;
        // 
        // xPage_Mem
        // 
        this.xPage_Mem.Controls.Add(this.groupControl9);
        this.xPage_Mem.Controls.Add(this.panel7);
        this.xPage_Mem.Controls.Add(this.f_mem);
        this.xPage_Mem.Name = "xPage_Mem";
        this.xPage_Mem.Size = new System.Drawing.Size(723, 511);
        this.xPage_Mem.Text = "xPage_Mem";
        // 
        // groupControl9
        // 
        this.groupControl9.Controls.Add(this.Grid_Obj);
        this.groupControl9.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupControl9.Location = new System.Drawing.Point(0, 179);
        this.groupControl9.Name = "groupControl9";
        this.groupControl9.Size = new System.Drawing.Size(723, 332);
        this.groupControl9.TabIndex = 8;
        this.groupControl9.Text = "Объекты в памяти";
        // 
        // Grid_Obj
        // 
        this.Grid_Obj.DataSource = this.T_ObjInMem;
        this.Grid_Obj.Dock = System.Windows.Forms.DockStyle.Fill;
        this.Grid_Obj.Location = new System.Drawing.Point(2, 21);
        this.Grid_Obj.MainView = this.View_Obj;
        this.Grid_Obj.Name = "Grid_Obj";
        this.Grid_Obj.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
        this.Grid_Obj.Size = new System.Drawing.Size(719, 309);
        this.Grid_Obj.TabIndex = 1;
        this.Grid_Obj.Tag = "0";
        this.Grid_Obj.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.View_Obj});
        this.Grid_Obj.Leave += new System.EventHandler(this.Grid_Obj_Leave);
        // 
        // T_ObjInMem
        // 
        this.T_ObjInMem.DeleteObjectOnRemove = true;
        this.T_ObjInMem.ObjectType = typeof(SOLLEVO._2RCS_DB.ObjInMem);
        this.T_ObjInMem.Session = this.session1;
        // 
        // View_Obj
        // 
        this.View_Obj.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName_Obj,
            this.colBegAdr_Obj,
            this.colSize_Obj,
            this.colba_h,
            this.colId5,
            this.colMove,
            this.colSubType_Obj,
            this.colType_Mem,
            this.colType_Obj,
            this.ColCalc,
            this.colIsRight});
        this.View_Obj.GridControl = this.Grid_Obj;
        this.View_Obj.Name = "View_Obj";
        this.View_Obj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
        this.View_Obj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
        this.View_Obj.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
        this.View_Obj.OptionsBehavior.Editable = false;
        this.View_Obj.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.EditFormInplaceHideCurrentRow;
        this.View_Obj.OptionsBehavior.ReadOnly = true;
        this.View_Obj.OptionsCustomization.AllowGroup = false;
        this.View_Obj.OptionsCustomization.AllowQuickHideColumns = false;
        this.View_Obj.OptionsCustomization.AllowSort = false;
        this.View_Obj.OptionsDetail.EnableDetailToolTip = true;
        this.View_Obj.OptionsEditForm.EditFormColumnCount = 1;
        this.View_Obj.OptionsView.ShowGroupPanel = false;
        this.View_Obj.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.View_Obj_RowCellClick);
        this.View_Obj.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.View_Obj_RowStyle);
        this.View_Obj.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.View_Obj_CustomColumnDisplayText);
        // 
        // colName_Obj
        // 
        this.colName_Obj.Caption = "Наименование объекта";
        this.colName_Obj.FieldName = "Name_Obj";
        this.colName_Obj.Name = "colName_Obj";
        this.colName_Obj.OptionsColumn.AllowEdit = false;
        this.colName_Obj.OptionsColumn.AllowFocus = false;
        this.colName_Obj.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
        this.colName_Obj.Visible = true;
        this.colName_Obj.VisibleIndex = 0;
        this.colName_Obj.Width = 341;
        // 
        // colBegAdr_Obj
        // 
        this.colBegAdr_Obj.Caption = "Начальный адрес";
        this.colBegAdr_Obj.ColumnEdit = this.repositoryItemTextEdit1;
        this.colBegAdr_Obj.DisplayFormat.FormatString = "X";
        this.colBegAdr_Obj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colBegAdr_Obj.FieldName = "BegAdr_Obj";
        this.colBegAdr_Obj.Name = "colBegAdr_Obj";
        this.colBegAdr_Obj.Visible = true;
        this.colBegAdr_Obj.VisibleIndex = 1;
        this.colBegAdr_Obj.Width = 87;
        // 
        // repositoryItemTextEdit1
        // 
        this.repositoryItemTextEdit1.AutoHeight = false;
        this.repositoryItemTextEdit1.DisplayFormat.FormatString = "X";
        this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repositoryItemTextEdit1.EditFormat.FormatString = "X";
        this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repositoryItemTextEdit1.Mask.EditMask = "[0-9a-fA-F]*";
        this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = true;
        this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        // 
        // colSize_Obj
        // 
        this.colSize_Obj.Caption = "Размер";
        this.colSize_Obj.DisplayFormat.FormatString = "X";
        this.colSize_Obj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colSize_Obj.FieldName = "Size_Obj";
        this.colSize_Obj.Name = "colSize_Obj";
        this.colSize_Obj.OptionsColumn.AllowEdit = false;
        this.colSize_Obj.OptionsColumn.AllowFocus = false;
        this.colSize_Obj.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
        this.colSize_Obj.Visible = true;
        this.colSize_Obj.VisibleIndex = 2;
        this.colSize_Obj.Width = 87;
        // 
        // colba_h
        // 
        this.colba_h.FieldName = "ba_h";
        this.colba_h.Name = "colba_h";
        this.colba_h.OptionsColumn.AllowEdit = false;
        this.colba_h.Width = 93;
        // 
        // colId5
        // 
        this.colId5.FieldName = "Id";
        this.colId5.Name = "colId5";
        // 
        // colMove
        // 
        this.colMove.FieldName = "Move";
        this.colMove.Name = "colMove";
        // 
        // colSubType_Obj
        // 
        this.colSubType_Obj.FieldName = "SubType_Obj";
        this.colSubType_Obj.Name = "colSubType_Obj";
        // 
        // colType_Mem
        // 
        this.colType_Mem.FieldName = "Type_Mem";
        this.colType_Mem.Name = "colType_Mem";
        // 
        // colType_Obj
        // 
        this.colType_Obj.FieldName = "Type_Obj";
        this.colType_Obj.Name = "colType_Obj";
        // 
        // ColCalc
        // 
        this.ColCalc.Caption = "Конечный адрес";
        this.ColCalc.DisplayFormat.FormatString = "X";
        this.ColCalc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.ColCalc.FieldName = "ColCalc";
        this.ColCalc.Name = "ColCalc";
        this.ColCalc.OptionsColumn.AllowEdit = false;
        this.ColCalc.OptionsColumn.AllowFocus = false;
        this.ColCalc.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
        this.ColCalc.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
        this.ColCalc.Visible = true;
        this.ColCalc.VisibleIndex = 3;
        // 
        // colIsRight
        // 
        this.colIsRight.Caption = "colIsRight";
        this.colIsRight.FieldName = "IsRigth";
        this.colIsRight.Name = "colIsRight";
        // 
        // f_mem
        // 
        this.f_mem.AutoSize = true;
        this.f_mem.BackColor = System.Drawing.SystemColors.Info;
        this.f_mem.Controls.Add(this.l_mem);
        this.f_mem.Dock = System.Windows.Forms.DockStyle.Top;
        this.f_mem.Location = new System.Drawing.Point(0, 0);
        this.f_mem.Name = "f_mem";
        this.f_mem.Size = new System.Drawing.Size(723, 17);
        this.f_mem.TabIndex = 7;
        // 
        // l_mem
        // 
        this.l_mem.AutoSize = true;
        this.l_mem.Dock = System.Windows.Forms.DockStyle.Top;
        this.l_mem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.l_mem.Location = new System.Drawing.Point(3, 0);
        this.l_mem.Name = "l_mem";
        this.l_mem.Size = new System.Drawing.Size(250, 17);
        this.l_mem.TabIndex = 0;
        this.l_mem.Text = "Распределение объектов по памяти";
        this.l_mem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // xPage_Id
        // 
        this.xPage_Id.Controls.Add(this.panel_IdReg);
        this.xPage_Id.Controls.Add(this.f_Id);
        this.xPage_Id.Name = "xPage_Id";
        this.xPage_Id.Size = new System.Drawing.Size(723, 511);
        this.xPage_Id.Text = "xPage_Id";
        // 
        // panel_IdReg
        // 
        this.panel_IdReg.Controls.Add(this.label16);
        this.panel_IdReg.Controls.Add(this.b_Read_SN);
        this.panel_IdReg.Controls.Add(this.groupBox6);
        this.panel_IdReg.Controls.Add(this.SerialNum);
        this.panel_IdReg.Controls.Add(this.groupBox5);
        this.panel_IdReg.Controls.Add(this.GB_chanel);
        this.panel_IdReg.Controls.Add(this.c_Hex);
        this.panel_IdReg.Controls.Add(this.NetAdr);
        this.panel_IdReg.Controls.Add(this.label15);
        this.panel_IdReg.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_IdReg.Location = new System.Drawing.Point(0, 17);
        this.panel_IdReg.Name = "panel_IdReg";
        this.panel_IdReg.Size = new System.Drawing.Size(723, 494);
        this.panel_IdReg.TabIndex = 25;
        // 
        // b_Read_SN
        // 
        this.b_Read_SN.Location = new System.Drawing.Point(352, 14);
        this.b_Read_SN.Name = "b_Read_SN";
        this.b_Read_SN.Size = new System.Drawing.Size(75, 23);
        this.b_Read_SN.TabIndex = 24;
        this.b_Read_SN.Text = "Прочитать";
        this.toolTip2.SetToolTip(this.b_Read_SN, "Прочитать серийный номер из подключенного регистратора");
        this.b_Read_SN.UseVisualStyleBackColor = true;
        this.b_Read_SN.Click += new System.EventHandler(this.b_Read_SN_Click);
        // 
        // c_Hex
        // 
        this.c_Hex.AutoSize = true;
        this.c_Hex.Location = new System.Drawing.Point(248, 39);
        this.c_Hex.Name = "c_Hex";
        this.c_Hex.Size = new System.Drawing.Size(49, 17);
        this.c_Hex.TabIndex = 23;
        this.c_Hex.Text = "hex?";
        this.c_Hex.UseVisualStyleBackColor = true;
        this.c_Hex.CheckedChanged += new System.EventHandler(this.m_Hex_CheckedChanged);
        // 
        // f_Id
        // 
        this.f_Id.AutoSize = true;
        this.f_Id.BackColor = System.Drawing.SystemColors.Info;
        this.f_Id.Controls.Add(this.l_Id);
        this.f_Id.Dock = System.Windows.Forms.DockStyle.Top;
        this.f_Id.Location = new System.Drawing.Point(0, 0);
        this.f_Id.Name = "f_Id";
        this.f_Id.Size = new System.Drawing.Size(723, 17);
        this.f_Id.TabIndex = 22;
        // 
        // l_Id
        // 
        this.l_Id.AutoSize = true;
        this.l_Id.Dock = System.Windows.Forms.DockStyle.Top;
        this.l_Id.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.l_Id.Location = new System.Drawing.Point(3, 0);
        this.l_Id.Name = "l_Id";
        this.l_Id.Size = new System.Drawing.Size(566, 17);
        this.l_Id.TabIndex = 0;
        this.l_Id.Text = "Идентификационная информация регистратора и параметры связи с устройствами";
        this.l_Id.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // xPage_Bank
        // 
        this.xPage_Bank.Controls.Add(this.panel2);
        this.xPage_Bank.Controls.Add(this.panel1);
        this.xPage_Bank.Controls.Add(this.f_Bank);
        this.xPage_Bank.Name = "xPage_Bank";
        this.xPage_Bank.Size = new System.Drawing.Size(723, 511);
        this.xPage_Bank.Text = "xPage_Bank";
        this.xPage_Bank.Leave += new System.EventHandler(this.xPage_Bank_Leave);
        // 
        // f_Bank
        // 
        this.f_Bank.AutoSize = true;
        this.f_Bank.BackColor = System.Drawing.SystemColors.Info;
        this.f_Bank.Controls.Add(this.l_Bank);
        this.f_Bank.Dock = System.Windows.Forms.DockStyle.Top;
        this.f_Bank.Location = new System.Drawing.Point(0, 0);
        this.f_Bank.Name = "f_Bank";
        this.f_Bank.Size = new System.Drawing.Size(723, 17);
        this.f_Bank.TabIndex = 10;
        // 
        // l_Bank
        // 
        this.l_Bank.AutoSize = true;
        this.l_Bank.Dock = System.Windows.Forms.DockStyle.Top;
        this.l_Bank.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.l_Bank.Location = new System.Drawing.Point(3, 0);
        this.l_Bank.Name = "l_Bank";
        this.l_Bank.Size = new System.Drawing.Size(469, 17);
        this.l_Bank.TabIndex = 0;
        this.l_Bank.Text = "Описание и состав микросхем памяти установленной в регистраторе";
        this.l_Bank.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // xPage_TO
        // 
        this.xPage_TO.Controls.Add(this.groupControl2);
        this.xPage_TO.Controls.Add(this.groupControl1);
        this.xPage_TO.Controls.Add(this.flowLayoutPanel1);
        this.xPage_TO.Name = "xPage_TO";
        this.xPage_TO.Size = new System.Drawing.Size(723, 511);
        this.xPage_TO.Text = "xPage_TO";
        // 
        // groupControl2
        // 
        this.groupControl2.Controls.Add(this.G_TTRows);
        this.groupControl2.Controls.Add(this.panelControl4);
        this.groupControl2.Controls.Add(this.toolStrip2);
        this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupControl2.Location = new System.Drawing.Point(153, 17);
        this.groupControl2.Name = "groupControl2";
        this.groupControl2.Padding = new System.Windows.Forms.Padding(5);
        this.groupControl2.Size = new System.Drawing.Size(570, 494);
        this.groupControl2.TabIndex = 13;
        this.groupControl2.Text = "Содержание таблицы";
        // 
        // G_TTRows
        // 
        this.G_TTRows.DataSource = this.T_TT_Rows;
        this.G_TTRows.Dock = System.Windows.Forms.DockStyle.Fill;
        this.G_TTRows.Location = new System.Drawing.Point(7, 88);
        this.G_TTRows.MainView = this.View_TTRows;
        this.G_TTRows.Name = "G_TTRows";
        this.G_TTRows.Size = new System.Drawing.Size(556, 399);
        this.G_TTRows.TabIndex = 13;
        this.G_TTRows.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.View_TTRows});
        // 
        // T_TT_Rows
        // 
        this.T_TT_Rows.DeleteObjectOnRemove = true;
        this.T_TT_Rows.ObjectType = typeof(SOLLEVO._2RCS_DB.TT_Rows);
        this.T_TT_Rows.Session = this.session1;
        // 
        // View_TTRows
        // 
        this.View_TTRows.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId4,
            this.gridColumn7,
            this.gridColumn8,
            this.colIdx2,
            this.colNum1,
            this.colNum2});
        this.View_TTRows.GridControl = this.G_TTRows;
        this.View_TTRows.Name = "View_TTRows";
        this.View_TTRows.OptionsDetail.EnableMasterViewMode = false;
        this.View_TTRows.OptionsView.ShowGroupPanel = false;
        // 
        // colId4
        // 
        this.colId4.FieldName = "Id";
        this.colId4.Name = "colId4";
        // 
        // gridColumn7
        // 
        this.gridColumn7.FieldName = "Id_Table!";
        this.gridColumn7.Name = "gridColumn7";
        // 
        // gridColumn8
        // 
        this.gridColumn8.FieldName = "Id_Table!Key";
        this.gridColumn8.Name = "gridColumn8";
        // 
        // colIdx2
        // 
        this.colIdx2.Caption = "Номер записи";
        this.colIdx2.FieldName = "Idx";
        this.colIdx2.Name = "colIdx2";
        this.colIdx2.OptionsColumn.AllowEdit = false;
        this.colIdx2.OptionsColumn.ReadOnly = true;
        this.colIdx2.Visible = true;
        this.colIdx2.VisibleIndex = 0;
        // 
        // colNum1
        // 
        this.colNum1.Caption = "Год";
        this.colNum1.FieldName = "Num1";
        this.colNum1.Name = "colNum1";
        this.colNum1.Visible = true;
        this.colNum1.VisibleIndex = 1;
        // 
        // colNum2
        // 
        this.colNum2.Caption = "Месяц";
        this.colNum2.FieldName = "Num2";
        this.colNum2.Name = "colNum2";
        this.colNum2.Visible = true;
        this.colNum2.VisibleIndex = 2;
        // 
        // panelControl4
        // 
        this.panelControl4.Controls.Add(this.cb_TTType);
        this.panelControl4.Controls.Add(this.labelControl8);
        this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelControl4.Location = new System.Drawing.Point(7, 51);
        this.panelControl4.Name = "panelControl4";
        this.panelControl4.Size = new System.Drawing.Size(556, 37);
        this.panelControl4.TabIndex = 12;
        // 
        // cb_TTType
        // 
        this.cb_TTType.Location = new System.Drawing.Point(125, 8);
        this.cb_TTType.Name = "cb_TTType";
        this.cb_TTType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cb_TTType.Properties.Items.AddRange(new object[] {
            "Годовая",
            "Месячная",
            "Суточная",
            "Часовая"});
        this.cb_TTType.Size = new System.Drawing.Size(139, 20);
        this.cb_TTType.TabIndex = 1;
        this.cb_TTType.SelectedIndexChanged += new System.EventHandler(this.cb_TTType_SelectedIndexChanged);
        // 
        // labelControl8
        // 
        this.labelControl8.Location = new System.Drawing.Point(21, 11);
        this.labelControl8.Name = "labelControl8";
        this.labelControl8.Size = new System.Drawing.Size(65, 13);
        this.labelControl8.TabIndex = 0;
        this.labelControl8.Text = "Тип таблицы";
        // 
        // toolStrip2
        // 
        this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.b_AddTORow,
            this.b_DelTORow});
        this.toolStrip2.Location = new System.Drawing.Point(7, 26);
        this.toolStrip2.Name = "toolStrip2";
        this.toolStrip2.Size = new System.Drawing.Size(556, 25);
        this.toolStrip2.TabIndex = 11;
        this.toolStrip2.Text = "toolStrip2";
        // 
        // b_AddTORow
        // 
        this.b_AddTORow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.b_AddTORow.Image = ((System.Drawing.Image)(resources.GetObject("b_AddTORow.Image")));
        this.b_AddTORow.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.b_AddTORow.Name = "b_AddTORow";
        this.b_AddTORow.Size = new System.Drawing.Size(23, 22);
        this.b_AddTORow.Text = "Добавить запись";
        this.b_AddTORow.Click += new System.EventHandler(this.b_AddTORow_Click);
        // 
        // b_DelTORow
        // 
        this.b_DelTORow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.b_DelTORow.Image = ((System.Drawing.Image)(resources.GetObject("b_DelTORow.Image")));
        this.b_DelTORow.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.b_DelTORow.Name = "b_DelTORow";
        this.b_DelTORow.Size = new System.Drawing.Size(23, 22);
        this.b_DelTORow.Text = "Удалить текущую запись";
        this.b_DelTORow.Click += new System.EventHandler(this.b_DelTORow_Click);
        // 
        // groupControl1
        // 
        this.groupControl1.Controls.Add(this.G_TO);
        this.groupControl1.Controls.Add(this.toolStrip1);
        this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
        this.groupControl1.Location = new System.Drawing.Point(0, 17);
        this.groupControl1.Name = "groupControl1";
        this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
        this.groupControl1.Size = new System.Drawing.Size(153, 494);
        this.groupControl1.TabIndex = 12;
        this.groupControl1.Text = "Список таблиц опроса";
        // 
        // G_TO
        // 
        this.G_TO.DataSource = this.T_TimeTable;
        this.G_TO.Dock = System.Windows.Forms.DockStyle.Fill;
        this.G_TO.Location = new System.Drawing.Point(7, 51);
        this.G_TO.MainView = this.View_TO;
        this.G_TO.Name = "G_TO";
        this.G_TO.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemComboBox2,
            this.repositoryItemComboBox3});
        this.G_TO.Size = new System.Drawing.Size(139, 436);
        this.G_TO.TabIndex = 11;
        this.G_TO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.View_TO});
        // 
        // View_TO
        // 
        this.View_TO.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId3,
            this.colIdx1});
        this.View_TO.GridControl = this.G_TO;
        this.View_TO.Name = "View_TO";
        this.View_TO.OptionsBehavior.Editable = false;
        this.View_TO.OptionsDetail.EnableMasterViewMode = false;
        this.View_TO.OptionsView.ShowGroupPanel = false;
        this.View_TO.Click += new System.EventHandler(this.View_TO_Click);
        // 
        // colId3
        // 
        this.colId3.FieldName = "Id";
        this.colId3.Name = "colId3";
        // 
        // colIdx1
        // 
        this.colIdx1.Caption = "Номер таблицы";
        this.colIdx1.FieldName = "Idx";
        this.colIdx1.Name = "colIdx1";
        this.colIdx1.Visible = true;
        this.colIdx1.VisibleIndex = 0;
        // 
        // repositoryItemComboBox1
        // 
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        // 
        // repositoryItemLookUpEdit1
        // 
        this.repositoryItemLookUpEdit1.AutoHeight = false;
        this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        // 
        // repositoryItemComboBox2
        // 
        this.repositoryItemComboBox2.AutoHeight = false;
        this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
        // 
        // repositoryItemComboBox3
        // 
        this.repositoryItemComboBox3.AutoHeight = false;
        this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox3.Items.AddRange(new object[] {
            "р",
            "о",
            "л"});
        this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
        // 
        // toolStrip1
        // 
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.b_AddTablTime,
            this.b_DelTablTime});
        this.toolStrip1.Location = new System.Drawing.Point(7, 26);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new System.Drawing.Size(139, 25);
        this.toolStrip1.TabIndex = 10;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // b_AddTablTime
        // 
        this.b_AddTablTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.b_AddTablTime.Image = ((System.Drawing.Image)(resources.GetObject("b_AddTablTime.Image")));
        this.b_AddTablTime.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.b_AddTablTime.Name = "b_AddTablTime";
        this.b_AddTablTime.Size = new System.Drawing.Size(23, 22);
        this.b_AddTablTime.Text = "Добавить таблицу";
        this.b_AddTablTime.Click += new System.EventHandler(this.b_AddTablTime_Click);
        // 
        // b_DelTablTime
        // 
        this.b_DelTablTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.b_DelTablTime.Image = ((System.Drawing.Image)(resources.GetObject("b_DelTablTime.Image")));
        this.b_DelTablTime.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.b_DelTablTime.Name = "b_DelTablTime";
        this.b_DelTablTime.Size = new System.Drawing.Size(23, 22);
        this.b_DelTablTime.Text = "Удалить текущую таблицу";
        this.b_DelTablTime.Click += new System.EventHandler(this.b_DelTablTime_Click);
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.AutoSize = true;
        this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Info;
        this.flowLayoutPanel1.Controls.Add(this.l_TO);
        this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new System.Drawing.Size(723, 17);
        this.flowLayoutPanel1.TabIndex = 7;
        // 
        // l_TO
        // 
        this.l_TO.AutoSize = true;
        this.l_TO.Dock = System.Windows.Forms.DockStyle.Top;
        this.l_TO.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.l_TO.Location = new System.Drawing.Point(3, 0);
        this.l_TO.Name = "l_TO";
        this.l_TO.Size = new System.Drawing.Size(194, 17);
        this.l_TO.TabIndex = 0;
        this.l_TO.Text = "Работа с таблицами опроса";
        this.l_TO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // xPage_ModBus
        // 
        this.xPage_ModBus.Controls.Add(this.MB_tree);
        this.xPage_ModBus.Controls.Add(this.MBTab);
        this.xPage_ModBus.Controls.Add(this.flowLayoutPanel2);
        this.xPage_ModBus.Name = "xPage_ModBus";
        this.xPage_ModBus.Size = new System.Drawing.Size(723, 511);
        this.xPage_ModBus.Text = "xPage_ModBus";
        // 
        // MB_tree
        // 
        this.MB_tree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.MB_tree.HideSelection = false;
        this.MB_tree.Location = new System.Drawing.Point(0, 17);
        this.MB_tree.Name = "MB_tree";
        this.MB_tree.Size = new System.Drawing.Size(235, 494);
        this.MB_tree.TabIndex = 10;
        this.MB_tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.MB_tree_AfterSelect);
        this.MB_tree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MB_tree_MouseClick);
        // 
        // MBTab
        // 
        this.MBTab.Appearance.BackColor = System.Drawing.SystemColors.Control;
        this.MBTab.Appearance.Options.UseBackColor = true;
        this.MBTab.Dock = System.Windows.Forms.DockStyle.Right;
        this.MBTab.Location = new System.Drawing.Point(235, 17);
        this.MBTab.Name = "MBTab";
        this.MBTab.PaintStyleName = "Standard";
        this.MBTab.SelectedTabPage = this.Page_Cell;
        this.MBTab.Size = new System.Drawing.Size(488, 494);
        this.MBTab.TabIndex = 11;
        this.MBTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.Page_Cell,
            this.Page_DI,
            this.Page_Reg});
        // 
        // Page_Cell
        // 
        this.Page_Cell.Controls.Add(this.groupControl10);
        this.Page_Cell.Name = "Page_Cell";
        this.Page_Cell.Size = new System.Drawing.Size(484, 470);
        this.Page_Cell.Text = "Page_Cell";
        // 
        // groupControl10
        // 
        this.groupControl10.Controls.Add(this.panel9);
        this.groupControl10.Controls.Add(this.t_NBD_Cell);
        this.groupControl10.Controls.Add(this.groupControl11);
        this.groupControl10.Controls.Add(this.label70);
        this.groupControl10.Controls.Add(this.label69);
        this.groupControl10.Controls.Add(this.b_LogCellSelect);
        this.groupControl10.Controls.Add(this.N_NumBit);
        this.groupControl10.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupControl10.Location = new System.Drawing.Point(0, 0);
        this.groupControl10.Name = "groupControl10";
        this.groupControl10.Size = new System.Drawing.Size(484, 470);
        this.groupControl10.TabIndex = 3;
        this.groupControl10.Text = "Логические ячейки";
        // 
        // panel9
        // 
        this.panel9.Controls.Add(this.b_Cell_Del);
        this.panel9.Controls.Add(this.b_Cell_OK);
        this.panel9.Controls.Add(this.b_Cell_No);
        this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel9.Location = new System.Drawing.Point(2, 424);
        this.panel9.Name = "panel9";
        this.panel9.Size = new System.Drawing.Size(480, 44);
        this.panel9.TabIndex = 13;
        // 
        // b_Cell_Del
        // 
        this.b_Cell_Del.Location = new System.Drawing.Point(192, 12);
        this.b_Cell_Del.Name = "b_Cell_Del";
        this.b_Cell_Del.Size = new System.Drawing.Size(75, 23);
        this.b_Cell_Del.TabIndex = 13;
        this.b_Cell_Del.Text = "Удалить";
        this.b_Cell_Del.UseVisualStyleBackColor = true;
        this.b_Cell_Del.Click += new System.EventHandler(this.b_Cell_Del_Click);
        // 
        // b_Cell_OK
        // 
        this.b_Cell_OK.Location = new System.Drawing.Point(44, 12);
        this.b_Cell_OK.Name = "b_Cell_OK";
        this.b_Cell_OK.Size = new System.Drawing.Size(75, 23);
        this.b_Cell_OK.TabIndex = 11;
        this.b_Cell_OK.Text = "button3";
        this.b_Cell_OK.UseVisualStyleBackColor = true;
        this.b_Cell_OK.Click += new System.EventHandler(this.b_Cell_OK_Click);
        // 
        // b_Cell_No
        // 
        this.b_Cell_No.Location = new System.Drawing.Point(368, 12);
        this.b_Cell_No.Name = "b_Cell_No";
        this.b_Cell_No.Size = new System.Drawing.Size(75, 23);
        this.b_Cell_No.TabIndex = 12;
        this.b_Cell_No.Text = "Отмена";
        this.b_Cell_No.UseVisualStyleBackColor = true;
        this.b_Cell_No.Click += new System.EventHandler(this.b_Cell_No_Click);
        // 
        // t_NBD_Cell
        // 
        this.t_NBD_Cell.Location = new System.Drawing.Point(172, 129);
        this.t_NBD_Cell.Name = "t_NBD_Cell";
        this.t_NBD_Cell.ReadOnly = true;
        this.t_NBD_Cell.Size = new System.Drawing.Size(100, 21);
        this.t_NBD_Cell.TabIndex = 16;
        // 
        // groupControl11
        // 
        this.groupControl11.Controls.Add(this.rb_MB_Cell_Ind);
        this.groupControl11.Controls.Add(this.rb_MB_Cell_Adr);
        this.groupControl11.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupControl11.Location = new System.Drawing.Point(2, 21);
        this.groupControl11.Name = "groupControl11";
        this.groupControl11.Size = new System.Drawing.Size(480, 73);
        this.groupControl11.TabIndex = 0;
        this.groupControl11.Text = "Вид ячейки";
        // 
        // rb_MB_Cell_Ind
        // 
        this.rb_MB_Cell_Ind.AutoSize = true;
        this.rb_MB_Cell_Ind.Location = new System.Drawing.Point(106, 34);
        this.rb_MB_Cell_Ind.Name = "rb_MB_Cell_Ind";
        this.rb_MB_Cell_Ind.Size = new System.Drawing.Size(90, 17);
        this.rb_MB_Cell_Ind.TabIndex = 3;
        this.rb_MB_Cell_Ind.TabStop = true;
        this.rb_MB_Cell_Ind.Text = "Индекс базы";
        this.rb_MB_Cell_Ind.UseVisualStyleBackColor = true;
        this.rb_MB_Cell_Ind.CheckedChanged += new System.EventHandler(this.rb_MB_Cell_Ind_CheckedChanged);
        // 
        // rb_MB_Cell_Adr
        // 
        this.rb_MB_Cell_Adr.AutoSize = true;
        this.rb_MB_Cell_Adr.Location = new System.Drawing.Point(242, 34);
        this.rb_MB_Cell_Adr.Name = "rb_MB_Cell_Adr";
        this.rb_MB_Cell_Adr.Size = new System.Drawing.Size(97, 17);
        this.rb_MB_Cell_Adr.TabIndex = 4;
        this.rb_MB_Cell_Adr.TabStop = true;
        this.rb_MB_Cell_Adr.Text = "Адрес буфера";
        this.rb_MB_Cell_Adr.UseVisualStyleBackColor = true;
        this.rb_MB_Cell_Adr.CheckedChanged += new System.EventHandler(this.rb_MB_Cell_Ind_CheckedChanged);
        // 
        // label70
        // 
        this.label70.AutoSize = true;
        this.label70.Location = new System.Drawing.Point(74, 132);
        this.label70.Name = "label70";
        this.label70.Size = new System.Drawing.Size(71, 13);
        this.label70.TabIndex = 15;
        this.label70.Text = "База (адрес)";
        // 
        // label69
        // 
        this.label69.AutoSize = true;
        this.label69.Location = new System.Drawing.Point(74, 172);
        this.label69.Name = "label69";
        this.label69.Size = new System.Drawing.Size(65, 13);
        this.label69.TabIndex = 14;
        this.label69.Text = "Номер бита";
        // 
        // b_LogCellSelect
        // 
        this.b_LogCellSelect.Location = new System.Drawing.Point(278, 129);
        this.b_LogCellSelect.Name = "b_LogCellSelect";
        this.b_LogCellSelect.Size = new System.Drawing.Size(120, 20);
        this.b_LogCellSelect.TabIndex = 2;
        this.b_LogCellSelect.Text = "Выбрать значение";
        this.b_LogCellSelect.UseVisualStyleBackColor = true;
        this.b_LogCellSelect.Click += new System.EventHandler(this.b_LogCellSelect_Click);
        // 
        // N_NumBit
        // 
        this.N_NumBit.Location = new System.Drawing.Point(172, 170);
        this.N_NumBit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
        this.N_NumBit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.N_NumBit.Name = "N_NumBit";
        this.N_NumBit.Size = new System.Drawing.Size(62, 21);
        this.N_NumBit.TabIndex = 5;
        this.N_NumBit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.N_NumBit.ValueChanged += new System.EventHandler(this.N_NumBit_ValueChanged);
        // 
        // Page_DI
        // 
        this.Page_DI.Controls.Add(this.groupControl12);
        this.Page_DI.Name = "Page_DI";
        this.Page_DI.Size = new System.Drawing.Size(484, 470);
        this.Page_DI.Text = "Page_DI";
        // 
        // groupControl12
        // 
        this.groupControl12.Controls.Add(this.t_ParVal_DI);
        this.groupControl12.Controls.Add(this.panel10);
        this.groupControl12.Controls.Add(this.label72);
        this.groupControl12.Controls.Add(this.t_NBD_DI);
        this.groupControl12.Controls.Add(this.label71);
        this.groupControl12.Controls.Add(this.b_DInp_Select);
        this.groupControl12.Controls.Add(this.label63);
        this.groupControl12.Controls.Add(this.N_NumBit_DI);
        this.groupControl12.Controls.Add(this.N_NumRow_DI);
        this.groupControl12.Controls.Add(this.label62);
        this.groupControl12.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupControl12.Location = new System.Drawing.Point(0, 0);
        this.groupControl12.Name = "groupControl12";
        this.groupControl12.Size = new System.Drawing.Size(484, 470);
        this.groupControl12.TabIndex = 4;
        this.groupControl12.Text = "Дискретные входы";
        // 
        // t_ParVal_DI
        // 
        this.t_ParVal_DI.Location = new System.Drawing.Point(170, 78);
        this.t_ParVal_DI.Name = "t_ParVal_DI";
        this.t_ParVal_DI.ReadOnly = true;
        this.t_ParVal_DI.Size = new System.Drawing.Size(100, 21);
        this.t_ParVal_DI.TabIndex = 21;
        this.t_ParVal_DI.TextChanged += new System.EventHandler(this.t_NBD_DI_TextChanged);
        // 
        // panel10
        // 
        this.panel10.Controls.Add(this.b_DI_Del);
        this.panel10.Controls.Add(this.b_DI_OK);
        this.panel10.Controls.Add(this.b_DI_No);
        this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel10.Location = new System.Drawing.Point(2, 424);
        this.panel10.Name = "panel10";
        this.panel10.Size = new System.Drawing.Size(480, 44);
        this.panel10.TabIndex = 19;
        // 
        // b_DI_Del
        // 
        this.b_DI_Del.Location = new System.Drawing.Point(192, 12);
        this.b_DI_Del.Name = "b_DI_Del";
        this.b_DI_Del.Size = new System.Drawing.Size(75, 23);
        this.b_DI_Del.TabIndex = 13;
        this.b_DI_Del.Text = "Удалить";
        this.b_DI_Del.UseVisualStyleBackColor = true;
        this.b_DI_Del.Click += new System.EventHandler(this.b_DI_Del_Click);
        // 
        // b_DI_OK
        // 
        this.b_DI_OK.Location = new System.Drawing.Point(44, 12);
        this.b_DI_OK.Name = "b_DI_OK";
        this.b_DI_OK.Size = new System.Drawing.Size(75, 23);
        this.b_DI_OK.TabIndex = 11;
        this.b_DI_OK.Text = "button3";
        this.b_DI_OK.UseVisualStyleBackColor = true;
        this.b_DI_OK.Click += new System.EventHandler(this.b_DI_OK_Click);
        // 
        // b_DI_No
        // 
        this.b_DI_No.Location = new System.Drawing.Point(368, 12);
        this.b_DI_No.Name = "b_DI_No";
        this.b_DI_No.Size = new System.Drawing.Size(75, 23);
        this.b_DI_No.TabIndex = 12;
        this.b_DI_No.Text = "Отмена";
        this.b_DI_No.UseVisualStyleBackColor = true;
        this.b_DI_No.Click += new System.EventHandler(this.b_DI_No_Click);
        // 
        // label72
        // 
        this.label72.AutoSize = true;
        this.label72.Location = new System.Drawing.Point(72, 81);
        this.label72.Name = "label72";
        this.label72.Size = new System.Drawing.Size(59, 13);
        this.label72.TabIndex = 20;
        this.label72.Text = "Смещение";
        // 
        // t_NBD_DI
        // 
        this.t_NBD_DI.Location = new System.Drawing.Point(170, 44);
        this.t_NBD_DI.Name = "t_NBD_DI";
        this.t_NBD_DI.ReadOnly = true;
        this.t_NBD_DI.Size = new System.Drawing.Size(100, 21);
        this.t_NBD_DI.TabIndex = 18;
        this.t_NBD_DI.TextChanged += new System.EventHandler(this.t_NBD_DI_TextChanged);
        // 
        // label71
        // 
        this.label71.AutoSize = true;
        this.label71.Location = new System.Drawing.Point(72, 47);
        this.label71.Name = "label71";
        this.label71.Size = new System.Drawing.Size(30, 13);
        this.label71.TabIndex = 17;
        this.label71.Text = "База";
        // 
        // b_DInp_Select
        // 
        this.b_DInp_Select.Location = new System.Drawing.Point(291, 54);
        this.b_DInp_Select.Name = "b_DInp_Select";
        this.b_DInp_Select.Size = new System.Drawing.Size(123, 32);
        this.b_DInp_Select.TabIndex = 2;
        this.b_DInp_Select.Text = "Выбрать значение";
        this.b_DInp_Select.UseVisualStyleBackColor = true;
        this.b_DInp_Select.Click += new System.EventHandler(this.b_DInp_Select_Click);
        // 
        // label63
        // 
        this.label63.AutoSize = true;
        this.label63.Location = new System.Drawing.Point(72, 167);
        this.label63.Name = "label63";
        this.label63.Size = new System.Drawing.Size(75, 13);
        this.label63.TabIndex = 8;
        this.label63.Text = "Номер записи";
        // 
        // N_NumBit_DI
        // 
        this.N_NumBit_DI.Location = new System.Drawing.Point(170, 122);
    }
    #endregion
}
}
