/*
 * Sets up the configuration form when it loads and handles additions to the device tree. On load,
 * every XPCollection is bound to the main session. The register given by RegId is read, and its Id
 * becomes a Reg_Id filter on a subset of collections. The map parameters are either built and
 * saved, or copied back from the database, before the controls and TreeMap are filled. Tree node
 * names hold a one-letter type and an Id after an underscore; GetNodeType and GetChanelNom read
 * these so that b_AddDev_Click can add a physical device under a channel or route node, or a
 * driver under a physical device node.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.Linq;

using SOLLEVO._2RCS_DB;
using DevExpress.Data.Filtering;
using DevExpress.Utils;

using DevExpress.XtraEditors.Repository;
using System.Data.OleDb;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Localization;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Linq;

using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Columns;


namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {

        /// <summary>
        /// The order of steps matters. Sessions are set before any Load. DefRegRecord must exist
        /// before the filter is built. Criteria are set before Load so that only this register's
        /// rows arrive. All collections are loaded before T_Map_Params.Count and T_DB.Count are
        /// tested.
        /// </summary>
        public void F_SetConfig_Load(object sender, EventArgs e)
        {
            session1 = dbc._MainSession;
            T_Regs.Session = session1;
            T_F_Devices.Session = session1;
            T_L_Devices.Session = session1;
            T_DB.Session = session1;
            T_DB_In_LogDev.Session = session1;
            T_Routes.Session = session1;
            T_MB_Cell.Session = session1;
            T_MB_DInp.Session = session1;
            T_MB_Reg.Session = session1;
            T_Map_Params.Session = session1;
            T_TimeTable.Session = session1;
            T_TT_Rows.Session = session1;
            T_RefPoint.Session = session1;
            T_LDrdev.Session = session1;
            T_Vid_Dev_conf.Session = session1;
            T_DevSelect.Session = session1;
            T_ObjInMem.Session = session1;
            T_ParamType.Session = session1;
            T_DBView1Record.Session = session1;
            T_Delivery.Session = session1;
            T_Devices.Session = session1;
            T_LDevices.Session = session1;
            T_L_Parameters.Session = session1;
            T_TAT.Session = session1;
            T_P104Head.Session = session1;
            T_P104Groups.Session = session1;
            T_P104_OInf.Session = session1;
            AccessControl();
            // Selected fo source data
            DefRegRecord = (Regs)dbc.Get_Collection(typeof(Regs), "Id", RegId.ToString())[0];
            // For a register with Id 7 this gives the criterion Reg_Id=7. Indexing the first
            // result above throws if no Regs row has that Id.
            RegFilter = CriteriaOperator.Parse("Reg_Id=" + DefRegRecord.Id.ToString());
            // select only record for current channels
            T_F_Devices.Criteria = RegFilter;
            T_L_Devices.Criteria = RegFilter;
            T_DB.Criteria = RegFilter;
            T_DB_In_LogDev.Criteria = RegFilter;
            T_Routes.Criteria = RegFilter;
            T_MB_Cell.Criteria = RegFilter;
            T_MB_DInp.Criteria = RegFilter;
            T_MB_Reg.Criteria = RegFilter;
            T_Map_Params.Criteria = RegFilter;
            T_TimeTable.Criteria = RegFilter;
            T_Delivery.Criteria = RegFilter;
            T_TAT.Criteria = RegFilter;
            T_P104Head.Criteria = RegFilter;

            // Loading data from table
            T_Regs.Load();
            // Collections without Criteria, such as T_Regs, T_TT_Rows and T_Devices, load every
            // row. T_L_Parameters, T_P104Groups and T_P104_OInf are not loaded here.
            T_F_Devices.Load();
            T_L_Devices.Load();
            T_DB.Load();
            T_DB_In_LogDev.Load();
            T_Routes.Load();
            T_MB_Cell.Load();
            T_MB_DInp.Load();
            T_MB_Reg.Load();
            T_Map_Params.Load();
            T_TimeTable.Load();
            T_TT_Rows.Load();
            T_RefPoint.Load();
            T_LDrdev.Load();
            T_Vid_Dev_conf.Load();
            T_DevSelect.Load();
            T_ObjInMem.Load();
            T_ParamType.Load();
            T_DBView1Record.Load();
            T_Delivery.Load();
            T_Devices.Load();
            T_LDevices.Load();
            T_TAT.Load();
            T_P104Head.Load();
            // load sorting objects
            SortingCollection obj_sort = new SortingCollection();
            // Physical devices are ordered by channel number, then by their position inside the
            // channel.
            obj_sort.Add(new SortProperty("NChanel", DevExpress.Xpo.DB.SortingDirection.Ascending));
            obj_sort.Add(new SortProperty("Idx", DevExpress.Xpo.DB.SortingDirection.Ascending));
            T_F_Devices.Sorting = obj_sort;
            SortingCollection obj_sort1 = new SortingCollection();
            obj_sort1.Add(new SortProperty("Id_F", DevExpress.Xpo.DB.SortingDirection.Ascending));
            obj_sort1.Add(new SortProperty("Id", DevExpress.Xpo.DB.SortingDirection.Ascending));
            T_L_Devices.Sorting = obj_sort1;
            SortingCollection obj_sort2 = new SortingCollection();
            obj_sort1.Add(new SortProperty("Idx", DevExpress.Xpo.DB.SortingDirection.Ascending));
            T_DB.Sorting = obj_sort2;
            T_DB_In_LogDev.Sorting = obj_sort2;
            T_Routes.Sorting = obj_sort2;
            T_MB_Cell.Sorting = obj_sort2;
            T_MB_DInp.Sorting = obj_sort2;
            T_MB_Reg.Sorting = obj_sort2;
            T_Map_Params.Sorting = obj_sort2;
            T_TimeTable.Sorting = obj_sort2;
            this.GB_chanel.Tag = "0";

            I2C_Type.Controls[0].Visible = SPI2_Type.Controls[0].Visible = SPI1_Type.Controls[0].Visible = false;
            bool FillMaps;
            FillMaps = false;
            // find configuration settings of current workspace
            if (T_Map_Params.Count == 0)
            {
                // An empty map for this register means it has no saved settings yet. The structure
                // is built, written to the database, reloaded and shown, and FillMaps then keeps
                // the copy back from the database from running.
                Inimaptablestruc();
                CopyMap2BD();
                T_Map_Params.Load();
                LoadMap();
                FillMaps = true;
            }
            if (!FillMaps) CopyMapFromBD();

            // CreateDBJurnal runs only when T_DB holds no rows for this register.
            if (T_DB.Count == 0) CreateDBJurnal();
            SetControlFromMap();
            TC.ShowTabHeader = DefaultBoolean.False; Dev_TC.ShowTabHeader = DefaultBoolean.False; MBTab.ShowTabHeader = DefaultBoolean.False;
            TreeMap.ExpandAll();
            CreateTree();
            // Guards the first selection against an empty tree.
            if (TreeMap.Nodes.Count > 0)
                TreeMap.SelectedNode = TreeMap.Nodes[0];
            // data.selectChannel picks which top-level node starts expanded and selected. -1 keeps
            // the whole tree expanded, 0 to 4 collapse all but that node, and any other value
            // leaves the tree as set above.
            switch (data.selectChannel)
            {
                case (-1):
                    TreeMap.ExpandAll();
                    break;
                case (0):
                    TreeMap.CollapseAll();
                    if (TreeMap.Nodes.Count != 0) TreeMap.Nodes[0].Expand();
                    TreeMap.SelectedNode = TreeMap.Nodes[0];
                    break;
                case (1):
                    TreeMap.CollapseAll();
                    if (TreeMap.Nodes.Count != 0) TreeMap.Nodes[1].Expand();
                    TreeMap.SelectedNode = TreeMap.Nodes[1];
                    break;
                case (2):
                    TreeMap.CollapseAll();
                    if (TreeMap.Nodes.Count != 0) TreeMap.Nodes[2].Expand();
                    TreeMap.SelectedNode = TreeMap.Nodes[2];
                    break;
                case (3):
                    TreeMap.CollapseAll();
                    TreeMap.Nodes[3].Expand();
                    TreeMap.SelectedNode = TreeMap.Nodes[3];
                    break;
                case (4):
                    TreeMap.CollapseAll();
                    TreeMap.Nodes[4].Expand();
                    TreeMap.SelectedNode = TreeMap.Nodes[4];
                    break;
            }
            // Reset to -1 so that a later load without a new request shows the tree fully
            // expanded.
            data.selectChannel = -1;
        }

        // checking values in SRAM editor for divided 8
        private void SRAM_Leave(object sender, EventArgs e)
        {
            // A value that is not a multiple of 8 is rounded down after the message saying it must
            // be one. For example, 27 becomes 24, since 27/8 is 3.375 and the int cast keeps 3.
            if ((sender as NumericUpDown).Value % 8 != 0)
            {
                MessageBox.Show("Число должно быть кратно 8");
                (sender as NumericUpDown).Value = ((int)((sender as NumericUpDown).Value / 8)) * 8;
            }
        }

        private void m_Hex_CheckedChanged(object sender, EventArgs e)
        {
            // Both numeric editors switch between hex and decimal display together, following
            // c_Hex.
            SerialNum.Hexadecimal = c_Hex.Checked;
            NetAdr.Hexadecimal = c_Hex.Checked;
        }


        /// <summary>
        /// Определяет номер канала, по которому был клик в дереве устройств.
        /// </summary>
        /// <param name="SelNod">Узел дерева для определения канала</param>
        /// <returns>номер канала</returns>
        private int GetChanelNom(TreeNode SelNod)
        {
            int tmp_p = -1;
            TreeNode T_Node = SelNod;
            // Only root nodes carry the channel number, so the walk climbs to the root. A device
            // several levels down still reports its channel.
            while (T_Node.Level > 0)
            {
                T_Node = T_Node.Parent;
            }
            // Takes everything after the first underscore, so a root named C_3 gives 3. A name
            // without an underscore is parsed whole, and a non-numeric tail makes Int32.Parse
            // throw.
            tmp_p = Int32.Parse(T_Node.Name.Substring(T_Node.Name.IndexOf("_") + 1, T_Node.Name.Length - 1 - T_Node.Name.IndexOf("_")));
            return tmp_p;
        }

        private string GetNodeType(TreeNode n)
        {
            // The type is the first character of the name, so F_12 gives F. An empty name makes
            // Substring throw.
            return n.Name.Substring(0, 1);
        }

        /// <summary>
        /// Добавление никового устройства
        /// </summary>
        private void b_AddDev_Click(object sender, EventArgs e)
        {
            int my_pos, nm;
            // GetChanelNom throws if no node is selected, so a node must be selected first, for
            // example by the right-click handling in TreeMap_MouseClick.
            int ChanelNum = GetChanelNom(TreeMap.SelectedNode);
            TreeNode MyNode = TreeMap.SelectedNode;
            TreeNode newDevice = new TreeNode(); //создание нового узла дерева
            string tp;
            tp = GetNodeType(MyNode);
            // C and M nodes receive a new physical device and F nodes receive a driver. For any
            // other type nothing is created, but the closing selection, DisableActualCommpil and
            // ReloadAll still run.
            if ((tp == "C") || (tp == "M")) //добавление интерфейса или маршрутного узла.
            {
                F_AddDevice tmpFAD = new F_AddDevice(this.T_Vid_Dev_conf, T_DevSelect, DefRegRecord.SN.ToString());
                tmpFAD.ShowDialog();
                if (tmpFAD.DialogResult != DialogResult.OK) return;
                SOLLEVO._2RCS_DB.Devices Dev = (SOLLEVO._2RCS_DB.Devices)T_DevSelect.Lookup(tmpFAD.DeviceSelected.Id);

                try 
                {
                    // Data is reloaded before positions and Ids are computed. If the reload
                    // throws, the method returns before anything is created.
                    ReloadAll();
                }
                catch (Exception exc) 
                {MessageBox.Show("Возникло исключение: " + exc.Source + exc.Message); return; }

                // The chosen device's defaults are placed in the editors because Create_F_devices
                // below reads its link settings back from these editors.
                E_TimeOut.Value = (decimal)Dev.Def_TimeOut;
                E_NumTry.Value = (decimal)Dev.Def_NumTry;
                E_link_speed.SelectedIndex = Dev.Def_Speed;
                E_link_parity.SelectedIndex = Dev.Def_Format;
                E_link_stopbit.Value = (decimal)Dev.Def_Stop;
                tl_RP.EditValue = 0;
                //determination the count of device for create new name
                my_pos = 0;
                // my_pos becomes one past the highest Idx on this channel. Idx values 1 and 3 give
                // 4, and an empty channel gives 1.
                foreach (SOLLEVO._2RCS_DB.F_devices fd in T_F_Devices)
                if ((fd.NChanel == ChanelNum) && (my_pos < fd.Idx))
                my_pos = fd.Idx;
                my_pos++;
                Routes rrr = null;
                if (tp == "M")
                {
                    // A route node holds the route Id from its third character on, so M_5 looks up
                    // route 5.
                    rrr = (Routes)T_Routes.Lookup(Int32.Parse(MyNode.Name.Substring(2)));
                }
                XPCollection DT = dbc.Get_Collection(typeof(Vid_dev), "Id", Dev.Vid_dev.Id.ToString());
                SOLLEVO._2RCS_DB.Vid_dev vd = (SOLLEVO._2RCS_DB.Vid_dev)DT[0];
                // The speed text must parse as a UInt16, or UInt16.Parse throws. Stop bits are
                // passed as one less than shown, so 1 becomes 0 and 2 becomes 1. The timeout is
                // cut to 16 bits.
                F_devices FD = dbc.Create_F_devices(my_pos, 0, DefRegRecord,
                vd,
                Dev, Dev.Name, ChanelNum,
                (Int32)UInt16.Parse(E_link_speed.Text), E_link_parity.Text,
                (Int16)(byte)(E_link_stopbit.Value - 1), (Int32)(ushort)E_TimeOut.Value, (Int32)E_NumTry.Value,
                rrr);
                if (FD == null) { MessageBox.Show("Возникли проблемы с созданием физического устройства", "Внимание"); return; }
                //Create copy of standart device params in dev_param
                XPCollection L_P = dbc.Get_Collection(typeof(Params), "Id_Dev", FD.D_Id.Id.ToString());
                // Each Params row of the device type is copied into an F_Parameters row with an
                // empty value. Ids count up from the current maximum: if the highest Id is 40, the
                // copies get 41, 42 and so on. Each row is committed as it is made.
                nm = dbc.Get_MaxId(typeof(SOLLEVO._2RCS_DB.F_Parameters), "Id");
                nm++;
                L_P.DeleteObjectOnRemove = true;
                foreach (Params sd in L_P)
                {
                    F_Parameters PP = new F_Parameters(dbc._MainSession);
                    PP.Id = nm++;
                    PP.Id_F = FD;
                    PP.ID_Par = sd;
                    PP.Val = "";
                    dbc.Commit();
                }
                // The F_ prefix and the Id are what GetNodeType and the F branch read back from
                // this node.
                newDevice.Name = "F_" + FD.Id.ToString();
                newDevice.Text = my_pos.ToString() + '.' + Dev.Name;
                Old_Rout = -1;
                dbc.Commit();
                MyNode.Nodes.Add(newDevice);
                DisableActualCommpil();

                ReloadAll();
            }
            // tp cannot be F after the branch above, so a C or M click skips this block and ends
            // at the shared selection and reload below.
            if (tp == "F")//To add the driver
            {
                try
                {
                    T_F_Devices.Reload();
                    T_Regs.Reload();
                    // DefRegRecord is fetched again from the reloaded T_Regs so that the new
                    // driver refers to the current register object.
                    DefRegRecord = (Regs)T_Regs.Lookup((int)RegId);
                    T_L_Parameters.Reload();
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Возникло исключение: " + exc.Source + exc.Message); return;
                }

                // The Id comes from after the underscore, so F_12 gives 12.
                int my_id = Int32.Parse(MyNode.Name.Substring(MyNode.Name.IndexOf("_") + 1, MyNode.Name.Length - 1 - MyNode.Name.IndexOf("_")));
                F_devices  P_dev = (F_devices)T_F_Devices.Lookup(my_id);
                // If Lookup finds nothing, the loaded items are scanned for a matching Id. If
                // there is still no match, P_dev stays null and the collection query below throws.
                if (P_dev == null)
                {
                    foreach (object o in T_F_Devices)
                    {
                        F_devices c = (F_devices)o;
                        if (c.Id == my_id) P_dev = c;
                    }
                }
                // Only drivers described for this physical device's type are offered. With none,
                // the user is told and nothing changes.
                XPCollection DT = dbc.Get_Collection(typeof(LDevices), "Id_Dev", P_dev.D_Id.Id.ToString());
                if (DT.Count == 0)
                {
                    MessageBox.Show("Операция не может быть выполнена, так как у выбранного физического устройства нет доступных драйверов в описании.", "Добавление драйвера");
                    return;
                }
                F_AddLogDev FAL = new F_AddLogDev(DT);
                FAL.ShowDialog();
                if (FAL.DialogResult != DialogResult.OK) return;
                SOLLEVO._2RCS_DB.LDevices LDr = FAL.DriverSelected;
                // The new driver Id is one above the highest L_Devices Id in the table.
                int newid = dbc.Get_MaxId(typeof(L_Devices), "Id");
                newid = newid + 1;
                my_pos = 0;
                int s_pos = 0;
                // my_pos counts only drivers of this physical device, while s_pos spans every
                // loaded driver of the register. With drivers Idx 1 and 2 here and a highest SIdx
                // of 7 anywhere, the new driver gets Idx 3 and SIdx 8.
                foreach (L_Devices l in T_L_Devices)
                {
                    if ((l.Id_F == P_dev) && (my_pos < l.Idx)) my_pos = l.Idx;
                    if (s_pos < l.SIdx) s_pos = l.SIdx;
                }
                my_pos++;
                s_pos++;

                L_Devices LD;
                try
                {
                    LD = new L_Devices(this.session1);
                    LD.Id = newid;
                    LD.Id_F = P_dev;
                    LD.Idx = my_pos;
                    LD.SIdx = s_pos;
                    LD.Reg_Id = DefRegRecord;
                    LD.Len = 0;
                    LD.Driver = LDr.Cod;
                    LD.L_Id = LDr;
                    T_L_Devices.Add(LD);
                    dbc.Commit();
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Возникло исключение: " + exc.Source + exc.Message); return;
                }
                //Loading of logic paramer to Dev_paramers
                XPCollection L_P = dbc.Get_Collection(typeof(Lparams), "Id_LD", LDr.Id.ToString());
                nm = dbc.Get_MaxId(typeof(SOLLEVO._2RCS_DB.L_Parameters), "Id");
                nm++;
                L_P.DeleteObjectOnRemove = true;
                // This local RegFilter hides the field of the same name inside this block.
                // T_L_Parameters is narrowed to Id_L equal to id_l before loading.
                CriteriaOperator RegFilter = CriteriaOperator.Parse("Id_L=" + id_l.ToString());
                T_L_Parameters.Criteria = RegFilter;
                T_L_Parameters.Load();
                // Each Lparams template row of the driver becomes an empty, unselected
                // L_Parameters row committed on its own. A failed commit shows a message and
                // returns, leaving the driver and any earlier rows saved.
                foreach (Lparams sd in L_P)
                {
                    L_Parameters PP = new L_Parameters(this.session1);
                    PP.Id = nm++;
                    PP.Id_L = LD;
                    PP.ID_Par = sd;
                    PP.Val = "";
                    PP.IsSelect = false;
                    try { dbc.Commit(); }
                    catch (Exception exc)
                    {
                        MessageBox.Show("3" + exc.Source + exc.Message); return;
                    }
                }
                T_L_Parameters.Reload();
                XPCollection LDP = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.DopParams), "Id_LD", LDr.Id.ToString());
                //Создание доп параметров для драйверов
                nm = dbc.Get_MaxId(typeof(L_DopParameters), "Id");
                nm++;
                // Extra parameters for the driver are created in the loop and committed together
                // once it ends.
                foreach (DopParams sd in LDP)
                {
                    L_DopParameters PP = new L_DopParameters(dbc._MainSession);
                    PP.Id = nm++;
                    PP.Id_L = LD;
                    PP.ID_Par = sd;
                    PP.Val = "";
                }
                dbc.Commit();
                // The L_ prefix marks the node type. Name, Tag and the displayed position all come
                // from the new driver.
                newDevice.Name = "L_" + newid.ToString();
                newDevice.Text = my_pos.ToString() + '.' + LDr.Name;
                newDevice.Tag = newid.ToString();
                MyNode.Nodes.Add(newDevice);
            }
            // Runs after either branch, selecting the node just added.
            TreeMap.SelectedNode = newDevice;
            DisableActualCommpil();
            ReloadAll();
        }

        private void TreeMap_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Selects the node under the cursor, so handlers that read TreeMap.SelectedNode,
                // such as b_AddDev_Click, act on it. Clicking empty space gives null and clears
                // the selection.
                TreeMap.SelectedNode = TreeMap.GetNodeAt(e.Location);
            }
        }

        public byte GetSpeed(byte speed, byte parity, byte stopbit)
        {
            // Takes the last four binary digits of speed, three of parity and one of stopbit, and
            // joins them as stop, format, speed. If Byte2Bin gives eight digits with the highest
            // first, speed 5, parity 2 and stopbit 1 give 10100101.
            string s_speed = Byte2Bin(speed).Substring(4, 4);
            string s_form = Byte2Bin(parity).Substring(5, 3);
            string stp = Byte2Bin(stopbit).Substring(7, 1);
            string bin = stp + s_form + s_speed;
            return (Bin2Byte(bin));
        }

        // a procedure that looks for an object by name in the table Map_Params and assigns the value Mas stored in 4 bytes
        private void FindAndReplInMap(String name, byte[] mas)
        {
            // Short arrays are padded with zeros to four bytes. Because mas is a by-value
            // parameter, the resize affects only the local copy, not the caller's array.
            if(mas.Length < 4) System.Array.Resize<byte>(ref mas, 4);
            bool find = false;
            foreach (SOLLEVO._2RCS_DB.Map_Params mp in T_Map_Params)
            {
                if (mp.Name == name)
                {
                    // Only the first row with this name is changed, and nothing is committed here.
                    // For example, bytes {1,2} become 513 in the usual little-endian byte order.
                    mp.Value = BitConverter.ToUInt32(mas, 0).ToString();
                    find = true;
                    break;
                }
            }
            // When no row has this name, only a message is shown and the map is left unchanged.
            if (!find)
            {
                System.Windows.Forms.MessageBox.Show("Не доделано добавление 104 параметров в таблицу Map_Params");
            }

        }

        byte[] GetFieldValue(String name)
        {
            // The filter stays on T_Map_Params after return. Later enumerations of that
            // collection, including the one in FindAndReplInMap, see only rows with this name
            // until the filter is changed.
            BinaryOperator BO = new BinaryOperator("Name", name, BinaryOperatorType.Equal);
            T_Map_Params.Filter = BO;
            byte[] bm = new byte[4];
            foreach (SOLLEVO._2RCS_DB.Map_Params mp in T_Map_Params)
            {
                if (mp.Reg_Id.Id == DefRegRecord.Id)
                {
                    // An empty Value counts as zero. Otherwise the decimal text must parse as a
                    // UInt32; for example, 513 gives the bytes {1,2,0,0}.
                    if (mp.Value == "") bm = BitConverter.GetBytes((uint)0);
                    else bm = BitConverter.GetBytes(UInt32.Parse(mp.Value));
                    // The array is cut or zero-padded to Byte_count, so 513 with Byte_count 2
                    // gives {1,2}. If several rows match, the last one wins.
                    System.Array.Resize<byte>(ref bm, mp.Byte_count);
                }
            }
            // With no matching row for this register, four zero bytes are returned.
            return bm;
        }
    }
}
