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
        static readonly string[] EuAndMercury = { "Маршрут EU3 №4294967295 => 127.0.0.1:5000", "Концентратор Меркурий 225 PLC II № 3000h" };

        static string[][] Shown(TreeList l) => l.Nodes.Select(v => new[] { (string)v.GetValue(0) }.Concat(v.Nodes.Select(n => (string)n.GetValue(0))).ToArray()).ToArray();

        [Fact]
        public void VariantsPatternsAndEncapsulationAreSavedAndReadBack()
        {
            F_SetConfig f = Open();
            TreeView t = f.TreeMap;
            TreeNode m = t.Nodes["C_1"].Nodes[0];
            var l = F<TreeList>(f, "treeList_SomeRoute");
            t.SelectedNode = m;
            Ui.Run(() => Call(f, "AddPatternButton_Click"), Later(Ui.Click("ОК")));
            Call(f, "AddVariantButton_Click");
            l.SetFocusedNode(l.Nodes[0]);
            Ui.Run(() => Call(f, "AddIncapsButton_Click"), Later(Ui.Click("ОК")));
            // leaving the route saves it; coming back reads it from the DB, and saving what was read keeps the same bytes
            t.SelectedNode = t.Nodes["C_2"];
            string saved = Fresh<Routes>(int.Parse(m.Name.Substring(2))).BString;
            t.SelectedNode = m;
            Assert.Equal(new[] { new[] { "Вариант 1" }.Concat(EuAndMercury).ToArray(), new[] { "Вариант 2" } }, Shown(l));
            t.SelectedNode = t.Nodes["C_2"];
            Assert.Equal(saved, Fresh<Routes>(int.Parse(m.Name.Substring(2))).BString);
            t.SelectedNode = m;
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
            f.GetType().GetField("Old_Chanel", Any).SetValue(f, 1);
            Point p = t.PointToScreen(new Point(m.Bounds.X + 2, m.Bounds.Y + 2));
            Call(f, "TreeMap_DragDrop", t, new DragEventArgs(new DataObject(d1), 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Move));
            Assert.Same(m, d1.Parent);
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
                Call(v, "StartCellEdit", v.Items[1], 3);
                v.Controls[v.Controls.Count - 1].Text = "5000";
                Call(v, "ProcessCmdKey", new Message(), Keys.Enter); // Enter ends the edit
                F<CheckBox>(d, "hexASCII_checkBox").Checked = false;
                F<RadioButton>(d, "mercury225_radioButton").Checked = true;
                Call(d, "frameIncaps_button_Click");
                Action<int> select = i => v.GetType().GetProperty("SelectedIndex").SetValue(v, i);
                select(1);
                Call(d, "добавитьToolStripMenuItem_Click");
                select(2);
                Call(d, "удалитьToolStripMenuItem_Click");
                Call(d, "addVariant_button_Click");
                Call(d, "patterns_button_Click");
                Call(d, "ok_button_Click");
            }), Later(Ui.Click("ОК")));
            Assert.Equal(new[] { new[] { "Вариант 1" }.Concat(EuAndMercury).ToArray(), new[] { "Вариант 2", EuAndMercury[0] } }, Shown(l));
            Assert.Equal("5000", ((PatternSave)l.Nodes[0].Nodes[0].Tag).frames[0][2]);
            Assert.True(Fresh<Routes>(int.Parse(m.Name.Substring(2))).HasFrames);
            f.Close();
        }

        [Fact]
        public void InitFramesAreEditedAndSavedWithTheChannel()
        {
            F_SetConfig f = Open();
            f.TreeMap.SelectedNode = f.TreeMap.Nodes["C_1"];
            string info = null;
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
                Call(v, "StartCellEdit", v.Items[0], 10);
                v.Controls[v.Controls.Count - 1].Text = "0102";
                Call(v, "ProcessCmdKey", new Message(), Keys.Enter); // Enter ends the edit
                Call(d, "ok_button_Click");
            }));
            Assert.Equal("(Вариантов - 1, фреймов -1)", info);
            Assert.EndsWith("0102", Fresh<Regs>(F<Regs>(f, "DefRegRecord").Id).InitializationCommDevicesCollection.Single().BString);
            f.Close();
        }

        [Fact]
        public void DeliveryFramesAreEditedAndReadBack()
        {
            F_SetConfig f = Open();
            string sent = null;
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
                Call(d, "началоЦикла_ToolStripMenuItem_Click");
                Call(v, "StartCellEdit", v.Items[2], 9);
                v.Controls[v.Controls.Count - 1].Text = "0102";
                Call(v, "ProcessCmdKey", new Message(), Keys.Enter); // Enter ends the edit
                Call(d, "ok_button_Click");
            }), Later(d => { sent = F<ListView>(d, "dataTreeListView1").Items[2].SubItems[9].Text; d.Close(); }));
            Assert.Equal("0102", sent);
            f.Close();
        }

        [Fact]
        public void RouteTablesAreConvertedWhenTheConfigurationOpens()
        {
            F_SetConfig f = Open();
            f.Close();
            var s = dbc._MainSession;
            Regs reg = (Regs)dbc.Get_Collection(typeof(Regs)).Lookup(F<Regs>(f, "DefRegRecord").Id);
            Templates T(int id) { while (Fresh<Templates>(id) == null) { new Templates(s) { TemplateName = "t" }.Save(); dbc.Commit(); } return (Templates)dbc.Get_Collection(typeof(Templates)).Lookup(id); }
            C_Devices D(string adr, string ip = null) { var d = new C_Devices(s) { Net_Address = adr, Speed = "9600", Format = "8N", StopBit = "1", IP_Address = ip, TCP_Port = 5000 }; d.Save(); return d; }
            Routes r = dbc.Create_Rout(reg, 2, false);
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
            Assert.True(Fresh<Routes>(r.Id).HasFrames);
            f.Close();
        }
    }
}
