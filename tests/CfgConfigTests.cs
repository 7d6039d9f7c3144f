/*
 * Drives the configuration tool's main window and registrar browser by reflection, calling private
 * click handlers and answering each window they open through a callback that picks a button by its
 * text or closes the window. Each test builds a configuration image with the tool's own Map
 * singleton, starts the Device helper on a file holding it, runs a handler and then checks the
 * file, the database or the messages collected during the run. Map, mainForm and the data fields
 * are shared static state, so a test sets every value it relies on before running, and the "db"
 * collection keeps these tests from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;
using Xunit;

namespace SOLLEVO.Tests
{
    /// <summary>001's configuration jobs from its main window against the device stand-in.</summary>
    [Collection("db")]
    public class CfgConfigTests
    {
        /// <summary>Mono's file dialogs open on the desktop folder and stop on a message when it doesn't exist (as on a fresh machine).</summary>
        static CfgConfigTests() { Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)); }

        /// <summary>
        /// Static is included so that GetInstance, a static method, is found, and NonPublic so that
        /// private fields and handlers can be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly Assembly Cfg = typeof(data).Assembly;
        /// <summary>
        /// GetInstance is looked up ignoring case and called with no arguments, so every call
        /// returns the type's shared instance rather than a new object.
        /// </summary>
        static object Of(string type) { return Cfg.GetType("SOLLEVO._2RCS_Cfg." + type).GetMethod("GetInstance", Any | BindingFlags.IgnoreCase).Invoke(null, null); }

        /// <summary>The main window on the test's database, for an administrator, with version v open (0: none).</summary>
        static object Main(DBMClass dbc, int v = 0, string role = "Администратор")
        {
            // The window is a shared instance, so every field set below replaces what an earlier
            // test left there.
            object m = Of("mainForm");
            m.GetType().GetField("dbc", Any).SetValue(m, dbc);
            dbc._DefRole = role;
            dbc._Vers_Id = (uint)v;
            data.user = 1;
            return m;
        }

        /// <summary>Runs a handler of the main window; modal windows are answered by button text (null: closed), progress windows left alone.
        /// F_SetConfig closes only with Tag "1" (set by its compile link; otherwise its FormClosing fails on the null Tag).</summary>
        static List<string> Do(object m, string handler, Func<Form, string> answer = null)
        {
            // Progress windows are skipped so they can close on their own when the job ends; any
            // other window with no answer is closed, with F_SetConfig first given the Tag its
            // closing handler needs.
            Action<Form> a = f => { if (f is readWriteMemory) return; string b = answer?.Invoke(f); if (b != null) f.BeginInvoke((Action)(() => Ui.Click(b)(f))); else { if (f is F_SetConfig) f.Tag = "1"; f.Close(); } };
            // The handler is invoked with null sender and null event arguments, and up to 30
            // windows can be answered during one run.
            return Ui.Run(() => m.GetType().GetMethod(handler, Any).Invoke(m, new object[] { null, null }), Enumerable.Repeat(a, 30).ToArray());
        }

        static object F(object m, string field) { return m.GetType().GetField(field, Any).GetValue(m); }

        /// <summary>Answers a file dialog with the path.</summary>
        static string File(Form f, string path)
        {
            // The path is typed into the dialog's only editable combo box, and the dialog is then
            // confirmed by whichever of its Save or Open buttons it has.
            Ui.All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            return Ui.All(f).OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open";
        }

        /// <summary>A configuration image built by 001's map: serial number sn, first channel parameter par.</summary>
        static byte[] Image(int sn, byte par = 0)
        {
            // Both fields are set on every call, so a later Image(1) resets the serial number to 1
            // and the channel parameter to 0.
            object map = Of("Map");
            map.GetType().GetField("off_0_2_SerialNum").SetValue(map, BitConverter.GetBytes((ushort)sn));
            map.GetType().GetField("off_3_3_ParChanel").SetValue(map, new byte[] { par, 0, 0 });
            return Build();
        }

        static byte[] Build() { object map = Of("Map"); return (byte[])map.GetType().GetMethod("CreateConfig").Invoke(map, null); }

        static string Save(byte[] b)
        {
            string f = Path.GetTempFileName();
            System.IO.File.WriteAllBytes(f, b);
            return f;
        }

        /// <summary>The main window with a registrar (serial sn, an actual map) of a new version as the current one.</summary>
        static object WithRegistrar(int sn, byte[] cmap, out Regs reg)
        {
            DBMClass dbc = MProTests.Db();
            Proj_Versions v = MProTests.Project(dbc, 1);
            // The stored map is marked as actual, so writing it out uses cmap instead of building
            // a new image.
            reg = dbc.Create_Registrator(v, _SN: sn, _IsActualMap: true, _CMap: cmap);
            object m = Main(dbc, v.Id);
            // The main window finds its registrar by Id, which it keeps as a string.
            m.GetType().GetField("sRegId", Any).SetValue(m, reg.Id.ToString());
            return m;
        }

        /// <summary>
        /// A fresh session is used so the registrar is read from what was committed, not from the
        /// test's cached objects.
        /// </summary>
        static Regs Read(Proj_Versions v) { return (Regs)MProTests.Db().Get_Collection(typeof(Regs), "Id_ProjVers", v.Id.ToString())[0]; }

        [Fact]
        public void ReadFromDevice_MakesARegistrarWithItsSerialNumber()
        {
            DBMClass dbc = MProTests.Db();
            Proj_Versions v = MProTests.Project(dbc, 1);
            Device.Start(Save(Image(4321)));
            // A user-level role is used, and the access-level prompt is confirmed with its ОК
            // button.
            Do(Main(dbc, v.Id, "Пользователь"), "readFromRCC", f => f is formWithParametrsAccess ? "ОК" : null);
            Assert.Equal(4321, Read(v).SN);
        }

        [Fact]
        public void ReadFromFile_MakesARegistrarWithItsSerialNumber()
        {
            DBMClass dbc = MProTests.Db();
            Proj_Versions v = MProTests.Project(dbc, 1);
            string file = Path.GetTempFileName() + ".bin";
            System.IO.File.WriteAllBytes(file, Image(4322));
            Do(Main(dbc, v.Id, "Пользователь"), "readFromFile", f => f.Text == "Open" ? File(f, file) : null);
            Assert.Equal(4322, Read(v).SN);
        }

        [Fact]
        public void Map_ReadFromTheDeviceBuildsTheSameImage()
        {
            byte[] image = Image(4323, 7);
            Device.Start(Save(image));
            // Resetting the map first means the later Build can only match the image if the read
            // filled in serial 4323 and parameter 7.
            Image(1);
            // The read runs in a progress window of its own; the empty callback leaves it to close
            // by itself when the read is done.
            Ui.Run(() => new readWriteMemory(activity.readFullConfiguration, "").ShowDialog(), f => { });
            Assert.Equal(0, data.codeError);
            // Only bytes 0 to 292 are compared: byte 292 is the main table's CRC8, which
            // BadConfigurationCrc_IsReported flips.
            Assert.Equal(image.Take(293), Build().Take(293)); // the main table; the description block carries the build time
        }

        [Fact]
        public void WriteToDevice_PutsTheMapIntoEeprom()
        {
            byte[] cmap = Image(4324, 5);
            string eeprom = Save(Image(4324));
            Regs reg;
            object m = WithRegistrar(4324, cmap, out reg);
            DBMClass dbc = (DBMClass)F(m, "dbc"); // a logical device whose driver (of a device id past 32767) the stand-in has installed
            // The logical device is given device id 40000 and driver code 5, the same pair later
            // passed to the device as "40000:5".
            LDevices ld = Device.Driver(dbc, 40000, 5, "LD");
            new L_Devices(dbc._MainSession) { Id = dbc.Get_MaxId(typeof(L_Devices)) + 1, L_Id = ld, Reg_Id = reg, Idx = 1, Len = 3 };
            dbc.Commit();
            Device.Start(eeprom, "40000:5");
            List<string> seen = Do(m, "writeToRCC", f => f.Text == "?" ? "Yes" : f.Text == "Запись конфигурации" ? "OK" : null);
            // Only the first cmap.Length bytes are compared, because the EEPROM file is larger
            // than the map.
            Assert.Equal(cmap, System.IO.File.ReadAllBytes(eeprom).Take(cmap.Length));
        }

        [Fact]
        public void WriteToDevice_TooBigForTheEeprom_ShowsTheDevicesError()
        {
            Regs reg;
            // 131073 bytes is one byte more than 16 × 8192 = 131072, the EEPROM size, so the last
            // write runs past its end and the device answers with an error.
            object m = WithRegistrar(4325, new byte[131073], out reg);
            byte[] image = Image(4325);
            Device.Start(Save(image));
            data.block = 60000;
            List<string> seen = Do(m, "writeToRCC", f => f.Text == "?" ? "Yes" : f.Text == "Запись конфигурации" ? "OK" : null);
            // The block size is put back before the assertion so that a failing assertion doesn't
            // leave 60000 set for the tests that follow.
            data.block = 200;
            Assert.Contains(seen, t => t.EndsWith(": Нeкoppeктныe дaнныe."));
        }

        [Fact]
        public void WriteToFile_SavesTheMap()
        {
            Regs reg;
            byte[] cmap = Image(4326, 3);
            object m = WithRegistrar(4326, cmap, out reg);
            string file = Path.GetTempFileName() + ".bin";
            Do(m, "writeToFile", f => File(f, file));
            Assert.Equal(cmap, System.IO.File.ReadAllBytes(file));
        }

        [Fact]
        public void TechAndWorkMode_SwitchTheDeviceAndShowTheMode()
        {
            object m = Main(MProTests.Db());
            Device.Start();
            Do(m, "технологическийРежимToolStripMenuItem_Click");
            Assert.Equal("Технологический режим", ((ToolStripItem)F(m, "modeRSC_label")).Text);
            Do(m, "рабочийРежимToolStripMenuItem_Click");
            Assert.Equal("Рабочий режим", ((ToolStripItem)F(m, "modeRSC_label")).Text);
        }

        [Fact]
        public void ChangeUserPassword_WritesItIntoTheMainTable()
        {
            string eeprom = Save(Image(4327));
            object m = Main(MProTests.Db());
            Device.Start(eeprom);
            List<string> seen = Do(m, "пользовательToolStripMenuItem_Click", f =>
            {
                if (!(f is changePass)) return null;
                foreach (string t in new[] { "t_New", "t_Confirm" }) ((Control)F(f, t)).Text = "1A2B3C4D";
                return "ОК";
            });
            Assert.Contains(seen, t => t.EndsWith(": Пароль изменен."));
            // 1A2B3C4D is taken as the hexadecimal number 0x1A2B3C4D and stored little-endian at
            // offset 155 (0x9B), hence 4D 3C 2B 1A.
            Assert.Equal(new byte[] { 0x4D, 0x3C, 0x2B, 0x1A }, System.IO.File.ReadAllBytes(eeprom).Skip(155).Take(4));
            Assert.Equal("1A2B3C4D", data.passUser);
        }

        [Fact]
        public void RegistrarList_ChangesTheDevicePasswordOfTheChosenRegistrar()
        {
            string eeprom = Save(Image(4328));
            DBMClass dbc = MProTests.Db();
            Proj_Versions v = MProTests.Project(dbc, 1, 4328);
            dbc._Vers_Id = (uint)v.Id;
            Device.Start(eeprom);
            Regs reg = v.RegsCollection.Cast<Regs>().First();
            reg.E_IP = "127.0.0.1"; reg.E_Port = Device.Port;
            // Both Ids are taken from one Get_MaxId call, offset by i, because neither row is
            // committed before the other is made.
            var maps = new[] { "off_9b_4_Pasw_L0", "off_9f_4_Pasw_L1" }.Select((n, i) => new Map_Params(dbc._MainSession)
                { Id = dbc.Get_MaxId(typeof(Map_Params)) + 1 + i, Name = n, Reg_Id = reg, Byte_count = 4, Value = "0" }).ToList();
            dbc.Commit();
            // The password change is only allowed in technological mode, 1 here, and is refused
            // below once the mode is set back to 0.
            data.workModeRCC = 1;
            var b = new F_RegBrowser(dbc);
            b.Show();
            Application.DoEvents();
            foreach (string h in new[] { "b_pu_change_Click", "b_pa_change_Click" })
            {
                List<string> seen = Do(b, h, f =>
                {
                    if (!(f is changePass)) return null;
                    foreach (string t in new[] { "t_New", "t_Confirm" }) ((Control)F(f, t)).Text = "1A2B3C4E";
                    return "ОК";
                });
                Assert.Contains(seen, t => t.EndsWith(": Пароль изменен."));
            }
            Assert.Equal("1A2B3C4E", ((Control)F(b, "t_PassUser")).Text);
            // With a COM port and an empty baud rate the registrar can't be reached, so only the
            // mode check is expected to report.
            reg.IsPort = true; reg.COM_Speed = ""; // a COM registrar saved without a baud rate
            data.workModeRCC = 0;
            Assert.Contains(Do(b, "b_pa_change_Click"), t => t.Contains("технологический режим"));
            Ui.Run(b.Close);
            byte[] eep = System.IO.File.ReadAllBytes(eeprom); // the map keeps both passwords as the device holds them
            // Offsets 155 and 159 are 0x9B and 0x9F, the offsets named by the two map parameters,
            // so each Value must equal the 32-bit number stored there.
            Assert.Equal(new[] { BitConverter.ToUInt32(eep, 155).ToString(), BitConverter.ToUInt32(eep, 159).ToString() },
                maps.Select(x => ((Map_Params)MProTests.Db().Get_Collection(typeof(Map_Params)).Lookup(x.Id)).Value));
        }

        [Fact]
        public void AccessLevel_UserChosen_ShowsItInTheStatusBar()
        {
            object m = Main(MProTests.Db());
            // Index 0 of the level list is the user level, which sets data.user to 0.
            Do(m, "tile_Login_ItemClick", f => { ((ComboBox)F(f, "cb_Level")).SelectedIndex = 0; return "ОК"; });
            Assert.Equal(0, data.user);
            Assert.Equal("Пользователь", ((ToolStripItem)F(m, "stUser")).Text);
        }

        [Fact]
        public void NoReply_IsReported()
        {
            object m = Main(MProTests.Db());
            Device.Start();
            // Stopping right after starting leaves nothing listening on the port, so the
            // connection is refused, and a one-unit timeout keeps the failing wait short.
            Device.Stop();
            data.portTimeout = 1;
            List<string> seen = Do(m, "технологическийРежимToolStripMenuItem_Click");
            Assert.Contains(seen, t => t.EndsWith(": Ошибка записи в порт.")); // 104: the connection is refused
        }

        [Fact]
        public void BadConfigurationCrc_IsReported()
        {
            byte[] image = Image(4328);
            // Flipping one bit of the stored CRC8 leaves the image's data unchanged but makes its
            // checksum fail when read.
            image[292] ^= 1; // the main table's CRC8
            Device.Start(Save(image));
            List<string> seen = Do(Main(MProTests.Db(), 0, "Пользователь"), "readFromRCC", f => f is formWithParametrsAccess ? "ОК" : null);
            Assert.Contains(seen, t => t.EndsWith(": Ошибка контрольной суммы конфигурации"));
        }
    }
}
