/*
 * Edits the frame list of a delivery: each frame is stored in frame_list as 11 consecutive
 * strings, in section order, and map_list holds how many frames each of four sections contains.
 * The delivery editor moves frames on drag, rebuilds the tree rows from frame_list, checks the
 * input, and on OK hands frame_list, map_list and send_list to createRoutes. createRoutes turns
 * them into a byte record: 14 header bytes copied from the stored delivery, 8 bytes of loop and
 * section data, a table of 4-byte frame addresses, then a variable-length description for each
 * frame. Node carries one tree row: a name, eleven column strings and its child rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;
using System.Linq;
using BrightIdeasSoftware;
using SOLLEVO._2RCS_DB;
using System.Collections;

namespace EditRoutesNameSpace
{
    public partial class EditRoutesForm : Form
    {
        private partial class delivery : commonObject
        {

            /// <summary>
            /// Moves the 11 strings of the source frame so that they sit just before the frame at
            /// the target index, numbered as it was before the move. frame_list is cut into four
            /// slices and joined with the moved slice placed ahead of the slice it jumps over.
            /// </summary>
            private void change_4_Pieces(Node sourse, Node target)
            {
                int count = frame_list.Count;
                // The source node's Name must be its 1-based frame number; any other text makes
                // Convert.ToInt32 throw.
                int count_Source = Convert.ToInt32(sourse.Name);
                // 0-based index of the target frame, or the start of a section when the target is
                // a section row (see getIndex).
                int count_Target = getIndex(target);

                int number_of_4start = 0;
                int number_of_control_start = 0;
                int number_of_control_end = 0;


                int number_Pieces = 0;
                // Forward move example: source "2" (index 1) and target index 4 give number_Pieces
                // 11, control_start 22 and control_end 44. The slices are frame 0, frame 1, frames
                // 2–3 and frames 4 onward, which are joined as 0, 2, 3, 1, 4 and so on.
                if (count_Source < count_Target)
                {
                    number_Pieces = (count_Source - 1) * 11;
                    number_of_control_start = number_Pieces + 11;
                    number_of_control_end = count_Target * 11;
                }
                else
                {
                    // Backward move example: source "5" (index 4) and target index 1 give the
                    // slices frame 0, frames 1–3, frame 4 and the rest, which are joined as 0, 4,
                    // 1, 2, 3 and so on. When source and target are the same frame, ist1 is empty
                    // and the order stays unchanged.
                    number_Pieces = (count_Target) * 11;
                    number_of_control_start = (count_Source - 1) * 11;
                    number_of_control_end = number_of_control_start + 11;
                    
                }


                List<string> ist0 = new List<string>();
                List<string> ist1 = new List<string>();
                List<string> ist2 = new List<string>();
                List<string> ist3 = new List<string>();

                for (int i = number_of_4start ; i < number_Pieces; i++)
                {
                    ist0.Add(frame_list[i]);
                }
                for (int i = number_Pieces; i < number_of_control_start; i++)
                {
                    ist1.Add(frame_list[i]);
                }
                for (int i = number_of_control_start; i < number_of_control_end; i++)
                {
                    ist2.Add(frame_list[i]);
                }
                for (int i = number_of_control_end; i < count; i++)
                {
                    ist3.Add(frame_list[i]);
                }





                List<string> result = new List<string>();

                // Join order is ist0, ist2, ist1, ist3: in each branch ist2 holds the frames that
                // must come first in the middle part.
                result = ist0.Concat(ist2).ToList();
                result = result.Concat(ist1).ToList();
                result = result.Concat(ist3).ToList();

                // The old list object is emptied before the field takes the new one, so any other
                // holder of the old reference sees it as empty.
                frame_list.Clear();

                frame_list = result;


            }

            /// <summary>
            /// Turns a drop target into a 0-based frame index. A numbered row gives its number
            /// minus one. A section row gives the number of frames in the sections before it, which
            /// is where that section's frames begin. Any other name gives -1.
            /// </summary>
            int getIndex(Node target)
            {
                int fre = 0;
                //если простая секция просто парсим
            if(Int32.TryParse(target.Name,out fre))
                {
                    fre -= 1;
                    return fre;
                }
                else
                {
                    switch(target.Name)
                    {
                        // Example: with map_list {2,3,1,0}, "Send" gives 2, "Disconnect" gives 5
                        // and "Break" gives 6.
                        case "Send":return map_list[0];
                        case "Disconnect": return map_list[0]+map_list[1];
                        case "Break":return map_list[0] + map_list[1] + map_list[2];
                    }
                    
                }
            return -1;
            }


            /// <summary>
            /// Rebuilds every child row of every section from frame_list. It reads 11 strings per
            /// child, in tree order, and keeps each child's Name. frame_list must hold at least 11
            /// strings per child, or indexing throws.
            /// </summary>
            private void readFromFrameList()
            {
                this.dataTreeListView1.BeginUpdate();
                int count = 0;
                for (int i = 0; i < dataNode.Count; i++)
                {
                    for (int j = 0; j < dataNode[i].Children.Count; j++)
                    {
                        // C# evaluates arguments left to right, so the count++ calls fill Column1
                        // to Column11 from consecutive entries.
                        Node nod = new Node(dataNode[i].Children[j].Name
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString()
                    , frame_list[count++].ToString());

                        dataNode[i].Children[j] = nod;

                    }



                }

                // Roots is assigned again between BeginUpdate and EndUpdate so that the view shows
                // the replaced child nodes.
                dataTreeListView1.Roots = dataNode;
                this.dataTreeListView1.EndUpdate();
            }

            /// <summary>
            /// Validates the data before building. It returns false after showing a message.
            /// Otherwise it builds the delivery bytes and stores them in copyDelivery at
            /// indexOfDelivery.
            /// </summary>
            public override bool okButtonClick(object sender, EventArgs e)
            {
                
                // All three send_list entries must be set (not -1); they become bytes 14–16 of the
                // record. The message says a loop must be set up in the Send section.
                if (this.send_list[0] == -1 || this.send_list[1] == -1 || this.send_list[2] == -1)
                {
                    MessageBox.Show("Для корректной работы рассылки необходимо организовать цикл в секции Send");
                    return false;
                }
                if (!isExistEngOgr()) return false;

                // hexAscii(true,false) runs only when checkBox1 is unchecked, and before
                // frame_list is turned into bytes.
                if (!checkBox1.Checked) hexAscii(true,false);


                createRoutes route = new createRoutes(this.copyDelivery,this.indexOfDelivery,this.map_list,this.frame_list,this.send_list);
                List<byte> frameDelivery = route.create_Delivery();

                helper.CopyListToList(frameDelivery, copyDelivery[indexOfDelivery]);
                return true;
            }


            /// <summary>
            /// Column7 is the eighth Node argument, taken from offset 6 of each frame. createRoutes
            /// reads that offset as the hex end delimiter, and only its first byte is stored.
            /// Values that are neither empty nor exactly 2 characters are rejected.
            /// </summary>
            private bool isExistEngOgr()
            {
                for (int i = 0; i < dataNode.Count; i++)
                {
                    for (int j = 0; j < dataNode[i].Children.Count; j++)
                    {
                    string col7 = dataNode[i].Children[j].Column7.ToString();
                        if (col7 != "" && col7.Length != 2)
                        {
                            MessageBox.Show("Значение конечного ограничителя ответа неправильное. Должно быть 2 символа либо пусто.");
                            return false;
                        }
                    }
                }
                return true;
            }
            public override void addPatternFrame(List<List<int>> mask, List<string[]> frames, List<byte[]> identification)
            {

            }

            /// <summary>
            /// Clears all frames after a Yes answer ("Delete all frames?"). It resets the four
            /// section counts to zero and rebuilds the tree.
            /// </summary>
            public override void ClearAll(object sender, EventArgs e)
            {
                DialogResult dr = MessageBox.Show("Удалить все фреймы?",
                 "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No) return;
                frame_list.Clear();
                this.map_list = new int[] { 0, 0, 0, 0 };
                createTree();
            }
        }


        /// <summary>
        /// Serializes one delivery into bytes from the flat frame list (11 strings per frame), the
        /// four section counts and the three send_list values.
        /// </summary>
        private class createRoutes
        {

            private List<List<string>> frame_list;
            private List<List<int>> map_list;

            /// <summary>
            /// The same frame_list, map_list and send_list objects the editor passes in;
            /// create_Delivery reads them and does not change them.
            /// </summary>
            private List<string> frame_ListDelivery;
            private int[] map_ListDelivery;
            private int indexDelivery;
            /// <summary>
            /// Stored delivery records; the entry at indexDelivery supplies the first 14 header
            /// bytes.
            /// </summary>
            private List<List<byte>> copyDelivery;

            private int[] send_list;
  

            //работа с памятью модуля цклы
            Map _map = Map.GetInstance();

            public createRoutes(List<List<byte>> copyDelivery, int indexDelivery, int[] map_ListDelivery, List<string> frame_ListDelivery, int[] send_list)
            {

                this.frame_ListDelivery = frame_ListDelivery;
                this.map_ListDelivery = map_ListDelivery;
                this.indexDelivery = indexDelivery;

                this.send_list = send_list;
                this.copyDelivery = copyDelivery;
            }


            /// <summary>
            /// Builds the 22-byte fixed part and then appends the address table and the frame
            /// descriptions.
            /// </summary>
            public List<byte> create_Delivery()
            {
                List<byte> frameDelivery = new List<byte>();

                // The layout that follows assumes this copy fills bytes 0–13, since bytes 14–21
                // are then written by index after eight zeros are added.
                frameDelivery = helper.CopyListToList(this.copyDelivery[this.indexDelivery], frameDelivery, 14);
                for (int i = 0; i < 8; i++)
                    frameDelivery.Add(0x00);

                // Bytes 14, 15 and 16 hold send_list[1], send_list[0] and send_list[2], in that
                // order.
                frameDelivery[14] = (byte)this.send_list[1];
                frameDelivery[15] = (byte)this.send_list[0];
                frameDelivery[16] = (byte)this.send_list[2];


                // Bytes 17–20 hold the 0-based index of the last frame of each section, or 0xFF if
                // the section is empty. Example: counts {2,0,3,1} give 1, 0xFF, 4 and 5.
                if (this.map_ListDelivery[0] == 0) frameDelivery[17] = 0xFF;
                else frameDelivery[17] = (byte)(map_ListDelivery[0] - 1);

                if (this.map_ListDelivery[1] == 0) frameDelivery[18] = 0xFF;
                else frameDelivery[18] = (byte)(map_ListDelivery[0] + map_ListDelivery[1] - 1);

                if (this.map_ListDelivery[2] == 0) frameDelivery[19] = 0xFF;
                else frameDelivery[19] = (byte)(this.map_ListDelivery[0] + this.map_ListDelivery[1] + this.map_ListDelivery[2] - 1);

                if (this.map_ListDelivery[3] == 0) frameDelivery[20] = 0xFF;
                else frameDelivery[20] = (byte)(map_ListDelivery[0] + map_ListDelivery[1] + map_ListDelivery[2] + map_ListDelivery[3] - 1);

                frameDelivery[21] = 0x00;

                //посчитать количество фреймов
                int countFrames = 0;
                countFrames += this.map_ListDelivery[0];
                countFrames += this.map_ListDelivery[1];
                countFrames += this.map_ListDelivery[2];
                countFrames += this.map_ListDelivery[3];

                // Frame descriptions start after the 22 fixed bytes and one 4-byte address per
                // frame: 6 frames give 22 + 24 = 46.
                int startPointToAddress = 22 + countFrames * 4;



                frameDelivery = createDescriptionsOfFrames_Delivery(frameDelivery, countFrames, startPointToAddress);
                return frameDelivery;
            }
            /// <summary>
            /// For each frame it writes a 12-byte fixed block, then the request bytes and the
            /// answer bytes. It records where each frame starts, then appends the address table
            /// followed by all the descriptions to the record.
            /// </summary>
            List<byte> createDescriptionsOfFrames_Delivery(List<byte> descriptionDelivery, int countFrames, int startPointToAddress)
            {

                List<byte> allFrames = new List<byte>();
                List<int> addresses = new List<int>();

                int counter_1 = map_ListDelivery[0] + map_ListDelivery[1] + map_ListDelivery[2] + map_ListDelivery[3];
                int counterLen = 0;

                for (int i = 0; i < counter_1; i++)
                {
                    //запись Params
                    byte baud = getBaud(frame_ListDelivery[11 * i + 1]);
                    byte[] rezFormat = getFormatStopBit(frame_ListDelivery[11 * i]);

                    // Params byte: bits 0–3 take the low four bits of the baud code, bits 4–6 take
                    // the low three bits of the parity/data code, and bit 7 is set for two stop
                    // bits. BitArray built from a byte puts its least significant bit at index 0.
                    BitArray arrBaud = new BitArray(new byte[] { baud });
                    BitArray arrFormat = new BitArray(new byte[] { rezFormat[0] });
                    BitArray arrFrames = new BitArray(new byte[1]);
                    arrFrames[0] = arrBaud[0];
                    arrFrames[1] = arrBaud[1];
                    arrFrames[2] = arrBaud[2];
                    arrFrames[3] = arrBaud[3];

                    arrFrames[4] = arrFormat[0];
                    arrFrames[5] = arrFormat[1];
                    arrFrames[6] = arrFormat[2];
                    if (rezFormat[1] == 0) arrFrames[7] = false;
                    else arrFrames[7] = true;

                    allFrames.Add(helper.BitArrayToByte(arrFrames));
                    // Two zero bytes complete the three-byte params field.
                    allFrames.Add(0x00);
                    allFrames.Add(0x00);


                    //Запись AnswTOut(2)
                    byte[] withFormatAnswtoutnormal = BitConverter.GetBytes(Convert.ToInt32(frame_ListDelivery[11 * i + 2]) / 100);
                    System.Array.Resize(ref withFormatAnswtoutnormal, 2);
                    allFrames.AddRange(withFormatAnswtoutnormal);


                    //Запись MftoutToChar(2)
                    byte[] withFormatChartoutnormal = BitConverter.GetBytes(Convert.ToInt32(frame_ListDelivery[11 * i + 4]) / 100);
                    System.Array.Resize(ref withFormatChartoutnormal, 2);
                    allFrames.AddRange(withFormatChartoutnormal);


                    //запись "оконечный управляющий интервал Controlled Inter"
                    BitArray arrFormat_1 = new BitArray(new byte[] { Convert.ToByte(frame_ListDelivery[11 * i + 5]) });

                    bool existEndOgr = getExistEndOgr(frame_ListDelivery[11 * i + 6]);
                    BitArray arrControlInterval = getControlInterval(Convert.ToByte(frame_ListDelivery[11 * i + 3]));

                    BitArray arrFrames_1 = new BitArray(new byte[1]);
                    arrFrames_1[0] = arrFormat_1[0];
                    arrFrames_1[1] = arrFormat_1[1];
                    arrFrames_1[2] = arrFormat_1[2];
                    arrFrames_1[3] = arrFormat_1[3];
                    arrFrames_1[4] = arrFormat_1[4];
                    arrFrames_1[5] = existEndOgr;
                    arrFrames_1[6] = arrControlInterval[0];
                    arrFrames_1[7] = arrControlInterval[1];

                    allFrames.Add(helper.BitArrayToByte(arrFrames_1));

                    //стоповый байт
                    if (existEndOgr)
                    {
                        // Only the first parsed byte of the delimiter is written; isExistEngOgr in
                        // the editor limits it to two hex characters.
                        byte[] requestlen = getRequest(frame_ListDelivery[11 * i + 6], true);
                        allFrames.Add(requestlen[0]);
                    }
                    else allFrames.Add((byte)0);

                    // Offset 7 is written as a single byte, so its text must be a number from 0 to
                    // 255, or Convert.ToByte throws.
                    allFrames.Add(Convert.ToByte(frame_ListDelivery[11 * i + 7]));

                    string str1 = frame_ListDelivery[11 * i + 8];
                    string str2 = frame_ListDelivery[11 * i + 9];
                    // Offsets 8 and 9 are the request and answer as hex strings; their byte counts
                    // follow the fixed fields and their bytes follow the fixed block.
                    List<List<byte>> lengthRequestAnswer = request_answer_length(frame_ListDelivery[11 * i + 8], frame_ListDelivery[11 * i + 9]);
                    allFrames.Add(lengthRequestAnswer[0][0]);
                    allFrames.Add(lengthRequestAnswer[1][0]);
                    // 12 is the size of the fixed block: 3 params, 2 + 2 timeouts, then flags,
                    // delimiter, offset 7, request length and answer length.
                    counterLen = 12;

                    if (lengthRequestAnswer[0][0] != 0)
                        for (int j = 0; j < lengthRequestAnswer[2].Count; j++)
                        {

                            allFrames.Add(lengthRequestAnswer[2][j]);
                            counterLen += 1;
                        }

                    if (lengthRequestAnswer[1][0] != 0)
                        for (int j = 0; j < lengthRequestAnswer[3].Count; j++)
                        {
                            allFrames.Add(lengthRequestAnswer[3][j]);
                            counterLen += 1;
                        }


                    // Example: the first frame starts at 46; with a 3-byte request and a 4-byte
                    // answer it takes 12 + 7 = 19 bytes, so the next frame starts at 65.
                    addresses.Add(startPointToAddress);
                    startPointToAddress += counterLen;

                }

                // Each address is written as a 4-byte int from BitConverter, in frame order,
                // filling the space counted in startPointToAddress.
                byte[] allAddresses_byte = new byte[0];
                for (int i = 0; i < addresses.Count; i++)
                {
                    byte[] rez = BitConverter.GetBytes(addresses[i]);
                    allAddresses_byte = allAddresses_byte.Concat(rez).ToArray();
                }


                // AddRange changes the caller's list in place; Concat then returns a new list with
                // the descriptions added.
                descriptionDelivery.AddRange(allAddresses_byte);
                descriptionDelivery = descriptionDelivery.Concat(allFrames).ToList();


                return descriptionDelivery;
            }


            bool isClear(int numberVariant)
            {
                for (int i = 0; i < 3; i++)
                    if (this.map_list[numberVariant][i] != 0) return true;
                return false;

            }

            /// <summary>
            /// Maps a baud-rate string to a code from 0x00 to 0x0F in rising order of speed; any
            /// other string gives 0x10.
            /// </summary>
            private byte getBaud(string value)
            {
                switch (value)
                {
                    case "300": return 0x00;
                    case "600": return 0x01;
                    case "1200": return 0x02;
                    case "2400": return 0x03;
                    case "4800": return 0x04;
                    case "9600": return 0x05;
                    case "19200": return 0x06;
                    case "28800": return 0x07;
                    case "38400": return 0x08;
                    case "57600": return 0x09;
                    case "115200": return 0x0A;
                    case "230400": return 0x0B;
                    case "460800": return 0x0C;
                    case "921600": return 0x0D;
                    case "1843200": return 0x0E;
                    case "3686400": return 0x0F;
                    default: return 0x10;

                }
            }
            /// <summary>
            /// Returns {parity/data code, stop flag}: codes 0–6 cover 8N, 8O, 8E, 8S, 8M, 7O and
            /// 7E, and the flag is 1 for two stop bits. Unknown strings give {10,10}.
            /// </summary>
            private byte[] getFormatStopBit(string value)
            {
                switch (value)
                {
                    case "8N1": return new byte[2] { 0, 0 };
                    case "8O1": return new byte[2] { 1, 0 };
                    case "8E1": return new byte[2] { 2, 0 };
                    case "8S1": return new byte[2] { 3, 0 };
                    case "8M1": return new byte[2] { 4, 0 };
                    case "7O1": return new byte[2] { 5, 0 };
                    case "7E1": return new byte[2] { 6, 0 };

                    case "8N2": return new byte[2] { 0, 1 };
                    case "8O2": return new byte[2] { 1, 1 };
                    case "8E2": return new byte[2] { 2, 1 };
                    case "8S2": return new byte[2] { 3, 1 };
                    case "8M2": return new byte[2] { 4, 1 };
                    case "7O2": return new byte[2] { 5, 1 };
                    case "7E2": return new byte[2] { 6, 1 };

                    default: return new byte[2] { 10, 10 };

                }
            }

            private BitArray getExistBaEndOgr(string str)
            {
                if (str == "") return new BitArray(0);
                return new BitArray(255);
            }
            /// <summary>
            /// Maps the control interval to two bits: 10 sets bit 1, 50 sets bit 0, 100 sets both,
            /// and any other value sets neither.
            /// </summary>
            private BitArray getControlInterval(byte interval)
            {
                BitArray arr = new BitArray(8);

                switch (interval)
                {
                    case 0x0A:
                        arr[1] = true;
                        return arr;
                    case 0x32:
                        arr[0] = true;
                        return arr;
                    case 0x64:
                        arr[0] = true;
                        arr[1] = true;
                        return arr;
                    default: return arr;
                }
            }

            /// <summary>
            /// Parses a hex string two characters at a time, first dropping a trailing odd
            /// character: "0D0A" gives {0x0D,0x0A} and "ABC" gives {0xAB}. Characters that are not
            /// hex make Convert.ToByte throw.
            /// </summary>
            private byte[] getRequest(string str, bool ogr = false)
            {

                if (!(str.Length / 2 * 2 == str.Length))
                    str = str.Substring(0, str.Length - 1);

                int count = str.Length;
                byte[] rez = new byte[count / 2];

                for (int i = 0; i < count; i += 2)
                    rez[i / 2] = Convert.ToByte(str.Substring(i, 2), 16);
                return rez;
            }

            /// <summary>
            /// An empty delimiter or a zero one ("0" or "00") counts as no delimiter, so flag bit 5
            /// and the delimiter byte stay 0.
            /// </summary>
            private bool getExistEndOgr(string s)
            {
                if (s == "" || s == "0" || s == "00") return false;
                else return true;
            }

            /// <summary>
            /// Parses the request and answer hex strings the same way as getRequest. It returns
            /// four lists: [0] the request length, [1] the answer length, [2] the request bytes and
            /// [3] the answer bytes.
            /// </summary>
            private List<List<byte>> request_answer_length(string s1, string s2)
            {

                if (!(s1.Length / 2 * 2 == s1.Length))
                    s1 = s1.Substring(0, s1.Length - 1);
                if (!(s2.Length / 2 * 2 == s2.Length))
                    s2 = s2.Substring(0, s2.Length - 1);

                int count = s1.Length;
                byte[] rez = new byte[count / 2];

                for (int i = 0; i < count; i += 2)
                    rez[i / 2] = Convert.ToByte(s1.Substring(i, 2), 16);


                int count_2 = s2.Length;
                byte[] rez2 = new byte[count_2 / 2];

                for (int i = 0; i < count_2; i += 2)
                    rez2[i / 2] = Convert.ToByte(s2.Substring(i, 2), 16);


                List<List<byte>> total = new List<List<byte>>();
                total.Add(new List<byte>());
                total.Add(new List<byte>());
                total.Add(new List<byte>());
                total.Add(new List<byte>());

                // Lengths are cast to byte, so a string of more than 255 bytes wraps modulo 256
                // while all its bytes are still written.
                total[0].Add((byte)rez.Length);
                total[1].Add((byte)rez2.Length);

                for (int i = 0; i < rez.Length; i++)
                    total[2].Add(rez[i]);

                for (int i = 0; i < rez2.Length; i++)
                    total[3].Add(rez2[i]);



                return total;
            }


        }

        /// <summary>
        /// One tree row: either a section row, whose Children are frame rows, or a frame row whose
        /// eleven columns match one 11-string frame in frame_list.
        /// </summary>
        private class Node
        {
            public string Name { get; set; }
            public string Column1 { get; set; }
            public string Column2 { get; set; }
            public string Column3 { get; set; }
            public string Column4 { get; set; }
            public string Column5 { get; set; }
            public string Column6 { get; set; }
            public string Column7 { get; set; }
            public string Column8 { get; set; }
            public string Column9 { get; set; }
            public string Column10 { get; set; }
            public string Column11 { get; set; }

            /// <summary>
            /// The setter is private, so Children stays the list created in the constructor;
            /// readFromFrameList replaces its elements in place.
            /// </summary>
            public List<Node> Children { get; private set; }

            public Node(string name, string col1, string col2, string col3, string col4, string col5, string col6, string col7, string col8, string col9, string col10, string col11)
            {
                this.Name = name;
                this.Column1 = col1;
                this.Column2 = col2;
                this.Column3 = col3;
                this.Column4 = col4;
                this.Column5 = col5;
                this.Column6 = col6;
                this.Column7 = col7;
                this.Column8 = col8;
                this.Column9 = col9;
                this.Column10 = col10;
                this.Column11 = col11;


                this.Children = new List<Node>();
            }

        }

    }
}
