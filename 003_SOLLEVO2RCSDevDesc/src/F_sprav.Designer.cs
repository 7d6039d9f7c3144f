using SOLLEVO._2RCS_Cfg;
namespace SOLLEVO._2RCS_DevDesc
{
    partial class F_sprav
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_sprav));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.VidDev = new DevExpress.XtraTab.XtraTabPage();
            this.g_VD = new DevExpress.XtraGrid.GridControl();
            this.viddevBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Devices1 = new DS_Devices();
            this.v_VD = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.b_VDMinus = new DevExpress.XtraEditors.SimpleButton();
            this.b_VDPlus = new DevExpress.XtraEditors.SimpleButton();
            this.AttrType = new DevExpress.XtraTab.XtraTabPage();
            this.g_AT = new DevExpress.XtraGrid.GridControl();
            this.attrTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.v_AT = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.b_ATMinus = new DevExpress.XtraEditors.SimpleButton();
            this.b_ATPlus = new DevExpress.XtraEditors.SimpleButton();
            this.InConfig = new DevExpress.XtraTab.XtraTabPage();
            this.g_VDConf = new DevExpress.XtraGrid.GridControl();
            this.viddevConfBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.v_VDConf = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.b_VidConf_Del = new DevExpress.XtraEditors.SimpleButton();
            this.b_VidConf_Add = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.VidDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g_VD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viddevBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Devices1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_VD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.AttrType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g_AT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attrTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_AT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.InConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g_VDConf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viddevConfBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_VDConf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.VidDev;
            this.xtraTabControl1.Size = new System.Drawing.Size(491, 419);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.VidDev,
            this.AttrType,
            this.InConfig});
            // 
            // VidDev
            // 
            this.VidDev.Controls.Add(this.g_VD);
            this.VidDev.Controls.Add(this.panelControl1);
            this.VidDev.Name = "VidDev";
            this.VidDev.Size = new System.Drawing.Size(485, 391);
            this.VidDev.Text = "Виды устройств (Граффити)";
            // 
            // g_VD
            // 
            this.g_VD.DataSource = this.viddevBindingSource;
            this.g_VD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g_VD.Location = new System.Drawing.Point(0, 36);
            this.g_VD.MainView = this.v_VD;
            this.g_VD.Name = "g_VD";
            this.g_VD.Size = new System.Drawing.Size(485, 355);
            this.g_VD.TabIndex = 3;
            this.g_VD.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.v_VD});
            // 
            // viddevBindingSource
            // 
            this.viddevBindingSource.DataMember = "Vid_dev";
            this.viddevBindingSource.DataSource = this.dS_Devices1;
            // 
            // dS_Devices1
            // 
            this.dS_Devices1.DataSetName = "DS_Devices";
            this.dS_Devices1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // v_VD
            // 
            this.v_VD.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colName});
            this.v_VD.GridControl = this.g_VD;
            this.v_VD.Name = "v_VD";
            this.v_VD.OptionsDetail.EnableMasterViewMode = false;
            this.v_VD.OptionsDetail.ShowDetailTabs = false;
            this.v_VD.OptionsView.ShowGroupPanel = false;
            // 
            // colId
            // 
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
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.b_VDMinus);
            this.panelControl1.Controls.Add(this.b_VDPlus);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(485, 36);
            this.panelControl1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(238, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(245, 32);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Справочник видов устройств по типу применения (для Граффити)";
            // 
            // b_VDMinus
            // 
            this.b_VDMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.b_VDMinus.Dock = System.Windows.Forms.DockStyle.Left;
            this.b_VDMinus.Image = ((System.Drawing.Image)(resources.GetObject("b_VDMinus.Image")));
            this.b_VDMinus.Location = new System.Drawing.Point(120, 2);
            this.b_VDMinus.Name = "b_VDMinus";
            this.b_VDMinus.Size = new System.Drawing.Size(118, 32);
            this.b_VDMinus.TabIndex = 1;
            this.b_VDMinus.Text = "Удалить";
            this.b_VDMinus.Click += new System.EventHandler(this.b_VDMinus_Click);
            // 
            // b_VDPlus
            // 
            this.b_VDPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.b_VDPlus.Dock = System.Windows.Forms.DockStyle.Left;
            this.b_VDPlus.Image = ((System.Drawing.Image)(resources.GetObject("b_VDPlus.Image")));
            this.b_VDPlus.Location = new System.Drawing.Point(2, 2);
            this.b_VDPlus.Name = "b_VDPlus";
            this.b_VDPlus.Size = new System.Drawing.Size(118, 32);
            this.b_VDPlus.TabIndex = 0;
            this.b_VDPlus.Text = "Добавить";
            this.b_VDPlus.Click += new System.EventHandler(this.b_VDPlus_Click);
            // 
            // AttrType
            // 
            this.AttrType.Controls.Add(this.g_AT);
            this.AttrType.Controls.Add(this.panelControl2);
            this.AttrType.Name = "AttrType";
            this.AttrType.Size = new System.Drawing.Size(485, 391);
            this.AttrType.Text = "Типы атрибутов";
            // 
            // g_AT
            // 
            this.g_AT.DataSource = this.attrTypeBindingSource;
            this.g_AT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g_AT.Location = new System.Drawing.Point(0, 36);
            this.g_AT.MainView = this.v_AT;
            this.g_AT.Name = "g_AT";
            this.g_AT.Size = new System.Drawing.Size(485, 355);
            this.g_AT.TabIndex = 3;
            this.g_AT.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.v_AT});
            // 
            // attrTypeBindingSource
            // 
            this.attrTypeBindingSource.DataMember = "AttrType";
            this.attrTypeBindingSource.DataSource = this.dS_Devices1;
            // 
            // v_AT
            // 
            this.v_AT.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId1,
            this.colName1});
            this.v_AT.GridControl = this.g_AT;
            this.v_AT.Name = "v_AT";
            this.v_AT.OptionsView.ShowGroupPanel = false;
            // 
            // colId1
            // 
            this.colId1.FieldName = "Id";
            this.colId1.Name = "colId1";
            // 
            // colName1
            // 
            this.colName1.Caption = "Наименование";
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            this.colName1.Visible = true;
            this.colName1.VisibleIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.b_ATMinus);
            this.panelControl2.Controls.Add(this.b_ATPlus);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(485, 36);
            this.panelControl2.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(236, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(247, 32);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Справочник типов параметров по конечному назначению";
            // 
            // b_ATMinus
            // 
            this.b_ATMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.b_ATMinus.Dock = System.Windows.Forms.DockStyle.Left;
            this.b_ATMinus.Image = ((System.Drawing.Image)(resources.GetObject("b_ATMinus.Image")));
            this.b_ATMinus.Location = new System.Drawing.Point(119, 2);
            this.b_ATMinus.Name = "b_ATMinus";
            this.b_ATMinus.Size = new System.Drawing.Size(117, 32);
            this.b_ATMinus.TabIndex = 1;
            this.b_ATMinus.Text = "Удалить";
            this.b_ATMinus.Click += new System.EventHandler(this.b_ATMinus_Click);
            // 
            // b_ATPlus
            // 
            this.b_ATPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.b_ATPlus.Dock = System.Windows.Forms.DockStyle.Left;
            this.b_ATPlus.Image = ((System.Drawing.Image)(resources.GetObject("b_ATPlus.Image")));
            this.b_ATPlus.Location = new System.Drawing.Point(2, 2);
            this.b_ATPlus.Name = "b_ATPlus";
            this.b_ATPlus.Size = new System.Drawing.Size(117, 32);
            this.b_ATPlus.TabIndex = 0;
            this.b_ATPlus.Text = "Добавить";
            this.b_ATPlus.Click += new System.EventHandler(this.b_ATPlus_Click);
            // 
            // InConfig
            // 
            this.InConfig.Controls.Add(this.g_VDConf);
            this.InConfig.Controls.Add(this.panelControl3);
            this.InConfig.Name = "InConfig";
            this.InConfig.Size = new System.Drawing.Size(485, 391);
            this.InConfig.Text = "Виды устройств (Конфигуратор)";
            // 
            // g_VDConf
            // 
            this.g_VDConf.DataSource = this.viddevConfBindingSource;
            this.g_VDConf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g_VDConf.Location = new System.Drawing.Point(0, 36);
            this.g_VDConf.MainView = this.v_VDConf;
            this.g_VDConf.Name = "g_VDConf";
            this.g_VDConf.Size = new System.Drawing.Size(485, 355);
            this.g_VDConf.TabIndex = 4;
            this.g_VDConf.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.v_VDConf});
            // 
            // viddevConfBindingSource
            // 
            this.viddevConfBindingSource.DataMember = "Vid_dev_conf";
            this.viddevConfBindingSource.DataSource = this.dS_Devices1;
            // 
            // v_VDConf
            // 
            this.v_VDConf.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.v_VDConf.GridControl = this.g_VDConf;
            this.v_VDConf.Name = "v_VDConf";
            this.v_VDConf.OptionsDetail.EnableMasterViewMode = false;
            this.v_VDConf.OptionsDetail.ShowDetailTabs = false;
            this.v_VDConf.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "Id";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Наименование";
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.labelControl3);
            this.panelControl3.Controls.Add(this.b_VidConf_Del);
            this.panelControl3.Controls.Add(this.b_VidConf_Add);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(485, 36);
            this.panelControl3.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(236, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(247, 32);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Справочник видов устройств по типу применения (для Конфигуратора)";
            // 
            // b_VidConf_Del
            // 
            this.b_VidConf_Del.Cursor = System.Windows.Forms.Cursors.Hand;
            this.b_VidConf_Del.Dock = System.Windows.Forms.DockStyle.Left;
            this.b_VidConf_Del.Image = ((System.Drawing.Image)(resources.GetObject("b_VidConf_Del.Image")));
            this.b_VidConf_Del.Location = new System.Drawing.Point(119, 2);
            this.b_VidConf_Del.Name = "b_VidConf_Del";
            this.b_VidConf_Del.Size = new System.Drawing.Size(117, 32);
            this.b_VidConf_Del.TabIndex = 1;
            this.b_VidConf_Del.Text = "Удалить";
            this.b_VidConf_Del.Click += new System.EventHandler(this.b_VidConf_Del_Click);
            // 
            // b_VidConf_Add
            // 
            this.b_VidConf_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.b_VidConf_Add.Dock = System.Windows.Forms.DockStyle.Left;
            this.b_VidConf_Add.Image = ((System.Drawing.Image)(resources.GetObject("b_VidConf_Add.Image")));
            this.b_VidConf_Add.Location = new System.Drawing.Point(2, 2);
            this.b_VidConf_Add.Name = "b_VidConf_Add";
            this.b_VidConf_Add.Size = new System.Drawing.Size(117, 32);
            this.b_VidConf_Add.TabIndex = 0;
            this.b_VidConf_Add.Text = "Добавить";
            this.b_VidConf_Add.Click += new System.EventHandler(this.b_VidConf_Add_Click);
            // 
            // F_sprav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 419);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "F_sprav";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Справочные данные";
            this.Load += new System.EventHandler(this.F_sprav_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.VidDev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g_VD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viddevBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Devices1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_VD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.AttrType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g_AT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attrTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_AT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.InConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g_VDConf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viddevConfBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_VDConf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage VidDev;
        private DevExpress.XtraTab.XtraTabPage AttrType;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton b_VDMinus;
        private DevExpress.XtraEditors.SimpleButton b_VDPlus;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton b_ATMinus;
        private DevExpress.XtraEditors.SimpleButton b_ATPlus;
        private DS_Devices dS_Devices1;
        private System.Windows.Forms.BindingSource viddevBindingSource;
        private DevExpress.XtraGrid.GridControl g_VD;
        private DevExpress.XtraGrid.Views.Grid.GridView v_VD;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl g_AT;
        private System.Windows.Forms.BindingSource attrTypeBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView v_AT;
        private DevExpress.XtraGrid.Columns.GridColumn colId1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraTab.XtraTabPage InConfig;
        private DevExpress.XtraGrid.GridControl g_VDConf;
        private DevExpress.XtraGrid.Views.Grid.GridView v_VDConf;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton b_VidConf_Del;
        private DevExpress.XtraEditors.SimpleButton b_VidConf_Add;
        private System.Windows.Forms.BindingSource viddevConfBindingSource;
    }
}
