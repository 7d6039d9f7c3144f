/*
 * Part of the configuration form. It builds the editor for a recorder's extra parameters from
 * database rows, places objects in the four memory types and checks them for overlaps, keeps a
 * single journal database, manages routes and channel moves in the device tree, and reads a
 * database's current record position from the device. Most handlers change XPO objects through dbc
 * and commit at once, with no separate save step. DrawLPanel registers each editor it creates in
 * dic_contrl under a prefixed key and reads values back through the same keys. Memory work runs in
 * this order: filter T_ObjInMem by memory type, ReCalc the start addresses, then CheckMem sets
 * IsRigth. Tree nodes are named "C_<channel>" and "M_<route id>", and the route and channel
 * handlers find nodes by these names.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using SOLLEVO._2RCS_DB;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Drawing.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        /// <summary>
        /// Rebuilds the parameter panel for the L record IDL. It draws one row per L_DopParameters
        /// entry and picks the editor from the parameter's type: 7 is a bit field, 6 is text, and
        /// any other type is a number.
        /// </summary>
        private void DrawLPanel(int IDL)
        {
            #region Рисуем параметры регистратора
            Panel lut_panel = P_DopParams_l;
            // Both collections are cleared first. dic_contrl.Add throws on a key that is already
            // present, so a redraw without this step would fail on the first repeated key.
            dic_contrl.Clear();
            lut_panel.Controls.Clear();
            lut_panel.HorizontalScroll.Visible = false;


            // Running vertical offset. Each parameter panel is placed at cur_top and then adds its
            // own height, so the panels stack without gaps.
            int cur_top = 0;
            Panel lpanel, rpanel;
            Label ll;




            int sp = 9;

            XPCollection l_params = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.L_DopParameters), "Id_L", IDL.ToString());

            //------------------------Левая сторона------------------------			
            foreach (SOLLEVO._2RCS_DB.L_DopParameters l_param in l_params)
            {
                // Looks up the parameter definition by ID_Par and takes the first match. If no
                // definition row exists, the [0] access throws.
                XPCollection gp_uz = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.DopParams),
                    "Id", l_param.ID_Par.Id.ToString());

                SOLLEVO._2RCS_DB.DopParams grup_params = (DopParams)gp_uz[0];

                lpanel = new Panel();
                lpanel.Parent = lut_panel;
                lpanel.Name = "GB" + l_param.Id.ToString();
                lpanel.Top = cur_top;
                lpanel.Left = lpanel.Parent.Left + 1;
                lpanel.Width = lpanel.Parent.Width - 6;


                XPCollection cub = dbc.Get_Collection(typeof(DopSubParams), "Id_P", grup_params.Id.ToString());

                // A bit-field parameter is 15 px plus 60 px per sub-parameter tall. For example, 3
                // sub-parameters give 15 + 180 = 195 px. Every other type uses a fixed 40 px row.
                if (grup_params.TypePar.id_type == 7)
                    lpanel.Height = 15 + 60 * cub.Count;
                else lpanel.Height = 40;


                ll = new Label();
                ll.Parent = lpanel;
                ll.Top = lpanel.Height / 2 - 11;
                ll.Text = grup_params.Name;
                ll.AutoSize = false;
                ll.TextAlign = ContentAlignment.MiddleRight;
                ll.Left = ll.Parent.Left + 2;
                ll.Width = ll.Parent.Width / 2 - 20;

                // AutoSize is off, so a name longer than 35 characters gets twice the height and
                // is moved to the top, which gives it room for a second line.
                if (ll.Text.Length > 35)
                {
                    ll.Height = ll.Height * 2;
                    ll.Top = 0;
                }

                lpanel.Text = "";
                lpanel.Show();
                cur_top += lpanel.Height;
                lpanel.BringToFront();



                switch (grup_params.TypePar.id_type.ToString())
                {
                    case "7":
                        int y_b = 15;
                        byte val1 = 0;
                        string str_byte = string.Empty;
                        // An empty stored value counts as 0. A non-empty value must parse as a
                        // byte (0–255), or byte.Parse throws.
                        if (l_param.Val!="")
                        {
                            val1 = byte.Parse(l_param.Val);
                        }
                        else
                        {
                            val1=0;
                        }
                        // The indexing below expects str_byte to hold 8 characters with the
                        // highest bit first, so bit n is at index 7 - n. For example, a value of 5
                        // gives "00000101", and Bit_B 0 reads index 7, which is '1'.
                        str_byte = Byte2Bin(val1);
                        foreach (DopSubParams sub_grup_param in cub)
                        {
                            #region
                            // Each sub-parameter gets its own 40 px row inside the parameter
                            // panel. y_b starts below the 15 px header and moves down by one row
                            // height each time.
                            rpanel = new Panel();
                            rpanel.Parent = lpanel;
                            rpanel.Name = "SubGB" + sub_grup_param.Id.ToString();
                            rpanel.Top = y_b;
                            rpanel.Left = rpanel.Parent.Left + 1;
                            rpanel.Width = rpanel.Parent.Width - 10;
                            rpanel.Height = 40;

                            ll = new Label();
                            ll.Parent = rpanel;
                            ll.Top = rpanel.Height / 2 - 13;
                            ll.TextAlign = ContentAlignment.MiddleRight;
                            ll.Left = ll.Parent.Left + 2;
                            ll.Width = ll.Parent.Width / 2 - 20;
                            ll.Text = sub_grup_param.Name;

                            rpanel.Text = "";
                            rpanel.Show();

                            y_b += rpanel.Height;
                            rpanel.BringToFront();

                            // The allowed values of the sub-parameter decide the editor: one value
                            // gives a checkbox, two give a radio pair, and any other count gives a
                            // drop-down list.
                            XPCollection sub_val = dbc.Get_Collection(typeof(DopSubValue),
                                   "Id_SP", sub_grup_param.Id.ToString());
                            switch (sub_grup_param.ValCount.ToString())
                            {
                                case "1":
                                    // The count of value rows must match ValCount. On a mismatch
                                    // the message is shown and the whole drawing stops, so the
                                    // parameters after this one are not drawn.
                                    if (sub_val.Count != 1)
                                    {
                                        MessageBox.Show("Обнаружено несоответствие в данных о вариантах значений данного параметра.");
                                        return;
                                    }

                                    SubValue s_v = (SubValue)sub_val[0];
                                    CheckBox RB = new CheckBox();
                                    RB.Parent = rpanel;
                                    RB.Top = (rpanel.Height - RB.Height) / 2;
                                    RB.Left = RB.Parent.Width / 2;
                                    RB.Name = "CB" + sub_grup_param.Id.ToString();
                                    RB.Text = s_v.SValue;

                                    dic_contrl.Add("CB" + sub_grup_param.Id, RB);
                                    // The checkbox shows the state of bit Bit_B, but only when BS
                                    // is not empty. Otherwise it stays unchecked.
                                    if (BS.Length > 0)
                                    {
                                        int bu = int.Parse(str_byte.Substring(7 - sub_grup_param.Bit_B, 1));
                                        (dic_contrl["CB" + sub_grup_param.Id.ToString()] as CheckBox).Checked = bu == 1;
                                    }
                                    break;
                                case "2":
                                    if (sub_val.Count != 2)
                                    {
                                        MessageBox.Show("Обнаружено несоответствие в данных о вариантах значений данного параметра.");
                                        return;
                                    }

                                    // pos_z moves each radio button right by the width of the one
                                    // before it plus 10 px. pos_n adds 0 and then 1 to the names,
                                    // and the two lookups below depend on exactly these suffixes.
                                    int pos_z = 0, pos_n = 0;
                                    foreach (DopSubValue s_v_1 in sub_val)
                                    {
                                        RadioButton RB_1 = new RadioButton();
                                        RB_1.Parent = rpanel;
                                        RB_1.Top = (rpanel.Height - RB_1.Height) / 2;
                                        RB_1.Left = RB_1.Parent.Width / 2 + pos_z;
                                        RB_1.Name = "But" + sub_grup_param.Id.ToString() + pos_n.ToString();
                                        RB_1.Text = s_v_1.SValue;
                                        RB_1.AutoSize = true;

                                        dic_contrl.Add("But" + sub_grup_param.Id.ToString() + pos_n, RB_1);
                                        pos_n++;
                                        pos_z += RB_1.Width + 10;
                                    }
                                    // Bit Bit_B picks the button: a 0 checks the first value's
                                    // button and a 1 checks the second one's.
                                    int bu_1 = int.Parse(str_byte.Substring(7 - sub_grup_param.Bit_B, 1));
                                    (dic_contrl["But" + sub_grup_param.Id.ToString() + "0"] as RadioButton).Checked = bu_1 == 0;
                                    (dic_contrl["But" + sub_grup_param.Id.ToString() + "1"] as RadioButton).Checked = bu_1 == 1;
                                    break;
                                default:
                                    ComboBox CB = new ComboBox();
                                    CB.Parent = rpanel;
                                    CB.Top = (rpanel.Height - CB.Height) / 2;
                                    CB.Width = 150;
                                    CB.Left = CB.Parent.Width / 2;
                                    CB.Name = "SCB" + sub_grup_param.Id.ToString();
                                    CB.DropDownStyle = ComboBoxStyle.DropDownList;
                                    dic_contrl.Add("SCB" + sub_grup_param.Id.ToString(), CB);

                                    foreach (DopSubValue s_v_1 in sub_val)
                                        CB.Items.Add(s_v_1.SValue.ToString());

                                    // Bits Bit_B through Bit_E form one field. Example: Bit_B 2
                                    // and Bit_E 4 give a width of 3 and a start of 8 - 5 = 3. For
                                    // the value 20 ("00010100") this reads "101", which is bits 4
                                    // to 2. Bin2Byte converts that field, and the result is used
                                    // directly as the list index, so the list order must follow
                                    // the field's values.
                                    int nach = sub_grup_param.Bit_B;
                                    int pos_end = sub_grup_param.Bit_E - sub_grup_param.Bit_B + 1;
                                    string i = str_byte.Substring(8 - (nach + pos_end), pos_end);
                                    int m=Bin2Byte(i);
                                    (dic_contrl["SCB" + sub_grup_param.Id.ToString()] as ComboBox).SelectedIndex = m;

                                    break;
                            }
                            #endregion
                        }
                        break;
                    case "6":
                        TextBox TB = new TextBox();
                        TB.Parent = lpanel;
                        // MaxLength limits the text to the parameter's byte length Len.
                        TB.MaxLength = grup_params.Len;
                        TB.Top = (lpanel.Height - TB.Height) / 2;
                        TB.Left = lpanel.Width / 2 - TB.Width / 2;
                        TB.Left = TB.Parent.Width / 2;
                        TB.Name = "TB" + l_param.Id.ToString();

                        dic_contrl.Add("TB" + l_param.Id.ToString(), TB);
                        // The stored value is shown only when BS is not empty.
                        if (BS.Length > 0)
                        {
                            byte[] th = SubArray(BBS, grup_params.Offset + 8, grup_params.Len);
                            (dic_contrl["TB" + l_param.Id.ToString()] as TextBox).Text = l_param.Val;
                        }
                        break;
                    default:
                        NumericUpDown N_U = new NumericUpDown();
                        N_U.Parent = lpanel;
                        N_U.Top = (lpanel.Height - N_U.Height) / 2;
                        N_U.Left = N_U.Parent.Width / 2;
                        // Type 3 shows its number in hexadecimal. Types 0–5 all use this same
                        // numeric editor.
                        N_U.Hexadecimal = grup_params.TypePar.id_type.ToString() == "3";

                        N_U.Name = "N" + l_param.Id.ToString();
                        // Maximum is the largest unsigned value that fits in Len bytes, e.g. Len=2
                        // gives 65535. A signed integer (type 1) gets Minimum -2^(Len*8-1), so a
                        // negative stored value can be shown; other types keep the default of zero.
                        N_U.Maximum = (decimal)(Math.Pow(2, grup_params.Len * 8)) - 1;
                        if (grup_params.TypePar.id_type == 1) N_U.Minimum = -(decimal)Math.Pow(2, grup_params.Len * 8 - 1);
                        dic_contrl.Add("N" + l_param.Id.ToString(), N_U);
                        // An empty stored value is written back as "0" and committed at once, so
                        // opening this panel can change the database.
                        if (l_param.Val == "")
                        {
                            l_param.Val = "0";
                            DisableActualCommpil();
                            dbc.Commit();
                        }
                        // The stored text is parsed by type: 0 as unsigned, 1–3 as signed 64-bit,
                        // 4 as single precision and 5 as double. A value outside Minimum..Maximum
                        // makes the Value assignment throw, so stored values must fit the range
                        // set above.
                        switch (grup_params.TypePar.id_type.ToString())
                        {
                            case "0": (dic_contrl["N" + l_param.Id.ToString()] as NumericUpDown).Value = Convert.ToUInt64(l_param.Val);
                                break;
                            case "1": (dic_contrl["N" + l_param.Id.ToString()] as NumericUpDown).Value = Convert.ToInt64(l_param.Val);
                                break;
                            case "2": (dic_contrl["N" + l_param.Id.ToString()] as NumericUpDown).Value = Convert.ToInt64(l_param.Val);
                                break;
                            case "3": (dic_contrl["N" + l_param.Id.ToString()] as NumericUpDown).Value = Convert.ToInt64(l_param.Val);
                                break;
                            case "4": (dic_contrl["N" + l_param.Id.ToString()] as NumericUpDown).Value = (decimal)Convert.ToSingle(l_param.Val);
                                break;
                            case "5": (dic_contrl["N" + l_param.Id.ToString()] as NumericUpDown).Value = (decimal)Convert.ToDouble(l_param.Val);
                                break;
                        }
                        break;
                }
            }
            #endregion
        }

        /// <summary>
        /// One handler serves more than one menu item. Only the item named m_SelectAll sets
        /// IsSelect to true, and any other sender clears it on every parameter.
        /// </summary>
        private void m_SelectAll_Click(object sender, EventArgs e)
        {
            foreach (L_Parameters le in T_L_Parameters)
            {
                le.IsSelect = (sender as ToolStripMenuItem).Name == "m_SelectAll";
            }
            ((UnitOfWork)T_L_Parameters.Session).CommitChanges();
            T_L_Parameters.Reload();

            Par_View2.Tag = "1";
            // Tag is set to "1" before the log-page leave handler is called directly.
            xPage_Log_Leave(sender, e);
        }

        /// <summary>
        /// Filters T_ObjInMem to the chosen memory type and then checks the objects it now holds.
        /// GetTypeMem gets the list index plus 1, so index 0 passes 1.
        /// </summary>
        private void C_MemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BinaryOperator BO1 = new BinaryOperator("Type_Mem", GetTypeMem((byte)(C_MemType.SelectedIndex + 1)));
            // With Need0 checked, objects of size zero are also hidden.
            if (Need0.Checked)
            {
                BinaryOperator BO2 = new BinaryOperator("Size_Obj", 0, BinaryOperatorType.Greater);
                T_ObjInMem.Filter = GroupOperator.Combine(GroupOperatorType.And, BO1, BO2);
            }
            else T_ObjInMem.Filter = BO1;
            CheckMem();
        }

        /// <summary>
        /// Sets new start addresses in the current order of T_ObjInMem. Objects marked Move with a
        /// nonzero size are placed at the running offset. All other objects keep their address but
        /// still move the offset on by their size. Example: sizes 4 (Move), 8 (not Move, at 100)
        /// and 2 (Move) give addresses 0, 100 and 12.
        /// </summary>
        private void ReCalc()
        {
            uint cur_pos = 0;
            foreach (ObjInMem o in T_ObjInMem)
            {
                if (o.Move && o.Size_Obj != 0)
                {
                    o.BegAdr_Obj = (int)cur_pos;
                    // Commits once for each moved object, so each new address is saved as soon as
                    // it is set.
                    dbc.Commit();
                    cur_pos += (uint)o.Size_Obj;
                }
                else cur_pos += (uint)o.Size_Obj;
            }
            // Reloads the collection so it shows the saved addresses.
            T_ObjInMem.Load();
        }

        private void b_ReCalc_Click(object sender, EventArgs e)
        {
            // The grid sort is removed while addresses are recalculated, so ReCalc does not walk
            // the objects in the grid's sort order. The sort is put back afterwards.
            SortingCollection SC = T_ObjInMem.Sorting;
            T_ObjInMem.Sorting = null;
            if (!ch_RecalcAll.Checked) ReCalc();
            else
            {
                // The recalc-all mode goes through list indices 0–3, the four memory types that
                // CheckMem also uses. For each one it recalculates and writes the map, then
                // restores the index the user had chosen.
                int h = C_MemType.SelectedIndex;
                for (int i = 0; i < 4; i++)
                {
                    C_MemType.SelectedIndex = i; ReCalc(); WriteAllocMemInMap(true);
                }
                C_MemType.SelectedIndex = h;
            }
            T_ObjInMem.Sorting = SC;
            View_Obj.RefreshData();
            CheckMem();
            WriteAllocMemInMap(true);
            CopyMap2BD();

            // Any recalculation calls DisableActualCommpil.
            DisableActualCommpil();
        }

        /// <summary>
        /// Marks each object in the filtered T_ObjInMem as right or not. An object is marked wrong
        /// if it overlaps an earlier object or goes past the size limit of the current memory type.
        /// </summary>
        private void CheckMem()
        {
            uint[,] adres = new uint[T_ObjInMem.Count, 3];
            string[] name_obj = new string[T_ObjInMem.Count];
            uint[] bad = new uint[] { };
            int ob_c = 0;
            uint curpos, endpos, maxpos = 0;
            switch (C_MemType.SelectedIndex)
            {
                // The limit is the number before '/' in the matching size label, for example 2048
                // from "2048/8192". The text must contain '/', or Substring throws.
                case 0: maxpos = uint.Parse(v_sram.Text.Substring(0, v_sram.Text.IndexOf('/'))); break;
                case 1: maxpos = uint.Parse(v_fram.Text.Substring(0, v_fram.Text.IndexOf('/'))); break;
                case 2: maxpos = uint.Parse(v_flash.Text.Substring(0, v_flash.Text.IndexOf('/'))); break;
                case 3: maxpos = uint.Parse(v_eeprom.Text.Substring(0, v_eeprom.Text.IndexOf('/'))); break;
            }
            foreach (ObjInMem o in T_ObjInMem)
            {
                // Objects of size zero are left out, so they can never be marked bad. Each row
                // holds the Id, the start address and the inclusive end address. For example, a
                // start of 16 and a size of 4 give an end of 19.
                if (o.Size_Obj != 0)
                {
                    adres[ob_c, 0] = (uint)o.Id;
                    adres[ob_c, 1] = (uint)o.BegAdr_Obj;
                    adres[ob_c, 2] = (uint)(o.BegAdr_Obj + o.Size_Obj - 1);
                    name_obj[ob_c] = o.Name_Obj;
                    ob_c++;
                }
            }
            // Each object is compared only with those before it, and only the later one of an
            // overlapping pair is marked bad. Every object, the first included, is checked
            // against the memory limit.
            for (int i = ob_c - 1; i >= 0; i--)
            {
                curpos = adres[i, 1];
                endpos = adres[i, 2];
                for (int k = i - 1; k >= 0; k--)
                {
                    // An object overlaps an earlier one when its start or its end falls inside
                    // that object's range. Example: with A at 0..9 and B at 8..11, B starts at 8,
                    // so B is marked and A is not.
                    if ((curpos >= adres[k, 1] && curpos <= adres[k, 2]) ||
                        (endpos >= adres[k, 1] && endpos <= adres[k, 2]))
                    {
                        // The IndexOf check keeps each Id in bad only once, even if it fails
                        // several tests.
                        if (Array.IndexOf(bad, adres[i, 0]) == -1)
                            bad = bad.Concat(new uint[1] { adres[i, 0] }).ToArray();
                    }
                }
                // An object may neither start nor end at maxpos or beyond.
                if (curpos >= maxpos || endpos >= maxpos)
                {
                    if (Array.IndexOf(bad, adres[i, 0]) == -1)
                        bad = bad.Concat(new uint[1] { adres[i, 0] }).ToArray();
                }
            }
            // Every object in the filtered collection gets IsRigth, including the zero-size ones,
            // and all are committed together.
            foreach (ObjInMem o in T_ObjInMem)
            {
                o.IsRigth = Array.IndexOf(bad, (uint)o.Id) == -1;
            }
            dbc.Commit();
        }

        /// <summary>
        /// Switches to the device page and rebuilds the device tree before giving it focus.
        /// </summary>
        private void navBarItem1_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            TC.SelectedTabPage = xPage_Dev;
            CreateTree();
            TreeMap.Select();
        }

        private void navBarItem2_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

            // Prepares the memory page. Zero-size objects are hidden, objects are sorted by start
            // address and then Id, and the order is compiled and the volumes and memory list are
            // refreshed.
            Need0.Checked = true; Grid_Obj.Tag = "0";
            SortingCollection sss = new SortingCollection(); sss.Add(new SortProperty("BegAdr_Obj", DevExpress.Xpo.DB.SortingDirection.Ascending));
            sss.Add(new SortProperty("Id", DevExpress.Xpo.DB.SortingDirection.Ascending));
            
            T_ObjInMem.Sorting = sss;
            CompilPro(true);
            SetObjectsVolume();
            CreateMemList();
            // Setting the index that is already selected raises no change event. In that case the
            // filter handler is called directly, so the filter for type 3 is always applied.
            if (C_MemType.SelectedIndex != 3) C_MemType.SelectedIndex = 3;
            else C_MemType_SelectedIndexChanged(null, null);
            CheckMem();
            View_Obj.RefreshData();
            TC.SelectedTabPage = xPage_Mem;
        }

        /// <summary>
        /// Adds the journal database row (Type_db 3), which has a fixed set of fields and 512
        /// records. The new Id is one above the current highest Id. After the commit, everything is
        /// reloaded.
        /// </summary>
        private void CreateDBJurnal()
        {
            int id = dbc.Get_MaxId(typeof(DB), "Id", false) + 1;
            DB newDB = new DB(dbc._MainSession);
            newDB.Id = id;
            newDB.Type_db = 3;
            newDB.BName = "Журнал";
            newDB.Idx = 0;
            newDB.Reg_Id = DefRegRecord;
            newDB.Type_mem = 2;
            newDB.LenHead = 6;
            newDB.NChanal = 1;
            newDB.RecCount = 512;
            newDB.IsActive = true;
            newDB.Type_opr = 0;
            newDB.Priority = false;
            newDB.Blocking = 0;
            T_DB.Add(newDB);
            dbc.Commit();

            ReloadAll();
        }

        private void navBarItem5_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            T_DB.Reload();

            TC.SelectedTabPage = xPage_DB_new;
            cb_BDFilter.SelectedIndex = 0;
            gb_DBDetal.Visible = false;
            int count = 0;
            // Counts the journal databases. If there are none, one is created. More than one only
            // raises a warning and removes nothing.
            foreach (DB d in T_DB)
                if (d.Type_db == 3)
                    count++;
            db_jurnal_count = count;
            if (db_jurnal_count == 0)
            {
               
                CreateDBJurnal();
                // The count is set to 1 without counting again, because exactly one journal has
                // just been added.
                db_jurnal_count = 1;
            }
            if (db_jurnal_count > 1)
            {
                System.Windows.Forms.MessageBox.Show("Внимание! Обнаружено более одного журнала! Это недопустимо!", "Ошибка");
            }
        }

        private void navBarItem3_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

            // RTC and BKP are enabled only when data.user is greater than zero.
            RTC.Enabled = BKP.Enabled = data.user > 0;
            TC.SelectedTabPage = xPage_Id;
        }

        private void navBarItem4_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

            TC.SelectedTabPage = xPage_Bank;
        }


        /// <summary>
        /// Sets the page caption, then calls the table view handler directly so the page shows the
        /// tables.
        /// </summary>
        private void navBarItem8_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            l_TO.Text = "Работа с таблицами опроса";
            TC.SelectedTabPage = xPage_TO;
            View_TO_Click(null, null);
        }

        private void pum_Collapse_Click(object sender, EventArgs e)
        {
            TreeMap.CollapseAll();
            // Selects the first root node after collapsing. The tree must have at least one node,
            // or Nodes[0] throws.
            TreeMap.SelectedNode = TreeMap.Nodes[0];
        }

        private void pum_Expand_Click(object sender, EventArgs e)
        {
            TreeMap.ExpandAll();
        }

        /// <summary>
        /// Для декларированного канала добавляем маршрут
        /// </summary>
        private void b_AddRout_Click(object sender, EventArgs e)
        {
            // The route belongs to the channel of the selected tree node.
            chanel = (byte)GetChanelNom(TreeMap.SelectedNode);
            int r_id, r_idx;
            // The route Id is one above the highest Id in the table. Idx is one above the highest
            // Idx in T_Routes, or 0 when there are no routes. Example: existing Idx 0 and 2 give
            // 3.
            r_id = dbc.Get_MaxId(typeof(Routes), "Id", false) + 1;
            r_idx = 0;
            if (T_Routes.Count > 0)
            {
                foreach (Routes r in T_Routes)
                {
                    if (r.Idx > r_idx) r_idx = r.Idx;
                }
                r_idx = r_idx + 1;
            }

            Routes NewRoute;

            NewRoute = new Routes(dbc._MainSession);
            NewRoute.Id = r_id;
            NewRoute.Idx = r_idx;
            NewRoute.Reg_Id = DefRegRecord;
            NewRoute.NChannel = chanel;
            // The channel number is written in decimal after the leading zeros of the route
            // string.
            NewRoute.BString = "000" + chanel + "0000000000ffffff";
            NewRoute.HasFrames = true;
            T_Routes.Add(NewRoute);
            // The route is committed before the tree changes. The new node is named "M_<Id>",
            // which b_DelRout_Click parses, and it is labelled Idx + 1, so Idx 0 shows as "Маршрут
            // 1".
            dbc.Commit();

            bool first = false;
            TreeNode tn = new TreeNode();
            tn.Name = "M_" + r_id.ToString();
            tn.ForeColor = Color.Green;
            tn.Text = "Маршрут " + (r_idx + 1).ToString();

            // A node named "C_<channel>" must already exist, or the indexer returns null and Add
            // throws.
            TreeMap.Nodes["C_" + chanel.ToString()].Nodes.Add(tn);
            TreeMap.SelectedNode = tn;
        }

        // ModBus
        private void navBarItem9_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // ModBus items are built from databases, so the page is not opened while T_DB is
            // empty.
            if (T_DB.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("ModBus параметры создаются на основе баз, которых пока в конфигурации нет.", "Ошибка");
                return;
            }
            TC.SelectedTabPage = xPage_ModBus;
            CreateMemList();
            CreateMBTree();
            MB_tree.ExpandAll();
            // The tree must contain a node named "Root_Cell", or the [0] access throws.
            MB_tree.SelectedNode = MB_tree.Nodes.Find("Root_Cell", false)[0];
            MB_tree.Focus();
        }

        private void b_LogCellSelect_Click(object sender, EventArgs e)
        {
            // ReturnSelect is cleared before the dialog opens. The dialog gets this form and fills
            // in the choice, so an empty string after OK means nothing was picked.
            ReturnSelect = string.Empty;
            DB_Select f;
            // Mode 11 picks a cell address. Mode 10 picks a database and passes the Id stored in
            // the Tag if a database is already shown.
            if (rb_MB_Cell_Adr.Checked) f = new DB_Select(this, 11, 0, 0);
            else
                if (t_NBD_Cell.Text == "")
            f = new DB_Select(this, 10, 0, 0);
            else
                f = new DB_Select(this, 10, int.Parse(t_NBD_Cell.Tag.ToString()), 0);
            f.ShowDialog();
            if (f.DialogResult != DialogResult.OK) return;
            if (ReturnSelect == string.Empty) return;
            uint id = 0;
            if (rb_MB_Cell_Adr.Checked)
            {
                // The bytes are reversed and then padded or cut to four, so BitConverter reads the
                // first byte as the most significant one. Example: bytes 01 A2 become A2 01 00 00,
                // which reads as 0x01A2 = 418. Input longer than four bytes keeps only the last
                // four.
                byte[] ss = mainForm.HexStringToBytes(ReturnSelect);
                Array.Reverse(ss);
                Array.Resize(ref ss, 4);
                id = BitConverter.ToUInt32(ss, 0);
            }
            else
                id = uint.Parse(ReturnSelect);

            // The Tag always holds the raw Id. The text shows that number for an address, but the
            // database index from Get_DBIndx for a database.
            t_NBD_Cell.Tag = id.ToString();
            t_NBD_Cell.Text = rb_MB_Cell_Adr.Checked ? id.ToString() : Get_DBIndx((int)id).ToString();
            b_Cell_OK.Enabled = b_Cell_No.Enabled = true;
        }

        /// <summary>
        /// Удаление маршрута
        /// </summary>
        private void b_DelRout_Click(object sender, EventArgs e)
        {
            // Route nodes are named "M_<Id>", and the Id is everything after the first underscore.
            string p = TreeMap.SelectedNode.Name;
            ushort id = ushort.Parse(p.Substring(p.IndexOf("_") + 1));
            XPCollection routers = dbc.Get_Collection(typeof(Routes), "Id", id.ToString());
            if (routers.Count != 1) return;
            Routes r = (Routes)routers[0];
            if (r == null) return;
            if (MessageBox.Show("Удалить <" + TreeMap.SelectedNode.Text + ">?", "Удаление маршрута", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ushort ch = ushort.Parse(r.NChannel.ToString());
                TreeNode tn = TreeMap.Nodes["C_" + ch.ToString()].Nodes["M_" + id.ToString()];
                TreeNode tnf = TreeMap.Nodes["C_" + ch.ToString()];
                if (tn == null) return;
                int tn_index = tn.Index;
                int tnf_index = tnf.Index;
                // Child nodes of the route are moved under the channel node before the route node
                // is removed, so they stay in the tree.
                while (tn.Nodes.Count > 0)
                {
                    TreeNode tn1 = tn.Nodes[0];
                    tn.Nodes.Remove(tn1);
                    tnf.Nodes.Insert(tnf_index = tnf_index + 1, tn1);
                }
                tn.Remove();
                TreeMap.SelectedNode = tnf;
                // Devices that point to this route have the reference cleared before the route is
                // deleted, so no device is left pointing at a deleted row.
                foreach (F_devices f in T_F_Devices)
                {
                    if (f.Rout_Id == r) f.Rout_Id = null;
                }
                r.Delete();
                dbc.Commit();
            }
        }
        /// <summary>
        /// Смена канала
        /// </summary>
        private void b_ChangeChanal_Click(object sender, EventArgs e)
        {
            // Moves every device, database and route from one channel to another. Both channels
            // must differ and both must have a "C_" node in the tree.
            if (N_FromChanel.Value == N_ToChanel.Value)
            {
                MessageBox.Show("Условия переноса не корректны. Каналы должны быть разные.", "Ошибка");
                return;
            }
            TreeNode f = TreeMap.Nodes["C_" + ((int)N_FromChanel.Value).ToString()];
            TreeNode t = TreeMap.Nodes["C_" + ((int)N_ToChanel.Value).ToString()];
            if (f == null ||
                t == null)
            {
                MessageBox.Show("Ошибка в определении конечных точек переноса.", "Ошибка");
                return;
            }
            // Each matching row is committed right after it changes.
            foreach (F_devices d in T_F_Devices)
            {
                if (d.NChanel == (int)N_FromChanel.Value)
                {
                    d.NChanel = (int)N_ToChanel.Value;
                    dbc.Commit();
                }
            }
            foreach (DB d in T_DB)
            {
                if (d.NChanal == (int)N_FromChanel.Value)
                {
                    d.NChanal = (short)(byte)N_ToChanel.Value;
                    dbc.Commit();
                }
            }
            foreach (Routes r in T_Routes)
            {
                if (r.NChannel == (int)N_FromChanel.Value)
                {
                    r.NChannel = (int)(byte)N_ToChanel.Value;
                    dbc.Commit();
                }
            }
            // The tree is rebuilt from the data, because the moved rows now belong under a
            // different channel node.
            CreateTree();
        }

        private void CB_ReMove_CheckedChanged(object sender, EventArgs e)
        {
            GB_ReMove.Visible = CB_ReMove.Checked;
        }

        /// <summary>
        /// Просмотр содержимого БД в режиме мониторинга
        /// </summary>
        private void b_DBView_Click(object sender, EventArgs e)
        {
            uint par;
            // The selected node's name, without its first two characters, is the database Id. The
            // tree is taken from whichever tab is open.
            if (xControl_Trees.SelectedTabPage == xPage_DevTree)
                par = uint.Parse(TreeMap.SelectedNode.Name.Substring(2));
            else
                par = uint.Parse(tree_RP.SelectedNode.Name.Substring(2));
           
            // The database index is sent to the device as two bytes with request code 0x61.
            ushort ndb = (ushort)Get_DBIndx((int)par);
            byte[] id = BitConverter.GetBytes(ndb);
            writeClass.WriteToPort(0x61, id, true, 1, true, true);

            if (data.codeError != 0)
            {
                MessageBox.Show(ProtocolRCC.InterpretationError(), "Ошибка");
                // When the request fails, any records already shown are deleted from the session.
                if (T_DBView1Record.Count > 0)
                    dbc._MainSession.Delete(T_DBView1Record);
            }
            else
            {
                byte[] b = data.resultReadPort;
                // The reply must be exactly 4 bytes: the first two are the current record index
                // and the last two are the record count. Example: 05 00 00 02 gives index 5 and
                // count 512.
                if (b.Length != 4)
                {
                    MessageBox.Show("Полученые данные некорректны (длина ответа не совпадает с ожидаемой)", "Ошибка");
                    if (T_DBView1Record.Count > 0)
                        dbc._MainSession.Delete(T_DBView1Record);
                    return;
                }
                t_DB_Out.Text += " ответ ";
                foreach (byte bt in b)
                    t_DB_Out.Text += bt.ToString("X2");
                CurBDIndex = BitConverter.ToUInt16(b, 0);
                CurBDRecCount = BitConverter.ToUInt16(b, 2);
                // The ValueChanged handler is detached while Maximum and Value are set, so these
                // changes do not run it. A count of 512 gives a Maximum of 511.
                n_Record.ValueChanged -= n_Record_ValueChanged;
                n_Record.Maximum = CurBDRecCount - 1;
                if (CurBDIndex >= n_Record.Minimum && CurBDIndex <= n_Record.Maximum)
                    n_Record.Value = CurBDIndex;
                else
                {
                    MessageBox.Show("Полученый индекс текущей записи (" + CurBDIndex.ToString() +
                            ") не соответствует количеству записей (" + CurBDRecCount.ToString() + ").", "Ошибка");
                    if (T_DBView1Record.Count > 0)
                        dbc._MainSession.Delete(T_DBView1Record);
                    return;
                }
                n_Record.ValueChanged += n_Record_ValueChanged;

                // The count from the device must match the count in the database definition. If it
                // does not, a message is shown and no record is read.
                if (CurBDRecCount != ushort.Parse(t_RecCount.Text))
                {
                    MessageBox.Show("Обнаружено несоответствие количества записей. В определении базы указано "
                        + t_RecCount.Text + ", а регистратор возвращает " + CurBDRecCount.ToString(), "Ошибка");
                    return;
                }

           
                n_Record.Enabled = true;
                // Only after all checks pass is the record selector enabled and the current record
                // read.
                ReadDBRecord(false);
            }
        }

        /// <summary>
        /// Проверка подключения регистратора
        /// </summary>
        private bool isRegConnected()                     
        {
            // The wait cursor is shown during a one-byte read from the port, and the previous
            // cursor is restored afterwards.
            Cursor tc = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            data.port.Read(1);                  // просто пустое чтение
            this.Cursor = tc;
            if (data.codeError == 101 ||        // превышен интервал ожидания ответа 
                 data.codeError == 0
                )
                return false;
            else return true;
        }

    }
}
