/*
 * Event handlers for a configuration form cover several areas: archive database records and their
 * device commands, the memory-object grid, the single auto-test record, cloning a physical device
 * with its parameters and logical devices, and the protocol-104 header and groups. All of them
 * work on XPO objects loaded in the form's XPCollections (T_DB, T_ObjInMem, T_TAT, T_F_Devices,
 * T_P104Head, T_P104Groups and others) through the shared session in dbc. Edits follow one order:
 * change the persistent objects, call dbc.Commit, then Reload the affected collection so grids
 * show the stored state. The string "1" in a control's Tag (Grid_Obj, ch_tat_on, the form itself)
 * serves as a flag. The Leave or Closing handlers read it to decide whether to write back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        #region База данных

        private void cb_Type_BD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 may be chosen only while db_jurnal_count is not 1. On refusal the box goes
            // back to last_dbtype - 1, which follows the convention, also used for Type_mem and
            // LenHead in the cloning code, that stored codes are the combo index plus one.
            if (cb_Type_BD.SelectedIndex == 2 && db_jurnal_count==1)
            {
                MessageBox.Show("Нельзя создавать более 1 журнала");
                cb_Type_BD.SelectedIndex = last_dbtype - 1;
            }
        }
        #endregion

        private void rg_Opros_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing index 1 needs at least one record in T_TimeTable; otherwise the choice
            // reverts to 0. When tables exist, the first one is preselected so cb_TOSelect never
            // stays empty.
            if (rg_Opros.SelectedIndex == 1) //Опрос по таблице
            {
                if(T_TimeTable.Count==0)
                {
                    MessageBox.Show("Чтобы выбрать тип опроса по таблице, нужно сначала создать эти таблицы.");
                    rg_Opros.SelectedIndex = 0;
                }
                else
                    cb_TOSelect.SelectedIndex = 0;
            }
        }

        private void View_Obj_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Negative handles belong to group or special rows, which have no data cell to read.
            if (e.RowHandle < 0) 
                return;
            // The flag is read by column position 10, not by field name, so reordering the grid's
            // columns changes which value drives the colouring. A false value paints the row
            // Salmon fading to SeaShell; null or true keeps the default look.
            object val = View_Obj.GetRowCellValue(e.RowHandle, View_Obj.Columns[10]);
            if (val == null)
                return;
            else if (!(bool)val)
            {
                e.Appearance.BackColor = Color.Salmon;
                e.Appearance.BackColor2 = Color.SeaShell;
            }
        }

        private void View_Obj_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Only the start-address column reacts to clicks.
            if (e.Column.FieldName == "BegAdr_Obj")
            {
                // Marks the grid as touched before any edit is made, so Grid_Obj_Leave rewrites
                // the memory map even if the hex dialog is cancelled or not shown.
                Grid_Obj.Tag = "1";
                object o_id = View_Obj.GetRowCellValue(e.RowHandle, View_Obj.Columns["Id"]);
                SOLLEVO._2RCS_DB.ObjInMem o1 = (SOLLEVO._2RCS_DB.ObjInMem)T_ObjInMem.Lookup(o_id);
                // The hex editor opens only for objects with a nonzero size whose Move flag is
                // set; other rows accept the click but nothing can be edited.
                if (o1 != null && o1.Size_Obj!=0)
                    if (o1.Move)
                {
                    F_hexedit hexf = new F_hexedit();
                    // 4294967295 is UInt32.MaxValue. The int cell value holds the address's 32 bits,
                    // so it is shown as UInt32 for editing.
                    hexf.ENum.Maximum = 4294967295;
                    hexf.ENum.Value = (uint)Int32.Parse(e.CellValue.ToString());
                    Point xy = Control.MousePosition;
                    // The dialog is placed 10 pixels below the mouse pointer so it does not cover
                    // the clicked cell.
                    xy.Y += 10;
                    hexf.Location = xy;
                    hexf.ShowDialog();
                    if (hexf.DialogResult != DialogResult.OK)
                    {
                        hexf.Dispose(); return;
                    }
                    if (o1 != null)
                    {
                        // The edited value is stored by its 32 bits, so values above Int32.MaxValue
                        // read back as they were typed. CheckMem runs after the reload so it sees
                        // the new address.
                        o1.BegAdr_Obj = (int)(uint)hexf.ENum.Value;
                        dbc.Commit();
                        T_ObjInMem.Reload();
                        CheckMem();
                    }
                }
            }
        }

        private void Grid_Obj_Leave(object sender, EventArgs e)
        {
            // Runs the write-back only after an address cell was clicked. The Tag is not reset
            // here, so every later leave of the grid repeats the write.
            if (Grid_Obj.Tag.ToString() != "1") 
                return;
            // The allocation map is written first and then copied into the database, so the commit
            // stores the map as it is after this rebuild. The reload then refreshes T_ObjInMem
            // from the committed rows.
            WriteAllocMemInMap(true);
            CopyMap2BD();
            dbc.Commit();
            T_ObjInMem.Reload();
        }

        private void G_DBList_View_ItemCustomize(object sender, DevExpress.XtraGrid.Views.Tile.TileViewItemCustomizeEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.RowHandle < 0)
                return;
            // Each tile is matched to its DB record by the Id column. Records with NotValid set,
            // such as archives created by device cloning, are drawn with a red background.
            object o_id = G_DBList_View.GetRowCellValue(e.RowHandle, G_DBList_View.Columns["Id"]);
            SOLLEVO._2RCS_DB.DB tt = (SOLLEVO._2RCS_DB.DB)T_DB.Lookup(o_id);
            if (tt != null)
            {
                if (tt.NotValid)
                {
                    e.Item.AppearanceItem.Normal.BackColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Command 1 (create a record) is allowed only when data.workModeRCC is 0. Command 2 (clear
        /// the database) needs workModeRCC 1 and a confirmation. Both then send a three-byte
        /// payload selecting the DB of the tree node that is selected.
        /// </summary>
        private void RunDBAct(int command)
        {
            if (command == 1)
            {
                if (data.workModeRCC != 0)
                {
                    MessageBox.Show("Для выполнения этой команды нужно перевести регистратор в рабочий режим", "Действия над базой");
                    return;
                }
            }
            else
                if(command==2)
                {
                    if (data.workModeRCC != 1)
                    {
                        MessageBox.Show("Для выполнения этой команды нужно перевести регистратор в технологический режим", "Действия над базой");
                        return;
                    }
                    if (MessageBox.Show("Очистить базу данных?", "Действия над базой", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                        return;
                }

            // The node name is a two-character prefix followed by the DB Id. The selected node
            // must name an existing DB, because t is used below without a null check.
            int ID_DBn = int.Parse(TreeMap.SelectedNode.Name.Substring(2));
            SOLLEVO._2RCS_DB.DB t = (SOLLEVO._2RCS_DB.DB)T_DB.Lookup(ID_DBn);

            // Idx is made one-based and split into a byte number and a bit position 1..8. Example:
            // t.Idx 10 gives Idx 11, NumByte 1 and BitByte 3. t.Idx 7 gives Idx 8, NumByte 1 and
            // BitByte 0, which the block below turns into byte 0, bit 8. Because of the UInt16
            // cast, t.Idx 65535 wraps to 0 and also ends at byte 0, bit 8.
            UInt16 Idx = (UInt16)(t.Idx);
            Idx++;
            UInt16 NumByte = (UInt16)(Idx / 8);                 //Номер байта, отсчет с 0.
            byte BitByte = (byte)(Idx % 8);                     //Запись с 1 по 8, 8 - левый бит, 1-правый
            if (BitByte == 0)                                   //Если запись заканчивается на 8, то сдвиг на предыдущий байт
            {
                if (NumByte > 0)
                    NumByte--;
                BitByte = 8;
            }
            // The "1" is padded right to BitByte characters and then left to 8. BitByte 3 gives
            // "100" and then "00000100"; BitByte 8 gives "10000000"; BitByte 1 gives "00000001".
            string sDB = "1".PadRight((int)BitByte, '0').PadLeft(8, '0');   //Создание последовательности 00000001
            // The payload is the two bytes of NumByte in the platform's byte order from
            // BitConverter, followed by the mask byte built from sDB.
            byte[] bb = BitConverter.GetBytes(NumByte);                     //Смещение в байтах.
            bb = bb.Concat(new byte[] { Bin2Byte(sDB) }).ToArray();
            if (command == 1)
            {
                writeClass.WriteToPort((byte)98, bb, true, 1, true, true);
                MessageBox.Show("Команда на формирование записи отправлена в регистратор.");
            }
            else
            {
                writeClass.WriteToPort((byte)100, bb, true, 1, true, true);
                // Only the clear command checks the result. Code 0 or 100 counts as sent; any
                // other value is shown through ProtocolRCC.InterpretationError.
                if (data.codeError == 0 || data.codeError == 100)
                    MessageBox.Show("Команда на очистку базы отправлена в регистратор.");
                else
                    MessageBox.Show(ProtocolRCC.InterpretationError(), "Ошибка");
            }
        }

        private void mb_CreateNewRecord_Click(object sender, EventArgs e)
        {
            RunDBAct(1);
        }

        private void mb_FormatCurrentDB_Click(object sender, EventArgs e)
        {
            RunDBAct(2);
        }
        private void nav_TAT_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
             // The tab is switched first, so the page shows even when duplicate records are being
             // removed.
             TC.SelectedTabPage = xPage_TAT;
            if (T_TAT.Count > 1)
            {
                // At most one auto-test record may exist. If more are found, every one of them is
                // deleted and committed rather than keeping one.
                MessageBox.Show("Внимание! Обнаружено несколько описаний таблиц автотестирования. Это недопустимо. Будут удалены все. В последствии описание можно создать заново.", "Ошибка");
                dbc._MainSession.Delete(T_TAT);
                dbc.Commit();
                T_TAT.Reload();
            }

            // With no record, On is not read, because the && short-circuits before the cast.
            ch_tat_on.Checked = (T_TAT.Count == 1 && (bool)(T_TAT[0] as SOLLEVO._2RCS_DB.TAT).On);
            if (T_TAT.Count == 1)
            {
                SOLLEVO._2RCS_DB.TAT ct = T_TAT[0] as SOLLEVO._2RCS_DB.TAT;
                c_tat_per.SelectedIndex = ct.Period;
                s_tat_num.Value = ct.Num;
                ch_tat_f1.Checked = ct.F1;
                ch_tat_f2.Checked = ct.F2;
            }
            else
            {
                c_tat_per.SelectedIndex = -1;
                s_tat_num.Value = 0;
                ch_tat_f1.Checked = ch_tat_f2.Checked = false;
            }
            // Called directly so g_tat's enabled state matches the checkbox even if Checked did
            // not change.
            ch_tat_on_CheckedChanged(null, null);
            // Loading the controls fires their CheckedChanged handlers, which set Tag to "1".
            // Resetting it last means that opening the page alone is not treated as an edit.
            ch_tat_on.Tag = "0";
        }

        private void xPage_TAT_Leave(object sender, EventArgs e)
        {
            // Writes back only when a control on the page set the Tag to "1".
            if (ch_tat_on.Tag.ToString() != "1") return;
            SOLLEVO._2RCS_DB.TAT tat=null;
            if (T_TAT.Count == 0) tat = new SOLLEVO._2RCS_DB.TAT(dbc._MainSession);
            else tat = T_TAT[0] as SOLLEVO._2RCS_DB.TAT;
            // The record takes DefRegRecord's Id, so there is one auto-test record per register
            // record, keyed like it. A new record is created in the main session and stored by the
            // commit below.
            tat.Id=DefRegRecord.Id;
            tat.Reg_Id = DefRegRecord;
            tat.On = ch_tat_on.Checked;
            tat.Period = c_tat_per.SelectedIndex;
            tat.Num = (int)s_tat_num.Value;
            tat.F1 = ch_tat_f1.Checked;
            tat.F2 = ch_tat_f2.Checked;
            dbc.Commit();
            ReloadAll();
            ch_tat_on.Tag = "0";
        }

        private void ch_tat_f1_CheckedChanged(object sender, EventArgs e)
        {
            ch_tat_on.Tag = "1";
        }

        private void ch_tat_on_CheckedChanged(object sender, EventArgs e)
        {
            // Also called with null arguments from nav_TAT_LinkClicked just to sync the group box;
            // the Tag it sets is reset there.
            g_tat.Enabled = ch_tat_on.Checked;
            ch_tat_on.Tag = "1";
        }


        #region Групповая операция над устройствами

        private void pum_CloneDevice_Click(object sender, EventArgs e)
        {
            // The clone dialog gets a copy of the tree with only channel nodes (names starting
            // with "C") and their module children (names starting with "M"), so a target channel
            // or module can be picked without touching TreeMap itself.
            TreeNode tn,tn1, tn_p = TreeMap.SelectedNode.Parent;
            F_CloneDevice cf = new F_CloneDevice(TreeMap.SelectedNode.Text, tn_p);
            foreach (TreeNode t in TreeMap.Nodes)
            {
                if (t.Name.Substring(0, 1) == "C")//Каналы
                {
                    tn = new TreeNode();
                    tn.Name = t.Name;
                    tn.Text = t.Text;
                    cf.t_view.Nodes.Add(tn);
                    foreach (TreeNode tm in t.Nodes)
                    {
                        if (tm.Name.Substring(0, 1) == "M")//Модули
                        {
                            tn1 = new TreeNode();
                            tn1.Name = tm.Name;
                            tn1.Text = tm.Text;
                            tn.Nodes.Add(tn1);
                        }
                    }
                }
            }
            cf.ShowDialog();
            if (cf.DialogResult == DialogResult.OK)
            {
                // The dialog leaves "channel/route" in t_CM.Tag. For example, "3/0" gives channel
                // 3 and route 0, which makes the copies below get no route.
                string s = cf.t_CM.Tag.ToString();
                int  n_Chanel = int.Parse(s.Substring(0, s.IndexOf("/"))),
                    n_Route = int.Parse(s.Substring(s.IndexOf("/") + 1));
                s = TreeMap.SelectedNode.Name.Substring(2, TreeMap.SelectedNode.Name.Length - 2);
                SOLLEVO._2RCS_DB.F_devices s_F = (SOLLEVO._2RCS_DB.F_devices)T_F_Devices.Lookup(int.Parse(s));
                // MaxSpos is the highest SIdx across all devices, while MaxOpros is the highest
                // Idx on the target channel only. If that channel holds Idx 1, 2 and 5, the first
                // copy gets Idx 6, the next 7, and so on.
                int MaxOpros = 0, MaxSpos=0;
                foreach (SOLLEVO._2RCS_DB.F_devices t in T_F_Devices)
                {
                    if (t.SIdx > MaxSpos) MaxSpos = t.SIdx;
                    if (t.NChanel == n_Chanel)
                        if (t.Idx > MaxOpros) MaxOpros = t.Idx;
                }
                // The source's physical parameters and logical devices are read once, before the
                // loop. Every copy therefore duplicates the original device, not an earlier copy.
                XPCollection T_F_Params = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.F_Parameters), "Id_F", s);
                // Maximum ids are fetched once and incremented locally, so all records created in
                // this run get consecutive ids without querying the database again.
                int MaxIdFP = dbc.Get_MaxId(typeof(SOLLEVO._2RCS_DB.F_Parameters), "Id");
                int MaxIdLF = dbc.Get_MaxId(typeof(SOLLEVO._2RCS_DB.L_Parameters), "Id");
                int MaxIdLDP = dbc.Get_MaxId(typeof(SOLLEVO._2RCS_DB.L_DopParameters), "Id");

                int MaxIdLD = dbc.Get_MaxId(typeof(SOLLEVO._2RCS_DB.L_Devices), "Id");
                XPCollection Log_Devices = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.L_Devices), "Id_F", s_F.Id.ToString());

                int MaxIdDB = dbc.Get_MaxId(typeof(SOLLEVO._2RCS_DB.DB), "Id");
                XPCollection Reg_DBs = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.DB), RegFilter);
                // Starting at -1 makes the first archive index 0 when the register has no DBs yet.
                // The <= test leaves MaxIdxArx equal to the largest Idx found.
                int MaxIdxArx = -1;
                foreach (SOLLEVO._2RCS_DB.DB t in Reg_DBs)
                {
                    if (MaxIdxArx <= t.Idx) MaxIdxArx = t.Idx;
                }

                int MaxIdDB_LD = dbc.Get_MaxId(typeof(SOLLEVO._2RCS_DB.DB_In_LogDev), "Id");

                for (int i = 0; i < (int)cf.CopyCount.Value; i++)
                {
                    int Spd; string Frm; short Stp; int TOt; int NTr;
                    // With the physical options box checked, the copy takes the source device's
                    // own link settings; otherwise it takes the driver defaults from D_Id. The
                    // parity text is looked up in E_link_parity's items by the Def_Format index.
                    if (cf.c_fiz_op.Checked)
                    {
                        Spd = s_F.Speed;
                        Frm = s_F.Format;
                        Stp = s_F.StopBit;
                        TOt = s_F.TimeOut;
                        NTr = s_F.NTry;

                    }
                    else
                    {
                        Spd = s_F.D_Id.Def_Speed;
                        Frm = E_link_parity.Items[s_F.D_Id.Def_Format].ToString();
                        Stp = (short)s_F.D_Id.Def_Stop;
                        TOt = s_F.D_Id.Def_TimeOut;
                        NTr = s_F.D_Id.Def_NumTry;
                    }
                    SOLLEVO._2RCS_DB.F_devices l_F;
                    if (n_Route != 0)
                        l_F = dbc.Create_F_devices(++MaxOpros, ++MaxSpos, s_F.Reg_Id, s_F.Vid_dev, s_F.D_Id, s_F.FName, n_Chanel,
                        Spd, Frm, Stp, TOt, NTr, (SOLLEVO._2RCS_DB.Routes)T_Routes.Lookup(n_Route));
                    else
                        l_F = dbc.Create_F_devices(++MaxOpros, ++MaxSpos, s_F.Reg_Id, s_F.Vid_dev, s_F.D_Id, s_F.FName, n_Chanel,
                        Spd, Frm, Stp, TOt, NTr, null);

                        // The else belongs to this if. A failed creation stops the cloning, keeps
                        // copies already committed and skips the reload and tree rebuild at the
                        // end.
                        if (l_F != null)
                            T_F_Devices.Add(l_F);
                    else
                    {
                        MessageBox.Show("Не удалось создать новое устройство", "Клонирование устройств");
                        return;
                    }
                    T_F_Devices.Reload();

                    foreach(SOLLEVO._2RCS_DB.F_Parameters l_FP in T_F_Params)
                    {
                        SOLLEVO._2RCS_DB.F_Parameters f_p = new SOLLEVO._2RCS_DB.F_Parameters(dbc._MainSession);
                        f_p.Id = ++MaxIdFP;
                        f_p.Id_F = l_F;
                        f_p.ID_Par = l_FP.ID_Par;
                        // Parameter rows are always copied; their values are copied only when
                        // c_fiz_dp is checked, otherwise they are left as empty strings.
                        if (cf.c_fiz_dp.Checked)
                            f_p.Val = l_FP.Val;
                        else
                            f_p.Val = "";
                    }
                    dbc.Commit();
                    if (cf.c_log.Checked)
                    {
                        foreach (SOLLEVO._2RCS_DB.L_Devices t in Log_Devices)
                        {
                            SOLLEVO._2RCS_DB.L_Devices LDevices = new SOLLEVO._2RCS_DB.L_Devices(dbc._MainSession);
                            LDevices.Id = ++MaxIdLD;
                            LDevices.Id_F = l_F;
                            LDevices.Reg_Id = t.Reg_Id;
                            LDevices.Driver = t.Driver;
                            LDevices.Len = t.Len;
                            LDevices.Idx = t.Idx;
                            LDevices.L_Id = t.L_Id;
                            // The new logical device is committed before its parameters are
                            // created, which then point to it through Id_L.
                            dbc.Commit();

                            // Parameters are read by the source logical device's Id, not the new
                            // one's, so each copy receives the source's parameter set.
                            XPCollection Log_Paramirers = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.L_Parameters), "Id_L", t.Id.ToString());
                            XPCollection Log_DopPamirers = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.L_DopParameters), "Id_L", t.Id.ToString());

                            foreach (SOLLEVO._2RCS_DB.L_Parameters tt in Log_Paramirers)
                            {
                                SOLLEVO._2RCS_DB.L_Parameters l_P = new SOLLEVO._2RCS_DB.L_Parameters(dbc._MainSession);
                                l_P.Id = ++MaxIdLF;
                                l_P.Id_L = LDevices;
                                l_P.ID_Par = tt.ID_Par;
                                // c_log_vp controls both the value and the IsSelect flag; cleared
                                // copies get an empty value and IsSelect false.
                                if (cf.c_log_vp.Checked)
                                {
                                    l_P.Val = tt.Val;
                                    l_P.IsSelect = tt.IsSelect;
                                }
                                else
                                {
                                    l_P.Val = "";
                                    l_P.IsSelect = false;
                                }
                            }
                            dbc.Commit();

                            foreach (SOLLEVO._2RCS_DB.L_DopParameters tt in Log_DopPamirers)
                            {
                                SOLLEVO._2RCS_DB.L_DopParameters l_P = new SOLLEVO._2RCS_DB.L_DopParameters(dbc._MainSession);
                                l_P.Id = ++MaxIdLDP;
                                l_P.Id_L = LDevices;
                                l_P.ID_Par = tt.ID_Par;
                                if (cf.c_log_dp.Checked)
                                    l_P.Val = tt.Val;
                                else
                                    l_P.Val = "";
                            }
                            dbc.Commit();

                            if (cf.c_bd.Checked)
                            {
                                // Only logical devices whose Driver is above 127 get an archive
                                // DB. It is linked to the new logical device through a
                                // DB_In_LogDev record.
                                if (t.Driver > 127)
                                {
                                    SOLLEVO._2RCS_DB.DB new_DB = new SOLLEVO._2RCS_DB.DB(dbc._MainSession);
                                    new_DB.Id = ++MaxIdDB;
                                    // Each archive takes the next index after the register's
                                    // highest, and its name is built from that index. For example,
                                    // index 4 gives "4(арх.)".
                                    new_DB.Idx = ++MaxIdxArx;
                                    new_DB.Type_db = 4;
                                    new_DB.BName = MaxIdxArx.ToString() + "(арх.)";
                                    new_DB.RecCount = (int)cf.sp_RecCount.Value;
                                    new_DB.Reg_Id = DefRegRecord;
                                    new_DB.Type_mem = (short)(cf.cb_Type_Mem.SelectedIndex + 1);
                                    new_DB.LenHead = (short)(cf.cb_LenHead.SelectedIndex + 1);
                                    new_DB.NChanal = (short)n_Chanel;
                                    new_DB.IsActive = true;
                                    new_DB.Type_opr = 0;
                                    new_DB.Period_opr = (short)cf.c_PerOpr.SelectedIndex;
                                    new_DB.Count_opr = (int)cf.sp_CountOpr.Value;
                                    new_DB.Priority = false;
                                    new_DB.Blocking = 0;
                                    // New archives start as NotValid, so
                                    // G_DBList_View_ItemCustomize draws their tiles in red.
                                    new_DB.NotValid = true;
                                    T_DB.Add(new_DB);

                                    SOLLEVO._2RCS_DB.DB_In_LogDev dblogg = new SOLLEVO._2RCS_DB.DB_In_LogDev(dbc._MainSession);
                                    dblogg.Id = ++MaxIdDB_LD;
                                    dblogg.Id_DB = new_DB;
                                    dblogg.Id_LD = LDevices;
                                    dblogg.Reg_Id = DefRegRecord;
                                    dbc.Commit();
                                }
                            }
                        }
                    }
                }
 
                // After cloning, the collections are reloaded and the tree is rebuilt, and the
                // previously selected node object is assigned back as the selection.
                DisableActualCommpil();
                ReloadAll();
                TreeNode TN_x = TreeMap.SelectedNode;
                CreateTree();
                TreeMap.SelectedNode = TN_x;
            }
        }


        #endregion

        private void F_SetConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Tag of "1" on the form skips the saving below.
            if (this.Tag.ToString()=="1") return;
            // Closing does not go through the Leave events of the visible device subpage, so its
            // leave handler is called directly to store pending physical or logical edits.
            if(TC.SelectedTabPage==xPage_Dev)
            {
                if (Dev_TC.SelectedTabPage == xPage_PHiz) xPage_PHiz_Leave(null, null);
                if (Dev_TC.SelectedTabPage == xPage_Log) xPage_Log_Leave(null, null);
            }
        }

        private void b_IniChanel_Click(object sender, EventArgs e)
        {
            if (DefRegRecord == null) return;
            // GetChanelNom is one-based; InitializationForm receives the zero-based channel index.
            // The tree is refreshed through NodeSelector after the dialog closes.
            int l = GetChanelNom(TreeMap.SelectedNode) - 1;
            InitializationForm f = new InitializationForm(l, dbc, DefRegRecord.Id, DefRegRecord.SN);
            f.ShowDialog();
            NodeSelector(TreeMap);
        }

        #region МЭК - 104
        private void nav_MEK104_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Protocol 104 counts as enabled only when exactly one header exists and its IsNeed is
            // set. Setting Checked here also runs ch_P104_CheckedChanged when the value changes.
            ch_P104.Checked = T_P104Head.Count == 1 && (T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head).IsNeed;
            Pan_104.Enabled = ch_P104.Checked;
            if (ch_P104.Checked)
            {
                T_P104Groups.CriteriaString = "Id_P104=" + (T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head).Id.ToString();
                Vers104.Value = (decimal)(T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head).P1;
                P104_Adress.Value = (decimal)(T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head).P3;
                P104_AdrLen.Value = (decimal)(T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head).P4;
                P104_AdrASDULen.Value = (decimal)(T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head).P4_1;
                P104_MaxSend.Value = (decimal)(T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head).P5;
                P104_MaxReceive.Value = (decimal)(T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head).P6;
            }
            else
            {
                // Without an enabled header, the groups collection is filtered on Id_P104 = 0 and
                // the header fields are reset to defaults.
                T_P104Groups.CriteriaString = "Id_P104=0";
                Vers104.Value = 1;
                P104_Adress.Value = 0;
                P104_AdrLen.Value = 0;
                P104_AdrASDULen.Value = 0;
                P104_MaxSend.Value = 0;
                P104_MaxReceive.Value = 0;
            }
            // Run after loading so that version 1 overrides the stored address length and window
            // sizes in the controls.
            Vers104_ValueChanged(null, null);
            // Groups are renumbered 1..n in collection order, and only changed rows count. For
            // example, Npp values 1, 3, 4 become 1, 2, 3 with izm 2, which causes a commit and
            // reload. This closes the gaps left by deleted groups.
            int i = 0, izm = 0;
            foreach(SOLLEVO._2RCS_DB.P104Groups r in T_P104Groups)
            {
                i++;
                if (r.Npp != i){r.Npp=i;izm++;}
            }
            if(izm>0)
            {
                dbc.Commit();
                T_P104Groups.Reload();
            }
            // Called directly so the detail panel matches the focused group, or is disabled when
            // there are none, every time the page opens.
            Groups104_View_FocusedRowChanged(null, null);
            TC.SelectedTabPage = xPage_104;
        }

        private void Vers104_ValueChanged(object sender, EventArgs e)
        {
            // For version 1 the address length is pinned to 2 and both window sizes to 1; other
            // versions keep what the user entered.
            if (Vers104.Value == 1) { P104_AdrLen.Value = 2;P104_MaxSend.Value=1;P104_MaxReceive.Value=1; }
        }

        private void ch_P104_CheckedChanged(object sender, EventArgs e)
        {
            bool izm = ch_P104.Checked;
            SOLLEVO._2RCS_DB.P104Head p;
            
            // Enabling creates the header if none exists, with Id one above the current maximum
            // and default values. The groups filter is pointed at it so new groups attach to this
            // header.
            if (izm)
            {
                if (T_P104Head.Count == 0)
                {
                    int i = dbc.Get_MaxId(typeof(SOLLEVO._2RCS_DB.P104Head), "Id") + 1;
                    p = new SOLLEVO._2RCS_DB.P104Head(dbc._MainSession);
                    p.Id = i;
                    p.Reg_Id = DefRegRecord;
                    p.P1 = 1;
                    p.P2 = 0;
                    p.P3 = 0;
                    p.P4 = 1;
                    p.P5 = 1;
                    p.P6 = 1;
                    p.BString = "";
                    T_P104Head.Add(p);
                    T_P104Groups.CriteriaString = "Id_P104=" + i.ToString();
                }
                else
                    p = T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head;
                p.IsNeed = true;
            }
            else
            {
                // Disabling only clears IsNeed and keeps the header and its groups; a header must
                // already exist at index 0.
                p = T_P104Head[0] as SOLLEVO._2RCS_DB.P104Head;
                p.IsNeed = false;
            }
            dbc.Commit();
            Pan_104.Enabled = izm;
        }

        private void b_Add104Group_Click(object sender, EventArgs e)
        {
            // A header must exist at index 0. The limit is 16 groups, and a new group's Npp is the
            // current count plus one.
            SOLLEVO._2RCS_DB.P104Head p = (SOLLEVO._2RCS_DB.P104Head)T_P104Head[0];
            if (T_P104Groups.Count >= 16)
                MessageBox.Show("Превышено общее количество групп", "Добавление группы");
            else
            {
                SOLLEVO._2RCS_DB.P104Groups new_gr = new SOLLEVO._2RCS_DB.P104Groups(dbc._MainSession);
                new_gr.Id_P104 = p;
                new_gr.Npp = T_P104Groups.Count + 1;
                dbc.Commit();
                T_P104Groups.Reload();
            }
        }

        private void b_Del104Group_Click(object sender, EventArgs e)
        {
            SOLLEVO._2RCS_DB.P104Groups p = (SOLLEVO._2RCS_DB.P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            if (p == null) return;
            if (MessageBox.Show("Удалить текущую строку?", "Удаление записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                // Remaining groups keep their old Npp until nav_MEK104_LinkClicked renumbers them.
                p.Delete();
                dbc.Commit();
            }
        }

        /// <summary>
        /// Reads the key column of the focused row and looks it up in the grid's XPCollection data
        /// source. It returns null for an empty grid; the main view must be a GridView and the data
        /// source an XPCollection.
        /// </summary>
        private object GetCurrentRowFromGrid(DevExpress.XtraGrid.GridControl grid, string FName="Id")
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            if (View.RowCount == 0) return null;
            object x = View.GetRowCellValue(View.FocusedRowHandle, View.Columns[FName]);
            return (grid.DataSource as XPCollection).Lookup(x);
        }

        private void Groups104_View_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the first visible column is replaced, with "Группа №" plus Npp. The row is
            // found by ListSourceRowIndex in T_P104Groups, so the grid must be bound directly to
            // that collection.
            if(e.Column.VisibleIndex==0)
            {
                SOLLEVO._2RCS_DB.P104Groups p = (SOLLEVO._2RCS_DB.P104Groups)T_P104Groups[e.ListSourceRowIndex];
                if (p.Npp != 0)
                    e.DisplayText = "Группа №" + p.Npp.ToString();
                else 
                    e.DisplayText = "фигня какая то";
            }
        }

        private void b_GroupUp_Click(object sender, EventArgs e)
        {
            MoveGroup();
        }

        private void b_GroupDown_Click(object sender, EventArgs e)
        {
            MoveGroup(false);
        }

        void MoveGroup(bool Up = true)
        {
        }

        private void Groups104_View_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // With no groups the detail panel is disabled and nothing is loaded, which also keeps
            // t below non-null.
            P104_Detal.Enabled = Groups104_View.RowCount != 0;
            if (Groups104_View.RowCount == 0) return;
            SOLLEVO._2RCS_DB.P104Groups t = (SOLLEVO._2RCS_DB.P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            // One criterion, Id_Group equal to the focused group's Id, filters the object-info
            // collection and all three group tables.
            DevExpress.Data.Filtering.CriteriaOperator cp = DevExpress.Data.Filtering.CriteriaOperator.Parse("Id_Group=" + t.Id.ToString());
            T_P104_OInf.Criteria = cp;
            T_P104_OInf.Load();

            T_P104_GT1.Criteria = cp;
            T_P104_GT1.Load();
            T_P104_GT2.Criteria = cp;
            T_P104_GT2.Load();
            T_P104_GT3.Criteria = cp;
            T_P104_GT3.Load();

            look_T1.Properties.DataSource = t.P104_GT1s;
            look_T2.Properties.DataSource = t.P104_GT2s;
            look_T3.Properties.DataSource = t.P104_GT3s;

            Gr_P1.SelectedIndex = t.P1;
            Gr_P2.SelectedIndex = t.P2;
            Gr_P3.Value = t.P3;
            Gr_P3_ASDU.Value = t.P3_1;
            Gr_P4.Value = t.P4;
            // The checkboxes read characters 7, 6 and 5 of the bit string, the same positions
            // pan_Group104Detal_Leave writes them to. For example, with boxes 1 and 3 checked, the
            // leave handler builds "00000101", and this code reads it back as P5_1 on, P5_2 off
            // and P5_3 on.
            string s_s = Byte2Bin((byte)t.P5);
            Ch_P5_1.Checked = s_s.Substring(7, 1) == "1";
            Ch_P5_2.Checked = s_s.Substring(6, 1) == "1";
            Ch_P5_3.Checked = s_s.Substring(5, 1) == "1";

            Gr_P7.Value = t.P7;
            Gr_P8.Value = t.P8;
            Gr_P9.Value = t.P9;
        }

        private void pan_Group104Detal_Leave(object sender, EventArgs e)
        {
            // Saves into whichever group is focused when the panel is left. It returns without
            // saving if there are no groups.
            SOLLEVO._2RCS_DB.P104Groups t = (SOLLEVO._2RCS_DB.P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            if (t == null) return;

            t.P1 = (short)Gr_P1.SelectedIndex;
            t.P2 = (short)Gr_P2.SelectedIndex;
            t.P3 = (int)Gr_P3.Value;
            t.P3_1 = (short)Gr_P3_ASDU.Value;
            t.P4 = (short)Gr_P4.Value;
            // The first five characters are always "0", so only the three checkbox bits can be set
            // in P5. Box 3 is written first and box 1 last, mirroring the positions read in
            // Groups104_View_FocusedRowChanged.
            string s = "00000";
            if (Ch_P5_3.Checked) s += '1';
                            else s += '0';
            if (Ch_P5_2.Checked) s += '1';
                            else s += '0';
            if (Ch_P5_1.Checked) s += '1';
                            else s += '0';
            t.P5 = Bin2Byte(s);

            t.P7 = (int)Gr_P7.Value;
            t.P8 = (int)Gr_P8.Value;
            t.P9 = (int)Gr_P9.Value;


            dbc.Commit();
        }
        #endregion
    }
}
