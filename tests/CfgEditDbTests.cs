using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;
using Xunit;
using static SOLLEVO.Tests.Ui;

namespace SOLLEVO.Tests
{
    /// <summary>Jobs of 001's configuration editor F_SetConfig on the device databases, polling, ModBus, deliveries,
    /// IEC-104, auto-test, memory, the compile and current values, run through its own handlers.</summary>
    [Collection("db")]
    public class CfgEditDbTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static object Call(object o, string m, params object[] a) => o.GetType().GetMethod(m, Any).Invoke(o, a);
        static void Click(F_SetConfig f, string handler) => Call(f, handler, null, EventArgs.Empty);
        static void Nav(F_SetConfig f, string handler) => Call(f, handler, null, null);

        /// <summary>A registrar with one route (as F_SetConfig needs), its configuration shown as the main window shows it.</summary>
        static F_SetConfig Open(out DBMClass dbc, Action<DBMClass, Regs> before = null)
        {
            CfgEditDevTests.NewMap();
            dbc = MProTests.Db();
            Regs r = MProTests.Project(dbc, 1, 77).RegsCollection.Cast<Regs>().Single();
            dbc.Create_Rout(r, 1, true).BString = "00010000000000ffffff"; // as "add route" makes it
            before?.Invoke(dbc, r);
            dbc.Commit();
            var f = new F_SetConfig(dbc, (ushort)r.Id, "");
            f.Show();
            Application.DoEvents();
            Nav(f, "navBarItem5_LinkClicked");
            Click(f, "G_DBList_Click");
            return f;
        }

        /// <summary>Memory banks read from the device, memory distributed anew, the project compiled (the form then closes).</summary>
        static Regs Compile(F_SetConfig f)
        {
            Device.Start();
            Nav(f, "navBarItem4_LinkClicked");
            Click(f, "b_ReadMemSize_Click");
            Nav(f, "navBarItem2_LinkClicked");
            Ui.Run(() => Click(f, "b_ReCalc_Click")); // one press: all memory types, as the designer sets the option
            var seen = Ui.Run(() => Nav(f, "Nav_Compil_LinkClicked"), Ui.Click("Yes"));
            Assert.True(F<Regs>(f, "DefRegRecord").IsActualMap, string.Join("|", seen));
            return F<Regs>(f, "DefRegRecord");
        }

        [Fact]
        public void Compile_StoresTheMapAndMarksItActual()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            Regs r = Compile(f);
            Assert.False(f.Visible);
            Assert.Equal(1, BitConverter.ToUInt16(r.CMap, 0x27)); // one database: the journal
            Assert.True(F<DevExpress.Xpo.XPCollection>(f, "T_DB").Cast<DB>().Single().Adress >= 13, "the journal lies past the bases' states");
        }

        [Fact]
        public void DbPage_AddsAndDeletesADatabase()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            var dbs = F<DevExpress.Xpo.XPCollection>(f, "T_DB");
            Click(f, "b_BDAdd_Click");
            Assert.Equal("1(пер.)", dbs.Cast<DB>().Last().BName);
            F<DevExpress.XtraGrid.Views.Base.ColumnView>(f, "G_DBList_View").FocusedRowHandle = 1;
            Ui.Run(() => Click(f, "b_BDDel_Click"), Ui.Click("Yes"));
            Assert.Single(dbs);
        }

        [Fact]
        public void DeviceDb_NewRecordIsReadBackAndClearEmptiesIt()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(file, Compile(f).CMap);
            Device.Start(file);
            f = new F_SetConfig(dbc, (ushort)F<Regs>(f, "DefRegRecord").Id, "");
            f.Show();
            TreeView tree = F<TreeView>(f, "TreeMap");
            tree.SelectedNode = tree.Nodes.Find("D_" + F<DevExpress.Xpo.XPCollection>(f, "T_DB").Cast<DB>().Single().Id, false)[0];
            data.workModeRCC = 0;
            var seen = Ui.Run(() => Click(f, "mb_CreateNewRecord_Click"));
            seen.AddRange(Ui.Run(() => Click(f, "b_DBView_Click"), w => { })); // the read runs in its progress window
            Assert.StartsWith(DateTime.Now.Year.ToString(), F<Control>(f, "td_cr_rec").Text + string.Join("|", seen));
            data.workModeRCC = 1;
            seen.AddRange(Ui.Run(() => Click(f, "mb_FormatCurrentDB_Click"), Ui.Click("OK")));
            Assert.Contains("очистку", string.Join("|", seen));
            Ui.Run(() => Click(f, "b_DBView_Click"), w => { });
            Assert.StartsWith("2000-00-00", F<Control>(f, "td_cr_rec").Text); // an empty record
        }

        [Fact]
        public void RegistrarId_ReadsTheSerialNumberFromTheDevice()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(file, BitConverter.GetBytes((ushort)12345));
            Device.Start(file);
            Nav(f, "navBarItem3_LinkClicked");
            Click(f, "b_Read_SN_Click");
            Assert.Equal(12345m, F<NumericUpDown>(f, "SerialNum").Value);
        }

        [Fact]
        public void Iec104_AddsAGroupAndAnObject()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            Click(f, "b_BDAdd_Click"); // a base whose header fields the object can take,
            Click(f, "b_BDAdd_Click"); // its number (2) other than its place (1): base 1 deleted
            F<DevExpress.XtraGrid.Views.Base.ColumnView>(f, "G_DBList_View").FocusedRowHandle = 1;
            Ui.Run(() => Click(f, "b_BDDel_Click"), Ui.Click("Yes"));
            Nav(f, "nav_MEK104_LinkClicked");
            F<CheckBox>(f, "ch_P104").Checked = true;
            Click(f, "b_Add104Group_Click"); // a group for the header made just now
            f = new F_SetConfig(dbc, (ushort)F<Regs>(f, "DefRegRecord").Id, ""); // opened again
            f.Show();
            Nav(f, "nav_MEK104_LinkClicked");
            Click(f, "b_Add104Group_Click");
            Nav(f, "nav_MEK104_LinkClicked");
            Click(f, "b_Add104OI_Click");
            Assert.Equal(1, F<DevExpress.Xpo.XPCollection>(f, "T_P104_OInf").Count);
            Click(f, "pan_OI104Detail_Leave"); // the new object's details left as they are: it stays unbound
            P104_OInf oi = F<DevExpress.Xpo.XPCollection>(f, "T_P104_OInf").Cast<P104_OInf>().Single();
            Assert.Equal(new[] { 0, 0 }, new[] { (int)oi.P1, (int)oi.P2 });
            // the object's value picked in DB_Select (mode 104): a field of the base's header
            IEnumerable<TreeNode> all(TreeNodeCollection n) => n.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(all(x.Nodes)));
            Ui.Run(() => Click(f, "b_SelectBD_Click"), w =>
            {
                TreeView t = F<TreeView>(w, "SelectTree");
                t.SelectedNode = all(t.Nodes).First(x => x.Name == "ZF3"); // the hour of the header
                Ui.Click("Выбрать")(w);
            });
            Assert.Equal(new object[] { "Head", "3" }, new object[] { F<Control>(f, "OI_Offset").Tag, F<Control>(f, "OI_Offset").Text });
            string shown = null; // opened again, the selector stands on the field picked
            Ui.Run(() => Click(f, "b_SelectBD_Click"), w => { TreeNode n = F<TreeView>(w, "SelectTree").SelectedNode; shown = n?.Name + " " + n?.Tag; w.Close(); });
            Assert.Equal("ZF3 " + F<Control>(f, "OI_IndBD").Tag + "|3/1_2", shown); // the base's Id|offset
            Nav(f, "navBarItem9_LinkClicked"); // the ModBus page counts the header's memory before any compile
            Assert.Equal("", F<DevExpress.Xpo.XPCollection>(f, "T_P104Head").Cast<P104Head>().Single().BString);
        }

        [Fact]
        public void ModBus_AddsACellAnInputAndARegisterPickedInDbSelect()
        {
            DBMClass dbc = MProTests.Db();
            if (dbc.Get_Collection(typeof(ParamType)).Lookup(2) == null) // header fields' type, from the device descriptions' import
                new ParamType(dbc._MainSession) { id_type = 2, EnName = "BCD" };
            dbc.Commit();
            F_SetConfig f = Open(out dbc);
            Click(f, "b_BDAdd_Click");
            int db = F<DevExpress.Xpo.XPCollection>(f, "T_DB").Cast<DB>().Last().Id;
            Nav(f, "navBarItem9_LinkClicked");
            TreeView mb = F<TreeView>(f, "MB_tree");
            foreach (var job in new[] { new[] { "Root_Cell", "b_LogCellSelect_Click", "BD" + db, "b_Cell_OK_Click" },
                new[] { "Root_DI", "b_DInp_Select_Click", "ZF0", "b_DI_OK_Click" }, new[] { "Root_Reg", "b_MBRegSelect_Click", "ZF0", "b_Reg_OK_Click" } })
            {
                mb.SelectedNode = mb.Nodes[job[0]];
                Ui.Run(() => Click(f, job[1]), w =>
                {
                    TreeView t = F<TreeView>(w, "SelectTree");
                    t.SelectedNode = t.Nodes.Find(job[2], true)[0];
                    Ui.Click("Выбрать")(w);
                });
                Click(f, job[3]);
                Assert.Single(mb.Nodes[job[0]].Nodes);
            }
            MB_Reg r = F<DevExpress.Xpo.XPCollection>(f, "T_MB_Reg").Cast<MB_Reg>().Single();
            Assert.Equal(new[] { db, 0, 1 }, new[] { (int)r.BDInd, (int)r.ParOff, (int)r.BDLen });
            Assert.Equal(db.ToString(), F<DevExpress.Xpo.XPCollection>(f, "T_MB_DInp").Cast<MB_DInp>().Single().NDB.ToString());
            // the base deleted: memory distribution passes over the cell whose base is gone, the compile removes it and says so
            Nav(f, "navBarItem5_LinkClicked");
            F<DevExpress.XtraGrid.Views.Base.ColumnView>(f, "G_DBList_View").FocusedRowHandle = 1;
            Ui.Run(() => Click(f, "b_BDDel_Click"), Ui.Click("Yes"));
            Ui.Run(() => Nav(f, "navBarItem2_LinkClicked"));
            var seen = Ui.Run(() => Nav(f, "Nav_Compil_LinkClicked"), Ui.Click("Yes"), Ui.Click("OK"));
            Assert.Contains("Удалено 3 таких регистров", string.Join("|", seen));
        }

        /// <summary>DB_Select in mode 11: a device buffer's address (hex in the selector's tag) for a ModBus cell.</summary>
        [Fact]
        public void DbSelect_BufferAddressForAModBusCell()
        {
            DBMClass dbc = MProTests.Db();
            if (dbc.Get_Collection(typeof(ParamType)).Lookup(3) == null)
                new ParamType(dbc._MainSession) { id_type = 3, EnName = "INT" };
            dbc.Commit();
            F_SetConfig f = Open(out dbc, (d, r) => // a device parameter with a buffer (its address in Val)
            {
                var dev = new Devices(d._MainSession) { Id = d.Get_MaxId(typeof(Devices)) + 1, Name = "Dev" };
                new F_Parameters(d._MainSession) { Id = d.Get_MaxId(typeof(F_Parameters)) + 1, Val = "4660",
                    Id_F = new F_devices(d._MainSession) { Id = d.Get_MaxId(typeof(F_devices)) + 1, Reg_Id = r, D_Id = dev, NChanel = 1, Idx = 1, FName = "F", Speed = 9600, Format = "8N" },
                    ID_Par = new Params(d._MainSession) { Id = d.Get_MaxId(typeof(Params)) + 1, Id_Dev = dev, Len = 4, Obj_Vol = 1, Name = "B", TypePar = (ParamType)d.Get_Collection(typeof(ParamType)).Lookup(3) } };
            });
            Click(f, "b_BDAdd_Click");
            Nav(f, "navBarItem9_LinkClicked");
            F<RadioButton>(f, "rb_MB_Cell_Adr").Checked = true;
            Ui.Run(() => Click(f, "b_LogCellSelect_Click"), w =>
            {
                TreeView t = F<TreeView>(w, "SelectTree");
                t.SelectedNode = t.Nodes.Cast<TreeNode>().First(x => (string)x.Tag == "1234");
                Ui.Click("Выбрать")(w);
            });
            Assert.Equal(new object[] { "4660", "4660" }, new object[] { F<Control>(f, "t_NBD_Cell").Tag, F<Control>(f, "t_NBD_Cell").Text });
            Assert.Empty(Ui.Run(() => Click(f, "b_Cell_OK_Click"))); // saved as a cell by address, listed so when the page is built anew, compiled as address | 0x80000000
            MB_Cell c = F<DevExpress.Xpo.XPCollection>(f, "T_MB_Cell").Cast<MB_Cell>().Single();
            Assert.Equal(new object[] { 1, "4660" }, new object[] { c.CType, c.Atr1 });
            Nav(f, "navBarItem9_LinkClicked");
            Assert.Contains("адрес 4660", F<TreeView>(f, "MB_tree").Nodes["Root_Cell"].Nodes[0].Text);
            Nav(f, "navBarItem5_LinkClicked"); // the empty base (whose record the compile refuses) deleted: the cell needs none
            F<DevExpress.XtraGrid.Views.Base.ColumnView>(f, "G_DBList_View").FocusedRowHandle = 1;
            Ui.Run(() => Click(f, "b_BDDel_Click"), Ui.Click("Yes"));
            Compile(f);
            Assert.StartsWith("34120080", F<DevExpress.Xpo.XPCollection>(f, "T_MB_Cell").Cast<MB_Cell>().Single().BString); // then the bit number
        }

        [Fact]
        public void PollingTable_AddsATableAndItsRows()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            Nav(f, "navBarItem8_LinkClicked");
            Assert.Empty(Ui.Run(() => { Click(f, "b_DelTablTime_Click"); Click(f, "b_DelTORow_Click"); })); // nothing to delete yet: nothing asked
            Ui.Run(() => Click(f, "b_AddTablTime_Click"), Ui.Click("OK"));
            foreach (string n in new[] { "2", "1" })
                Ui.Run(() => Click(f, "b_AddTORow_Click"), w => { ((InputBox)w).RezultValue.Text = n; Ui.Click("Ok")(w); });
            TimeTable t = F<DevExpress.Xpo.XPCollection>(f, "T_TimeTable").Cast<TimeTable>().Single();
            Assert.Equal(new[] { 1, 2, 3 }, F<DevExpress.Xpo.XPCollection>(f, "T_TT_Rows").Cast<TT_Rows>().Where(r => r.Id_TT == t).Select(r => r.Idx));
        }

        /// <summary>A base linked to the 65th logical device compiles: its mask of devices takes a ninth byte.</summary>
        [Fact]
        public void Compile_BaseOfThe65thLogicalDevice()
        {
            DBMClass dbc;
            L_Devices last = null;
            F_SetConfig f = Open(out dbc, (d, r) =>
            {
                var s = d._MainSession;
                int id = d.Get_MaxId(typeof(Devices)) + 1, l = d.Get_MaxId(typeof(L_Devices)) + 1;
                var dev = new Devices(s) { Id = id, Name = "Dev" + id };
                var ld = new LDevices(s) { Id = d.Get_MaxId(typeof(LDevices)) + 1, Id_Dev = dev, Name = "LD" };
                var fd = new F_devices(s) { Id = d.Get_MaxId(typeof(F_devices)) + 1, Reg_Id = r, D_Id = dev, NChanel = 1, Idx = 1, FName = "F", Speed = 9600, Format = "8N" };
                for (int i = 0; i < 65; i++)
                    last = new L_Devices(s) { Id = l + i, Id_F = fd, L_Id = ld, Reg_Id = r, Idx = i + 1, SIdx = i };
            });
            Click(f, "b_BDAdd_Click");
            new DB_In_LogDev(dbc._MainSession) { Id = dbc.Get_MaxId(typeof(DB_In_LogDev)) + 1, Id_DB = F<DevExpress.Xpo.XPCollection>(f, "T_DB").Cast<DB>().Last(), Id_LD = last, Reg_Id = F<Regs>(f, "DefRegRecord") };
            dbc.Commit();
            F<DevExpress.XtraGrid.Views.Base.ColumnView>(f, "G_DBList_View").FocusedRowHandle = 1;
            Click(f, "G_DBList_Click"); // the base shown: its record length follows its devices
            Compile(f);
        }

        /// <summary>The auto-test description goes into the map at the address the main table gives, as its 7 bytes and their CRC8.</summary>
        [Fact]
        public void AutoTest_IsCompiledIntoTheMapWithItsCrc8()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            Nav(f, "nav_TAT_LinkClicked");
            F<CheckBox>(f, "ch_tat_on").Checked = true;
            F<ComboBox>(f, "c_tat_per").SelectedIndex = 1;
            F<NumericUpDown>(f, "s_tat_num").Value = 3;
            F<CheckBox>(f, "ch_tat_f2").Checked = true;
            Click(f, "xPage_TAT_Leave");
            byte[] map = Compile(f).CMap;
            int adr = BitConverter.ToInt32(map, 0x83);
            Assert.Equal(8, BitConverter.ToInt32(map, 0x87));
            Assert.Equal(new byte[] { 1, 3, 2 }, map.Skip(adr).Take(3));
            byte crc = 0; // CRC-8/Maxim (1-Wire): reflected polynomial 0x8C, start 0
            foreach (byte b in map.Skip(adr).Take(7))
                for (int i = 0, x = b; i < 8; i++, x >>= 1) crc = (byte)(((crc ^ x) & 1) != 0 ? crc >> 1 ^ 0x8C : crc >> 1);
            Assert.Equal(crc, map[adr + 7]);
        }

        [Fact]
        public void Delivery_TwoAddedOneOpenedInTheFrameEditorAndSaved()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            var seen = Ui.Run(() => Nav(f, "navBarItem11_LinkClicked"), w => w.BeginInvoke((Action)(() =>
            {
                F<Button>(w, "b_Add").PerformClick();
                F<Button>(w, "b_Add").PerformClick();
                F<Button>(w, "b_Frames").PerformClick(); // the frame editor in delivery mode: closed as opened
                F<Button>(w, "b_Save").PerformClick();
                w.Close();
            })));
            Regs r = F<Regs>(f, "DefRegRecord");
            Assert.True(seen.Any(x => x.Contains("Рассылки сохранены.")), string.Join("|", seen));
            Assert.Equal(new[] { 0, 0 }, MProTests.Db().Get_Collection(typeof(Delivery), "Reg_Id", r.Id.ToString()).Cast<Delivery>().Select(d => d.DB_Id.Idx)); // the first base: the journal
        }

        /// <summary>The distribution lists each object's size; an address typed in the hex editor that overlaps another
        /// object marks the moved object wrong, so the compile refuses it.</summary>
        [Fact]
        public void MemoryDistribution_HexEditedOverlapIsMarkedWrong()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            Device.Start();
            Nav(f, "navBarItem4_LinkClicked");
            Click(f, "b_ReadMemSize_Click");
            Nav(f, "navBarItem2_LinkClicked");
            Ui.Run(() => Click(f, "b_ReCalc_Click"));
            var v = F<DevExpress.XtraGrid.Views.Base.ColumnView>(f, "View_Obj");
            int h = Enumerable.Range(0, v.RowCount).First(x => (string)v.GetRowCellValue(x, v.Columns["Name_Obj"]) == "Блок описания БД");
            ObjInMem o = (ObjInMem)F<DevExpress.Xpo.XPCollection>(f, "T_ObjInMem").Lookup(v.GetRowCellValue(h, v.Columns["Id"]));
            Assert.Equal(new[] { true.ToString(), o.Size_Obj.ToString("X") }, new[] { o.IsRigth.ToString(), v.GetRowCellDisplayText(h, v.Columns["Size_Obj"]) });
            var a = new DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), h, v.Columns["BegAdr_Obj"]);
            a.GetType().GetProperty("CellValue").SetValue(a, o.BegAdr_Obj);
            Ui.Run(() => Call(f, "View_Obj_RowCellClick", null, a), w => { F<NumericUpDown>(w, "ENum").Value = 0x10; Ui.Click("ОК")(w); });
            Assert.Equal(new object[] { 0x10, false }, new object[] { o.BegAdr_Obj, o.IsRigth });
            decimal shown = 0; // an address above Int32.MaxValue, which the editor allows, is kept and shown again as typed
            Ui.Run(() => Call(f, "View_Obj_RowCellClick", null, a), w => { F<NumericUpDown>(w, "ENum").Value = 0x80000000; Ui.Click("ОК")(w); });
            a = new DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), Enumerable.Range(0, v.RowCount).First(x => o.Id.Equals(v.GetRowCellValue(x, v.Columns["Id"]))), a.Column); // its row, moved by the sort on address
            a.GetType().GetProperty("CellValue").SetValue(a, o.BegAdr_Obj);
            Ui.Run(() => Call(f, "View_Obj_RowCellClick", null, a), w => { shown = F<NumericUpDown>(w, "ENum").Value; w.Close(); });
            Assert.Equal((decimal)0x80000000, shown);
        }

        /// <summary>A BCD value (type 2) goes into the map at its parameter's length, and the map's import reads it back.</summary>
        [Fact]
        public void BcdParameter_IsWrittenAtItsLengthAndReadBack()
        {
            DBMClass dbc;
            F_SetConfig f = Open(out dbc);
            Assert.Equal(new byte[] { 0x05, 0 }, (byte[])Call(f, "String2Bytes", "5", "2", 2));
            Assert.Equal("1234", Call(f, "BytesArray2String", Call(f, "String2Bytes", "1234", "2", 2), "2"));
        }

        /// <summary>Current values of a logical device (one parameter) polled every few seconds: the stand-in has no field
        /// device behind it, so the poll reports no link and the timer stops.</summary>
        [Fact]
        public void CurrentValues_PeriodicPollWithoutLinkStopsItsTimer()
        {
            DBMClass dbc;
            L_Devices l = null;
            F_SetConfig f = Open(out dbc, (d, r) =>
            {
                var s = d._MainSession;
                var pt = (ParamType)d.Get_Collection(typeof(ParamType)).Lookup(1) ?? new ParamType(s) { id_type = 1, EnName = "UBIN" }; // from the descriptions' import
                int id = d.Get_MaxId(typeof(Devices)) + 1;
                var dev = new Devices(s) { Id = id, Name = "Dev" + id };
                var ld = new LDevices(s) { Id = d.Get_MaxId(typeof(LDevices)) + 1, Id_Dev = dev, Name = "LD" };
                var fd = new F_devices(s) { Id = d.Get_MaxId(typeof(F_devices)) + 1, Reg_Id = r, D_Id = dev, NChanel = 1, Idx = 1, FName = "F" };
                l = new L_Devices(s) { Id = d.Get_MaxId(typeof(L_Devices)) + 1, Id_F = fd, L_Id = ld, Reg_Id = r, Idx = 1, Len = 3 };
                var lp = new Lparams(s) { Id = d.Get_MaxId(typeof(Lparams)) + 1, Id_LD = ld, Id_Type = pt, Len = 2, Name = "P" };
                new L_Parameters(s) { Id = d.Get_MaxId(typeof(L_Parameters)) + 1, Id_L = l, ID_Par = lp, IsSelect = true };
            });
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(file, BitConverter.GetBytes((ushort)77));
            Device.Start(file);
            data.workModeRCC = 1;
            TreeView tree = F<TreeView>(f, "TreeMap");
            tree.SelectedNode = tree.Nodes.Find("L_" + l.Id, true)[0];
            Form cv = null;
            Action<Form> runs = w => { }; // progress windows of the serial number read and of the poll
            var seen = Ui.Run(() => Click(f, "pum_CurVal_Click"), runs, w => w.BeginInvoke((Action)(() =>
            {
                cv = w;
                F<CheckBox>(w, "CB_Period").Checked = true;
                F<Button>(w, "b_Start").PerformClick();
                w.BeginInvoke((Action)w.Close);
            })), runs);
            Assert.Contains("Нет связи с устройством", string.Join("|", seen));
            Assert.False(F<Timer>(cv, "timer1").Enabled);
        }
    }
}
