/*
 * Edits the route frames of one or more variants, where each variant is a tab. Each variant's data
 * sits in parallel lists (frame_list, map_list, identification, incaps, codeIncaps, reOpenVariant)
 * that are indexed by tab position, so those lists must grow and shrink together. A variant stores
 * its frames flat in frame_list, 11 strings per frame, in the order Connect, Disconnect, Break;
 * its map_list entry holds the three section counts that split that flat list. Menu and drag
 * handlers first change these lists, often reporting the change to a Translator through
 * RecalcBreak between set_sett(ref, false) and set_sett(ref, true). They then call createTree and
 * readFromFrameList to rebuild the tree view from the lists. Several handlers detach
 * reOpenVariantChanged while they switch tabs or set the reopen checkbox, and attach it again at
 * the end, so their own updates do not run it.
 */
using System;
using System.Collections.Generic;
using BrightIdeasSoftware;
using System.Windows.Forms;
using System.Linq;
using SOLLEVO._2RCS_Cfg;
using static SOLLEVO._2RCS_Cfg.helper;

namespace EditRoutesNameSpace
{
    public partial class EditRoutesForm
    {
        partial class routesWork : commonObject
        {
            /// <summary>
            /// Appends a tab and one default entry to every per-variant list, so the new tab's
            /// index addresses its own data. The new variant starts with no frames, counts {0,0,0}
            /// and incaps code 0.
            /// </summary>
            public override void plusVariant(object sender, EventArgs e)
            {
                // Detached so that selecting the new tab and unchecking the checkbox here do not
                // run the handler; it is attached again as the last step.
                _editRoutes.reOpenVariantChanged -= _editRoutes_reOpenVariantChanged;
                // Selecting the new tab below raises tabControl_SelectedIndexChanged before the
                // lists have an entry for it. addPage makes that handler only reset the incaps
                // page, instead of reading lists at an index that does not exist yet.
                addPage = true;
                // Titles are numbered from one, so with two tabs the new one is "Вариант 3".
                tabControl1.TabPages.Add("Вариант " + (tabControl1.TabPages.Count + 1));
                tabControl1.SelectedIndex = tabControl1.TabPages.Count - 1;

                incaps.Add(new List<byte>());
                codeIncaps.Add(0);
                reOpenVariant.Add(false);
                reOpenVariant_checkBox.Checked = false;

                identification.Add(new List<byte[]>());
                frame_list.Add(new List<string>());
                // cdb gets a fresh list here, so the new variant does not share its counts list
                // with an earlier one. The three entries are the Connect, Disconnect and Break
                // frame counts.
                cdb = new List<int>() { 0, 0, 0 };
                map_list.Add(cdb);
                // The empty tree is built only after every list has an entry for the new index.
                createTree(tabControl1.SelectedIndex);
                addPage = false;
                dataTreeListView1.ExpandAll();
                _editRoutes.reOpenVariantChanged += _editRoutes_reOpenVariantChanged;
            }

            /// <summary>
            /// Removes the selected variant together with its entry at the same index in each
            /// per-variant list. When only one tab remains, nothing is removed.
            /// </summary>
            public override void minusVariant(object sender, EventArgs e)
            {
                _editRoutes.reOpenVariantChanged -= _editRoutes_reOpenVariantChanged;
                int index = tabControl1.SelectedIndex;
                bool last = false;
                // last records whether the removed tab is the rightmost one. In that case the
                // remaining titles are already numbered 1..n and renaming is skipped.
                if (index == tabControl1.TabCount - 1)
                    last = true;
                if (tabControl1.TabPages.Count != 1)
                {
                    // Selection moves to a neighbour before removal, which raises
                    // tabControl_SelectedIndexChanged. That handler saves incaps for the tab being
                    // left and loads the neighbour while every list index is still valid.
                    if (index == 0)
                        tabControl1.SelectedIndex = index + 1;
                    else
                        tabControl1.SelectedIndex = index - 1;
                    tabControl1.TabPages.Remove(tabControl1.TabPages[index]);
                    frame_list.RemoveAt(index);
                    incaps.RemoveAt(index);
                    codeIncaps.RemoveAt(index);
                    reOpenVariant.RemoveAt(index);
                    map_list.RemoveAt(index);
                    identification.RemoveAt(index);
                    // Removing the first or a middle tab shifts later tabs left, so all titles are
                    // rewritten; e.g. removing tab 2 of 4 renames the old tabs 3 and 4 to 2 and 3.
                    if (!last)
                    {
                        for (int i = 0; i < tabControl1.TabCount; i++)
                        {
                            tabControl1.TabPages[i].Text = "Вариант " + (i + 1);
                        }
                    }
                    // When tab 0 is removed, the handler has stored previousIndex as 1, but that
                    // neighbour is now at index 0. For any other index the neighbour at index-1
                    // keeps its position, so previousIndex stays right.
                    if (index == 0)
                        previousIndex = 0;
                }
                _editRoutes.reOpenVariantChanged += _editRoutes_reOpenVariantChanged;
            }

            /// <summary>
            /// Empties the selected variant's frames, identifications and incaps in place, resets
            /// its counts to {0,0,0} and its incaps code to 0, and keeps the tab. The tree is then
            /// rebuilt empty.
            /// </summary>
            public override void ClearVariant(object sender, EventArgs e)
            {
                reOpenVariant_checkBox.Checked = false;
                frame_list[tabControl1.SelectedIndex].Clear();
                // A fresh counts list replaces the old one rather than zeroing it, so no other
                // reference to the old list sees the reset.
                cdb = new List<int>() { 0, 0, 0 };
                map_list[tabControl1.SelectedIndex] = cdb;
                identification[tabControl1.SelectedIndex].Clear();
                codeIncaps[tabControl1.SelectedIndex] = 0;
                incaps[tabControl1.SelectedIndex].Clear();
                createTree(tabControl1.SelectedIndex);
            }

            /// <summary>
            /// Runs on every change of the selected tab, including the ones made by plusVariant and
            /// minusVariant.
            /// </summary>
            public override void tabControl_SelectedIndexChanged(object sender, EventArgs e)
            {
                _editRoutes.reOpenVariantChanged -= _editRoutes_reOpenVariantChanged;
                // previousIndex still names the tab being left, so its incaps content is saved
                // before previousIndex moves to the new selection.
                saveIncaps(previousIndex);
                previousIndex = tabControl1.SelectedIndex;
                // During plusVariant the new tab has no list entries yet, so only the incaps page
                // is reset to 0 here.
                if (addPage)
                {
                    _patternView.SelectPage_Incaps(0);
                    _editRoutes.reOpenVariantChanged += _editRoutes_reOpenVariantChanged;
                }
                else
                {
                    // Restores the tab's view from its lists in this order: checkbox, tree, frame
                    // rows, incaps data, then the incaps page chosen by the stored code.
                    reOpenVariant_checkBox.Checked = reOpenVariant[tabControl1.SelectedIndex];
                    createTree(tabControl1.SelectedIndex);
                    readFromFrameList(tabControl1.SelectedIndex);
                    //форма записи инкапсуляции
                    readIncaps(tabControl1.SelectedIndex);
                    _patternView.SelectPage_Incaps(codeIncaps[tabControl1.SelectedIndex]);
                    _editRoutes.reOpenVariantChanged += _editRoutes_reOpenVariantChanged;
                }
            }

            /// <summary>
            /// Returns the form to one empty variant: every tab but the first is removed, and every
            /// per-variant list is cut back to a single default entry for index 0.
            /// </summary>
            public override void ClearAll(object sender, EventArgs e)
            {
                _editRoutes.reOpenVariantChanged -= _editRoutes_reOpenVariantChanged;
                if (tabControl1.TabPages.Count > 1)
                {
                    // Removing index 1 again and again deletes the tabs from the second onward,
                    // since each removal shifts the rest down.
                    while (tabControl1.TabPages.Count > 1)
                        tabControl1.TabPages.RemoveAt(1);
                }
                reOpenVariant_checkBox.Checked = false;
                reOpenVariant.Clear();
                reOpenVariant.Add(false);
                frame_list.Clear();
                frame_list.Add(new List<string>());
                cdb = new List<int>() { 0, 0, 0 };
                map_list.Clear();
                map_list.Add(cdb);
                identification.Clear();
                identification.Add(new List<byte[]>());
                createTree(tabControl1.SelectedIndex);
                codeIncaps.Clear();
                codeIncaps.Add(0);
                incaps.Clear();
                incaps.Add(new List<byte>());
                _editRoutes.reOpenVariantChanged += _editRoutes_reOpenVariantChanged;
            }

            /// <summary>
            /// Sets up the context menu for the clicked cell. Items 1 and 3 to 6 are hidden on
            /// every click, and item 0 is enabled on any row. Item 2 is enabled only on frame rows,
            /// not on the Connect, Disconnect and Break section headers or on empty space.
            /// </summary>
            public override void dataTreeListView1_CellRightClick(object sender, CellRightClickEventArgs e, EditRoutesForm form)
            {
                //скрываем вызов контекстного меню, если выбран заголовок строки
                contextMenuStrip1.Items[1].Visible = false;
                contextMenuStrip1.Items[3].Visible = false;
                contextMenuStrip1.Items[4].Visible = false;
                contextMenuStrip1.Items[5].Visible = false;
                contextMenuStrip1.Items[6].Visible = false;
                if (e.Model != null)
                {
                    // The model of a row is a Node; section headers are told apart from frames by
                    // their Name.
                    Node node = (Node)e.Model;
                    contextMenuStrip1.Items[0].Enabled = true;
                    if (node.Name != "Connect" && node.Name != "Disconnect" && node.Name != "Break")
                        contextMenuStrip1.Items[2].Enabled = true;
                    else
                        contextMenuStrip1.Items[2].Enabled = false;
                }
                else
                {
                    contextMenuStrip1.Items[0].Enabled = false;
                    contextMenuStrip1.Items[2].Enabled = false;
                }
            }

            /// <summary>
            /// Adds a frame to the section of the selected row, or to section numberSection when s
            /// is given. Its 11 strings go in at the end of that section in frame_list, a null
            /// placeholder goes into identification, and then the count is raised and the view
            /// redrawn.
            /// </summary>
            public override void add_ToolStripMenuItem(object sender, EventArgs e, string[] s, int numberSection)
            {
                // Rows of the expanded tree are numbered flat: the Connect header at 0, then its
                // n0 frames, the Disconnect header at n0+1, its n1 frames, and the Break header at
                // n0+n1+2.
                var ObjIndex = dataTreeListView1.SelectedIndex;
                int c = 0;
                List<int> incapsS = new List<int>();
                // valueConnect is the row of the Disconnect header and valueDisconnect the row of
                // the Break header; e.g. n0=2 and n1=1 give 3 and 5.
                int valueConnect = 1 + dataNode[0].Children.Count;
                int valueDisconnect = 1 + valueConnect + dataNode[1].Children.Count;
                int number = 0;
                // c turns the row into a frame index across all sections by subtracting the header
                // rows above it, and incapsS marks the section with a single 1. E.g. with n0=2 and
                // n1=1, row 4 lies in Disconnect and c = 4-2 = 2, the third frame.
                if (ObjIndex < valueConnect)
                {
                    incapsS.Add(1);
                    incapsS.Add(0);
                    incapsS.Add(0);
                    c = ObjIndex - 1;
                    number = 0;
                }
                else if (ObjIndex >= valueConnect && ObjIndex < valueDisconnect)
                {
                    incapsS.Add(0);
                    incapsS.Add(1);
                    incapsS.Add(0);
                    c = ObjIndex - 2;
                    number = 1;
                }
                else if (ObjIndex >= valueDisconnect)
                {
                    incapsS.Add(0);
                    incapsS.Add(0);
                    incapsS.Add(1);
                    c = ObjIndex - 3;
                    number = 2;
                }
                // pp is where frame c starts in frame_list, since every frame takes 11 strings; c
                // = 2 gives 22.
                int pp = c * 11;
                string[] str = new string[] { "8N1", "9600", "100", "0", "100", "1", "FF", "255", "", "", "" };
                // On a header row the default fields are used. On a frame row, that frame's first
                // seven fields are copied as a template, field 7 is set to "255" and the last
                // three fields stay empty.
                if (ObjIndex != 0 && ObjIndex != dataNode[0].Children.Count + 1 && ObjIndex != dataNode[1].Children.Count + dataNode[0].Children.Count + 2)
                {
                    str = new string[] { frame_list[tabControl1.SelectedIndex][pp], frame_list[tabControl1.SelectedIndex][pp + 1],
                        frame_list[tabControl1.SelectedIndex][pp + 2], frame_list[tabControl1.SelectedIndex][pp + 3],
                        frame_list[tabControl1.SelectedIndex][pp + 4], frame_list[tabControl1.SelectedIndex][pp + 5],
                        frame_list[tabControl1.SelectedIndex][pp + 6], "255", "", "", "" };
                }
                SettClass settLogic = new SettClass();
                set_sett(ref settLogic, false);
                Translator engine = new Translator();
                // The Translator is told about the frame built here, before str may be replaced by
                // the caller's s further down.
                engine.RecalcBreak(WhatHappend.addNewFrame, incapsS, new List<string[]>() { str }, ref settLogic, tabControl1.SelectedIndex);
                set_sett(ref settLogic, true);
                //определяем, где добавлялся маршрут. 0-connect, 1-disconnect, 2-break
                if (s != null)
                    number = numberSection;
                // addToIdent runs before map_list is incremented, because it finds the end of the
                // section from the old counts.
                addToIdent(number);
                int yy = 0;
                // yy is the offset just past the end of the target section, so the new frame
                // follows that section's last frame. E.g. n0=2, n1=1 and section 1 give (2+1)*11 =
                // 33.
                if (number == 0)
                    yy = dataNode[0].Children.Count * 11;
                else if (number == 1)
                    yy = dataNode[0].Children.Count * 11 + dataNode[1].Children.Count * 11;
                else if (number == 2)
                    yy = dataNode[0].Children.Count * 11 + dataNode[1].Children.Count * 11 + dataNode[2].Children.Count * 11;
                //присылаем части сообщений
                string[] v = new string[yy];
                // A caller's s replaces the frame. It must hold 11 strings for the 11-per-frame
                // layout to stay aligned.
                if (s != null)
                    str = s;
                string[] w = new string[0];
                // If frame_list holds fewer than yy strings, the length is negative, the
                // allocation throws, and w stays empty.
                try
                {
                    w = new string[frame_list[tabControl1.SelectedIndex].Count - yy];
                }
                catch { }
                // v takes the strings before the insertion point and w the strings after it, so d
                // below is v, then the new frame, then w.
                for (int i = 0; i < yy; i++)
                    v[i] = frame_list[tabControl1.SelectedIndex][i];
                try
                {
                    for (int i = yy; i < frame_list[tabControl1.SelectedIndex].Count; i++)
                        w[i - yy] = frame_list[tabControl1.SelectedIndex][i];
                }
                catch
                {
                    MessageBox.Show("Произошла внутренняя ошибка конфигуратора");
                }
                string[] d = v;
                d = d.Concat(str).ToArray();
                d = d.Concat(w).ToArray();
                // Clear throws when frame_list has no entry at this index; an empty list is added
                // in its place and filled by the loop below.
                try
                {
                    frame_list[tabControl1.SelectedIndex].Clear();
                }
                catch//для загрузки из контрол-файла
                {
                    frame_list.Add(new List<string>());
                }
                for (int i = 0; i < d.Length; i++)
                    frame_list[tabControl1.SelectedIndex].Add(d[i]);
                // The section count grows by one to match the 11 strings just inserted.
                // frame_list, map_list and identification must agree before createTree and
                // readFromFrameList read them.
                map_list[tabControl1.SelectedIndex][number]++;
                createTree(tabControl1.SelectedIndex);
                readFromFrameList(tabControl1.SelectedIndex);
                dataTreeListView1.ExpandAll();
                recount();
            }

            /// <summary>
            /// Inserts a null identification entry at the end of section numberPozition, using
            /// counts that do not yet include the new frame; e.g. counts {2,1,0} and section 1 put
            /// it at index 3. Any other section number leaves splitTwo at 0 and puts the entry at
            /// the front.
            /// </summary>
            void addToIdent(int numberPozition)
            {
                List<byte[]> part1 = new List<byte[]>();
                List<byte[]> part3 = new List<byte[]>();
                int splitTwo = 0;
                switch (numberPozition)
                {
                    case 0:
                        splitTwo = map_list[tabControl1.SelectedIndex][0];
                        break;
                    case 1:
                        splitTwo = map_list[tabControl1.SelectedIndex][0] + map_list[tabControl1.SelectedIndex][1];
                        break;
                    case 2:
                        splitTwo = map_list[tabControl1.SelectedIndex][0] + map_list[tabControl1.SelectedIndex][1] + map_list[tabControl1.SelectedIndex][2];
                        break;
                }
                int tpge = tabControl1.SelectedIndex;
                int t = 0;
                for (int i = 0; i < splitTwo; i++)
                {
                    part1.Add(identification[tpge][t]);
                    t++;
                }
                // t continues from splitTwo, so part3 receives the entries after the insertion
                // point in their order.
                for (int i = splitTwo; i < identification[tpge].Count; i++)
                {
                    part3.Add(identification[tpge][t]);
                    t++;
                }
                // The null entry added to part1 lands exactly at splitTwo once part3 is appended
                // after it.
                part1.Add(null);
                identification[tpge].Clear();
                for (int i = 0; i < part1.Count; i++)
                    identification[tpge].Add(part1[i]);
                for (int i = 0; i < part3.Count; i++)
                    identification[tpge].Add(part3[i]);
            }

            /// <summary>
            /// Removes the frame on the selected row: it reports the removal to the Translator,
            /// deletes the frame's identification entry and its 11 strings, and lowers its section
            /// count.
            /// </summary>
            public override void removeToolStripMenuItem(object sender, EventArgs e)
            {
                var ObjIndex = dataTreeListView1.SelectedIndex;
                int val = 0; int intD = 0;
                int valueConnect = 1 + dataNode[0].Children.Count;
                int valueDisconnect = 1 + valueConnect + dataNode[1].Children.Count;
                int numberPar = 0;
                int currentIndexToreeListView = 0;
                // val is the frame index across all sections, intD the index within its section,
                // and currentIndexToreeListView the frame's 1-based number. E.g. n0=2, n1=1 and
                // row 4 give val 2, intD 0 and number 3. Every header row gives intD -1, e.g. the
                // Disconnect header row n0+1 gives n0+1-1-n0-1.
                if (ObjIndex < valueConnect)
                {
                    numberPar = 0;
                    val = ObjIndex - 1;
                    intD = ObjIndex - 1;
                    currentIndexToreeListView = ObjIndex;
                }
                else if (ObjIndex >= valueConnect && ObjIndex < valueDisconnect)
                {
                    numberPar = 1;
                    val = ObjIndex - 2;
                    intD = ObjIndex - 1 - dataNode[0].Children.Count - 1;
                    currentIndexToreeListView = ObjIndex - 1;
                }
                else if (ObjIndex >= valueDisconnect)
                {
                    numberPar = 2;
                    val = ObjIndex - 3;
                    intD = ObjIndex - 1 - dataNode[0].Children.Count - 1 - dataNode[1].Children.Count - 1;
                    currentIndexToreeListView = ObjIndex - 2;
                }
                // A selected header row removes nothing.
                if (intD < 0) return;
                List<int> incapsS = new List<int> { currentIndexToreeListView };
                SettClass settLogic = new SettClass();
                set_sett(ref settLogic, false);
                Translator engine = new Translator();
                engine.RecalcBreak(WhatHappend.removeFrame, incapsS, null, ref settLogic, tabControl1.SelectedIndex);
                set_sett(ref settLogic, true);
                identification[tabControl1.SelectedIndex].RemoveAt(val);
                // Each RemoveAt(t) shifts the later strings down, so removing at t eleven times
                // drops strings t to t+10, which is the whole frame.
                int t = val * 11;
                for (int i = t; i < 11 + t; i++)
                    frame_list[tabControl1.SelectedIndex].RemoveAt(t);
                // The count of the frame's section drops by one, keeping map_list in step with the
                // 11 strings just removed.
                map_list[tabControl1.SelectedIndex][numberPar]--;
                createTree(tabControl1.SelectedIndex);
                readFromFrameList(tabControl1.SelectedIndex);
            }

            /// <summary>
            /// Blanks the fields of the selected frame by calling changeValue on its tree row for
            /// columns 1 to 11. fillFramesList then rebuilds frame_list and the counts from the
            /// tree.
            /// </summary>
            public override void clearToolStripMenuItem(object sender, EventArgs e)
            {
                var ObjIndex = dataTreeListView1.SelectedIndex;
                int val = 0; int intD = 0;
                int valueConnect = 1 + dataNode[0].Children.Count;
                int valueDisconnect = 1 + valueConnect + dataNode[1].Children.Count;
                if (ObjIndex < valueConnect)
                {
                    val = ObjIndex - 1;
                    intD = ObjIndex - 1;
                }
                else if (ObjIndex >= valueConnect && ObjIndex <= valueDisconnect)
                {
                    val = ObjIndex - 2;
                    intD = ObjIndex - 1 - dataNode[0].Children.Count - 1;
                }
                else if (ObjIndex > valueDisconnect)
                {
                    val = ObjIndex - 3;
                    intD = ObjIndex - 1 - dataNode[0].Children.Count - 1 - dataNode[1].Children.Count - 1;
                }
                for (int i = 1; i < 12; i++)
                    changeValue(ObjIndex, i, "");
                fillFramesList();
            }

            /// <summary>
            /// Rebuilds the selected variant's frame_list from the tree, 11 strings per child in
            /// the order Column1 to Column11, going through the sections in dataNode order. Each
            /// section's count comes from the root node with the matching name.
            /// </summary>
            void fillFramesList()
            {
                int cdc = tabControl1.SelectedIndex;
                frame_list[cdc].Clear();
                // All counts start at zero, so a section with no root node in dataNode stays at 0.
                map_list[cdc][0] = map_list[cdc][1] = map_list[cdc][2] = 0;
                for (int i = 0; i < dataNode.Count; i++)
                {
                    for (int j = 0; j < dataNode[i].Children.Count; j++)
                    {
                        frame_list[cdc].Add(dataNode[i].Children[j].Column1.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column2.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column3.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column4.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column5.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column6.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column7.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column8.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column9.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column10.ToString());
                        frame_list[cdc].Add(dataNode[i].Children[j].Column11.ToString());
                    }
                    if(dataNode[i].Name == "Connect")
                        map_list[cdc][0] = dataNode[i].Children.Count;
                    if (dataNode[i].Name == "Disconnect")
                        map_list[cdc][1] = dataNode[i].Children.Count;
                    if (dataNode[i].Name == "Break")
                        map_list[cdc][2] = dataNode[i].Children.Count;
                }
            }

            /// <summary>
            /// Converts the fields at offsets 8 and 9 of each frame, named address and message
            /// here, between ASCII and hex; hex true converts to hex. This covers every variant,
            /// not only the selected one, and empty fields are left as they are.
            /// </summary>
            public override void hexAscii(bool hex, bool reWrite = true)
            {
                for (int p = 0; p < frame_list.Count; p++)
                {
                    // For frame k the fields sit at 11k+8 and 11k+9, so both offsets step by 11. A
                    // trailing remainder of fewer than 11 strings is not visited.
                    int intAdress = 8; int intMessage = 9;
                    for (int i = 0; i < (frame_list[p].Count / 11); i++)
                    {
                        if (hex)
                        {
                            if (frame_list[p][intAdress] != "")
                                frame_list[p][intAdress] = ASCII_Hex.ASCIItohex(frame_list[p][intAdress]);
                            if (frame_list[p][intMessage] != "")
                                frame_list[p][intMessage] = ASCII_Hex.ASCIItohex(frame_list[p][intMessage]);
                            intAdress += 11;
                            intMessage += 11;
                        }
                        else
                        {
                            if (frame_list[p][intAdress] != "")
                                frame_list[p][intAdress] = ASCII_Hex.hexToASCII(frame_list[p][intAdress]);
                            if (frame_list[p][intMessage] != "")
                                frame_list[p][intMessage] = ASCII_Hex.hexToASCII(frame_list[p][intMessage]);
                            intAdress += 11;
                            intMessage += 11;
                        }
                    }
                }
                // With reWrite, only the selected tab's rows are refilled from the converted
                // lists.
                if (reWrite)
                    readFromFrameList(tabControl1.SelectedIndex);
            }

            /// <summary>
            /// Decides the drag effect. Section headers can't be dragged, and the method returns
            /// without setting an effect for them. A frame may go above any row but the Connect
            /// header and below any row, but never onto a row or the background. Only the first
            /// dragged model is checked.
            /// </summary>
            public override void dataTreeListView1_ModelCanDrop(object sender, ModelDropEventArgs e)
            {
                Node before = (Node)e.SourceModels[0];
                if (before.Name == "Connect" || before.Name == "Disconnect" || before.Name == "Break")
                    return;
                Node after = (Node)e.TargetModel;
                switch (e.DropTargetLocation)
                {
                    // Nothing may be placed above the Connect header, because it is the first row.
                    case DropTargetLocation.AboveItem:
                        if (after.Name == "Connect")
                            e.Effect = DragDropEffects.None;
                        else
                            e.Effect = DragDropEffects.Move;
                        break;
                    case DropTargetLocation.BelowItem:
                        e.Effect = DragDropEffects.Move;
                        break;
                    case DropTargetLocation.Background:
                        e.Effect = DragDropEffects.None;
                        break;
                    case DropTargetLocation.Item:
                        e.Handled = false;
                        e.Effect = DragDropEffects.None;
                        break;
                }
            }

            /// <summary>
            /// Moves a frame. When the order changes, frame_list and identification are rearranged
            /// first; changeMapList then moves the frame's count to the target section. A drop onto
            /// the frame's own neighbour or onto the adjacent section header rearranges nothing, so
            /// only the section boundary shifts.
            /// </summary>
            public override void dragAndDrop(Node sourse, Node target, string position, int index)
            {
                if (target == null)
                    return;
                // needCopyFrame also reports the transfer to the Translator whenever it returns
                // true.
                bool needCopy = needCopyFrame(sourse, target, position);
                if (needCopy)
                {
                    copyFrame(sourse, target, position);
                    changeIdentification(sourse, target, position);
                }
                bool needRecount = changeMapList(sourse, target, position);
                if (!needRecount)
                    return;
                createTree(tabControl1.SelectedIndex);
                readFromFrameList(tabControl1.SelectedIndex);
                recount();
            }

            /// <summary>
            /// Finds the source and target sections from the counts as they were before the move,
            /// then moves one unit of count from the source section to the target section. When
            /// both are the same section, the counts end unchanged.
            /// </summary>
            bool changeMapList(Node source, Node target, string position)
            {
                //source
                string beforeName = target.Name;
                string sourceName = source.Name;
                int val = tabControl1.SelectedIndex;
                //фиксируем неизменный массив ради проверки его потом
                int[] copy = new int[3];
                Array.Copy(map_list[val].ToArray(), copy, 3);
                //узнаем где вставлялся элемент
                int who = 0;
                // A frame node's Name is its 1-based number across all sections. With counts
                // {2,1,3}, numbers 1 and 2 are Connect, 3 is Disconnect, and 4 to 6 are Break.
                int next = int.Parse(sourceName);
                if (next <= map_list[val][0]) who = 0;
                else if (next <= map_list[val][0] + map_list[val][1]) who = 1;
                else who = 2;
                //target
                int where = 0;
                int bex = 0;
                // A frame target takes its own section. A drop above a Disconnect or Break header
                // means the end of the section before it; any other drop on such a header means
                // the section it heads. Any other header name, such as Connect, leaves bex at 0.
                if (int.TryParse(beforeName, out where))
                {
                    if (where <= map_list[val][0]) bex = 0;
                    else if (where <= map_list[val][0] + map_list[val][1]) bex = 1;
                    else bex = 2;
                }
                else
                {
                    switch (beforeName)
                    {
                        case "Disconnect":
                            if (position == "AboveItem")
                                bex = 0;
                            else
                                bex = 1;
                            break;
                        case "Break":
                            if (position == "AboveItem")
                                bex = 1;
                            else
                                bex = 2;
                            break;
                    }
                }
                map_list[val][who]--;
                map_list[val][bex]++;
                return !(map_list[val].ToArray() == copy);
            }

            /// <summary>
            /// Returns false when the frame would land where it already is: on itself, above the
            /// next frame, or on the section header next to it. E.g. with counts {2,1,0}, frame 2
            /// or frame 3 dropped on the Disconnect header. In these cases only changeMapList acts,
            /// moving the frame across the boundary.
            /// </summary>
            bool needCopyFrame(Node sourse, Node target, string position)
            {
                int val = tabControl1.SelectedIndex;
                if (sourse.Name == target.Name)
                    return false;
                //к какому рекорду относится взятый элемент
                int Try = getIndex(target);
                int value = int.Parse(sourse.Name);
                //проверяем выбранный пункт на null
                if (int.TryParse(target.Name, out Try))
                {
                    if (position == "AboveItem" && Try == value + 1)
                        return false;
                }
                else
                {
                    switch (target.Name)
                    {
                        case "Disconnect":
                            if (value == map_list[val][0])
                                return false;
                            if (value == map_list[val][0] + 1)
                                return false;
                            break;
                        case "Break":
                            if (value == map_list[val][0] + map_list[val][1])
                                return false;
                            if (value == map_list[val][0] + map_list[val][1] + 1)
                                return false;
                            break;
                    }
                }
                //определяем однозначно позицию вставки
                SettClass settLogic = new SettClass();
                set_sett(ref settLogic, false);
                Translator engine = new Translator();
                // Try is taken from getIndex again because the int.TryParse above has set it. The
                // Translator receives the 1-based source number and the target's tree index.
                Try = getIndex(target);
                engine.RecalcBreak(WhatHappend.transferFrame, new List<int>() { value, Try }, null, ref settLogic, tabControl1.SelectedIndex);
                set_sett(ref settLogic, true);
                return true;
            }

            /// <summary>
            /// Chooses how to cut and rejoin frame_list. It uses two pieces for a first source with
            /// a last target, or a last source with a first target. It uses three pieces for a
            /// first source with a target other than frame 1, or any other source with a last
            /// target. change_4_Pieces handles every remaining combination.
            /// </summary>
            void copyFrame(Node sourse, Node target, string position)
            {
                //определяем куда будет переноситься элемент
                bool firstSourse = isFirstSource(sourse);
                bool lastSourse = isLastSource(sourse);
                bool firstTarget = isFirstTarget(target);
                bool lastTarget = isLastTarget(target, position);
                //если верно 2 куска все хорошо
                if (firstSourse && lastTarget) change_2_Pieces(sourse);
                else if (lastSourse && firstTarget) change_2_Pieces(sourse);
                //иначе верно 3 куска
                //если перетаскивают из Connect во что то друго
                else if (firstSourse && !firstTarget) change_3_Pieces(sourse, target, position);
                else if (!firstSourse && lastTarget) change_3_Pieces(sourse, target, position);
                //иначе верно 4 куска
                else change_4_Pieces(sourse, target);
            }

            /// <summary>
            /// Moves the source's identification entry, at index number-1, to the target position,
            /// so identification keeps the same order as the frames.
            /// </summary>
            void changeIdentification(Node sourse, Node target, string position)
            {
                //i элемент
                int value = int.Parse(sourse.Name) - 1;
                //обмен элементами. 
                int TreeListPosition = 0;
                TreeListPosition = getIndex(target);
                int v = tabControl1.SelectedIndex;
                // Removing the source first shifts every later entry down by one, so a target
                // position after the source is lowered by one. E.g. source "2" (entry 1) with
                // target 4 is inserted at 3.
                if (TreeListPosition > value)
                    TreeListPosition--;
                List<byte[]> idE = new List<byte[]>() { identification[v][value] };
                identification[v].RemoveAt(value);
                List<byte[]> part1 = new List<byte[]>();
                List<byte[]> part3 = new List<byte[]>();
                for (int i = 0; i < TreeListPosition; i++)
                    part1.Add(identification[v][i]);
                for (int i = TreeListPosition; i < identification[v].Count; i++)
                    part3.Add(identification[v][i]);
                identification[v].Clear();
                identification[v] = identification[v].Concat(part1).ToList();
                identification[v] = identification[v].Concat(idE).ToList();
                identification[v] = identification[v].Concat(part3).ToList();
            }

            //уравения следов переноса
            //1
            bool isFirstSource(Node sourse)
            {
                if (sourse.Name == "1")
                    return true;
                return false;
            }
            //2
            bool isLastSource(Node sourse)
            {
                int val = tabControl1.SelectedIndex;
                // The last frame's number equals the sum of the three section counts.
                int value = (map_list[val][0] + map_list[val][1] + map_list[val][2]);
                if (sourse.Name == value.ToString())
                    return true;
                return false;
            }
            //3
            bool isFirstTarget(Node target)
            {
                if (target.Name == "1")
                    return true;
                return false;
            }
            //4
            bool isLastTarget(Node target, string position)
            {
                // Any drop below a row counts as a last target. A drop above a header counts only
                // when no frames follow that header: for Disconnect, Disconnect and Break must
                // both be empty; for Break, Break must be empty.
                if(position == "BelowItem")
                    return true;
                int val = tabControl1.SelectedIndex;
                switch (target.Name)
                {
                    case "Disconnect":
                        if (map_list[val][1] == 0 && map_list[val][2] == 0)
                            return true;
                        return false;
                    case "Break":
                        if (map_list[val][2] == 0)
                            return true;
                        return false;
                }
                return false;
            }

            #region Трансфер
            /// <summary>
            /// Moves one frame across the whole list. Frame "1" goes from the front to the end; any
            /// other source goes from the end to the front. E.g. frames A,B,C become B,C,A or
            /// C,A,B.
            /// </summary>
            void change_2_Pieces(Node sourse)
            {
                int i = tabControl1.SelectedIndex;
                List<string> part2 = new List<string>();
                List<string> part1 = new List<string>();
                int c = frame_list[i].Count;
                //первые числа
                int firstPart1 = 0;
                int secPart1 = 11;
                int firstPart2 = 11;
                int secPart2 = c;
                // For a source other than "1", part1 is the last 11 strings and part2 everything
                // before them.
                if (sourse.Name != "1")
                {
                    firstPart1 = c - 11;
                    secPart1 = c;
                    firstPart2 = 0;
                    secPart2 = firstPart1;
                }
                for (int g = firstPart1; g < secPart1; g++)
                    part1.Add(frame_list[i][g]);
                for (int g = firstPart2; g < secPart2; g++)
                    part2.Add(frame_list[i][g]);


                List<string> strE = new List<string>();
                if (sourse.Name == "1")
                {
                    strE = strE.Concat(part2).ToList();
                    strE = strE.Concat(part1).ToList();
                }
                else
                {
                    strE = strE.Concat(part1).ToList();
                    strE = strE.Concat(part2).ToList();
                }
                frame_list[i].Clear();
                // frame_list[i] is replaced by the newly joined list, not refilled.
                frame_list[i] = strE;
            }

            /// <summary>
            /// Cuts frame_list into the moved frame (part1) and the runs of frames around its old
            /// and new place (part2, part3), then rejoins them in the order the case needs.
            /// </summary>
            void change_3_Pieces(Node sourse, Node target, string position)
            {
                int d = tabControl1.SelectedIndex;
                //извлекаем данные
                bool FirstSourse = isFirstSource(sourse);
                bool LastSourse = isLastSource(sourse);
                bool FirstTarget = isFirstTarget(target);
                bool LastTarget = isLastTarget(target, position);
                int index = getIndex(target);
                int size = frame_list[d].Count;
                int intSourse = Convert.ToInt32(sourse.Name);
                //первые числа
                int firstPart1 = 0;
                int secPart1 = 11;
                int firstPart2 = 11;
                // By default the first frame moves: part2 holds frames 2 to index and part3 the
                // rest, joined as part2, part1, part3. With four frames and index 3, 1,2,3,4
                // becomes 2,3,1,4.
                int secPart2 = index * 11;
                int firstPart3 = index * 11;
                int secPart3 = size;
                //какой случай был. false - если Connect
                bool whatSlucay = true;
                bool LastSlucay = false;
                bool midle = false;
                // The last frame is inserted after the first index frames; four frames with index
                // 1 give 1,4,2,3.
                if (LastSourse)
                {
                    firstPart2 = 0;
                    secPart2 = index * 11;
                    firstPart3 = index * 11;
                    secPart3 = size - 11;
                    firstPart1 = secPart3;
                    secPart1 = size;
                    whatSlucay = false;
                    LastSlucay = true;
                }
                else if (!FirstSourse && !LastSourse)
                {
                    // A middle frame splits the list around itself. It goes to the front when
                    // index is 0 and to the end otherwise; e.g. moving frame 2 of 1,2,3,4 gives
                    // 2,1,3,4 or 1,3,4,2.
                    firstPart2 = 0;
                    secPart2 = (intSourse - 1) * 11;
                    firstPart1 = secPart2;
                    secPart1 = secPart2 + 11;
                    firstPart3 = secPart1;
                    secPart3 = size;
                    whatSlucay = false;
                    midle = true;
                }
                List<string> part1 = new List<string>();
                List<string> part2 = new List<string>();
                List<string> part3 = new List<string>();
                for (int g = firstPart1; g < secPart1; g++)
                    part1.Add(frame_list[d][g]);
                for (int g = firstPart2; g < secPart2; g++)
                    part2.Add(frame_list[d][g]);
                for (int g = firstPart3; g < secPart3; g++)
                    part3.Add(frame_list[d][g]);
                List<string> strg = new List<string>();
                // The first-frame and last-frame cases join as part2, part1, part3; only the
                // middle case uses index to choose between front and end.
                if (!midle)
                {
                    strg = strg.Concat(part2).ToList();
                    strg = strg.Concat(part1).ToList();
                    strg = strg.Concat(part3).ToList();
                }
                else if (index == 0)
                {
                    strg = strg.Concat(part1).ToList();
                    strg = strg.Concat(part2).ToList();
                    strg = strg.Concat(part3).ToList();
                }
                else
                {
                    strg = strg.Concat(part2).ToList();
                    strg = strg.Concat(part3).ToList();
                    strg = strg.Concat(part1).ToList();
                }
                frame_list[d].Clear();
                frame_list[d] = strg;
            }
            #endregion
        }
    }
}
