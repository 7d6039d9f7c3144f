using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLLEVO._2RCC_MPro;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;
using Xunit;
using static SOLLEVO.Tests.Ui;

namespace SOLLEVO.Tests
{
    /// <summary>Device and route jobs of the configuration editor (001's F_SetConfig), through its own handlers.</summary>
    [Collection("db")]
    public class CfgEditDevTests
    {
        internal const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        internal static object Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, Any).Invoke(o, a.Length > 0 ? a : new object[] { null, EventArgs.Empty });
        internal static Action<Form> Later(Action<Form> a) => f => f.BeginInvoke(a, f);
        internal static Action<Form> Pick(Func<object, bool> which) => Later(d => { var l = Ui.All(d).OfType<ListBox>().First(c => c.Name.StartsWith("lb_D")); l.SelectedItem = l.Items.Cast<object>().First(which); d.DialogResult = DialogResult.OK; });
        internal static DBMClass dbc;
        internal static int dev;

        /// <summary>F_SetConfig of a new registrar with one route, as an administrator, with a device (id dev) imported as 004 does.</summary>
        /// <summary>The editor takes in what the program's Map holds (a configuration read or compiled before): a test starts from a new Map.</summary>
        internal static void NewMap()
        {
            Type map = typeof(F_SetConfig).Assembly.GetType("SOLLEVO._2RCS_Cfg.Map");
            map.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Activator.CreateInstance(map, true));
        }

        internal static F_SetConfig Open()
        {
            NewMap();
            dbc = MProTests.Db();
            dbc._DefRole = "Администратор";
            dev = 40000 + (int)(DateTime.Now.Ticks / 10000 % 20000);
            var imp = new F_devimport(dbc);
            imp.GetType().GetField("devicesxml", Any).SetValue(imp, typeof(MProTests).GetMethod("DevicesXml", Any).Invoke(null, new object[] { dev, 2, false }));
            Ui.Run(() => Call(imp, "b_NewFound_Click"), Later(Ui.Click("OK")));
            Regs reg = MProTests.Project(dbc, 1, dev).RegsCollection[0];
            dbc.Create_Rout(reg, 1, true);
            var f = new F_SetConfig(dbc, (ushort)reg.Id, "");
            f.Show();
            return f;
        }

        internal static T Fresh<T>(object id) { var d = new DBMClass { _InitialCatalog = dbc._InitialCatalog }; d.Connect2DB(); return (T)d.Get_Collection(typeof(T)).Lookup(id); }

        [Fact]
        public void DeviceAndDriverAreAddedSavedMarkedClonedMovedAndDeleted()
        {
            F_SetConfig f = Open();
            TreeView t = f.TreeMap;
            t.SelectedNode = t.Nodes["C_1"];
            Ui.Run(() => Call(f, "b_AddDev_Click"), Pick(d => ((Devices)d).Id == dev));
            TreeNode fd = t.SelectedNode;
            Ui.Run(() => Call(f, "b_AddDev_Click"), Pick(d => true));
            int id = int.Parse(fd.Name.Substring(2));
            Assert.Equal("1.Драйвер", fd.Nodes[0].Text);
            // an edited parameter is saved when the focus leaves the device's page
            t.SelectedNode = fd;
            var dic = F<System.Collections.Generic.Dictionary<string, Control>>(f, "dic_contrl");
            var n = (NumericUpDown)dic.Values.Single();
            f.Activate(); n.Focus(); n.Value = -7; t.Focus();
            Assert.Equal("-7", Fresh<F_devices>(id).F_Parameterss.Single().Val);
            // a signed parameter (type 1) takes a negative value on its driver's page too; the device's is shown again
            t.SelectedNode = fd.Nodes[0];
            var ln = (NumericUpDown)dic.Values.Single();
            ln.Focus(); ln.Value = -3; t.Focus();
            t.SelectedNode = fd;
            Assert.Equal(new object[] { -7m, "-3" }, new object[] { ((NumericUpDown)dic.Values.Single()).Value, Fresh<L_DopParameters>(int.Parse(ln.Name.Substring(1))).Val });
            Call(f, "pum_LDel_Click");
            Assert.True(Fresh<F_devices>(id).IsDel);
            Call(f, "pum_LDel_Click");
            // two clones with their drivers on channel 2, moved to channel 4
            Ui.Run(() => Call(f, "pum_CloneDevice_Click"), Later(d => { var v = (TreeView)Ui.All(d).First(c => c is TreeView); v.SelectedNode = v.Nodes["C_2"];
                Ui.All(d).OfType<CheckBox>().First(c => c.Name == "c_log").Checked = true; Ui.All(d).OfType<NumericUpDown>().First(c => c.Name == "CopyCount").Value = 2; Ui.Click("ОК")(d); }));
            F<NumericUpDown>(f, "N_FromChanel").Value = 2;
            F<NumericUpDown>(f, "N_ToChanel").Value = 4;
            Call(f, "b_ChangeChanal_Click");
            Assert.Equal(new[] { "1.Устройство 0", "2.Устройство 0" }, t.Nodes["C_4"].Nodes.Cast<TreeNode>().Select(x => x.Text));
            Assert.Equal("1.Драйвер", t.Nodes["C_4"].Nodes[1].Nodes[0].Text);
            // a driver, then its device, are deleted from the tree and the DB
            t.SelectedNode = t.Nodes["C_1"].Nodes[fd.Name].Nodes[0];
            string drv = t.SelectedNode.Name;
            Ui.Run(() => Call(f, "pum_Del_Click"), Later(Ui.Click("Yes")));
            t.SelectedNode = t.Nodes["C_1"].Nodes[fd.Name];
            Ui.Run(() => Call(f, "pum_Del_Click"), Later(Ui.Click("Yes")));
            Assert.Null(t.Nodes["C_1"].Nodes[fd.Name]);
            Assert.Null(Fresh<L_Devices>(int.Parse(drv.Substring(2))));
            Assert.Null(Fresh<F_devices>(id));
            // channel initialisation opens for the channel
            t.SelectedNode = t.Nodes["C_4"];
            Assert.StartsWith("Инициализация канала 4", Ui.Run(() => Call(f, "b_IniChanel_Click")).Single());
            f.Close();
        }

        [Fact]
        public void BitFieldParameterIsSavedFromEitherTree()
        {
            F_SetConfig f = Open();
            // the device's parameter made a bit field (type 7) of two one-bit flags
            var p = (Params)dbc.Get_Collection(typeof(Params)).Lookup(dev);
            p.TypePar = (ParamType)dbc.Get_Collection(typeof(ParamType)).Lookup(7) ?? new ParamType(dbc._MainSession) { id_type = 7, EnName = "Bits" };
            p.SubParamsCollection.Single().Bit_E = 0;
            // ids above those imports give (a device's own id, or down from 65536 for an RCX)
            var s1 = new SubParams(dbc._MainSession) { Id = Math.Max(dbc.Get_MaxId(typeof(SubParams)), 65536) + 1, Id_P = p, Name = "Бит 1", ValCount = 1, Bit_B = 1, Bit_E = 1 };
            new SubValue(dbc._MainSession) { Id = Math.Max(dbc.Get_MaxId(typeof(SubValue)), 65536) + 1, Id_SP = s1, SValue = "2" };
            dbc.Commit();
            TreeView t = f.TreeMap;
            t.SelectedNode = t.Nodes["C_1"];
            Ui.Run(() => Call(f, "b_AddDev_Click"), Pick(d => ((Devices)d).Id == dev));
            TreeNode fd = t.SelectedNode;
            int id = int.Parse(fd.Name.Substring(2));
            Func<CheckBox> bit1 = () => (CheckBox)F<System.Collections.Generic.Dictionary<string, Control>>(f, "dic_contrl")["CB" + s1.Id];
            f.Activate(); bit1().Focus(); bit1().Checked = true; t.Focus();
            Assert.Equal("2", Fresh<F_devices>(id).F_Parameterss.Single().Val);
            // picked in the tree by reference point while the device tree shows channel 2: it stays on channel 1
            t.SelectedNode = t.Nodes["C_2"];
            F<DevExpress.XtraTab.XtraTabControl>(f, "xControl_Trees").SelectedTabPage = F<DevExpress.XtraTab.XtraTabPage>(f, "xPage_RP");
            TreeView rp = F<TreeView>(f, "tree_RP");
            rp.SelectedNode = rp.Nodes.Find(fd.Name, true).Single();
            bit1().Focus(); rp.Focus();
            Assert.Equal(1, Fresh<F_devices>(id).NChanel);
            f.Close();
        }

        [Fact]
        public void RouteIsAddedAndDeleted()
        {
            F_SetConfig f = Open();
            TreeView t = f.TreeMap;
            t.SelectedNode = t.Nodes["C_3"];
            Call(f, "b_AddRout_Click");
            TreeNode m = t.Nodes["C_3"].Nodes.Cast<TreeNode>().Single();
            Assert.Equal(new object[] { "Маршрут 2", 3, "000" + 3 + "0000000000ffffff" }, new object[] { m.Text, Fresh<Routes>(int.Parse(m.Name.Substring(2))).NChannel, Fresh<Routes>(int.Parse(m.Name.Substring(2))).BString });
            Assert.Contains("Удаление маршрута: Удалить <Маршрут 2>?", Ui.Run(() => Call(f, "b_DelRout_Click"), Later(Ui.Click("Yes"))));
            Assert.Empty(t.Nodes["C_3"].Nodes);
            Assert.Null(Fresh<Routes>(int.Parse(m.Name.Substring(2))));
            f.Close();
        }
    }
}
