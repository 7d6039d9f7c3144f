/*
 * xUnit tests that run the project manager's jobs through ProBrowser's menus and the forms they
 * open, then check the result through a second, fresh connection. Db connects and seeds the
 * administrator, Project builds a version with registrars, and Browser shows the browser with a
 * project focused. A job is started inside Ui.Run, or the local Run, and each modal window it
 * opens is answered in turn. Answers that open further windows are wrapped in Later; Later stores
 * a failure in the static field failed, and Run rethrows it after the job returns. Launched swaps
 * the working directory for the duration of a job and reads the arguments that a shell script was
 * started with.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Base;
using SOLLEVO._2RCC_MPro;
using SOLLEVO._2RCS_DB;
using Xunit;
using static SOLLEVO.Tests.Ui;

namespace SOLLEVO.Tests
{
    /// <summary>Jobs of the project manager (004), run through ProBrowser and the forms it opens.</summary>
    [Collection("db")]
    public class MProTests
    {
        /// <summary>
        /// Flags for reaching the private instance members of ProBrowser, ColumnView and Control by
        /// reflection in the drag test.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Ui.F also reads private fields, so the menu item is found by its field name;
        /// PerformClick runs the handler synchronously, so any modal window it opens must be
        /// answered by Ui.Run's timer.
        /// </summary>
        static void Menu(ProBrowser b, string item) => F<ToolStripMenuItem>(b, item).PerformClick();
        /// <summary>
        /// Answers that click a button by its exact text; "OK" here differs in case from the "Ok"
        /// button of the input dialog.
        /// </summary>
        static Action<Form> Yes => Ui.Click("Yes");
        static Action<Form> Ok => Ui.Click("OK");
        /// <summary>
        /// "T" plus the last eight decimal digits of the tick count, e.g. ticks ending in …12345678
        /// give "T12345678"; two calls within the same clock tick give the same name.
        /// </summary>
        static string Name() => "T" + DateTime.Now.Ticks % 100000000;

        /// <summary>Connects as the program does (to the database dbcon.xml names, plus a suffix for the second one) and
        /// puts in the main administrator (the version states and registrar type 1 come from seed.sql).</summary>
        internal static DBMClass Db(string suffix = "")
        {
            DBMClass dbc = new DBMClass();
            // The suffix is appended to the catalog name, so Db("2") reaches the catalog that the
            // export test later types into the login form.
            dbc._InitialCatalog += suffix;
            // Fails the test at once if the connection is refused, instead of later through
            // unusable sessions.
            Assert.True(dbc.Connect2DB());
            // The administrator is created only when a lookup by name finds none, so calling Db in
            // every test adds no duplicates; the password is stored as GetHashString of "123", the
            // same way the accounts test compares hashes.
            if (dbc.Get_Collection(typeof(Users)).Lookup("Аргоадмин") == null)
                new Users(dbc._MainSession) { Name = "Аргоадмин", P1 = "Администратор", P2 = "Администратор", P3 = "Администратор", P4 = "Администратор", Pass = dbc.GetHashString("123").ToString() };
            // The new user exists only in the session until this commit.
            dbc.Commit();
            // The default user is what the configurator launch passes as UserName and what a new
            // project gets as owner.
            dbc._DefUser = "Аргоадмин";
            return dbc;
        }

        /// <summary>A project with one version (status 1 = in work, 2 = archive) and registrars with the given serial numbers.</summary>
        internal static Proj_Versions Project(DBMClass dbc, int status, params int[] sns)
        {
            Projects p = dbc.Create_Project(Name(), "");
            // The version's Id is set explicitly as the current maximum plus one; Status is looked
            // up by the key passed in (1 or 2).
            Proj_Versions v = new Proj_Versions(dbc._MainSession) { Id = dbc.Get_MaxId(typeof(Proj_Versions)) + 1, Id_Proj = p, Idx = 1,
                Date_Create = DateTime.Now, Date_LastUpdate = DateTime.Now, Status = (Status)dbc.Get_Collection(typeof(Status)).Lookup(status) };
            // Committed before the registrars are created, because they refer to this version.
            dbc.Commit();
            // Each map is four bytes whose last byte is the serial truncated to a byte, e.g. 504
            // gives 504 − 256 = 248 = F8 and 505 gives F9, the bytes the map comparison expects.
            foreach (int sn in sns) dbc.Create_Registrator(v, _SN: sn, _IsCompil: true, _CMap: new byte[] { 1, 2, 3, (byte)sn });
            return v;
        }

        static ProBrowser Browser(DBMClass dbc, Projects focus = null)
        {
            ProBrowser b = new ProBrowser(dbc);
            b.Show();
            // Lets the form's load and binding handlers fill the grids before a row is focused.
            Application.DoEvents();
            // Focusing a project in ProView is what fills VersView and RegView, as the browse test
            // checks.
            if (focus != null) Focus(F<ColumnView>(b, "ProView"), focus.Id);
            return b;
        }

        static void Focus(ColumnView v, object id, string key = "Id")
        {
            // Scans row handles 0 to RowCount − 1 and compares the key cell with Equals, so the id
            // must have the cell's type; First throws if no row matches, which fails the test.
            v.FocusedRowHandle = Enumerable.Range(0, v.RowCount).First(h => Equals(v.GetRowCellValue(h, v.Columns[key]), id));
        }

        /// <summary>What dbc reads now from the database, in a fresh session.</summary>
        static T Fresh<T>(object id) => (T)Db().Get_Collection(typeof(T)).Lookup(id);

        /// <summary>
        /// Adds a project with two registrars and an empty one, then moves the focus between them
        /// to check that the detail grids follow it.
        /// </summary>
        [Fact]
        public void Browse_ShowsTheFocusedProjectsVersionsAndRegistrars()
        {
            DBMClass dbc = Db();
            Proj_Versions v = Project(dbc, 1, 501, 502);
            Projects none = dbc.Create_Project(Name(), "");
            ProBrowser b = Browser(dbc, v.Id_Proj);
            ColumnView vers = F<ColumnView>(b, "VersView"), regs = F<ColumnView>(b, "RegView");
            Assert.Equal(1, vers.RowCount);
            Assert.Equal(v.Id, vers.GetRowCellValue(0, vers.Columns["Id"]));
            // The registrars' serials in row order; the boxed ints compare element by element with
            // the expected array.
            Assert.Equal(new object[] { 501, 502 }, Enumerable.Range(0, regs.RowCount).Select(h => regs.GetRowCellValue(h, regs.Columns["SN"])).ToArray());
            Focus(F<ColumnView>(b, "ProView"), none.Id);
            // After the focus moves to the project with no version, both detail grids are empty.
            Assert.Equal(new[] { 0, 0 }, new[] { vers.RowCount, regs.RowCount });
            b.Close();
        }

        [Fact]
        public void NewProject_GetsTheTypedNameAndWorkingVersion1()
        {
            DBMClass dbc = Db();
            ProBrowser b = Browser(dbc);
            string name = Name();
            // Answers the InputString dialog by typing the name and pressing its "Ok" button.
            Ui.Run(() => Menu(b, "m_NewProj"), f => { ((InputString)f).RezultValue.Text = name; Ui.Click("Ok")(f); });
            // Read through a new connection by name; the generated name is expected to match one
            // project.
            Projects p = (Projects)Db().Get_Collection(typeof(Projects), "Name", name)[0];
            Proj_Versions v = p.Proj_Versionss.Single();
            // The first version must have Idx 1 and status 1, and the owner must be the user that
            // Db set as default.
            Assert.Equal(new object[] { 1, 1, "Аргоадмин" }, new object[] { v.Idx, v.Status.Id, p.Owner.Name });
            b.Close();
        }

        [Fact]
        public void EditProject_SavesNameAndNote()
        {
            DBMClass dbc = Db();
            Projects p = Project(dbc, 1).Id_Proj;
            ProBrowser b = Browser(dbc, p);
            Ui.Run(() => Menu(b, "m_NPPro_edit"), f => { ((F_ProEdit)f).ProName.Text = "Новое имя"; ((F_ProEdit)f).ProDesc.Text = "Заметка"; Ui.Click("Сохранить")(f); });
            // Read through a new session, so objects cached by dbc cannot hide a change that was
            // not saved.
            Projects back = Fresh<Projects>(p.Id);
            Assert.Equal(new[] { "Новое имя", "Заметка" }, new[] { back.Name, back.Prim });
            b.Close();
        }

        [Fact]
        public void EditVersionNote_SavesTheNote()
        {
            DBMClass dbc = Db();
            Proj_Versions v = Project(dbc, 1);
            ProBrowser b = Browser(dbc, v.Id_Proj);
            Ui.Run(() => Menu(b, "m_NPVers_Edit"), f => { ((F_VersEdit)f).memoEdit1.Text = "Описание версии"; Ui.Click("Сохранить")(f); });
            Assert.Equal("Описание версии", Fresh<Proj_Versions>(v.Id).Prim);
            b.Close();
        }

        [Fact]
        public void DeleteProject_RemovesItAfterConfirmation()
        {
            DBMClass dbc = Db();
            Proj_Versions v = Project(dbc, 1, 503);
            Projects p = v.Id_Proj;
            ProBrowser b = Browser(dbc, p);
            // seen holds one "title: message" text for each modal window; Yes confirms the
            // deletion.
            var seen = Ui.Run(() => Menu(b, "m_DelProj"), Yes);
            // Exactly one window must open, and its text is the confirmation naming the project.
            Assert.Equal("Удаление проекта: Удалить выбранный проект <" + p.Name + ">?", seen.Single());
            Assert.Null(Fresh<Projects>(p.Id));
            ColumnView pv = F<ColumnView>(b, "ProView");
            // The browser's grid must also drop the deleted project's Id.
            Assert.DoesNotContain(p.Id, Enumerable.Range(0, pv.RowCount).Select(h => pv.GetRowCellValue(h, pv.Columns["Id"])));
            b.Close();
        }

        /// <summary>Runs job with a stand-in program of the given name in the working directory (where the code looks
        /// for it); the stand-in writes the arguments it was started with. Returns them.</summary>
        static string Launched(string exe, Action job)
        {
            // A unique temporary directory per call; the current directory is saved so that it can
            // be restored.
            string dir = Path.Combine(Path.GetTempPath(), "mpro" + Guid.NewGuid().ToString("N")), old = Environment.CurrentDirectory;
            Directory.CreateDirectory(dir);
            // The script writes its arguments to an "args" file in the same directory; it runs
            // through /bin/sh, so chmod below must make it executable.
            File.WriteAllText(Path.Combine(dir, exe), "#!/bin/sh\necho \"$@\" > \"" + dir + "/args\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(dir, exe) + "\"").WaitForExit();
            // The program looks for the executable in the working directory, so the job must run
            // while this directory is current; the finally block restores it even if the job
            // throws.
            Environment.CurrentDirectory = dir;
            try { job(); }
            finally { Environment.CurrentDirectory = old; }
            // The launched process runs on its own, so this polls up to 100 × 100 ms = 10 s for
            // the file; if it never appears, ReadAllText throws.
            for (int i = 0; i < 100 && !File.Exists(dir + "/args"); i++) Thread.Sleep(100);
            // Trim removes the newline that echo adds.
            return File.ReadAllText(dir + "/args").Trim();
        }

        [Fact]
        public void StartConfigurator_LaunchesItWithVersionAndUser()
        {
            DBMClass dbc = Db();
            Proj_Versions v = Project(dbc, 1);
            ProBrowser b = Browser(dbc, v.Id_Proj);
            // The configurator must receive the version's Id and the default user's name as two
            // key=value arguments.
            Assert.Equal("PVersId=" + v.Id + " UserName=Аргоадмин", Launched("SOLLEVO.2RCS_Cfg.exe", () => Menu(b, "m_StartCfg")));
            b.Close();
        }
        [Fact]
        public void CompareMaps_CountsTheDifferingBytesOfTheTwoSelectedRegistrars()
        {
            DBMClass dbc = Db();
            Proj_Versions v = Project(dbc, 1, 504, 505);
            // A second project holding registrar 503 is focused first, so the delete below removes
            // it rather than the project under test.
            ProBrowser b = Browser(dbc, Project(dbc, 1, 503).Id_Proj);
            Ui.Run(() => Menu(b, "m_DelProj"), Yes); // leaves its version with no project and the registrar under it
            Focus(F<ColumnView>(b, "ProView"), v.Id_Proj.Id);
            // Sorted by serial, so r[0] is 504 and r[1] is 505.
            Regs[] r = v.RegsCollection.OrderBy(x => x.SN).ToArray();
            // The focused registrar is the one the comparison form preselects in its left tree.
            Focus(F<ColumnView>(b, "RegView"), r[0].Id);
            string diff = null;
            Ui.Run(() => Menu(b, "m_MapComp"), f =>
            {
                F_MapCompare m = (F_MapCompare)f;
                // Tree nodes are named "R_" plus the registrar's Id.
                Assert.Equal("R_" + r[0].Id, m.T_Left.SelectedNode.Name);
                m.T_Right.SelectedNode = m.T_Right.Nodes.Find("R_" + r[1].Id, true)[0];
                // Captures the summary line and the first line of each hex dump before the form is
                // closed.
                diff = m.l_Diff.Text + " / " + m.L_Left.Items[0].Text + " / " + m.L_Right.Items[0].Text;
                f.Close();
            });
            // The maps {01 02 03 F8} and {01 02 03 F9} differ only in their last byte, so 1 of 4
            // bytes differs.
            Assert.Equal("Размер мапов: 4 / 4 байт, отличающихся байт: 1 / 0000: 01 02 03 F8 / 0000: 01 02 03 F9", diff);
            b.Close();
        }

        [Fact]
        public void DragRegistrarOntoAnotherProject_MovesItIntoThatProjectsWorkingVersion()
        {
            DBMClass dbc = Db();
            Proj_Versions from = Project(dbc, 1, 506), to = Project(dbc, 1);
            ProBrowser b = Browser(dbc, from.Id_Proj);
            Regs reg = from.RegsCollection.Single();
            // The drag starts in RegView's MouseDown (Regsgrid.DoDragDrop after storing the card's Id); the drop
            // is raised on Progrid at the screen point of the target project's card.
            typeof(ProBrowser).GetField("moved_RegId", Any).SetValue(b, reg.Id.ToString());
            ColumnView pv = F<ColumnView>(b, "ProView");
            // The view's private Grid property exposes the DataGridView, whose cell rectangles
            // give the drop point.
            DataGridView g = (DataGridView)typeof(ColumnView).GetProperty("Grid", Any).GetValue(pv);
            int row = Enumerable.Range(0, pv.RowCount).First(h => Equals(pv.GetRowCellValue(h, pv.Columns["Id"]), to.Id_Proj.Id));
            // GetCellDisplayRectangle returns an empty rectangle for a row that is not displayed,
            // so the target row is scrolled into view first.
            g.FirstDisplayedScrollingRowIndex = row;
            System.Drawing.Rectangle c = g.GetCellDisplayRectangle(0, row, false);
            // A point 5 px inside the cell's top-left corner, converted to screen coordinates
            // because DragEventArgs carries screen coordinates.
            System.Drawing.Point p = g.PointToScreen(new System.Drawing.Point(c.X + 5, c.Y + 5));
            Control grid = F<Control>(b, "Progrid");
            // Calls the protected OnDragDrop to raise the grid's DragDrop with key state 0 and
            // Move effects; the confirmation is answered Yes.
            var seen = Ui.Run(() => typeof(Control).GetMethod("OnDragDrop", Any).Invoke(grid, new object[] { new DragEventArgs(new DataObject(reg.Id.ToString()), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move) }), Yes);
            // The confirmation names the registrar's serial and the target project.
            Assert.Equal("Перенос регистратора: Перенести регистратор с с/н 506 в проект <" + to.Id_Proj.Name + ">?", seen.Single());
            // The registrar now belongs to the target project's working version.
            Assert.Equal(to.Id, Fresh<Regs>(reg.Id).Id_ProjVers.Id);
            b.Close();
        }

        [Fact]
        public void ArchiveVersion_SetsStatus2()
        {
            DBMClass dbc = Db();
            Proj_Versions v = Project(dbc, 1, 507);
            ProBrowser b = Browser(dbc, v.Id_Proj);
            // A single information window, answered OK; its empty title is why the text starts
            // with ": ".
            var seen = Ui.Run(() => Menu(b, "m_VersToArc"), Ok);
            Assert.Equal(": Версия помечена как архивная.", seen.Single());
            // Status 2 is the archive state set by Project's convention.
            Assert.Equal(2, Fresh<Proj_Versions>(v.Id).Status.Id);
            b.Close();
        }

        [Fact]
        public void CopyVersionIntoWork_MakesVersion2InWorkWithTheRegistrars()
        {
            DBMClass dbc = Db();
            // The source version is archived (status 2), which is the case the copy into work
            // starts from.
            Proj_Versions v = Project(dbc, 2, 508);
            ProBrowser b = Browser(dbc, v.Id_Proj);
            // Yes confirms the copy and OK closes the result message, so the last text seen is the
            // result.
            var seen = Ui.Run(() => Menu(b, "m_CopyVersInWork"), Yes, Ok);
            Assert.Equal(": Новая версия создана без ошибок в полном объеме.", seen.Last());
            // The copy gets Idx 2 in the same project.
            Proj_Versions nv = Fresh<Projects>(v.Id_Proj.Id).Proj_Versionss.Single(x => x.Idx == 2);
            Assert.Equal(1, nv.Status.Id);
            Assert.Equal(508, nv.RegsCollection.Single().SN);
            // The browser's version grid is refreshed to show both versions.
            Assert.Equal(2, F<ColumnView>(b, "VersView").RowCount);
            b.Close();
        }

        [Fact]
        public void DeleteVersion_RemovesIt()
        {
            DBMClass dbc = Db();
            Proj_Versions v = Project(dbc, 1, 509);
            ProBrowser b = Browser(dbc, v.Id_Proj);
            Ui.Run(() => Menu(b, "m_DelVers"), Yes);
            // The version is gone from the database as well as from the grid.
            Assert.Null(Fresh<Proj_Versions>(v.Id));
            Assert.Equal(0, F<ColumnView>(b, "VersView").RowCount);
            Ui.Run(() => Menu(b, "m_DelVers"), Yes); // now the project has no version: nothing to delete
            // Deleting the last version leaves the project itself in place.
            Assert.NotNull(Fresh<Projects>(v.Id_Proj.Id));
            b.Close();
        }

        [Fact]
        public void ProjectUsers_AddsAndDeletesAUsersRole()
        {
            DBMClass dbc = Db();
            Projects p = Project(dbc, 1).Id_Proj;
            ProBrowser b = Browser(dbc, p);
            int added = 0;
            Ui.Run(() => Menu(b, "m_Pro_Users"), f =>
            {
                F_Proj_Users u = (F_Proj_Users)f;
                // The combo boxes hold plain strings, so items are chosen by their text.
                u.c_User.SelectedItem = "Аргоадмин";
                u.c_Role.SelectedItem = "Пользователь";
                u.b_Add.PerformClick();
                // Read from a new session while the dialog is still open, so b_Add must have saved
                // the role already.
                Proj_User pu = Fresh<Projects>(p.Id).Proj_Users.Single();
                Assert.Equal(new[] { "Аргоадмин", "Пользователь" }, new[] { pu.User.Name, pu.Role });
                // The count is kept and checked after Ui.Run returns.
                added = F<ColumnView>(u, "PUView").RowCount;
                // Deletes the role just added, the only row in the grid.
                u.b_Del.PerformClick();
                f.Close();
            });
            Assert.Equal(1, added);
            // After the delete the project has no user roles left.
            Assert.Empty(Fresh<Projects>(p.Id).Proj_Users);
            b.Close();
        }
        /// <summary>An answer that opens further windows: it runs from the window's message loop after Ui's timer tick
        /// (Mono's timer doesn't tick again while a tick is still running).</summary>
        static Action<Form> Later(Action<Form> answer) => f => f.BeginInvoke(new Action(() =>
        {
            // An exception is stored for Run and the form is closed, so the modal loop ends and
            // the job can return.
            try { answer(f); }
            catch (Exception x) { failed = x; f.Close(); }
        }));
        /// <summary>
        /// Shared between Later and Run; the "db" collection keeps these tests from running in
        /// parallel with one another.
        /// </summary>
        static Exception failed;
        /// <summary>
        /// Same as Ui.Run, but rethrows a failure caught inside a Later answer once the job has
        /// returned, with that failure as the inner exception.
        /// </summary>
        static System.Collections.Generic.List<string> Run(Action job, params Action<Form>[] answers)
        {
            // Clears a failure left over from an earlier run.
            failed = null;
            var seen = Ui.Run(job, answers);
            if (failed != null) throw new Exception("answer failed", failed);
            return seen;
        }

        [Fact]
        public void ExportAndImport_CopyAVersionIntoAProjectOfTheOtherDatabase()
        {
            // Two catalogs: the first and one with the suffix "2".
            DBMClass dbc = Db(), db2 = Db("2");
            // The exported version is archived, which lets the import check that the copy arrives
            // in work.
            Proj_Versions v = Project(dbc, 2, 510);
            Projects p2 = db2.Create_Project(Name(), "");
            // The login form's Save writes dbcon.xml, so its text is kept and written back in the
            // finally block.
            string saved = File.ReadAllText(dbc.DBCon_file);
            ProBrowser b = Browser(dbc, v.Id_Proj);
            // Answers the login form with the second catalog's name, the one Db("2") uses.
            Action<Form> second = f => { ((F_DBLogin)f).t_InitialCatalog.Text = dbc._InitialCatalog + "2"; Ui.Click("Сохранить")(f); };
            Proj_Versions exported = null;
            try
            {
                // The answers come in order: the exchange form through Later, then for the export
                // the login, Yes and OK, then the same three again for the import.
                var seen = Run(() => Menu(b, "m_ExpImpPro"), Later(f =>
                {
                    F_ExpImp e = (F_ExpImp)f;
                    // Choosing the other database opens the login form, answered by second.
                    F<Button>(e, "b_Db_out_select").PerformClick();
                    // The left tree shows the first database and the right tree the second; node
                    // names are "V_" or "P_" plus the Id.
                    e.T_Left.SelectedNode = e.T_Left.Nodes.Find("V_" + v.Id, true)[0];
                    e.T_Right.SelectedNode = e.T_Right.Nodes.Find("P_" + p2.Id, true)[0];
                    F<Button>(e, "b_RunOper").PerformClick();
                    // The export must leave exactly one version under the target project in the
                    // second database.
                    exported = (Proj_Versions)db2.Get_Collection(typeof(Proj_Versions), "Id_Proj", p2.Id.ToString()).Cast<object>().Single();
                    // Index 1 switches the direction of the operation, and choosing the database
                    // again opens the login form once more.
                    F<DevExpress.XtraEditors.RadioGroup>(e, "rg_OperSelector").SelectedIndex = 1;
                    F<Button>(e, "b_Db_out_select").PerformClick();
                    // For the import, the source version is in the right tree and the target
                    // project in the left.
                    e.T_Right.SelectedNode = e.T_Right.Nodes.Find("V_" + exported.Id, true)[0];
                    e.T_Left.SelectedNode = e.T_Left.Nodes.Find("P_" + v.Id_Proj.Id, true)[0];
                    F<Button>(e, "b_RunOper").PerformClick();
                    f.Close();
                }), second, Yes, Ok, second, Yes, Ok);
                // Both operations must report full success.
                Assert.Equal(2, seen.Count(t => t.EndsWith("Новая версия создана без ошибок в полном объеме.")));
                // Checked before the finally block restores the file, so the form must not have
                // changed it.
                Assert.Equal(saved, File.ReadAllText(dbc.DBCon_file));
            }
            finally { File.WriteAllText(dbc.DBCon_file, saved); }
            Assert.Equal(510, exported.RegsCollection.Single().SN);
            Proj_Versions imported = Fresh<Projects>(v.Id_Proj.Id).Proj_Versionss.Single(x => x.Idx == 2);
            // The imported copy is in work (status 1) even though its source was archived, and it
            // carries the registrar 510.
            Assert.Equal(new[] { 1, 510 }, new[] { imported.Status.Id, imported.RegsCollection.Single().SN });
            b.Close();
        }

        [Fact]
        public void UserAccounts_AddWithPasswordEditRolesDelete_ProtectedAccountsStay()
        {
            DBMClass dbc = Db();
            ProBrowser b = Browser(dbc);
            string name = "u" + Name(), editName = null;
            Users added = null, edited = null;
            // Selection index 1 of P1 is expected to save "Администратор", as the final assertion
            // shows.
            Action<Form> add = f => { F_UEdit u = (F_UEdit)f; u.t_User.Text = name; u.t_Pass.Text = "pw"; u.P1.SelectedIndex = 1; u.b_Ok.PerformClick(); };
            // Records the name the form shows, sets P2 to index 0 and ticks NeedPass so that the
            // new password is saved.
            Action<Form> edit = f => { F_UEdit u = (F_UEdit)f; editName = u.t_User.Text; u.P2.SelectedIndex = 0; u.NeedPass.Checked = true; u.t_Pass.Text = "pw2"; u.b_Ok.PerformClick(); };
            // The accounts window is opened from the browser's context menu by the item's text.
            var seen = Run(() => F<ContextMenuStrip>(b, "Pro_contextMenu").Items.Cast<ToolStripItem>().First(i => i.Text == "Учетные записи пользователей").PerformClick(), Later(f =>
            {
                ColumnView uv = F<ColumnView>(f, "UView");
                F<ToolStripMenuItem>(f, "b_Ins").PerformClick();
                // Users are looked up by name as their key.
                added = Fresh<Users>(name);
                Focus(uv, name, "Name");
                F<ToolStripMenuItem>(f, "b_Edit").PerformClick();
                edited = Fresh<Users>(name);
                // Deleting the administrator must be refused; the window this opens is answered
                // with the first OK.
                Focus(uv, "Аргоадмин", "Name");
                F<ToolStripMenuItem>(f, "b_Del").PerformClick();
                Focus(uv, name, "Name");
                // The second OK answers the window that deleting the new user opens.
                F<ToolStripMenuItem>(f, "b_Del").PerformClick();
                f.Close();
            }), add, edit, Ok, Ok);
            // Passwords are compared as GetHashString values, the same form Db uses for the
            // administrator.
            Assert.Equal(new[] { "Администратор", dbc.GetHashString("pw").ToString(), name, "Пользователь", dbc.GetHashString("pw2").ToString() }, new[] { added.P1, added.Pass, editName, edited.P2, edited.Pass });
            Assert.Contains("Удаление пользователя: Нельзя удалить предустановленного пользователя", seen);
            Assert.Null(Fresh<Users>(name));
            Assert.NotNull(Fresh<Users>("Аргоадмин"));
            b.Close();
        }
        /// <summary>A description file as 003 writes it: reference rows with Id 1, devices with Ids from id on (one device
        /// for an RCX registrar), and one driver of the first device with a parameter and a specific parameter.</summary>
        static string DevicesXml(int id, int devices, bool rcx)
        {
            var ds = new SOLLEVO._2RCS_Cfg.DS_Devices();
            // Takes column/value pairs in turn, e.g. {"Id", 1, "Name", t} sets Id to 1 and Name to
            // t.
            Action<string, object[]> row = (t, v) => { var r = ds.Tables[t].NewRow(); for (int k = 0; k < v.Length; k += 2) r[(string)v[k]] = v[k + 1]; ds.Tables[t].Rows.Add(r); };
            // Each reference table gets one row with Id 1, named after the table.
            foreach (string t in new[] { "AttrType", "Vid_dev", "Vid_dev_Conf", "CalcType", "ValType" }) row(t, new object[] { "Id", 1, "Name", t });
            row("ParamType", new object[] { "id_type", 1, "EnName", "In", "RusName", "Вход", "InOut", 0 });
            row("EI", new object[] { "Id", 1, "Id_VT", 1, "Code", 1, "Name", "кВт*ч" });
            // Devices get the Ids id, id + 1 and so on, up to id + devices − 1.
            for (int d = 0; d < devices; d++)
                row("Devices", new object[] { "Id", id + d, "Name", "Устройство " + d, "TypeDevice", 1, "Def_TimeOut", 100, "Def_NumTry", 3, "Def_Speed", 5, "Def_Format", 0, "Def_Stop", 1, "Vid_dev", 1, "Vid_dev_Conf", 1, "IsUse", 1 });
            // The rows below all have Id id and point at the first device or its rows, so only
            // that device has a parameter and a driver.
            row("Params", new object[] { "Id", id, "Id_Dev", id, "Name", "Адрес", "TypePar", 1, "Offset", 0, "Len", 2, "InName", false, "Obj_Vol", 0, "AttrType", 1 });
            row("SubParams", new object[] { "Id", id, "Id_P", id, "Name", "Бит", "ValCount", 1, "Bit_B", 0, "Bit_E", 1, "Str_val", "x" });
            row("SubValue", new object[] { "Id", id, "Id_SP", id, "SValue", "1" });
            row("LDevices", new object[] { "Id", id, "Id_Dev", id, "Cod", 9, "Name", "Драйвер", "Rcx_TypeBD", 1, "Rcx_IdxBD", 2, "Rcx_IdxDev", 3 });
            row("LParams", new object[] { "Id", id, "Id_LD", id, "Idx", 1, "Id_Type", 1, "Name", "Энергия", "Len", 4, "CalcType", 1, "ValType", 1, "Mult", 1.0, "Rcx_Len", 4, "Rcx_offset", 0, "Rcx_Type", "F" });
            row("DopParams", new object[] { "Id", id, "Id_LD", id, "Name", "Доп", "TypePar", 1, "Offset", 0, "Len", 1 });
            row("DopSubParams", new object[] { "Id", id, "Id_P", id, "Name", "ДопБит", "ValCount", 1, "Bit_B", 0, "Bit_E", 0, "Str_val", "y" });
            row("DopSubValue", new object[] { "Id", id, "Id_SP", id, "SValue", "2" });
            // A unique file in the temporary directory; its path is returned to the caller.
            string file = Path.Combine(Path.GetTempPath(), "mpro" + Guid.NewGuid().ToString("N") + ".xml");
            ds.WriteXml(file);
            return file;
        }

        /// <summary>Opens F_devimport from ProBrowser's menu and runs answer on it.</summary>
        static System.Collections.Generic.List<string> DevImport(ProBrowser b, Action<F_devimport> answer, params Action<Form>[] more)
        {
            // Later is needed because the editor opens a file dialog and a result window; the
            // further answers follow in order.
            return Run(() => F<ContextMenuStrip>(b, "Pro_contextMenu").Items.Cast<ToolStripItem>().First(i => i.Text.StartsWith("Импорт описаний")).PerformClick(),
                new[] { Later(f => answer((F_devimport)f)) }.Concat(more).ToArray());
        }

        /// <summary>Answers a file dialog with the given file.</summary>
        static Action<Form> FileAnswer(string file) => f =>
        {
            // The dialog's file-name box is taken as the first plain ComboBox (exact type) with
            // the DropDown style, and the path is typed into it.
            Ui.All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            // Confirms with whichever of Open or Save the dialog shows.
            Ui.All(f).OfType<Button>().First(x => x.Text == "Open" || x.Text == "Save").PerformClick();
        };

        /// <summary>Chooses the file through the editor's button and its dialog, then imports.</summary>
        static void Import(F_devimport f, bool rcx, int sn)
        {
            // Searched recursively because the check box is nested; Single requires exactly one
            // match.
            f.Controls.Find("RCXcheck", true).OfType<CheckBox>().Single().Checked = rcx;
            // The registrar's serial number, used when importing a description for an RCX
            // registrar.
            F<NumericUpDown>(f, "RCSSN").Value = sn;
            var edit = F<DevExpress.XtraEditors.ButtonEdit>(f, "xmlname");
            Ui.All(edit).OfType<Button>().First().PerformClick(); // the editor's button
            // Starts the import of the chosen file.
            F<Button>(f, "b_NewFound").PerformClick();
        }

        [Fact]
        public void ImportDeviceDescriptions_AddsDevicesDriversAndReferenceRows()
        {
            DBMClass dbc = Db();
            // Milliseconds modulo 20000 give Ids from 20000 to 39999, so repeated runs rarely
            // reuse Ids.
            int id = 20000 + (int)(DateTime.Now.Ticks / 10000 % 20000);
            string file = DevicesXml(id, 2, false);
            ProBrowser b = Browser(dbc);
            // Answers the editor, then the file dialog, then the result window.
            var seen = DevImport(b, f => Import(f, false, 0), FileAnswer(file), Ok);
            // Both devices are new and the first device brings one driver.
            Assert.StartsWith(": Импортировано новых описаний - 2, драйверов - 1", seen.Last());
            Devices d = Fresh<Devices>(id);
            LDevices ld = d.LDevicesCollection.Single();
            Assert.Equal(new object[] { "Устройство 0", 1, "Адрес", 1, 9, "Энергия", "2" },
                new object[] { d.Name, d.Vid_dev.Id, d.ParamsCollection.Single().Name, d.ParamsCollection.Single().AttrType.Id, ld.Cod, ld.LparamsCollection.Single().Name,
                    ld.DopParamsCollection.Single().DopSubParamsCollection.Single().DopSubValues.Single().SValue });
            // The seeded status 1 keeps its name after the import.
            Assert.Equal("В работе", Fresh<Status>(1).Name);
            // Again, with the devices' type keys empty (003 leaves out a configuration type that isn't chosen) and a new unit
            // without a value type (as the export writes one): the devices get key 1 as new ones do, the unit no value type.
            int ei = Enumerable.Range(2, 254).First(k => dbc.Get_Collection(typeof(EI)).Lookup(k) == null);
            var ds = new SOLLEVO._2RCS_Cfg.DS_Devices();
            ds.ReadXml(file);
            // Clears both type keys of every device.
            foreach (System.Data.DataRow r in ds.Tables["Devices"].Rows) r["Vid_dev"] = r["Vid_dev_Conf"] = DBNull.Value;
            // Values in the EI table's column order; null leaves the value type empty.
            ds.Tables["EI"].Rows.Add(ei, null, 2, "шт");
            ds.WriteXml(file);
            seen = DevImport(b, f => Import(f, false, 0), FileAnswer(file), Ok);
            // Nothing new besides the one reference row, the added unit.
            Assert.StartsWith(": Импортировано новых описаний - 0, драйверов - 0, справочных данных - 1", seen.Last());
            // The emptied keys come back as 1.
            Assert.Equal(new[] { 1, 1 }, new[] { Fresh<Devices>(id).Vid_dev.Id, Fresh<Devices>(id + 1).Vid_dev_conf.Id });
            // The unit is stored without a value type.
            Assert.Null(Fresh<EI>(ei).Id_VT);
            b.Close();
        }

        [Fact]
        public void ImportRcxDescription_MakesADeviceOfTheRegistrarAndKeepsItsDriversOnAgain()
        {
            DBMClass dbc = Db();
            // Serials from 30000 to 59999; the registrars get sn and sn + 1.
            int sn = 30000 + (int)(DateTime.Now.Ticks / 10000 % 30000);
            Proj_Versions v = Project(dbc, 1, sn, sn + 1);
            // One device with Id 1 and its driver.
            string file = DevicesXml(1, 1, true);
            ProBrowser b = Browser(dbc, v.Id_Proj);
            var first = DevImport(b, f => Import(f, true, sn), FileAnswer(file), Ok);
            // The import makes a device tied to the registrar through Only_For_Reg.
            Devices d = (Devices)Db().Get_Collection(typeof(Devices), "Only_For_Reg", sn.ToString()).Cast<object>().Single();
            LDevices ld = d.LDevicesCollection.Single();
            // The RCX driver index comes back as a short.
            Assert.Equal(new object[] { 9, (short)2, "Энергия", 4, "Адрес" }, new object[] { ld.Cod, ld.Rcx_IdxBD, ld.LparamsCollection.Single().Name, ld.LparamsCollection.Single().Rcx_Len, d.ParamsCollection.Single().Name });
            // Importing again for the same registrar opens an extra question, answered Yes before
            // the result.
            var again = DevImport(b, f => Import(f, true, sn), FileAnswer(file), Yes, Ok);
            // Another registrar gets its own new device and driver.
            var other = DevImport(b, f => Import(f, true, sn + 1), FileAnswer(file), Ok);
            Assert.Equal(new[] { ": Импортировано новых описаний - 1, драйверов - 1", ": Импортировано новых описаний - 0, драйверов - 0", ": Импортировано новых описаний - 1, драйверов - 1" },
                new[] { first.Last(), again.Last(), other.Last() });
            // The repeated import leaves the first device with its one driver.
            Assert.Single(Fresh<Devices>(d.Id).LDevicesCollection);
            b.Close();
        }

        [Fact]
        public void ExportReferenceTables_WritesThemAndStartsTheDescriptionEditorWithTheFile()
        {
            DBMClass dbc = Db();
            // Makes sure at least one attribute type exists, so the exported table has rows to
            // compare.
            if (dbc.Get_Collection(typeof(AttrType)).Count == 0) { new AttrType(dbc._MainSession) { Id = 1, Name = "Атрибут" }; dbc.Commit(); }
            string file = Path.Combine(Path.GetTempPath(), "mpro" + Guid.NewGuid().ToString("N") + ".xml");
            ProBrowser b = Browser(dbc);
            // The description editor, launched as a shell script, receives the saved file's path;
            // the file dialog answers with the path and Yes answers the window that follows.
            string args = Launched("SOLLEVO.2RCS_DevDesc.exe", () => DevImport(b, f =>
            {
                f.Controls.Find("RCXcheck", true).OfType<CheckBox>().Single().Checked = true;
                F<Button>(f, "b_CreateRCXFile").PerformClick();
                f.Close();
            }, FileAnswer(file), Yes));
            Assert.Equal(file, args);
            var ds = new SOLLEVO._2RCS_Cfg.DS_Devices();
            ds.ReadXml(file);
            // Only the reference tables are written, with no devices or drivers.
            Assert.Equal(new[] { 0, 0 }, new[] { ds.Tables["Devices"].Rows.Count, ds.Tables["LDevices"].Rows.Count });
            // Each reference table in the file has as many rows as in the database.
            Assert.Equal(dbc.Get_Collection(typeof(Vid_dev)).Count, ds.Tables["Vid_dev"].Rows.Count);
            Assert.Equal(dbc.Get_Collection(typeof(ParamType)).Count, ds.Tables["ParamType"].Rows.Count);
            Assert.Equal(dbc.Get_Collection(typeof(AttrType)).Count, ds.Tables["AttrType"].Rows.Count);
            b.Close();
        }
    }
}
