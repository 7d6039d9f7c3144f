/*
 * Drives DBMClass against a live database through its own dialogs: connection settings, login with
 * its default accounts, and project and version selection. Each dialog is answered by an
 * Action<Form> given to Ui.Run, and the test checks the texts Ui.Run returns. Helpers build on one
 * another: NewProject calls EnsureUsers, which logs in through Login only when the admin account
 * is missing. Tests that rewrite or delete the connection file restore its text in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SOLLEVO._2RCS_DB;
using Xunit;

namespace SOLLEVO.Tests
{
    [Collection("db")]
    public class DbTests
    {
        static DBMClass Connect()
        {
            DBMClass dbc = new DBMClass();
            Assert.True(dbc.Connect2DB());
            return dbc;
        }

        /// <summary>
        /// Adds the first 8 hex digits of a new GUID ("N" format has no dashes), so each call gives
        /// a different name on a database shared across runs.
        /// </summary>
        static string Unique(string s) { return s + " " + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>Fills F_Login and presses its OK button.</summary>
        static Action<Form> Login(string user, string pass)
        {
            return f => { ((F_Login)f).t_User.Text = user; ((F_Login)f).t_Pass.Text = pass; Ui.Click("Войти")(f); };
        }

        /// <summary>The default accounts, made by ProLogin on a database without users.</summary>
        static void EnsureUsers(DBMClass dbc)
        {
            // If the admin account exists, nothing is done. Otherwise ProLogin on a database
            // without users makes the default accounts, and the last OK closes its closing
            // message.
            if (dbc.Get_Collection(typeof(Users), "Name", "Аргоадмин").Count > 0) return;
            Ui.Run(() => dbc.ProLogin(), Login("Аргоадмин", "123"), Ui.Click("OK"));
            Application.DoEvents(); // ProLogin called Application.Exit (the program is to be started again): take its quit message
        }

        /// <summary>A project with working version 1, as Create_Project and CreateVersion make them (the owner account must exist).</summary>
        static Proj_Versions NewProject(DBMClass dbc)
        {
            EnsureUsers(dbc);
            Projects p = dbc.Create_Project(Unique("P"), "note");
            return dbc.CreateVersion(null, p);
        }

        [Fact]
        public void FirstStart_AsksConnectionSettings_WritesDbCon_AndConnects()
        {
            DBMClass saved = new DBMClass();
            string text = File.ReadAllText(saved.DBCon_file);
            try
            {
                // Without the file, Connect2DB(true) opens F_DBLogin. The dialog is filled from
                // the values the first DBMClass read before the deletion.
                File.Delete(saved.DBCon_file);
                DBMClass dbc = new DBMClass();
                bool ok = false;
                var seen = Ui.Run(() => ok = dbc.Connect2DB(true), f =>
                {
                    F_DBLogin d = (F_DBLogin)f;
                    d.c_DBType.Text = saved._DBType; d.t_DataSource.Text = saved._DataSource; d.t_Port.Text = saved._Port;
                    d.t_InitialCatalog.Text = saved._InitialCatalog; d.t_UserID.Text = saved._UserID; d.t_Password.Text = saved._Password;
                    Ui.Click("Сохранить")(f);
                });
                // Only the settings dialog's own text is expected, so a successful connect shows
                // no further message box.
                Assert.Equal(new[] { "Подключение к БД: " + string.Join(" ", new[] { "Тип БД", "Сервер", "Порт", "БД (файл)", "Пользователь", "Пароль", "", "Таймаут" }) }, seen);
                Assert.True(ok);
                // A new DBMClass reads the file again, so a matching catalog shows that the dialog
                // wrote it.
                Assert.Equal(saved._InitialCatalog, new DBMClass()._InitialCatalog);
            }
            finally
            {
                File.WriteAllText(saved.DBCon_file, text);
            }
        }

        [Fact]
        public void Connect2DB_WithAWrongPassword_SaysSoAndFails()
        {
            DBMClass dbc = new DBMClass { _Password = "wrong" };
            bool ok = true;
            var seen = Ui.Run(() => ok = dbc.Connect2DB());
            Assert.False(ok);
            Assert.Equal(new[] { "Подключение к БД: Подключиться к БД " + dbc._InitialCatalog + " не удалось" }, seen);
            ok = true;
            // "33o6" contains a letter o, so the port is malformed rather than merely wrong. The
            // message then starts with ": " and gives no catalog name.
            seen = Ui.Run(() => ok = new DBMClass { _Port = "33o6" }.Connect2DB()); // a malformed setting
            Assert.False(ok);
            Assert.StartsWith(": Параметры подключения или не указаны или указаны неверно.", seen.Single());
        }

        [Fact]
        public void Login_OnEmptyDatabase_CreatesDefaultUsers_AndChecksThePassword()
        {
            DBMClass dbc = Connect();
            dbc.Get_Collection(typeof(Users)); // (makes the table on a new database)
            // Clearing the rows leaves an empty Users table, which sends ProLogin down its
            // default-account path. Its two message boxes are answered by the two OK clicks and
            // appear as seen[1] and seen[2].
            dbc._MainSession.Delete(dbc.Get_Collection(typeof(Users))); // rows only: projects keep their owner names
            dbc.Commit();
            bool ok = false;
            var seen = Ui.Run(() => ok = dbc.ProLogin(), Login("Аргоадмин", "123"), Ui.Click("OK"), Ui.Click("OK"));
            Assert.True(ok);
            Assert.Contains("пользователей по умолчанию", seen[1]);
            Assert.Contains("успешно создан", seen[2]);
            Application.DoEvents(); // ProLogin called Application.Exit (the program is to be started again): take its quit message
            Users u = (Users)Connect().Get_Collection(typeof(Users), "Name", "Аргопользователь")[0];
            // The default user's password "111" is stored as its GetHashString value, not as plain
            // text.
            Assert.Equal(dbc.GetHashString("111").ToString(), u.Pass);

            // The password 123 belongs to the admin, so Аргопользователь is refused and ok stays
            // false.
            seen = Ui.Run(() => ok = dbc.ProLogin(4), Login("Аргопользователь", "123"));
            Assert.False(ok);
            Assert.Equal("Вход в систему: Пароль не верный", seen[1]);
            // Enter in the password box logs in (Mono names key 13 "Enter", not "Return")
            Action<Form> enter = f => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(((F_Login)f).t_Pass, new object[] { new KeyEventArgs(Keys.Enter) });
            // A count of 1 means only the login form appeared, with no error box after it.
            Assert.True(Ui.Run(() => ok = dbc.ProLogin(4), f => { ((F_Login)f).t_User.Text = "Аргопользователь"; ((F_Login)f).t_Pass.Text = "111"; enter(f); }).Count == 1 && ok);
            Assert.Equal(new[] { "Аргопользователь", "Пользователь" }, new[] { dbc._DefUser, dbc._DefRole });
            Assert.Equal("Вход в систему: Такой пользователь не найден", Ui.Run(() => ok = dbc.ProLogin(), Login("Никто", "1"))[1]);
            Assert.False(ok);
        }

        [Fact]
        public void SelectProject_ShowsProjectsWithVersions_AndSetsTheChosenVersion()
        {
            DBMClass dbc = Connect();
            Proj_Versions v1 = NewProject(dbc);
            // v1 is made read-only before it is copied, so CreateVersion(v1) yields working
            // version 2.
            Assert.True(dbc.MakeVersRO(v1));
            Proj_Versions v2 = dbc.CreateVersion(v1);
            Action<Form> pick(bool onlyWork) => f =>
            {
                GridControl g = Ui.All(f).OfType<GridControl>().First();
                GridView pv = (GridView)g.MainView;
                Ui.All(f).OfType<DevExpress.XtraEditors.CheckEdit>().First().Checked = onlyWork;
                pv.FocusedRowHandle = Enumerable.Range(0, pv.RowCount).First(i => (int)pv.GetRowCellValue(i, pv.Columns["Id"]) == v1.Id_Proj.Id);
                if (!onlyWork)
                {
                    GridView vv = (GridView)pv.GetDetailView(pv.FocusedRowHandle, 1);
                    Assert.Equal(new[] { 1, 2 }, Enumerable.Range(0, vv.RowCount).Select(i => (int)vv.GetRowCellValue(i, vv.Columns["Idx"])).OrderBy(i => i));
                    vv.FocusedRowHandle = Enumerable.Range(0, vv.RowCount).First(i => (int)vv.GetRowCellValue(i, vv.Columns["Idx"]) == 1);
                }
                Ui.Click("Выбрать")(f);
            };
            Ui.Run(dbc.SelectProject, pick(true));
            // With only working versions shown, choosing the project row selects v2, number 2,
            // which is writable.
            Assert.Equal(new object[] { (uint)v1.Id_Proj.Id, (uint)v2.Id, 2u, false }, new object[] { dbc._Proj_Id, dbc._Vers_Id, dbc._Vers_Nom, dbc._RO_Version });
            Ui.Run(dbc.SelectProject, pick(false));
            // Unfiltered, the detail view lists versions 1 and 2. Picking Idx 1 selects v1, which
            // is now read-only.
            Assert.Equal(new object[] { (uint)v1.Id, 1u, true }, new object[] { dbc._Vers_Id, dbc._Vers_Nom, dbc._RO_Version });
        }
    }
}
