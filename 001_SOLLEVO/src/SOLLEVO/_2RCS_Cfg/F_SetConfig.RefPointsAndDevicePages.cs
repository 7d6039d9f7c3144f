using System;
using System.Linq;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig
    {
        /// <summary>
        /// Ids and buffers are reset before dispatching, so a branch that does not set id_f or id_l
        /// leaves them at 0 rather than at the previous node's value.
        /// </summary>
        void NodeSelector(System.Windows.Forms.TreeView tv)
        {
            string SN = tv.SelectedNode.Name;
            id_f = 0;
            id_l = 0;
            BS = string.Empty;
            BBS = new byte[0];
            DefNodeType = GetNodeType(tv.SelectedNode);
            switch (DefNodeType)
            {
                case "C":
                    pum_Del_M.Visible = false;
                    pum_Add.Visible = true;
                    pum_Add_M.Visible = true;
                    pum_Del.Visible = false;
                    pum_CurVal.Visible = false;
                    pum_LDel.Visible = false;
                    pum_Add.Text = "Добавить устройство";
                    pum_Del.Text = "Удалить...";
                    pum_CloneDevice.Visible = false;

                    Dev_TC.SelectedTabPage = xPage_Chanel;
                    int indexChannelReg = GetChanelNom(TreeMap.SelectedNode) - 1;
                    DevExpress.Xpo.XPCollection<InitializationCommDevices> xpc = DefRegRecord.InitializationCommDevicesCollection;
                    // The first record matching any of the four BaseCh/Head combinations is used;
                    // each combination has its own Idx. With none found, or with an empty BString,
                    // the box is left unchecked.
                    InitializationCommDevices icd = xpc.FirstOrDefault(wn => ((wn.BaseCh == false & wn.Head == false & wn.Idx == 21) || (wn.BaseCh == false & wn.Head == true & wn.Idx == 7) || (wn.BaseCh == true & wn.Head == false & wn.Idx == 23) || (wn.BaseCh == true & wn.Head == true & wn.Idx == 5)) == true);
                    if (icd == null || string.IsNullOrEmpty(icd.BString) == true)
                        UseInitCheckBox.Checked = false;
                    else
                    {
                        // Only the first byte (two hex characters) of BString is read. The box is
                        // checked when the first character of its Byte2Bin text is "0", so a clear
                        // bit means checked.
                        byte[] _b = mainForm.HexStringToBytes(icd.BString.Substring(0, 2));
                        string _s = Byte2Bin(_b[0]);
                        UseInitCheckBox.Checked = _s.Substring(0, 1) == "0";
                    }

                    break;
                case "F":
                    pum_Del_M.Visible = false;
                    pum_Add_M.Visible = false;
                    pum_Add.Visible = true;
                    pum_Del.Visible = true;
                    pum_CurVal.Visible = false;
                    pum_LDel.Visible = true;
                    pum_Add.Text = "Добавить драйвер";
                    pum_Del.Text = "Удалить устройство";
                    pum_CloneDevice.Visible = true;

                    Dev_TC.Visible = true;
                    Dev_TC.SelectedTabPage = xPage_PHiz;
                    // The id is everything after the first underscore. Example: "F_12" gives 12. A
                    // name with no underscore is parsed whole, and a non-numeric part throws
                    // FormatException.
                    id_f = Int32.Parse(SN.Substring(SN.IndexOf("_") + 1, SN.Length - 1 - SN.IndexOf("_")));
                    DevExpress.Xpo.XPCollection xpc_F_Parameters = dbc.Get_Collection(typeof(F_devices), "Id", id_f.ToString());
                    // When the id does not match exactly one device, the method returns after the
                    // menu and page were switched, but the fields still hold the previous device's
                    // values.
                    if (xpc_F_Parameters.Count != 1) return;
                    F_devices F_Devices = (F_devices)xpc_F_Parameters[0];
                    if (F_Devices.IsDel.ToString() != "" && F_Devices.IsDel == true)
                        System.Windows.Forms.MessageBox.Show("Это устройство было помечено как удаленной другой программой. Вам нужно или удалить его штатными средствами или снять метку удаления. Без этого мап не сформируется.", "Внимание!");
                    E_TimeOut.Value = (decimal)F_Devices.TimeOut;
                    E_NumTry.Value = (decimal)F_Devices.NTry;
                    // StopBit is stored zero-based and shown one-based; xPage_PHiz_Leave subtracts
                    // the 1 again. Example: stored 0 is shown as 1.
                    E_link_stopbit.Value = (decimal)F_Devices.StopBit + 1;
                    E_link_parity.SelectedIndex = E_link_parity.FindString(F_Devices.Format);
                    E_link_speed.SelectedIndex = E_link_speed.FindString(F_Devices.Speed.ToString());
                    if (F_Devices.Rout_Id != null)
                        Old_Rout = F_Devices.Rout_Id.Id;
                    else
                        Old_Rout = -1;
                    if (F_Devices.Id_Point != null)
                        tl_RP.EditValue = F_Devices.Id_Point.Id;
                    else
                        tl_RP.EditValue = 0;
                    DrawFPanel(id_f);
                    break;
                case "L":
                    pum_Del_M.Visible = false;
                    pum_Add_M.Visible = false;
                    pum_Add.Visible = false;
                    pum_Del.Visible = true;
                    pum_CurVal.Visible = true;
                    pum_LDel.Visible = false;
                    pum_Add.Text = "Добавить...";
                    pum_Del.Text = "Удалить драйвер";
                    pum_CloneDevice.Visible = false;

                    Dev_TC.Visible = true;
                    Dev_TC.SelectedTabPage = xPage_Log;
                    // A logical node sits under its physical node, so id_f comes from the parent's
                    // name and id_l from the node itself.
                    string sn = tv.SelectedNode.Parent.Name;
                    id_f = Int32.Parse(sn.Substring(sn.IndexOf("_") + 1, sn.Length - 1 - sn.IndexOf("_")));
                    id_l = Int32.Parse(SN.Substring(SN.IndexOf("_") + 1, SN.Length - 1 - SN.IndexOf("_")));

                    DevExpress.Data.Filtering.CriteriaOperator filter = DevExpress.Data.Filtering.CriteriaOperator.Parse("Id_L=" + id_l.ToString());
                    T_L_Parameters.Criteria = filter;
                    T_L_Parameters.Reload();
                    DrawLPanel(id_l);
                    // "0" marks the parameter grid as unedited; gridView2_CellValueChanged sets it
                    // to "1", and xPage_Log_Leave reads it to invalidate the linked databases.
                    Par_View2.Tag = "0";
                    break;
                case "M":
                    pum_Del_M.Visible = true;
                    pum_Add_M.Visible = false;
                    pum_Add.Visible = true;
                    pum_Del.Visible = false;
                    pum_CurVal.Visible = false;
                    pum_LDel.Visible = false;
                    pum_Add.Text = "Добавить устройство";
                    pum_Del.Text = "Удалить...";
                    pum_CloneDevice.Visible = false;

                    // The first two characters of the node name are a prefix, and the rest is the
                    // record id.
                    int maprecid = Int32.Parse(TreeMap.SelectedNode.Name.Substring(2));
                    Routes rt = (Routes)(T_Routes.Lookup(maprecid));
                    if (rt == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Маршрут не найден");
                        break;
                    }
                    _indexSelectedRoute = rt.Idx;
                    Dev_TC.Visible = true;
                    // The channel is passed zero-based.
                    _routeInside.SelectRoute(dbc, RegId, _indexSelectedRoute, ref _sett, (byte)(chanel - 1));
                    Dev_TC.SelectedTabPage = xtraTabPage_RoutesNew;
                    break;
                case "D":
                    pum_Del_M.Visible = false;
                    pum_Add_M.Visible = false;
                    pum_Add.Visible = false;
                    pum_Del.Visible = false;
                    pum_CurVal.Visible = false;
                    pum_LDel.Visible = false;
                    pum_Add.Text = "Добавить...";
                    pum_Del.Text = "Удалить драйвер";
                    pum_CloneDevice.Visible = false;
                    if (T_DBView1Record.Count > 0)
                        dbc._MainSession.Delete(T_DBView1Record);
                    td_cr_rec.Text = string.Empty;

                    Dev_TC.Visible = true;
                    int nn = Int32.Parse(tv.SelectedNode.Name.Substring(2));
                    DB _db = (DB)(T_DB.Lookup(nn));
                    GB_DBSetting.Text = "Свойства Базы " + _db.Idx.ToString();
                    GB_DBData.Text = "Данные в Базе " + _db.Idx.ToString();
                    byte t1 = (byte)_db.Type_db;
                    td_status.Visible = t1 < 3; //База для журналирования статус не показывает
                    byte t2 = (byte)_db.Type_mem;
                    // In an unchecked context these casts drop high bits; a RecCount above 65535
                    // would wrap.
                    uint t3 = (uint)_db.Adress;
                    ushort t4 = (ushort)_db.RecCount;
                    byte t5 = (byte)_db.LenHead;
                    switch (t1)
                    {
                        case 1: t_DBType.Text = "Периодическая"; break;
                        case 2: t_DBType.Text = "Периодическая по изменениям"; break;
                        case 3: t_DBType.Text = "Журнал"; break;
                        case 4: t_DBType.Text = "Архивная"; break;
                    }
                    switch (t2)
                    {
                        case 1: t_MemType.Text = "CPU RAM"; break;
                        case 2: t_MemType.Text = "RAM"; break;
                        case 3: t_MemType.Text = "Flash"; break;
                        case 4: t_MemType.Text = "EEPROM"; break;
                    }
                    t_RecCount.Text = t4.ToString();
                    // "X2" gives at least two hex digits. Example: 5 gives "05h", 0x1A0 gives
                    // "1A0h".
                    t_AdrBeg.Text = t3.ToString("X2") + "h";
                    t_HeadLen.Text = t5.ToString();
                    // The handler is detached so that setting Maximum and Value does not run
                    // n_Record_ValueChanged. Maximum is set before Value, so 0 is always within
                    // range.
                    n_Record.ValueChanged -= new EventHandler(n_Record_ValueChanged);
                    n_Record.Maximum = t4;
                    n_Record.Enabled = false;
                    n_Record.Value = 0;
                    n_Record.ValueChanged += new EventHandler(n_Record_ValueChanged);
                    Dev_TC.SelectedTabPage = xPage_DBView;
                    break;

                default:
                    pum_CloneDevice.Visible = false;
                    Dev_TC.SelectedTabPage = xPage_Null;
                    break;
            }
        }

        private void tree_RP_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            NodeSelector(tree_RP);
        }

        private void tree_RP_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right click moves the selection to the node under the cursor, which also runs
                // NodeSelector through AfterSelect, so the context menu is set up for that node.
                tree_RP.SelectedNode = tree_RP.GetNodeAt(e.Location);
            }
        }

        private void xPage_RP_VisibleChanged(object sender, System.EventArgs e)
        {
            CreateTreeRP();
        }

        private void b_Read_SN_Click(object sender, System.EventArgs e)
        {
            ushort res = mainForm.GetSN();
            if (res != 0)
            {
                SerialNum.Value = res;
                NetAdr.Value = data.netAddress;
            }
            else
                System.Windows.Forms.MessageBox.Show("Не удалось прочитать серийный номер из регистратора. Проверьте подключение к прибору.", "Статус регистратора");
        }

        /// <summary>
        /// The suffix "_уд." is 4 characters long, so removing the last 4 restores the name; this
        /// relies on the suffix having been added by this method.
        /// </summary>
        private void pum_LDel_Click(object sender, System.EventArgs e)
        {
            string sn = TreeMap.SelectedNode.Name;
            id_f = Int32.Parse(sn.Substring(sn.IndexOf("_") + 1, sn.Length - 1 - sn.IndexOf("_")));
            F_devices fd = (F_devices)(T_F_Devices.Lookup(id_f));
            if (fd.IsDel == false)
            {
                fd.IsDel = true;
                TreeMap.SelectedNode.ForeColor = System.Drawing.Color.LightGray;
                TreeMap.SelectedNode.Text = TreeMap.SelectedNode.Text + "_уд.";
            }
            else
            {
                fd.IsDel = false;
                TreeMap.SelectedNode.ForeColor = System.Drawing.Color.DodgerBlue;
                TreeMap.SelectedNode.Text = TreeMap.SelectedNode.Text.Substring(0, TreeMap.SelectedNode.Text.Length - 4);
            }
            dbc.Commit();
        }

        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            Par_View2.Tag = "1";
        }

        private void xPage_PHiz_Leave(object sender, System.EventArgs e)
        {
            // Only the administrator role writes changes; other roles leave the page without
            // saving.
            if (dbc._DefRole != "Администратор" ) return;

            string sn;
            if (xControl_Trees.SelectedTabPage == xPage_DevTree) sn = TreeMap.SelectedNode.Name; else sn = tree_RP.SelectedNode.Name;
            id_f = Int32.Parse(sn.Substring(sn.IndexOf("_") + 1, sn.Length - 1 - sn.IndexOf("_")));
            id_l = 0;
            F_devices fd = (F_devices)(T_F_Devices.Lookup(id_f));
            // The channel is only updated from the device tree, because GetChanelNom works on a
            // TreeMap node.
            if (xControl_Trees.SelectedTabPage == xPage_DevTree) fd.NChanel = GetChanelNom(TreeMap.SelectedNode); //получить номер физического канала
            fd.TimeOut = (int)((ushort)(E_TimeOut.Value));
            fd.NTry = (int)((ushort)(E_NumTry.Value));
            // Converting a decimal to byte or ushort throws OverflowException when out of range,
            // so the stop-bit editor must not go below 1, and TimeOut and NTry must stay within
            // 0..65535.
            fd.StopBit = (short)((byte)(E_link_stopbit.Value - 1));
            fd.Format = E_link_parity.Text;
            // Speed must parse as a ushort, which means 0..65535; other text throws.
            fd.Speed = (int)ushort.Parse(E_link_speed.Text);
            if (fd.Rout_Id != null)
                Old_Rout = fd.Rout_Id.Id;
            else
                Old_Rout = -1;
            // EditValue is unboxed as int, so the lookup editor must hold a boxed int.
            // NodeSelector sets it to 0 when no point is linked.
            if (tl_RP.EditValue != null) fd.Id_Point = (RefPoint)(T_RefPoint.Lookup((int)tl_RP.EditValue));
            else fd.Id_Point = null;
            dbc.Commit();

            //F_Parameters
            string s = string.Empty;
            DevExpress.Xpo.XPCollection xpc = dbc.Get_Collection(typeof(F_Parameters), "Id_F", id_f.ToString());
            foreach (F_Parameters FP in xpc)
            {
                s = GetDopParamValue(true, FP.ID_Par.TypePar.id_type.ToString(), FP.Id.ToString(), FP.ID_Par.Id.ToString());
                FP.Val = s;
                dbc.Commit();
            }

            DisableActualCommpil();
            string dp = GetDopName(fd.Id);
            if (xControl_Trees.SelectedTabPage == xPage_DevTree && dp != "")
                TreeMap.SelectedNode.Text = fd.Idx.ToString() + "." + fd.FName + " (" + dp + ")";
        }

        private void xPage_Log_Leave(object sender, System.EventArgs e)
        {
            if (dbc._DefRole != "Администратор") return;

            string sn;
            if (xControl_Trees.SelectedTabPage == xPage_DevTree) sn = TreeMap.SelectedNode.Name; else sn = tree_RP.SelectedNode.Name;

            id_l = Int32.Parse(sn.Substring(sn.IndexOf("_") + 1, sn.Length - 1 - sn.IndexOf("_")));
            L_Devices ld = (L_Devices)(T_L_Devices.Lookup(id_l));
            int PacketLen = 0;
            // The open cell editor is closed first so that its pending IsSelect value is seen by
            // the sum below.
            Par_View2.CloseEditor();
            foreach (L_Parameters PM in T_L_Parameters)
            {
                // Each selected parameter takes its length plus one byte. Example: lengths 2 and 4
                // give 8.
                if (PM.IsSelect) PacketLen += (PM.ID_Par.Len + 1);
            }
            if (ld.Len != PacketLen)
            {
                ld.Len = PacketLen;
                dbc.Commit();
            }

            //L_DopParameters
            string s = string.Empty;
            DevExpress.Xpo.XPCollection xpc = dbc.Get_Collection(typeof(L_DopParameters), "Id_L", id_l.ToString());
            foreach (L_DopParameters LP in xpc)
            {
                s = GetDopParamValue(false, LP.ID_Par.TypePar.id_type.ToString(), LP.Id.ToString(), LP.ID_Par.Id.ToString());
                LP.Val = s;
                dbc.Commit();
            }
            // When the parameter grid was edited, every database linked to this logical device is
            // marked NotValid.
            if (Par_View2.Tag.ToString() == "1")
            {
                bool need_save = false;
                foreach (DB_In_LogDev dbld in T_DB_In_LogDev)
                {
                    if (dbld.Id_LD.Id == id_l)
                    {
                        dbld.Id_DB.NotValid = true;
                        need_save = true;
                    }
                }
                if (need_save) dbc.Commit();
            }
            DisableActualCommpil();
        }

        /// <summary>
        /// Returns the control's value as text for type codes 0 to 7; any other code gives an empty
        /// string. Codes 1 to 3 read the same way.
        /// </summary>
        private string GetDopParamValue(bool isF, string sType, string sId, string sSubId)
        {
            string s = string.Empty;
            string[] ss;
            int bb;
            int eb;
            string svc;
            string sid;
            DevExpress.Xpo.XPCollection xpc;
            switch (sType)
            {
                case "0":
                    // A negative value throws OverflowException on the cast to ulong.
                    s = ((ulong)(((System.Windows.Forms.NumericUpDown)(dic_contrl["N" + sId])).Value)).ToString();
                    break;
                case "1":
                    s = ((long)(((System.Windows.Forms.NumericUpDown)(dic_contrl["N" + sId])).Value)).ToString();
                    break;
                case "2":
                    s = ((long)(((System.Windows.Forms.NumericUpDown)(dic_contrl["N" + sId])).Value)).ToString();
                    break;
                case "3":
                    s = ((long)(((System.Windows.Forms.NumericUpDown)(dic_contrl["N" + sId])).Value)).ToString();
                    break;
                case "4":
                    // float and double are formatted with the current culture.
                    s = ((float)(((System.Windows.Forms.NumericUpDown)(dic_contrl["N" + sId])).Value)).ToString();
                    break;
                case "5":
                    s = ((double)(((System.Windows.Forms.NumericUpDown)(dic_contrl["N" + sId])).Value)).ToString();
                    break;
                case "6":
                    s = ((System.Windows.Forms.TextBox)(dic_contrl["TB" + sId])).Text;
                    break;
                case "7":
                    // There are eight positions, one per bit, all "0" by default; bits not covered
                    // by a sub-parameter stay 0.
                    ss = new string[] { "0", "0", "0", "0", "0", "0", "0", "0" };
                    if (isF) xpc = dbc.Get_Collection(typeof(SubParams), "Id_P", sSubId);
                    else xpc = dbc.Get_Collection(typeof(DopSubParams), "Id_P", sSubId);
                    foreach (object d in xpc)
                    {
                        if (isF)
                        {
                            bb = (d as SubParams).Bit_B;
                            eb = (d as SubParams).Bit_E;
                            svc = (d as SubParams).ValCount.ToString();
                            sid = (d as SubParams).Id.ToString();
                        }
                        else
                        {
                            bb = (d as DopSubParams).Bit_B;
                            eb = (d as DopSubParams).Bit_E;
                            svc = (d as DopSubParams).ValCount.ToString();
                            sid = (d as DopSubParams).Id.ToString();
                        }
                        switch (svc)
                        {
                            case "1":
                                if (((System.Windows.Forms.CheckBox)(dic_contrl["CB" + sid])).Checked == true) ss[bb] = "1";
                                else ss[bb] = "0";
                                break;
                            case "2":
                                // If neither radio button is checked, the bit keeps its earlier
                                // value.
                                if (((System.Windows.Forms.RadioButton)(dic_contrl["But" + sid + "0"])).Checked == true) ss[bb] = "0";
                                else if (((System.Windows.Forms.RadioButton)(dic_contrl["But" + sid + "1"])).Checked == true) ss[bb] = "1";
                                break;
                            default:
                                // cid is the width of the bit field bb..eb; the last cid
                                // characters of Byte2Bin's text for the combo index are used, and
                                // the loop writes them from the right, so the last character lands
                                // in bit bb and the first in bit eb. Example: bb = 2, eb = 3, ts =
                                // "10" sets ss[2] = "0" and ss[3] = "1".
                                int cid = eb - bb + 1;
                                // An unselected combo (-1) becomes 255 when cast to byte in an
                                // unchecked context.
                                string ts = Byte2Bin((byte)(((System.Windows.Forms.ComboBox)(dic_contrl["SCB" + sid])).SelectedIndex)).Substring(8 - cid, cid);
                                int jjj = ts.Length;
                                for (int j = bb; j <= eb; j++) ss[j] = ts.Substring(jjj -= 1, 1);
                                break;
                        }
                    }
                    // ss is indexed by bit number, so after the reverse ss[7] comes first and
                    // ss[0] last, which makes ss[0] the least significant bit for Convert.ToByte
                    // base 2. Example: only ss[0] and ss[3] set gives "00001001", stored as "9".
                    System.Array.Reverse(ss);
                    for (int i = 0; i < 8; i = i + 1) s += ss[i];
                    s = Convert.ToByte(s, 2).ToString();
                    break;
            }
            return s;
        }

        private void xPage_DB_new_Enter(object sender, System.EventArgs e)
        {
            cb_TOSelect.Properties.Items.Clear();
            foreach (TimeTable tt in T_TimeTable)
            {
                // Items hold TimeTable Idx values, which G_DBList_Click looks up by IndexOf; this
                // page must fill them before that lookup can match.
                cb_TOSelect.Properties.Items.Add(tt.Idx);
            }
        }

        private void DBList_view_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            DB bd = (DB)(T_DB.Lookup(G_DBList_View.GetRowCellValue(e.RowHandle, G_DBList_View.Columns["Id"])));
            cb_Type_BD.SelectedIndex = bd.Type_db - 1;
            cb_Type_Mem.SelectedIndex = bd.Type_mem - 1;
            cb_LenHead.SelectedIndex = bd.LenHead - 1;
            cb_Chanel.SelectedIndex = bd.NChanal - 1;
            sp_RecCount.Value = bd.RecCount;
            ch_BDAct.Checked = bd.IsActive;
            rg_Opros.SelectedIndex = (int)(bd.Type_opr);
            ch_Priority.Checked = bd.Priority;
            cb_Block.SelectedIndex = (int)(bd.Blocking);
        }

        private void G_DBList_Click(object sender, System.EventArgs e)
        {
            gb_DBDetal.Visible = true;

            object objc = G_DBList_View.GetRowCellValue(G_DBList_View.FocusedRowHandle, G_DBList_View.Columns["Id"]);
            DB db = (DB)(T_DB.Lookup(objc));

            // Journals need at least 512 records. A lower stored count is raised only in the
            // editor here, not saved.
            bool IsJournalType = (db.Type_db == 3);
            if (IsJournalType)
            {
                sp_RecCount.Properties.MinValue = 512;
                if (db.RecCount < 512)
                {
                    System.Windows.Forms.MessageBox.Show("Обнаружено значение количества зарисей журнала меньше 512. Установлено новое, минимально допустимое, значение.", "Внимание!");
                    sp_RecCount.Value = 512;
                    sp_RecCount.Focus();
                }
                else
                    sp_RecCount.Value = (decimal)db.RecCount;
            }
            else
            {
                sp_RecCount.Properties.MinValue = 1;
                sp_RecCount.Value = (decimal)db.RecCount;
            }
            last_dbtype = db.Type_db;
            // The handler is detached so that this programmatic selection does not run the
            // type-change logic; last_dbtype is set first.
            cb_Type_BD.SelectedIndexChanged -= new System.EventHandler(cb_Type_BD_SelectedIndexChanged);
            cb_Type_BD.SelectedIndex = (int)(db.Type_db) - 1;
            cb_Type_BD.SelectedIndexChanged += new System.EventHandler(cb_Type_BD_SelectedIndexChanged);
            cb_Type_Mem.SelectedIndex = (int)(db.Type_mem) - 1;
            cb_LenHead.SelectedIndex = (int)(db.LenHead) - 1;
            cb_Chanel.SelectedIndex = (int)(db.NChanal) - 1;
            ch_BDAct.Checked = (bool)db.IsActive;
            ch_Priority.Checked = (bool)db.Priority;
            cb_Block.SelectedIndex = (int)(db.Blocking);
            n_CountOpr.Value = (int)(db.Count_opr);
            c_PerOpr.SelectedIndex = (int)(db.Period_opr);
            if (db.Id_Table_opr != null)
                cb_TOSelect.SelectedIndex = cb_TOSelect.Properties.Items.IndexOf(db.Id_Table_opr.Idx);
            else
                cb_TOSelect.SelectedIndex = -1;
            rg_Opros.SelectedIndex = (int)(db.Type_opr);

            l_chan.Visible = gb_list.Visible = gb_op.Visible = gb_opr.Visible = ch_BDAct.Visible = cb_Chanel.Visible = !IsJournalType;
            // Called directly because setting SelectedIndex to the same value raises no event. It
            // must run before DBVolumeOut, which sums the checked items it fills.
            cb_Chanel_SelectedIndexChanged(null, null);
            DBVolumeOut(db);
        }

        private void DBVolumeOut(DB db)
        {
            int _packetLen = 0;
            if(db.Type_db!=3) //для журналов длина устройства в пакете расчитано и выбрано быть не может
            {
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem cl in chl_DB.Items)
                {
                    if (cl.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        L_Devices ld = (L_Devices)(T_L_Devices.Lookup((int)cl.Value));
                        _packetLen += ld.Len;
                    }
                }
            }
            int _recLen=0;
            switch(db.Type_db)
            {
                case 3: //Журнал Регистратора
                    _recLen = 16;
                    break;
                case 4: //Архивная. Расчитывается только по длинне заголовка и длине пакета от устройств. Установить внешне длину записи нельзя (только заголовка)
                    // Example: LenHead 4 and a 10-byte device packet give 15 bytes for an archive
                    // and 16 for the default types. A journal record is always 16 bytes, and its
                    // packet length is never summed.
                    _recLen = db.LenHead + 1 + _packetLen;
                    break;
                default: //Опрос или по изменениям.  Длина записи изменяется от пложения и длины пакета. Поэтому обновим тут, если ушли с закладки
                    _recLen = db.LenHead + 1 + _packetLen + 1;
                    break;
            }
            // LenRec is written back and NotValid cleared only when the computed length differs,
            // so an unchanged record length does no commit.
            if (db.LenRec != _recLen)
            {
                db.LenRec = _recLen;
                db.NotValid = false;
                dbc.Commit();
                G_DBList_View.RefreshData();
                DisableActualCommpil();
            }
            
            // The size uses the record count from the editor, which may differ from db.RecCount,
            // for example after the journal minimum of 512 was applied.
            int rc = (int)(_recLen * sp_RecCount.Value);
            l_DBVolume.Text = "Длина записи: " + _recLen.ToString() + " байт. Размер базы: " + rc.ToString() + " байт.";
            int per = 0;
            if(rg_Opros.SelectedIndex == 0)
            {
                switch (c_PerOpr.SelectedIndex)
                {
                    // per is the period length in seconds divided by n_CountOpr, so it is the
                    // number of seconds between polls. Example: hour (3600) with 60 polls gives 60
                    // s. If the count is larger than the period, the count is lowered to per,
                    // giving exactly 1 s. n_CountOpr must be at least 1.
                    case 0: per = 365 * 24 * 60 * 60; break;//секунд в году
                    case 1: per = 30 * 24 * 60 * 60; break;
                    case 2: per = 24 * 60 * 60; break;
                    case 3: per = 60 * 60; break;
                    case 4: per = 60; break;
                }
                if (per < ((int)n_CountOpr.Value))
                {
                    System.Windows.Forms.MessageBox.Show("Установлен период обновления базы менее 1 секунды, что недопустимо. Установлено новое, минимально допустимое, значение.", "Внимание!");
                    n_CountOpr.Value = per;
                }
                per = per / ((int)((int)n_CountOpr.Value));
            }
            else
            {
                // Polling that is not periodic is rated as one write every 10 seconds.
                per = 10;//если по согласованию, то 10 секунд
            }
            if(per<1)
            {
                System.Windows.Forms.MessageBox.Show("Возникла ошибка при определении периода обновления базы. Проверьте установленные параметры. Период не должен быть менее 1 секунды.", "Внимание!");
                per = 1;
            }
            //Расчет срока службы базы для типа памяти flash, кроме журнала
            if (cb_Type_Mem.SelectedIndex == 2 && db.Type_db != 3) //flash
            {
                // This is integer division done before the double conversion, so the fraction is
                // lost; when rc * per exceeds the constant, ng is 0, ls becomes infinity and the
                // label shows "не ограничен". rc * per must not be 0. Example: rc = 1000, per = 60
                // gives ng = 368 and ls = 100000 / 134320, rounded to 0.7, shown in red.
                double ng = (22118400 / (rc * per));
                double ls = Math.Round(((100.0 * 1000) / ((ng * 365) * 1)), 1);
                // Bands are: up to 12 years red, above 12 and up to 20 yellow, above 20 green.
                // From 100 years up the text says unlimited.
                if (ls <= 12)
                {
                    l_LifeTime.BackColor = System.Drawing.Color.Red;
                    l_LifeTime.ForeColor = System.Drawing.Color.White;
                }
                else if (ls > 12 && ls <= 20)
                {
                    l_LifeTime.BackColor = System.Drawing.Color.Yellow;
                    l_LifeTime.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    l_LifeTime.BackColor = System.Drawing.Color.Green;
                    l_LifeTime.ForeColor = System.Drawing.Color.White;
                }
                l_LifeTime.Text = "Расчетный срок службы базы (лет): " + (ls < 100 ? ls.ToString() : "не ограничен");
                l_LifeTime.Visible = true;
            }
            else
                l_LifeTime.Visible = false;
        }

        private void cb_Chanel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            object objc = G_DBList_View.GetRowCellValue(G_DBList_View.FocusedRowHandle, G_DBList_View.Columns["Id"]);
            DB bd = (DB)(T_DB.Lookup(objc));

            chl_DB.Items.Clear();
            int[] ids = new int[0];
            foreach (DB_In_LogDev DBLD in T_DB_In_LogDev)
            {
                // The databases are compared as objects, so both sides must come from the same
                // session.
                if (DBLD.Id_DB == bd)
                {
                    System.Array.Resize(ref ids, ids.Length + 1);
                    ids[ids.Length - 1] = DBLD.Id_LD.Id;
                }
            }
            foreach (F_devices FD in T_F_Devices)
            {
                // The combo index is zero-based, while NChanel is one-based.
                if (FD.NChanel == cb_Chanel.SelectedIndex + 1)
                {
                    foreach (L_Devices LD in T_L_Devices)
                    {
                        if (LD.Id_F == FD)
                        {
                            string s = FD.Idx.ToString() + "." + FD.FName + "(" + LD.Idx.ToString() + "." + LD.L_Id.Name + ")";
                            System.Windows.Forms.CheckState cs;
                            if (System.Array.IndexOf(ids, LD.Id) > -1) cs = System.Windows.Forms.CheckState.Checked; else cs = System.Windows.Forms.CheckState.Unchecked;
                            DevExpress.XtraEditors.Controls.CheckedListBoxItem cbi = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(LD.Id, s, cs);
                            chl_DB.Items.Add(cbi);
                        }
                    }
                }
            }
            chl_DB.Tag="0";
        }
    }

}
