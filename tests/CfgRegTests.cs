/*
 * Drives the configurator's main window, registrar browser, options form and writing form
 * in-process, checking that settings typed into them survive a save followed by a fresh
 * construction of the main window. Reflection reaches the main window type and private click
 * handlers, and Ui.Run answers the dialogs each action raises. The tests share the static data.*
 * fields and settings.xml, so each test sets the fields it checks right before checking them. The
 * last test turns grouped commands back on before it ends. The "db" collection keeps these tests
 * from running in parallel with others in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;
using Xunit;
using static SOLLEVO.Tests.Ui;

namespace SOLLEVO.Tests
{
    /// <summary>001's connection settings, registrar list and program options.</summary>
    [Collection("db")]
    public class CfgRegTests
    {
        /// <summary>
        /// Instance and static, public and non-public together, so Call also finds private event
        /// handlers such as m_Add_Click.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Looks the method up by name alone, so an overloaded name would make GetMethod throw
        /// AmbiguousMatchException; exceptions from the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        static object Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, Any).Invoke(o, a);

        /// <summary>
        /// Looked up by full name in the assembly that holds data, so the tests need no
        /// compile-time reference to the type.
        /// </summary>
        static readonly Type MainForm = typeof(data).Assembly.GetType("SOLLEVO._2RCS_Cfg.mainForm");

        /// <summary>A new start of the main window (its constructor reads the saved settings).</summary>
        static object NewStart() => Activator.CreateInstance(MainForm, true);

        [Fact]
        public void ConnectionSettingsAreWrittenAndReadAtTheNextStart()
        {
            string path = Path.Combine(Application.StartupPath, "settings.xml");
            // With no settings file the constructor writes its defaults, which the next line
            // checks through the baud rate of 57600.
            File.Delete(path);
            object main = NewStart();
            Assert.Equal(57600, data.portBaudrate); // the defaults written when there was no file
            data.ip = "10.0.0.2"; // a registrar's address chosen since the start: the dialog shows it
            Ui.Run(() => F<DevExpress.XtraEditors.TileItem>(main, "tile_ParamsConnect").PerformItemClick(), f =>
            {
                var t = Ui.All(f).OfType<TextBox>().ToList();
                Assert.Equal("10.0.0.2", t[5].Text);
                // The text boxes are picked by position in Ui.All's order: 1 baud rate, 3 timeout,
                // 4 abonent, 5 address, 6 port; a change to the dialog's layout shifts these
                // indexes.
                t[1].Text = "19200"; t[3].Text = "3"; t[4].Text = "7"; t[5].Text = "127.0.0.1"; t[6].Text = "5063";
                Ui.Click("OK")(f);
            });
            // Cleared so that the values checked after the next start can only have come from the
            // saved file.
            data.portBaudrate = 0; data.ip = ""; data.ethernetPort = ""; data.abonent = 0;
            NewStart();
            Assert.Equal(new object[] { 19200, 3, (byte)7, "127.0.0.1", "5063" }, new object[] { data.portBaudrate, data.portTimeout, data.abonent, data.ip, data.ethernetPort });
        }

        [Fact]
        public void RegistrarListSavesTheLeftRowsConnectionSettings()
        {
            DBMClass dbc = MProTests.Db();
            dbc._DefRole = "Администратор";
            Proj_Versions v = MProTests.Project(dbc, 1, 11, 12);
            dbc._Vers_Id = (uint)v.Id;
            foreach (Regs x in v.RegsCollection) x.E_IP = "10.0.0.1";
            v.RegsCollection.Cast<Regs>().First(x => x.SN == 11).s0 = new byte[] { 0x1A, 0x2B, 0x3C, 0x4D }; // 12 has no stored password
            dbc.Commit();
            string eeprom = Path.GetTempFileName();
            // An image of 131072 bytes, a single 11 followed by 131071 zeros.
            File.WriteAllBytes(eeprom, new byte[] { 11 }.Concat(new byte[131071]).ToArray());
            // Kills any earlier device process, starts one on a free port and points data.ip and
            // data.ethernetPort at it.
            Device.Start(eeprom);
            var b = new F_RegBrowser(dbc);
            b.Show();
            Application.DoEvents();
            F<SysIPAddress>(b, "sysIPAddress1").Text = "127.0.0.1";
            F<NumericUpDown>(b, "eth_port_textBox").Value = Device.Port;
            F<NumericUpDown>(b, "abonent_numeric").Value = 5;
            var grid = Ui.All(b).OfType<DataGridView>().First();
            // Leaving row 0 for row 1 and coming back is what stores the fields typed above into
            // row 0's registrar and then reloads them.
            grid.CurrentCell = grid[0, 1];
            grid.CurrentCell = grid[0, 0];
            Assert.Equal(Device.Port.ToString(), F<NumericUpDown>(b, "eth_port_textBox").Value.ToString());
            // Read through a new connection from MProTests.Db, so only what was committed to the
            // database is seen.
            Regs r = (Regs)MProTests.Db().Get_Collection(typeof(Regs)).Lookup(v.RegsCollection.Cast<Regs>().First(x => x.SN == 11).Id);
            Assert.Equal(new object[] { "127.0.0.1", Device.Port, 5 }, new object[] { r.E_IP, r.E_Port, r.NetAdr });
            Regs r12 = (Regs)MProTests.Db().Get_Collection(typeof(Regs)).Lookup(v.RegsCollection.Cast<Regs>().First(x => x.SN == 12).Id);
            // Registrar 12 was given no s0, and it ends up with four zero bytes rather than a copy
            // of 11's bytes.
            Assert.Equal(new byte[4], r12.s0); // the default the program works with, not 11's password

            Ui.Run(b.Close);
        }

        [Fact]
        public void RegistrarIsAddedToTheVersionAndDeleted()
        {
            DBMClass dbc = MProTests.Db();
            Proj_Versions v = MProTests.Project(dbc, 1, 31);
            dbc._Vers_Id = (uint)v.Id;
            var b = new F_RegBrowser(dbc);
            Func<int> count = () => MProTests.Db().Get_Collection(typeof(Regs), "Id_ProjVers", v.Id.ToString()).Count;
            // Whichever confirmation comes up, Yes where the box has that button and OK otherwise,
            // is answered.
            Action<Form> yesOrOk = f => Ui.Click(Ui.All(f).OfType<Button>().Any(x => x.Text == "Yes") ? "Yes" : "OK")(f);
            Ui.Run(() =>
            {
                b.Show();
                Application.DoEvents();
                Call(b, "m_Add_Click", null, EventArgs.Empty);
                Assert.Equal(2, count());
                Application.DoEvents();
                var grid = Ui.All(b).OfType<DataGridView>().First();
                grid.CurrentCell = grid[0, 1];
                Call(b, "m_Del_Click", null, EventArgs.Empty);
            }, yesOrOk, yesOrOk, yesOrOk, yesOrOk);
            Assert.Equal(1, count());
            Ui.Run(b.Close, yesOrOk, yesOrOk);
        }

        [Fact]
        public void ProgramOptionsAreSavedAndReadBack()
        {
            data.user = 2;
            var p = new programmSettings();
            p.Show();
            // Several passes of the message loop so that the form's load work has finished before
            // its boxes are changed.
            for (int i = 0; i < 9; i++) Application.DoEvents();
            F<CheckBox>(p, "autoTech_checkBox").Checked = true;
            F<CheckBox>(p, "autoRest_checkBox").Checked = false;
            F<CheckBox>(p, "checkBox1").Checked = false; // grouped commands
            F<Button>(p, "button1").PerformClick();
            var w = new writingForm();
            w.Show();
            Assert.True(F<CheckBox>(w, "checkBox1").Checked);
            F<CheckBox>(w, "checkBox1").Checked = false;
            F<CheckBox>(w, "checkBox2").Checked = true;
            F<Button>(w, "button2").PerformClick();
            // The writing form's choices override the options form's: autoRest_checkBox was
            // cleared, yet autoRestart ends true.
            Assert.True(data.autoRestart && data.writing);
            p = new programmSettings();
            p.Show();
            Application.DoEvents();
            Assert.Equal(new[] { false, true }, new[] { F<CheckBox>(p, "autoTech_checkBox").Checked, F<CheckBox>(p, "autoRest_checkBox").Checked });
            p.Close();
            // Set to the opposite of what was saved, so the next start has to read every one of
            // the three back from the file.
            data.packetCommand = data.autoTech = true; data.autoRestart = false;
            NewStart();
            Assert.Equal(new[] { false, false, true }, new[] { data.packetCommand, data.autoTech, data.autoRestart });
            p = new programmSettings(); // grouped commands again, as the other tests expect
            p.Show();
            Application.DoEvents();
            F<CheckBox>(p, "checkBox1").Checked = true;
            F<Button>(p, "button1").PerformClick();
        }
    }
}
