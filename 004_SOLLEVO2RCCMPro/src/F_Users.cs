/*
 * Shows user accounts from a database collection in a read-only grid and lets them be added,
 * edited or deleted through a context menu, shortcut keys or a double-click. Each action opens an
 * F_UEdit dialog, copies its role choices and a password hash from dbc.GetHashString into a Users
 * object, then calls dbc.Commit. After that, c_Users.Reload refreshes the grid. The grid row's
 * Name serves as the key for finding the Users object. Three preset accounts cannot be deleted or
 * renamed.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCC_MPro
{
    public class F_Users : Form
    {
        /// <summary>
        /// Supplies the session, the password hashing and the Commit that all three actions use.
        /// </summary>
        DBMClass dbc;

        private XPCollection c_Users;
        private GridControl UGrid;
        private GridView UView;
        private GridColumn colName;
        private GridColumn colP1;
        private GridColumn colP2;
        private GridColumn colP3;
        private GridColumn colP4;
        private GridColumn colPass;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem b_Ins;
        private ToolStripMenuItem b_Edit;
        private ToolStripMenuItem b_Del;
        private System.ComponentModel.IContainer components = null;

        public F_Users(DBMClass _dbc)
        {
            InitializeComponent();
            dbc = _dbc;
            // This must come after InitializeComponent, which creates c_Users. It binds the
            // collection to the same session that the new Users objects and Commit use.
            c_Users.Session = dbc._MainSession;
        }

        private void b_Edit_Click(object sender, EventArgs e)
        {
            // The focused row's Name is used as the Lookup key. If no row is focused or nothing
            // matches, u is null and editing stops.
            object user = UView.GetRowCellValue(UView.FocusedRowHandle, UView.Columns["Name"]);
            Users u = (Users)(c_Users.Lookup(user) as Users);
            if (u == null) return;
            F_UEdit f = new F_UEdit();
            f.Text = "Редактирование данных пользователя";
            f.b_Ok.Text = "Сохранить";
            // Editing leaves the password unchanged unless the user ticks NeedPass.
            f.NeedPass.Checked = false;
            // Preset accounts keep their names. Only the first one also has P1 locked.
            if ((u.Name == "Аргоадмин") || (u.Name == "Аргооператор") || (u.Name == "Аргопользователь"))
                f.t_User.ReadOnly = true;
            f.t_User.Text = user.ToString();
            if (u.Name == "Аргоадмин") f.P1.ReadOnly = true;
            // IndexOf returns -1 when the stored role is not in the list, which leaves the combo
            // with no selection.
            f.P1.SelectedIndex = f.P1.Properties.Items.IndexOf(u.P1);
            f.P2.SelectedIndex = f.P2.Properties.Items.IndexOf(u.P2);
            f.P3.SelectedIndex = f.P3.Properties.Items.IndexOf(u.P3);
            f.P4.SelectedIndex = f.P4.Properties.Items.IndexOf(u.P4);
            f.ShowDialog();
            if (f.DialogResult != DialogResult.OK) return;
            u.P1 = f.P1.Text;
            u.P2 = f.P2.Text;
            u.P3 = f.P3.Text;
            u.P4 = f.P4.Text;
            // The stored hash is replaced only when NeedPass is ticked. Otherwise the old Pass
            // value stays.
            if (f.NeedPass.Checked) u.Pass = dbc.GetHashString(f.t_Pass.Text).ToString();
            dbc.Commit();
            c_Users.Reload();
            f.Dispose();
        }

        private void b_Ins_Click(object sender, EventArgs e)
        {
            F_UEdit f = new F_UEdit();
            f.Text = "Ввод данных нового пользователя";
            f.b_Ok.Text = "Добавить";
            // A new account always needs a password, so NeedPass is forced on and locked.
            f.NeedPass.Checked = true;
            f.NeedPass.ReadOnly = true;
            f.NeedPass.Text = "Ввести пароль";
            f.t_User.ReadOnly = false;
            f.P1.SelectedIndex = f.P2.SelectedIndex = f.P3.SelectedIndex = f.P4.SelectedIndex = 0;
            f.ShowDialog();
            if (f.DialogResult != DialogResult.OK) return;
            // Duplicate names are checked against the collection's keys after the dialog closes.
            // On a match, nothing is saved.
            Users u = (Users)(c_Users.Lookup(f.t_User.Text) as Users);
            if (u != null)
            {
                MessageBox.Show("Имя пользователя уже занято", "Ввод нового пользователя");
                return;
            }
            u = new Users(dbc._MainSession);
            u.Name = f.t_User.Text;
            u.P1 = f.P1.Text;
            u.P2 = f.P2.Text;
            u.P3 = f.P3.Text;
            u.P4 = f.P4.Text;
            u.Pass = dbc.GetHashString(f.t_Pass.Text).ToString();
            // Adding the object to the bound collection lets the grid show it once Commit has
            // saved it.
            c_Users.Add(u);
            dbc.Commit();
            c_Users.Reload();
            f.Dispose();
        }

        private void b_Del_Click(object sender, EventArgs e)
        {
            object user = UView.GetRowCellValue(UView.FocusedRowHandle, UView.Columns["Name"]);
            Users u = (Users)(c_Users.Lookup(user) as Users);
            if (u == null) return;
            // Preset accounts are refused before the confirmation prompt appears.
            if ((u.Name == "Аргоадмин") || (u.Name == "Аргооператор") || (u.Name == "Аргопользователь"))
            {
                MessageBox.Show("Нельзя удалить предустановленного пользователя",
                    "Удаление пользователя");
                return;
            }
            if ((u == null)||
                (MessageBox.Show("Удалить пользователя <" + u.Name + ">?", 
                "Удаление пользователя", MessageBoxButtons.OKCancel)!= DialogResult.OK)) return;
            u.Delete();
            dbc.Commit();
            c_Users.Reload();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid bound to c_Users as read-only, and wires Ctrl+Insert, Ctrl+F2,
        /// Ctrl+Delete and a grid double-click to the handlers. The P4 and Pass columns are created
        /// but never made visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.c_Users = new XPCollection();
            this.UGrid = new GridControl();
            this.contextMenuStrip1 = new ContextMenuStrip();
            this.b_Ins = new ToolStripMenuItem();
            this.b_Edit = new ToolStripMenuItem();
            this.b_Del = new ToolStripMenuItem();
            this.UView = new GridView();
            this.colName = new GridColumn();
            this.colP1 = new GridColumn();
            this.colP2 = new GridColumn();
            this.colP3 = new GridColumn();
            this.colP4 = new GridColumn();
            this.colPass = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.c_Users)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UView)).BeginInit();
            this.SuspendLayout();
            // 
            // c_Users
            // 
            this.c_Users.ObjectType = typeof(Users);
            // 
            // UGrid
            // 
            this.UGrid.ContextMenuStrip = this.contextMenuStrip1;
            this.UGrid.DataSource = this.c_Users;
            this.UGrid.Dock = DockStyle.Fill;
            this.UGrid.Location = new System.Drawing.Point(0, 0);
            this.UGrid.MainView = this.UView;
            this.UGrid.Name = "UGrid";
            this.UGrid.Size = new System.Drawing.Size(581, 397);
            this.UGrid.TabIndex = 0;
            this.UGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.UView});
            this.UGrid.DoubleClick += new EventHandler(this.b_Edit_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.b_Ins,
            this.b_Edit,
            this.b_Del});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(198, 70);
            // 
            // b_Ins
            // 
            this.b_Ins.Name = "b_Ins";
            this.b_Ins.ShortcutKeys = ((Keys)((Keys.Control | Keys.Insert)));
            this.b_Ins.Size = new System.Drawing.Size(197, 22);
            this.b_Ins.Text = "Добавить";
            this.b_Ins.Click += new EventHandler(this.b_Ins_Click);
            // 
            // b_Edit
            // 
            this.b_Edit.Name = "b_Edit";
            this.b_Edit.ShortcutKeys = ((Keys)((Keys.Control | Keys.F2)));
            this.b_Edit.Size = new System.Drawing.Size(197, 22);
            this.b_Edit.Text = "Редактировать";
            this.b_Edit.Click += new EventHandler(this.b_Edit_Click);
            // 
            // b_Del
            // 
            this.b_Del.Name = "b_Del";
            this.b_Del.ShortcutKeys = ((Keys)((Keys.Control | Keys.Delete)));
            this.b_Del.Size = new System.Drawing.Size(197, 22);
            this.b_Del.Text = "Удалить";
            this.b_Del.Click += new EventHandler(this.b_Del_Click);
            // 
            // UView
            // 
            this.UView.Appearance.Row.Options.UseTextOptions = true;
            this.UView.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.UView.Columns.AddRange(new GridColumn[] {
            this.colName,
            this.colP1,
            this.colP2,
            this.colP3,
            this.colP4,
            this.colPass});
            this.UView.GridControl = this.UGrid;
            this.UView.Name = "UView";
            this.UView.OptionsBehavior.Editable = false;
            this.UView.OptionsBehavior.ReadOnly = true;
            this.UView.OptionsCustomization.AllowGroup = false;
            this.UView.OptionsCustomization.AllowRowSizing = true;
            this.UView.OptionsDetail.EnableMasterViewMode = false;
            this.UView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.UView.OptionsView.RowAutoHeight = true;
            this.UView.OptionsView.ShowDetailButtons = false;
            this.UView.OptionsView.ShowGroupPanel = false;
            // 
            // colName
            // 
            this.colName.Caption = "Пользователь";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colP1
            // 
            this.colP1.Caption = "Роль в менеджере проектов";
            this.colP1.FieldName = "P1";
            this.colP1.Name = "colP1";
            this.colP1.Visible = true;
            this.colP1.VisibleIndex = 1;
            // 
            // colP2
            // 
            this.colP2.Caption = "Роль в конфигураторе";
            this.colP2.FieldName = "P2";
            this.colP2.Name = "colP2";
            this.colP2.Visible = true;
            this.colP2.VisibleIndex = 2;
            // 
            // colP3
            // 
            this.colP3.Caption = "Роль в граффити";
            this.colP3.FieldName = "P3";
            this.colP3.Name = "colP3";
            this.colP3.Visible = true;
            this.colP3.VisibleIndex = 3;
            // 
            // colP4
            // 
            this.colP4.Caption = "Роль в чем то новом";
            this.colP4.FieldName = "P4";
            this.colP4.Name = "colP4";
            // 
            // colPass
            // 
            this.colPass.FieldName = "Pass";
            this.colPass.Name = "colPass";
            // 
            // F_Users
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 397);
            this.Controls.Add(this.UGrid);
            this.Name = "F_Users";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Учетные записи пользователей";
            ((System.ComponentModel.ISupportInitialize)(this.c_Users)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
