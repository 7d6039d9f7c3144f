/*
 * Keeps the route frame table for the route editor. Each tab page has a flat string list in
 * frame_list with eleven strings per frame, and map_list gives the frame counts of the Connect,
 * Disconnect and Break groups. createTree builds the groups from those counts, FillTree adds the
 * columns, and readFromFrameList copies the strings into the nodes. change_4_Pieces and getIndex
 * reorder frames, and recount renumbers rows. okButtonClick validates the table, packs the lists
 * into a SettClass, turns them into bytes with Translator and saves the route; addPatternFrame
 * applies a pattern through Translator and rebuilds the page.
 */
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RoutesDB = SOLLEVO._2RCS_Cfg.RoutesDB;

namespace EditRoutesNameSpace
{
    public partial class EditRoutesForm : Form
    {
        #region Работа с маршрутами
        private partial class routesWork : commonObject
        {
            #region Инициализация

            /// <summary>
            /// Перемещает 4 пачки фреймов друг за другом
            /// </summary>
            private void change_4_Pieces(Node sourse, Node target)
            {
                int pagesIndex = tabControl1.SelectedIndex;
                //узнаем размер промежуков (включая сам элемент)
                int top = frame_list[pagesIndex].Count; // вверх
                // Source names are 1-based frame numbers, so frame start occupies entries (start -
                // 1) * 11 through (start - 1) * 11 + 10 of the page list.
                int start = Convert.ToInt32(sourse.Name); // от
                // getIndex gives a 0-based position: the target frame's own index, or the first
                // frame of a group when the target is a group node.
                int end = getIndex(target); // до

                int firstStart = 0, firstEnd = 0, secondEnd = 0;

                int begin = 0, finish = top;

                // Moving down, the second piece is the source frame and the third runs up to the
                // target. Swapping the two middle pieces places the source just before the target.
                // Example: start 2 and target "4" give end 3, splits at 11, 22 and 33, and frames
                // 0,1,2,3 become 0,2,1,3.
                if (start < end)
                {
                    firstStart = (start - 1) * 11;
                    firstEnd = firstStart + 11;
                    secondEnd = end * 11;
                }
                else
                {
                    // Moving up, the second piece runs from the target to the source and the third
                    // is the source frame. Example: start 4 and target "2" give end 1, splits at
                    // 11, 33 and 44, and frames 0,1,2,3 become 0,3,1,2.
                    firstStart = end * 11;

                    firstEnd = (start - 1) * 11;
                    secondEnd = firstEnd + 11;
                }

                List<string> first = new List<string>();
                List<string> second = new List<string>();
                List<string> third = new List<string>();
                List<string> fourth = new List<string>();

                for (int i = begin; i < firstStart; i++)
                    first.Add(frame_list[pagesIndex][i]);
                for (int i = firstStart; i < firstEnd; i++)
                    second.Add(frame_list[pagesIndex][i]);
                for (int i = firstEnd; i < secondEnd; i++)
                    third.Add(frame_list[pagesIndex][i]);
                for (int i = secondEnd; i < finish; i++)
                    fourth.Add(frame_list[pagesIndex][i]);

                // Only the strings are reordered; map_list counts and node names are not changed
                // here.
                List<string> n_list = new List<string>();
                n_list = n_list.Concat(first).ToList();
                n_list = n_list.Concat(third).ToList();
                n_list = n_list.Concat(second).ToList();
                n_list = n_list.Concat(fourth).ToList();

                frame_list[pagesIndex].Clear();
                frame_list[pagesIndex] = n_list;
            }

            /// <summary>
            /// поиск индекса элемента
            /// </summary>
            /// <param name="target"></param>
            /// <returns></returns>
            private int getIndex(Node target)
            {
                int pagesIndex = tabControl1.SelectedIndex;
                int trueIndex = 0;
                // Numeric names are 1-based frame numbers and become 0-based indexes.
                if (int.TryParse(target.Name, out trueIndex))
                    return trueIndex = trueIndex - 1;
                else
                {
                    switch (target.Name)
                    {
                        // A group node maps to the index of its first frame. Disconnect follows
                        // all Connect frames, and Break follows Connect and Disconnect; with
                        // counts 2, 1 and 3, Disconnect gives 2 and Break gives 3.
                        case "Disconnect":
                            return map_list[pagesIndex][0];
                        case "Break":
                            return map_list[pagesIndex][0] + map_list[pagesIndex][1];
                        // Any other name, including Connect, gives -1.
                        default:
                            return -1;
                    }
                }
            }
            /// <summary>
            /// Создание дерева
            /// </summary>
            private void createTree(int page)
            {
                dataTreeListView1.Clear();
                // indexNumberChild runs across all three groups, so children are numbered 1 to N
                // in tree order. With counts 2, 1 and 3, Connect holds 1 and 2, Disconnect holds
                // 3, and Break holds 4 to 6.
                int indexNumberChild = 0;

                Node set0 = new Node("Connect", "", "", "", "", "", "", "", "", "", "", "");
                // Children are added in the loop's increment clause, so the body is empty; each
                // Node gets its number as its name and eleven empty cells.
                for (int i = 0; i < map_list[page][0]; i++, set0.Children.Add(new Node((++indexNumberChild).ToString(), "", "", "", "", "", "", "", "", "", "", "")))
                    /* no-op */;

                Node set1 = new Node("Disconnect", "", "", "", "", "", "", "", "", "", "", "");
                for (int i = 0; i < map_list[page][1]; i++, set1.Children.Add(new Node((++indexNumberChild).ToString(), "", "", "", "", "", "", "", "", "", "", "")))
                    /* no-op */;

                Node set2 = new Node("Break", "", "", "", "", "", "", "", "", "", "", "");
                for (int i = 0; i < map_list[page][2]; i++, set2.Children.Add(new Node((++indexNumberChild).ToString(), "", "", "", "", "", "", "", "", "", "", "")))
                    /* no-op */;

                dataNode = new List<Node> { set0, set1, set2 };
                dataTreeListView1.Roots = dataNode;
                // FillTree adds the columns and sets Roots again; ExpandAll runs last so every
                // group shows its frames.
                FillTree(dataTreeListView1, dataNode);
                dataTreeListView1.ExpandAll();
            }
            //------------------------------------------------------------------
            //процедура для создания колонок дерева
            //на основании данных dataNode
            //------------------------------------------------------------------
            public void FillTree(BrightIdeasSoftware.DataTreeListView dataTreeListView1, List<Node> dataNode)
            {
                // Every tree object is a Node, so the getters cast directly; a node can expand
                // only if it has children.
                dataTreeListView1.CanExpandGetter = x => (x as Node).Children.Count > 0;
                dataTreeListView1.ChildrenGetter = x => (x as Node).Children;

                // The parameters shadow the fields of the same names. Column k shows the node's
                // Column property of that number, column 0 shows the name, and the add order below
                // fixes these indexes.
                BrightIdeasSoftware.OLVColumn number = new BrightIdeasSoftware.OLVColumn("", "");
                number.AspectGetter = x => (x as Node).Name;
                number.Width = 100;

                BrightIdeasSoftware.OLVColumn format_ = new BrightIdeasSoftware.OLVColumn("Формат", "Column1");
                format_.AspectGetter = x => (x as Node).Column1;
                format_.Width = 60;

                BrightIdeasSoftware.OLVColumn baud = new BrightIdeasSoftware.OLVColumn("Скорость", "Column2");
                baud.AspectGetter = x => (x as Node).Column2;

                BrightIdeasSoftware.OLVColumn timeout = new BrightIdeasSoftware.OLVColumn("Таймаут", "Column3");
                timeout.AspectGetter = x => (x as Node).Column3;

                BrightIdeasSoftware.OLVColumn interval = new BrightIdeasSoftware.OLVColumn("Интервал", "Column4");
                interval.AspectGetter = x => (x as Node).Column4;

                BrightIdeasSoftware.OLVColumn pause = new BrightIdeasSoftware.OLVColumn("Пауза", "Column5");
                pause.AspectGetter = x => (x as Node).Column5;

                BrightIdeasSoftware.OLVColumn attempt = new BrightIdeasSoftware.OLVColumn("Кол-во попыток", "Column6");
                attempt.AspectGetter = x => (x as Node).Column6;

                BrightIdeasSoftware.OLVColumn response = new BrightIdeasSoftware.OLVColumn("Огранич.", "Column7");
                response.AspectGetter = x => (x as Node).Column7;

                BrightIdeasSoftware.OLVColumn endBreak = new BrightIdeasSoftware.OLVColumn("Break", "Column8");
                endBreak.AspectGetter = x => (x as Node).Column8;

                BrightIdeasSoftware.OLVColumn send = new BrightIdeasSoftware.OLVColumn("Передача", "Column9");
                send.AspectGetter = x => (x as Node).Column9;
                send.Width = 150;

                BrightIdeasSoftware.OLVColumn request = new BrightIdeasSoftware.OLVColumn("Прием", "Column10");
                request.AspectGetter = x => (x as Node).Column10;
                request.Width = 150;

                BrightIdeasSoftware.OLVColumn commentary = new BrightIdeasSoftware.OLVColumn("Комментарий", "Column11");
                commentary.AspectGetter = x => (x as Node).Column11;
                commentary.Width = 250;

                dataTreeListView1.Columns.Add(number);
                dataTreeListView1.Columns.Add(format_);
                dataTreeListView1.Columns.Add(baud);
                dataTreeListView1.Columns.Add(timeout);
                dataTreeListView1.Columns.Add(interval);
                dataTreeListView1.Columns.Add(pause);
                dataTreeListView1.Columns.Add(attempt);
                dataTreeListView1.Columns.Add(response);
                dataTreeListView1.Columns.Add(endBreak);
                dataTreeListView1.Columns.Add(send);
                dataTreeListView1.Columns.Add(request);
                dataTreeListView1.Columns.Add(commentary);

                dataTreeListView1.Roots = dataNode;
            }

            private void recount()
            {
                // BeginUpdate and EndUpdate bracket the renaming so the view redraws once.
                dataTreeListView1.BeginUpdate();
                // Numbers restart at 1 and run through all groups in order, so after a move or
                // insert the names match row positions again.
                int num = 1;
                int c = dataTreeListView1.Columns.Count;
                for (int i = 0, j = dataNode.Count; i < j; i++)
                {
                    for (int k = 0, l = dataNode[i].Children.Count; k < l; k++)
                    {
                        dataNode[i].Children[k].Name = num.ToString();
                        num++;
                    }
                }
                dataTreeListView1.Roots = dataNode;
                dataTreeListView1.EndUpdate();
            }

            /// <summary>
            /// Запись фреймов в таблицу со страницы @page
            /// </summary>
            /// <param name="page"></param>
            private void readFromFrameList(int page)
            {
                dataTreeListView1.BeginUpdate();
                // trueIndex walks the page list one entry at a time. C# evaluates arguments left
                // to right, so each new Node takes the next eleven strings in order; the third
                // child overall reads entries 22 to 32.
                int trueIndex = 0;
                for (int i = 0; i < dataNode.Count; i++)
                {
                    for (int j = 0; j < dataNode[i].Children.Count; j++)
                    {
                        Node n = new Node(dataNode[i].Children[j].Name, frame_list[page][trueIndex++].ToString(), frame_list[page][trueIndex++].ToString(), frame_list[page][trueIndex++].ToString(),
                            frame_list[page][trueIndex++].ToString(), frame_list[page][trueIndex++].ToString(), frame_list[page][trueIndex++].ToString(), frame_list[page][trueIndex++].ToString(),
                            frame_list[page][trueIndex++].ToString(), frame_list[page][trueIndex++].ToString(), frame_list[page][trueIndex++].ToString(), frame_list[page][trueIndex++].ToString());
                        // The child is replaced by a new Node with the same name, so the page list
                        // must hold at least eleven strings per child or indexing throws.
                        dataNode[i].Children[j] = n;
                    }
                }
                dataTreeListView1.Roots = dataNode;
                dataTreeListView1.EndUpdate();
            }
            #endregion

            public override bool okButtonClick(object sender, EventArgs e)
            {
                // fill returns false when required cells are empty, and nothing is saved in that
                // case.
                if (!fill(dataTreeListView1, tabControl1, dataNode))
                {
                    MessageBox.Show("Не заполнены некоторые обязательные поля в таблице фреймов");
                    return false;
                }

                // The encapsulation setting of the selected tab is stored before the lists are
                // packed.
                saveIncaps(tabControl1.SelectedIndex);

                // When checkBox1 is clear, hexAscii(true, false) runs here, and the failure path
                // below calls hexAscii(false, false) before returning false.
                if (!checkBox1.Checked)
                    hexAscii(true, false);

                //перепроверка на корректность данных - фреймы
                //дальше не проверяем, потому что методы трансляции (и конвертации) возвращают код ошибки

                for (int i = 0; i < tabControl1.TabCount; i++)
                {
                    for (int j = 0; j < dataNode.Count; j++)
                    {
                        for (int k = 0; k < dataNode[j].Children.Count; k++)
                        {
                            // Column7 of each child must be empty or exactly two characters long.
                            string bb = dataNode[j].Children[k].Column7.ToString();
                            if (bb != "" && bb.Length != 2)
                            {
                                MessageBox.Show("Значение конечного ограничителя ответа в варианте №" + (i + 1) + " неправильное. Должно быть 2 символа либо пусто.");
                                if (!checkBox1.Checked) hexAscii(false, false);
                                return false;
                            }
                        }
                    }
                }

                //запись данных из структур (дерево, комбобокс с инкапсулирующим протоколом, таблица с идентификацией) в "нормальные" структуры и обратно
                SettClass _sett = new SettClass();
                // The form's lists and settings go into one SettClass, which
                // Translator.SetSettings turns into the route bytes.
                Translator translator = new Translator();

                _sett.Frame_list = frame_list;
                _sett.Map_list = map_list;
                _sett.Identification = identification;
                _sett.NumberChannel = numChannal;
                _sett.Incaps = incaps;
                _sett.CodeIncaps = codeIncaps;
                _sett.ReOpenVariant = reOpenVariant;

                List<byte> config = translator.SetSettings(_sett, TypePattern.Routes);

                RoutesDB.RoutesFromDB data = new RoutesDB.RoutesFromDB();
                // The bytes are saved as the string from helper.ByteArrayToString, passed with
                // _dbmClass, indexOfRoute and _regId; if SaveRoute returns false, a message is
                // shown and the method returns false.
                if (!data.SaveRoute(_dbmClass, indexOfRoute, _regId, helper.ByteArrayToString(config.ToArray())))
                {
                    MessageBox.Show("Не удалось сохранить маршрут из-за внутренней ошибки конфигуратора.");
                    return false;
                }

                return true;
            }
            private void saveIncaps(int index)
            {
                // The view returns its adapter. ID 0 stores an empty description and code 0 for
                // this page; any other ID stores the description and code _patternMain derives
                // from the adapter.
                var adapter = _patternView.SetAdapter(new SOLLEVO._2RCS_Cfg.Adapter());
                if (adapter.ID == 0)
                {
                    incaps[index] = new List<byte>();
                    codeIncaps[index] = 0;
                }
                else
                {
                    incaps[index] = _patternMain.GetDescription_Incaps(adapter);
                    codeIncaps[index] = _patternMain.GetCodeIncaps(adapter);
                }
            }
            private void readIncaps(int index)
            {
                // Reverse of saveIncaps: the stored description and code for this page are written
                // back into _patternView.
                _patternMain.FillIncapsField(incaps[index], codeIncaps[index], _patternView);
            }
            private void set_sett(ref SettClass _sett, bool upSideDown)
            {
                // false copies the form's lists into _sett, and true copies them from _sett back
                // into the form.
                if (!upSideDown)
                {
                    _sett.Frame_list = frame_list;
                    _sett.Map_list = map_list;
                    _sett.Identification = identification;
                }
                else
                {
                    frame_list = _sett.Frame_list;
                    map_list = _sett.Map_list;
                    identification = _sett.Identification;
                }
            }
            public override void addPatternFrame(List<List<int>> mask, List<string[]> frames, List<byte[]> identificationLocal)
            {
                // The selected tab index is passed to AddPattern as the page to change.
                int addressOrInit = tabControl1.SelectedIndex;
                SettClass _sett = new SettClass();
                set_sett(ref _sett, false);

                Translator translator = new Translator();
                translator.AddPattern(mask, frames, identificationLocal, ref _sett, addressOrInit);

                // The lists must be copied back before createTree runs, since createTree reads
                // map_list for the page and readFromFrameList then reads frame_list.
                set_sett(ref _sett, true);
                createTree(addressOrInit);
                readFromFrameList(addressOrInit);
            }
        }
        #endregion
    }
}
