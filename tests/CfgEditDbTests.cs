using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;
using Xunit;

namespace SOLLEVO.Tests
{
    /// <summary>Jobs of 001's configuration editor F_SetConfig on the device databases, polling, ModBus, deliveries,
    /// IEC-104, auto-test, memory, the compile and current values, run through its own handlers.</summary>
    [Collection("db")]
    public class CfgEditDbTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        static object Call(object o, string m, params object[] a) => o.GetType().GetMethod(m, Any).Invoke(o, a);
        static void Click(F_SetConfig f, string handler) => Call(f, handler, null, EventArgs.Empty);
        static void Nav(F_SetConfig f, string handler) => Call(f, handler, null, null);

        /// <summary>A registrar with one route (as F_SetConfig needs), its configuration shown as the main window shows it.</summary>
        static F_SetConfig Open(out DBMClass dbc)
        {
            dbc = MProTests.Db();
            Regs r = MProTests.Project(dbc, 1, 77).RegsCollection.Cast<Regs>().Single();
            dbc.Create_Rout(r, 1, true).BString = "00010000000000ffffff"; // as "add route" makes it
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
            Ui.Run(() => Click(f, "b_ReCalc_Click"));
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

    }
}
