/*
 * Keeps a tree of frames grouped under four stage headers (Connect, Send, Disconnect, Break) in
 * step with frame_list and map_list. frame_list is a flat list holding 11 strings per frame in
 * stage order, and map_list holds the frame count of each stage. Menu handlers add a frame at the
 * end of the selected stage or remove the selected one, then rebuild the view with
 * readFromFrameList and recount. send_list holds three global 0-based frame indexes (cycle start,
 * transmission frame, cycle end, -1 when unset); setCommentForCicle writes them as labels into
 * each frame's eleventh field, and they are shifted whenever frames move around them. A drop runs
 * needCopyFrame, copyFrame and changeMapList in that order before the tree is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;


namespace EditRoutesNameSpace
{
    public partial class EditRoutesForm : Form
    {
        private partial class delivery : commonObject
        {
            /// <summary>
            /// Inserts a frame at the end of the stage that holds the selected row, header rows
            /// included. The new frame takes the first ten fields of the frame just before it in
            /// frame_list and leaves its eleventh field empty.
            /// </summary>
            public override void add_ToolStripMenuItem(object sender, EventArgs e, String[] s, int numberSection)
            {
                int numRow = dataTreeListView1.SelectedIndex;
                int maxNumberForConnect = dataNode[0].Children.Count + 1;
                int maxNumberForSend = dataNode[0].Children.Count + 1 + dataNode[1].Children.Count + 1;
                int maxNumberForDisconnect = dataNode[0].Children.Count + 1 + dataNode[1].Children.Count + 1 + dataNode[2].Children.Count + 1;
                int numberSections = 0;
                // Each bound adds one header row per stage passed. With 2 connect and 3 send
                // frames, rows 0-2 are Connect and rows 3-6 are Send, so a stage's header maps to
                // that stage and everything past the disconnect rows falls into stage 3.
                if (numRow < maxNumberForConnect)
                    numberSections = 0;
                else if (numRow >= maxNumberForConnect && numRow < maxNumberForSend)
                    numberSections = 1;
                else if (numRow >= maxNumberForSend && numRow < maxNumberForDisconnect)
                    numberSections = 2;
                else
                    numberSections = 3;

                // A frame added to the connect stage sits before every send frame, so each set
                // global mark moves up by one; marks at -1 stay unset.
                if (numberSections == 0)
                {
                    if (send_list[0] != -1)
                        send_list[0]++;

                    if (send_list[1] != -1)
                        send_list[1]++;

                    if (send_list[2] != -1)
                        send_list[2]++;
                }

                //узнаем какое количество фреймов выше выбранного
                int deleteEl = 0;

                // deleteEl is the string count of all stages up to and including the selected one,
                // which is the split point for the new 11 strings. Example: counts 2 and 3 with a
                // send row selected give (2+3)*11 = 55.
                if (numberSections == 0)
                    deleteEl = dataNode[0].Children.Count * 11;

                else if (numberSections == 1)
                    deleteEl = dataNode[0].Children.Count * 11 + dataNode[1].Children.Count * 11;

                else if (numberSections == 2)
                    deleteEl = dataNode[0].Children.Count * 11 + dataNode[1].Children.Count * 11 + dataNode[2].Children.Count * 11;

                else if (numberSections == 3)
                    deleteEl = dataNode[0].Children.Count * 11 + dataNode[1].Children.Count * 11 + dataNode[2].Children.Count * 11 + dataNode[3].Children.Count * 11;


                string[] selectFrameList = new string[deleteEl];

                // These defaults remain only when no frame precedes the split; format and baud are
                // the current field values.
                string[] newFrame = new string[] { format, baud, "100", "0", "100", "1", "FF", "1", "", "", "" };

                string[] afterSelectFrame = new string[0];

                // The tail after the split point, placed behind the new frame later.
                afterSelectFrame = new string[frame_list.Count - deleteEl];

                for (int i = 0; i < deleteEl; i++)
                {
                    selectFrameList[i] = frame_list[i];
                }


                // If copying the tail fails, a message is shown and the method returns before
                // frame_list, map_list or the tree are changed.
                try
                {
                    for (int i = deleteEl; i < frame_list.Count; i++)
                    {
                        afterSelectFrame[i - deleteEl] = frame_list[i];
                    }
                }
                catch
                {
                    MessageBox.Show("Произошла внутрення ошибка конфигуратора");
                    return;
                }

                // Split lengths are multiples of 11, so this holds whenever any frame precedes the
                // split. The loop copies indexes Length-11 to Length-2 (the preceding frame's
                // first ten fields) into newFrame[0..9]; for Length 22 that is 11..20. That frame
                // may belong to an earlier stage when the selected stage is empty.
                if (selectFrameList.Length >= 10)
                {
                    for (int i = selectFrameList.Length - 11; i < selectFrameList.Length - 1; i++)
                    {
                        newFrame[i - (selectFrameList.Length - 11)] = selectFrameList[i];
                    }
                }
                selectFrameList = selectFrameList.Concat(newFrame).ToArray();
                selectFrameList = selectFrameList.Concat(afterSelectFrame).ToArray();
                // The same list object is cleared and refilled in the order head, new frame, tail.
                frame_list.Clear();

                for (int i = 0; i < selectFrameList.Length; i++)
                {
                    frame_list.Add(selectFrameList[i]);
                }

                // The stage count grows with the strings, since clearComment and the drag code
                // derive frame positions from map_list.
                map_list[numberSections]++;

                List<Node> temp = new List<Node>();
                // The node name is the stage-local number, one past the current child count.
                int number = dataNode[numberSections].Children.Count;
                string numberString = (number + 1).ToString();
                // The node gets the default values even when newFrame copied its predecessor;
                // readFromFrameList runs afterwards with frame_list already holding the copied
                // strings.
                Node newNode = new Node(numberString, format, baud, "100", "0", "100", "1", "FF", "1", "", "", "");
                temp.Add(newNode);
                dataNode[numberSections].Children.Add(newNode);

                // Reassigning Roots rebuilds the tree from dataNode. ExpandAll keeps every frame
                // row visible, which the row arithmetic based on SelectedIndex assumes.
                dataTreeListView1.Roots = dataNode;
                readFromFrameList();
                dataTreeListView1.ExpandAll();
                recount();
            }


            /// <summary>
            /// Removes the selected frame's 11 strings from frame_list, its node from the stage,
            /// renumbers the rest and updates the cycle marks. A selected header row removes nothing.
            /// </summary>
            public override void removeToolStripMenuItem(object sender, EventArgs e)
            {
                int numRow = dataTreeListView1.SelectedIndex;
                int numberIndexArray = 0;
                int numberIndexFrame = 0;

                int maxNumberForConnect = dataNode[0].Children.Count + 1;
                int maxNumberForSend = dataNode[0].Children.Count + 1 + dataNode[1].Children.Count + 1;
                int maxNumberForDisconnect = dataNode[0].Children.Count + 1 + dataNode[1].Children.Count + 1 + dataNode[2].Children.Count + 1;

                int numberSections = 0;
                
                // numberIndexArray subtracts the header rows up to and including the row's stage,
                // giving the global 0-based frame index. numberIndexFrame subtracts all rows of
                // earlier stages plus the stage's own header, giving the index inside the stage.
                // Example: counts 2 and 3, row 5 gives stage 1, global 3, local 1.
                if (numRow < maxNumberForConnect)
                {
                    numberSections = 0;
                    numberIndexArray = numRow - 1;
                    numberIndexFrame = numRow - 1;
                }
                else if (numRow >= maxNumberForConnect && numRow < maxNumberForSend)
                {
                    numberSections = 1;
                    numberIndexArray = numRow - 2;
                    numberIndexFrame = numRow-1 - dataNode[0].Children.Count-1;
                }
                else if (numRow >= maxNumberForSend && numRow < maxNumberForDisconnect)
                {
                    numberSections = 2;
                    numberIndexArray = numRow - 3;
                    numberIndexFrame = numRow - 1 - dataNode[0].Children.Count-1 - dataNode[1].Children.Count-1;
                }
                else  
                {
                    numberSections = 3;
                    numberIndexArray = numRow - 4;
                    numberIndexFrame = numRow-1 - dataNode[0].Children.Count-1 - dataNode[1].Children.Count-1 - dataNode[2].Children.Count-1;
                }  


                // A header row yields -1 here, because it directly follows the rows of the earlier
                // stages.
                if (numberIndexFrame < 0)
                    return;

                int deleteInt = numberIndexArray * 11;

                // RemoveAt at a fixed index, called eleven times, drops the whole frame because
                // each call shifts the following strings down; the loop counter only counts the
                // calls.
                for (int i = deleteInt; i < 11 + deleteInt; i++)
                {
                    frame_list.RemoveAt(deleteInt);
                }


                map_list[numberSections]--;


                dataNode[numberSections].Children.RemoveAt(numberIndexFrame);

                // BeginUpdate and EndUpdate bracket the renumbering and rebuild so the view
                // redraws once.
                dataTreeListView1.BeginUpdate();

                // Stage-local names are renumbered from 1, closing the gap left by the removed
                // node.
                for (int i = 0; i < dataNode[numberSections].Children.Count; i++)
                    dataNode[numberSections].Children[i].Name = (i + 1).ToString();

                dataTreeListView1.Roots = dataNode;

                dataTreeListView1.ExpandAll();

                recount();

                dataTreeListView1.EndUpdate();

                // The marks are global indexes set from send rows, so only removals in the connect
                // or send stage can lie at or before them. Both branches compute the same value as
                // numberIndexArray.
                if (numberSections == 0 || numberSections==1)
                {
                    int indexForCommentCircle = 0;
                    if (numberSections == 1)
                        indexForCommentCircle = numRow - 2;
                    else if (numberSections == 0)
                        indexForCommentCircle = numRow - 1;

                    changeSendList(indexForCommentCircle);
                }
            }



            public override void clearToolStripMenuItem(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// SelectedIndex-2 turns a send row into its global frame index: row = connect count +
            /// 2 + local index, index = connect count + local index. The start mark then pulls the
            /// transmission mark, and if needed the end mark, up to itself so that start &lt;=
            /// transmission &lt;= end. Example: marks (1,3,5) with start 4 give (4,4,5).
            /// </summary>
            public override void началоЦикла_ToolStripMenuItem_Click(object sender, EventArgs e)
            {
                int rowIndex = dataTreeListView1.SelectedIndex-2;
                send_list[0] = rowIndex;

                if (send_list[0] > send_list[1] && send_list[0] <= send_list[2])
                    send_list[1] = send_list[0];
                else if (send_list[0] > send_list[1] && send_list[0] > send_list[2])
                {
                    send_list[1] = send_list[0];
                    send_list[2] = send_list[0];
                }
                setCommentForCicle();

            }

            /// <summary>
            /// Sets the transmission mark alone; unlike the start and end handlers it does not
            /// reorder the other marks.
            /// </summary>
            public override void фреймПередачи_ToolStripMenuItem_Click(object sender, EventArgs e)
            {
                int rowIndex = dataTreeListView1.SelectedIndex-2;
                send_list[1] = rowIndex;
                setCommentForCicle();
            }

            /// <summary>
            /// Sets the cycle end and pulls the other marks down to it when they lie after it or the
            /// start is unset, so the order start &lt;= transmission &lt;= end is kept.
            /// </summary>
            public override void конецЦикла_ToolStripMenuItem_Click(object sender, EventArgs e)
            {
                int rowIndex = dataTreeListView1.SelectedIndex-2;
                send_list[2] = rowIndex;
                if (send_list[2] >= send_list[0] && send_list[2] < send_list[1])
                    send_list[1] = send_list[2];
                else if ((send_list[2] < send_list[1] && send_list[2] < send_list[0]) || send_list[0] == -1)
                {
                    send_list[0] = send_list[2];
                    send_list[1] = send_list[2];
                }
                setCommentForCicle();
            }

            /// <summary>
            /// Shifts the marks after the frame at global index numberOfDeleteFrame was removed. A
            /// start or transmission mark on that frame passes to the frame that now holds the
            /// index. An end mark on it steps back to the previous frame, and marks after it drop
            /// by one. Example: marks (2,4,6) become (2,3,5) when frame 3 is removed and (2,4,5)
            /// when frame 4 is removed. When all three marks are on it, they are cleared.
            /// </summary>
            private void changeSendList(int numberOfDeleteFrame)
            {
                if (numberOfDeleteFrame == send_list[0] && numberOfDeleteFrame == send_list[1] && numberOfDeleteFrame == send_list[2])
                {

                    send_list[0] = send_list[1] = send_list[2] = -1;
                    setCommentForCicle();
                    return;
                }
                else if (numberOfDeleteFrame == send_list[0] && numberOfDeleteFrame != send_list[1] && numberOfDeleteFrame != send_list[2])
                {
                    send_list[1]--;
                    send_list[2]--;
                }
                else if (numberOfDeleteFrame == send_list[0] && numberOfDeleteFrame == send_list[1] && numberOfDeleteFrame != send_list[2])
                    send_list[2]--;
                else if (numberOfDeleteFrame != send_list[0] && numberOfDeleteFrame == send_list[1] && numberOfDeleteFrame != send_list[2])
                    send_list[2]--;
                else if (numberOfDeleteFrame != send_list[0] && numberOfDeleteFrame == send_list[1] && numberOfDeleteFrame == send_list[2])
                {
                    send_list[1]--;
                    send_list[2]--;
                }
                else if (numberOfDeleteFrame != send_list[0] && numberOfDeleteFrame != send_list[1] && numberOfDeleteFrame == send_list[2])
                    send_list[2]--;
                else if (numberOfDeleteFrame > send_list[0] && numberOfDeleteFrame < send_list[1])
                {
                    send_list[1]--;
                    send_list[2]--;
                }
                else if (numberOfDeleteFrame > send_list[1] && numberOfDeleteFrame < send_list[2])
                    send_list[2]--;
                else if (numberOfDeleteFrame < send_list[0])
                {
                    send_list[0]--;
                    send_list[1]--;
                    send_list[2]--;
                }
                setCommentForCicle();
            }

            /// <summary>
            /// Clears every frame's eleventh field, then writes the labels cycle start,
            /// transmission frame and cycle end at row mark+2, which is the send row of that global
            /// index. Marks that coincide share one combined label, so no label overwrites another.
            /// </summary>
            private void setCommentForCicle()
            {
                clearComment();

                if (send_list[0] == send_list[1] && send_list[1] == send_list[2] && send_list[0] == -1)
                    return;

                if (send_list[0] == send_list[1] && send_list[1] == send_list[2])
                {
                    changeValue(send_list[0] + 2, 11, "Начало цикла, фрейм передачи, конец цикла");
                }
                else if (send_list[0] == send_list[1] && send_list[1] != send_list[2])
                {
                    changeValue(send_list[0] + 2, 11, "Начало цикла, фрейм передачи");
                    changeValue(send_list[2] + 2, 11, "Конец цикла");
                }
                else if (send_list[0] != send_list[1] && send_list[1] == send_list[2])
                {
                    changeValue(send_list[0] + 2, 11, "Начало цикла");
                    changeValue(send_list[2] + 2, 11, "Фрейм передачи, конец цикла");
                }
                else if (send_list[0] != send_list[1] && send_list[1] != send_list[2])
                {
                    changeValue(send_list[0] + 2, 11, "Начало цикла");
                    changeValue(send_list[1] + 2, 11, "Фрейм передачи");
                    changeValue(send_list[2] + 2, 11, "Конец цикла");
                }
            }

            #region Drag&Drop

            /// <summary>
            /// Uses the same row-to-stage mapping as add_ToolStripMenuItem: a stage's header row
            /// belongs to that stage, and every row past the disconnect rows belongs to stage 3.
            /// </summary>
            private int getSection(int numRow)
            {
                int maxNumberForConnect = dataNode[0].Children.Count + 1;
                int maxNumberForSend = dataNode[0].Children.Count + 1 + dataNode[1].Children.Count + 1;
                int maxNumberForDisconnect = dataNode[0].Children.Count + 1 + dataNode[1].Children.Count + 1 + dataNode[2].Children.Count + 1;

                int numberSections = 0;

                if (numRow < maxNumberForConnect)
                    numberSections = 0;
                else if (numRow >= maxNumberForConnect && numRow < maxNumberForSend)
                    numberSections = 1;
                else if (numRow >= maxNumberForSend && numRow < maxNumberForDisconnect)
                    numberSections = 2;
                else
                    numberSections = 3;
                return numberSections;
            
            }

            public override void dataTreeListView1_ModelCanDrop(object sender, ModelDropEventArgs e)
            {
                // Stage headers are recognised by name; dragging one returns before any effect is
                // set.
                Node sourse = (Node)e.SourceModels[0];
                if (sourse.Name == "Connect" || sourse.Name == "Send" || sourse.Name == "Disconnect" || sourse.Name == "Break")
                    return;

                Node target = (Node)e.TargetModel;
                // Only drops between rows are allowed. Nothing may go above the Connect header, so
                // no frame can precede the first stage, and drops onto an item or onto the
                // background are refused.
                switch (e.DropTargetLocation)
                {
                    case DropTargetLocation.AboveItem:
                        {
                            if (target.Name == "Connect")
                                e.Effect = DragDropEffects.None;
                            else
                                e.Effect = DragDropEffects.Move;
                        } break;
                    case DropTargetLocation.BelowItem:
                        {
                            e.Effect = DragDropEffects.Move;
                        } break;
                    case DropTargetLocation.Background:
                        {
                            e.Effect = DragDropEffects.None;
                        } break;
                    case DropTargetLocation.Item:
                        {
                            e.Handled = false;
                            e.Effect = DragDropEffects.None;
                        } break;
                }
            }

            /// <summary>
            /// needCopyFrame and copyFrame must run before changeMapList, because they read the
            /// stage counts as they were before the move. position is compared with "AboveItem" and
            /// "BelowItem". createTree, readFromFrameList and recount then rebuild the view from
            /// the updated lists.
            /// </summary>
            public override void dragAndDrop(Node sourse, Node target, String position, int index)
            {
                if (target == null)
                    return;

                bool need = needCopyFrame(sourse, target, position);
                if (need)
                    copyFrame(sourse, target, position);

                bool isSuccess = changeMapList(sourse, target, position);

                if (!isSuccess)

                    return;
            

                createTree();
                readFromFrameList();
                recount();
                
            }

            /// <summary>
            /// Parses the node names as frame numbers and finds their stages by comparing them with
            /// running totals of map_list. Example: counts {2,3,1,0} and source 4 give 4 &gt; 2 and
            /// 4 &lt;= 5, so stage 1. A header target gives the stage ending above it for AboveItem
            /// and the stage it starts otherwise; the Connect header is in no case and keeps stage
            /// 0.
            /// </summary>
            private bool changeMapList(Node source, Node target, String position )
            {
                String targetName = target.Name;
                String sourceName = source.Name;
                int[] temp = new int[4];
                Array.Copy(map_list, temp, 4);

                int sourceb=int.Parse(sourceName);
                int numberSectionSource=0;
                
                if (sourceb <= map_list[0])
                    numberSectionSource = 0;
                else if (sourceb <= map_list[0] + map_list[1])
                    numberSectionSource = 1;
                else if (sourceb <= map_list[0] + map_list[1] + map_list[2])
                    numberSectionSource = 2;
                else
                    numberSectionSource = 3;

                int targetb = 0;
                int numberSectionTarget=0;
                if (int.TryParse(targetName, out targetb))
                {
                    if (targetb <= map_list[0])
                        numberSectionTarget = 0;
                    else if (targetb <= map_list[0] + map_list[1])
                        numberSectionTarget = 1;
                    else if (targetb <= map_list[0] + map_list[1] + map_list[2])
                        numberSectionTarget = 2;
                    else
                        numberSectionTarget = 3;
                }
                else
                {
                    switch (targetName)
                    {
                        case "Send":
                            {
                                if (position == "AboveItem")
                                    numberSectionTarget = 0;
                                else
                                    numberSectionTarget = 1;
                               
                            }break;
                        case "Disconnect":
                            {
                                if (position == "AboveItem")
                                    numberSectionTarget = 1;
                                else
                                    numberSectionTarget = 2;
                            }break;
                        case "Break":
                            {
                                if (position == "AboveItem")
                                    numberSectionTarget = 2;
                                else
                                    numberSectionTarget = 3;
                            }break;

                    }
                }

                // The counts change before changeCircle runs, so its header-target index uses the
                // new connect and send totals.
                map_list[numberSectionSource]--;
                map_list[numberSectionTarget]++;


                    changeCircle(source, target, numberSectionTarget, numberSectionSource);

                return (map_list != temp) ? true : false;
            }

            /// <summary>
            /// Returns false when the drop leaves the frame order in frame_list unchanged: the
            /// source is dropped on itself, above the frame numbered one higher, or above a header
            /// when it is the last frame of the stage before that header or the first frame of the
            /// stage after it. In those cases only map_list changes. Example: counts {2,3,...} with
            /// frame 3 dropped above Send gives 3 == 2+1, so nothing is copied. Any BelowItem drop
            /// on a numbered frame returns true.
            /// </summary>
            private bool needCopyFrame(Node sourse, Node target, String position)
            {
                if (sourse.Name == target.Name)
                    return false;
                int targetb = 0;
                int sourceInt = int.Parse(sourse.Name);
                if (int.TryParse(target.Name, out targetb))
                {
                    if (position == "AboveItem")
                    {
                        if (targetb == sourceInt + 1)
                            return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    switch (target.Name)
                    {
                        case "Send":
                            {
                                if (sourceInt == (map_list[0]) || sourceInt == (map_list[0] + 1))
                                    return false;
                            }break;
                        case "Disconnect":
                            {
                                if (sourceInt == (map_list[0] + map_list[1]) || sourceInt == (map_list[0] + map_list[1] + 1))
                                    return false;
                            }break;
                        case "Break":
                            {
                                if (sourceInt == (map_list[0] + map_list[1] + map_list[2]) || sourceInt == (map_list[0] + map_list[1] + map_list[2] + 1))
                                    return false;
                            }break;

                    }
                }
                return true;
            }

            /// <summary>
            /// Chooses a reordering by where source and target sit in the whole list. Moving the
            /// first frame to the end, or the last frame to the front, is a rotation done by
            /// change_2_Pieces. The first frame dropped anywhere except the front, or any other
            /// frame dropped at an end position, goes to change_3_Pieces. All remaining moves go to
            /// change_4_Pieces.
            /// </summary>
            private void copyFrame(Node sourse, Node target, String position)
            {
                
                bool isFirstSourceInThisSection = isFirstSource(sourse);
                bool isLastSourceInThisSection = isLastSource(sourse);
                bool isFirstTargetInThisSection = isFirstTarget(target);
                bool isLastTargetInThisSection = isLastTarget(target, position);

                if (isFirstSourceInThisSection && isLastTargetInThisSection)
                {
                    change_2_Pieces(sourse);
                }
                else if (isLastSourceInThisSection && isFirstTargetInThisSection)
                {
                    change_2_Pieces(sourse);
                }
                else if (isFirstSourceInThisSection && !isFirstTargetInThisSection)
                {
                    change_3_Pieces(sourse, target, position);
                }
                else if (!isFirstSourceInThisSection && isLastTargetInThisSection)
                {
                    change_3_Pieces(sourse, target, position);
                }
                else
                {
                    change_4_Pieces(sourse, target);
                }
           }

            /// <summary>
            /// Adjusts the cycle marks after a drop and does nothing when all marks are unset. The
            /// source index is its number minus one. For a header target the index is
            /// map_list[0]+map_list[1], which is just past the last send frame. An unmarked source
            /// goes to sendFromOtherSection. A marked source goes to sendToOtherSection when it
            /// lands in connect (down false) or in disconnect/break (down true), and to
            /// sendInsideSection otherwise.
            /// </summary>
            private void changeCircle(Node sourse, Node target, int numberSectionPaste, int numberSectionCopy)
            {
                if (send_list[0] == -1 && send_list[1] == -1 && send_list[2] == -1)
                    return;
                int sourceNameIndex = int.Parse(sourse.Name)-1;
                int targetIndex = 0;
                int targetIndexInt = 0;
                if (int.TryParse(target.Name, out targetIndexInt))
                    targetIndex = targetIndexInt-1;
                else
                    targetIndex = map_list[0]+map_list[1];

                if (sourceNameIndex != send_list[0] && sourceNameIndex != send_list[1] && sourceNameIndex != send_list[2])
                {
                    sendFromOtherSection(numberSectionPaste,numberSectionCopy, sourceNameIndex, targetIndex);
                }
                else
                {

                    bool down = false, done = false;
                    if (numberSectionPaste == 0)
                    {
                        done = true;
                    }
                    else if (numberSectionPaste > 1)
                    {
                        down = true;
                        done = true;
                    }
         

                    if (done)
                        sendToOtherSection(down, sourceNameIndex);
                    else
                        sendInsideSection(sourse, target, sourceNameIndex, targetIndex);
                }
                
            }

            /// <summary>
            /// Leaving connect for a later stage removes a frame before all marks (all -1), and the
            /// reverse adds one (all +1). A send frame moved to connect passes in front of the
            /// marks before it, which rise by one. A send frame moved to disconnect or break leaves
            /// the marks after it, which drop by one.
            /// </summary>
            private void sendFromOtherSection(int numberSectionPaste,int numberSectionCopy, int sourceNameIndex, int targetIndexInt)
            {
                if (numberSectionCopy == 0 && (numberSectionPaste == 2 || numberSectionPaste == 3))
                {
                    send_list[0]--;
                    send_list[1]--;
                    send_list[2]-=1;
                }
                if (numberSectionPaste == 0 && (numberSectionCopy == 2 || numberSectionCopy == 3))
                {
                    send_list[0]++;
                    send_list[1]++;
                    send_list[2]+=1;
                }
                if (numberSectionCopy == 1 && numberSectionPaste == 0)
                {
                    if (sourceNameIndex>send_list[0])
                        send_list[0] +=1;

                    if (sourceNameIndex>send_list[1])
                        send_list[1] +=1;

                    if (sourceNameIndex>send_list[2])
                        send_list[2] +=1;

                }
                if (numberSectionCopy == 1 && (numberSectionPaste == 2 || numberSectionPaste == 3))
                {
                    if (sourceNameIndex < send_list[0])
                        send_list[0]-=1;

                    if (sourceNameIndex < send_list[1])
                        send_list[1] -= 1;

                    if (sourceNameIndex < send_list[2])
                        send_list[2] -= 1;
                }

                // A connect frame dropped into send before targetIndexInt lowers only the marks
                // before that point, because the frames between shift back. Example: marks (3,5,6)
                // with target index 5 give (2,5,6).
                if (numberSectionCopy == 0 && numberSectionPaste == 1)
                {
                    if (targetIndexInt > send_list[0])
                        send_list[0] -= 1;

                    if (targetIndexInt > send_list[1])
                        send_list[1] -= 1;

                    if (targetIndexInt > send_list[2])
                        send_list[2] -= 1;
                }

            }

            /// <summary>
            /// Moves the marks off a marked frame that left the send stage. A start mark, or a
            /// transmission mark shared with it, passes to the following frame. Any other
            /// transmission or end mark passes to the preceding frame. Leaving upward raises every
            /// index before the old position by one, and leaving downward lowers every index after
            /// it. Example: marks (3,5,7) become (3,4,6) when the transmission frame moves down and
            /// (4,5,7) when it moves up.
            /// </summary>
            private void sendToOtherSection(bool down, int sourceNameIndex)
            {
                if (send_list[0] == sourceNameIndex && send_list[1] != sourceNameIndex && send_list[2] != sourceNameIndex)
                {
                    send_list[0]++;
                    if (down)
                    {
                        send_list[0]--;
                        send_list[1]--;
                        send_list[2]--;
                    }
                }
                else if (send_list[0] != sourceNameIndex && send_list[1] == sourceNameIndex && send_list[2] != sourceNameIndex)
                {
                    send_list[1]--;
                    if (!down)
                    {
                        send_list[0]++;
                        send_list[1]++;
                    }
                    else
                        send_list[2]--;
                }
                else if (send_list[0] != sourceNameIndex && send_list[1] != sourceNameIndex && send_list[2] == sourceNameIndex)
                {
                    send_list[2]--;
                    if (!down)
                    {
                        send_list[0]++;
                        send_list[1]++;
                        send_list[2]++;
                    }
                }
                else if (send_list[0] == sourceNameIndex && send_list[1] == sourceNameIndex && send_list[2] != sourceNameIndex)
                {
                    send_list[0]++;
                    send_list[1]++;
                    if (down)
                    {
                        send_list[0]--;
                        send_list[1]--;
                        send_list[2]--;
                    }
                }
                else if (send_list[0] != sourceNameIndex && send_list[1] == sourceNameIndex && send_list[2] == sourceNameIndex)
                {
                    send_list[1]--;
                    send_list[2]--;
                    if (!down)
                    {
                        send_list[0]++;
                        send_list[1]++;
                        send_list[2]++;
                    }
                }
                else if (send_list[0] == sourceNameIndex && send_list[1] == sourceNameIndex && send_list[2] == sourceNameIndex)
                {
                    send_list[0] = -1;
                    send_list[1] = -1;
                    send_list[2] = -1;
                }
                setCommentForCicle();
            }

            /// <summary>
            /// Repositions the marks when a marked frame moves inside the send stage. down compares
            /// the target's 0-based index with the source's 1-based number, so source 4 dropped
            /// above frame 7 (index 6) counts as down. A moving mark takes targetIndexInt when
            /// moving up and targetIndexInt-1 when moving down, because the frames in between shift
            /// back. A mark that would pass another mark stops beside it and merges with it, which
            /// keeps start &lt;= transmission &lt;= end.
            /// </summary>
            private void sendInsideSection(Node sourse, Node target, int sourceNameIndex, int targetIndexInt)
            {
                bool down = false;
                int sourceInt = int.Parse(sourse.Name);
                if (targetIndexInt > sourceInt)
                    down = true;

                if (send_list[0] == sourceNameIndex && send_list[1] != sourceNameIndex && send_list[2] != sourceNameIndex)
                {
                    // A start dragged past the transmission frame makes transmission step back and
                    // start join it. Example: (2,4,6) with target index 5 gives (3,3,6).
                    if (targetIndexInt > send_list[1])
                    {
                        if (targetIndexInt > send_list[2])
                            send_list[2]--;

                        send_list[1]--;
                        send_list[0] = send_list[1];
                    }
                    else
                    {
                        if (!down)
                            send_list[0] = targetIndexInt ;
                        else
                            send_list[0] = targetIndexInt - 1 ;
                    }
                }
                else if (send_list[0] != sourceNameIndex && send_list[1] == sourceNameIndex && send_list[2] != sourceNameIndex)
                {

                    // A transmission mark dragged to or above the start raises the start by one
                    // and joins it there. If it is dragged past the end, the end steps back and
                    // transmission joins it.
                    if (targetIndexInt <= send_list[0])
                    {
                        send_list[0]++;
                        send_list[1] = send_list[0];

                    }
                    else if (!down && targetIndexInt >= send_list[0])
                        send_list[1] = targetIndexInt;
                    else if (targetIndexInt > send_list[2])
                    {
                        send_list[2]--;
                        send_list[1] = send_list[2];
                    }
                    else
                        send_list[1] = targetIndexInt-1 ;

                }
                else if (send_list[0] != sourceNameIndex && send_list[1] != sourceNameIndex && send_list[2] == sourceNameIndex)
                {

                    // An end mark dragged before the start raises start and transmission and
                    // merges with transmission. Dropped between start and transmission, it raises
                    // transmission and joins it.
                    if (targetIndexInt < send_list[0])
                    {
                        send_list[0]++;
                        send_list[1]++;
                        send_list[2] = send_list[1];
                    }
                    else if (targetIndexInt > send_list[0] && targetIndexInt <= send_list[1])
                    {
                        send_list[1]++;
                        send_list[2] = send_list[1];
                    }
                    else if (targetIndexInt > send_list[1] && targetIndexInt <= send_list[2])
                        send_list[2] = targetIndexInt ;
                    else
                        send_list[2] = targetIndexInt-1;

                }
                else if (send_list[0] == sourceNameIndex && send_list[1] == sourceNameIndex && send_list[2] != sourceNameIndex)
                {
                    // Shared start and transmission marks move together; dragged past the end,
                    // they merge with an end mark that steps back.
                    if (!down)
                    {
                            send_list[0]=send_list[1]= targetIndexInt;
 
                    }                   
                    else if (targetIndexInt <= send_list[2])
                    {
                        send_list[0] = send_list[1] = targetIndexInt-1;
                    }
                    else
                    {
                        send_list[2]--;
                        send_list[0] = send_list[1] = send_list[2];
                   }
                }
                else if (send_list[0] != sourceNameIndex && send_list[1] == sourceNameIndex && send_list[2] == sourceNameIndex)
                {
                    if (!down)
                    {
                        
                        if (targetIndexInt <= send_list[0])
                        {
                            send_list[0]++;
                            send_list[1] = send_list[2] = send_list[0];
                        }
                        else
                        {
                            send_list[1] = send_list[2] = targetIndexInt;
                        }
                    }
                    else
                    {
                        send_list[1] = send_list[2] = targetIndexInt - 1;
                    }
                }
                else if (send_list[0] == sourceNameIndex && send_list[1] == sourceNameIndex && send_list[2] == sourceNameIndex)
                {
                    // A frame holding all three marks carries them to its new index.
                    if (!down)
                    {
                        send_list[0] = targetIndexInt;
                        send_list[1] = targetIndexInt;
                        send_list[2] = targetIndexInt;
                    }
                    else
                    {
                        send_list[0] = targetIndexInt - 1;
                        send_list[1] = targetIndexInt - 1;
                        send_list[2] = targetIndexInt - 1;
                    }
                }
                setCommentForCicle();
            }

            /// <summary>
            /// Clears the eleventh field of every frame where it is non-empty. frame_list[10 +
            /// g*11] is that field of global frame g, and the row number adds one header per stage
            /// up to the frame's own stage. Example: counts {2,3,...}, send frame 0 is g 2, string
            /// 32, row 4.
            /// </summary>
            private void clearComment()
            {
                for (int i = 0; i < map_list[0]; i++)
                    if (frame_list[10 + i * 11] != "")
                        changeValue(i + 1, 11, "");
                for (int i = 0; i < map_list[1]; i++)
                    if(frame_list[10 + (map_list[0] + i)*11] !="")
                        changeValue(map_list[0] + i+2,11, "");
                for (int i = 0; i < map_list[2]; i++)
                    if (frame_list[10 + (map_list[0] + map_list[1] + i) * 11] != "")
                        changeValue(map_list[0] + map_list[1] + i + 3, 11, "");
                for (int i = 0; i < map_list[3]; i++)
                    if (frame_list[10 + (map_list[0] + map_list[1] + map_list[2] + i) * 11] != "")
                        changeValue(map_list[0] + map_list[1] + map_list[2] + i + 4, 11, "");
            }

            /// <summary>
            /// Name "1" is the first frame of the whole list, which copyFrame treats as the front.
            /// </summary>
            private bool isFirstSource(Node sourse)
            {
                if (sourse.Name == "1")
                    return true;
                return false;
            }

            /// <summary>
            /// The last frame is counted over all four stages, so break frames are included.
            /// </summary>
            private bool isLastSource(Node sourse)
            {
                int number = map_list[0] + map_list[1] + map_list[2] + map_list[3];
                if (sourse.Name == number.ToString())
                    return true;
                return false;
            }

            private bool isFirstTarget(Node target)
            {
                if (target.Name == "1")
                    return true;
                return false;
            }

            /// <summary>
            /// Every BelowItem drop counts as last. Above a header it is last only when every stage
            /// from that header on is empty, so the frame goes to the end of frame_list. Above a
            /// numbered frame or the Connect header it is never last.
            /// </summary>
            private bool isLastTarget(Node target, String position)
            {
                if (position == "BelowItem")
                    return true;

                switch (target.Name)
                {
                    case "Send": 
                        {
                            if (map_list[1] == 0 && map_list[2]==0 && map_list[3]==0)
                                return true;
                            return false;

                        }
                    case "Disconnect":
                        {
                            if (map_list[2] == 0 && map_list[3] == 0)
                                return true;
                            return false;
                        }
                    case "Break":
                        {
                            if (map_list[3] == 0)
                                return true;
                            return false;
                        }
                }

                return false;
            }

            /// <summary>
            /// Rotates the list by one frame. Source "1" moves the first 11 strings to the end, and
            /// any other source moves the last 11 to the front. Example with frames A B C D: source
            /// 1 gives B C D A, and the last frame gives D A B C.
            /// </summary>
            private void change_2_Pieces(Node sourse)
            {
                List<String> cuttedList = new List<String>();
                List<String> sourceList = new List<String>();
                int count = frame_list.Count;

                int startCutIndex = 0;
                int endCutIndex = 11;

                int startSourceListIndex = 11;
                int endSourceIndex = count;

                if (sourse.Name != "1")
                {
                    startCutIndex = count - 11;
                    endCutIndex = count;

                    startSourceListIndex = 0;
                    endSourceIndex = startCutIndex;
                }

                for (int i = startCutIndex; i < endCutIndex; i++)
                {
                    cuttedList.Add(frame_list[i]);
                }

                for (int i = startSourceListIndex; i < endSourceIndex; i++)
                {
                    sourceList.Add(frame_list[i]);
                }

                List<String> finalList = new List<string>();

                if (sourse.Name == "1")
                {
                    finalList = finalList.Concat(sourceList).ToList();
                    finalList = finalList.Concat(cuttedList).ToList();
                }
                else
                {
                    finalList = finalList.Concat(cuttedList).ToList();
                    finalList = finalList.Concat(sourceList).ToList();
                }

                frame_list.Clear();
                frame_list = finalList;
               
            }

            /// <summary>
            /// Moves one frame using a three-way split. firstPiece receives the moved frame's
            /// strings and copyPiece the frames before the split. targetIndex, from getIndex, is
            /// used as a frame count: targetIndex*11 is the split point. For the first frame the
            /// result is frames 2 to targetIndex, then the moved frame, then the rest, so
            /// targetIndex 3 over A B C D E gives B C A D E.
            /// </summary>
            private void change_3_Pieces(Node sourse, Node target, String position)
            {
                bool isFirstSourceInThisSection = isFirstSource(sourse);
                bool isLastSourceInThisSection = isLastSource(sourse);
                bool isirstTargetInThisSection = isFirstTarget(target);
                bool isLastTargetInThisSection = isLastTarget(target, position);
                int targetIndex = getIndex(target);

                int count = frame_list.Count;
                int sourceNumberInt = Convert.ToInt32(sourse.Name);

                int startCopyIndex = 0;
                int endCopyIndex = 11;

                int startOtherElem = 11;
                int endOtherIndex = targetIndex * 11;

                int startAnotherElem = endOtherIndex;
                int endAnotherIndex = count;

                bool failed = true;

                bool isIndex0 = false;

                bool isLast = false;

                // For the last frame: the frames before the split, then the moved frame, then the
                // frames up to the old end, so targetIndex 2 over A B C D E gives A B E C D.
                if (isLastSourceInThisSection)
                {
                    startOtherElem = 0;
                    endOtherIndex = (targetIndex) * 11;

                    startAnotherElem = endOtherIndex;
                    endAnotherIndex = count - 11;

                    startCopyIndex = endAnotherIndex;
                    endCopyIndex = count;
                    failed = false;

                    isLast = true;
                }
                else if (!isFirstSourceInThisSection && !isLastSourceInThisSection)
                {
                    startOtherElem = 0;
                    endOtherIndex = (sourceNumberInt - 1) * 11;

                    startCopyIndex = endOtherIndex;
                    endCopyIndex = (sourceNumberInt - 1) * 11 + 11;

                    startAnotherElem = endCopyIndex;
                    endAnotherIndex = count;
                    failed = false;

                    isIndex0 = true;
                }

                List<String> firstPiece = new List<String>();
                List<String> copyPiece = new List<String>();
                List<String> lastPiece = new List<String>();

                for (int i = startCopyIndex; i<endCopyIndex; i++)
                {
                    firstPiece.Add(frame_list[i]);
                }
                for (int i = startOtherElem; i < endOtherIndex; i++)
                {
                    copyPiece.Add(frame_list[i]);
                }
                for (int i = startAnotherElem; i < endAnotherIndex; i++)
                {
                    lastPiece.Add(frame_list[i]);
                }
                List<String> finalList = new List<string>();
                
                if (!isIndex0)
                {
                    finalList = finalList.Concat(copyPiece).ToList();
                    finalList = finalList.Concat(firstPiece).ToList();
                    finalList = finalList.Concat(lastPiece).ToList();
                }
                else if ( targetIndex == 0)
                {
                    finalList = finalList.Concat(firstPiece).ToList();
                    finalList = finalList.Concat(copyPiece).ToList();
                    finalList = finalList.Concat(lastPiece).ToList();
                }
                else
                {
                    finalList = finalList.Concat(copyPiece).ToList();
                    finalList = finalList.Concat(lastPiece).ToList();
                    finalList = finalList.Concat(firstPiece).ToList();
                }
                frame_list.Clear();
                frame_list = finalList;
  
                
            }

            #endregion

        }
    }
}
