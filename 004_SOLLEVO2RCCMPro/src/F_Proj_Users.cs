/*
 * The grid is bound to an XPCollection of Proj_User rows filtered to this project. The user combo
 * is filled from Users and the role combo from two fixed roles. Both buttons write through the
 * main session, commit at once and reload the collection so the grid shows the change.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCC_MPro
{
    /// <summary>
    /// Users of one project and their role in it (Proj_User rows): a user is added with a role
    /// chosen below the list, the focused row is deleted.
    /// </summary>
    public class F_Proj_Users : Form
    {
        DBMClass dbc;
        Projects pro;

        private XPCollection c_PU;
        private GridControl PUGrid;
        private GridView PUView;
        private GridColumn colUser;
        private GridColumn colRole;
        private GridColumn colId;
        private PanelControl panelControl1;
        public ComboBoxEdit c_User;
        public ComboBoxEdit c_Role;
        public SimpleButton b_Add;
        public SimpleButton b_Del;

        public F_Proj_Users(DBMClass _dbc, Projects _pro)
        {
            InitializeComponent();
            dbc = _dbc;
            pro = _pro;
            Text = "Пользователи проекта <" + pro.Name + ">";
            // Session and filter are set after the controls are built and before the form is
            // shown, so the grid loads only this project's rows from the main session.
            c_PU.Session = dbc._MainSession;
            c_PU.Criteria = new DevExpress.Data.Filtering.BinaryOperator("Id_Proj", pro.Id);
            foreach (Users u in dbc.Get_Collection(typeof(Users)))
                c_User.Properties.Items.Add(u.Name);
            c_User.SelectedIndex = 0;
            // Preselects the first user and the first role, so Add works without an explicit
            // choice.
            c_Role.SelectedIndex = 0;
        }

        private void b_Add_Click(object sender, EventArgs e)
        {
            Users u = (Users)dbc.Get_Collection(typeof(Users)).Lookup(c_User.Text);
            if (u == null) return;
            Proj_User pu = new Proj_User(dbc._MainSession);
            // The new Id is the current maximum plus one, so a maximum of 12 gives 13.
            pu.Id = dbc.Get_MaxId(typeof(Proj_User), "Id", false) + 1;
            pu.Id_Proj = pro;
            pu.User = u;
            pu.Role = c_Role.Text;
            pu.Save();
            dbc.Commit();
            c_PU.Reload();
        }

        private void b_Del_Click(object sender, EventArgs e)
        {
            // The Id column is hidden but stays in the view, so its value identifies the focused
            // row; if no row matches, pu is null and nothing is deleted.
            object _id = PUView.GetRowCellValue(PUView.FocusedRowHandle, PUView.Columns["Id"]);
            Proj_User pu = (Proj_User)c_PU.Lookup(_id);
            if (pu == null) return;
            pu.Delete();
            dbc.Commit();
            c_PU.Reload();
        }

        private void InitializeComponent()
        {
            this.c_PU = new XPCollection();
            this.PUGrid = new GridControl();
            this.PUView = new GridView();
            this.colUser = new GridColumn();
            this.colRole = new GridColumn();
            this.colId = new GridColumn();
            this.panelControl1 = new PanelControl();
            this.c_User = new ComboBoxEdit();
            this.c_Role = new ComboBoxEdit();
            this.b_Add = new SimpleButton();
            this.b_Del = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.c_PU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PUGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PUView)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_PU
            // 
            this.c_PU.ObjectType = typeof(Proj_User);
            // 
            // PUGrid
            // 
            this.PUGrid.DataSource = this.c_PU;
            this.PUGrid.Dock = DockStyle.Fill;
            this.PUGrid.MainView = this.PUView;
            this.PUGrid.Name = "PUGrid";
            this.PUGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PUView});
            // 
            // PUView
            // 
            this.PUView.Columns.AddRange(new GridColumn[] {
            this.colUser,
            this.colRole,
            this.colId});
            this.PUView.GridControl = this.PUGrid;
            this.PUView.Name = "PUView";
            this.PUView.OptionsBehavior.Editable = false;
            this.PUView.OptionsBehavior.ReadOnly = true;
            this.PUView.OptionsView.ShowGroupPanel = false;
            // 
            // colUser
            // 
            this.colUser.Caption = "Пользователь";
            this.colUser.FieldName = "User.Name";
            this.colUser.Name = "colUser";
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 0;
            // 
            // colRole
            // 
            this.colRole.Caption = "Роль в проекте";
            this.colRole.FieldName = "Role";
            this.colRole.Name = "colRole";
            this.colRole.Visible = true;
            this.colRole.VisibleIndex = 1;
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.c_User);
            this.panelControl1.Controls.Add(this.c_Role);
            this.panelControl1.Controls.Add(this.b_Add);
            this.panelControl1.Controls.Add(this.b_Del);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(484, 40);
            // 
            // c_User
            // 
            this.c_User.Location = new System.Drawing.Point(8, 9);
            this.c_User.Name = "c_User";
            this.c_User.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.c_User.Size = new System.Drawing.Size(150, 20);
            // 
            // c_Role
            // 
            this.c_Role.Location = new System.Drawing.Point(164, 9);
            this.c_Role.Name = "c_Role";
            this.c_Role.Properties.Items.AddRange(new object[] {
            "Пользователь",
            "Администратор"});
            this.c_Role.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.c_Role.Size = new System.Drawing.Size(130, 20);
            // 
            // b_Add
            // 
            this.b_Add.Location = new System.Drawing.Point(300, 8);
            this.b_Add.Name = "b_Add";
            this.b_Add.Size = new System.Drawing.Size(85, 23);
            this.b_Add.Text = "Добавить";
            this.b_Add.Click += new EventHandler(this.b_Add_Click);
            // 
            // b_Del
            // 
            this.b_Del.Location = new System.Drawing.Point(391, 8);
            this.b_Del.Name = "b_Del";
            this.b_Del.Size = new System.Drawing.Size(85, 23);
            this.b_Del.Text = "Удалить";
            this.b_Del.Click += new EventHandler(this.b_Del_Click);
            // 
            // F_Proj_Users
            // 
            this.ClientSize = new System.Drawing.Size(484, 300);
            this.Controls.Add(this.PUGrid);
            this.Controls.Add(this.panelControl1);
            this.Name = "F_Proj_Users";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.c_PU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PUGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PUView)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
