namespace SOLLEVO._2RCC_MPro
{
    partial class ProBrowser
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.Progrid = new DevExpress.XtraGrid.GridControl();
            this.Pro_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_NewProj = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DelProj = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Pro_Users = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ExpImpPro = new System.Windows.Forms.ToolStripMenuItem();
            this.c_Projects = new DevExpress.Xpo.XPCollection(this.components);
            this.ProView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.Versgrid = new DevExpress.XtraGrid.GridControl();
            this.Vers_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_StartCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.m_VersToArc = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CopyVersInWork = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DelVers = new System.Windows.Forms.ToolStripMenuItem();
            this.c_Vers = new DevExpress.Xpo.XPCollection(this.components);
            this.VersView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIdx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate_Create = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate_LastUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrim1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Regsgrid = new DevExpress.XtraGrid.GridControl();
            this.Regs_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MapComp = new System.Windows.Forms.ToolStripMenuItem();
            this.c_Regs = new DevExpress.Xpo.XPCollection(this.components);
            this.RegView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.colSN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetAdr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsActualMap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCMap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsPort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCOM_Port = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCOM_Speed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCOM_Parity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colN_Block = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colN_Try = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeOut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate_Comp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colE_IP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colE_Port = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsCompil = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.c_Users = new DevExpress.Xpo.XPCollection(this.components);
            this.m_NPPro_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_NPVers_Edit = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Progrid)).BeginInit();
            this.Pro_contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_Projects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Versgrid)).BeginInit();
            this.Vers_contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_Vers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VersView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regsgrid)).BeginInit();
            this.Regs_contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_Regs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c_Users)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.splitContainerControl1.Panel1.Controls.Add(this.Progrid);
            this.splitContainerControl1.Panel1.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainerControl1.Panel1.ShowCaption = true;
            this.splitContainerControl1.Panel1.Text = "Проекты";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(714, 492);
            this.splitContainerControl1.SplitterPosition = 241;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // Progrid
            // 
            this.Progrid.AllowDrop = true;
            this.Progrid.ContextMenuStrip = this.Pro_contextMenu;
            this.Progrid.DataSource = this.c_Projects;
            this.Progrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Progrid.Location = new System.Drawing.Point(5, 5);
            this.Progrid.MainView = this.ProView;
            this.Progrid.Name = "Progrid";
            this.Progrid.Size = new System.Drawing.Size(227, 459);
            this.Progrid.TabIndex = 0;
            this.Progrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ProView});
            this.Progrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.Progrid_DragDrop);
            this.Progrid.DragOver += new System.Windows.Forms.DragEventHandler(this.Progrid_DragOver);
            this.Progrid.DoubleClick += new System.EventHandler(this.Progrid_DoubleClick);
            // 
            // Pro_contextMenu
            // 
            this.Pro_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_NewProj,
            this.m_DelProj,
            this.m_Pro_Users,
            this.m_ExpImpPro,
            this.m_NPPro_edit});
            this.Pro_contextMenu.Items.Add("Учетные записи пользователей", null, (s, e) => new F_Users(dbc).ShowDialog());
            this.Pro_contextMenu.Items.Add("Импорт описаний устройств и справочных данных", null, (s, e) => new F_devimport(dbc).ShowDialog());
            this.Pro_contextMenu.Name = "Pro_contextMenu";
            this.Pro_contextMenu.Size = new System.Drawing.Size(359, 114);
            // 
            // m_NewProj
            // 
            this.m_NewProj.Name = "m_NewProj";
            this.m_NewProj.Size = new System.Drawing.Size(358, 22);
            this.m_NewProj.Text = "Создать новый проект";
            this.m_NewProj.Click += new System.EventHandler(this.m_NewProj_Click);
            // 
            // m_DelProj
            // 
            this.m_DelProj.Name = "m_DelProj";
            this.m_DelProj.Size = new System.Drawing.Size(358, 22);
            this.m_DelProj.Text = "Удалить текущий проект";
            this.m_DelProj.Click += new System.EventHandler(this.m_DelProj_Click);
            // 
            // m_Pro_Users
            // 
            this.m_Pro_Users.Name = "m_Pro_Users";
            this.m_Pro_Users.Size = new System.Drawing.Size(358, 22);
            this.m_Pro_Users.Text = "Детализация прав доступа на проект в конфигураторе";
            this.m_Pro_Users.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.m_Pro_Users.Click += new System.EventHandler(this.m_Pro_Users_Click);
            // 
            // m_ExpImpPro
            // 
            this.m_ExpImpPro.Name = "m_ExpImpPro";
            this.m_ExpImpPro.Size = new System.Drawing.Size(358, 22);
            this.m_ExpImpPro.Text = "Экспорт/импорт проекта";
            this.m_ExpImpPro.Click += new System.EventHandler(this.m_ExpImpPro_Click);
            // 
            // c_Projects
            // 
            this.c_Projects.ObjectType = typeof(SOLLEVO._2RCS_DB.Projects);
            // 
            // ProView
            // 
            this.ProView.Appearance.CardCaption.Options.UseTextOptions = true;
            this.ProView.Appearance.CardCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colName,
            this.colPrim});
            this.ProView.FocusedCardTopFieldIndex = 0;
            this.ProView.GridControl = this.Progrid;
            this.ProView.Name = "ProView";
            this.ProView.OptionsBehavior.Editable = false;
            this.ProView.OptionsBehavior.ReadOnly = true;
            this.ProView.OptionsView.ShowQuickCustomizeButton = false;
            this.ProView.ViewCaption = "Проекты";
            this.ProView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ProView_FocusedRowChanged);
            // 
            // colId
            // 
            this.colId.Caption = "Идентификатор";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colName
            // 
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colPrim
            // 
            this.colPrim.Caption = "Примечание";
            this.colPrim.FieldName = "Prim";
            this.colPrim.Name = "colPrim";
            this.colPrim.Visible = true;
            this.colPrim.VisibleIndex = 1;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Padding = new System.Windows.Forms.Padding(5);
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.splitContainerControl2.Panel1.Controls.Add(this.Versgrid);
            this.splitContainerControl2.Panel1.ShowCaption = true;
            this.splitContainerControl2.Panel1.Text = "Версии";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.splitContainerControl2.Panel2.Controls.Add(this.Regsgrid);
            this.splitContainerControl2.Panel2.ShowCaption = true;
            this.splitContainerControl2.Panel2.Text = "Регистраторы";
            this.splitContainerControl2.Size = new System.Drawing.Size(468, 492);
            this.splitContainerControl2.SplitterPosition = 165;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // Versgrid
            // 
            this.Versgrid.ContextMenuStrip = this.Vers_contextMenu;
            this.Versgrid.DataSource = this.c_Vers;
            this.Versgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Versgrid.Location = new System.Drawing.Point(0, 0);
            this.Versgrid.MainView = this.VersView;
            this.Versgrid.Name = "Versgrid";
            this.Versgrid.Size = new System.Drawing.Size(454, 142);
            this.Versgrid.TabIndex = 0;
            this.Versgrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.VersView});
            this.Versgrid.DoubleClick += new System.EventHandler(this.Versgrid_DoubleClick);
            // 
            // Vers_contextMenu
            // 
            this.Vers_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_StartCfg,
            this.m_VersToArc,
            this.m_CopyVersInWork,
            this.m_DelVers,
            this.m_NPVers_Edit});
            this.Vers_contextMenu.Name = "Vers_contextMenu";
            this.Vers_contextMenu.Size = new System.Drawing.Size(241, 114);
            this.Vers_contextMenu.Text = "Исправить Наименование/Примечание";
            // 
            // m_StartCfg
            // 
            this.m_StartCfg.Name = "m_StartCfg";
            this.m_StartCfg.Size = new System.Drawing.Size(240, 22);
            this.m_StartCfg.Text = "Запуск конфигуратора";
            this.m_StartCfg.Click += new System.EventHandler(this.m_StartCfg_Click);
            // 
            // m_VersToArc
            // 
            this.m_VersToArc.Name = "m_VersToArc";
            this.m_VersToArc.Size = new System.Drawing.Size(240, 22);
            this.m_VersToArc.Text = "Заархивировать версию";
            this.m_VersToArc.Click += new System.EventHandler(this.m_VersToArc_Click);
            // 
            // m_CopyVersInWork
            // 
            this.m_CopyVersInWork.Name = "m_CopyVersInWork";
            this.m_CopyVersInWork.Size = new System.Drawing.Size(240, 22);
            this.m_CopyVersInWork.Text = "Скопировать и сделать рабочей";
            this.m_CopyVersInWork.Click += new System.EventHandler(this.m_CopyVersInWork_Click);
            // 
            // m_DelVers
            // 
            this.m_DelVers.Name = "m_DelVers";
            this.m_DelVers.Size = new System.Drawing.Size(240, 22);
            this.m_DelVers.Text = "Удалить версию";
            this.m_DelVers.Click += new System.EventHandler(this.m_DelVers_Click);
            // 
            // c_Vers
            // 
            this.c_Vers.ObjectType = typeof(SOLLEVO._2RCS_DB.Proj_Versions);
            this.c_Vers.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[Id]", DevExpress.Xpo.DB.SortingDirection.Ascending)});
            // 
            // VersView
            // 
            this.VersView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIdx,
            this.colDate_Create,
            this.colDate_LastUpdate,
            this.colId1,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.colPrim1});
            this.VersView.GridControl = this.Versgrid;
            this.VersView.Name = "VersView";
            this.VersView.OptionsBehavior.Editable = false;
            this.VersView.OptionsBehavior.ReadOnly = true;
            this.VersView.OptionsDetail.EnableMasterViewMode = false;
            this.VersView.OptionsDetail.ShowDetailTabs = false;
            this.VersView.OptionsView.ShowGroupPanel = false;
            this.VersView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.VersView_FocusedRowChanged);
            // 
            // colIdx
            // 
            this.colIdx.Caption = "№";
            this.colIdx.FieldName = "Idx";
            this.colIdx.Name = "colIdx";
            this.colIdx.Visible = true;
            this.colIdx.VisibleIndex = 0;
            this.colIdx.Width = 35;
            // 
            // colDate_Create
            // 
            this.colDate_Create.Caption = "Дата создания";
            this.colDate_Create.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colDate_Create.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate_Create.FieldName = "Date_Create";
            this.colDate_Create.Name = "colDate_Create";
            this.colDate_Create.Visible = true;
            this.colDate_Create.VisibleIndex = 1;
            this.colDate_Create.Width = 100;
            // 
            // colDate_LastUpdate
            // 
            this.colDate_LastUpdate.Caption = "Дата модификации";
            this.colDate_LastUpdate.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colDate_LastUpdate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate_LastUpdate.FieldName = "Date_LastUpdate";
            this.colDate_LastUpdate.Name = "colDate_LastUpdate";
            this.colDate_LastUpdate.Visible = true;
            this.colDate_LastUpdate.VisibleIndex = 2;
            this.colDate_LastUpdate.Width = 100;
            // 
            // colId1
            // 
            this.colId1.FieldName = "Id";
            this.colId1.Name = "colId1";
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "Id_Proj!";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "Id_Proj!Key";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "Status!";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Статус";
            this.gridColumn4.FieldName = "Status.Name";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 77;
            // 
            // colPrim1
            // 
            this.colPrim1.Caption = "Описание";
            this.colPrim1.FieldName = "Prim";
            this.colPrim1.Name = "colPrim1";
            this.colPrim1.Visible = true;
            this.colPrim1.VisibleIndex = 4;
            this.colPrim1.Width = 124;
            // 
            // Regsgrid
            // 
            this.Regsgrid.ContextMenuStrip = this.Regs_contextMenu;
            this.Regsgrid.DataSource = this.c_Regs;
            this.Regsgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Regsgrid.Location = new System.Drawing.Point(0, 0);
            this.Regsgrid.MainView = this.RegView;
            this.Regsgrid.Name = "Regsgrid";
            this.Regsgrid.Size = new System.Drawing.Size(454, 289);
            this.Regsgrid.TabIndex = 0;
            this.Regsgrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.RegView});
            // 
            // Regs_contextMenu
            // 
            this.Regs_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MapComp});
            this.Regs_contextMenu.Name = "Regs_contextMenu";
            this.Regs_contextMenu.Size = new System.Drawing.Size(153, 26);
            // 
            // m_MapComp
            // 
            this.m_MapComp.Name = "m_MapComp";
            this.m_MapComp.Size = new System.Drawing.Size(152, 22);
            this.m_MapComp.Text = "Сравнить мапы";
            this.m_MapComp.Click += new System.EventHandler(this.m_MapComp_Click);
            // 
            // c_Regs
            // 
            this.c_Regs.ObjectType = typeof(SOLLEVO._2RCS_DB.Regs);
            // 
            // RegView
            // 
            this.RegView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSN,
            this.colNetAdr,
            this.colIsActualMap,
            this.colCMap,
            this.colIsPort,
            this.colCOM_Port,
            this.colCOM_Speed,
            this.colCOM_Parity,
            this.colN_Block,
            this.colN_Try,
            this.colTimeOut,
            this.colDate_Comp,
            this.colDescription,
            this.colE_IP,
            this.colE_Port,
            this.colIsCompil,
            this.colId2,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10});
            this.RegView.FocusedCardTopFieldIndex = 0;
            this.RegView.GridControl = this.Regsgrid;
            this.RegView.Name = "RegView";
            this.RegView.OptionsBehavior.Editable = false;
            this.RegView.OptionsBehavior.ReadOnly = true;
            this.RegView.OptionsView.ShowQuickCustomizeButton = false;
            this.RegView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.RegView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RegView_MouseDown);
            // 
            // colSN
            // 
            this.colSN.Caption = "C";
            this.colSN.FieldName = "SN";
            this.colSN.Name = "colSN";
            // 
            // colNetAdr
            // 
            this.colNetAdr.Caption = "Сетевой адрес";
            this.colNetAdr.FieldName = "NetAdr";
            this.colNetAdr.Name = "colNetAdr";
            this.colNetAdr.Visible = true;
            this.colNetAdr.VisibleIndex = 0;
            // 
            // colIsActualMap
            // 
            this.colIsActualMap.Caption = "Актуальность мапа";
            this.colIsActualMap.FieldName = "IsActualMap";
            this.colIsActualMap.Name = "colIsActualMap";
            this.colIsActualMap.Visible = true;
            this.colIsActualMap.VisibleIndex = 1;
            // 
            // colCMap
            // 
            this.colCMap.FieldName = "CMap";
            this.colCMap.Name = "colCMap";
            // 
            // colIsPort
            // 
            this.colIsPort.Caption = "Связь через COM-порт?";
            this.colIsPort.FieldName = "IsPort";
            this.colIsPort.Name = "colIsPort";
            // 
            // colCOM_Port
            // 
            this.colCOM_Port.Caption = "Порт для связи";
            this.colCOM_Port.FieldName = "COM_Port";
            this.colCOM_Port.Name = "colCOM_Port";
            // 
            // colCOM_Speed
            // 
            this.colCOM_Speed.Caption = "Скорость";
            this.colCOM_Speed.FieldName = "COM_Speed";
            this.colCOM_Speed.Name = "colCOM_Speed";
            // 
            // colCOM_Parity
            // 
            this.colCOM_Parity.Caption = "Формат";
            this.colCOM_Parity.FieldName = "COM_Parity";
            this.colCOM_Parity.Name = "colCOM_Parity";
            // 
            // colN_Block
            // 
            this.colN_Block.Caption = "Размер блока";
            this.colN_Block.FieldName = "N_Block";
            this.colN_Block.Name = "colN_Block";
            // 
            // colN_Try
            // 
            this.colN_Try.Caption = "Количество попыток";
            this.colN_Try.FieldName = "N_Try";
            this.colN_Try.Name = "colN_Try";
            // 
            // colTimeOut
            // 
            this.colTimeOut.Caption = "Таймаут";
            this.colTimeOut.FieldName = "TimeOut";
            this.colTimeOut.Name = "colTimeOut";
            // 
            // colDate_Comp
            // 
            this.colDate_Comp.Caption = "Дата компиляции мапа";
            this.colDate_Comp.FieldName = "Date_Comp";
            this.colDate_Comp.Name = "colDate_Comp";
            this.colDate_Comp.Visible = true;
            this.colDate_Comp.VisibleIndex = 2;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Описание";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            // 
            // colE_IP
            // 
            this.colE_IP.FieldName = "E_IP";
            this.colE_IP.Name = "colE_IP";
            // 
            // colE_Port
            // 
            this.colE_Port.FieldName = "E_Port";
            this.colE_Port.Name = "colE_Port";
            // 
            // colIsCompil
            // 
            this.colIsCompil.FieldName = "IsCompil";
            this.colIsCompil.Name = "colIsCompil";
            // 
            // colId2
            // 
            this.colId2.FieldName = "Id";
            this.colId2.Name = "colId2";
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "Id_Point!";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Точка установки";
            this.gridColumn6.FieldName = "Id_Point.Name";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = "Id_ProjVers!";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = "Id_ProjVers!Key";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "Id_Prototype!";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.FieldName = "Id_Prototype!Key";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // c_Users
            // 
            this.c_Users.ObjectType = typeof(SOLLEVO._2RCS_DB.Users);
            // 
            // m_NPPro_edit
            // 
            this.m_NPPro_edit.Name = "m_NPPro_edit";
            this.m_NPPro_edit.Size = new System.Drawing.Size(358, 22);
            this.m_NPPro_edit.Text = "Исправить Наименование/Примечание";
            this.m_NPPro_edit.Click += new System.EventHandler(this.Progrid_DoubleClick);
            // 
            // m_NPVers_Edit
            // 
            this.m_NPVers_Edit.Name = "m_NPVers_Edit";
            this.m_NPVers_Edit.Size = new System.Drawing.Size(240, 22);
            this.m_NPVers_Edit.Text = "Исправить описание версии";
            this.m_NPVers_Edit.Click += new System.EventHandler(this.Versgrid_DoubleClick);
            // 
            // ProBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 492);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "ProBrowser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Браузер проектов";
            this.Load += new System.EventHandler(this.ProBrowser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Progrid)).EndInit();
            this.Pro_contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_Projects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Versgrid)).EndInit();
            this.Vers_contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_Vers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VersView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regsgrid)).EndInit();
            this.Regs_contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_Regs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c_Users)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl Progrid;
        private DevExpress.Xpo.XPCollection c_Projects;
        private DevExpress.Xpo.XPCollection c_Vers;
        private DevExpress.Xpo.XPCollection c_Regs;
        private DevExpress.XtraGrid.Views.Card.CardView ProView;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPrim;
        private DevExpress.XtraGrid.GridControl Versgrid;
        private DevExpress.XtraGrid.Views.Grid.GridView VersView;
        private DevExpress.XtraGrid.Columns.GridColumn colDate_Create;
        private DevExpress.XtraGrid.Columns.GridColumn colDate_LastUpdate;
        private DevExpress.XtraGrid.Columns.GridColumn colId1;
        private DevExpress.XtraGrid.Columns.GridColumn colIdx;
        private DevExpress.XtraGrid.Columns.GridColumn colSN;
        private DevExpress.XtraGrid.Columns.GridColumn colNetAdr;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActualMap;
        private DevExpress.XtraGrid.GridControl Regsgrid;
        private DevExpress.XtraGrid.Views.Card.CardView RegView;
        private System.Windows.Forms.ContextMenuStrip Pro_contextMenu;
        private System.Windows.Forms.ToolStripMenuItem m_NewProj;
        private System.Windows.Forms.ToolStripMenuItem m_DelProj;
        private System.Windows.Forms.ContextMenuStrip Vers_contextMenu;
        private System.Windows.Forms.ToolStripMenuItem m_StartCfg;
        private System.Windows.Forms.ContextMenuStrip Regs_contextMenu;
        private System.Windows.Forms.ToolStripMenuItem m_MapComp;
        private System.Windows.Forms.ToolStripMenuItem m_VersToArc;
        private DevExpress.XtraGrid.Columns.GridColumn colCMap;
        private DevExpress.XtraGrid.Columns.GridColumn colCOM_Parity;
        private DevExpress.XtraGrid.Columns.GridColumn colCOM_Port;
        private DevExpress.XtraGrid.Columns.GridColumn colCOM_Speed;
        private DevExpress.XtraGrid.Columns.GridColumn colDate_Comp;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colE_IP;
        private DevExpress.XtraGrid.Columns.GridColumn colE_Port;
        private DevExpress.XtraGrid.Columns.GridColumn colId2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCompil;
        private DevExpress.XtraGrid.Columns.GridColumn colIsPort;
        private DevExpress.XtraGrid.Columns.GridColumn colN_Block;
        private DevExpress.XtraGrid.Columns.GridColumn colN_Try;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeOut;
        private DevExpress.Xpo.XPCollection c_Users;
        private System.Windows.Forms.ToolStripMenuItem m_Pro_Users;
        private System.Windows.Forms.ToolStripMenuItem m_CopyVersInWork;
        private System.Windows.Forms.ToolStripMenuItem m_DelVers;
        private System.Windows.Forms.ToolStripMenuItem m_ExpImpPro;
        private DevExpress.XtraGrid.Columns.GridColumn colPrim1;
        private System.Windows.Forms.ToolStripMenuItem m_NPPro_edit;
        private System.Windows.Forms.ToolStripMenuItem m_NPVers_Edit;
    }
}
