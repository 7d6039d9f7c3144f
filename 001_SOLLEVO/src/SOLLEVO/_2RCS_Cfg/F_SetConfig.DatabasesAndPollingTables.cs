/*
 * Edits the polling databases (DB records), their links to logical devices and the polling time
 * tables with their rows, and compiles physical and logical devices into byte strings. Grid focus
 * selects the record to edit: each handler reads the focused row's Id and looks the object up in
 * the matching XPCollection (T_DB, T_TimeTable, T_TT_Rows). Changes are saved with dbc.Commit, and
 * structural edits call DisableActualCommpil. New records get Ids from dbc.Get_MaxId plus one and
 * display indexes from the highest loaded Idx plus one. The two compile methods turn stored
 * parameter strings into bytes through String2Bytes and store the result through GetBString.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg {
    partial class F_SetConfig {
        /// <summary>
        /// Writes the detail controls back to the DB focused in G_DBList_View. Type_db, Type_mem,
        /// LenHead and NChanal are stored 1-based (combo index + 1), while Type_opr, Blocking and
        /// Period_opr keep the 0-based index.
        /// </summary>
        private void gb_DBDetal_Leave(object sender, EventArgs e) {
            object value = G_DBList_View.GetRowCellValue(G_DBList_View.FocusedRowHandle, G_DBList_View.Columns["Id"]);
            DB crrDB = (DB)T_DB.Lookup(value);

            crrDB.Type_db = (byte)(cb_Type_BD.SelectedIndex + 1);
            crrDB.Type_mem = (byte)(cb_Type_Mem.SelectedIndex + 1);
            crrDB.LenHead = (byte)(cb_LenHead.SelectedIndex + 1);
            crrDB.NChanal = (byte)(cb_Chanel.SelectedIndex + 1);
            crrDB.RecCount = (int)sp_RecCount.Value;
            crrDB.IsActive = ch_BDAct.Checked;
            crrDB.Type_opr = (byte)rg_Opros.SelectedIndex;
            crrDB.Priority = ch_Priority.Checked;
            crrDB.Blocking = (byte)cb_Block.SelectedIndex;
            crrDB.Count_opr = (int)n_CountOpr.Value;
            crrDB.Period_opr = (byte)c_PerOpr.SelectedIndex;
            // Polling by table (radio index 1) links the time table whose Idx equals the number
            // shown in cb_TOSelect. With no selection the previous link stays. Any other polling
            // mode clears the link.
            if (rg_Opros.SelectedIndex == 1) {
                if (cb_TOSelect.SelectedIndex != -1) {
                    foreach (TimeTable tbl in T_TimeTable) {
                        if (tbl.Idx == int.Parse(cb_TOSelect.Text)) {
                            crrDB.Id_Table_opr = tbl;
                            break;
                        }
                    }
                }
            }
            else
                crrDB.Id_Table_opr = null;
            // Type 3 is always named "Журнал". Other types get Idx plus a suffix chosen by type,
            // so type 1 with Idx 5 gives "5(пер.)", type 2 gives "5(изм.)", and any other type
            // gives "5(арх.)".
            if (crrDB.Type_db == 3)
                crrDB.BName = "Журнал";
            else {
                string nName = string.Empty;
                switch (crrDB.Type_db) {
                    case 1:
                        nName = "(пер.)";
                        break;
                    case 2:
                        nName = "(изм.)";
                        break;
                    default:
                        nName = "(арх.)";
                        break;
                }
                crrDB.BName = crrDB.Idx.ToString() + nName;
            }
            dbc.Commit();

            // The Tag is "1" only after chl_DB_ItemCheck ran, so links are synced only when the
            // check list was touched. Links are matched on logical device, this DB and the current
            // register record.
            if (chl_DB.Tag.ToString() == "1") {
                // Read once and incremented for each created link, so several new links in one
                // pass get consecutive Ids.
                int i = dbc.Get_MaxId(typeof(DB_In_LogDev), "Id", false);
                bool isAct = false;
                DB_In_LogDev crrLink = null;
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in chl_DB.Items) {
                    isAct = false;
                    foreach (DB_In_LogDev ldb in T_DB_In_LogDev) {
                        if ((ldb.Id_LD.Id == (int)item.Value) && (ldb.Id_DB == crrDB) && (ldb.Reg_Id == DefRegRecord)) {
                            isAct = true;
                            crrLink = ldb;
                            break;
                        }
                    }
                    // A checked item with no link gets a new DB_In_LogDev, committed at once. An
                    // unchecked item with a link has that link deleted, and the commit below saves
                    // the deletion.
                    if ((item.CheckState == CheckState.Checked) && (!isAct)) {
                        DB_In_LogDev ldeb = new DB_In_LogDev(dbc._MainSession);
                        ldeb.Id = ++i;
                        ldeb.Id_LD = (L_Devices)T_L_Devices.Lookup((int)item.Value);
                        ldeb.Id_DB = crrDB;
                        ldeb.Reg_Id = DefRegRecord;
                        T_DB_In_LogDev.Add(ldeb);
                        dbc.Commit();
                    }
                    if ((item.CheckState != CheckState.Checked) && (isAct)) {
                        crrLink.Delete();
                    }
                }
            }
            DisableActualCommpil();
            dbc.Commit();
        }

        private void b_BDAdd_Click(object sender, EventArgs e) {
            // Id is one above the highest stored Id. Idx is one above the highest Idx in T_DB:
            // with Idx values 0, 3 and 4 the loop ends at 5.
            int new_Id = dbc.Get_MaxId(typeof(DB), "Id", false) + 1;
            XPCollection posl = dbc.Get_Collection(typeof(DB), RegFilter);
            int new_idx = -1;
            foreach (DB bs in T_DB)
                if (new_idx <= bs.Idx) new_idx = bs.Idx + 1;

            DB tempDB = new DB(dbc._MainSession);
            tempDB.Id = new_Id;
            // An empty T_DB leaves new_idx at -1, so the first DB becomes the type 3 journal with
            // Idx 0 and 512 records.
            if (new_idx < 0) {
                new_idx = 0;
                tempDB.Type_db = 3;
                tempDB.BName = "Журнал";
                tempDB.RecCount = 512;
            }
            else {
                // Filter index -1, 0 or 2 gives type 1, index 1 gives type 2, and index 3 gives
                // type 4. Ordinary DBs start with 100 records.
                if (cb_BDFilter.SelectedIndex == -1 || cb_BDFilter.SelectedIndex == 2)
                    tempDB.Type_db = 1;
                else
                    tempDB.Type_db = (byte)(cb_BDFilter.SelectedIndex + 1);
                string nName = string.Empty;
                switch (tempDB.Type_db) {
                    case 1:
                        nName = "(пер.)";
                        break;
                    case 2:
                        nName = "(изм.)";
                        break;
                    default:
                        nName = "(арх.)";
                        break;
                }
                tempDB.BName = new_idx.ToString() + nName;
                tempDB.RecCount = 100;
            }

            tempDB.Idx = new_idx;
            tempDB.Reg_Id = DefRegRecord;
            tempDB.Type_mem = 2;
            tempDB.LenHead = 6;
            tempDB.NChanal = 1;
            tempDB.IsActive = true;
            tempDB.Type_opr = 0;
            tempDB.Period_opr = 0;
            tempDB.Count_opr = 1;
            tempDB.Priority = false;
            tempDB.Blocking = 0;
            T_DB.Add(tempDB);
            DisableActualCommpil();
            dbc.Commit();
        }

        /// <summary>
        /// Deletes the focused DB after confirmation.
        /// </summary>
        private void b_BDDel_Click(object sender, EventArgs e) {
            object value = G_DBList_View.GetRowCellValue(G_DBList_View.FocusedRowHandle, G_DBList_View.Columns["Id"]);
            DB crrDB = (DB)T_DB.Lookup(value);
            if (crrDB == null) return;
            if (MessageBox.Show("Удалить базу " + crrDB.BName + "?", "Удаление баз", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                T_DB.Remove(crrDB);
                crrDB.Delete();
                dbc.Commit();
                DisableActualCommpil();
                // Clears the session's cached objects so that ReloadAll reads fresh objects from
                // the database.
                dbc._MainSession.DropIdentityMap();
                ReloadAll();
            }
        }

        private void cb_BDFilter_SelectedIndexChanged(object sender, EventArgs e) {
            DevExpress.Data.Filtering.CriteriaOperator filt;
            // Index 0 shows every DB with a type above 0. Any other index n shows only DBs with
            // Type_db equal to n.
            if (cb_BDFilter.SelectedIndex == 0)
                filt = DevExpress.Data.Filtering.CriteriaOperator.Parse(String.Format("Type_db>0"));
            else
                filt = DevExpress.Data.Filtering.CriteriaOperator.Parse(String.Format("Type_db={0}", cb_BDFilter.SelectedIndex.ToString()));
            T_DB.Filter = filt;
            G_DBList.Refresh();
        }

        /// <summary>
        /// Recomputes the volume display for the focused DB. It is also called directly with null
        /// arguments after check-list changes.
        /// </summary>
        private void sp_RecCount_ValueChanged(object sender, EventArgs e) {
            object value = G_DBList_View.GetRowCellValue(G_DBList_View.FocusedRowHandle, G_DBList_View.Columns["Id"]);
            DB crrDB = (DB)T_DB.Lookup(value);
            DBVolumeOut(crrDB);
        }

        /// <summary>
        /// Marks the check list as changed so that gb_DBDetal_Leave syncs the device links.
        /// </summary>
        private void chl_DB_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e) {
            chl_DB.Tag = "1";
            // Type combo index 3 (stored as type 4) may be linked to one driver only. When more
            // than one item is checked, every checked item except the last one collected is
            // unchecked, because Array.Resize drops the last value.
            if (cb_Type_BD.SelectedIndex == 3 && chl_DB.CheckedItems.Count > 1) {
                MessageBox.Show("Нельзя включать в одну АРХИВНУЮ базу данные с нескольких драйверов");
                int[] values = new int[chl_DB.CheckedItems.Count];
                int i = 0;
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem CI in chl_DB.CheckedItems) values[i++] = (int)CI.Value;
                Array.Resize(ref values, values.Count()-1);
                for (int j = 0; j < chl_DB.Items.Count; j++) {
                    if (Array.IndexOf(values, ((int)chl_DB.Items[j].Value)) > -1) chl_DB.Items[j].CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }

            sp_RecCount_ValueChanged(null, null);
        }

        #region ОТ - Редактирование
        /// <summary>
        /// Saves the table type at once, then renames columns 4 and 5 of the rows grid to the pair
        /// of time units for that type: 0 month/day, 1 day/hour, 2 hour/minute, 3 minute/second.
        /// </summary>
        private void cb_TTType_SelectedIndexChanged(object sender, EventArgs e) {
            object value = View_TO.GetRowCellValue(View_TO.FocusedRowHandle, View_TO.Columns["Id"]);
            TimeTable crrTT = (TimeTable)T_TimeTable.Lookup(value);

            crrTT.TType = cb_TTType.SelectedIndex;
            dbc.Commit();

            switch (cb_TTType.SelectedIndex) {
                case 0:
                    View_TTRows.Columns[4].Caption = "Месяц";
                    View_TTRows.Columns[5].Caption = "День";
                    break;
                case 1:
                    View_TTRows.Columns[4].Caption = "День";
                    View_TTRows.Columns[5].Caption = "Час";
                    break;
                case 2:
                    View_TTRows.Columns[4].Caption = "Час";
                    View_TTRows.Columns[5].Caption = "Минута";
                    break;
                case 3:
                    View_TTRows.Columns[4].Caption = "Минута";
                    View_TTRows.Columns[5].Caption = "Секунда";
                    break;
            }
            DisableActualCommpil();
        }

        /// <summary>
        /// Loads the focused table's type into the combo and limits T_TT_Rows to that table's rows.
        /// With no table the criterion "Id_TT&lt;0" matches no row, because Ids are assigned from a
        /// maximum plus one.
        /// </summary>
        private void View_TO_Click(object sender, EventArgs e) {
            object value = View_TO.GetRowCellValue(View_TO.FocusedRowHandle, View_TO.Columns["Id"]);
            TimeTable crrTT = (TimeTable)T_TimeTable.Lookup(value);
            DevExpress.Data.Filtering.CriteriaOperator filt;
            if (crrTT != null) {
                cb_TTType.SelectedIndex = crrTT.TType;
                filt = DevExpress.Data.Filtering.CriteriaOperator.Parse(String.Format("Id_TT={0}", crrTT.Id.ToString()));
            }
            else
                filt = DevExpress.Data.Filtering.CriteriaOperator.Parse(String.Format("Id_TT<0"));
            T_TT_Rows.Criteria = filt;
        }

        /// <summary>
        /// The new table's Idx is the highest existing Idx plus one, so the first table gets 1.
        /// </summary>
        private void b_AddTablTime_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Создать новую таблицу?", "Создание таблицы опроса", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                TimeTable newTT = new TimeTable(dbc._MainSession);
                int Id = dbc.Get_MaxId(typeof(TimeTable), "Id", false) + 1;
                int idx = 0;
                if (T_TimeTable.Count > 0) {
                    foreach (TimeTable tt in T_TimeTable) {
                        if (tt.Idx > idx) idx = tt.Idx;
                    }
                }
                newTT.Id = Id;
                newTT.Idx = ++idx;
                newTT.TType = 0;
                newTT.Reg_Id = DefRegRecord;
                T_TimeTable.Add(newTT);
                DisableActualCommpil();
                dbc.Commit();
            }
        }

        private void b_DelTablTime_Click(object sender, EventArgs e) {
            object value = View_TO.GetRowCellValue(View_TO.FocusedRowHandle, View_TO.Columns["Id"]);
            TimeTable crrTT = (TimeTable)T_TimeTable.Lookup(value);

            if (crrTT == null) return;
            if (MessageBox.Show("Удалить таблицу с номером <" + crrTT.Idx.ToString() + ">?", "Удаление таблицы опроса", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK) {
                crrTT.Delete();
                DisableActualCommpil();
            }
        }

        /// <summary>
        /// Appends the requested number of rows to the focused time table. A count of zero or less
        /// adds nothing; text that is not a number only shows a message.
        /// </summary>
        private void b_AddTORow_Click(object sender, EventArgs e) {
            if (T_TimeTable.Count == 0) return;
            string strRow = mainForm.InputValue("Сколько строк вставить?", "1");
            int numInt;
            if (int.TryParse(strRow, out numInt)) {
                object value = View_TO.GetRowCellValue(View_TO.FocusedRowHandle, View_TO.Columns["Id"]);
                TimeTable crrLog = (TimeTable)T_TimeTable.Lookup(value);
                TT_Rows newTR;
                int Id = dbc.Get_MaxId(typeof(TT_Rows), "Id", false) + 1;
                int idx = 0;
                // T_TT_Rows is filtered to the focused table, so numbering continues within that
                // table: with a highest Idx of 3 and input 2, the new rows get Idx 4 and 5, and
                // their Ids run consecutively from the stored maximum plus one.
                if (T_TT_Rows.Count > 0) {
                    foreach (TT_Rows rt in T_TT_Rows) {
                        if (rt.Idx > idx) idx = rt.Idx;
                    }
                }
                idx++;
                for (int i = 0; i < numInt; i++) {
                    newTR = new TT_Rows(dbc._MainSession);
                    newTR.Id = Id++;
                    newTR.Idx = idx++;
                    newTR.Id_TT = crrLog;
                    newTR.Num1 = 0;
                    newTR.Num2 = 0;
                    T_TT_Rows.Add(newTR);
                    // Each row is committed as it is created.
                    dbc.Commit();
                }
                DisableActualCommpil();
            }
            else MessageBox.Show("Введено некорректное число");
        }

        private void b_DelTORow_Click(object sender, EventArgs e) {
            object value = View_TTRows.GetRowCellValue(View_TTRows.FocusedRowHandle, View_TTRows.Columns["Id"]);
            TT_Rows crrTR = (TT_Rows)T_TT_Rows.Lookup(value);
            if (crrTR == null) return;

            if (MessageBox.Show("Удалить текущую строку?", "Удаление записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK) {
                crrTR.Delete();
                dbc.Commit();
            }
        }
        #endregion

        /// <summary>
        /// The row is taken from T_ObjInMem by list-source index. Visible column 2 shows the size
        /// in hex, and visible column 3 shows the last occupied address, BegAdr + Size - 1: begin
        /// 0x100 and size 0x20 give "11F". A zero size shows "0" in both.
        /// </summary>
        private void View_Obj_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e) {
            if (e.Column.VisibleIndex == 2) {
                ObjInMem fObj = (ObjInMem)T_ObjInMem[e.ListSourceRowIndex];
                if (fObj.Size_Obj != 0)
                    e.DisplayText = fObj.Size_Obj.ToString("X");
                else
                    e.DisplayText = "0";
            }
            if (e.Column.VisibleIndex == 3) {
                ObjInMem fObj = (ObjInMem)T_ObjInMem[e.ListSourceRowIndex];
                if (fObj.Size_Obj != 0)
                    e.DisplayText = (fObj.BegAdr_Obj + fObj.Size_Obj - 1).ToString("X");
                else
                    e.DisplayText = "0";
            }
        }

        /// <summary>
        /// Builds each physical device's BString from a 9-byte header followed by its parameter
        /// values, in ascending SIdx order, and commits after every device.
        /// </summary>
        public void F_Devices_Compil() {
            byte[] finBString = new byte[0],
                   temp;
            XPCollection params_ocol;

            DevExpress.Xpo.SortingCollection sortdev = new DevExpress.Xpo.SortingCollection();
            sortdev.Add(new DevExpress.Xpo.SortProperty("SIdx", DevExpress.Xpo.DB.SortingDirection.Ascending));
            T_F_Devices.Sorting = sortdev;

            foreach (F_devices fr in T_F_Devices) {
                finBString = new byte[9];
                // Bytes 0-1 hold the two low bytes of the device type Id in the machine's byte
                // order. Byte 2 holds the channel made 0-based.
                temp = BitConverter.GetBytes(fr.D_Id.Id);
                finBString[0] = temp[0];
                finBString[1] = temp[1];
                finBString[2] = (byte)(fr.NChanel - 1);

                // Bytes 3-4 hold the route Idx, or 0xFFFF when the device has no route.
                if (fr.Rout_Id == null) temp = BitConverter.GetBytes(0xFFFF);
                else temp = BitConverter.GetBytes(fr.Rout_Id.Idx);
                finBString[3] = temp[0];
                finBString[4] = temp[1];

                // Byte 5 packs the stop bit into bit 7, the parity list index into bits 6-4 and
                // the speed list index into bits 3-0. Speed index 5, parity index 2 and stop bit 1
                // give "1"+"010"+"0101", which is 0xA5.
                string bspeed = Byte2Bin((byte)E_link_speed.Items.IndexOf(fr.Speed.ToString())).Substring(4, 4),
                       bparity = Byte2Bin((byte)E_link_parity.Items.IndexOf(fr.Format)).Substring(5, 3),
                       bExtenPar = Byte2Bin((byte)fr.StopBit).Substring(7, 1),
                       withparity = bExtenPar + bparity + bspeed;
                finBString[5] = Convert.ToByte(withparity, 2);

                // Bytes 6-7 hold the timeout's two low bytes, and byte 8 holds the retry count.
                temp = BitConverter.GetBytes(fr.TimeOut);
                finBString[6] = temp[0];
                finBString[7] = temp[1];

                finBString[8] = (byte)fr.NTry;

                // Each parameter of this device is encoded by its type code and length and
                // appended after the header, in collection order.
                params_ocol = dbc.Get_Collection(typeof(F_Parameters), "Id_F", fr.Id.ToString());
                byte[] outpval = new byte[0];
                foreach (F_Parameters param in params_ocol) {
                    outpval = String2Bytes(param.Val, param.ID_Par.TypePar.id_type.ToString(), param.ID_Par.Len);
                    finBString = finBString.Concat(outpval).ToArray();
                }
                fr.BString = GetBString(finBString);
                dbc.Commit();
            }
        }

        /// <summary>
        /// Builds each logical device's BString as a 5-byte header, then its extra parameters, then
        /// a bit mask of selected parameters. Devices are processed in ascending SIdx order, and
        /// each one is committed.
        /// </summary>
        public void L_devices_Compil() {
            byte[] finBString = new byte[0];
            byte[] array_select_par_in_device;
            XPCollection paramscollection;

            DevExpress.Xpo.SortingCollection sortdev = new DevExpress.Xpo.SortingCollection();
            sortdev.Add(new DevExpress.Xpo.SortProperty("SIdx", DevExpress.Xpo.DB.SortingDirection.Ascending));
            T_L_Devices.Sorting = sortdev;

            DevExpress.Xpo.SortingCollection sortpar = new DevExpress.Xpo.SortingCollection();
            sortpar.Add(new DevExpress.Xpo.SortProperty("ID_Par", DevExpress.Xpo.DB.SortingDirection.Ascending));

            foreach (L_Devices ld in T_L_Devices) {
                string binary_byte_str = string.Empty;
                paramscollection = dbc.Get_Collection(typeof(L_Parameters), "Id_L", ld.Id.ToString());
                paramscollection.Sorting = sortpar;
                int count_selpar = paramscollection.Count;

                // Parameters are sorted by ID_Par, and prepending each bit puts the first
                // parameter in the rightmost position of the string.
                foreach (L_Parameters par in paramscollection) {
                    if (par.IsSelect)
                        binary_byte_str = "1" + binary_byte_str;
                    else
                        binary_byte_str = "0" + binary_byte_str;
                }

                // Mask byte count is the parameter count divided by 8, rounded up: 10 parameters
                // give 2 bytes, and the string is left-padded to 16 characters.
                int count_byte = count_selpar / 8;
                if (count_selpar % 8 != 0) count_byte++;
                binary_byte_str = binary_byte_str.PadLeft(count_byte * 8, '0');
                array_select_par_in_device = new byte[count_byte];
                // The string is cut into bytes from the left and then reversed, so byte 0 bit 0 is
                // the first parameter. With 10 parameters where only the first and the tenth are
                // selected, "0000001000000001" becomes [1, 2].
                for (int i = 0; i < count_byte; i++) array_select_par_in_device[i] = Bin2Byte(binary_byte_str.Substring(i * 8, 8));
                Array.Reverse(array_select_par_in_device);

                finBString = new byte[0];
                byte[] temp_dop_par = new byte[0],
                    outpval = new byte[0],
                    temp;

                paramscollection = dbc.Get_Collection(typeof(L_DopParameters), "Id_L", ld.Id.ToString());
                foreach (L_DopParameters par in paramscollection) {
                    temp_dop_par = String2Bytes(par.Val, par.ID_Par.TypePar.id_type.ToString(), par.ID_Par.Len);
                    outpval = outpval.Concat(temp_dop_par).ToArray();
                }

                // Header layout: driver code; the physical device's SIdx as two bytes; the header
                // plus extra-parameter length (5 + extra bytes, mask excluded, wrapping past 255
                // in the byte cast); and the mask byte count.
                byte[] buf_hdrpar = new byte[5];
                buf_hdrpar[0] = (byte)ld.Driver;
                temp = BitConverter.GetBytes((ushort)ld.Id_F.SIdx);
                buf_hdrpar[1] = temp[0];
                buf_hdrpar[2] = temp[1];
                buf_hdrpar[3] = (byte)(5 + outpval.Length); //Длина всех вспомогательных данных 
                buf_hdrpar[4] = (byte)count_byte; //Заголовок битовой маски параметров
                outpval = buf_hdrpar.Concat(outpval).ToArray();

                outpval = outpval.Concat(array_select_par_in_device).ToArray();
                ld.BString = GetBString(outpval);
                dbc.Commit();
            }
        }

        /// <summary>
        /// Turns a stored byte array back into text by type code. 0 reads UInt64, 1 and 3 read
        /// Int64, 2 reads BCD, 4 reads Single, 5 reads Double, 6 reads UTF-8 text, 7 reads the
        /// first byte, and any other code gives an empty string.
        /// </summary>
        private string BytesArray2String(byte[] sourse, string TypeVal) {
            string outp = string.Empty;
            switch (TypeVal) {
                case "0":
                    // Array.Resize makes a new zero-filled array of the read width, so a shorter
                    // input is read as if its high bytes were zero and the caller's array is left
                    // unchanged.
                    Array.Resize(ref sourse, 8);
                    outp = BitConverter.ToUInt64(sourse, 0).ToString();
                    break;
                case "1":
                    Array.Resize(ref sourse, 8);
                    outp = BitConverter.ToInt64(sourse, 0).ToString();
                    break;
                case "2":
                    Array.Resize(ref sourse, 8);
                    outp = mainForm.BCDArrayToInt(sourse).ToString();
                    break;
                case "3":
                    Array.Resize(ref sourse, 8);
                    outp = BitConverter.ToInt64(sourse, 0).ToString();
                    break;
                case "4":
                    Array.Resize(ref sourse, 4);
                    outp = BitConverter.ToSingle(sourse, 0).ToString();
                    break;
                case "5":
                    Array.Resize(ref sourse, 8);
                    outp = BitConverter.ToDouble(sourse, 0).ToString();
                    break;
                case "6":
                    outp = System.Text.Encoding.UTF8.GetString(sourse);
                    break;
                case "7":
                    outp = sourse[0].ToString();
                    break;
                default:
                    break;
            }
            return outp;
        }

        /// <summary>
        /// Encodes a parameter value by type code and trims or pads it to LenVal bytes. An empty
        /// value for any code but text is treated as "0".
        /// </summary>
        private byte[] String2Bytes(string StrVal, string TypeVal, int LenVal) {
            byte[] outp = new byte[0];
            if (StrVal == "" && TypeVal != "6") StrVal = "0";
            switch (TypeVal) {
                case "0":
                    outp = BitConverter.GetBytes(UInt64.Parse(StrVal));
                    break;
                case "1":
                    outp = BitConverter.GetBytes(Int64.Parse(StrVal));
                    break;
                case "2":
                    // The BCD bytes are resized to exactly LenVal, zero-padded or cut.
                    outp = mainForm.IntToBCDArray(Int64.Parse(StrVal));
                    Array.Resize(ref outp, LenVal);
                    break;
                case "3":
                    outp = BitConverter.GetBytes(Int64.Parse(StrVal));
                    break;
                case "4":
                    outp = BitConverter.GetBytes(Single.Parse(StrVal));
                    break;
                case "5":
                    outp = BitConverter.GetBytes(Double.Parse(StrVal));
                    break;
                case "6":
                    // Text is ASCII-encoded and padded with zero bytes up to LenVal.
                    if (StrVal != null && StrVal != "")
                        outp = System.Text.Encoding.ASCII.GetBytes(StrVal);
                    for (int i = outp.Length; i < LenVal; i++) {
                        Array.Resize(ref outp, outp.Length + 1);
                        outp[outp.Length - 1] = 0;
                    }
                    break;
                case "7":
                    // Code 7 parses a byte but writes it as a 2-byte short, and the trim below
                    // cuts it to LenVal.
                    outp = BitConverter.GetBytes((short)Byte.Parse(StrVal));
                    break;
                default:
                    break;
            }
            // Array.Resize keeps the first LenVal bytes. On a little-endian machine these are the
            // low-order bytes: code 1 with value 300 and LenVal 2 gives [0x2C, 0x01].
            if (outp.Length > LenVal) {
                outp.Reverse();
                Array.Resize(ref outp, LenVal);
                outp.Reverse();
            }
            return outp;
        }
    }
}
