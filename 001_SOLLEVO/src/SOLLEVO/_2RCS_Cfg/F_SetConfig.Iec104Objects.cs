/*
 * Event handlers of the settings form that edit the 104 configuration: information objects, the
 * three kinds of per-group templates (T1, T2, T3) they may point to, and the protocol header. Each
 * information object and template belongs to the group focused in Groups104Grid, is created in
 * dbc._MainSession and is saved with dbc.Commit. Focusing a grid row copies its record into the
 * detail controls, and leaving the detail panel writes the controls back and commits. The
 * DB_Select dialog reports its choice through ReturnSelect as "base|index/length_type", and both
 * select handlers share Last_BD and Last_Off as the next starting point.
 */
using System;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        #region Procedures104

        private void b_Add104OI_Click(object sender, EventArgs e)
        {
            // Without a focused group there is nowhere to attach the object, so nothing is
            // created.
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            if (group == null) return;
            // P1 = 0 is the value the focus handler reads as "not yet bound to a base" and shows
            // with empty controls. The object is registered with the session on construction, so
            // the Commit below saves it even though the variable is not used again.
            P104_OInf OIRecord = new P104_OInf(dbc._MainSession) { Id_Group = group, P1=0, P2=0, P3=0, P7=0};
            dbc.Commit();
            // Reload refreshes the grid's collection so the new row appears.
            T_P104_OInf.Reload();
        }

        private void P104_OIView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the first visible column is relabelled, with a 1-based number taken from the
            // row's position in the list source. Row 0 shows as number 1.
            if (e.Column.VisibleIndex == 0)
            {
                e.DisplayText = "Объект №" + (e.ListSourceRowIndex + 1).ToString();
            }
        }

        private void b_Del104OI_Click(object sender, EventArgs e)
        {
            // An empty grid has no current row to delete.
            if (P104_OIView.RowCount == 0) return;
            P104_OInf OIRecord = (P104_OInf)GetCurrentRowFromGrid(OI104Grid, "Id");
            if (OIRecord != null)
                if (System.Windows.Forms.MessageBox.Show("Удалить текущий объект?", "Удаление записи", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error) == DialogResult.OK)
                {
                    // The record is deleted and committed only after the user confirms with OK.
                    OIRecord.Delete();
                    dbc.Commit();
                }
        }

        private void b_SelectBD_Click(object sender, EventArgs e)
        {
            // The dialog gets this form as its owner, and its choice is read from ReturnSelect
            // afterwards. Clearing it first means an earlier choice is not parsed again if the
            // dialog writes nothing.
            ReturnSelect = String.Empty;
            int Mode = 104;
            DB_Select Form;
            // With no base chosen yet, the dialog opens at the previous selection or at 0,0 if
            // there was none.
            if (OI_IndBD.Text == "")
            {
                if (Last_BD == "") Form = new DB_Select(this, Mode, 0, 0);
                else Form = new DB_Select(this, Mode, Int32.Parse(Last_BD), Int32.Parse(Last_Off));
            }
            else
            {
                // A "Field" offset is stored one below the dialog's index, as done further down
                // for "ZP" nodes, so adding 1 reopens the dialog on the same item.
                if (OI_Offset.Tag.ToString() == "Field")
                    Form = new DB_Select(this, Mode, Int32.Parse(OI_IndBD.Tag.ToString()), Int32.Parse(OI_Offset.Text) + 1);
                else
                    Form = new DB_Select(this, Mode, Int32.Parse(OI_IndBD.Tag.ToString()), Int32.Parse(OI_Offset.Text));
            }

            // Mono clears a tree's selection when its dialog closes, so the chosen node is kept here.
            TreeNode chosen = Form.SelectTree.SelectedNode;
            Form.SelectTree.AfterSelect += (s, a) => chosen = a.Node;
            Form.ShowDialog();
            // All three separators must be present before parsing. Otherwise the dialog's answer
            // is ignored and the controls keep their values.
            if (Form.DialogResult == DialogResult.OK)
                if (ReturnSelect != String.Empty)
                    if (ReturnSelect.IndexOf('|') != -1)
                        if (ReturnSelect.IndexOf('/') != -1)
                            if (ReturnSelect.IndexOf('_') != -1)
                            {
                                // Each length is the separator position minus the parts already
                                // taken. For "12|5/4_3": BD = "12", Indx starts at 3 with length 4
                                // - 3 = 1, giving "5". Len has length 6 - (2+1+2) = 1, giving "4".
                                // type has length 8 - (2+1+1+3) = 1, giving "3".
                                string BD = ReturnSelect.Substring(0, ReturnSelect.IndexOf('|'));
                                string Indx = ReturnSelect.Substring(ReturnSelect.IndexOf('|') + 1, ReturnSelect.IndexOf('/') - (BD.Length + 1));
                                string Len = ReturnSelect.Substring(ReturnSelect.IndexOf('/') + 1, ReturnSelect.IndexOf('_') - (BD.Length + Indx.Length + 2));
                                string type = ReturnSelect.Substring(ReturnSelect.IndexOf('_') + 1, ReturnSelect.Length - (BD.Length + Indx.Length + Len.Length + 3));
                                // An unknown type code aborts the whole selection before any
                                // control is changed.
                                ParamType PRecord = (ParamType)T_ParamType.Lookup(Int32.Parse(type));
                                if (PRecord == null) return;
                                // The first two characters of the chosen node's name decide
                                // whether the offset is taken as a field offset or a header
                                // offset.
                                string HeadPar = chosen.Name.Substring(0, 2);
                                // The text box shows the index that Get_DBIndx derives from the
                                // base Id, while the Tag keeps the Id itself for saving.
                                OI_IndBD.Text = Get_DBIndx(Int32.Parse(BD)).ToString();
                                OI_IndBD.Tag = BD;
                                if (HeadPar == "ZP")
                                {
                                    // A field offset is shown and stored as the dialog index minus
                                    // one. Index 5 becomes offset 4 and reopens at 5.
                                    OI_Offset.Text = (Int32.Parse(Indx) - 1).ToString();
                                    OI_Offset.Tag = "Field";
                                }
                                else
                                {
                                    OI_Offset.Text = Indx;
                                    OI_Offset.Tag = "Head";
                                }
                                
                                OI_Type.Text = type + "-" + PRecord.EnName;
                                OI_Type.Tag = type;
                                OI_Len.Text = Len;
                                // Last_BD holds the base Id, as the Tag does. Both select handlers
                                // share Last_BD and Last_Off.
                                Last_BD = BD;
                                Last_Off = Indx;
                            }
        }

        /// <summary>
        /// Nothing is saved when the grid has no rows, since there is no current record to write
        /// to.
        /// </summary>
        private void pan_OI104Detail_Leave(object sender, EventArgs e)
        {
            if (OI104Grid.DefaultView.RowCount == 0) return;
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            P104_OInf OIRecord = (P104_OInf)GetCurrentRowFromGrid(OI104Grid, "Id");

            // P1 comes from the Tag (the base Id), not from the displayed index. The focus handler
            // always leaves a numeric Tag, "0" for an unbound object.
            OIRecord.P1 = short.Parse(OI_IndBD.Tag.ToString());
            // An empty offset is stored as 0.
            OIRecord.P2 = OI_Offset.Text == "" ? (short)0 : short.Parse(OI_Offset.Text);
            OIRecord.IsField = OI_Offset.Tag.ToString() == "Field";
            // P3 packs the type into its top three bits and the length minus one into its low five
            // bits, read back the same way by the focus handler. Only the low three bits of the
            // type and the low five of the stored length are kept.
            string bin = Byte2Bin(Byte.Parse(OI_Type.Tag.ToString())).Substring(5, 3);
            // An empty length gives 0. Any other length is stored one lower, so lengths 1 to 32
            // fit in five bits, and the focus handler adds 1 back. For example, type 3 with length
            // 4 packs as 011 followed by 00011.
            byte key = OI_Len.Text == "" ? (byte)0 : Byte.Parse(OI_Len.Text); if (key > 0) key--;
            bin += Byte2Bin(key).Substring(3, 5);
            OIRecord.P3 = (short)Bin2Byte(bin);


            // Each template link is whatever row the lookup reports as selected. A lookup cleared
            // with its Undo button leaves that link empty.
            OIRecord.P4 = (P104_GT1)look_T1.GetSelectedDataRow();
            OIRecord.P5 = (P104_GT2)look_T2.GetSelectedDataRow();
            OIRecord.P6 = (P104_GT3)look_T3.GetSelectedDataRow();

            // The value goes through byte before widening to short.
            OIRecord.P7 = (short)(byte)OI_NBit.Value;
            dbc.Commit();
        }

        private void P104_OIView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (P104_OIView.RowCount == 0) return;
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            P104_OInf OIRecord = (P104_OInf)GetCurrentRowFromGrid(OI104Grid, "Id");
            // P1 = 0 marks an object not bound to any base. The controls are cleared, and their
            // Tags are reset to "0" and "Head" so the Leave handler can still parse them.
            if (OIRecord.P1 == 0)
            {
                OI_IndBD.Tag = "0";
                OI_IndBD.Text = "";
                OI_Offset.Text = "";
                OI_Offset.Tag = "Head";
                OI_Type.Text = "";
                OI_Type.Tag = "0";
                OI_Len.Text = "";
                OI_NBit.Value = 0;
            }
            else
            {
                OI_IndBD.Tag = OIRecord.P1.ToString();
                // The short P1 becomes an int through its string form before being turned into the
                // displayed index.
                OI_IndBD.Text = Get_DBIndx(Int32.Parse(OIRecord.P1.ToString())).ToString();
                OI_Offset.Text = OIRecord.P2.ToString();
                if (OIRecord.IsField) OI_Offset.Tag = "Field";
                else OI_Offset.Tag = "Head";
                // This reverses the packing done on Leave. The first three binary digits are the
                // type and the last five are the length minus one, so stored 00011 is shown as 4.
                string bin = Byte2Bin((byte)OIRecord.P3);
                string ttype = Bin2Byte(bin.Substring(0, 3)).ToString();
                ParamType PRecord = (ParamType)T_ParamType.Lookup(Int32.Parse(ttype));
                if (PRecord == null) return;
                OI_Type.Text = ttype + "-" + PRecord.EnName;
                OI_Type.Tag = Bin2Byte(bin.Substring(0, 3)).ToString();
                OI_Len.Text = (Bin2Byte(bin.Substring(3, 5)) + 1).ToString();
                // The lookups are positioned by the record's index inside the focused group's
                // template collection, which relies on each lookup listing the same items in the
                // same order.
                if (OIRecord.P4 != null)
                    look_T1.ItemIndex = group.P104_GT1s.IndexOf(OIRecord.P4);
                else look_T1.EditValue = null;
                if (OIRecord.P5 != null)
                    look_T2.ItemIndex = group.P104_GT2s.IndexOf(OIRecord.P5);
                else look_T2.EditValue = null;
                if (OIRecord.P6 != null)
                    look_T3.ItemIndex = group.P104_GT3s.IndexOf(OIRecord.P6);
                else look_T3.EditValue = null;
                OI_NBit.Value = OIRecord.P7;
            }
        }


        private void pan104_head_Leave(object sender, EventArgs e)
        {
            // Header values are copied only while the 104 option is checked, into the first record
            // of T_P104Head. No Commit is called here.
            if (ch_P104.Checked)
            {
                P104Head pan104 = (P104Head)T_P104Head[0];
                pan104.P1 = (short)Vers104.Value; //Версия 104 схемы
                pan104.P3 = (int)P104_Adress.Value; //OA
                pan104.P4 = (short)P104_AdrLen.Value; //Длина адреса элементов
                pan104.P4_1 = (short)P104_AdrASDULen.Value;//Длина адреса ASDU
                pan104.P5 = (short)P104_MaxSend.Value; //МАКС длинна сообщения для передачи
                pan104.P6 = (short)P104_MaxReceive.Value; //МАКС длинна сообщения для приема
            }

        }
        #endregion

        private void xPage_Bank_Leave(object sender, EventArgs e)
        {
            // The free SRAM value is copied into the default register record and committed as soon
            // as the page is left.
            DefRegRecord.SRAM_Free = (int)SRAM_Free.Value;
            dbc.Commit();
        }

        #region Procedures104_T2

        private void b_AddT2_Click(object sender, EventArgs e)
        {
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            if (group == null) return;
            // A new T2 template starts with C1 = 1 and C0 = 0, which the T2 lookup shows as "1 /
            // 0".
            P104_GT2 Tr2 = new P104_GT2(dbc._MainSession) { Id_Group = group, C1 = 1, C0 = 0 };
            dbc.Commit();
            T_P104_GT2.Reload();
        }

        private void b_DelT2_Click(object sender, EventArgs e)
        {
            
            if (V_GT2.RowCount == 0) return;
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            P104_GT2 T2Record = (P104_GT2)GetCurrentRowFromGrid(G_GT2, "Id");
            bool Found = false;
            // The scan covers every object of the focused group. Any object whose P5 points to
            // this template blocks the delete, so no object is left linked to a deleted template.
            foreach (P104_OInf item in group.P104_OInfs)
                if(item.P5 != null)
                    if (item.P5.Id == T2Record.Id)
                        Found = true;
            if (!Found)
            {
                if (T2Record != null)
                    if (System.Windows.Forms.MessageBox.Show("Удалить текущую запись?", "Удаление записи", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error) == DialogResult.OK)
                    {
                        T2Record.Delete();
                        dbc.Commit();
                    }
            }
            else System.Windows.Forms.MessageBox.Show("На эту запись есть ссылка в объектах информации. Сначала удалите связь.", "Удаление записи");
        }
        #endregion

        #region Procedures104_T3
        private void b_AddT3_Click(object sender, EventArgs e)
        {
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            if (group == null) return;
            // A new T3 template starts with Appertur = 0.
            P104_GT3 T3 = new P104_GT3(dbc._MainSession) { Id_Group = group, Appertur = 0 };
            dbc.Commit();
            T_P104_GT3.Reload();
        }

        private void b_DelT3_Click(object sender, EventArgs e)
        {
            
            if (V_GT3.RowCount == 0) return;
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            P104_GT3 T3Record = (P104_GT3)GetCurrentRowFromGrid(G_GT3, "Id");
            bool Found = false;
            // This works like the T2 check but on P6, the T3 link.
            foreach (P104_OInf item in group.P104_OInfs)
                if(item.P6 != null)
                    if (item.P6.Id == T3Record.Id)
                        Found = true;
            if (!Found)
            {
                if (T3Record != null)
                    if (System.Windows.Forms.MessageBox.Show("Удалить текущую запись?", "Удаление записи", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.OK)
                    {
                        T3Record.Delete();
                        dbc.Commit();
                    }
            }
            else System.Windows.Forms.MessageBox.Show("На эту запись есть ссылка в объектах информации. Сначала удалите связь.", "Удаление записи");
        }

        #endregion

        private void look_T2_GetNotInListValue(object sender, GetNotInListValueEventArgs e)
        {
            // For the IND field the T2 lookup builds its text as "C1 / C0" from the row at the
            // same position in T_P104_GT2, so both lists must share their order.
            if (e.FieldName.ToUpper() == "IND")
                e.Value = ((P104_GT2)T_P104_GT2[e.RecordIndex]).C1.ToString() + " / " +((P104_GT2)T_P104_GT2[e.RecordIndex]).C0.ToString();
        }

        /// <summary>
        /// The lookup sources are reloaded on entry, so templates added since the last visit can be
        /// chosen.
        /// </summary>
        private void pan_OI104Detail_Enter(object sender, EventArgs e)
        {
            ( look_T1.Properties.DataSource as XPCollection<P104_GT1>).Reload();
            ( look_T2.Properties.DataSource as XPCollection<P104_GT2>).Reload();
            ( look_T3.Properties.DataSource as XPCollection<P104_GT3>).Reload();
        }

        private void Tab_104BDP_Leave(object sender, EventArgs e)
        {
            // Leaving the tab commits any pending session changes.
            dbc.Commit();
        }

        private void look_T2_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Undo button clears the link only when one is set and the user confirms. The
            // detail panel's Leave handler then stores the empty lookup.
            if (e.Button.Kind == ButtonPredefines.Undo)
                if (look_T2.EditValue != null)
                    if (MessageBox.Show("Очистить значение?", "Привязка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        look_T2.EditValue = null;
        }

        private void look_T3_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Undo)
                if (look_T3.EditValue != null)
                    if (MessageBox.Show("Очистить значение?", "Привязка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        look_T3.EditValue = null;
        }

        private void look_T1_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Undo)
                if (look_T1.EditValue != null)
                    if (MessageBox.Show("Очистить значение?", "Привязка записи", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        look_T1.EditValue = null;
        }

        #region Procedure for 104 patern_T1

        /// <summary>
        /// A new T1 template gets only its group. Its fields are filled in through the T1 detail
        /// panel.
        /// </summary>
        private void b_AddT1_Click(object sender, EventArgs e)
        {
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            if (group == null) return;
            P104_GT1 Tr1 = new P104_GT1(dbc._MainSession) { Id_Group = group };
            dbc.Commit();
            T_P104_GT1.Reload();
        }

        private void b_DelT1_Click(object sender, EventArgs e)
        {
            if (V_GT1.RowCount == 0) return;
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            P104_GT1 T1Record = (P104_GT1)GetCurrentRowFromGrid(G_GT1, "Id");
            bool Found = false;
            // This works like the T2 check but on P4, the T1 link.
            foreach (P104_OInf item in group.P104_OInfs)
                if(item.P4 != null)
                    if (item.P4.Id == T1Record.Id)
                        Found = true;
            if (!Found)
            {
                if (T1Record != null)
                    if (System.Windows.Forms.MessageBox.Show("Удалить текущую запись?", "Удаление записи", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.OK)
                    {
                        T1Record.Delete();
                        dbc.Commit();
                    }
            }
            else System.Windows.Forms.MessageBox.Show("На эту запись есть ссылка в объектах информации. Сначала удалите связь.", "Удаление записи");
        }

        private void V_GT1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.VisibleIndex == 0)
            {
                // The same "Запись №n" numbering is used by the T1 lookup, so a template has the
                // same number in the grid and in the lookup.
                e.DisplayText = "Запись №" + (e.ListSourceRowIndex + 1).ToString();
            }
        }

        private void look_T1_GetNotInListValue(object sender, GetNotInListValueEventArgs e)
        {
            // The T1 lookup labels a row by its 1-based position. Record index 2 is shown as
            // number 3.
            if (e.FieldName.ToUpper() == "IND")
                e.Value = "Запись №" + (e.RecordIndex + 1).ToString();
        }

        private void b_SelectT1_Click(object sender, EventArgs e)
        {
            string BDOff;
            // One handler serves both select buttons. The sender's name chooses between the date
            // field and the time field, both for the dialog's starting offset and for where the
            // result goes.
            if ((sender as SimpleButton).Name == b_SelectT1.Name)
            {
                BDOff = t_T1_DateOff.Text;
            }
            else
            {
                BDOff = t_T1_TimeOff.Text;
            }
            // An empty offset counts as 0, so the dialog opens at index 1.
            if (BDOff == "") BDOff = "0";
            ReturnSelect = String.Empty;
            int Mode = 30;
            DB_Select Form;
            if (t_IndBDT1.Text == "")
            {
                if (Last_BD == "") Form = new DB_Select(this, Mode, 0, 0);
                else Form = new DB_Select(this, Mode, Int32.Parse(Last_BD), Int32.Parse(Last_Off));
            }
            else
            {
                // Unlike the object selector, the starting offset is always the stored offset plus
                // one, and the result's index is stored unchanged.
                Form = new DB_Select(this, Mode, Int32.Parse(t_IndBDT1.Tag.ToString()), Int32.Parse(BDOff) + 1);
            }
            // Mono clears a tree's selection when its dialog closes, so the chosen node is kept here.
            TreeNode chosen = Form.SelectTree.SelectedNode;
            Form.SelectTree.AfterSelect += (s, a) => chosen = a.Node;
            Form.ShowDialog();
            if (Form.DialogResult == DialogResult.OK)
                if (ReturnSelect != String.Empty)
                    if (ReturnSelect.IndexOf('|') != -1)
                        if (ReturnSelect.IndexOf('/') != -1)
                            if (ReturnSelect.IndexOf('_') != -1)
                            {
                                string BD = ReturnSelect.Substring(0, ReturnSelect.IndexOf('|'));
                                string Indx = ReturnSelect.Substring(ReturnSelect.IndexOf('|') + 1, ReturnSelect.IndexOf('/') - (BD.Length + 1));
                                string Len = ReturnSelect.Substring(ReturnSelect.IndexOf('/') + 1, ReturnSelect.IndexOf('_') - (BD.Length + Indx.Length + 2));
                                string type = ReturnSelect.Substring(ReturnSelect.IndexOf('_') + 1, ReturnSelect.Length - (BD.Length + Indx.Length + Len.Length + 3));
                                ParamType PRecord = (ParamType)T_ParamType.Lookup(Int32.Parse(type));
                                if (PRecord == null) return;
                                string HeadPar = chosen.Name.Substring(0, 2);
                                t_IndBDT1.Text = Get_DBIndx(Int32.Parse(BD)).ToString();
                                t_IndBDT1.Tag = BD;
                                if ((sender as SimpleButton).Name == b_SelectT1.Name)
                                {
                                    t_T1_DateOff.Text = Indx;
                                    t_T1_DateType.Text = type + "-" + PRecord.EnName;
                                    t_T1_DateType.Tag = type;
                                    t_T1_DateLen.Text = Len;
                                }
                                else
                                {
                                    t_T1_TimeOff.Text = Indx;
                                    t_T1_TimeType.Text = type + "-" + PRecord.EnName;
                                    t_T1_TimeType.Tag = type;
                                    t_T1_TimeLen.Text = Len;
                                }
                                // The chosen base and index become the default start for the next
                                // selection in either handler.
                                Last_BD = BD;
                                Last_Off = Indx;
                            }
        }

        private void V_GT1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (V_GT1.RowCount == 0) return;
            P104Groups group = (P104Groups)GetCurrentRowFromGrid(Groups104Grid, "Id");
            P104_GT1 T1Record = (P104_GT1)GetCurrentRowFromGrid(G_GT1, "Id");

            // The base Id goes in the Tag and the displayed index in the Text, in the same split
            // the object editor uses.
            t_IndBDT1.Tag = T1Record.Id_BD.ToString();
            t_IndBDT1.Text = Get_DBIndx(Int32.Parse(T1Record.Id_BD.ToString())).ToString();
            // GetFromType is used directly as the combo box index.
            cb_TypeT1.SelectedIndex = T1Record.GetFromType;
            ParamType PRecord = (ParamType)T_ParamType.Lookup(T1Record.Data_Type);
            // When the data type is not found in T_ParamType, the date and time controls are not
            // updated.
            if (PRecord == null) return;

            t_T1_DateType.Text = T1Record.Data_Type.ToString() + "-" + PRecord.EnName;
            t_T1_DateType.Tag = T1Record.Data_Type.ToString();
            t_T1_DateLen.Text = T1Record.Data_Len.ToString();
            t_T1_DateOff.Text = T1Record.Data_Off.ToString();

            PRecord = (ParamType)T_ParamType.Lookup(T1Record.Time_Type);
            if (PRecord == null) return;
            t_T1_TimeType.Text = T1Record.Time_Type.ToString() + "-" + PRecord.EnName;
            t_T1_TimeType.Tag = T1Record.Time_Type.ToString();
            t_T1_TimeLen.Text = T1Record.Time_Len.ToString();

            t_T1_TimeOff.Text = T1Record.Time_Off.ToString();
        }

        private void pan_T1_Detail_Leave(object sender, EventArgs e)
        {
            if (V_GT1.RowCount == 0) return;
            P104_GT1 T1Record = (P104_GT1)GetCurrentRowFromGrid(G_GT1, "Id");
            // Every Tag and text field must hold an integer here, because Int32.Parse throws on an
            // empty or non-numeric value before anything is committed.
            T1Record.Id_BD = Int32.Parse(t_IndBDT1.Tag.ToString());
            // With no combo selection the index is -1. In the default unchecked context the byte
            // cast turns it into 255 before it is widened to short.
            T1Record.GetFromType = (short)(byte)cb_TypeT1.SelectedIndex;
            T1Record.Data_Type = Int32.Parse(t_T1_DateType.Tag.ToString());
            T1Record.Data_Len = Int32.Parse(t_T1_DateLen.Text);
            T1Record.Data_Off = Int32.Parse(t_T1_DateOff.Text);
            T1Record.Time_Type = Int32.Parse(t_T1_TimeType.Tag.ToString());
            T1Record.Time_Len = Int32.Parse(t_T1_TimeLen.Text);
            T1Record.Time_Off = Int32.Parse(t_T1_TimeOff.Text);
            dbc.Commit();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here. The base Form disposes the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
