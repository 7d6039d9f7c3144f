/*
 * Lets a user edit three kinds of MB records (MB_Cell, MB_DInp and MB_Reg) stored through
 * DevExpress XPO, and handles the route-pattern tree. Selecting a node in MB_tree opens the
 * matching tab and fills it. It also puts "Add" or "Edit" into that tab's OK button Tag, and the
 * OK handler reads this Tag to decide whether to create a new object or look up the selected one.
 * The OK handler then copies the form values, commits through dbc and updates or rebuilds the
 * tree. Node names follow "Prefix_Id", and each handler gets the Id back by parsing the text after
 * the first underscore. In the route part, each tree-list node's Tag holds a PatternSave, and the
 * focused node's pattern is rewritten from _patternView events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SOLLEVO._2RCS_DB;

using DevExpress.Xpo;


namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        // обработчик изменения регистра из дерева регистров
        private void MB_tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Removes a parenthesised suffix from the node name, so "Cell_5(x)" becomes "Cell_5".
            // The test is > 0, so a "(" at position 0 leaves the name unchanged.
            string SelectNodeName;
            if (MB_tree.SelectedNode.Name.IndexOf("(") > 0)
                SelectNodeName = MB_tree.SelectedNode.Name.Substring(0, MB_tree.SelectedNode.Name.IndexOf("("));
            else
                SelectNodeName = MB_tree.SelectedNode.Name;
            // Both are cleared on every selection, whatever kind of node was picked.
            id_f = 0;
            id_l = 0;
            // Only the "Cell", "DI" and "Reg" categories are handled; any other value leaves the
            // tab page and buttons as they were.
            switch (GetMBType(MB_tree.SelectedNode))
            {
                case "Cell":
                    MBTab.SelectedTabPage = Page_Cell;
                    // The root node means add mode: the fields get default values, the button Tag
                    // becomes "Add", and delete is disabled because there is nothing to delete.
                    if (SelectNodeName == "Root_Cell")
                    {
                        rb_MB_Cell_Ind.Checked = true;
                        N_NumBit.Value = 1;
                        t_NBD_Cell.Text = "";
                        b_Cell_OK.Text = "Добавить";
                        b_Cell_OK.Tag = "Add";
                        b_Cell_Del.Enabled = false;
                    }
                    else
                    {
                        // поиск ячейки в базе
                        int ID = int.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1, SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
                        // The Id is the text after the first underscore, so node "Cell_12" gives
                        // 12. Lookup returns null when no loaded cell has that key.
                        MB_Cell Cell = (MB_Cell)T_MB_Cell.Lookup(ID);
                        if (Cell == null)
                        {
                            MessageBox.Show("Ошибка поиска ячейки", "Ошибка");
                            // Breaking here skips the button reset below, so OK and cancel keep
                            // whatever state they had before.
                            break;
                        }
                        // заполнение полей формы 
                        rb_MB_Cell_Ind.Checked = (Cell.CType == 0);
                        rb_MB_Cell_Adr.Checked = (Cell.CType == 1);
                        N_NumBit.Value = Cell.NBit;
                        // Atr1 holds the database Id as a string, or the address for type 1. The
                        // text box shows the index from Get_DBIndx (or the address), and the raw
                        // value is kept in Tag, which b_Cell_OK_Click reads back.
                        t_NBD_Cell.Text = Cell.CType == 0 ? Get_DBIndx(int.Parse(Cell.Atr1)).ToString() : Cell.Atr1;
                        t_NBD_Cell.Tag = Cell.Atr1;
                        b_Cell_OK.Text = "Сохранить";
                        b_Cell_OK.Tag = "Edit";
                        b_Cell_Del.Enabled = true;
                    }
                    // Disabled after the fields are filled, so any change handlers raised while
                    // filling do not leave save and cancel enabled for an unchanged record.
                    b_Cell_OK.Enabled = false;
                    b_Cell_No.Enabled = false;
                    break;

                case "DI":
                    MBTab.SelectedTabPage = Page_DI;
                    if (SelectNodeName == "Root_DI")
                    {
                        N_NumBit_DI.Value = 1;
                        N_NumRow_DI.Value = 0;
                        t_ParVal_DI.Text = "";
                        t_NBD_DI.Text = "";
                        b_DI_OK.Text = "Добавить";
                        b_DI_OK.Tag = "Add";
                        b_DI_Del.Enabled = false;
                    }
                    else
                    {
                        // поиск ячейки в базе
                        int ID = int.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1, SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
                        MB_DInp DInp = (MB_DInp)T_MB_DInp.Lookup(ID);
                        if (DInp == null)
                        {
                            MessageBox.Show("Ошибка поиска дискретного входа", "Ошибка");
                            break;
                        }
                        // заполнение полей формы 
                        N_NumBit_DI.Value = DInp.NBit;
                        N_NumRow_DI.Value = DInp.NRow;
                        t_ParVal_DI.Text = DInp.Atr1.ToString();
                        // The text box shows the index from Get_DBIndx, and the Tag keeps the raw
                        // NDB value, which b_DI_OK_Click parses back.
                        t_NBD_DI.Text = Get_DBIndx(DInp.NDB).ToString();
                        t_NBD_DI.Tag = DInp.NDB.ToString();
                        b_DI_OK.Text = "Сохранить";
                        b_DI_OK.Tag = "Edit";
                        b_DI_Del.Enabled = true;
                    }
                    b_DI_OK.Enabled = false;
                    b_DI_No.Enabled = false;
                    break;

                case "Reg":
                    MBTab.SelectedTabPage = Page_Reg;
                    if (SelectNodeName == "Root_Reg")
                    {
                        t_NDB_Reg.Text = "";
                        t_ParVal_Reg.Text = "";
                        t_BDType.Text = "";
                        t_BDLen.Text = "";
                        n_MBReg_Len.Value = 1;
                        cb_MBReg_Type.SelectedIndex = 0;
                        C1.Text = "1";
                        C0.Text = "0";
                        n_MBReg_NRow.Value = 0;
                        b_Reg_OK.Text = "Добавить";
                        b_Reg_OK.Tag = "Add";
                        b_Reg_Del.Enabled = false;
                    }
                    else
                    {
                        // поиск регистра в базе
                        int ID = int.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1, SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
                        MB_Reg Reg = (MB_Reg)T_MB_Reg.Lookup(ID);
                        if (Reg == null)
                        {
                            MessageBox.Show("Ошибка поиска регистра", "Ошибка");
                            break;
                        }
                        // заполнение полей формы 
                        t_NDB_Reg.Text = Get_DBIndx(Reg.BDInd).ToString();
                        // The Tag keeps the raw BDInd value that b_Reg_OK_Click stores back. The
                        // Text shows the index from Get_DBIndx.
                        t_NDB_Reg.Tag = Reg.BDInd.ToString();
                        t_ParVal_Reg.Text = Reg.ParOff.ToString();
                        t_BDLen.Text = Reg.BDLen.ToString();
                        int BDType = Reg.BDType;
                        ParamType pt = (ParamType)T_ParamType.Lookup(BDType);
                        // When the type is not found, the remaining fields, the Edit tag and the
                        // button reset are all skipped.
                        if (pt == null)
                            break;
                        // The text has the form "<number>-<EnName>". b_Reg_OK_Click takes back
                        // only the digits before the first dash.
                        t_BDType.Text = BDType.ToString() + "-" + pt.EnName;
                        n_MBReg_Len.Value = Reg.RegLen;
                        // RegType is used directly as the combo index, so it must lie within the
                        // combo's item range.
                        cb_MBReg_Type.SelectedIndex = Reg.RegType;
                        C1.Text = Reg.C1;
                        C0.Text = Reg.C0;
                        n_MBReg_NRow.Value = Reg.RecInd;
                        b_Reg_OK.Text = "Сохранить";
                        b_Reg_OK.Tag = "Edit";
                        b_Reg_Del.Enabled = true;
                    }
                    b_Reg_OK.Enabled = false;
                    b_Reg_No.Enabled = false;
                    break;
            }
        }

        // обработчики событий ячеек
        // изменения данных ячейки
        private void b_Cell_OK_Click(object sender, EventArgs e)
        {
            uint BDID;
            // Reads the Tag and not the visible text. The Tag holds the raw database Id when the
            // cell type is 0, or the address when it is 1. If it does not parse as a uint, nothing
            // is saved.
            if (!uint.TryParse(t_NBD_Cell.Tag.ToString(), out BDID))
            {
                MessageBox.Show("Значение не выбрано или выбрано неправильно.", "Ошибка");
                return;
            }
            // поиск базы данных
            DB dbmb = (DB)T_DB.Lookup((int)BDID);
            // A database is needed only for the index type. An address cell passes even when no DB
            // has that number.
            if (dbmb == null && rb_MB_Cell_Ind.Checked)
            {
                MessageBox.Show("Произоше сбой в определении базы данных.", "Ошибка");
                return;
            }
            MB_Cell Cell;
            // "Add" was put in the Tag by MB_tree_AfterSelect when the root node was selected.
            if (b_Cell_OK.Tag.ToString() == "Add")
            {
                // добавляем новую ячейку 
                int Id = dbc.Get_MaxId(typeof(MB_Cell), "Id", false) + 1;
                // The new Id is one above the largest Id that dbc.Get_MaxId reports for MB_Cell.
                Cell = new MB_Cell(dbc._MainSession);
                // применяем свойства
                Cell.Id = Id;

                // поиск свободного индекса
                int NewIdx = 1;
                // Idx becomes one above the largest existing Idx, so Idx values 1, 4 and 2 give 5,
                // and an empty list gives 1. Gaps left by deletions are not reused.
                foreach (MB_Cell i in T_MB_Cell)
                {
                    if (i.Idx >= NewIdx)
                        NewIdx = i.Idx + 1;
                }
                Cell.Idx = NewIdx;
                // Every new record is tied to DefRegRecord.
                Cell.Reg_Id = DefRegRecord;
            }
            else
            {
                // корректируем данные ячейки 
                // поиск ячейки
                string SelectNodeName = MB_tree.SelectedNode.Name;
                // Same "Prefix_Id" parse as in MB_tree_AfterSelect, applied to the full node name.
                int ID = int.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1, SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
                Cell = (MB_Cell)T_MB_Cell.Lookup(ID);
                if (Cell == null)
                {
                    MessageBox.Show("Ошибка поиска ячейки", "Ошибка");
                    return;
                }
            }
            // применяем свойства
            if (rb_MB_Cell_Ind.Checked)
                Cell.CType = 0;
            else
                Cell.CType = 1;
            Cell.NBit = (int)N_NumBit.Value;
            // Atr1 stores the raw number as a string for both types. MB_tree_AfterSelect decides
            // how to show it by reading CType.
            Cell.Atr1 = BDID.ToString();
            // регенирируем имя ячейки
            string CN = "№" + Cell.Id.ToString();
            // Builds the node text. For example, cell Id 7 of the index type with Get_DBIndx
            // giving 3 becomes "№7 (база №3)", and an address cell with address 40 becomes "№7
            // (адрес 40)".
            if (rb_MB_Cell_Ind.Checked)
                CN += " (база №" + Get_DBIndx((int)BDID).ToString() + ")";
            else
                CN += " (адрес " + BDID.ToString() + ")";
            // выполняем команду сохранения изменений
            dbc.Commit();
            // After the commit, a new cell is added to T_MB_Cell and placed under Root_Cell. Its
            // node name "Cell_<Id>" matches the format the other handlers parse.
            if (b_Cell_OK.Tag.ToString() == "Add")
            {
                // если добавляли новую ячейку, то добавляем в список
                T_MB_Cell.Add(Cell);
                TreeNode CellNode = MB_tree.Nodes["Root_Cell"];
                TreeNode Node = new TreeNode();
                Node.Name = "Cell_" + Cell.Id.ToString();
                Node.Text = CN;
                CellNode.Nodes.Add(Node);
            }
            else
                MB_tree.SelectedNode.Text = CN;
            // структура сохранена
            b_Cell_OK.Enabled = b_Cell_No.Enabled = false;
            // чтобы дерево отображалось корректно переходим в корень 
            // дерева и переступаем обратно на последний выбранный элемент
            TreeNode Tmp = MB_tree.SelectedNode;
            // Selecting the root and then Tmp again raises AfterSelect for Tmp, which reloads the
            // page from the saved record. After an add, Tmp is the root itself, so the page
            // returns to add mode with default values.
            MB_tree.SelectedNode = MB_tree.Nodes.Find("Root_Cell", false)[0];
            MB_tree.SelectedNode = Tmp;
            MB_tree.Focus();
            DisableActualCommpil();
        }

        // обработчик изменения параметров ячейки
        private void N_NumBit_ValueChanged(object sender, EventArgs e)
        {
            // Any change to a cell field makes save and cancel available.
            b_Cell_OK.Enabled = b_Cell_No.Enabled = true;
        }

        // обработчик отмены изменений ячейки
        private void b_Cell_No_Click(object sender, EventArgs e)
        {
            // Cancel only disables the buttons. The edited values stay in the fields until a node
            // is selected again.
            b_Cell_OK.Enabled = b_Cell_No.Enabled = false;
        }
        // обработчик удаления ячейки
        private void b_Cell_Del_Click(object sender, EventArgs e)
        {

            // поиск ячейки
            string SelectNodeName = MB_tree.SelectedNode.Name;
            int ID = int.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1, SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
            // The Id comes from the text after the first underscore of the selected node's name.
            MB_Cell Cell = (MB_Cell)T_MB_Cell.Lookup(ID);
            if (Cell == null)
            {
                MessageBox.Show("Ошибка поиска ячейки", "Ошибка");
                return;
            }
            // запрашиваем подтверждение на удаление
            if (MessageBox.Show("Удалить ячейку <" + Cell.Idx.ToString() + ">?", "Удаление ячейки",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) != DialogResult.OK)
                return;
            // производим удаление ячейки
            Cell.Delete();
            // The tree node is removed before the commit. The Idx of the deleted cell is freed but
            // will not be reused unless it was the largest.
            MB_tree.SelectedNode.Remove();
            // выполняем команду сохранения изменений
            dbc.Commit();
        }
        // обработчик изменения ссылки на базу
        private void t_NBD_DI_TextChanged(object sender, EventArgs e)
        {
            // A change to the database link enables save and cancel for the discrete input.
            b_DI_OK.Enabled = b_DI_No.Enabled = true;
        }
        // обработчик сохранения данных о дискретном входе
        private void b_DI_OK_Click(object sender, EventArgs e)
        {
            ushort BDID, PID;
            // Both the raw database value in the Tag and the typed parameter offset must parse as
            // ushort (0–65535); otherwise the user gets an error message and nothing changes.
            if (!ushort.TryParse(t_NBD_DI.Tag.ToString(), out BDID) ||
                !ushort.TryParse(t_ParVal_DI.Text, out PID))
            {
                MessageBox.Show("Значение не выбрано или выбрано неправильно.", "Ошибка");
                return;
            }
            MB_DInp DInp;
            // As for cells, the Tag set during node selection chooses between creating and
            // editing.
            if (b_DI_OK.Tag.ToString() == "Add")
            {
                // добавляем новую ячейку 
                int Id = dbc.Get_MaxId(typeof(MB_DInp), "Id", false) + 1;
                DInp = new MB_DInp(dbc._MainSession);
                // применяем свойства
                DInp.Id = Id;

                // поиск свободного индекса
                int NewIdx = 1;
                // Same rule as for cells: one above the largest Idx in T_MB_DInp, or 1 when the
                // list is empty.
                foreach (MB_DInp i in T_MB_DInp)
                {
                    if (i.Idx >= NewIdx)
                        NewIdx = i.Idx + 1;
                }
                DInp.Idx = NewIdx;
                // A new discrete input is tied to DefRegRecord, like new cells and registers.
                DInp.Reg_Id = DefRegRecord;
            }
            else
            {
                // корректируем данные ячейки 
                // поиск ячейки
                string SelectNodeName = MB_tree.SelectedNode.Name;
                int ID = int.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1, SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
                DInp = (MB_DInp)T_MB_DInp.Lookup(ID);
                if (DInp == null)
                {
                    MessageBox.Show("Ошибка поиска дискретного входа", "Ошибка");
                    return;
                }
            }
            // применяем свойства
            DInp.NBit = (int)N_NumBit_DI.Value;
            DInp.NRow = (int)N_NumRow_DI.Value;
            // NDB keeps the raw database value, and Atr1 keeps the parameter offset as a string.
            DInp.NDB = (int)BDID;
            DInp.Atr1 = PID.ToString();

            // регенирируем имя дискретного входа
            string CN = "№" + DInp.Id.ToString();
            // pi[1] is the parameter name and pi[0] the header or device label from GetParamByOff.
            // Both are empty when the offset matches nothing.
            string[] pi = GetParamByOff(BDID, PID);
            CN += " (база №" + BDID.ToString()
                + " / " + pi[1] + " / " + pi[0] + ")";

            // выполняем команду сохранения изменений
            dbc.Commit();

            // New inputs are added under Root_DI with the name "DI_<Id>".
            if (b_DI_OK.Tag.ToString() == "Add")
            {
                // если добавляли новый дискретный вход, то добавляем в список
                T_MB_DInp.Add(DInp);
                TreeNode DISNode = MB_tree.Nodes["Root_DI"];
                TreeNode Node = new TreeNode();
                Node.Name = "DI_" + DInp.Id.ToString();
                Node.Text = CN;
                DISNode.Nodes.Add(Node);
            }
            else
                MB_tree.SelectedNode.Text = CN;
            // структура сохранена
            b_DI_OK.Enabled = b_DI_No.Enabled = false;
            // чтобы дерево отображалось корректно переходим в корень 
            // дерева и переступаем обратно на последний выбранный элемент
            TreeNode Tmp = MB_tree.SelectedNode;
            // Moving the selection away and back to Tmp raises AfterSelect for Tmp again, so the
            // page is reloaded from the saved data.
            MB_tree.SelectedNode = MB_tree.Nodes.Find("Root_Cell", false)[0];
            MB_tree.SelectedNode = Tmp;
            MB_tree.Focus();
            DisableActualCommpil();
        }
        // обработчик отмены изменений дискретного входа
        private void b_DI_No_Click(object sender, EventArgs e)
        {
            b_DI_OK.Enabled = b_DI_No.Enabled = false;
        }
        // обработчик удаления дискретного входа
        private void b_DI_Del_Click(object sender, EventArgs e)
        {
            // поиск дискретного входа
            string SelectNodeName = MB_tree.SelectedNode.Name;
            int ID = int.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1, SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
            // Looks up the discrete input by the Id taken from the node name.
            MB_DInp DInp = (MB_DInp)T_MB_DInp.Lookup(ID);
            if (DInp == null)
            {
                MessageBox.Show("Ошибка поиска ячейки", "Ошибка");
                return;
            }
            // запрашиваем подтверждение на удаление
            if (MessageBox.Show("Удалить дискретный вход <" + DInp.Idx.ToString() + ">?", "Удаление дискретного входа",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) != DialogResult.OK)
                return;
            // производим удаление ячейки
            DInp.Delete();
            // The node is removed from the tree before the deletion is committed.
            MB_tree.SelectedNode.Remove();
            // выполняем команду сохранения изменений
            dbc.Commit();
        }
        // обработчик удаления входного регистра
        private void b_Reg_Del_Click(object sender, EventArgs e)
        {
            // поиск ячейки
            string SelectNodeName = MB_tree.SelectedNode.Name;
            int ID = int.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1, SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
            // Looks up the register by the Id taken from the node name.
            MB_Reg Reg = (MB_Reg)T_MB_Reg.Lookup(ID);
            if (Reg == null)
            {
                MessageBox.Show("Ошибка поиска регистра", "Ошибка");
                return;
            }
            // запрашиваем подтверждение на удаление
            if (MessageBox.Show("Удалить входной регистр <" + Reg.Idx.ToString() + ">?", "Удаление входного регистра",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) != DialogResult.OK)
                return;
            // производим удаление ячейки
            Reg.Delete();
            // Removing a register changes the addresses that GetMBAdr gives to registers with
            // larger Ids. The tree text is not rebuilt here.
            MB_tree.SelectedNode.Remove();
            // выполняем команду сохранения изменений
            dbc.Commit();
        }


        /// <summary>
        /// Cancel only disables the buttons and leaves the field values as edited.
        /// </summary>
        private void b_Reg_No_Click(object sender, EventArgs e)
        {
            b_Reg_OK.Enabled = b_Reg_No.Enabled = false;
        }

        // обработчик изменения ссылки на базу данных регистра
        private void t_NDB_Reg_TextChanged(object sender, EventArgs e)
        {
            // A change to the database link enables save and cancel for the register.
            b_Reg_OK.Enabled = b_Reg_No.Enabled = true;
        }
        // обработчик сохранения данных о входном регистре
        private void b_Reg_OK_Click(object sender, EventArgs e)
        {
            ushort BDID, PID;
            // Checks the displayed database index and the offset as ushort before anything is
            // created or changed.
            if (!ushort.TryParse(t_NDB_Reg.Text, out BDID) ||
                !ushort.TryParse(t_ParVal_Reg.Text, out PID))
            {
                MessageBox.Show("Значение не выбрано или выбрано неправильно.", "Ошибка");
                return;
            }
            MB_Reg Reg;
            if (b_Reg_OK.Tag.ToString() == "Add")
            {
                // The new register Id is one above the current maximum Id of MB_Reg.
                int Id = dbc.Get_MaxId(typeof(MB_Reg), "Id", false) + 1;
                Reg = new MB_Reg(dbc._MainSession);
                // применяем свойства
                Reg.Id = Id;
                // поиск свободного индекса
                int NewIdx = 1;
                // Idx is one above the largest existing register Idx, or 1 when there are none.
                foreach (MB_Reg i in T_MB_Reg)
                {
                    if (i.Idx >= NewIdx)
                        NewIdx = i.Idx + 1;
                }
                Reg.Idx = NewIdx;
                // Every new register is tied to DefRegRecord.
                Reg.Reg_Id = DefRegRecord;
            }
            else
            {
                // корректируем данные ячейки 
                // поиск ячейки
                string SelectNodeName = MB_tree.SelectedNode.Name;
                int ID = int.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1, SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
                Reg = (MB_Reg)T_MB_Reg.Lookup(ID);
                if (Reg == null)
                {
                    MessageBox.Show("Ошибка поиска регистра", "Ошибка");
                    return;
                }
            }
            // применяем свойства
            byte RegLen = (byte)n_MBReg_Len.Value;
            // The combo's selected index is stored directly as the register type, which is how
            // MB_tree_AfterSelect shows it again.
            byte RegType = (byte)cb_MBReg_Type.SelectedIndex;
            Reg.RegLen = RegLen;
            Reg.RegType = RegType;
            // BDInd comes from the Tag, which holds the raw value, and not from the displayed
            // index in Text.
            Reg.BDInd = ushort.Parse(t_NDB_Reg.Tag.ToString());
            Reg.ParOff = ushort.Parse(t_ParVal_Reg.Text);
            // Both parses throw if the text is empty or not a number. t_BDType must contain a
            // dash, because the number is cut from before it: "12-Name" gives 12.
            byte BDLen = byte.Parse(t_BDLen.Text);
            byte BDType = byte.Parse(t_BDType.Text.Substring(0, t_BDType.Text.IndexOf("-")));
            Reg.BDLen = BDLen;
            Reg.BDType = BDType;
            float c;
            // The coefficients are parsed and written back with float.ToString, both using the
            // current culture, so "1.50" is stored as "1.5".
            c = float.Parse(C1.Text);
            Reg.C1 = c.ToString();
            c = float.Parse(C0.Text);
            Reg.C0 = c.ToString();
            Reg.RecInd = (byte)n_MBReg_NRow.Value;
            // регенирируем имя регистра
            string CN = "Адр:";
            // The address comes from GetMBAdr for this register's Id. The int.Parse of its own
            // ToString gives back the same value.
            int npar = Reg.Id;
            npar = GetMBAdr(int.Parse(npar.ToString()));
            CN += npar.ToString();
            string[] pi = GetParamByOff(int.Parse(t_NDB_Reg.Text), int.Parse(t_ParVal_Reg.Text));
            // The node text has the form "Адр:<address> (база №<displayed index> / <pi[1]> /
            // <pi[0]>)".
            CN += " (база №" + t_NDB_Reg.Text + " / " + pi[1] + " / " + pi[0] + ")";

            // выполняем команду сохранения изменений
            TreeNode tn = MB_tree.SelectedNode;
            // The selected node is remembered before the commit so that its name can be found
            // again after the tree is rebuilt.
            dbc.Commit();

            if (b_Reg_OK.Tag.ToString() == "Add")
            {
                // если добавляли новый входной регистр, то добавляем в список
                T_MB_Reg.Add(Reg);
                TreeNode RegNode = MB_tree.Nodes["Root_Reg"];
                TreeNode Node = new TreeNode();
                Node.Name = "Reg_" + Reg.Id.ToString();
                Node.Text = CN;
                RegNode.Nodes.Add(Node);
                // After an add, the new node is the one to select once the tree is rebuilt.
                tn = Node;
            }
            else
                MB_tree.SelectedNode.Text = CN;
            // структура сохранена
            b_Reg_OK.Enabled = b_Reg_No.Enabled = false;
            // чтобы дерево отображалось корректно перестраиваем его
            // и переступаем обратно на последний выбранный элемент
            CN = tn.Name;
            // The whole tree is rebuilt, not just one node. An address depends on the RegLen of
            // every register with a smaller Id, so one change can shift the text of later
            // registers.
            MB_tree.Nodes.Clear();
            CreateMBTree();
            MB_tree.ExpandAll();
            // Searches all levels by node name. Indexing [0] throws if the rebuilt tree has no
            // node with that name.
            MB_tree.SelectedNode = MB_tree.Nodes.Find(CN, true)[0];
            MB_tree.Focus();
            DisableActualCommpil();
        }

        /// <summary>
        /// Returns five strings: [0] is the header mark or device FName, [1] is the field or
        /// parameter name, [2] and [3] are the F_devices and L_Devices Ids, and [4] is the
        /// parameter set name. All five stay "" when no database has _BD_Id.
        /// </summary>
        public string[] GetParamByOff(int _BD_Id, int _BD_Off)
        {

            // возвращает значения 0 - имя, 1 - тип данных, 4 - наименование комплекта
            string[] s = { "", "", "", "", "" };
            // Names of the first header offsets, 0 through 5, which are indexed directly by the
            // offset.
            string[] dt = { "Год", "Месяц", "День", "Час", "Минуты", "Секунды" };
            DB db = (DB)T_DB.Lookup(_BD_Id);
            if (db == null) return s;
            byte db_type = (byte)db.Type_db;
            byte NC = (byte)db.NChanal;
            byte LH = (byte)db.LenHead;
            // Offsets 0 to LH belong to the header, and offset LH is the recorder status. With LH
            // = 6, offsets 0–5 give the dt names and 6 gives the status.
            if (_BD_Off < LH + 1)
            {
                // параметр в заголовке
                s[0] = "Заголовок";
                if (_BD_Off == LH)
                    s[1] = "Статус регистратора";
                else
                    s[1] = dt[_BD_Off];
                return s;
            }
            // The record body starts right after the status byte.
            int OffData = LH + 1;// +1 считая статус регистратора
            // A database of type 3 has no parameter body, so the strings stay empty.
            if (db_type == 3)
                // нет данных для параметров ошибочны тип базы
                return s;
            // поиск базы данных логгера
            XPCollection dv = dbc.Get_Collection(typeof(DB_In_LogDev), "Id_DB", db.Id.ToString());
            // OffData keeps growing across all logger devices linked to this database, so their
            // parameters lie one after another in the record.
            foreach (DB_In_LogDev di in dv)
            {
                // вывод параметров из базы

                L_Devices lds = (L_Devices)T_L_Devices.Lookup(di.Id_LD.Id);
                // [2], [3] and [4] are overwritten for each device. On return they describe the
                // device being walked when the match was found, or the last device.
                s[3] = lds.Id.ToString();
                // параметры в теле записи

                // номер логгера
                F_devices fdr = (F_devices)T_F_Devices.Lookup(lds.Id_F.Id);
                string FName = fdr.FName;
                s[2] = fdr.Id.ToString();
                // набор параметров
                LDevices l_id = lds.L_Id;
                s[4] = l_id.Name;
                // перебор параметров
                XPCollection dv2 = dbc.Get_Collection(typeof(L_Parameters), "Id_L", lds.Id.ToString());
                foreach (L_Parameters lp in dv2)
                {
                    // Only selected parameters take up space in the record.
                    if (lp.IsSelect)
                    {


                        // Each selected parameter takes one quality byte and then Len bytes. With
                        // LH = 6 and a first parameter of Len 4, offset 7 is its quality byte, 8
                        // is the parameter itself, and 9–11 match nothing. The next quality byte
                        // is at 12.
                        if (OffData == _BD_Off)
                        {
                            // байт установок
                            s[0] = FName;
                            s[1] = lp.ID_Par.Name + " (байт качества)";
                            return s;
                        }
                        else
                        {
                            OffData++;// при сохранении параметров байт установок сохранялся всегда
                            if (OffData == _BD_Off)
                            {
                                // точное попадание - находим параметр
                                s[0] = FName;
                                s[1] = lp.ID_Par.Name;

                            }
                        }
                        // After an exact hit the loop goes on, but OffData is then past _BD_Off
                        // and no later check can match, so the result stays.
                        OffData += lp.ID_Par.Len;
                    }
                }
            }
            return s;
        }

        // расчет адреса регистра
        public int GetMBAdr(int _ID)
        {
            int Adr = 0, cc = 0, cnt = 0;
            // The loop takes every register whose Id is below the given Id.
            // Each matching register adds ceil(RegLen/2) to the address, so a RegLen of 3 adds 2.
            foreach (MB_Reg i in T_MB_Reg)
            {
                if (i.Id < _ID)
                {
                    cnt = i.RegLen;
                    cc = cnt / 2;
                    if (cnt % 2 > 0) cc++;
                    Adr += cc;
                }
            }
            // For example, registers with Id 1 (RegLen 3) and Id 2 (RegLen 2) give Id 3 the
            // address 2 + 1 = 3. The order is by Id, not Idx, and the order of the collection does
            // not matter.
            return Adr;
        }

        void navBarItem11_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Opens the form modally with the shared dbc and the current RegId.
            DeliveryForm df = new DeliveryForm(dbc, RegId);
            df.ShowDialog();
        }

        // обработчик нажатия кнопки "Опрос"
        // проверяется соотвествие СН в проекте и подключенного логгера
        // вызывается стандартная форма опроса значений параметров
        private void pum_CurVal_Click(object sender, EventArgs e)
        {
            // Exactly one Regs record must match RegId, or the handler returns without a message.
            // Its SN must equal the serial from the main form.
            string ActualSN = mainForm.GetSN().ToString();
            XPCollection dv = dbc.Get_Collection(typeof(Regs), "Id", RegId.ToString());
            if (dv.Count != 1) return;
            if (ActualSN != ((Regs)dv[0]).SN.ToString())
            {
                MessageBox.Show("Подключенный регистратор не совпадает с открытым в проекте. Опрос текущих значений невозможен.", "Ошибка");
                return;
            }
            // The poll runs only when workModeRCC equals 1.
            if (data.workModeRCC != 1)
            {
                MessageBox.Show("Для работы этой функции регистратор необходимо перевести в технологический режим через меню главной формы.", "Ошибка");
                return;
            }
            string SelectNodeName = TreeMap.SelectedNode.Name;
            // The function index is the text after the first underscore of the TreeMap node name,
            // and it must fit in a ushort.
            ushort RegFuncindex = ushort.Parse(SelectNodeName.Substring(SelectNodeName.IndexOf("_") + 1,
                                                SelectNodeName.Length - 1 - SelectNodeName.IndexOf("_")));
            // The channel number from GetChanelNom is passed as zero-based by subtracting 1 and
            // casting to byte.
            F_DriverCurValView cv = new F_DriverCurValView(dbc, (byte)(GetChanelNom(TreeMap.SelectedNode) - 1), RegFuncindex, RegId);
            cv.ShowDialog();
        }
        #region Обработка формы маршрутов

        /// <summary>
        /// Запускается при загрузке формы
        /// </summary>
        private void LoadFormRoutes()
        {
            // Each call adds one more subscription to each event, so calling it twice would run
            // every handler twice.
            treeList_SomeRoute.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightBlue;
            _routeInside.createTreeEvent += RouteInside_createTreeEvent;
            _patternView.Change_Routes_Event += Change_Routes_Event;
            _patternView.Change_Incaps_Event += Change_Incaps_Event;
            _patternView.Change_ReOpenRoute_Event += Change_ReOpenRoute_Event;
        }


        private void Change_Routes_Event() {

            var selectedNode = treeList_SomeRoute.FocusedNode;
            // The focused node's Tag must already hold a PatternSave; TreeList1_FocusedNodeChanged
            // creates one for nodes that have no Tag.
            var pattern = (PatternSave)selectedNode.Tag;
            PatternMain p = new PatternMain();
            var adapter=_patternView.SetAdapter(new Adapter());
            // Frames, mask and identification are all read from the pattern view through the same
            // adapter, so they stay consistent with one another.
            pattern.frames = p.GetNewFrame(false, adapter);
            
            pattern.mask = p.GetMask(adapter);
            pattern.identificationLocal = p.GetIdentification(adapter);

            var list = new List<string>();
            // Element 8 of each frame is collected to build the description text.
            for (int i = 0; i < pattern.frames.Count; i++)
                list.Add(pattern.frames[i][8]);
            string Description = p.GetDescription_newPattern(list, adapter.ID);

            // The new description replaces column 0 of the focused node, and the pattern is marked
            // as a route.
            selectedNode.SetValue(0, Description);
            pattern.type = TypeNode.route;
        }

        private void Change_Incaps_Event()
        {
            var selectedNode = treeList_SomeRoute.FocusedNode;
            var pattern = (PatternSave)selectedNode.Tag;
            PatternMain p = new PatternMain();
            var adapter = _patternView.SetAdapter(new Adapter());
            pattern.frames = p.GetNewFrame(false, adapter);

            pattern.mask = p.GetMask(adapter);
            pattern.identificationLocal = p.GetIdentification(adapter);
            // Besides what a route keeps, an encapsulation pattern also stores its description
            // block and code from the view.
            pattern.incapsBlock = p.GetDescription_Incaps(adapter);
            pattern.codeIncaps = p.GetCodeIncaps(adapter);

            var list = new List<string>();
            for (int i = 0; i < pattern.frames.Count; i++)
                list.Add(pattern.frames[i][8]);
            string Description = p.GetDescription_newPattern(list, adapter.ID);

            selectedNode.SetValue(0, Description);
            // Marks the node as an encapsulation, which TreeList1_FocusedNodeChanged and
            // IsExistIncaps check.
            pattern.type = TypeNode.incaps;
        }

        private void Change_ReOpenRoute_Event(bool _checked)
        {
            var selectedNode = treeList_SomeRoute.FocusedNode;
            var pattern = (PatternSave)selectedNode.Tag;
            // Only the reopen flag changes; the rest of the pattern is left as it was.
            pattern.reOpenRoute = _checked;
            selectedNode.Tag = pattern;
        }

        /// <summary>
        /// Открывает все узлы дерева типов маршрутов
        /// </summary>
        private void ExpandRoutesButton_Click(object sender, EventArgs e)
        {
            treeList_SomeRoute.ExpandAll();
        }

        /// <summary>
        /// Закрывает все узлы дерева типов маршрутов
        /// </summary>
        private void CollapseRoutesButton_Click(object sender, EventArgs e)
        {
            treeList_SomeRoute.CollapseAll();
        }

        /// <summary>
        /// Показывает выбранный в таблице маршрутов маршрут
        /// </summary>
        /// <remarks>Обработчик события перемещения курсора по таблице маршрутов</remarks>
        private void TreeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            var focusedNode = treeList_SomeRoute.FocusedNode;
            // Returns when no node has focus, for example when the tree is empty.
            if (focusedNode == null) return;
            var pattern = (PatternSave)focusedNode.Tag;
            string route = focusedNode.GetValue(0).ToString();
            // A node without a Tag is treated as a variant, and its new pattern is stored so later
            // handlers find one.
            if (pattern == null)
            {
                pattern = new PatternSave();
                pattern.type = TypeNode.variant;
                focusedNode.Tag = pattern;
            }
            PatternMain p = new PatternMain();
            var xtra = _patternView.GetXtraTabControl();
            // The three view events are detached while the view is being filled and attached again
            // at the end. This keeps filling the controls from writing back into the focused
            // pattern.
            _patternView.Change_Incaps_Event-=Change_Incaps_Event;
            _patternView.Change_Routes_Event-=Change_Routes_Event;
            _patternView.Change_ReOpenRoute_Event-=Change_ReOpenRoute_Event;
            switch (pattern.type)
            {
                case TypeNode.incaps:
                    AddVariantButton.Enabled = true;
                    // A variant can be removed only while more than one top-level node remains.
                    RemoveVariantButton.Enabled = treeList_SomeRoute.Nodes.Count > 1;

                    AddPatternButton.Enabled = true;

                    RemovePatternButton.Enabled = false;
                    AddIncapsButton.Enabled = false;
                    RemoveIncapsButton.Enabled = true;
                    
                    _patternView.Change_Incaps_Event -= Change_Incaps_Event;
                    p.FillIncapsField(pattern.incapsBlock, pattern.codeIncaps, _patternView); 
                    // The tab to show is taken from element [0][1] of the saved identification.
                    xtra.SelectedTabPageIndex = pattern.identificationLocal[0][1];
                    break;
                case TypeNode.unknownIncaps:
                    AddVariantButton.Enabled = true;
                    RemoveVariantButton.Enabled = treeList_SomeRoute.Nodes.Count > 1;

                    AddPatternButton.Enabled = true;

                    RemovePatternButton.Enabled = false;
                    AddIncapsButton.Enabled = false;
                    RemoveIncapsButton.Enabled = true;
                    // An unknown encapsulation has no saved data to fill, so the first tab is
                    // shown.
                    xtra.SelectedTabPageIndex = 0; 
                    break;
                case TypeNode.route:

                    AddVariantButton.Enabled = true;
                    RemoveVariantButton.Enabled = treeList_SomeRoute.Nodes.Count > 1;

                    AddPatternButton.Enabled = true;

                    RemovePatternButton.Enabled = true;
                    // For a route, the check for an existing encapsulation is made among its
                    // parent's children, which are its siblings.
                    bool TheIncapsExists = IsExistIncaps(focusedNode.ParentNode);
                    AddIncapsButton.Enabled = !TheIncapsExists;
                    RemoveIncapsButton.Enabled = TheIncapsExists;

                    _patternView.Change_Routes_Event -= Change_Routes_Event;
                    p.FillXtratab(pattern.identificationLocal[0][1], pattern.frames, _patternView); 
                    xtra.SelectedTabPageIndex = pattern.identificationLocal[0][1];
                    // The tab control is placed into panel12 only once, when the panel is still
                    // empty.
                    if (panel12.Controls.Count == 0)
                        panel12.Controls.Add(xtra);
                    break;
                case TypeNode.variant:
                   _patternView.Change_ReOpenRoute_Event -= Change_ReOpenRoute_Event;
                    AddVariantButton.Enabled = true;
                    RemoveVariantButton.Enabled = treeList_SomeRoute.Nodes.Count > 1;


                    AddPatternButton.Enabled = true;

                    RemovePatternButton.Enabled = false;

                    // For a variant, the encapsulation check is made on its own children.
                    bool TheIncapsExists1 = IsExistIncaps(focusedNode);
                    AddIncapsButton.Enabled = !TheIncapsExists1;
                    RemoveIncapsButton.Enabled = TheIncapsExists1;
                    _patternView.SetReOpenRoute(pattern.reOpenRoute);
                    // Variants always show tab 5, where the reopen flag set just above is
                    // displayed.
                    xtra.SelectedTabPageIndex = 5;
                    if (panel12.Controls.Count == 0)
                        panel12.Controls.Add(xtra);
                    break;
                // A custom route only updates the buttons; the view is neither filled nor
                // switched.
                case TypeNode.customRoute:
                    AddVariantButton.Enabled = true;
                    RemoveVariantButton.Enabled = treeList_SomeRoute.Nodes.Count > 1;

                    AddPatternButton.Enabled = true;

                    RemovePatternButton.Enabled = true;
                    bool TheIncapsExists2 = IsExistIncaps(focusedNode.ParentNode);
                    AddIncapsButton.Enabled = !TheIncapsExists2;
                    RemoveIncapsButton.Enabled = TheIncapsExists2;
                    break;
            }
            // Each handler is attached once more here, so the count of subscriptions is the same
            // as it was before the detaching above.
            _patternView.Change_Routes_Event += Change_Routes_Event;
            _patternView.Change_Incaps_Event += Change_Incaps_Event;
            _patternView.Change_ReOpenRoute_Event += Change_ReOpenRoute_Event;
        }

        private bool IsExistIncaps(DevExpress.XtraTreeList.Nodes.TreeListNode _focusedNode)
        {
            // Only direct children are checked. Each child must have a PatternSave in its Tag,
            // because its type is read without a null check.
            int index = GetIndexSelected_Variant();
            int count = _focusedNode.Nodes.Count;
            var route = (string)_focusedNode.GetValue(0);
            for (int i = 0; i < count; i++)
            {
                var node = _focusedNode.Nodes[i];
                var pattern = (PatternSave)node.Tag;
                // Returns at the first child whose type is incaps or unknownIncaps.
                if (pattern.type == TypeNode.incaps || pattern.type == TypeNode.unknownIncaps)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
