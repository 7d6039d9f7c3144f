/*
 * Maintains frames grouped into variants, one tab per variant. Each variant is one string list in
 * frame_list that stores frames as consecutive 12-field records, and dataNode and
 * dataTreeListView1 mirror the selected tab's list. Cell edits, menu commands, tab changes and
 * drag-and-drop change frame_list first and then rebuild the rows through readFromFrameList and
 * recount; clearing a frame copies the rows back with fillFramesList. Tab indices and frame_list
 * indices must stay aligned, which is why the tab add and remove code orders its steps and uses
 * the addPage flag. okButtonClick validates every variant and hands frame_list to Translator with
 * TypePattern.Init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Windows.Forms.Design;
using static SOLLEVO._2RCS_Cfg.helper;
using SOLLEVO._2RCS_Cfg;

//INITIALIZATION

namespace EditRoutesNameSpace
{
    public partial class EditRoutesForm : Form
    {
        partial class initializationCommDevises : commonObject
        {
            //cell edit
            public override void CellEditFinishing(Object sender, CellEditEventArgs e)
            {
                // A cancelled edit leaves frame_list untouched.
                if (e.Cancel) return;
                // column that was edited
                int row = ((ObjectListView)dataTreeListView1).SelectedIndex;
                int col = e.Column.Index;
                // new value
                String newValue = "";
                // A value from the combo box editor is taken as the selected item's text, with no
                // range handling.
                if (e.Control == cbx)
                    newValue = (String)cbx.SelectedItem.ToString();
                else
                {
                    
                    // Column 5 (timeout) is parsed and passed through getTimePause. If parsing or
                    // that call throws, "100" is stored, the same value a new frame gets by
                    // default.
                    if (col == 5)
                     {int a;
                         try 
                         {
                            a = Convert.ToInt32( e.NewValue);
                             a = getTimePause(a);
                             newValue =a.ToString();
                        }
                         catch 
                         {
                             newValue = "100";
                         }
                     }
                     else  
                    if(col==3 || col==4)
                    {
                        // Columns 3 and 4 go through getOneByte, and any exception stores "0". For
                        // example, typing "abc" makes Convert.ToInt32 throw, so the field becomes
                        // "0".
                        int a;
                        try
                        {
                            a = Convert.ToInt32(e.NewValue);
                            a = getOneByte(a);
                            newValue = a.ToString();
                        }
                        catch
                        {
                            newValue = "0";
                        }
                    }
                       else
                    if (col == 7)
                     {int a;
                         // Column 7 is handled like column 5, but its fallback is "0".
                         try 
                         {
                            a = Convert.ToInt32( e.NewValue);
                            a = getTimePause(a);
                             newValue =a.ToString();
                        }
                         catch 
                         {
                             newValue = "0";
                         }
                     }
                     else 
                        if (col == 8)
                        {
                            // Column 8 goes through getRep and falls back to "1", matching the
                            // default attempt count of a new frame. Any other column is stored
                            // exactly as typed.
                            int temp;
                            try
                            {
                                temp = Convert.ToInt32(e.NewValue);
                                temp = getRep(temp);
                                newValue = temp.ToString();
                            }
                            catch
                            {                              
                                newValue = "1";
                            }
                        }
                        else
                    newValue = e.NewValue.ToString();
                }
                // Every branch ends here, so each edit writes one field and rebuilds the rows
                // once.
                changeValue(row, col, newValue);
            }

            /// <summary>
            /// Writes one field into the selected tab's flat list at 12 * row + column, then
            /// rebuilds dataNode from that list so the grid shows the stored value. For example,
            /// row 2, column 5 gives index 29. An out-of-range position, such as row -1 when
            /// nothing is selected, throws and is reported in a message box instead of changing
            /// anything.
            /// </summary>
            private void changeValue(int numRow, int numCol, string valueNew)
            {
                try
                {

                    int number = 0;
                    number = 12 * numRow + numCol;
                    frame_list[tabControl1.SelectedIndex][number] = valueNew;
                    //заполняет список визуальный
                    readFromFrameList(tabControl1.SelectedIndex);
                }
                catch
                {
                    MessageBox.Show("Ошибка компонента");
                }
            }
            //новая вкладка плюс
            public override void plusVariant(object sender, EventArgs e)
            {
                // addPage makes tabControl_SelectedIndexChanged return early. Selecting the new
                // tab below fires that handler before frame_list has a list for the tab, so
                // without the flag readFromFrameList would index past the end of frame_list.
                addPage = true;
                // Titles are numbered from 1, so with two tabs open the new one is titled "Вариант
                // 3".
                tabControl1.TabPages.Add("Вариант " + (tabControl1.TabPages.Count + 1).ToString());
                tabControl1.SelectedIndex = tabControl1.TabPages.Count - 1;
                // The new list is appended last, so its index equals the new tab's index.
                frame_list.Add(new List<String>());
                // Builds an empty grid for the new variant, since it has no frames to load yet.
                createTree(tabControl1.SelectedIndex);
                addPage = false;
                dataTreeListView1.ExpandAll();
            }

            public override void minusVariant(Object sender, EventArgs e)
            {
                int index = tabControl1.SelectedIndex;
                // Removing the last tab leaves the remaining titles numbered without gaps, so
                // renaming is only needed when a tab before the end was removed.
                bool lastPage = false;
                //это последняя вкладка?
                if (index == (tabControl1.TabCount - 1)) lastPage = true;
                //меньше 1й нельзя
                if (tabControl1.TabPages.Count == 1) return;
                // Removing the tab can change SelectedIndex, which runs the change handler, so the
                // list is removed from frame_list first to keep its indices matching the tabs.
                frame_list.RemoveAt(index);
                tabControl1.TabPages.Remove(tabControl1.TabPages[index]);
                //переименуем
                if (index != 0)
                    tabControl1.SelectedIndex = index - 1;
                else
                {
                    tabControl1.SelectedIndex = 0;
                    // Tab 0 stays selected, so no change event reloads the view.
                    tabControl_SelectedIndexChanged(null, null);
                }

                // For example, with tabs 1 to 3, removing tab 2 leaves titles 1 and 3, so every
                // title is rewritten as 1 and 2.
                if (!lastPage)
                {
                    for (int i = 0; i < tabControl1.TabCount; i++)
                        tabControl1.TabPages[i].Text = "Вариант " + (i + 1).ToString();
                }
            }

            /// <summary>
            /// Empties only the selected variant's list; the tab itself stays.
            /// </summary>
            public override void ClearVariant(Object sender, EventArgs e)
            {
                DialogResult result = MessageBox.Show("Удалить все фреймы данного варианта?", "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No) return;
                frame_list[tabControl1.SelectedIndex].Clear();
                // createTree binds a new empty dataNode, so the grid shows no frames.
                createTree(tabControl1.SelectedIndex);
            }
            public override void ClearAll(Object sender, EventArgs e)
            {
                DialogResult result = MessageBox.Show("Удалить все варианты и фреймы?", "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No) return;

                // Tabs after the first are removed one at a time at position 1 until one tab
                // remains; the first tab keeps its title.
                if (tabControl1.TabPages.Count > 1)
                {
                    while (tabControl1.TabPages.Count > 1)
                        tabControl1.TabPages.RemoveAt(1);
                }
                // frame_list is reduced to a single empty list so it matches the single remaining
                // tab.
                frame_list.Clear();
                frame_list.Add(new List<string>());
                createTree(tabControl1.SelectedIndex);
            }

            /// <summary>
            /// Rebuilds the columns and reloads the rows whenever another variant is selected. It
            /// is skipped while plusVariant adds a tab.
            /// </summary>
            public override void tabControl_SelectedIndexChanged(Object sender, EventArgs e)
            {
                if (addPage) return;
                createTree(tabControl1.SelectedIndex);
                readFromFrameList(tabControl1.SelectedIndex);
            }

            public override void dataTreeListView1_CellRightClick(Object sender, CellRightClickEventArgs e, EditRoutesForm form)
            {
                // Items 1 and 3 to 6 are hidden on every right-click in the grid.
                contextMenuStrip1.Items[1].Visible = false;
                contextMenuStrip1.Items[3].Visible = false;
                contextMenuStrip1.Items[4].Visible = false;
                contextMenuStrip1.Items[5].Visible = false;
                contextMenuStrip1.Items[6].Visible = false;
                form.Invalidate();

                // Items 1 and 2 are enabled only when the click landed on a row, that is, when
                // e.Model is not null.
                if (e.Model == null)
                {
                    contextMenuStrip1.Items[1].Enabled = false;
                    contextMenuStrip1.Items[2].Enabled = false;
                }
                else
                {
                    contextMenuStrip1.Items[1].Enabled = true;
                    contextMenuStrip1.Items[2].Enabled = true;
                }
            }
            /// <summary>
            /// Appends a frame at the end of the selected variant. With no selection (row -1) the
            /// frame gets default fields. Otherwise fields 1 to 9 are copied from the selected
            /// frame, and the two data fields (10 and 11) are left empty.
            /// </summary>
            public override void add_ToolStripMenuItem(Object sender, EventArgs e, String[] column, int numberSection)
            {
                int row = ((ObjectListView)dataTreeListView1).SelectedIndex;
                int number = row * 12;

                string[] arr;
                Node Note;
                // This is the frame count before the append, used as a temporary name that recount
                // replaces with the 1-based position. For example, with 3 frames the new frame is
                // named "3" and then renumbered "4".
                int max = frame_list[tabControl1.SelectedIndex].Count / 12;//кол-во строк
                if (row == -1)//пустой
                {
                    // The defaults take speed and format from baud and format, with timeout "100",
                    // attempts "1" and end delimiter "FF".
                    arr = new string[] { max.ToString(), baud, format, "0", "0", "100", "0", "0", "1", "FF", "", "" };
                    Note = new Node(max.ToString(), baud, format, "0", "0", "100", "0", "0", "1", "FF", "", "");
                }
                else
                {
                    arr = new string[] { max.ToString(), frame_list[tabControl1.SelectedIndex][number + 1],
                frame_list[tabControl1.SelectedIndex][number + 2],frame_list[tabControl1.SelectedIndex][number + 3],
                    frame_list[tabControl1.SelectedIndex][number + 4],frame_list[tabControl1.SelectedIndex][number + 5],
                    frame_list[tabControl1.SelectedIndex][number + 6],frame_list[tabControl1.SelectedIndex][number + 7],
                    frame_list[tabControl1.SelectedIndex][number + 8],frame_list[tabControl1.SelectedIndex][number + 9],"",""};

                    Note = new Node(max.ToString(), frame_list[tabControl1.SelectedIndex][number + 1],
                frame_list[tabControl1.SelectedIndex][number + 2],frame_list[tabControl1.SelectedIndex][number + 3],
                    frame_list[tabControl1.SelectedIndex][number + 4],frame_list[tabControl1.SelectedIndex][number + 5],
                    frame_list[tabControl1.SelectedIndex][number + 6],frame_list[tabControl1.SelectedIndex][number + 7],
                    frame_list[tabControl1.SelectedIndex][number + 8],frame_list[tabControl1.SelectedIndex][number + 9],"","");
                }
                

                // The 12 strings are added in record order, so they form one complete record at
                // the end of the list.
                foreach (string col in arr)
                    frame_list[tabControl1.SelectedIndex].Add(col);


                // dataNode gets the matching node directly instead of being rebuilt from
                // frame_list, and recount then fixes its name.
                dataNode.Add(Note);
                dataTreeListView1.Roots = dataNode;
                recount();
            }

            public override void removeToolStripMenuItem(Object sender, EventArgs e)
            {

                int index = ((ObjectListView)dataTreeListView1).SelectedIndex;
                int number = index * 12;
                // Removing at the same offset 12 times deletes the whole record, because each
                // removal shifts the next field down into that position. For example, row 1 has
                // offset 12, so indices 12 to 23 of the original list go.
                for (int i = number; i < (12 + number); i++)
                    frame_list[tabControl1.SelectedIndex].RemoveAt(number);
                // The node at the same position is removed, so dataNode keeps the same order as
                // the records.
                dataNode.RemoveAt(index);
                dataTreeListView1.Roots = dataNode;
                recount();
                dataTreeListView1.ExpandAll();
                dataTreeListView1.EndUpdate();
            }
            public override void clearToolStripMenuItem(Object sender, EventArgs e)
            {
                int row = ((ObjectListView)dataTreeListView1).SelectedIndex;
                // Blanks fields 1 to 10. Slot 0 (name) and slot 11 (receive) keep their values.
                // Each changeValue call reloads the rows from frame_list.
                for (int i = 1; i < 11; i++)
                    changeValue(row, i, "");
                // Copies the reloaded nodes back into the list, which also writes the current
                // 1-based names into each record's slot 0.
                fillFramesList();
            }

            /// <summary>
            /// Rewrites the selected tab's list from dataNode, 12 strings per node in column order,
            /// so the list mirrors what the grid shows.
            /// </summary>
            private void fillFramesList()
            {
                int page = tabControl1.SelectedIndex;
                frame_list[page].Clear();
                for (int i = 0; i < dataNode.Count; i++)
                {
                    frame_list[page].Add(dataNode[i].Name);
                    frame_list[page].Add(dataNode[i].Column1.ToString());
                    frame_list[page].Add(dataNode[i].Column2.ToString());
                    frame_list[page].Add(dataNode[i].Column3.ToString());
                    frame_list[page].Add(dataNode[i].Column4.ToString());
                    frame_list[page].Add(dataNode[i].Column5.ToString());
                    frame_list[page].Add(dataNode[i].Column6.ToString());
                    frame_list[page].Add(dataNode[i].Column7.ToString());
                    frame_list[page].Add(dataNode[i].Column8.ToString());
                    frame_list[page].Add(dataNode[i].Column9.ToString());
                    frame_list[page].Add(dataNode[i].Column10.ToString());
                    frame_list[page].Add(dataNode[i].Column11.ToString());
                }
            }

            /// <summary>
            /// Returns false, after showing a message, when any frame's end delimiter is invalid.
            /// Otherwise it builds the configuration from all variants and returns true.
            /// </summary>
            public override Boolean okButtonClick(Object sender, EventArgs e)
            {

                //если не в hex режиме
                if (!checkBox1.Checked) hexAscii(true, false);
                //тут проверка на конечный ограничитель ответа
                //ответом 2 символа или пусто
                for (int i = 0; i < tabControl1.TabCount; i++)
                {
                    // Field 9 of each record, the end delimiter, must be empty or exactly two
                    // characters. The default "FF" passes; "F" or "FFF" fails. All tabs are
                    // checked, and the tab number is shown 1-based.
                    for (int j = 0; j < frame_list[i].Count / 12; j++)
                    {
                        String temp = frame_list[i][9 + j * 12];
                        if (!(temp == "" || temp.Length == 2))
                        {
                            MessageBox.Show("Значение конечного ограничителя ответа в варианте №" + (i + 1) +
                                            " неправильное. Должно быть 2 символа либо пусто.");
                            // Reverts the hex conversion done at the start, without redrawing the
                            // grid.
                            if (!checkBox1.Checked) hexAscii(false, false);
                            return false;
                        }
                    }
                }
                //создали пакет
                Translator translator = new Translator();
                // The whole frame_list, covering all variants, is passed on together with
                // indexUART.
                SettClass set = new SettClass
                {
                    Frame_list = frame_list,
                    NumberChannel = indexUART
                };
                // The list built by Translator.SetSettings for the Init pattern is stored in
                // InitializationForm._frameListConfig.
                InitializationForm._frameListConfig = translator.SetSettings(set, TypePattern.Init);

                // A result with exactly two entries is emptied, so in that case the stored
                // configuration is an empty list.
                if (InitializationForm._frameListConfig.Count == 2)
                    InitializationForm._frameListConfig.Clear();

                // On success, fields converted to hex at the start stay in hex form.
                return true;
            }


            /// <summary>
            /// Converts fields 10 and 11 of every record in every variant, in place, between ASCII
            /// and hex using ASCII_Hex. Empty fields are left unchanged. reWrite reloads only the
            /// selected tab's rows; okButtonClick passes false.
            /// </summary>
            public override void hexAscii(Boolean hex, Boolean reWrite = true)
            {
                //with hex or ascii показ
                dataTreeListView1.BeginUpdate();
                for (int i = 0; i < frame_list.Count; i++)
                {
                    // These are the offsets of fields 10 and 11 in the first record. Both advance
                    // by 12 per record and restart for each tab.
                    int numberExit = 10;
                    int numberCorrectly = 11;
                    for (int j = 0; j < frame_list[i].Count / 12; j++)
                    {
                        if (hex)//to hex
                        {
                            if (frame_list[i][numberExit] != "")
                                frame_list[i][numberExit] = ASCII_Hex.ASCIItohex(frame_list[i][numberExit]);
                            if (frame_list[i][numberCorrectly] != "")
                                frame_list[i][numberCorrectly] = ASCII_Hex.ASCIItohex(frame_list[i][numberCorrectly]);
                            numberCorrectly += 12;
                            numberExit += 12;
                        }
                        else//to ascii
                        {
                            if (frame_list[i][numberExit] != "")
                                frame_list[i][numberExit] = ASCII_Hex.hexToASCII(frame_list[i][numberExit]);
                            if (frame_list[i][numberCorrectly] != "")
                                frame_list[i][numberCorrectly] = ASCII_Hex.hexToASCII(frame_list[i][numberCorrectly]);
                            numberCorrectly += 12;
                            numberExit += 12;
                        }
                    }
                }
                if (reWrite)
                    readFromFrameList(tabControl1.SelectedIndex);
                dataTreeListView1.EndUpdate();
            }

            #region dragAndDrop

            /// <summary>
            /// Moves the dragged frame to a new position in the selected tab by rebuilding its list
            /// from pieces, then reloads the rows and renumbers them. index is a 0-based insertion
            /// slot; dropping below an item moves the slot one past that item.
            /// </summary>
            public override void dragAndDrop(Node sourse, Node target, string position, int index)
            {
                //переприсваиваем
                if (position.IndexOf("BelowItem") > -1)
                    index++;
                if (position == "None") return;

                //для того чтоб не выполнялась установка в начало или в конец если мы уже 
                //вверху или внизу
                if (sourse.Name == "1" && index == 0)
                    return;
                // Source names are 1-based, so a name equal to the slot means the frame was
                // dropped directly after itself. For example, frame "3" (row 2) dropped below row
                // 2 gives index 3, and nothing moves.
                if (sourse.Name == index.ToString())
                    return;

                // Number of frames in the selected tab.
                int max = frame_list[tabControl1.SelectedIndex].Count / 12;//
                //если источник пункт последний в списке
                //и цель на первом пункте то это 2 вида замен
                bool soursTop = false;
                bool targetTop = false;
                // soursTop means the source is the first or the last frame. targetTop means the
                // slot is the start (0) or the end (max).
                if (sourse.Name == "1" || sourse.Name == max.ToString()) soursTop = true;
                if (index == 0 || index == max) targetTop = true;
                // When both are at an end, the first frame moves to the end or the last frame
                // moves to the start. Moves from first to start and from last to end never reach
                // this point: the last frame, named max, dropped at slot max returns at the name
                // check.
                if (soursTop && targetTop)
                    change_2_Pieces(sourse, target);
                else
                if (((soursTop && (!targetTop)) || ((!soursTop) && targetTop)))
                    change_3_Pieces(sourse, target, index);
                else
                {
                    //sourse в середине
                    if(index+1 < Convert.ToInt32(sourse.Name)) change_4_Pieces_Up(sourse, target, index);
                    else change_4_Pieces_Down(sourse, target, index);
                    
                }
                // When source and slot are both in the middle, the frame moves up if the slot lies
                // before its row (index + 1 < name) and down otherwise. After any rearrangement
                // the rows are rebuilt from the new list and renumbered.
                readFromFrameList(tabControl1.SelectedIndex);
                recount();

            }

            /// <summary>
            /// Splits the records into the moving frame and the rest. For source "1", sour is
            /// indices 0 to 11 and the result is rest followed by sour. Otherwise sour is the last
            /// 12 strings and the result is sour followed by rest. Example with 3 frames and source
            /// "3": the result is frames 3, 1, 2.
            /// </summary>
            private void change_2_Pieces(Node sourse, Node target)
            {
                List<String> sour = new List<string>();
                List<String> targ = new List<string>();
                int max = frame_list[tabControl1.SelectedIndex].Count;
                int K1 = 0, K12 = 12;
                int K2 = 12, K22 = max;
                if (sourse.Name != "1")
                {
                    K1 = max - 12;
                    K12 = max;
                    K2 = 0;
                    K22 = K1;
                }
                for (int i = K1; i < K12; i++)
                {
                    sour.Add(frame_list[tabControl1.SelectedIndex][i]);
                }
                for (int i = K2; i < K22; i++)
                {
                    targ.Add(frame_list[tabControl1.SelectedIndex][i]);
                }
                //меняем
                List<String> change = new List<string>();
                if (sourse.Name == "1")
                {
                    change = change.Concat(targ).ToList();
                    change = change.Concat(sour).ToList();
                }
                else
                {
                    change = change.Concat(sour).ToList();
                    change = change.Concat(targ).ToList();
                }
                // The old list object is emptied before the new list takes its slot in frame_list.
                frame_list[tabControl1.SelectedIndex].Clear();
                frame_list[tabControl1.SelectedIndex] = change;
            }

            /// <summary>
            /// Handles moves where exactly one of source and slot is at an end. part1 is always the
            /// moving frame; part2 and part3 are the frames around it.
            /// </summary>
            private void change_3_Pieces(Node sourse, Node target, int index)
            {
                int max = frame_list[tabControl1.SelectedIndex].Count;
                int old = Convert.ToInt32(sourse.Name);
                //1
                int K1 = 0, K12 = 12;//1
                int K2 = 12;
                int K22 = index * 12;
                int K3 = index * 12;
                int K32 = max;//old (24)
                bool changeFlag = true;
                bool first = false;
                bool nonefirst = false;
                if (sourse.Name == (max / 12).ToString())
                {
                    // The source is the last frame: part2 is the frames before the slot, part3 the
                    // frames from the slot up to the last one, and part1 the last frame, joined in
                    // the same order. Example with 4 frames, source "4" and index 1: 1, 4, 2, 3.
                    K2 = 0;
                    K22 = index * 12;//0
                    K3 = index * 12;//0
                    K32 = max - 12;//36
                    K1 = K32;//36
                    K12 = max;
                    changeFlag = false;
                    first = true;
                }
                else
                   if (sourse.Name != (max / 12).ToString() && sourse.Name != "1")
                {
                    // The source is in the middle and the slot is at an end: part2 is the frames
                    // before the source and part3 the frames after it.
                    K2 = 0;
                    K22 = (old - 1) * 12;//0
                    K1 = K22;//0
                    K12 = K22 + 12;//12
                    K3 = K12;//12
                    K32 = max;
                    changeFlag = false;
                    nonefirst = true;
                }
                List<String> part1 = new List<string>();
                List<String> part2 = new List<string>();
                List<String> part3 = new List<string>();

                for (int i = K1; i < K12; i++)
                    part1.Add(frame_list[tabControl1.SelectedIndex][i]);
                for (int i = K2; i < K22; i++)
                    part2.Add(frame_list[tabControl1.SelectedIndex][i]);
                for (int i = K3; i < K32; i++)
                    part3.Add(frame_list[tabControl1.SelectedIndex][i]);
                //меняем
                List<String> change = new List<string>();
                if (!nonefirst)
                {
                    change = change.Concat(part2).ToList();
                    change = change.Concat(part1).ToList();
                    change = change.Concat(part3).ToList();
                }
                else
                {
                    // Slot 0 puts the source first; otherwise the slot is the end and the source
                    // goes last. Example with 4 frames and source "3": index 0 gives 3, 1, 2, 4,
                    // and index 4 gives 1, 2, 4, 3.
                    if (index == 0)
                    {
                        change = change.Concat(part1).ToList();
                        change = change.Concat(part2).ToList();
                        change = change.Concat(part3).ToList();
                    }
                    else
                    {
                        change = change.Concat(part2).ToList();
                        change = change.Concat(part3).ToList();
                        change = change.Concat(part1).ToList();
                    }
                }
                frame_list[tabControl1.SelectedIndex].Clear();
                frame_list[tabControl1.SelectedIndex] = change;
            }

            /// <summary>
            /// Moves a middle frame up to slot index. part1 is the frames before the slot, part2
            /// the frames from the slot up to the source, part3 the source, and part4 the frames
            /// after it, joined as 1, 3, 2, 4. Example with 5 frames, source "4" and index 1: 1, 4,
            /// 2, 3, 5.
            /// </summary>
            private void change_4_Pieces_Up(Node sourse, Node target, int index)
            {
                int max = frame_list[tabControl1.SelectedIndex].Count;
                int old = Convert.ToInt32(sourse.Name);
                int K1 = 0;
                int K12 = index * 12;
                int K2 = (old - 1) * 12;
                int K22 = K2 + 12;
                int K3 = K22;
                int K32 = max;//old (24)
                //4 части
                List<String> part1 = new List<string>();
                List<String> part2 = new List<string>();
                List<String> part3 = new List<string>();
                List<String> part4 = new List<string>();

                for (int i = K1; i < K12; i++)
                    part1.Add(frame_list[tabControl1.SelectedIndex][i]);
                for (int i = K12; i < K2; i++)
                    part2.Add(frame_list[tabControl1.SelectedIndex][i]);
                for (int i = K2; i < K22; i++)
                    part3.Add(frame_list[tabControl1.SelectedIndex][i]);
                for (int i = K22; i < K32; i++)
                    part4.Add(frame_list[tabControl1.SelectedIndex][i]);


                List<String> change = new List<string>();

                change = change.Concat(part1).ToList();
                change = change.Concat(part3).ToList();
                change = change.Concat(part2).ToList();
                change = change.Concat(part4).ToList();
                frame_list[tabControl1.SelectedIndex].Clear();
                frame_list[tabControl1.SelectedIndex] = change;

            }

            /// <summary>
            /// Moves a middle frame down to just before slot index. part1 is the frames before the
            /// source, part2 the source, part3 the frames after it up to the slot, and part4 the
            /// rest, joined as 1, 3, 2, 4. Example with 5 frames, source "2" and index 4: 1, 3, 4,
            /// 2, 5.
            /// </summary>
            private void change_4_Pieces_Down(Node sourse, Node target, int index)
            {
                int max = frame_list[tabControl1.SelectedIndex].Count;
                int old = Convert.ToInt32(sourse.Name);
                int K1 = 0;
                int K12 = (old - 1) * 12;
                int K2 = K12 + 12;
                // Math.Max keeps part3's range from running backwards when the slot is not past
                // the source. For example, source "3" dropped at slot 2, above itself, gets an
                // empty part3, and the order stays the same.
                int K22 = Math.Max(index * 12, K2);
                int K3 = K22;
                int K32 = max;//old (24)
                //4 части
                List<String> part1 = new List<string>();
                List<String> part2 = new List<string>();
                List<String> part3 = new List<string>();
                List<String> part4 = new List<string>();

                for (int i = K1; i < K12; i++)
                    part1.Add(frame_list[tabControl1.SelectedIndex][i]);
                for (int i = K12; i < K2; i++)
                    part2.Add(frame_list[tabControl1.SelectedIndex][i]);
                for (int i = K2; i < K22; i++)
                    part3.Add(frame_list[tabControl1.SelectedIndex][i]);
                for (int i = K22; i < K32; i++)
                    part4.Add(frame_list[tabControl1.SelectedIndex][i]);

                List<String> change = new List<string>();
                change = change.Concat(part1).ToList();
                change = change.Concat(part3).ToList();
                change = change.Concat(part2).ToList();
                change = change.Concat(part4).ToList();
                frame_list[tabControl1.SelectedIndex].Clear();
                frame_list[tabControl1.SelectedIndex] = change;
            }


            #endregion

            /// <summary>
            /// Resets the grid: it clears the view, binds a new empty dataNode and adds the columns
            /// again. It loads no rows; callers that need the stored frames follow it with
            /// readFromFrameList.
            /// </summary>
            private void createTree(int page)
            {
                // ListView.Clear also removes columns, so FillTree adds its twelve columns to an
                // empty view.
                dataTreeListView1.Clear();
                dataNode = new List<Node>();

                dataTreeListView1.Roots = dataNode;
                FillTree(this.dataTreeListView1);

                dataTreeListView1.ExpandAll();
            }

            /// <summary>
            /// заполняет список фреймов визуальный
            /// </summary>
            public void FillTree(DataTreeListView dataTreeListView1)
            {
                // The twelve columns follow record order, so column i shows record field i. The
                // first column holds the row name and has width 0, so it is not visible. Each
                // AspectGetter reads the Node property directly.
                OLVColumn col1 = new OLVColumn("", "Name");
                col1.AspectGetter = delegate(object x) { return (x as Node).Name; };
                col1.Width = 0;

                OLVColumn col2 = new OLVColumn("Скорость", "Column1");
                col2.AspectGetter = delegate(object x) { return (x as Node).Column1; };
                col2.Width = 90;

                OLVColumn col3 = new OLVColumn("Формат", "Column2");
                col3.AspectGetter = delegate(object x) { return (x as Node).Column2; };
                col3.Width = 90;

                OLVColumn col4 = new OLVColumn("Отключение", "Column3");
                col4.AspectGetter = delegate(object x) { return (x as Node).Column3; };
                col4.Width = 90;

                OLVColumn col5 = new OLVColumn("Пауза ON", "Column4");
                col5.AspectGetter = delegate(object x) { return (x as Node).Column4; };
                col5.Width = 80;

                OLVColumn col6 = new OLVColumn("Таймаут", "Column5");
                col6.AspectGetter = delegate(object x) { return (x as Node).Column5; };

                OLVColumn col7 = new OLVColumn("Интервал", "Column6");
                col7.AspectGetter = delegate(object x) { return (x as Node).Column6; };
                col7.Width = 80;

                OLVColumn col8 = new OLVColumn("Пауза", "Column7");
                col8.AspectGetter = delegate(object x) { return (x as Node).Column7; };

                OLVColumn col9 = new OLVColumn("Кол-во попыток", "Column8");
                col9.AspectGetter = delegate(object x) { return (x as Node).Column8; };
                col9.Width = 110;

                OLVColumn col10 = new OLVColumn("Огранич.", "Column9");
                col10.AspectGetter = delegate(object x) { return (x as Node).Column9; };

                OLVColumn col11 = new OLVColumn("Передача", "Column10");
                col11.AspectGetter = delegate(object x) { return (x as Node).Column10; };
                col11.Width = 150;

                OLVColumn col12 = new OLVColumn("Прием", "Column1111");
                col12.AspectGetter = delegate(object x) { return (x as Node).Column11; };
                col12.Width = 150;

                dataTreeListView1.Columns.Add(col1);
                dataTreeListView1.Columns.Add(col2);
                dataTreeListView1.Columns.Add(col3);
                dataTreeListView1.Columns.Add(col4);
                dataTreeListView1.Columns.Add(col5);
                dataTreeListView1.Columns.Add(col6);
                dataTreeListView1.Columns.Add(col7);
                dataTreeListView1.Columns.Add(col8);
                dataTreeListView1.Columns.Add(col9);
                dataTreeListView1.Columns.Add(col10);
                dataTreeListView1.Columns.Add(col11);
                dataTreeListView1.Columns.Add(col12);

                // Rebinds the current dataNode after the columns exist.
                dataTreeListView1.Roots = dataNode;
            }

            /// <summary>
            /// Renames the nodes 1 to n in list order after adds, removals and moves. Only the
            /// names in dataNode change; slot 0 in frame_list does not.
            /// </summary>
            private void recount()
            {
                dataTreeListView1.BeginUpdate();
                int cnt = 1;
                int cols = dataTreeListView1.Columns.Count;
                for (int j = dataNode.Count, i = 0; i < j; i++)
                {
                    dataNode[i].Name = cnt.ToString();
                    cnt++;
                }
                dataTreeListView1.Roots = dataNode;
                dataTreeListView1.EndUpdate();
            }

            /// <summary>
            /// Rebuilds dataNode from the page's list, one Node per full 12-string record. Names
            /// come from the position (i + 1), so the stored slot 0 is not read.
            /// </summary>
            private void readFromFrameList(int page)
            {
                //заполняет visual
                //0 - Name,1-speed,2-format,3-disconnect,4-pause_on,5-timeout,6-interval,7-pause
                //8-attempts,9-end_byte,10-get_one name,11-correctly_ones
                if (frame_list[page].Count < 12) return;
                // The guard above returns on fewer than 12 strings, so with no complete record
                // dataNode and the grid keep their previous contents, such as the empty grid left
                // by createTree.
                dataNode.Clear();
                for (int i = 0; i < frame_list[page].Count / 12; i++)
                {
                    string Name = (i + 1).ToString();
                    string Column1 = frame_list[page][1 + i * 12];
                    string Column2 = frame_list[page][2 + i * 12];
                    string Column3 = frame_list[page][3 + i * 12];
                    string Column4 = frame_list[page][4 + i * 12];
                    string Column5 = frame_list[page][5 + i * 12];
                    string Column6 = frame_list[page][6 + i * 12];
                    string Column7 = frame_list[page][7 + i * 12];
                    string Column8 = frame_list[page][8 + i * 12];
                    string Column9 = frame_list[page][9 + i * 12];
                    string Column10 = frame_list[page][10 + i * 12];
                    string Column11 = frame_list[page][11 + i * 12];

                    Node node = new Node(Name, Column1, Column2, Column3, Column4, Column5, Column6, Column7,
                        Column8, Column9, Column10, Column11);
                    dataNode.Add(node);
                }

                // The grid's objects are replaced by the rebuilt node list.
                dataTreeListView1.ClearObjects();
                dataTreeListView1.Objects = dataNode;
            }



            /// <summary>
            /// The body is empty in this class, so calling it changes nothing here.
            /// </summary>
            public override void addPatternFrame(List<List<int>> mask, List<string[]> frames, List<byte[]> identification)
            {

            }
        }
    }
}
