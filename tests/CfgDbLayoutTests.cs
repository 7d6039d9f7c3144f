using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RikTheVeggie;
using SOLLEVO._2RCS_Cfg;
using Xunit;
using static SOLLEVO.Tests.Ui;

namespace SOLLEVO.Tests
{
    /// <summary>The device-DB layout editor (dataBase_form) and the records of a device DB (dataBaseReadRecords_form).</summary>
    [Collection("db")]
    public class CfgDbLayoutTests : IDisposable
    {
        static readonly string Xml = Path.Combine(Application.StartupPath, "devices.xml");
        readonly byte[] saved = File.Exists(Xml) ? File.ReadAllBytes(Xml) : null;
        static readonly Assembly Cfg = typeof(dataBase_form).Assembly;
        static readonly object map = Cfg.GetType("SOLLEVO._2RCS_Cfg.Map").GetMethod("GetInstance").Invoke(null, null);
        static List<List<byte>> Dbs { get => F<List<List<byte>>>(map, "DataBases_List"); set => Set("DataBases_List", value); }
        static void Set(string name, List<List<byte>> value) => map.GetType().GetField(name).SetValue(map, value);
        static readonly string[] Lists = { "physicalDevises_List", "logicalDevises_List", "DataBases_List" };
        readonly object[] kept = Lists.Select(n => map.GetType().GetField(n).GetValue(map)).ToArray(); // the map is the program's one: given back

        /// <summary>devices.xml with one device (id 40000, past 32767) and its logical device (code 5) of one 2-byte UBIN parameter;
        /// the map holds that device on channel 0.</summary>
        public CfgDbLayoutTests()
        {
            var ds = new DS_Devices();
            ds.Tables["Devices"].Rows.Add(40000, "Dev");
            ds.Tables["LDevices"].Rows.Add(10, 40000, 5, "LD");
            ds.Tables["LParams"].Rows.Add(100, 10, 0, 0, "P", 2);
            ds.Tables["ParamType"].Rows.Add(0, "UBIN");
            ds.WriteXml(Xml, System.Data.XmlWriteMode.WriteSchema);
            Set("physicalDevises_List", new List<List<byte>> { new List<byte> { 0x40, 0x9C, 0 } });
            Set("logicalDevises_List", new List<List<byte>> { new List<byte> { 5, 0, 0, 1, 0, 0x01 } });
            Dbs = new List<List<byte>>();
        }

        public void Dispose()
        {
            File.Delete(Xml);
            if (saved != null) File.WriteAllBytes(Xml, saved);
            for (int i = 0; i < Lists.Length; i++) map.GetType().GetField(Lists[i]).SetValue(map, kept[i]);
        }

        static void Call(object x, string name) => x.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(x, new object[] { null, EventArgs.Empty });

        [Fact]
        public void LayoutEditorOkWritesTheDatabasesOfTheMap()
        {
            Dbs = new List<List<byte>> { new List<byte> { 3, 2, 0, 0, 0, 0, 8, 0, 0x40, 0x9C, 6 } }; // the journal, of 40000 records (past 32767)
            using (var f = new dataBase_form())
            {
                f.Show(); Application.DoEvents();
                Call(f, "button1_Click"); // add a base: a periodic one on page 2
                var tree = F<List<List<Control>>>(f, "list_controls")[1][7] as TriStateTreeView;
                tree.Nodes[0].LastNode.Nodes[0].Checked = true; // channel 1, Dev, LD
                Call(f, "button3_Click");
            }
            Assert.Equal(2, Dbs.Count);
            Assert.Equal(3, Dbs[0][0] & 15); // the journal
            Assert.Equal(new byte[] { 0x40, 0x9C }, Dbs[0].Skip(8).Take(2)); // its count kept
            List<byte> db = Dbs[1];
            Assert.Equal(1, db[0] & 15); // periodic
            Assert.Equal(1, db[19]); // logical device 0 in the mask
        }

        [Fact]
        public void RecordMadeByTheDeviceIsShownWithTheBasesState()
        {
            // Base 1: periodic, RAM, channel 0, from 0x1000, 11-byte records (6-byte time, status, mask, value, CRC), 40000 of them.
            Dbs = new List<List<byte>> { new List<byte> { 3, 2, 0, 0, 0, 0, 8, 0, 1, 0, 6 },
                new List<byte> { 1, 2, 0, 0x10, 0, 0, 11, 0, 0x40, 0x9C, 6, 1, 3, 1, 0, 0, 0, 0, 0, 1 } };
            string eeprom = Path.GetTempFileName();
            File.WriteAllBytes(eeprom, (byte[])map.GetType().GetMethod("CreateConfig").Invoke(map, null)); // the configuration the device holds
            Device.Start(eeprom);
            dataBaseReadRecords_form f = null;
            Assert.Empty(Ui.Run(() => // "create record" twice on base 1, then its records are shown
            {
                for (int i = 0; i < 2; i++) CfgDeviceTests.Send(0x62, new byte[] { 0, 0, 2 });
                CfgDeviceTests.Send(0x22, new byte[] { 0, 0x10, 0, 0, 11, 0 }); // record 1 gets the value FF FF
                byte[] r = data.resultReadPort.Take(8).Concat(new byte[] { 0xFF, 0xFF }).ToArray();
                r = r.Concat(new[] { (byte)Cfg.GetType("SOLLEVO._2RCS_Cfg.mainForm").GetMethod("CRC8_dallas").Invoke(null, new object[] { r }) }).ToArray();
                CfgDeviceTests.Send(0x3D, new byte[] { 0, 0x10, 0, 0 }.Concat(r).ToArray());
                f = new dataBaseReadRecords_form(1);
            }));
            using (f)
            {
                Assert.Equal(new[] { "База №2 (Периодическая)", "40000", "№2" }, new[] { "label2", "label3", "label7" }.Select(l => F<Label>(f, l).Text));
                Assert.EndsWith(DateTime.Now.ToString("dd.MM.yyyy"), F<Label>(f, "label9").Text);
                DataGridViewRow row = F<DataGridView>(f, "dataGridView1").Rows[0];
                Assert.Equal(new object[] { "P", "0" }, new[] { row.Cells[0].Value, row.Cells[1].Value }); // no field device behind the stand-in
                F<NumericUpDown>(f, "numberOfRecord_numericUpDown").Value = 1;
                Assert.Equal("65535", F<DataGridView>(f, "dataGridView1").Rows[0].Cells[1].Value);
            }
        }
    }
}
