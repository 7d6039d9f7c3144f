/*
 * Tests that drive the route side of F_SetConfig, and the dialogs it opens, by calling their
 * private handlers by name through Call. Each test starts from Open(), which gives a new Map, an
 * imported device and a registrar with one route on channel 1. Dialogs are answered by the
 * handlers passed to Ui.Run. Later queues each handler with BeginInvoke, so it runs once the
 * dialog is showing. Results are checked in the controls, read by name with F, and in the DB
 * through Fresh, which reads over a new DBMClass connection and so sees only what was committed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;
using Xunit;
using static SOLLEVO.Tests.CfgEditDevTests;
using static SOLLEVO.Tests.Ui;

namespace SOLLEVO.Tests
{
    /// <summary>Route jobs of the configuration editor (001's F_SetConfig and what it opens), through their own handlers.</summary>
    [Collection("db")]
    public class CfgEditRouteTests
    {
        /// <summary>
        /// Node texts expected under a variant for a pattern and then an encapsulation added with
        /// the dialogs' defaults; a variant holding only a pattern shows the first text alone.
        /// </summary>
        static readonly string[] EuAndMercury = { "Маршрут EU3 №4294967295 => 127.0.0.1:5000", "Концентратор Меркурий 225 PLC II № 3000h" };

        /// <summary>
        /// Gives one array per top-level node: its column-0 text followed by the column-0 texts of
        /// its direct children. So { "Вариант 2" } is a variant with nothing under it, and deeper
        /// levels are not read.
        /// </summary>
        static string[][] Shown(TreeList l) => l.Nodes.Select(v => new[] { (string)v.GetValue(0) }.Concat(v.Nodes.Select(n => (string)n.GetValue(0))).ToArray()).ToArray();

        [Fact]
        public void VariantsPatternsAndEncapsulationAreSavedAndReadBack()
        {
            F_SetConfig f = Open();
            TreeView t = f.TreeMap;
            TreeNode m = t.Nodes["C_1"].Nodes[0];
            var l = F<TreeList>(f, "treeList_SomeRoute");
            t.SelectedNode = m;
            // The pattern and encapsulation dialogs are confirmed as they open; the encapsulation
            // goes to the node focused just before it, variant 1.
            Ui.Run(() => Call(f, "AddPatternButton_Click"), Later(Ui.Click("ОК")));
            Call(f, "AddVariantButton_Click");
            l.SetFocusedNode(l.Nodes[0]);
            Ui.Run(() => Call(f, "AddIncapsButton_Click"), Later(Ui.Click("ОК")));
            // leaving the route saves it; coming back reads it from the DB, and saving what was read keeps the same bytes
            t.SelectedNode = t.Nodes["C_2"];
            // Read through a fresh connection, so saved holds what leaving the route wrote to the
            // DB.
            string saved = Fresh<Routes>(int.Parse(m.Name.Substring(2))).BString;
            t.SelectedNode = m;
            Assert.Equal(new[] { new[] { "Вариант 1" }.Concat(EuAndMercury).ToArray(), new[] { "Вариант 2" } }, Shown(l));
            t.SelectedNode = t.Nodes["C_2"];
            // Matching saved shows that reading the route back and saving it untouched yields the
            // same BString.
            Assert.Equal(saved, Fresh<Routes>(int.Parse(m.Name.Substring(2))).BString);
            t.SelectedNode = m;
            // the EU pattern sends its settings as 8E1: saved and shown again as 8E1
            Func<PatternView> pv = () => { l.SetFocusedNode(l.Nodes[0]); l.SetFocusedNode(l.Nodes[0].Nodes[0]); return F<PatternView>(f, "_patternView"); };
            PatternView eu = pv();
            F<CheckBox>(eu, "isSendSettings_checkBox").Checked = true;
            F<ComboBox>(eu, "send_Settings_format_combobox").SelectedItem = "8E1";
            t.SelectedNode = t.Nodes["C_2"];
            t.SelectedNode = m;
            // pv is called again rather than reusing eu, so this reads the view built for the
            // reloaded pattern.
            Assert.Equal("8E1", F<ComboBox>(pv(), "send_Settings_format_combobox").SelectedItem);
            // Two hex characters per byte, so characters 18 and 19 are the byte at index 9; the
            // mask 0x70 keeps bits 4 to 6, which must read 0x20 once 8E1 was chosen.
            Assert.Equal(0x20, Convert.ToByte(((PatternSave)l.Nodes[0].Nodes[0].Tag).frames[1][8].Substring(18, 2), 16) & 0x70); // byte 9 of the settings request
            // Removal goes child first: the encapsulation (second child), the pattern, then the
            // focused variant; after the round trip one empty variant titled Вариант 1 is
            // expected.
            l.SetFocusedNode(l.Nodes[0].Nodes[1]);
            Call(f, "RemoveIncapsButton_Click");
            l.SetFocusedNode(l.Nodes[0].Nodes[0]);
            Call(f, "RemovePatternButton_Click");
            l.SetFocusedNode(l.Nodes[0]);
            Call(f, "RemoveVariantButton_Click");
            t.SelectedNode = t.Nodes["C_2"];
            t.SelectedNode = m;
            Assert.Equal(new[] { new[] { "Вариант 1" } }, Shown(l));
            f.Close();
        }

        [Fact]
        public void RouteIsOpenedAndClosedOnTheDevice()
        {
            F_SetConfig f = Open();
            // In each Ui.Run below, the first form shown gets no action and the next is confirmed
            // with OK; the result text is searched for among the returned strings.
            Device.Start();
            f.TreeMap.SelectedNode = f.TreeMap.Nodes["C_1"].Nodes[0];
            Assert.Contains("Результат открытия маршрута: Маршрут успешно открыт. Номер успешно выполненного варианта - 1", Ui.Run(() => Call(f, "OpenRouteButton_Click"), d => { }, Later(Ui.Click("OK"))));
            Assert.Contains(": Маршрут успешно закрыт.", Ui.Run(() => Call(f, "CloseRouteButton_Click"), d => { }, Later(Ui.Click("OK"))));
            f.Close();
        }

        [Fact]
        public void DeviceDroppedOnARouteIsLinkedToIt()
        {
            F_SetConfig f = Open();
            TreeView t = f.TreeMap;
            t.SelectedNode = t.Nodes["C_1"];
            Ui.Run(() => Call(f, "b_AddDev_Click"), Pick(d => ((Devices)d).Id == dev));
            TreeNode d1 = t.SelectedNode, m = t.Nodes["C_1"].Nodes[0];
            // No drag began through the tree, so Old_Chanel is set by hand to 1, the channel d1
            // was added on, before the drop handler runs.
            f.GetType().GetField("Old_Chanel", Any).SetValue(f, 1);
            // DragEventArgs carries screen coordinates, so a point 2 pixels inside the route node
            // is converted from the tree's client coordinates; the data object holds the node d1.
            Point p = t.PointToScreen(new Point(m.Bounds.X + 2, m.Bounds.Y + 2));
            Call(f, "TreeMap_DragDrop", t, new DragEventArgs(new DataObject(d1), 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Move));
            Assert.Same(m, d1.Parent);
            // Node names hold a two-character prefix before the record id, so Substring(2) gives
            // the ids compared here.
            Assert.Equal(int.Parse(m.Name.Substring(2)), Fresh<F_devices>(int.Parse(d1.Name.Substring(2))).Rout_Id.Id);
            f.Close();
        }

        [Fact]
        public void RouteFramesAreEditedAndOkSavesThem()
        {
            F_SetConfig f = Open();
            TreeNode m = f.TreeMap.Nodes["C_1"].Nodes[0];
            var l = F<TreeList>(f, "treeList_SomeRoute");
            f.TreeMap.SelectedNode = m;
            Ui.Run(() => Call(f, "AddPatternButton_Click"), Later(Ui.Click("ОК")));
            f.TreeMap.SelectedNode = m; // Mono may drop the tree's selection while the pattern dialog closes
            Ui.Run(() => Call(f, "ShowFramesButton_Click"), Later(d =>
            {
                var v = F<ListView>(d, "dataTreeListView1");
                // The editor is the last child control of the list here; the value typed in row 1,
                // column 3 is later found in frames[0][2] of the first pattern.
                Call(v, "StartCellEdit", v.Items[1], 3);
                v.Controls[v.Controls.Count - 1].Text = "5000";
                Call(v, "ProcessCmdKey", new Message(), Keys.Enter); // Enter ends the edit
                F<CheckBox>(d, "hexASCII_checkBox").Checked = false;
                F<RadioButton>(d, "mercury225_radioButton").Checked = true;
                Call(d, "frameIncaps_button_Click");
                Action<int> select = i => v.GetType().GetProperty("SelectedIndex").SetValue(v, i);
                // A row is added with row 1 selected and row 2 is then deleted; variant 1 is still
                // expected to hold its pattern and encapsulation afterwards.
                select(1);
                Call(d, "добавитьToolStripMenuItem_Click");
                select(2);
                Call(d, "удалитьToolStripMenuItem_Click");
                // The new variant gets a pattern, expected later as Вариант 2 with the EU text
                // alone; the loop edits row 1 of its frames.
                Call(d, "addVariant_button_Click");
                Call(d, "patterns_button_Click");
                // the new variant's open frame: time-out and pause above 65535 ms, a limiter with hex letters
                foreach (var (c, s) in new[] { (3, "70000"), (5, "70000"), (7, "0D") })
                {
                    Call(v, "StartCellEdit", v.Items[1], c);
                    v.Controls[0].Text = s; // the new editor is brought to the front
                    Call(v, "ProcessCmdKey", new Message(), Keys.Enter);
                }
                try { Call(d, "ok_button_Click"); } finally { d.Close(); } // a failed save must not leave the dialog open
            }), Later(Ui.Click("ОК")));
            Assert.Equal(new[] { new[] { "Вариант 1" }.Concat(EuAndMercury).ToArray(), new[] { "Вариант 2", EuAndMercury[0] } }, Shown(l));
            Assert.Equal("5000", ((PatternSave)l.Nodes[0].Nodes[0].Tag).frames[0][2]);
            // Read through a fresh connection, so OK in the frames dialog wrote the route to the
            // DB and not only to the form.
            Assert.True(Fresh<Routes>(int.Parse(m.Name.Substring(2))).HasFrames);
            string[] back = null;
            Ui.Run(() => Call(f, "ShowFramesButton_Click"), Later(d =>
            {
                // The second tab holds the new variant's frames, where the loop typed its values;
                // 70000 coming back shows values above 65535 are kept.
                F<TabControl>(d, "tabControl1").SelectedIndex = 1;
                back = new[] { 3, 5, 7 }.Select(c => F<ListView>(d, "dataTreeListView1").Items[1].SubItems[c].Text).ToArray();
                d.Close();
            }));
            Assert.Equal(new[] { "70000", "70000", "0D" }, back);
            f.Close();
        }

        [Fact]
        public void InitFramesAreEditedAndSavedWithTheChannel()
        {
            F_SetConfig f = Open();
            f.TreeMap.SelectedNode = f.TreeMap.Nodes["C_1"];
            string info = null;
            // FramesButton_Click opens the frames dialog from inside this handler, so the second
            // handler answers that nested dialog, and the label is read only after it has been
            // confirmed.
            Ui.Run(() => Call(f, "b_IniChanel_Click"), Later(i =>
            {
                Ui.All(i).OfType<CheckBox>().First(c => c.Name == "UseInitCheckBox").Checked = true;
                Call(i, "FramesButton_Click");
                info = Ui.All(i).OfType<Label>().First(c => c.Name == "InfoFramesLabel").Text;
                Call(i, "OkButton_Click");
            }), Later(d =>
            {
                var v = F<ListView>(d, "dataTreeListView1");
                Call(d, "добавитьToolStripMenuItem_Click");
                // Column 10 of the row just added takes the payload 0102, which the check finds at
                // the end of the channel's stored initialization BString.
                Call(v, "StartCellEdit", v.Items[0], 10);
                v.Controls[v.Controls.Count - 1].Text = "0102";
                Call(v, "ProcessCmdKey", new Message(), Keys.Enter); // Enter ends the edit
                Call(d, "ok_button_Click");
            }));
            Assert.Equal("(Вариантов - 1, фреймов -1)", info);
            // Single requires exactly one initialization record for the registrar, re-read over a
            // fresh connection.
            Assert.EndsWith("0102", Fresh<Regs>(F<Regs>(f, "DefRegRecord").Id).InitializationCommDevicesCollection.Single().BString);
            f.Close();
        }

        [Fact]
        public void FrameCutAfterItsLengthsIsReadWithoutThePayload()
        {
            // one init frame of 11 bytes: byte 10 gives an answer of 2 bytes that the frame does not hold
            SettClass s = new Translator().ByteArrayToFrameList(new SettClass(), new byte[] { 1, 0, 6, 0, 0, 0, 0x05, 1, 1, 0, 0, 0, 0, 0, 0, 0, 2 }.ToList(), TypePattern.Init);
            // Where keeps columns 1 and 2 and all from 10 on; four expected values mean the frame
            // list has exactly 12 entries, the last two empty.
            Assert.Equal(new[] { "9600", "8N1", "", "" }, s.Frame_list[0].Where((v, i) => i == 1 || i == 2 || i >= 10));
        }

        [Fact]
        public void DeliveryFramesAreEditedAndReadBack()
        {
            F_SetConfig f = Open();
            string sent = null;
            string[] back = null;
            int[] marks = null;
            // The form behind the nav bar link adds a record and opens its frames twice: the first
            // dialog is edited and saved with OK, and the second only reads back and is closed
            // without saving.
            Ui.Run(() => Call(f, "navBarItem11_LinkClicked", null, null), Later(r =>
            {
                Call(r, "b_Add_Click");
                Call(r, "b_Frames_Click");
                Call(r, "b_Frames_Click");
                r.Close();
            }), Later(d =>
            {
                var v = F<ListView>(d, "dataTreeListView1");
                Action<int> select = i => v.GetType().GetProperty("SelectedIndex").SetValue(v, i);
                select(1);
                Call(d, "добавитьToolStripMenuItem_Click");
                select(2);
                // Row 2 is made a cycle start before its column 9 gets the payload that sent reads
                // back from the second dialog.
                Call(d, "началоЦикла_ToolStripMenuItem_Click");
                Call(v, "StartCellEdit", v.Items[2], 9);
                v.Controls[v.Controls.Count - 1].Text = "0102";
                Call(v, "ProcessCmdKey", new Message(), Keys.Enter); // Enter ends the edit
                // time-out and pause above 65535 ms, a limiter with hex letters
                foreach (var (c, s) in new[] { (3, "70000"), (5, "70000"), (7, "0A") })
                {
                    Call(v, "StartCellEdit", v.Items[2], c);
                    v.Controls[0].Text = s; // the new editor is brought to the front
                    Call(v, "ProcessCmdKey", new Message(), Keys.Enter);
                }
                Call(d, "ok_button_Click");
            }), Later(d =>
            {
                var v = F<ListView>(d, "dataTreeListView1");
                sent = v.Items[2].SubItems[9].Text;
                back = new[] { 3, 5, 7 }.Select(c => v.Items[2].SubItems[c].Text).ToArray();
                // 2 connect and 3 send frames, the cycle on the send frames (2, 3, 4); the first connect frame dropped
                // above frame "4" (the 2nd send frame) lands before it: only the start mark lies before the drop point
                Action<int, string> at = (row, item) => { v.GetType().GetProperty("SelectedIndex").SetValue(v, row); Call(d, item); };
                // Each at call selects a row, then runs a menu handler, so each index refers to
                // the list as the previous calls left it.
                at(1, "добавитьToolStripMenuItem_Click");
                at(1, "добавитьToolStripMenuItem_Click");
                at(0, "добавитьToolStripMenuItem_Click");
                at(0, "добавитьToolStripMenuItem_Click");
                at(4, "началоЦикла_ToolStripMenuItem_Click");
                at(5, "фреймПередачи_ToolStripMenuItem_Click");
                at(6, "конецЦикла_ToolStripMenuItem_Click");
                object io = F<object>(d, "io");
                Func<int, object> node = r => ((BrightIdeasSoftware.OLVListItem)v.Items[r]).RowObject;
                // dragAndDrop moves the row at 1 above the row at 5, on the dialog's io object
                // reached by field; the int array from betaTest is expected to be 1, 3 and 4.
                Call(io, "dragAndDrop", node(1), node(5), "AboveItem", 5);
                marks = (int[])io.GetType().GetMethod("betaTest").Invoke(io, null);
                d.Close();
            }));
            Assert.Equal("0102", sent);
            Assert.Equal(new[] { "70000", "70000", "0A" }, back);
            Assert.Equal(new[] { 1, 3, 4 }, marks);
            f.Close();
        }

        [Fact]
        public void RouteTablesAreConvertedWhenTheConfigurationOpens()
        {
            F_SetConfig f = Open();
            // The first form is closed before the rows below are written; the second F_SetConfig
            // opened on the same registrar converts them as it opens.
            f.Close();
            var s = dbc._MainSession;
            Regs reg = (Regs)dbc.Get_Collection(typeof(Regs)).Lookup(F<Regs>(f, "DefRegRecord").Id);
            // T saves and commits new templates until one with the wanted id is found through a
            // fresh connection, then returns it from the main connection's collection so the ring
            // can link to it.
            Templates T(int id) { while (Fresh<Templates>(id) == null) { new Templates(s) { TemplateName = "t" }.Save(); dbc.Commit(); } return (Templates)dbc.Get_Collection(typeof(Templates)).Lookup(id); }
            C_Devices D(string adr, string ip = null) { var d = new C_Devices(s) { Net_Address = adr, Speed = "9600", Format = "8N", StopBit = "1", IP_Address = ip, TCP_Port = 5000 }; d.Save(); return d; }
            Routes r = dbc.Create_Rout(reg, 2, false);
            // Ring saves one variant of route r holding one ring on template t, with timeout 30
            // and the packet identifier flag, and links the devices in order with indexes from 0.
            void Ring(int t, params C_Devices[] ds)
            {
                var v = new RouteVariants(s) { RouteId = r };
                var g = new Ring(s) { RouteVariantId = v, TemplateId = T(t), Timeout = 30, UsePacketIdentifierFlag = true };
                v.Save(); g.Save();
                for (int i = 0; i < ds.Length; i++) new RingDevices(s) { RingId = g, DeviceId = ds[i], Index = i }.Save();
            }
            Ring(9, D("1000"), D("0", "127.0.0.1"));
            Ring(7, D("1"), D("2"));
            dbc.Commit();
            f = new F_SetConfig(dbc, (ushort)reg.Id, "");
            f.Show();
            f.TreeMap.SelectedNode = f.TreeMap.Nodes["C_2"].Nodes[0];
            Assert.Equal(new[] { new[] { "Вариант 1", "Маршрут EU3 №1000 => 127.0.0.1:5000" }, new[] { "Вариант 2", "Маршрут RMA4 1-2" } }, Shown(F<TreeList>(f, "treeList_SomeRoute")));
            // Read over a fresh connection, so the converted route was written back to the DB once
            // it was opened and selected.
            Assert.True(Fresh<Routes>(r.Id).HasFrames);
            f.Close();
        }
    }
}
