/*
 * Links the device configuration in the dbc database session with its on-screen tree and parameter
 * editors. WriteAllocMemInMap walks the allocated memory objects and writes each start address
 * into a field of map or into the matching database record, committing record by record.
 * CreateTree rebuilds TreeMap from the channel, route, device and base collections. It names each
 * node with a type letter and a record Id, which pum_Del_Click later parses back to find the
 * record to delete. DrawFPanel builds one editor row per parameter of a physical device and
 * registers each editor in dic_contrl under a prefix-plus-Id key. ViewSpeed and the bit-field
 * editors in DrawFPanel both read settings packed into single bytes through the Byte2Bin string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Xpo;
using System.Text;
using System.Runtime.InteropServices;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        /// <summary>
        /// Copies each allocated object's start address to a destination chosen by Type_Obj and
        /// SubType_Obj. With frombutton false, the UART entries are skipped and ClearUART is not
        /// called, so only map address fields and database records change. Types DTDB and DTUARTS,
        /// zero-sized objects and unmatched subtypes change nothing.
        /// </summary>
        private void WriteAllocMemInMap(bool frombutton = true)
        {
            // ClearUART runs before the loop, and only for a button call with the first entry of
            // C_MemType selected.
            if (C_MemType.SelectedIndex == 0 && frombutton)
                ClearUART();

            byte[] b = new byte[4];

            foreach (ObjInMem ob in T_ObjInMem)
            {
                // Objects with Size_Obj zero are skipped entirely, whatever their type.
                if (ob.Size_Obj == 0) continue;
                // The start address as bytes in the machine's byte order (little-endian on usual
                // Windows hardware); this array is stored into whichever map field the switch
                // picks.
                b = BitConverter.GetBytes(ob.BegAdr_Obj);
                switch (ob.Type_Obj)
                {
                    case "DTDB": break;
                    case "DTUARTS": break;
                    case "DELIV":
                        map.RealDeliveryAdr = b;
                        break;
                    case "PARAMS":
                        // For PARAMS, the subtype picks which map address field receives the
                        // bytes; subtype 0 and any number above 17 are ignored.
                        switch (ob.SubType_Obj)
                        {
                            case 0 : break;
                            case 1: map.off_2b_4_FDevicesAdr = b; break;
                            case 2: map.off_33_4_LDevicesAdr = b; break;
                            case 3: map.off_3b_4_DBAdr = b; break;
                            case 4: map.off_43_4_TimeTableAdr = b; break;
                            case 5: map.off_4b_4_UART1Adr = b; break;
                            case 6: map.off_53_4_UART2Adr = b; break;
                            case 7: map.off_5b_4_UART3Adr = b; break;
                            case 8: map.off_63_4_UART4Adr = b; break;
                            case 9: map.off_6b_4_UART5Adr = b; break;
                            case 10: map.off_73_4_PORT_IO_Adr = b; break;
                            case 11: map.off_7b_4_TRout_Adr = b; break;
                            case 12: map.off_83_4_Auto_Test_Adr = b; break;
                            case 13: map.off_8b_4_TDeliv_Adr = b; break;
                            case 14: map.off_93_4_modBas_register_Adr = b; break;
                            case 15: map.off_0f6_4_Addr_ASCIIZ = b; break;
                            // Subtype 16 goes to the database instead of map: the bytes are read
                            // back as an Int32 into the TAT record's Adr, but only when T_TAT
                            // holds exactly one record.
                            case 16:
                                if (T_TAT.Count == 1)
                                {
                                    ((TAT)T_TAT[0]).Adr = BitConverter.ToInt32(b, 0);
                                    dbc.Commit();
                                }
                                break;
                            case 17:
                                map.off_0fc_4_Addr_MEK104 = b;
                                break;
                        }
                        break;
                    case "GR104":
                        // The subtype holds the record Id to update. The address is written and
                        // committed only when exactly one record matches, so a missing or
                        // duplicated Id changes nothing; DB, Buf and BDEV below follow the same
                        // pattern.
                        XPCollection k = dbc.Get_Collection(typeof(P104Groups), "Id", ob.SubType_Obj.ToString());
                        if (k.Count == 1)
                        {
                            P104Groups g = (P104Groups)k[0];
                            g.Adr = ob.BegAdr_Obj;
                            dbc.Commit();
                        }
                        break;
                    case "DB":
                        XPCollection l = dbc.Get_Collection(typeof(DB), "Id", ob.SubType_Obj.ToString());
                        if (l.Count == 1)
                        {
                            DB d = (DB)l[0];
                            d.Adress = ob.BegAdr_Obj;
                            dbc.Commit();
                        }
                        break;
                    case "Buf":
                        // Buf updates the same DB table as the case above, but stores the address
                        // in ABuf_or_ReadCount instead of Adress.
                        XPCollection m = dbc.Get_Collection(typeof(DB), "Id", ob.SubType_Obj.ToString());
                        if (m.Count == 1)
                        {
                            DB buf = (DB)m[0];
                            buf.ABuf_or_ReadCount = ob.BegAdr_Obj;
                            dbc.Commit();
                        }
                        break;
                    case "BDEV":
                        XPCollection n = dbc.Get_Collection(typeof(F_Parameters), "Id", ob.SubType_Obj.ToString());
                        if (n.Count == 1)
                        {
                            F_Parameters f = (F_Parameters)n[0];
                            // BDEV keeps the address as a decimal string in the parameter's Val,
                            // e.g. 4096 becomes "4096".
                            f.Val = ob.BegAdr_Obj.ToString();
                            dbc.Commit();
                        }
                        break;
                    case "UART":
                        // UART entries are written only for button calls. Address and size are
                        // cast to ushort, so only their low 16 bits survive: an address of 0x12345
                        // becomes 0x2345.
                        if (frombutton)
                        {
                            byte[] inp_b = BitConverter.GetBytes((ushort)(ob.BegAdr_Obj));
                            byte[] lsize = BitConverter.GetBytes((ushort)ob.Size_Obj);
                            // wsize is half the byte size, rounded down: Size_Obj 301 gives lsize
                            // 301 and wsize 150.
                            byte[] wsize = BitConverter.GetBytes((ushort)(ob.Size_Obj / 2));
                            // The tens digit of the subtype selects the UART (1 to 5) and the
                            // units digit selects the slot. Slots 1 and 2 write the same size
                            // field, as do slots 4 and 5, so in each pair the object that comes
                            // later in T_ObjInMem decides that size. Slots 2 and 5 store the
                            // halved size, the others the byte size.
                            switch (ob.SubType_Obj)
                            {
                                case 11: map.off_0a3_2_UART1_SRAM = lsize; map.off_0a5_2_UART1_SRAM = inp_b; break;
                                case 12: map.off_0a3_2_UART1_SRAM = wsize; map.off_0a7_2_UART1_SRAM = inp_b; break;
                                case 13: map.off_0a9_2_UART1_SRAM = lsize; map.off_0ab_2_UART1_SRAM = inp_b; break;
                                case 14: map.off_0ad_2_UART1_SRAM = lsize; map.off_0af_2_UART1_SRAM = inp_b; break;
                                case 15: map.off_0ad_2_UART1_SRAM = wsize; map.off_0b1_2_UART1_SRAM = inp_b; break;
                                case 21: map.off_0b3_2_UART2_SRAM = lsize; map.off_0b5_2_UART2_SRAM = inp_b; break;
                                case 22: map.off_0b3_2_UART2_SRAM = wsize; map.off_0b7_2_UART2_SRAM = inp_b; break;
                                case 23: map.off_0b9_2_UART2_SRAM = lsize; map.off_0bb_2_UART2_SRAM = inp_b; break;
                                case 24: map.off_0bd_2_UART2_SRAM = lsize; map.off_0bf_2_UART2_SRAM = inp_b; break;
                                case 25: map.off_0bd_2_UART2_SRAM = wsize; map.off_0c1_2_UART2_SRAM = inp_b; break;
                                case 31: map.off_0c3_2_UART3_SRAM = lsize; map.off_0c5_2_UART3_SRAM = inp_b; break;
                                case 32: map.off_0c3_2_UART3_SRAM = wsize; map.off_0c7_2_UART3_SRAM = inp_b; break;
                                case 33: map.off_0c9_2_UART3_SRAM = lsize; map.off_0cb_2_UART3_SRAM = inp_b; break;
                                case 34: map.off_0cd_2_UART3_SRAM = lsize; map.off_0cf_2_UART3_SRAM = inp_b; break;
                                case 35: map.off_0cd_2_UART3_SRAM = wsize; map.off_0d1_2_UART3_SRAM = inp_b; break;
                                case 41: map.off_0d3_2_UART4_SRAM = lsize; map.off_0d5_2_UART4_SRAM = inp_b; break;
                                case 42: map.off_0d3_2_UART4_SRAM = wsize; map.off_0d7_2_UART4_SRAM = inp_b; break;
                                case 43: map.off_0d9_2_UART4_SRAM = lsize; map.off_0db_2_UART4_SRAM = inp_b; break;
                                case 44: map.off_0dd_2_UART4_SRAM = lsize; map.off_0df_2_UART4_SRAM = inp_b; break;
                                case 45: map.off_0dd_2_UART4_SRAM = wsize; map.off_0e1_2_UART4_SRAM = inp_b; break;
                                case 51: map.off_0e3_2_UART5_SRAM = lsize; map.off_0e5_2_UART5_SRAM = inp_b; break;
                                case 52: map.off_0e3_2_UART5_SRAM = wsize; map.off_0e7_2_UART5_SRAM = inp_b; break;
                                case 53: map.off_0e9_2_UART5_SRAM = lsize; map.off_0eb_2_UART5_SRAM = inp_b; break;
                                case 54: map.off_0ed_2_UART5_SRAM = lsize; map.off_0ef_2_UART5_SRAM = inp_b; break;
                                case 55: map.off_0ed_2_UART5_SRAM = wsize; map.off_0f1_2_UART5_SRAM = inp_b; break;
                            }
                        }
                        break;
                }
            }
            DisableActualCommpil();
        }

        /// <summary>
        /// Deletes the selected tree element after confirmation. Only physical (F) and logical (L)
        /// device records are removed from the database. Routes and bases are refused with a
        /// message naming their own tabs, and any other childless node is only removed from the
        /// tree.
        /// </summary>
        private void pum_Del_Click(object sender, EventArgs e)
        {
            // Nodes with children are refused first, so a device is never removed while logical
            // devices or bases hang under it in the tree.
            if (TreeMap.SelectedNode.Nodes.Count > 0)
            {
                MessageBox.Show("Нельзя удалить элемент с подчиненными элементами", "Удаление элемента конфигурации");
                return;
            }
            string d = GetNodeType(TreeMap.SelectedNode);
            if (d == "M")
            {
                MessageBox.Show("Маршруты можно удалить на закладке управления маршрутами.", "Удаление элемента конфигурации");
                return;
            }
            if (d == "D")
            {
                MessageBox.Show("Базы можно удалить на закладке управления базами.", "Удаление элемента конфигурации");
                return;
            }
            string n = TreeMap.SelectedNode.Name;
            // The record Id is everything after the first underscore of the node name, matching
            // the Prefix_Id names CreateTree builds: "L_42" gives 42. A name without an underscore
            // would pass the whole name to int.Parse, which throws on it.
            int id = int.Parse(n.Substring((n.IndexOf("_") + 1), (n.Length - 1 - n.IndexOf("_"))));
            if (MessageBox.Show("Удалить выбранный пункт?", "Удаление элемента конфигурации", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;
            if (d == "F")
            {
                F_devices FD = (F_devices)T_F_Devices.Lookup(id);
                if (FD != null)
                {
                    // After removal and commit, the session's identity map is dropped, so later
                    // loads in this session, such as any done by ReloadAll, do not reuse cached
                    // objects.
                    T_F_Devices.Remove(FD);
                    dbc.Commit();
                    dbc._MainSession.DropIdentityMap();
                    ReloadAll();
                }
                else MessageBox.Show("Удаляемый объект не найден в БД?", "Ошибка в программе");
            }
            if (d == "L")
            {
                L_Devices LD = (L_Devices)T_L_Devices.Lookup(id);
                if (LD != null)
                {
                    T_L_Devices.Remove(LD);
                    dbc.Commit();
                    dbc._MainSession.DropIdentityMap();
                    ReloadAll();
                }
                else MessageBox.Show("Удаляемый объект не найден в БД?", "Ошибка в программе");
            }
            // The tree node is removed for every type that got past the checks, even when Lookup
            // found nothing and no database row was deleted.
            TreeMap.SelectedNode.Remove();
        }
        /// <summary>
        /// Splits one packed link byte into three combo selections: bits 0-3 give the speed index,
        /// bits 4-6 the parity index and bit 7 the stop-bit index. This holds if Byte2Bin returns
        /// eight characters most significant bit first, as the bit indexing in DrawFPanel also
        /// relies on. Example: 0x95 = 10010101 selects speed 5, parity 1, stop 1.
        /// </summary>
        private void ViewSpeed(byte b, ComboBox link_speed, ComboBox link_parity, ComboBox link_stop)
        {
            // Reversing puts bit 0 at index 0, so each field is a plain Substring by bit position.
            string f = new string(Byte2Bin(b).ToArray().Reverse().ToArray());
            // Each field is padded back to eight characters and reversed again to form a full byte
            // string for Bin2Byte. For 0x95, bits 0-3 give "1010", padded to "10100000", reversed
            // to "00000101" = 5.
            string t = new string(f.Substring(0, 4).PadRight(8,'0').ToArray().Reverse().ToArray());
            link_speed.SelectedIndex = (int)(Bin2Byte(t));
            t = new string(f.Substring(4, 3).PadRight(8,'0').ToArray().Reverse().ToArray());
            link_parity.SelectedIndex = (int)(Bin2Byte(t));
            t = new string(f.Substring(7, 1).PadRight(8,'0').ToArray().Reverse().ToArray());
            link_stop.SelectedIndex = (int)(Bin2Byte(t));
        }
        /// <summary>
        /// Builds the extra caption for a physical device: each parameter whose Params record has
        /// InName set contributes Name=Val, joined by "; ", e.g. "A=1; B=7". Returns an empty
        /// string when none qualify.
        /// </summary>
        private string GetDopName(int f_id)
        {
            string s="";
            XPCollection F = dbc.Get_Collection(typeof(F_Parameters), "Id_F", f_id.ToString());
            foreach (F_Parameters pa in F)
            {
                if (pa.ID_Par.InName == true)
                {
                    if (s != "") s += "; ";
                    s += pa.ID_Par.Name+"="+pa.Val;
                }
            }
            return s;
        }
        // создать дерево из БД
        private void CreateTree()
        {
            TreeNode s = null;
            //запоминимаем где был выбран узел
            if (TreeMap.Nodes.Count > 0)
                s = TreeMap.SelectedNode;
            // The tree is rebuilt from scratch on each call: five channel nodes C_1 to C_5, routes
            // under their channel, physical devices under a route or channel, logical devices and
            // their bases under each device, then journals at the root.
            TreeMap.Nodes.Clear(); // удаляем все узлы
            // каналы
            for (int j = 1; j < 6; j++)
            {
                // Channel nodes carry a default tagTree with _TypeNode left unset, while routes
                // and devices set it explicitly.
                TreeNode Chanel = new TreeNode();
                Chanel.ForeColor = Color.Blue;
                Chanel.Name = "C_" + j.ToString();
                Chanel.Text = "Канал " + j.ToString();
                tagTree tt = new tagTree();
                Chanel.Tag = tt;
                TreeMap.Nodes.Add(Chanel);
            }
            // добавляем маршруты
            foreach (Routes r in T_Routes)
            {
                // The channel is found by node name, so a route's NChannel must be 1 to 5 for cnl
                // to exist.
                TreeNode cnl = TreeMap.Nodes["C_"+r.NChannel.ToString()];
                TreeNode Route = new System.Windows.Forms.TreeNode();
                Route.ForeColor = Color.Green;
                Route.Name = "M_" + r.Id.ToString();
                // Captions number routes from one while Idx counts from zero: Idx 0 shows as
                // Маршрут 1.
                Route.Text = "Маршрут " + (r.Idx + 1).ToString();
                tagTree tt = new tagTree();
                tt._TypeNode = TypeNode.route;
                Route.Tag = tt;
                cnl.Nodes.Add(Route);
            }
            //добавляем устройства
            string DopNames = "";
            foreach (F_devices f in T_F_Devices)
            {
                TreeNode at_node = TreeMap.Nodes["C_" + f.NChanel.ToString()];
                if (f.Rout_Id != null)
                {
                    // The string indexer of Nodes returns null when no child has that name, which
                    // is how a route missing from the tree is detected.
                    at_node = TreeMap.Nodes["C_" + f.NChanel.ToString()].Nodes["M_" + f.Rout_Id.Id.ToString()];
                    if (at_node == null)
                    {
                        // A dangling route is repaired in the database: the device is detached
                        // from it, flagged ToRedraw and committed, then placed directly under its
                        // channel.
                        MessageBox.Show("Маршрут для " + f.FName + " на Канале №" + f.NChanel.ToString() + "задан, но не найден! Устройство перенесено напрямую на канал.", "Ошибка");
                        at_node = TreeMap.Nodes["C_" + f.NChanel.ToString()];
                        f.Rout_Id = null;
                        f.ToRedraw = true;
                        DisableActualCommpil();
                        dbc.Commit();
                    }
                }
                TreeNode PhisDevice = new System.Windows.Forms.TreeNode();
                PhisDevice.Name = "F_" + f.Id.ToString();
                // Devices flagged IsDel stay in the tree but are shown in light gray with the _уд.
                // suffix.
                if (f.IsDel.ToString() == "" || !f.IsDel)
                {
                    PhisDevice.Text = f.Idx.ToString() + "." + f.FName;
                    PhisDevice.ForeColor = Color.DodgerBlue;
                }
                else
                {
                    PhisDevice.Text = f.Idx.ToString() + "." + f.FName + "_уд.";
                    PhisDevice.ForeColor = Color.LightGray;
                }
                DopNames = GetDopName(f.Id);
                if (DopNames != "")
                    PhisDevice.Text += " ("+DopNames+")";
                tagTree tt0 = new tagTree();
                tt0._TypeNode = TypeNode.phisDevice;
                PhisDevice.Tag = tt0;
                at_node.Nodes.Add(PhisDevice);
                // Logical devices are matched by scanning all of T_L_Devices for each physical
                // device, so the cost grows with the product of the two counts.
                foreach (L_Devices l in T_L_Devices)
                {
                    if (l.Id_F == f)
                    {
                        TreeNode LogicTree = new System.Windows.Forms.TreeNode();
                        LogicTree.Name = "L_" + l.Id.ToString();
                        // The logical device's name comes from the first LDevices record with its
                        // L_Id; Idx prefixes it, as with physical devices.
                        XPCollection n = dbc.Get_Collection(typeof(LDevices), "Id=" + l.L_Id.Id.ToString());
                        LogicTree.Text = l.Idx.ToString() + "." + ((LDevices)n[0]).Name.ToString();
                        LogicTree.ForeColor = System.Drawing.Color.Purple;
                        tagTree tt = new tagTree();
                        tt._TypeNode = TypeNode.logDevice;
                        LogicTree.Tag = tt;
                        PhisDevice.Nodes.Add(LogicTree);
                        // Only base links registered under DefRegRecord are shown beneath a
                        // logical device.
                        foreach (DB_In_LogDev p in T_DB_In_LogDev)
                            if (p.Reg_Id.Id == DefRegRecord.Id)
                                if (p.Id_LD.Id == l.Id)
                                    AddDbNode(LogicTree, p.Id_DB.Id);
                    }
                }
            }
            //добавляем записи на верхний уровень
            foreach (DB d in T_DB)
            {
                // Top-level journals use RegId, not DefRegRecord.Id, to choose the registrar, and
                // only bases of Type_db 3 appear here.
                if (d.Reg_Id.Id == RegId) // к выбранному Регистратору
                {
                    if (d.Type_db == 3) // Журнал
                        AddDbNode(null, d.Id);
                }
            }
        }

        /// <summary>
        /// Adds one base node named D_ plus the base Id. With a parent, it is captioned with the
        /// number from Get_DBIndx; with null, it goes to the root captioned Журнал and that number
        /// is not shown. Base nodes get no Tag, unlike the node kinds built in CreateTree.
        /// </summary>
        private void AddDbNode(TreeNode par, int n_db)
        {
            TreeNode Recordset = new System.Windows.Forms.TreeNode();
            int k = Get_DBIndx(n_db);
            Recordset.Name = "D_" + n_db.ToString();
            Recordset.ForeColor = System.Drawing.Color.Brown;
            if (par != null)
            {
                Recordset.Text = "База " + k.ToString();
                par.Nodes.Add(Recordset);
            }
            else
            {
                Recordset.Text = "Журнал";
                TreeMap.Nodes.Add(Recordset);
            }
        }
        // при изменении элемента в дереве загружаем данные по нему
        private void TreeMap_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // All loading for the newly selected node is delegated to NodeSelector.
            NodeSelector(TreeMap);
        }

        /// <summary>
        /// Returns a new array holding count bytes of sours starting at offset: offset 2 and count
        /// 3 give sours[2], sours[3] and sours[4]. Array.Copy throws if the range runs past the end
        /// of sours.
        /// </summary>
        private byte[] SubArray(byte[] sours, int offset, int count)
        {
            byte[] rez = new byte[count];
            Array.Copy(sours, offset, rez, 0, count);
            return rez;
        }

        // Прорисовка закладки с окном параметров в зависимости от настроек типа.
        private void DrawFPanel(int IDF)
        {
            // Rebuilds the parameter panel for physical device IDF. Earlier editors and their
            // dic_contrl entries are dropped first, so the same keys can be added again.
            Panel P = P_DopParams_f;
            if (dic_contrl.Count > 0) dic_contrl.Clear();
            P.Controls.Clear();
            P.HorizontalScroll.Visible = false;
            // t is the running top of the next row; each row's height is added after the row is
            // placed, so rows stack without gaps.
            int t=0;
            XPCollection x;
            Panel gb;
            Label lb;
            XPCollection F = dbc.Get_Collection(typeof(F_Parameters), "Id_F", IDF.ToString());
            foreach (F_Parameters fp in F)
            {
                x = dbc.Get_Collection(typeof(Params), "Id", fp.ID_Par.Id.ToString());
                // The parameter definition is the first Params record whose Id the parameter value
                // references.
                Params p = (Params)x[0];
                 gb = new System.Windows.Forms.Panel();
                 gb.Parent = P;
                 gb.Name = "GB" + fp.Id.ToString();
                gb.Top = t;
                gb.Left = gb.Parent.Left + 1;
                gb.Width = gb.Parent.Width-6;
                XPCollection sp = dbc.Get_Collection(typeof(SubParams), "Id_P", p.Id.ToString());
                // Bit-field parameters (type 7) get a row tall enough for their subparameters: 15
                // plus 60 per subparameter, so three give 195. All other types get 40.
                if (p.TypePar.id_type == 7)
                {
                    gb.Height = 15 + (60 * sp.Count);
                }
                else
                    gb.Height = 40;
                 lb = new Label();
                 lb.Parent = gb;
                // Centres the label roughly within the row: for a 40-high row, Top is 9.
                lb.Top = gb.Height / 2 - 11;
                lb.Text = p.Name;
                lb.AutoSize = false;
                lb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lb.Left = lb.Parent.Left + 2;
                lb.Width = lb.Parent.Width / 2 - 20;
                // Captions longer than 35 characters get a double-height label moved to the top of
                // the row, where the non-autosized label wraps the text.
                if (lb.Text.Length > 35)
                {
                    lb.Height = lb.Height * 2;
                    lb.Top = 0;
                }
                gb.Text = "";
                gb.Show();
                t += gb.Height;
                gb.BringToFront();
                switch(p.TypePar.id_type.ToString())
                {
                    case "7":
                        // Subrows start 15 below the row top and each takes 40, so with three
                        // subparameters they end at 135 inside the 195-high row.
                        int SP_Top = 15;
                        byte val = 0; string strval = String.Empty;
                        // An empty stored value counts as 0; otherwise Val must parse as a byte (0
                        // to 255).
                        if (fp.Val != "")
                        {
                            val = byte.Parse(fp.Val);
                        }
                        // The code reads bit n of the value from index 7 - n of strval.
                        strval = Byte2Bin(val);
                        // pgb keeps the parameter row while gb is reused for each subrow.
                        Panel pgb = gb;
                        foreach (SubParams ssp in sp)
                        {
                             gb = new System.Windows.Forms.Panel();
                            gb.Parent = pgb;
                            gb.Name = "SubGB" + ssp.Id.ToString();
                            gb.Top = SP_Top;
                            gb.Left = gb.Parent.Left + 1;
                            gb.Width = gb.Parent.Width - 10;

                            gb.Height = 40;
                             lb = new Label();
                             lb.Parent = gb;
                            lb.Top = gb.Height / 2 - 13;
                            lb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                            lb.Left = lb.Parent.Left + 2;
                            lb.Width = lb.Parent.Width / 2 - 20;
                            lb.Text = ssp.Name;
                            gb.Text = "";
                            gb.Show();
                            SP_Top += gb.Height;
                            gb.BringToFront();
                            XPCollection sv = dbc.Get_Collection(typeof(SubValue), "Id_SP", ssp.Id.ToString());
                            // ValCount picks the editor. One variant gives a check box for a
                            // single bit, two give a pair of radio buttons for a single bit, and
                            // any other count gives a drop-down list over bits Bit_B to Bit_E.
                            switch (ssp.ValCount.ToString())
                            {
                                case "1":
                                    // A mismatch between ValCount and the stored variants stops
                                    // building the panel here, leaving the rows created so far.
                                    if (sv.Count != 1)
                                    {
                                        MessageBox.Show("Обнаружено несоответствие в данных о вариантах значений данного параметра.");
                                        return;
                                    }
                                    SubValue svt = (SubValue)sv[0];
                                    CheckBox cb = new System.Windows.Forms.CheckBox();
                                    cb.Parent = gb;
                                    cb.Top = (gb.Height - cb.Height) / 2;
                                    cb.Left = cb.Parent.Width / 2;
                                    cb.Name = "CB" + ssp.Id.ToString();
                                    cb.Text = svt.SValue;
                                    dic_contrl.Add("CB" + ssp.Id, cb);
                                    // The check box is ticked when bit Bit_B of the value is 1.
                                    // For example, value 4 (00000100) with Bit_B 2 reads index 5,
                                    // which is 1.
                                    int bit_val = int.Parse(strval.Substring(7 - ssp.Bit_B, 1));
                                    (dic_contrl["CB" + ssp.Id.ToString()] as CheckBox).Checked = (bit_val == 1);
                                    break;
                                case "2":
                                    if (sv.Count != 2)
                                    {
                                        MessageBox.Show("Обнаружено несоответствие в данных о вариантах значений данного параметра.");
                                        return;
                                    }
                                    // cntr1 shifts each radio button right by the previous
                                    // button's width plus 10. cntr2 numbers the buttons 0 and 1 in
                                    // the order the variants come from the collection.
                                    int cntr1 = 0; int cntr2 = 0;
                                    foreach (SubValue svt1 in sv)
                                    {
                                        RadioButton rb = new System.Windows.Forms.RadioButton();
                                        rb.Parent = gb;
                                        rb.Top = (gb.Height - rb.Height) / 2;
                                        rb.Left = rb.Parent.Width / 2 + cntr1;
                                        rb.Name = "But" + ssp.Id.ToString() + cntr2.ToString();
                                        rb.Text = svt1.SValue;
                                        rb.AutoSize = true;
                                        dic_contrl.Add("But" + ssp.Id.ToString() + cntr2.ToString(), rb);
                                        cntr2++;
                                        cntr1 += rb.Width + 10;
                                    }
                                    // A bit of 0 checks the first variant and a bit of 1 the
                                    // second.
                                    int bit_val1 = int.Parse(strval.Substring(7 - ssp.Bit_B, 1));
                                    (dic_contrl["But" + ssp.Id.ToString() + "0"] as RadioButton).Checked = (bit_val1 == 0);
                                    (dic_contrl["But" + ssp.Id.ToString() + "1"] as RadioButton).Checked = (bit_val1 == 1);
                                    break;
                                default:
                                    ComboBox ct = new System.Windows.Forms.ComboBox();
                                    ct.Parent = gb;
                                    ct.Top = (gb.Height - ct.Height) / 2;
                                    ct.Width = 150;
                                    ct.Left = ct.Parent.Width / 2;
                                    ct.Name = "SCB" + ssp.Id.ToString();
                                    ct.DropDownStyle = ComboBoxStyle.DropDownList;
                                    dic_contrl.Add("SCB" + ssp.Id, ct);
                                    foreach (SubValue nsv in sv)
                                    {
                                        ct.Items.Add(nsv.SValue.ToString());
                                    }
                                    int b_b = ssp.Bit_B;
                                    // The field covers bits Bit_B to Bit_E, and its characters
                                    // start at 8 - (Bit_B + len). Example: Bit_B 2 and Bit_E 4
                                    // give len 3 and start 3; value 0x1C (00011100) yields "111",
                                    // so item 7 is selected, which the list must contain.
                                    int len = ssp.Bit_E - ssp.Bit_B + 1;
                                    string t_val = strval.Substring(8 - (b_b + len), len);
                                    int bit_val2 = Bin2Byte(t_val);
                                    (dic_contrl["SCB" + ssp.Id.ToString()] as ComboBox).SelectedIndex = bit_val2;
                                    break;
                            }
                        }
                        break;
                    case "6":
                        TextBox tb = new TextBox();
                        tb.Parent = gb;
                        // The text box limits input to p.Len characters and shows the stored Val
                        // unchanged.
                        tb.MaxLength = p.Len;
                        tb.Top = (gb.Height - tb.Height) / 2;
                        tb.Left = gb.Width / 2 - tb.Width / 2;
                        tb.Left = tb.Parent.Width / 2;
                        tb.Name = "TB" + fp.Id.ToString();
                        dic_contrl.Add("TB" + fp.Id.ToString(), tb);
                        (dic_contrl["TB" + fp.Id.ToString()] as TextBox).Text = fp.Val;
                        break;
                    default:
                        NumericUpDown ud = new NumericUpDown();
                        ud.Parent = gb;
                        ud.Top = (gb.Height - ud.Height) / 2;
                        ud.Left = ud.Parent.Width / 2;
                        // Type 3 is edited in hexadecimal; all numeric types share this
                        // NumericUpDown.
                        ud.Hexadecimal = p.TypePar.id_type.ToString() == "3";
                        ud.Name = "N" + fp.Id.ToString();
                        // The upper bound is the largest unsigned value of Len bytes: Len 2 gives
                        // 65535.
                        ud.Maximum = (decimal)(Math.Pow(2, p.Len * 8)) - 1;
                        // A signed integer (type 1) may hold a negative value down to -2^(Len*8-1).
                        if (p.TypePar.id_type == 1) ud.Minimum = -(decimal)Math.Pow(2, p.Len * 8 - 1);
                        dic_contrl.Add("N" + fp.Id, ud);
                        // An empty value is stored as "0" and committed, so the conversions below
                        // receive a number instead of an empty string.
                        if (fp.Val == "")
                        {
                            fp.Val = "0";
                            DisableActualCommpil();
                            dbc.Commit();
                        }
                        // The stored text is converted according to its type and must fall within
                        // the Minimum and Maximum set above, or setting Value throws. Types 4 and
                        // 5 are parsed as float and double using the current culture.
                        switch (p.TypePar.id_type.ToString())
                        {
                            case "0":
                                (dic_contrl["N" + fp.Id.ToString()] as NumericUpDown).Value = Convert.ToUInt64(fp.Val);
                                break;
                            case "1":
                                (dic_contrl["N" + fp.Id.ToString()] as NumericUpDown).Value = Convert.ToInt64(fp.Val);
                                break;
                            case "2":
                                (dic_contrl["N" + fp.Id.ToString()] as NumericUpDown).Value = Convert.ToInt64(fp.Val);
                                break;
                            case "3":
                                (dic_contrl["N" + fp.Id.ToString()] as NumericUpDown).Value = Convert.ToInt64(fp.Val);
                                break;
                            case "4":
                                (dic_contrl["N" + fp.Id.ToString()] as NumericUpDown).Value = (decimal)Convert.ToSingle(fp.Val);
                                break;
                            case "5":
                                (dic_contrl["N" + fp.Id.ToString()] as NumericUpDown).Value = (decimal)Convert.ToDouble(fp.Val);
                                break;
                        }
                        break;
                }
            }
        }
    }
}
