/*
 * Dialog for picking a project and optionally one of its versions. The choice is written into the
 * DBMClass passed to the constructor, not returned. On Load the projects grid and status lookup
 * are rebound to the main session of that DBMClass, and versions appear as a detail level through
 * the "Proj_Versionss" relation. The check box decides how a version is chosen. When checked,
 * detail expansion is off and the version with status Id 1 is used. When unchecked, the Id that
 * GetDetailField returns is used. The button and double-clicks on either view all go through
 * SelectProject, which closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace SOLLEVO._2RCS_DB {
    public class F_ProjectSelect : Form {
        DBMClass dbc;
        private Panel panel1;
        private SimpleButton b_Cancel;
        private SimpleButton b_Select;
        private GridControl G_Proj;
        private XPCollection c_Proj;
        private GridView View_Proj;
        private GridColumn colId;
        private GridColumn colName;
        private GridColumn colPrim;
        private GridView View_Vers;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private XPCollection c_Status;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private UnitOfWork session1;
        private CheckEdit OnlyWorkVers;
        private IContainer components = null;

        public F_ProjectSelect(DBMClass _dbc) {
            InitializeComponent();
            dbc = _dbc;
        }

        void F_ProjectSelect_Load(object sender, EventArgs e) {
            // Both collections are bound to session1 at design time. Rebinding them here makes the
            // grid and the status lookup read through dbc._MainSession.
            c_Proj.Session = c_Status.Session = dbc._MainSession;
            // Changing Checked from false fires OnlyWorkVers_CheckedChanged, so master-detail
            // expansion starts disabled.
            OnlyWorkVers.Checked = true;
        }

        void b_Cancel_Click(object sender, EventArgs e) {
            Close();
        }

        void b_Select_Click(object sender, EventArgs e) {
            SelectProject("Button");
        }

        void View_Vers_DoubleClick(object sender, EventArgs e) {
            SelectProject("Vers");
        }

        void OnlyWorkVers_CheckedChanged(object sender, EventArgs e) {
            View_Proj.OptionsDetail.EnableMasterViewMode = !OnlyWorkVers.Checked;
        }

        void View_Proj_DoubleClick(object sender, EventArgs e) {
            SelectProject("Proj");
        }

        void SelectProject(string sender) {
            // With no project rows, dbc is left untouched and the form just closes.
            if (View_Proj.RowCount > 0) {
                var val = View_Proj.GetRowCellValue(View_Proj.FocusedRowHandle, View_Proj.Columns["Id"]);
                var val2 = dbc.GetDetailField(View_Proj, 1, "Id");

                if (val != null) {
                    dbc._Proj_Id = uint.Parse(val.ToString());

                    // Fields are reset to version 0 and read-only, and then every version of the
                    // project is scanned. Each version with status Id 1 overwrites them, so the
                    // last match wins and _RO_Version becomes false. With no match, the reset
                    // values remain.
                    if (OnlyWorkVers.Checked) {
                        dbc._Vers_Id = 0;
                        dbc._Vers_Nom = 0;
                        dbc._RO_Version = true;
                        var pvs = dbc.Get_Collection(typeof(Proj_Versions), "Id_Proj", val.ToString());
                        foreach (Proj_Versions pv in pvs) {
                            if (pv.Status.Id == 1) {
                                dbc._Vers_Id = (uint)pv.Id;
                                dbc._RO_Version = pv.Status.Id.ToString() != "1";
                                dbc._Vers_Nom = (uint)pv.Idx;
                            }
                        }
                    }
                    else {
                        if (val2 != null) {
                            dbc._Vers_Id = uint.Parse(val2.ToString());
                            var pvs = dbc.Get_Collection(typeof(Proj_Versions), "Id=" + dbc._Vers_Id);
                            var pv = (Proj_Versions)pvs[0];
                            // Only status Id 1 leaves the version writable. Any other status marks
                            // it read-only.
                            dbc._RO_Version = pv.Status.Id.ToString() != "1";
                            dbc._Vers_Nom = (uint)pv.Idx;
                        }
                        else {
                            // With no detail value, no version is chosen: Id and number are 0 and
                            // the version is read-only.
                            dbc._Vers_Id = 0;
                            dbc._Vers_Nom = 0;
                            dbc._RO_Version = true;
                        }
                    }
                }
            }

            // Close runs on every path, so closing does not by itself mean dbc was updated.
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            View_Vers = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
            c_Status = new XPCollection(components);
            session1 = new UnitOfWork(components);
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            G_Proj = new GridControl();
            c_Proj = new XPCollection(components);
            View_Proj = new GridView();
            colId = new GridColumn();
            colName = new GridColumn();
            colPrim = new GridColumn();
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            repositoryItemComboBox2 = new RepositoryItemComboBox();
            panel1 = new Panel();
            OnlyWorkVers = new CheckEdit();
            b_Cancel = new SimpleButton();
            b_Select = new SimpleButton();
            ((ISupportInitialize)View_Vers).BeginInit();
            ((ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
            ((ISupportInitialize)c_Status).BeginInit();
            ((ISupportInitialize)session1).BeginInit();
            ((ISupportInitialize)G_Proj).BeginInit();
            ((ISupportInitialize)c_Proj).BeginInit();
            ((ISupportInitialize)View_Proj).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox1).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox2).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)OnlyWorkVers.Properties).BeginInit();
            SuspendLayout();
            // View_Vers
            View_Vers.Columns.AddRange(new GridColumn[] {
                gridColumn1,
                gridColumn2,
                gridColumn3,
                gridColumn4,
                gridColumn5,
                gridColumn6});
            View_Vers.GridControl = G_Proj;
            View_Vers.Name = "View_Vers";
            View_Vers.OptionsBehavior.Editable = false;
            View_Vers.OptionsDetail.EnableMasterViewMode = false;
            View_Vers.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
            View_Vers.OptionsView.ShowGroupPanel = false;
            View_Vers.OptionsView.ShowViewCaption = true;
            View_Vers.ViewCaption = "Версии проекта";
            View_Vers.DoubleClick += new EventHandler(View_Vers_DoubleClick);
            // gridColumn1
            gridColumn1.Caption = "Номер";
            gridColumn1.FieldName = "Idx";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // gridColumn2
            gridColumn2.Caption = "Дата создания";
            gridColumn2.FieldName = "Date_Create";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            // gridColumn3
            gridColumn3.Caption = "Последнее исправление";
            gridColumn3.FieldName = "Date_LastUpdate";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            // gridColumn4
            gridColumn4.Caption = "Статус";
            gridColumn4.ColumnEdit = repositoryItemLookUpEdit1;
            gridColumn4.FieldName = "Status!Key";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            // repositoryItemLookUpEdit1
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            repositoryItemLookUpEdit1.DataSource = c_Status;
            repositoryItemLookUpEdit1.DisplayMember = "Name";
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEdit1.ValueMember = "Id";
            // c_Status
            c_Status.ObjectType = typeof(Status);
            c_Status.Session = session1;
            // session1
            session1.IsObjectModifiedOnNonPersistentPropertyChange = null;
            session1.TrackPropertiesModifications = false;
            // gridColumn5
            gridColumn5.Caption = "gridColumn5";
            gridColumn5.FieldName = "Id";
            gridColumn5.Name = "gridColumn5";
            // gridColumn6
            gridColumn6.Caption = "gridColumn6";
            gridColumn6.FieldName = "Status";
            gridColumn6.Name = "gridColumn6";
            // G_Proj
            G_Proj.DataSource = c_Proj;
            G_Proj.Dock = DockStyle.Fill;
            gridLevelNode1.LevelTemplate = View_Vers;
            gridLevelNode1.RelationName = "Proj_Versionss";
            G_Proj.LevelTree.Nodes.AddRange(new GridLevelNode[] {
                gridLevelNode1});
            G_Proj.Location = new Point(0, 0);
            G_Proj.MainView = View_Proj;
            G_Proj.Name = "G_Proj";
            G_Proj.RepositoryItems.AddRange(new RepositoryItem[] {
                repositoryItemComboBox1,
                repositoryItemComboBox2,
                repositoryItemLookUpEdit1});
            G_Proj.Size = new Size(828, 351);
            G_Proj.TabIndex = 1;
            G_Proj.ViewCollection.AddRange(new BaseView[] {
                View_Proj,
                View_Vers});
            // c_Proj
            c_Proj.ObjectType = typeof(Projects);
            c_Proj.Session = session1;
            // View_Proj
            View_Proj.ChildGridLevelName = "Версии проекта";
            View_Proj.Columns.AddRange(new GridColumn[] {
                colId,
                colName,
                colPrim});
            View_Proj.DefaultRelationIndex = 1;
            View_Proj.GridControl = G_Proj;
            View_Proj.Name = "View_Proj";
            View_Proj.OptionsBehavior.Editable = false;
            View_Proj.OptionsDetail.ShowDetailTabs = false;
            View_Proj.OptionsDetail.SmartDetailExpand = false;
            View_Proj.OptionsView.ShowGroupPanel = false;
            View_Proj.DoubleClick += new EventHandler(View_Proj_DoubleClick);
            // colId
            colId.Caption = "Код";
            colId.FieldName = "Id";
            colId.Name = "colId";
            colId.Visible = true;
            colId.VisibleIndex = 0;
            colId.Width = 90;
            // colName
            colName.Caption = "Наименование";
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 1;
            colName.Width = 358;
            // colPrim
            colPrim.Caption = "Примечание";
            colPrim.FieldName = "Prim";
            colPrim.Name = "colPrim";
            colPrim.Visible = true;
            colPrim.VisibleIndex = 2;
            colPrim.Width = 362;
            // repositoryItemComboBox1
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // repositoryItemComboBox2
            repositoryItemComboBox2.AutoHeight = false;
            repositoryItemComboBox2.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // panel1
            panel1.Controls.Add(OnlyWorkVers);
            panel1.Controls.Add(b_Cancel);
            panel1.Controls.Add(b_Select);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 351);
            panel1.Name = "panel1";
            panel1.Size = new Size(828, 47);
            panel1.TabIndex = 0;
            // OnlyWorkVers
            OnlyWorkVers.Location = new Point(40, 14);
            OnlyWorkVers.Name = "OnlyWorkVers";
            OnlyWorkVers.Properties.AutoWidth = true;
            OnlyWorkVers.Properties.Caption = "Работать только с рабочими версиями проектов";
            OnlyWorkVers.Size = new Size(269, 19);
            OnlyWorkVers.TabIndex = 2;
            OnlyWorkVers.CheckedChanged += new EventHandler(OnlyWorkVers_CheckedChanged);
            // b_Cancel
            b_Cancel.DialogResult = DialogResult.Cancel;
            b_Cancel.Location = new Point(691, 12);
            b_Cancel.Name = "b_Cancel";
            b_Cancel.Size = new Size(75, 23);
            b_Cancel.TabIndex = 1;
            b_Cancel.Text = "Отмена";
            b_Cancel.Click += new EventHandler(b_Cancel_Click);
            // b_Select
            b_Select.DialogResult = DialogResult.OK;
            b_Select.Location = new Point(579, 12);
            b_Select.Name = "b_Select";
            b_Select.Size = new Size(75, 23);
            b_Select.TabIndex = 0;
            b_Select.Text = "Выбрать";
            b_Select.Click += new EventHandler(b_Select_Click);
            // F_ProjectSelect
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(828, 398);
            Controls.Add(G_Proj);
            Controls.Add(panel1);
            Name = "F_ProjectSelect";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Выбор проекта";
            Load += new EventHandler(F_ProjectSelect_Load);
            ((ISupportInitialize)View_Vers).EndInit();
            ((ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
            ((ISupportInitialize)c_Status).EndInit();
            ((ISupportInitialize)session1).EndInit();
            ((ISupportInitialize)G_Proj).EndInit();
            ((ISupportInitialize)c_Proj).EndInit();
            ((ISupportInitialize)View_Proj).EndInit();
            ((ISupportInitialize)repositoryItemComboBox1).EndInit();
            ((ISupportInitialize)repositoryItemComboBox2).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)OnlyWorkVers.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
