/*
 * Drives the description editor F_DescDrv in-process through its menu items, buttons and grids,
 * then reads the saved XML into a DS_Devices to check tables and columns. Each test gets a new
 * instance: the constructor deletes the working devices.xml and recreates the temp directory, and
 * Dispose removes the working file and its ~ backup and writes back the bytes found before. Start
 * replaces the form as a new program start would. Edit and EndEdit push cell values through the
 * grid in ways Mono's grid cells allow. Sample fills the tables directly. Dialogs are answered by
 * Ui.Run callbacks in the order they appear.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DevDesc;
using Xunit;
using static SOLLEVO.Tests.Ui;

namespace SOLLEVO.Tests
{
    /// <summary>Jobs of the description editor (003), from F_DescDrv's start, through its menus and buttons.</summary>
    public class DevDescTests : IDisposable
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "devdesc-tests");
        static readonly string Work = Path.Combine(Application.StartupPath, "devices.xml");
        static readonly string Backup = Path.Combine(Application.StartupPath, "~devices.xml");
        /// <summary>
        /// The editor under test; Start replaces it and Dispose releases the last one.
        /// </summary>
        F_DescDrv f;

        /// <summary>
        /// A field initializer runs before the constructor body, so this captures the working file
        /// before the constructor deletes it.
        /// </summary>
        readonly byte[] saved = File.Exists(Work) ? File.ReadAllBytes(Work) : null;

        public DevDescTests()
        {
            File.Delete(Work);
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            if (f != null) f.Dispose();
            File.Delete(Work); File.Delete(Backup);
            if (saved != null) File.WriteAllBytes(Work, saved);
        }

        /// <summary>
        /// DoEvents lets whatever the click posted run before the test looks at the tables.
        /// </summary>
        void Click(string item) { F<ToolStripItem>(f, item).PerformClick(); Application.DoEvents(); }
        DataTable T(string name) => f.DS_DescDRV.Tables[name];
        DataGridView G(string name) => F<DataGridView>(f, name);

        /// <summary>Starts the editor as Program.Main does and shows it.</summary>
        F_DescDrv Start(params string[] args)
        {
            // Only one editor stays alive at a time; on the first call f is null and nothing is
            // disposed.
            f?.Dispose();
            f = new F_DescDrv(args);
            f.Show(); Application.DoEvents();
            return f;
        }

        /// <summary>Answers a file dialog: types the name and presses its button.</summary>
        static Action<Form> FileName(string path, string button) => d =>
        {
            // The file-name box is the combo whose type is exactly ComboBox and whose style is
            // DropDown, which leaves out subclasses and list-only combos in the same dialog.
            Ui.All(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Ui.Click(button)(d);
        };

        /// <summary>
        /// Makes a cell current and gives it a value: text cells are typed into; a combo or check cell gets
        /// the chosen value set (Mono can't commit a choice from a bound combo cell's editing control).
        /// </summary>
        static void Edit(DataGridView g, int col, int row, object value)
        {
            g.CurrentCell = g[col, row];
            // Text cells go through the editing control so that the grid's own parsing and
            // end-edit handling run.
            if (g.CurrentCell is DataGridViewTextBoxCell)
            {
                g.BeginEdit(true);
                g.EditingControl.Text = value.ToString();
                g.EndEdit();
            }
            else g.CurrentCell.Value = value;
            // Ends the binding's current edit so the value reaches the DataTable that T and the
            // saved file see.
            g.BindingContext[g.DataSource, g.DataMember].EndCurrentEdit();
            Application.DoEvents();
        }

        /// <summary>
        /// Ends an edit of a combo cell left as it was: the grid raises CellEndEdit for the current cell (Mono's
        /// combo cell can't commit an empty or shown value, so the event is raised here as the grid raises it).
        /// </summary>
        static void EndEdit(DataGridView g, int col, int row)
        {
            g.CurrentCell = g[col, row];
            // OnCellEndEdit is protected, so it is reached by reflection and called with the
            // column and row as the grid would pass them.
            typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        /// <summary>
        /// Read into the typed dataset so columns keep their types and the assertions can compare
        /// against values such as (ushort)2500.
        /// </summary>
        static DataSet Read(string path) { var ds = new DS_Devices(); ds.ReadXml(path); return ds; }

        [Fact]
        public void SaveAsWorkingFile_KeepsBackup_AndIsLoadedAtNextStart()
        {
            // The constructor deleted the working file, so the editor starts from its built-in
            // reference tables, 82 units among them.
            Start();
            Assert.Equal(82, T("EI").Rows.Count);
            Click("InsDev");
            Ui.Run(() => Click("m_SaveAs"), Ui.Click("OK"));
            Click("InsDev");
            Ui.Run(() => Click("m_SaveAs"), Ui.Click("OK"));
            // The second Save As moves the first saved file to the ~ backup, which therefore holds
            // one device while the working file holds two.
            Assert.Single(Read(Backup).Tables["Devices"].Rows);
            Assert.Equal(2, Read(Work).Tables["Devices"].Rows.Count);
            // A start with no arguments loads the working file and shows its name in the title.
            Start();
            Assert.Equal(2, f.G_Dev.RowCount);
            Assert.EndsWith("devices.xml", f.Text);
        }

        [Fact]
        public void Save_Open_SaveCurrent_AndNew()
        {
            string a = Path.Combine(Dir, "a.xml");
            // Started on a file that doesn't exist, the editor knows no name, so Save asks for one
            // in a file dialog.
            Start(Path.Combine(Dir, "none.xml"));
            Click("InsDev");
            Click("InsPar");
            Ui.Run(() => Click("m_Save"), FileName(a, "Save"));
            Assert.Single(Read(a).Tables["Params"].Rows);
            Ui.Run(() => Click("m_CreateNew"), Ui.Click("OK"));
            Assert.Empty(T("Devices").Rows);
            // Create New empties Devices but keeps the reference tables at their built-in row
            // counts.
            Assert.Equal(new[] { 8, 6, 19, 82, 5 }, new[] { "ParamType", "CalcType", "ValType", "EI", "Vid_dev" }.Select(t => T(t).Rows.Count));
            Ui.Run(() => Click("m_Open"), FileName(a, "Open"));
            Assert.Equal(1, f.G_Dev.RowCount);
            Edit(f.G_Dev, 1, 0, "Счетчик");
            // Writes to a.xml, the file opened last, without asking for a name.
            Click("m_SaveCurrentFile");
            Assert.Equal("Счетчик", Read(a).Tables["Devices"].Rows[0]["Name"]);
        }
    
        [Fact]
        public void EditDevice_Params_SubParams_Values()
        {
            Start();
            Click("InsDev");
            Edit(f.G_Dev, 1, 0, "Прибор");
            Click("InsPar");
            var gp = G("G_Params");
            Edit(gp, 0, 0, "Режим");
            Edit(gp, 1, 0, (byte)7);
            // Once the parameter row is current, the sub-parameter group box is shown.
            gp.CurrentCell = gp[2, 0];
            Assert.True(F<GroupBox>(f, "GB_Sub").Visible);
            Click("InsSub");
            Edit(G("G_SubParams"), 2, 0, "Бит 0");
            Edit(G("G_SubParams"), 3, 0, 1);
            Click("InsSubVal");
            Edit(G("G_SubVal"), 2, 0, "вкл");
            // Column 3 of the sub-parameter was set to 1 above, so a second value is refused;
            // Ui.Run returns the boxes' texts as caption and text.
            Assert.Equal(new[] { ": Число значений не может превышать указанного количества." }, Ui.Run(() => Click("InsSubVal")));
            Ui.Run(() => Click("m_SaveAs"), Ui.Click("OK"));
            var ds = Read(Work);
            Assert.Equal("Прибор", ds.Tables["Devices"].Rows[0]["Name"]);
            // Columns 0, 1, 2, 3 and 8 of the first parameter row are compared, and in the saved
            // file the last of these is a short.
            Assert.Equal(new object[] { 1, 1, "Режим", (byte)7, (short)1 }, ds.Tables["Params"].Rows[0].ItemArray.Where((v, i) => new[] { 0, 1, 2, 3, 8 }.Contains(i)));
            Assert.Equal(new object[] { 1, 1, "Бит 0", 1 }, ds.Tables["SubParams"].Rows[0].ItemArray.Take(4));
            Assert.Equal(new object[] { 0, 1, "вкл" }, ds.Tables["SubValue"].Rows[0].ItemArray.Take(3));
        }
    
        [Fact]
        public void EditLogicalDevices_TheirParams_AndSpecificParams()
        {
            Start();
            Click("InsDev");
            F<TabControl>(f, "TCParams").SelectedIndex = 1;
            Click("InsLogDev");
            Edit(G("G_LogDev"), 3, 0, "Текущие");
            Click("InsLogParams");
            Click("InsLogParams");
            Edit(G("G_LParams"), 2, 1, "Энергия");
            F<TabControl>(f, "tabControl1").SelectedIndex = 1;
            Click("InsSpec");
            var gs = G("G_SpecParams");
            Edit(gs, 1, 0, "Флаг");
            Edit(gs, 2, 0, (byte)7);
            gs.CurrentCell = gs[3, 0];
            Assert.True(F<GroupBox>(f, "gb_SpecSub").Visible);
            Click("InsSpecSub");
            Edit(G("G_SpecSub"), 3, 0, 2);
            Click("InsSpecVal");
            Edit(G("G_SpecVal"), 2, 0, "да");
            Ui.Run(() => Click("m_SaveAs"), Ui.Click("OK"));
            var ds = Read(Work);
            Assert.Equal(new object[] { 1, 1, (byte)1, "Текущие" }, ds.Tables["LDevices"].Rows[0].ItemArray.Take(4));
            // The second parameter row gets Id 2, and its fourth column, never edited, is saved
            // empty.
            Assert.Equal(new object[] { 2, 1, 2, DBNull.Value, "Энергия" }, ds.Tables["LParams"].Rows[1].ItemArray.Take(5));
            Assert.Equal(new object[] { 1, 1, "Флаг", (byte)7 }, ds.Tables["DopParams"].Rows[0].ItemArray.Take(4));
            Assert.Equal(new object[] { 1, 1, DBNull.Value, 2 }, ds.Tables["DopSubParams"].Rows[0].ItemArray.Take(4));
            Assert.Equal(new object[] { 1, 1, "да" }, ds.Tables["DopSubValue"].Rows[0].ItemArray.Take(3));
        }
    
        /// <summary>A started editor holding one described device, as one with a working file would (its returned values' Idx differ from their Id).</summary>
        void Sample()
        {
            Start();
            // Rows are added straight to the tables, without going through the editing controls.
            T("Vid_dev_Conf").Rows.Add(1, "Счетчик");
            T("Devices").Rows.Add(1, "Прибор", 1, 1000, 3, 5, 0, 1, 1, 1);
            T("Params").Rows.Add(1, 1, "Режим", 7, 0, 1, false, 0, 1);
            T("SubParams").Rows.Add(1, 1, "Бит 0", 2, 0, 0);
            T("SubValue").Rows.Add(0, 1, "вкл");
            T("LDevices").Rows.Add(1, 1, 1, "Текущие");
            // Three parameters P1 to P3 with Ids 1 to 3; the later checks read columns 7 and 8 as
            // ValType and EI_Code, so P1 has 1 and 2, P2 has 2 and 3, and P3 has 3 and 18.
            for (int i = 1; i <= 3; i++) T("LParams").Rows.Add(i, 1, i + 10, 0, "P" + i, 4, 1, i, new[] { 2, 3, 18 }[i - 1], 1.0);
            T("DopParams").Rows.Add(1, 1, "Флаг", 7, 0, 1);
            T("DopSubParams").Rows.Add(1, 1, "Способ", 2, 0, 0);
            T("DopSubValue").Rows.Add(0, 1, "да");
            // Making the device and then its logical device current is what fills the parameter
            // grids.
            f.G_Dev.CurrentCell = f.G_Dev[1, 0];
            F<TabControl>(f, "TCParams").SelectedIndex = 1;
            G("G_LogDev").CurrentCell = G("G_LogDev")[3, 0];
        }

        [Fact]
        public void CopyParams_LogicalDevice_AndDevice()
        {
            Sample();
            var gl = G("G_LParams");
            Ui.Run(() => Click("b_CopyAllLogParams"), Ui.Click("OK"));
            // Copying all three parameters of the logical device appends three more, 3 + 3 = 6.
            Assert.Equal(6, gl.RowCount);
            gl.ClearSelection(); gl.Rows[1].Selected = true;
            Ui.Run(() => Click("b_CopySelectedLogParams"), Ui.Click("OK"));
            // Copying only the selected row P2 adds a seventh row, so ordered by Idx the list
            // reads P1 P2 P3 P1 P2 P3 P2.
            Assert.Equal("P1 P2 P3 P1 P2 P3 P2", string.Join(" ", T("LParams").Select("Id_LD=1", "Idx").Select(r => r["Name"])));
            // A specific parameter and several fields are left empty, to show that the copies
            // below keep them empty.
            T("DopParams").Rows[0]["TypePar"] = DBNull.Value; // a specific parameter with no type chosen
            T("Params").Rows[0]["TypePar"] = T("SubParams").Rows[0]["ValCount"] = T("DopSubParams").Rows[0]["ValCount"] = DBNull.Value; // and fields left empty
            Ui.Run(() => Click("b_CopyLogDev_In"), Ui.Click("OK"));
            // The copy of a logical device gets its name with "_копия " in front and takes all
            // seven parameters.
            Assert.Equal("_копия Текущие", T("LDevices").Rows[1]["Name"]);
            Assert.Equal(new[] { DBNull.Value, DBNull.Value }, new[] { T("DopParams").Rows[1]["TypePar"], T("DopSubParams").Rows[1]["ValCount"] });
            Assert.Equal(7, T("LParams").Select("Id_LD=2").Length);
            Assert.Equal(new[] { 2, 2, 2 }, new[] { "DopParams", "DopSubParams", "DopSubValue" }.Select(t => T(t).Rows.Count));
            Ui.Run(() => Click("m_copyPhisDev"), Ui.Click("OK"));
            Assert.Equal("_копия Прибор", T("Devices").Rows[1]["Name"]);
            Assert.Equal(new[] { DBNull.Value, DBNull.Value }, new[] { T("Params").Rows[1]["TypePar"], T("SubParams").Rows[1]["ValCount"] });
            // The device copy doubles everything: 2 logical devices become 4, and their 7 + 7
            // parameters become 28.
            Assert.Equal(new[] { 2, 2, 2, 4, 28, 4 }, new[] { "Params", "SubParams", "SubValue", "LDevices", "LParams", "DopParams" }.Select(t => T(t).Rows.Count));
            G("G_LogDev").CurrentCell = G("G_LogDev")[3, 0];
            // Copying the logical device out to device 2 adds a third logical device there, next
            // to the two from the device copy.
            Ui.Run(() => Click("b_CopyLogDev_Out"), d => { ((InputBox)d).RezultValue.Text = "2"; Ui.Click("Ok")(d); }, Ui.Click("OK"));
            Assert.Equal(3, T("LDevices").Select("Id_Dev=2").Length);
            // a code that is no number finds no device
            Assert.Equal(": Ошибка идентификации физического устройства", Ui.Run(() => Click("b_CopyLogDev_Out"), d => { ((InputBox)d).RezultValue.Text = "второй"; Ui.Click("Ok")(d); }, Ui.Click("OK")).Last());
        }
    
        [Fact]
        public void MoveParam_UpAndDown()
        {
            Sample();
            var gl = G("G_LParams");
            // P2's row; a move swaps the rows' contents and keeps their Ids, so the order by Id
            // reads P2 P1 P3 and the current row follows to row 0.
            gl.CurrentCell = gl[2, 1];
            Click("b_ParUp");
            Assert.Equal("P2 P1 P3", string.Join(" ", T("LParams").Select("", "Id").Select(r => r["Name"])));
            Assert.Equal(0, gl.CurrentCell.RowIndex);
            Click("b_ParDown");
            // Two moves down take P2 from row 0 to row 2, leaving P1 P3 P2, with its ValType 2 and
            // EI_Code 3 carried along.
            Click("b_ParDown");
            Assert.Equal("P1 P3 P2", string.Join(" ", T("LParams").Select("", "Id").Select(r => r["Name"])));
            Assert.Equal(new object[] { (byte)2, (byte)3 }, new[] { T("LParams").Rows[2]["ValType"], T("LParams").Rows[2]["EI_Code"] });
            Assert.Equal(2, gl.CurrentCell.RowIndex);
            // a neighbour freshly inserted, its fields still empty, takes the moved value and gives its empties
            Click("InsLogParams");
            gl.CurrentCell = gl[2, 2];
            // P2 in row 2 moves down into the new empty row 3, and row 2 receives that row's empty
            // ValType.
            Click("b_ParDown");
            Assert.Equal(new object[] { "P2", (byte)2, DBNull.Value }, new[] { T("LParams").Rows[3]["Name"], T("LParams").Rows[3]["ValType"], T("LParams").Rows[2]["ValType"] });
        }

        [Fact]
        public void LinkDefaults_AreShownAndSaved()
        {
            Sample();
            F<TabControl>(f, "TCParams").SelectedIndex = 0;
            f.G_Dev.CurrentCell = f.G_Dev[1, 0];
            var timeout = F<NumericUpDown>(f, "E_TimeOut");
            var save = F<Button>(f, "b_SaveDefParameters");
            // These values come from Sample's device row: timeout 1000, speed index 5 and both
            // kinds 1; the save button stays disabled until something is changed.
            Assert.Equal(new object[] { 1000m, 5, (ushort)1, (ushort)1, false },
                new object[] { timeout.Value, F<ComboBox>(f, "E_link_speed").SelectedIndex, F<ComboBox>(f, "Viddev").SelectedValue, F<ComboBox>(f, "Viddev_Conf").SelectedValue, save.Enabled });
            timeout.Value = 2500;
            F<ComboBox>(f, "Viddev").SelectedValue = (ushort)3;
            Assert.True(save.Enabled);
            // Writes the controls into the device row; the Save As after it writes the row to the
            // file.
            save.PerformClick();
            Ui.Run(() => Click("m_SaveAs"), Ui.Click("OK"));
            var dev = Read(Work).Tables["Devices"].Rows[0];
            Assert.Equal(new object[] { (ushort)2500, (byte)3, (byte)5, (ushort)3 }, new[] { dev["Def_TimeOut"], dev["Def_NumTry"], dev["Def_Speed"], dev["Vid_dev"] });
        }

        /// <summary>
        /// Editing a unit shows only the units of the row's value type; the next finished edit shows them
        /// all again. (Under Mono a choice in a grid combo column can't be committed: Mono's combo cell
        /// parses the shown name as the value, so the unit edit is cancelled here, as Escape does.)
        /// </summary>
        [Fact]
        public void UnitFilter_FollowsTheValueType()
        {
            Sample();
            var gl = G("G_LParams");
            var ei = F<BindingSource>(f, "eIBindingSource");
            // Row 2 is P3, whose value type 3 narrows the unit list to two names.
            gl.CurrentCell = gl[7, 2];
            gl.BeginEdit(true);
            Assert.Equal(new[] { "куб.м", "л" }, ei.Cast<DataRowView>().Select(r => r["Name"]));
            gl.CancelEdit();
            // Any finished edit, here on the name, brings back all 82 units.
            Edit(gl, 2, 2, "Объем");
            Assert.Equal(82, ei.Count);
            // a value type left empty in a fresh row gives the first unit, as an empty unit gets at the start;
            // a value type with no units keeps the row's unit
            Click("InsLogParams");
            // The new row has no value type, so ending an edit on its value type cell sets unit 1.
            EndEdit(gl, 6, 3);
            Assert.Equal((byte)1, T("LParams").Rows[3]["EI_Code"]);
            foreach (var r in T("EI").Select("Id_VT=3")) r.Delete();
            // With every unit of value type 3 deleted, P3 keeps its unit 18.
            EndEdit(gl, 6, 2);
            Assert.Equal((byte)18, T("LParams").Rows[2]["EI_Code"]);
        }
    
        [Fact]
        public void ImportRCX_FromADosBasFile()
        {
            string rcx = Path.Combine(Dir, "rcx.xml"), bas = Path.Combine(Dir, "rcx.bas");
            // An empty description file, so the editor opens it with a known name and Save Current
            // File writes back to it.
            new DS_Devices().WriteXml(rcx);
            // A fixed-width record line: the name padded to 61 characters, the base digit, the
            // offset right-aligned in 5 and the type in 3.
            Func<string, string, string, string, string> line = (rec, db, off, type) => rec.PadRight(61) + db + off.PadLeft(5) + type.PadLeft(3);
            File.WriteAllLines(bas, new[] { line("A1/Энергия", "1", "0A", "82"), line("A1/Объем", "1", "0E", "4"), line("D2/03/Архив", "2", "0", "42") },
                System.Text.Encoding.GetEncoding(866));
            Start(rcx);
            // The dialog's buttons are pressed through BeginInvoke so they run after its modal
            // loop starts; b_OpenFile's file dialog is answered by the next callback.
            Ui.Run(() => Click("m_ImportRCX"), d => d.BeginInvoke((Action)(() =>
            {
                F<CheckBox>(d, "ch_DOS").Checked = true;
                F<Button>(d, "b_OpenFile").PerformClick();
                F<Button>(d, "b_Run").PerformClick();
            })), FileName(bas, "Open"));
            Click("m_SaveCurrentFile");
            var ds = Read(rcx);
            // The imported device takes Id 65535, and items created after the import count down
            // from there.
            Assert.Equal(new object[] { 65535, (byte)2 }, new[] { ds.Tables["Devices"].Rows[0]["Id"], ds.Tables["Devices"].Rows[0]["TypeDevice"] });
            // Record A1 becomes periodic base 1 and D2/03 becomes archive base 2 with inner index
            // 3.
            Assert.Equal(new[] { "Периодическая база №1", "Архивная база №2 (3)" }, ds.Tables["LDevices"].Rows.Cast<DataRow>().Select(r => r["Name"]));
            // For the first record, the offset "0A" is read as hex 10, and the type "82" gives
            // Rcx_Type "8" and Rcx_Len 2.
            Assert.Equal(new object[] { 65535, 65535, "Энергия", (byte)4, (ushort)4, (ushort)2, (ushort)10, "8" },
                new[] { "Id", "Id_LD", "Name", "Id_Type", "Len", "Rcx_Len", "Rcx_offset", "Rcx_Type" }.Select(c => ds.Tables["LParams"].Rows[0][c]));
            Assert.Equal("Объем Архив", string.Join(" ", ds.Tables["LParams"].Rows.Cast<DataRow>().Skip(1).Select(r => r["Name"])));
            Assert.Equal(4, ds.Tables["DopSubValue"].Rows.Count);
            // a second file goes onto the current device after a "Yes"; a two-digit inner index of a "D" record is read whole
            File.WriteAllLines(bas, new[] { line("D2/12/Архив", "2", "0", "42") });
            Ui.Run(() => Click("m_ImportRCX"), d => d.BeginInvoke((Action)(() => { F<Button>(d, "b_OpenFile").PerformClick(); F<Button>(d, "b_Run").PerformClick(); })),
                FileName(bas, "Open"), Ui.Click("Yes"));
            Assert.Equal(new object[] { 65535, "Архивная база №2 (12)", (ushort)12 }, new[] { "Id_Dev", "Name", "Rcx_IdxDev" }.Select(c => T("LDevices").Rows[2][c]));
            // a new device there, its parameter and logical device, and their copies take ids below the import's, past 32767
            Click("InsDev");
            // The new device is found by its Id 65534, the next one below the import's.
            f.G_Dev.CurrentCell = f.G_Dev[1, f.G_Dev.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["Id"].Equals(65534)).Index];
            Click("InsPar");
            F<TabControl>(f, "TCParams").SelectedIndex = 1;
            Click("InsLogDev");
            G("G_LogDev").CurrentCell = G("G_LogDev")[3, 0];
            Click("InsLogParams");
            Ui.Run(() => Click("b_CopyAllLogParams"), Ui.Click("OK"));
            Ui.Run(() => Click("m_copyPhisDev"), Ui.Click("OK"));
            Func<string, int, string> ids = (t, imported) => string.Join(" ", T(t).Rows.Cast<DataRow>().Skip(imported).Select(r => r["Id"] + "/" + r[1]));
            // The new parameter is 65533 on device 65534, and its copy is 65532 on the copied
            // device 65533.
            Assert.Equal("65533/65534 65532/65533", ids("Params", 2));
            // Two parameters 65531 and 65530 on logical device 65532, then their copies 65529 and
            // 65528 on its copy 65531.
            Assert.Equal("65531/65532 65530/65532 65529/65531 65528/65531", ids("LParams", 4));
        }
    
        [Fact]
        public void ReferenceBooks_AddAndDeleteRows()
        {
            Start();
            // The reference book dialog is driven through BeginInvoke, and each of its two
            // deletions is confirmed by one of the two Yes answers.
            var seen = Ui.Run(() => Click("m_Sprav"), d => d.BeginInvoke((Action)(() =>
            {
                var tabs = F<TabControl>(d, "xtraTabControl1");
                F<Button>(d, "b_VDPlus").PerformClick();
                tabs.SelectedIndex = 1;
                F<Button>(d, "b_ATPlus").PerformClick();
                tabs.SelectedIndex = 2;
                for (int i = 0; i < 3; i++) F<Button>(d, "b_VidConf_Add").PerformClick();
                for (int i = 0; i < 2; i++)
                {
                    // Focusing row 0 before each deletion removes the first two of the three added
                    // kinds.
                    F<DevExpress.XtraGrid.Views.Grid.GridView>(d, "v_VDConf").FocusedRowHandle = 0;
                    F<Button>(d, "b_VidConf_Del").PerformClick();
                }
                d.Close();
            })), Ui.Click("Yes"), Ui.Click("Yes"));
            Assert.StartsWith("Удаление записи: Удалить из справочника значение <Новый вид>?", seen[1]);
            Ui.Run(() => Click("m_SaveAs"), Ui.Click("OK"));
            var ds = Read(Work);
            // The new kind is the sixth row and takes Id 6 after the five built-in kinds.
            Assert.Equal(new object[] { (ushort)6, "Новый вид" }, ds.Tables["Vid_dev"].Rows[5].ItemArray);
            Assert.Equal(new object[] { (short)1, "Новый вид" }, ds.Tables["AttrType"].Rows[0].ItemArray);
            // Only the third added kind is left, with Id 3.
            Assert.Equal(new object[] { (ushort)3 }, ds.Tables["Vid_dev_Conf"].Rows.Cast<DataRow>().Select(r => r["Id"]));
        }
    
        /// <summary>Started on a file that doesn't exist (RCX mode) no name is known: a cancelled Save says so and writes nothing.</summary>
        [Fact]
        public void Save_Cancelled_WithNoFileName_SaysSo()
        {
            Start(Path.Combine(Dir, "none.xml"));
            var seen = Ui.Run(() => Click("m_Save"), Ui.Click("Cancel"));
            // seen[1] is the second box, shown after the cancelled file dialog, and nothing is
            // written to the directory.
            Assert.Equal("Сохранение описания устройств: Не указано имя файла. Данные не сохранены.", seen[1]);
            Assert.Empty(Directory.GetFiles(Dir));
        }
    }
}
