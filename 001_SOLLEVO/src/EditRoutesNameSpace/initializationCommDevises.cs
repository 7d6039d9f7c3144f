/*
 * Loads and edits the initialization frames of a communication device for one UART index. They are
 * shown as a tree table with one tab page per variant. The constructor stores the form controls
 * and the shared config byte list, then calls loadFrom. loadFrom reads the default baud and
 * format, then either starts one empty page or decodes the bytes in order: getCountFrames splits
 * frames among variants, getAddresses and getLenghtsFrames locate each frame, translateFrames
 * turns its bytes into twelve strings, and getDescrFrames stores them per variant in frame_list.
 * cellEditStarting later reads frame_list by row offset to pick an editor for a cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using SOLLEVO._2RCS_Cfg;

namespace EditRoutesNameSpace
{
    public partial class EditRoutesForm : Form
    {
        #region Инициализация устройств связей (устройства связей)
        private partial class initializationCommDevises : commonObject
        {
            bool addPage = false;
            int indexUART = 0;

            /// <summary>
            /// Config bytes: byte 0 is the variant count, then one last-frame index byte per
            /// variant, then a 4-byte address per frame, with frame bodies found at those
            /// addresses; the list object given to the constructor is stored as a reference, not
            /// copied.
            /// </summary>
            List<byte> frameConfigList;

            Map _map = Map.GetInstance();
            /// <summary>
            /// Defaults that loadFrom overwrites with the values from baudFormat(indexUART).
            /// </summary>
            string baud = "300";
            string format = "8N1";

            /// <summary>
            /// Holds the combo box most recently handed to the cell editor by cellEditStarting.
            /// </summary>
            ComboBox cbx = new ComboBox();

            /// <summary>
            /// One flat list of strings per variant page; each frame takes twelve consecutive
            /// entries, so frame n of a page starts at index n * 12.
            /// </summary>
            List<List<string>> frame_list = new List<List<string>>();
            /// <summary>
            /// Number of frames in each variant, in variant order; getCountFrames appends to it and
            /// getDescrFrames uses it to cut the frame sequence into pages.
            /// </summary>
            List<int> countFramesInVars_list = new List<int>();


            BrightIdeasSoftware.DataTreeListView dataTreeListView1;
            CheckBox checkBox1;
            TabControl tabControl1;
            ContextMenuStrip contextMenuStrip1;

            List<Node> dataNode;            //объект, хранящий структуру дерева

            #region Конструктор
            /// <summary>
            /// All fields that loadFrom reads are assigned before it runs, so the loadFrom call
            /// must stay last in the constructor.
            /// </summary>
            public initializationCommDevises(int indexUART, BrightIdeasSoftware.DataTreeListView dataTreeListView1, CheckBox checkBox1,
            TabControl tabControl1, ref List<byte> frameConfigList, ContextMenuStrip contextMenuStrip1)
            {

                this.dataTreeListView1 = dataTreeListView1;
                this.checkBox1 = checkBox1;
                this.tabControl1 = tabControl1;
                this.indexUART = indexUART;
                this.frameConfigList = frameConfigList;
                this.contextMenuStrip1 = contextMenuStrip1;

                loadFrom();
            }
            #endregion




            #region Инициализация
            public override void loadFrom()
            {
                // baudFormat returns the baud as element 0 and the format as element 1.
                string[] fmAndBaud = baudFormat(indexUART);
                baud = fmAndBaud[0];
                format = fmAndBaud[1];

                //пустой файл config.f\name%
                if (frameConfigList.Count == 0)
                {
                    //создаем одну страницу
                    frame_list.Add(new List<string>());
                    createTree(0);
                }
                else
                {
                    if (!loadInitFromMap())
                    {
                        // On failure the method returns before ExpandAll, so the tree is left
                        // unexpanded.
                        MessageBox.Show("Не удалось загрузить фреймы инициализации!");
                        return;
                    }
                }
                dataTreeListView1.ExpandAll();
            }

            public bool loadInitFromMap()
            {
                int countVar = frameConfigList[0];
                int countFrames = getCountFrames();
                // getCountFrames returns the highest last-frame index, so adding one gives the
                // total frame count; when every variant byte is 0xff it returns -1 and the count
                // becomes 0.
                countFrames++;
                List<int> addresses = getAddresses(countFrames);
                List<int> lenghts = getLenghtsFrames(addresses, countFrames);

                // The address and length lists are paired by index, so both must hold countFrames
                // entries for getDescrFrames to read each frame.
                getDescrFrames(addresses, lenghts, countVar);
                createForm();
                return true;
            }
            /// <summary>
            /// Заполняет countFramesInVar_list посчитанными данными, на основании фреймов
            /// </summary>
            /// <returns></returns>
            private int getCountFrames()
            {
                // Seeded with -1 so Max still has a value when every variant is empty.
                List<int> temp = new List<int>() { -1 };
                int countVar = frameConfigList[0];
                int _start = 0;
                for (int i = 0; i < countVar; i++)
                {
                    if (frameConfigList[(i + 1)] == 0xff) //если начало пусто =фрейм отстутствует
                    {
                        countFramesInVars_list.Add(0);
                        continue;
                    }

                    // Each variant byte holds the index of that variant's last frame in the
                    // overall sequence, so its count is that index plus one minus the frames
                    // already given to earlier variants. Example: bytes 2, 1, 4 give counts 2 and
                    // 3, _start rises to 2 then 5, and the method returns 4.
                    countFramesInVars_list.Add(frameConfigList[(i + 1)] + 1 - _start);
                    _start += countFramesInVars_list[countFramesInVars_list.Count - 1];

                    temp.Add(frameConfigList[(i + 1)]);
                }
                return temp.Max();
            }
            /// <summary>
            /// Читаем адреса фреймов из файла
            /// </summary>
            /// <param name="countFrames"></param>
            /// <returns></returns>
            private List<int> getAddresses(int countFrames)
            {
                List<int> addresses = new List<int>();
                try
                {
                    // The address table starts right after the count byte and the per-variant
                    // bytes; with 2 variants it begins at offset 3, so frame 1 is read from
                    // offsets 7 to 10.
                    int currentAddressOfPointer = frameConfigList[0] + 1;
                    // Each address is four bytes decoded by BitConverter.ToInt32 in machine byte
                    // order, low byte first on little-endian hardware.
                    for (int i = 0; i < countFrames; i++)
                        addresses.Add(System.BitConverter.ToInt32(new byte[] { frameConfigList[currentAddressOfPointer + 4 * i], frameConfigList[currentAddressOfPointer + 1 + 4 * i],
                            frameConfigList[currentAddressOfPointer + 2 + 4 * i], frameConfigList[currentAddressOfPointer + 3 + 4 * i] }, 0));
                }
                catch
                {
                    // A table shorter than countFrames * 4 bytes throws on indexing, and the
                    // result is an empty list rather than a partial one.
                    return new List<int>();
                }
                return addresses;
            }
            /// <summary>
            /// Читаем длины фреймов, на основании адресов
            /// </summary>
            /// <param name="addresses"></param>
            /// <returns></returns>
            private List<int> getLenghtsFrames(List<int> addresses, int countFrames)
            {
                try
                {
                    List<int> lenghts = new List<int>();

                    // The list length is appended as a sentinel so the last frame runs to the end
                    // of the data. It is removed again on both paths, so the caller's addresses
                    // list comes back unchanged. Example: addresses 23 and 35 with 50 bytes give
                    // lengths 12 and 15.
                    addresses.Add(frameConfigList.Count);
                    int r = addresses.Count - 1;
                    for (int i = 0; i < countFrames; i++)
                        lenghts.Add(addresses[i + 1] - addresses[i]);
                    addresses.RemoveAt(r);

                    return lenghts;
                }
                catch
                {
                    // Reached when addresses holds fewer than countFrames entries, such as the
                    // empty list getAddresses returns on error.
                    addresses.RemoveAt(addresses.Count - 1);
                    return new List<int>();
                }
            }
            /// <summary>
            /// Заполняет список фреймов для дальнейшей обработки
            /// </summary>
            /// <param name="addresses"></param>
            /// <param name="lengths"></param>
            /// <param name="countVar"></param>
            private void getDescrFrames(List<int> addresses, List<int> lengths, int countVar)
            {
                // Each frame's bytes are copied into their own list, from the frame's address up
                // to but not including address plus length.
                List<List<byte>> x = new List<List<byte>>();
                for (int i = 0; i < addresses.Count; i++)
                {
                    x.Add(new List<byte>());
                    for (int j = addresses[i]; j < addresses[i] + lengths[i]; j++)
                        x[i].Add(frameConfigList[j]);
                }
                List<List<string>> framesString = translateFrames(x, nameObject.init);      //трансляция фреймов

                int startPointer = 0, endPointer = 0;
                // Frames are given to variants in sequence. With counts 2 and 3, page 0 gets
                // frames 0 and 1 and page 1 gets frames 2 to 4. A 0xff variant gets an empty page.
                for (int i = 0; i < countVar; i++)
                {
                    frame_list.Add(new List<string>());
                    int countCurrentFrames = countFramesInVars_list[i];

                    endPointer = startPointer + countCurrentFrames;
                    for (int j = startPointer; j < endPointer; j++)
                        addToFrameList(framesString, i, j);

                    startPointer = endPointer;
                }
            }
            /// <summary>
            /// Трансляция байтовых фреймов в строковое представление для таблицы
            /// </summary>
            /// <param name="x"></param>
            /// <param name="name"></param>
            /// <returns></returns>
            public override List<List<string>> translateFrames(List<List<byte>> x, nameObject name)
            {
                List<List<string>> result = new List<List<string>>();
                // Each frame becomes exactly twelve strings in a fixed order, which the
                // SelectedIndex * 12 offsets in cellEditStarting follow. A frame shorter than
                // eight bytes throws, and the ninth byte is read only when the break flag is set.
                for (int i = 0; i < x.Count; i++)
                {
                    result.Add(new List<string>());
                    List<byte> frame = x[i];
                    // Slot 0 holds the fixed text 0; the decoded fields fill slots 1 to 11.
                    result[i].Add("0");

                    //скорость и формат
                    BitArray settings = new BitArray(new byte[] { frame[0] });
                    // BitArray index 0 is the least significant bit, so bits 0-3 of the first byte
                    // form the baud field, bits 4-6 the format field and bit 7 the stop bit; 0x25
                    // gives baud bits 0101, format bits 010 and stop bit 0.
                    BitArray baudBits = new BitArray(new byte[1]);
                    BitArray formatBits = new BitArray(new byte[1]);
                    BitArray stopBits = new BitArray(new byte[1]);
                    baudBits[0] = settings[0];
                    baudBits[1] = settings[1];
                    baudBits[2] = settings[2];
                    baudBits[3] = settings[3];
                    formatBits[0] = settings[4];
                    formatBits[1] = settings[5];
                    formatBits[2] = settings[6];
                    stopBits[0] = settings[7];
                    result[i].Add(getBaud(baudBits));
                    result[i].Add(getFormat(formatBits, stopBits));

                    // Bytes 1 and 2 are kept in units of 100, so a byte value of 5 is shown as
                    // 500.
                    result[i].Add((frame[1] * 100).ToString());
                    result[i].Add((frame[2] * 100).ToString());

                    // Bytes 3 and 4 form one 16-bit value, low byte first on little-endian
                    // hardware, and it is also scaled by 100; bytes 0x2C 0x01 give 300, shown as
                    // 30000.
                    int firstWord = BitConverter.ToUInt16(new byte[] { frame[3], frame[4] }, 0);
                    firstWord *= 100;
                    result[i].Add(firstWord.ToString());

                    //количество попыток, признак Break и интервал
                    BitArray flags = new BitArray(new byte[] { frame[7] });
                    // Byte 7 packs the attempt count in bits 0-4, the break flag in bit 5 and the
                    // interval code in bits 6-7; 0x63 gives attempt bits 00011, break set and
                    // interval bits 01.
                    BitArray attemptBits = new BitArray(new byte[1]);
                    BitArray breakBits = new BitArray(new byte[1]);
                    BitArray intervalBits = new BitArray(new byte[1]);
                    attemptBits[0] = flags[0];
                    attemptBits[1] = flags[1];
                    attemptBits[2] = flags[2];
                    attemptBits[3] = flags[3];
                    attemptBits[4] = flags[4];
                    breakBits[0] = flags[5];
                    intervalBits[0] = flags[6];
                    intervalBits[1] = flags[7];

                    byte attempts = helper.BitArrayToByte(attemptBits);
                    byte interval = getInterval(intervalBits);
                    bool hasBreak = breakBits[0];
                    // Output order differs from byte order: the interval goes to slot 6, the
                    // second word to slot 7 and the attempts to slot 8.
                    result[i].Add(interval.ToString());

                    int secondWord = BitConverter.ToUInt16(new byte[] { frame[5], frame[6] }, 0);
                    secondWord *= 100;
                    result[i].Add(secondWord.ToString());
                    result[i].Add(attempts.ToString());

                    // Slot 9 is the break byte as two hex digits, so 0x0D gives "0D"; it is empty
                    // when the flag is clear.
                    if (hasBreak)
                        result[i].Add(BitConverter.ToString(new byte[] { frame[8] }));
                    else
                        result[i].Add("");

                    // getRequest supplies the last two slots, 10 and 11.
                    string[] request = getRequest(frame);
                    result[i].Add(request[0]);
                    result[i].Add(request[1]);
                }
                return result;
            }
            /// <summary>
            /// Заполняет дерево на основании данных, аналогично методу createTree, но без заполнения количества фреймов из-за возможного отсутствия некоторых переменных
            /// </summary>
            private void createForm()
            {
                createTree(0);
                // After the selected page is shown, the loop below adds frameConfigList[0] - 1
                // tabs, each titled with the next tab number. With 3 variants and one tab present
                // it adds "Вариант 2" and "Вариант 3"; with 0 or 1 variants it adds none.
                readFromFrameList(tabControl1.SelectedIndex);
                //дополняем страницами, которых не было при загрузке из файла
                for (int i = 0; i < frameConfigList[0] - 1; i++)
                    tabControl1.TabPages.Add("Вариант " + (tabControl1.TabPages.Count + 1));
            }

            /// <summary>
            /// Преобразование списка фреймов от транслятора в более удобный для чтения вид и добавление его в выходной список
            /// </summary>
            /// <param name="framesString"></param>
            /// <param name="numVar"></param>
            /// <param name="numFr"></param>
            private bool addToFrameList(List<List<string>> framesString, int numVar, int numFr)
            {
                try
                {
                    // Exactly twelve strings are copied per frame, matching translateFrames. If
                    // the frame or page index is out of range, the copy stops partway, entries
                    // already added stay in place, and false is returned.
                    for (int i = 0; i < 12; i++)
                        frame_list[numVar].Add(framesString[numFr][i]);
                }
                catch
                {
                    MessageBox.Show(" Внутренняя ошибка конфигуратора");
                    return false;
                }
                return true;
            }
            #endregion






            #region Вспомогательные методы

            public override void cellEditStarting(object sender, BrightIdeasSoftware.CellEditEventArgs e)
            {
                // Row of the selected item; field k of that row sits at SelectedIndex * 12 + k in
                // the current page's list.
                int SelectedIndex = dataTreeListView1.SelectedIndex;

                // Column 0 is never editable. Columns 1 and 2 can be edited only in expert mode or
                // when indexUART is 3 or 4.
                if ((e.Column.Index == 1 || e.Column.Index == 2) && (!data.ExpertMode && indexUART != 3 && indexUART != 4) || e.Column.Index == 0) //разрешаем редактировать данные ячейки только экс
                {
                    e.Cancel = true;
                    return;
                }

                //в поля формата, таймаута, интервала и пауза позволяем вводить только числа
                if (e.Column.Index == 2 || e.Column.Index == 3 || e.Column.Index == 4 || e.Column.Index == 6 || e.Column.Index == 7 || e.Column.Index == 8)
                {
                    // The default editor is cast to TextBox here; for columns 2 and 6 the editor
                    // is then replaced further down by a combo box after the handler is attached.
                    TextBox txtBox = (TextBox)e.Control;
                    txtBox.KeyPress += new KeyPressEventHandler(tb_numbersOnly_KeyPress);
                }

                //для шестнадцатеричных полей
                if (e.Column.Index == 9)
                {
                    TextBox txtBox = (TextBox)e.Control;
                    txtBox.KeyPress += new KeyPressEventHandler(tb_Only2hexbyte_KeyPress);
                }
                // Columns 10 and 11 get the hex filter only while checkBox1 is checked.
                if ((e.Column.Index == 10 || e.Column.Index == 11) && checkBox1.Checked)
                {
                    TextBox txtBox = (TextBox)e.Control;
                    txtBox.KeyPress += new KeyPressEventHandler(tb_hexOnly_KeyPress);
                }

                // Выпадающий список
                ComboBox cb = new ComboBox();
                // Задаем позицию ComboBox
                cb.Bounds = e.CellBounds;
                // Задаем шрифт и только чтение
                cb.Font = ((BrightIdeasSoftware.ObjectListView)sender).Font;
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                // Нужно заполнить ComboBox
                if ((e.Column == dataTreeListView1.Columns[2]))
                {
                    cb.Items.AddRange(new object[] { "8N1", "8O1", "8E1", "8S1", "8M1", "7O1", "7E1", "8N2", "8O2", "8E2", "8S2", "8M2", "7O2", "7E2" }); // величина формата
                    // getNumberOfFormat maps the stored format string back to a list position, so
                    // the combo box opens on the current value.
                    cb.SelectedIndex = getNumberOfFormat(frame_list[tabControl1.SelectedIndex][SelectedIndex * 12 + 2]);
                    e.Control = cb; // Назначаем ComboBox на событие                    
                    cbx = cb;
                }
                else if (e.Column == dataTreeListView1.Columns[1])
                {
                    // Sixteen rates, as many values as the four baud bits can hold; the selected
                    // position comes from slot 1 of the frame.
                    cb.Items.AddRange(new object[] { "300", "600", "1200", "2400", "4800", "9600", "19200", "28800", "38400", "57600", "115200", "230400", "460800", "921600", "1843200", "3686400" }); // величина скорости                    
                    cb.SelectedIndex = getNumberOfBaud(frame_list[tabControl1.SelectedIndex][SelectedIndex * 12 + 1]);
                    e.Control = cb; // Назначаем ComboBox на событие
                    cbx = cb;
                }

                if (e.Column == dataTreeListView1.Columns[6])
                {
                    // Four choices, as many as the two interval bits can hold; the selected
                    // position comes from slot 6 of the frame.
                    cb.Items.AddRange(new object[] { "0", "10", "50", "100" }); // интервалы
                    cb.SelectedIndex = getNumberOfInterval(frame_list[tabControl1.SelectedIndex][SelectedIndex * 12 + 6]);
                    e.Control = cb; // Назначаем ComboBox на событие
                    cbx = cb;
                }

            }



            #endregion
        }
        #endregion
    }
}
