/*
 * Builds, parses and describes configuration frames for several serial devices behind one facade.
 * PatternMain maps a numeric pattern ID to a fresh nested pattern object through two switch
 * factories, one for routes and one for incapsulation. Most public methods just delegate to that
 * object, so no device state survives between calls. Grid rows of hex or AT text become an Adapter
 * for PatternView, and an Adapter becomes new or rewritten rows, identification triples, masks,
 * maps, captions and incapsulation blocks. Binary frames are assembled field by field with a
 * trailing check value and parsed back by fixed byte positions, so each class's builders and
 * parsers must share one layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Keeps no per-call state beyond the four name lists. Every method that needs device logic
    /// builds a new pattern object through a factory and then drops it, so two calls with the same
    /// ID share no packet numbers or other values.
    /// </summary>
    public class PatternMain
    {
        /// <summary>
        /// GetNamesFrames hands out these list objects themselves, not copies. Anything a caller
        /// adds to or removes from a returned list is therefore seen by every later call on this
        /// PatternMain.
        /// </summary>
        private List<string> _namesPatterns_Routes = new List<string> { "Модем EU АРГО EUM10v3","RMA4", "PLC IV" };
        private List<string> _namesPatterns_Incaps = new List<string> { "Концентратор Меркурий 225 PLC II" };
        /// <summary>
        /// The Delivery group yields a list holding one blank name rather than an empty list, so a
        /// caller counting names sees one entry.
        /// </summary>
        private List<string> _namesPatterns_Delivery = new List<string> { "" };
        private List<string> _namesPatterns_Init = new List<string> { "GSM SIM 900 расширенный (GPRS)" };

        /// <summary>
        /// Selects the name list for a group. Any TypePattern value without a case here yields
        /// null, which callers have to handle before iterating.
        /// </summary>
        public List<string> GetNamesFrames(TypePattern typePattern)
        {
            switch (typePattern)
            {
                case TypePattern.Routes:
                    return _namesPatterns_Routes;
                case TypePattern.Incaps:
                    return _namesPatterns_Incaps;
                case TypePattern.Delivery:
                    return _namesPatterns_Delivery;
                case TypePattern.Init:
                    return _namesPatterns_Init;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps a numeric pattern ID to a new pattern object. Known IDs are 1, 2, 3, 6 and 7; every
        /// other value, including 0, 4 and 5, leaves the result null. GetComment and
        /// GetDescription_newPattern test for that null and fall back to a default text. The other
        /// public methods here call into the result at once, so they expect one of the listed IDs.
        /// </summary>
        private IPattern FactoryPattern(int id)
        {
            IPattern pattern = null;
            switch (id)
            {
                case 1:
                    pattern = new Modem_ARGO_EU10Mv3();
                    break;
                case 2:
                    // ID 2 is the same class that FactoryPattern_Incaps returns for ID 2, so both
                    // factories use one number for this device.
                    pattern = new Mercury_225_PLC_II();
                    break;
                case 3:
                    pattern = new GPRS_SIM900();
                    break;
                case 6:
                    pattern = new RMA4();
                    break;
                case 7:
                    pattern = new PLC_IV();
                    break;
            }

            return pattern;
        }

        /// <summary>
        /// Incapsulation counterpart of FactoryPattern: only ID 2 produces an object and any other
        /// ID gives null. GetDescription_Incaps, GetCodeIncaps and FillIncapsField use it, so the
        /// Adapter ID or tab index they pass has to be 2.
        /// </summary>
        private IPattern_Incaps FactoryPattern_Incaps(int id)
        {
            IPattern_Incaps pattern = null;
            switch (id)
            {
                case 2:
                    pattern = new Mercury_225_PLC_II();
                    break;
            }

            return pattern;
        }



        #region Поиск паттерна



        /// <summary>
        /// Turns rows read from the frame grid into an Adapter through the pattern for id and hands
        /// it to the view. Only IDs 1, 3, 6 and 7 implement GetAdapterFromFrames; ID 2 throws
        /// NotSupportedException there. Whatever the pattern returns is passed on unchanged,
        /// including null from the ID 1 parser when the first request string is too short.
        /// </summary>
        public void FillXtratab(int id, List<string[]> frames, PatternView patternView)
        {
            IPattern pattern = FactoryPattern(id);
            Adapter adapter = pattern.GetAdapterFromFrames(frames);
            patternView.SetControls(adapter);
        }

        /// <summary>
        /// True only for ID 2; IDs 1, 3, 6 and 7 return false.
        /// </summary>
        public bool IsIncaps(int id)
        {
            IPattern pattern = FactoryPattern(id);
            return pattern.IsIncaps();
        }

        #endregion

        #region Генерация фреймов
        /// <summary>
        /// Generates the rows for a new pattern from an Adapter whose ID picks the device. The ID
        /// 1, 2, 6 and 7 builders read the flag set here and turn their finished hex strings into
        /// ASCII text; the ID 3 builder ignores it. The assignment changes the caller's Adapter
        /// object, so the flag stays set after the call.
        /// </summary>
        public List<string[]> GetNewFrame(bool hex, Adapter adapter)
        {
            adapter.ASCII = hex; // callers pass true when the frames are shown as text
            IPattern pattern = FactoryPattern(adapter.ID);
            List<string[]> frames = pattern.GetFramesFromAdapter(adapter);
            return frames;
        }

        /// <summary>
        /// Rewrites existing rows from an Adapter. Only ID 3 supports this, and the other patterns
        /// throw NotSupportedException. For ID 3 the same list object comes back modified in place,
        /// or null when the rows do not match its layout.
        /// </summary>
        public List<string[]> GetChangedFrames(List<string[]> frames, Adapter adapter)
        {
            IPattern pattern = FactoryPattern(adapter.ID);
            frames = pattern.GetChangedFrames(frames, adapter);
            return frames;
        }

        #endregion

        #region адаптер к карте
        /// <summary>
        /// Returns the per-pattern groups of integers. ID 3 returns three one-value groups; the
        /// route patterns and ID 2 return one group of three numbers.
        /// </summary>
        public List<List<int>> GetMask(Adapter adapter)
        {
            IPattern pattern = FactoryPattern(adapter.ID);
            var maskList = pattern.GetMask(adapter);
            return maskList;
        }

        /// <summary>
        /// Returns one triple per generated row, of the form {group, pattern ID, step}. GetComment
        /// later receives such a triple, uses its second byte to find the pattern again and its
        /// third byte to pick the step text.
        /// </summary>
        public List<byte[]> GetIdentification(Adapter adapter)
        {
            IPattern pattern = FactoryPattern(adapter.ID);
            List<List<int>> maskList = pattern.GetMask(adapter);
            List<byte[]> idList = pattern.GetIdentification(adapter);
            return idList;
        }


        /// <summary>
        /// The pattern is recovered from id[1], the ID slot of a triple from GetIdentification, so
        /// id needs at least two bytes and three for the patterns that switch on id[2]. An unknown
        /// ID yields an empty string, and ID 3 throws NotSupportedException.
        /// </summary>
        public string GetComment(string request, byte[] id)
        {
            IPattern pattern = FactoryPattern(id[1]);
            if (pattern == null)
                return "";
            string result = pattern.GetComment(request, id);
            return result;
        }

        /// <summary>
        /// Builds a caption for a newly detected pattern from its request strings, and an unknown
        /// ID keeps the default text. The ID 1 pattern returns null when the first request has
        /// fewer than 8 characters, and ID 3 always returns an empty string, so callers can get
        /// either value as well.
        /// </summary>
        public string GetDescription_newPattern(List<string> requests, int ID)
        {
            string description = "Неизвестный маршрут";
            IPattern pattern = FactoryPattern(ID);
            if (pattern != null)
                description = pattern.GetDescriptionNewPattern(requests);
            return description;
        }

        /// <summary>
        /// ID 0 returns null without building a pattern. Any other ID goes straight to
        /// FactoryPattern, so it has to be one of the known IDs, and ID 3 throws
        /// NotSupportedException. The map is a list of alternatives, each a list of byte-array
        /// markers.
        /// </summary>
        internal List<List<byte[]>> GetMap(int id)
        {
            if (id == 0)
                return null;
            IPattern pattern = FactoryPattern(id);
            List<List<byte[]>> map = pattern.GetMap();
            return map;
        }
        #endregion

        #region работа с блоком инкапсуляции

        /// <summary>
        /// Packs the Adapter's incapsulation settings into the byte block stored in the route
        /// description. For ID 2 this is four bytes, the length GetLengthDescription gives for code
        /// 1.
        /// </summary>
        public List<byte> GetDescription_Incaps(Adapter adapter)
        {
            IPattern_Incaps pattern = FactoryPattern_Incaps(adapter.ID);
            List<byte> description = pattern.GetIncapsDescription(adapter);
            return description;
        }

        /// <summary>
        /// Returns the incapsulation code for the Adapter's pattern. ID 2 gives 1, the code that
        /// GetLengthDescription and Get_All_DescriptionsIncaps treat as a four-byte block.
        /// </summary>
        public int GetCodeIncaps(Adapter adapter)
        {
            IPattern_Incaps pattern = FactoryPattern_Incaps(adapter.ID);
            int code = pattern.GetCodeIncaps();
            return code;
        }

        /// <summary>
        /// Shows an incapsulation block in the view. The page for codeIncaps is selected first.
        /// Code 0 means no incapsulated protocol, so the method stops there with only the page
        /// switched.
        /// </summary>
        public void FillIncapsField(List<byte> incaps, int codeIncaps, PatternView patternView)
        {
            patternView.SelectPage_Incaps(codeIncaps);
            if (codeIncaps == 0)
                return;

            DevExpress.XtraTab.XtraTabControl tabControl = patternView.GetXtraTabControl();
            int selectedIndex = tabControl.SelectedTabPageIndex;
            // After the selection above, the index of the selected tab page, not codeIncaps, is
            // passed as the pattern ID. The page order in the view must therefore line up with the
            // IDs that FactoryPattern_Incaps accepts.
            IPattern_Incaps pattern = FactoryPattern_Incaps(selectedIndex);
            Adapter adapter = pattern.getAdapter(incaps);
            // getAdapter returns null when incaps holds fewer than four bytes; that case shows an
            // error box and leaves the controls as they were.
            if (adapter == null)
                MessageBox.Show("Ошибка при чтении значений блока инкапсуляции");
            else
                patternView.SetControls(adapter);
        }

        /// <summary>
        /// Static helpers for the incapsulation blocks stored inside a route description byte list.
        /// They give the length of a block per code and split the whole list into one block per
        /// route entry.
        /// </summary>
        public static class Incapsulation
        {
            /// <summary>
            /// длина блока описания для инкапсулированных протоколов
            /// </summary>
            public static int GetLengthDescription(int codeIncaps)
            {
                // Only code 1 has a known block length, 4 bytes. Every other code, including 0,
                // gives 0, so Get_All_DescriptionsIncaps reads no bytes for it.
                int res = 0;
                switch (codeIncaps)
                {
                    //меркурий плц2
                    case 1:
                        res = 4;
                        break;
                }
                return res;
            }


            /// <summary>
            /// Splits a route description into incapsulation blocks. The list is read as entries of
            /// 8 bytes, and bytes 3 to 6 of entry i hold a 32-bit offset where that entry's block
            /// starts. The result has one list per code, empty where the code is 0. One extra list
            /// follows: the four offset bytes of the last entry with a non-zero code, or the four
            /// bytes of the description length when there is none. For example, codes {1} with
            /// bytes 3 to 6 equal to 16, 0, 0, 0 give [[bytes 16 to 19], [16, 0, 0, 0]].
            /// </summary>
            public static List<List<byte>> Get_All_DescriptionsIncaps(List<byte> descriptionRoute, List<int> codeIncaps)
            {
                try
                {
                    List<List<byte>> result = new List<List<byte>>();
                    // Holds the offset bytes of the most recent non-zero entry. ToList makes a new
                    // list each time, so later writes into the shared four-byte array below do not
                    // change what was saved.
                    List<byte> previousAdress = new List<byte>();

                    // One buffer is reused for every entry. It is rewritten in full before each
                    // read, so values from an earlier entry never leak into the next offset.
                    byte[] b_firstDescriptionIncaps = new byte[4];//адрес страницы первого блока.
                    // Positions of the four offset bytes inside the first 8-byte entry; all four
                    // move together by 8 per entry.
                    int start = 3;
                    int middle = 4;
                    int middleEnd = 5;
                    int end = 6;

                    for (int i = 0; i < codeIncaps.Count; i++)
                    {
                        result.Add(new List<byte>());
                        //если есть инкапсулированный протокол, заполняем информацию
                        if (codeIncaps[i] == 0)
                        {
                            start += 8;
                            middle += 8;
                            middleEnd += 8;
                            end += 8;
                            continue;
                        }

                        b_firstDescriptionIncaps[0] = descriptionRoute[start];
                        b_firstDescriptionIncaps[1] = descriptionRoute[middle];
                        b_firstDescriptionIncaps[2] = descriptionRoute[middleEnd];
                        b_firstDescriptionIncaps[3] = descriptionRoute[end];
                        previousAdress = b_firstDescriptionIncaps.ToList();
                        // BitConverter reads the four bytes in host order, least significant first
                        // on little-endian machines, so bytes 16, 0, 0, 0 mean offset 16.
                        int firstDescriptionIncaps = BitConverter.ToInt32(b_firstDescriptionIncaps, 0);
                        // The four offsets advance by one entry for every entry, including entries
                        // with code 0, which advance them before the continue above. So entry i is
                        // read from slot i. For example, with codes {1, 0, 1} the second non-zero
                        // entry is read at offsets 19 to 22.
                        start += 8;
                        middle += 8;
                        middleEnd += 8;
                        end += 8;

                        // The block length comes from the code, so a code without a known length
                        // copies nothing even though its offset was read.
                        int lengthDescription = GetLengthDescription(codeIncaps[i]);
                        // Copies lengthDescription bytes starting at the offset. An offset or
                        // length running past the end of descriptionRoute throws, and the catch
                        // below turns that into null.
                        for (int j = firstDescriptionIncaps; j < (lengthDescription + firstDescriptionIncaps); j++)
                            result[i].Add(descriptionRoute[j]);
                    }
                    // With no non-zero code, the final element encodes descriptionRoute.Count as
                    // four bytes, so the result always ends with exactly one four-byte list.
                    if (previousAdress.Count == 0)
                        previousAdress = BitConverter.GetBytes(descriptionRoute.Count).ToList();
                    result.Add(previousAdress);
                    return result;
                }
                catch
                {
                    return null;
                }
            }
        }

        #endregion

        #region Модем АРГО EUM10v3 (EU)

        /// <summary>
        /// Pattern ID 1: a route that is opened, optionally configured and then closed through
        /// three binary commands. Each frame carries a type byte, a four-byte network address, a
        /// two-byte length, a packet number, a command, a payload and a trailing checksum from
        /// helper.CRC8_dallas. Frames are stored as hex strings, and the private parsers below read
        /// them back by fixed byte positions.
        /// </summary>
        private class Modem_ARGO_EU10Mv3 : IPattern
        {
            public byte ID
            {
                get { return 1; }
            }

            /// <summary>
            /// Rebuilds an Adapter from the grid rows this pattern produced, keeping only column 1
            /// (the local baud) and column 8 (the request hex) of each row. The first row's request
            /// supplies address, IP and port. A three-row list is taken to hold the settings row at
            /// index 1, matching the order GetFramesFromAdapter writes.
            /// </summary>
            public Adapter GetAdapterFromFrames(List<string[]> frames)
            {
                List<string[]> newFrames = new List<string[]>();
                for (int i = 0; i < frames.Count; i++)
                {
                    int index1 = 1;
                    int index2 = 8;
                    string[] strings = new string[2];
                    strings[0] = frames[i][index1];
                    strings[1] = frames[i][index2];

                    newFrames.Add(strings);
                }

                Adapter adapter = new Adapter();
                adapter.ID = 1;

                // GetAddressIPPortEU returns null for a request shorter than 8 characters, and the
                // method then returns null before parsing anything else.
                string[] getBaudFormat = GetAddressIPPortEU(newFrames[0][1]);
                if (getBaudFormat == null)
                    return null;
                adapter.EU_LocalNetAddress = long.Parse(getBaudFormat[0]);
                // The local baud is the plain decimal text of column 1, not a table index.
                adapter.EU_LocalBaud = int.Parse(newFrames[0][0]);
                adapter.EU_IPAddressRemote = getBaudFormat[1];
                adapter.EU_TCPPortRemote = int.Parse(getBaudFormat[2]);

                // Three rows means open, settings and close. Two rows means the settings step was
                // left out, and EU_NeedSendSettings is not set here.
                if (newFrames.Count == 3)
                {
                    adapter.EU_NeedSendSettings = true;

                    // The settings row's request carries the baud/format byte just before its
                    // checksum. GetBaudFormat(string) decodes it back to a baud text and a format
                    // such as 8N1.
                    string[] getSettings = GetBaudFormat(newFrames[1][1]);
                    adapter.EU_SendSettingsBaud = int.Parse(getSettings[0]);
                    adapter.EU_SendSettingsFormat = getSettings[1];
                }

                return adapter;
            }

            public bool IsIncaps()
            {
                return false;
            }



            /// <summary>
            /// Builds the row list for this pattern. The request and answer hex strings are built
            /// first, converted to ASCII when the Adapter asks for it, and then placed into
            /// 11-column rows. Column 8 holds the request, column 9 the expected answer and column
            /// 10 a caption. All frames of one cycle share a single packet number.
            /// </summary>
            public List<string[]> GetFramesFromAdapter(Adapter _adapter)
            {
                long address = _adapter.EU_LocalNetAddress;
                string localBaud = _adapter.EU_LocalBaud.ToString();
                string ip = _adapter.EU_IPAddressRemote;
                int port = _adapter.EU_TCPPortRemote;
                int sendBaud = _adapter.EU_SendSettingsBaud;
                string format = _adapter.EU_SendSettingsFormat;
                bool ASCII = _adapter.ASCII;
                bool needSendSettings = _adapter.EU_NeedSendSettings;

                Random r = new Random();
                // Random.Next excludes its upper bound, so the packet number is one byte from 0 to
                // 254. The same value is used in every request and answer of this call.
                byte[] packetID = new byte[] { (byte)r.Next(0, 255) };
                /*для кадра опроса*/string frame_openRoute_request = GetFrame_openRoute_request((long)address, ip, port, packetID);
                /*для ответа*/ string frame_openRoute_answer = GetFrame_openRoute_answer((long)address, packetID);
                /*для кадра опроса*/string frame_SendSettings_request = GetFrame_SendSettings_request((long)address, sendBaud, format, packetID);
                /*для ответа*/ string frame_SendSettings_answer = GetFrame_SendSettings_answer((long)address, packetID);
                /*для кадра опроса*/string frame_closeRoute_request = GetFrame_closeRoute_request((long)address, packetID);
                /*для ответа*/ string frame_closeRoute_answer = GetFrame_closeRoute_answer((long)address, packetID);

                // ASCII conversion happens after every frame is complete. The checksums are
                // therefore always computed over the binary frame, and the hex builders never see
                // ASCII text.
                if (ASCII)
                {
                    //для кадра опроса

                    frame_openRoute_request = helper.ASCII_Hex.hexToASCII(frame_openRoute_request);
                    //для ответа
                    frame_openRoute_answer = helper.ASCII_Hex.hexToASCII(frame_openRoute_answer);

                    frame_SendSettings_request = helper.ASCII_Hex.hexToASCII(frame_SendSettings_request);

                    frame_SendSettings_answer = helper.ASCII_Hex.hexToASCII(frame_SendSettings_answer);

                    frame_closeRoute_request = helper.ASCII_Hex.hexToASCII(frame_closeRoute_request);

                    frame_closeRoute_answer = helper.ASCII_Hex.hexToASCII(frame_closeRoute_answer);
                }

                // The open row is followed by optional settings and close rows. All three share
                // the local baud, and the open caption shows the address, IP and port taken
                // straight from the Adapter.
                string[] openRoute = new string[] { "8N1", localBaud, "7000",   "50",   "0",    "3", "", "255", frame_openRoute_request,   frame_openRoute_answer, "Открытие маршрута EU №" + address + " => " + ip + ":" + port };
                string[] SendSettings = new string[] { "8N1", localBaud, "200",    "0",    "100",  "3", "", "3", frame_SendSettings_request, frame_SendSettings_answer, "Передача параметров маршрута EU (" + GetBaud(sendBaud) + ", " + format + ")" };
                string[] closeRoute = new string[] { "8N1", localBaud, "200",    "0",    "100",  "3", "", "255", frame_closeRoute_request,  frame_closeRoute_answer, "Закрытие маршрута EU №" + address };

                // Row order is open, settings (only when needed), close. GetAdapterFromFrames and
                // GetIdentification rely on this order, so inserting rows elsewhere shifts what
                // they read.
                List<string[]> openModemCycle = new List<string[]>();
                openModemCycle.Add(openRoute);

                if (needSendSettings)
                    openModemCycle.Add(SendSettings);

                openModemCycle.Add(closeRoute);

                return openModemCycle;
            }


            /// <summary>
            /// Returns one group of three numbers. The first is 2 when the settings step is present
            /// and 1 when it is not, which in both cases equals the number of rows
            /// GetFramesFromAdapter writes minus one.
            /// </summary>
            public List<List<int>> GetMask(Adapter _adapter)
            {
                List<List<int>> frame_Byte_Description = new List<List<int>>();

                frame_Byte_Description.Add(new List<int>());
                frame_Byte_Description[0].Add(2);
                frame_Byte_Description[0].Add(1);
                frame_Byte_Description[0].Add(0);

                if (!_adapter.EU_NeedSendSettings)
                    frame_Byte_Description[0][0] = 1;//убираем из маршрута настройки

                return frame_Byte_Description;
            }

            /// <summary>
            /// Returns one triple per row, in row order, of the form {0, 1, step}. Step numbers are
            /// fixed per command: 0 open, 1 settings, 2 close. Close therefore keeps step 2 even
            /// without settings, which is what GetComment's switch expects.
            /// </summary>
            public List<byte[]> GetIdentification(Adapter _adapter)
            {
                List<byte[]> Full_Identification = new List<byte[]>();

                //добавляем описание открытия маршрута
                Full_Identification.Add(new byte[] { 0, ID, 0 });

                //если нужно - добавляем описание передачи настроек
                if (_adapter.EU_NeedSendSettings)
                    Full_Identification.Add(new byte[] { 0, ID, 1 });


                //добавляем описание закрытия маршрута
                Full_Identification.Add(new byte[] { 0, ID, 2 });

                return Full_Identification;
            }
            //метод для получения индекса скорости
            private int GetIndexBaud(string request)
            {
                // Inverse of GetBaud: maps a baud text to its table index, 0 for 115200 up to 10
                // for 300. Any other text gives 5, the index of 9600.
                switch (request)
                {
                    case "115200": return 0;
                    case "57600": return 1;
                    case "38400": return 2;
                    case "28800": return 3;
                    case "19200": return 4;
                    case "9600": return 5;
                    case "4800": return 6;
                    case "2400": return 7;
                    case "1200": return 8;
                    case "600": return 9;
                    case "300": return 10;
                    default: return 5;
                }
            }

            //метод для получения скорости и формата
            private string[] GetBaudFormat(string request)
            {
                // An odd-length string would leave half a byte for Substring, so its last
                // character is dropped. For example, a 23-character request is parsed as its first
                // 22 characters.
                if (request.Length / 2 * 2 != request.Length)
                    request = request.Substring(0, request.Length - 1);

                int length = request.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(request.Substring(i, 2), 16);
                }

                // The second-to-last byte is the baud/format byte, because
                // GetFrame_SendSettings_request appends only the checksum after it.
                byte baudFormat = bytes[bytes.Length - 2];

                BitArray baud = new BitArray(new byte[] { 0 });
                BitArray format = new BitArray(new byte[] { 0 });
                BitArray formatDouble = new BitArray(new byte[] { baudFormat });

                // The low four bits hold the baud table index plus one. For example,
                // GetBaudFormat(int, string) writes 9600 with bits 1 and 2 set, value 6; here that
                // decodes as 6 - 1 = 5, which GetBaud maps back to 9600.
                baud[0] = formatDouble[0];
                baud[1] = formatDouble[1];
                baud[2] = formatDouble[2];
                baud[3] = formatDouble[3];

                byte baudByte = helper.BitArrayToByte(baud);//получение индекса скорости, определяемого кадром (по даташиту +1)
                baudByte -= 1;//требуется операция -1 для получения нужного индекса по таблице скоростей

                // Bits 4 to 6 carry the parity code: 1 gives 8O1, 2 gives 8E1, and anything else
                // falls back to 8N1.
                format[0] = formatDouble[4];
                format[1] = formatDouble[5];
                format[2] = formatDouble[6];

                byte formatByte = helper.BitArrayToByte(format);

                // Indices outside 0 to 10 give null. A low nibble of 0 makes the byte subtraction
                // above wrap to 255, which also ends in null.
                String checkedBaud = GetBaud(baudByte);
                String checkedFormat = "8N1";

                switch (formatByte)
                {
                    case 1:
                        checkedFormat = "8O1";
                        break;
                    case 2:
                        checkedFormat = "8E1";
                        break;
                }
                return new string[] { checkedBaud, checkedFormat };
            }

            /// <summary>
            /// Builds a caption for a newly detected route from the first request only. A request
            /// shorter than 8 characters gives null. One too short for IP and port leaves those
            /// parts null, which string concatenation shows as empty text.
            /// </summary>
            public string GetDescriptionNewPattern(List<string> requests)
            {
                string[] getBaudFormat = GetAddressIPPortEU(requests[0]);
                if (getBaudFormat == null)
                    return null;
                string description = "Маршрут EU3 №" + getBaudFormat[0] + " => " + getBaudFormat[1] + ":" + getBaudFormat[2];
                return description;
            }

            /// <summary>
            /// Returns two alternative maps of three markers each. They differ only in the
            /// open-route marker, three bytes in the first and two in the second; the settings and
            /// close markers are the same.
            /// </summary>
            public List<List<byte[]>> GetMap()
            {

                byte[] packetIdByte = new byte[] { 0x02, 0, 0x01 };//метка открытия маршрута ЕУ 
                byte[] settingsByte = new byte[] { 0x01, 0x02 };//метка передачи настроек ЕУ
                byte[] closeByte = new byte[] { 0x00 };//метка закрытия маршрута ЕУ

                List<byte[]> pattern0 = new List<byte[]> { packetIdByte, settingsByte, closeByte };

                packetIdByte = new byte[] { 0x01, 0x00 };//метка открытия маршрута ЕУ 
                settingsByte = new byte[] { 0x01, 0x02 };//метка передачи настроек ЕУ
                closeByte = new byte[] { 0x00 };//метка закрытия маршрута ЕУ

                List<byte[]> pattern1 = new List<byte[]> { packetIdByte, settingsByte, closeByte };


                return new List<List<byte[]>> { pattern0, pattern1 };
            }

            /// <summary>
            /// Builds a row comment from a request and its identification triple: id[2] picks the
            /// step, and id[0] is shown in parentheses in front. Any step other than 0, 1 or 2
            /// returns an empty string, and so does a request too short to yield an address.
            /// </summary>
            public string GetComment(string request, byte[] id)
            {
                string explanation = "";

                string[] getBaudFormat;
                string settings;
                switch (id[2])
                {
                    case 0:
                        getBaudFormat = GetAddressIPPortEU(request);
                        if (getBaudFormat == null)
                            return "";
                        explanation = "(" + id[0] + ")" + "Открытие маршрута EU №" + getBaudFormat[0] + " => " + getBaudFormat[1] + ":" + getBaudFormat[2];
                        break;
                    case 1:
                        getBaudFormat = GetAddressIPPortEU(request);
                        // For the settings step, GetSettings returns null when the request is
                        // shorter than 22 characters. Concatenating that null adds nothing to the
                        // comment.
                        settings = GetSettings(request);
                        if (getBaudFormat == null)
                            return "";
                        explanation = "(" + id[0] + ")" + "Передача настроек маршрута EU №" + getBaudFormat[0] + " " + settings;
                        break;
                    case 2:
                        getBaudFormat = GetAddressIPPortEU(request);
                        if (getBaudFormat == null)
                            return "";
                        explanation = "(" + id[0] + ")" + "Закрытие маршрута EU №" + getBaudFormat[0];
                        break;
                }

                return explanation;
            }

            //метод для получения адреса ИП и порта
            private string[] GetAddressIPPortEU(string request)
            {
                // Byte positions follow GetFrame_openRoute_request: byte 0 is the frame type,
                // bytes 1 to 4 the address, 9 to 12 the IP and 13 to 14 the port. Requests shorter
                // than 8 characters return null.
                if (request.Length < 8)
                    return null;

                string[] result = new string[3];

                int length = request.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(request.Substring(i, 2), 16);
                }

                // The four address bytes are read as an unsigned 32-bit number in host order, so
                // an address written as 1, 0, 0, 0 reads back as 1.
                byte[] bytesAdress = new byte[] { bytes[1], bytes[2], bytes[3], bytes[4] };
                string netAddress = BitConverter.ToUInt32(bytesAdress, 0).ToString();

                result[0] = netAddress;

                // Under 28 characters only the address is filled. result[1] and result[2] stay
                // null, which callers see as a missing IP and port.
                if (request.Length < 28)
                    return result;
                byte[] ipArray = new byte[] { bytes[9], bytes[10], bytes[11], bytes[12] };
                byte[] portArray = new byte[] { bytes[13], bytes[14] };

                // GetIP_port stores the dotted parts in reverse, last part first, so reading index
                // 3 first restores the written order. Parts a, b, c, d are stored as d, c, b, a
                // and come back as a.b.c.d.
                string ipChange = ipArray[3].ToString();
                string ipSubnetChange = ipArray[2].ToString();
                string ipSubnet1Change = ipArray[1].ToString();
                string ipSubnet2Change = ipArray[0].ToString();

                string ip = ipChange + "." + ipSubnetChange + "." + ipSubnet1Change + "." + ipSubnet2Change;

                // The port is two bytes, least significant first on little-endian hosts, so 7000
                // is stored as 0x58, 0x1B.
                string port = BitConverter.ToUInt16(portArray, 0).ToString();

                result[1] = ip;
                result[2] = port;
                return result;
            }

            /// <summary>
            /// Decodes the baud/format byte of a settings request for comments. Type, four address
            /// bytes, two length bytes, packet number and command come first, so that byte sits at
            /// index 9. The full frame with checksum is 11 bytes, which is the 22-character minimum
            /// checked here.
            /// </summary>
            private string GetSettings(string request)
            {
                if (request.Length < 22)
                    return null;
                int length = request.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(request.Substring(i, 2), 16);
                }
                BitArray bit = new BitArray(new byte[] { bytes[9] });
                BitArray newBit = new BitArray(new byte[] { 0 });

                // The low four bits are the baud index plus one, as in GetBaudFormat(string). A
                // zero nibble becomes index -1, which GetBaud turns into null.
                newBit[0] = bit[0];
                newBit[1] = bit[1];
                newBit[2] = bit[2];
                newBit[3] = bit[3];

                byte baud = helper.BitArrayToByte(newBit);
                string realBaud = GetBaud((int)(baud - 1));

                BitArray newBit2 = new BitArray(new byte[] { 0 });
                // Only bits 4 and 5 are read for the format here, giving 0 to 3. A value of 3
                // matches no case and leaves the format text empty.
                newBit2[0] = bit[4];
                newBit2[1] = bit[5];

                byte format = helper.BitArrayToByte(newBit2);

                string realFormat = "";
                switch (format)
                {
                    case 0:
                        realFormat = "8N1";
                        break;
                    case 1:
                        realFormat = "8O1";
                        break;
                    case 2:
                        realFormat = "8E1";
                        break;
                }

                string realBaudFormat = "(" + realBaud + ", " + realFormat + ")";

                return realBaudFormat;
            }

            /// <summary>
            /// Returns the same group as GetMask, driven by a plain flag instead of an Adapter: 2
            /// with settings, 1 without.
            /// </summary>
            public List<List<int>> GetMaskList(bool needSettings)
            {
                List<List<int>> frame_Byte_Description = new List<List<int>>();

                frame_Byte_Description.Add(new List<int>());
                //открытие маршрута
                frame_Byte_Description[0].Add(2);
                frame_Byte_Description[0].Add(1);
                frame_Byte_Description[0].Add(0);

                if (!needSettings)
                    frame_Byte_Description[0][0] = 1;//убираем из маршрута настройки

                return frame_Byte_Description;
            }

            /// <summary>
            /// Index-to-baud table shared by the decoders in this class. Indices run from 0
            /// (115200) to 10 (300), and any other value returns null.
            /// </summary>
            private string GetBaud(int indexBaudLocalPort)
            {
                switch (indexBaudLocalPort)
                {
                    case 0: return "115200";
                    case 1: return "57600";
                    case 2: return "38400";
                    case 3: return "28800";
                    case 4: return "19200";
                    case 5: return "9600";
                    case 6: return "4800";
                    case 7: return "2400";
                    case 8: return "1200";
                    case 9: return "600";
                    case 10: return "300";
                    default: return null;
                }
            }

            /// <summary>
            /// Encodes an IP text and a port as six bytes: the four dotted parts in reverse order,
            /// then the low two bytes of the port. Each part has to be a number from 0 to 255 and
            /// there must be at least four parts, otherwise Convert.ToByte or the indexer throws.
            /// </summary>
            private byte[] GetIP_port(string ip, int port)
            {
                string[] ipArray = ip.Split('.');

                // BitConverter gives four bytes for an int and only the first two are used, so on
                // little-endian hosts ports above 65535 lose their upper bits.
                byte[] portArray = BitConverter.GetBytes(port);

                byte ipPartA = 0;
                byte ipPartB = 0;
                byte ipPartC = 0;
                byte ipPartD = 0;

                ipPartA = Convert.ToByte(ipArray[0]);
                ipPartB = Convert.ToByte(ipArray[1]);
                ipPartC = Convert.ToByte(ipArray[2]);
                ipPartD = Convert.ToByte(ipArray[3]);

                byte[] ipArrayRes = new byte[] { ipPartD, ipPartC, ipPartB, ipPartA, portArray[0], portArray[1] };

                return ipArrayRes;
            }
            /// <summary>
            /// Packs baud and parity into one byte. Bits 0 to 3 hold the GetBaud table index plus
            /// one, from 1 for 115200 up to 11 for 300, and an unknown baud leaves them 0. Bit 4
            /// marks 8O1 and bit 5 marks 8E1; any other format leaves both clear. For example, 9600
            /// with 8E1 sets bits 1, 2 and 5, giving 0x26.
            /// </summary>
            private byte[] GetBaudFormat(int baud, string format)
            {
                BitArray baudFormatArray = new BitArray(new byte[] { 0 });

                switch (baud)
                {
                    case 115200:
                        baudFormatArray[0] = true;
                        break;
                    case 57600:
                        baudFormatArray[1] = true;
                        break;
                    case 38400:
                        baudFormatArray[0] = true;
                        baudFormatArray[1] = true;
                        break;
                    case 28800:
                        baudFormatArray[2] = true;
                        break;
                    case 19200:
                        baudFormatArray[0] = true;
                        baudFormatArray[2] = true;
                        break;
                    case 9600:
                        baudFormatArray[1] = true;
                        baudFormatArray[2] = true;
                        break;
                    case 4800:
                        baudFormatArray[0] = true;
                        baudFormatArray[1] = true;
                        baudFormatArray[2] = true;
                        break;
                    case 2400:
                        baudFormatArray[3] = true;
                        break;
                    case 1200:
                        baudFormatArray[0] = true;
                        baudFormatArray[3] = true;
                        break;
                    case 600:
                        baudFormatArray[1] = true;
                        baudFormatArray[3] = true;
                        break;
                    case 300:
                        baudFormatArray[0] = true;
                        baudFormatArray[1] = true;
                        baudFormatArray[3] = true;
                        break;
                }

                switch (format)
                {
                    case "8O1":
                        baudFormatArray[4] = true;
                        break;
                    case "8E1":
                        baudFormatArray[5] = true;
                        break;
                }

                byte baudFormatByte = helper.BitArrayToByte(baudFormatArray);

                byte[] baudArray = new byte[] { baudFormatByte };
                return baudArray;
            }

            /// <summary>
            /// Builds the open-route request: type 0x04, four address bytes and a two-byte length
            /// of 8. Then come the packet number, command 0x80, four IP bytes, two port bytes and a
            /// checksum over all preceding bytes. The result is 16 bytes, or 32 hex characters,
            /// enough for the 28-character threshold GetAddressIPPortEU uses for IP and port.
            /// </summary>
            private string GetFrame_openRoute_request(long addressEU, string ip, int port, byte[] packetID)
            {
                /*------------------ФРЕЙМ-----------------*/

                //Тип кадра
                byte[] frameType = new byte[] { 0x04 };
                //сетевой адрес УСД
                byte[] frameAdress = BitConverter.GetBytes(addressEU);
                // BitConverter gives eight bytes for a long. Keeping the first four leaves the low
                // 32 bits on a little-endian host, so values above 4294967295 are cut down.
                Array.Resize<byte>(ref frameAdress, 4);
                //длина оставшихся байтов
                byte[] frameLenNonClear = new byte[] { 8, 0 };
                //порядковый номер пакета
                byte[] frameID = packetID;
                //тип команды
                byte[] frameCommand = new byte[] { 0x80 };
                //байты IP-адреса и порта
                byte[] frameIP_port = GetIP_port(ip, port);

                // The frame grows by Concat in field order. This order is the wire order, and the
                // parsers read fields by these positions.
                byte[] frameClear = new byte[] { };
                frameClear = frameClear.Concat(frameType).ToArray();
                frameClear = frameClear.Concat(frameAdress).ToArray();
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(frameID).ToArray();
                frameClear = frameClear.Concat(frameCommand).ToArray();
                frameClear = frameClear.Concat(frameIP_port).ToArray();

                //вычисление CRC
                byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                //CRC кадра
                frameClear = frameClear.Concat(frameCRC8).ToArray();
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }
            /// <summary>
            /// Builds the expected answer to the open request: type 0x84, the address, a length of
            /// 2 covering packet number and status, a zero status and a checksum. For address
            /// 0xFFFFFFFF the type, address and checksum are left out, which leaves four bytes.
            /// </summary>
            private string GetFrame_openRoute_answer(long addressEU, byte[] packetID)
            {
                //Тип кадра
                byte[] frameType = new byte[] { 0x84 };

                //сетевой адрес УСД
                byte[] frameAdress = BitConverter.GetBytes(addressEU);
                Array.Resize<byte>(ref frameAdress, 4);

                //длина оставшихся байтов
                byte[] frameLenNonClear = new byte[] { 0x02, 0 };

                //порядковый номер пакета
                byte[] frameID = packetID;

                //статус
                byte[] frameStatus = new byte[] { 0x0 };

                byte[] frameClear = new byte[] { };//собсна, чистый кадр
                // The long address is widened and compared with the unsigned constant 4294967295,
                // so only that exact value takes the short form. The same test is repeated for the
                // checksum below, so the address and checksum are left out together.
                if (addressEU != 0xFFFFFFFF)
                {//если не синхро, то добавляем адрес
                    frameClear = frameClear.Concat(frameType).ToArray();
                    frameClear = frameClear.Concat(frameAdress).ToArray();
                }
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(frameID).ToArray();
                frameClear = frameClear.Concat(frameStatus).ToArray();


                if (addressEU != 0xFFFFFFFF)
                {//если не синхро, то добавляем СRC
                    //вычисление CRC 
                    byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                    //CRC кадра
                    frameClear = frameClear.Concat(frameCRC8).ToArray();
                }

                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }

            /// <summary>
            /// Builds the settings request: type 0x04, the address, a length of 3 covering packet
            /// number, command 0x06 and the packed baud/format byte, then the checksum. That makes
            /// 11 bytes in all, the layout GetSettings and GetBaudFormat(string) read back.
            /// </summary>
            private string GetFrame_SendSettings_request(long addressEU, int baud, string format, byte[] packetID)
            {
                /*------------------ФРЕЙМ-----------------*/

                //Тип кадра
                byte[] frameType = new byte[] { 0x04 };
                //сетевой адрес УСД
                byte[] frameAdress = BitConverter.GetBytes(addressEU);
                Array.Resize<byte>(ref frameAdress, 4);
                //длина оставшихся байтов
                byte[] frameLenNonClear = new byte[] { 3, 0 };
                //тип команды
                byte[] frameCommand = new byte[] { 0x06 };
                //байт, включающий в себя скорость и формат маршрута
                byte[] frameBaudFormat = GetBaudFormat(baud, format);

                byte[] frameClear = new byte[] { };
                frameClear = frameClear.Concat(frameType).ToArray();
                frameClear = frameClear.Concat(frameAdress).ToArray();
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(packetID).ToArray();
                frameClear = frameClear.Concat(frameCommand).ToArray();
                frameClear = frameClear.Concat(frameBaudFormat).ToArray();

                //вычисление CRC
                byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                //CRC кадра
                frameClear = frameClear.Concat(frameCRC8).ToArray();
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }
            /// <summary>
            /// Builds the answer to the settings request in the same way as the open answer,
            /// including the short form for address 0xFFFFFFFF.
            /// </summary>
            private string GetFrame_SendSettings_answer(long addressEU, byte[] packetID)
            {
                //Тип кадра
                byte[] frameType = new byte[] { 0x84 };

                //сетевой адрес УСД
                byte[] frameAdress = BitConverter.GetBytes(addressEU);
                Array.Resize<byte>(ref frameAdress, 4);

                //длина оставшихся байтов
                byte[] frameLenNonClear = new byte[] { 0x02, 0 };

                //статус
                byte[] frameStatus = new byte[] { 0 };

                byte[] frameClear = new byte[] { };

                if (addressEU != 0xFFFFFFFF)
                {//если не синхро, то добавляем адрес
                    frameClear = frameClear.Concat(frameType).ToArray();
                    frameClear = frameClear.Concat(frameAdress).ToArray();
                }

                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(packetID).ToArray();
                frameClear = frameClear.Concat(frameStatus).ToArray();

                if (addressEU != 0xFFFFFFFF)
                {//если не синхро, то добавляем СRC
                    //вычисление CRC
                    byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                    //CRC кадра
                    frameClear = frameClear.Concat(frameCRC8).ToArray();
                }

                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }

            /// <summary>
            /// Builds the close request: type 0x04, the address, a length of 2 covering packet
            /// number and command 0x85, then the checksum. Unlike the answers, it always includes
            /// the address and checksum, even for 0xFFFFFFFF.
            /// </summary>
            private string GetFrame_closeRoute_request(long addressEU, byte[] packetID)
            {
                /*------------------ФРЕЙМ-----------------*/

                //Тип кадра
                byte[] frameType = new byte[] { 0x04 };

                //сетевой адрес УСД
                byte[] frameAdress = BitConverter.GetBytes(addressEU);
                Array.Resize<byte>(ref frameAdress, 4);

                //длина оставшихся байтов
                byte[] frameLenNonClear = new byte[] { 2, 0 };

                //strcommand
                byte[] frameCommand = new byte[] { 0x85 };

                byte[] frameClear = new byte[] { };

                frameClear = frameClear.Concat(frameType).ToArray();
                frameClear = frameClear.Concat(frameAdress).ToArray();
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(packetID).ToArray();
                frameClear = frameClear.Concat(frameCommand).ToArray();

                //вычисление CRC
                byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                //CRC кадра
                frameClear = frameClear.Concat(frameCRC8).ToArray();
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }
            /// <summary>
            /// Builds the answer to the close request, with the same layout as the other two
            /// answers. Since all three echo the same packet number, one call produces three
            /// identical answer strings.
            /// </summary>
            private string GetFrame_closeRoute_answer(long addressEU, byte[] packetID)
            {
                //Тип кадра
                byte[] frameType = new byte[] { 0x84 };

                //сетевой адрес УСД
                byte[] frameAdress = BitConverter.GetBytes(addressEU);
                Array.Resize<byte>(ref frameAdress, 4);

                //длина оставшихся байтов
                byte[] frameLenNonClear = new byte[] { 2, 0 };

                //статус
                byte[] frameStatus = new byte[] { 0 };

                byte[] frameClear = new byte[] { };

                if (addressEU != 0xFFFFFFFF)
                {//если не синхро, то добавляем адрес
                    frameClear = frameClear.Concat(frameType).ToArray();
                    frameClear = frameClear.Concat(frameAdress).ToArray();
                }

                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(packetID).ToArray();
                frameClear = frameClear.Concat(frameStatus).ToArray();

                if (addressEU != 0xFFFFFFFF)
                {//если не синхро, то добавляем СRC
                    //вычисление CRC
                    byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                    //CRC кадра
                    frameClear = frameClear.Concat(frameCRC8).ToArray();
                }
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }



            /// <summary>
            /// Not supported for ID 1; PatternMain.GetChangedFrames passes the exception on to its
            /// caller.
            /// </summary>
            public List<string[]> GetChangedFrames(List<string[]> frames, Adapter adapter)
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        #region Концентратор Меркурий 225 PLC II

        /// <summary>
        /// Pattern ID 2 is a single-frame device and also the only incapsulation pattern. Besides
        /// building its frame row, it packs network address and timeout into the four-byte block of
        /// incapsulation code 1 and reads that block back into an Adapter.
        /// </summary>
        private class Mercury_225_PLC_II : IPattern, IPattern_Incaps
        {
            public byte ID
            {
                get { return 2; }
            }

            public bool IsIncaps()
            {
                return true;
            }
            #region для работы с адаптером

            /// <summary>
            /// Builds the single row for this pattern. Columns 8 and 9 start empty and are filled
            /// below with the request and the expected answer.
            /// </summary>
            public List<string[]> GetFramesFromAdapter(Adapter _adapter)
            {
                string[] frames = new string[] {"8N1",
                "38400",
                "1000",
                "0",
                "100",
                "2",
                "",
                "255",
                "",
                "",
                "Фрейм концентратора Меркурий 225 PLC II № " + _adapter.Mercury225_NetAddress.ToString("X4") + "h"};

                // Only the two low bytes of the network address are used, in host byte order, and
                // the caption shows the same value as four hex digits.
                byte[] netAddressByte = BitConverter.GetBytes(_adapter.Mercury225_NetAddress);

                byte[] prefix = new byte[] { 0xff, 0xff };//два байта фикс
                byte[] netAddress = new byte[] { netAddressByte[0], netAddressByte[1] };
                byte[] code = new byte[] { 0x01 };//код активизации концентратора
                byte[] time = new byte[] { 0x1D };
                byte[] commandByte = new byte[] { 0x1C };

                byte[] frame = new byte[] { };
                byte[] blockCRC = new byte[] { };
                byte[] packetCRC = new byte[] { };

                frame = frame.Concat(prefix).ToArray();
                frame = frame.Concat(netAddress).ToArray();
                frame = frame.Concat(code).ToArray();

                // The request's leading three check bytes come from helper.CRC24 over prefix,
                // address and code. Only the first three bytes of the helper's result are kept.
                frame = helper.CRC24(frame);
                blockCRC = new byte[] { frame[0], frame[1], frame[2] };


                // The answer's check value covers the same fields in a different order, address
                // before prefix, matching the answer layout below.
                packetCRC = packetCRC.Concat(netAddress).ToArray();
                packetCRC = packetCRC.Concat(prefix).ToArray();
                packetCRC = packetCRC.Concat(code).ToArray();

                packetCRC = helper.CRC24(packetCRC);
                byte[] packetCRC24 = new byte[] { packetCRC[0], packetCRC[1], packetCRC[2] };


                // The request is three check bytes, two prefix bytes, two address bytes, code,
                // time and command, ten bytes in all. The address therefore sits at bytes 5 and 6,
                // where GetDescriptionNewPattern and GetComment read it.
                byte[] request = new byte[] { };
                byte[] hexAnswer = new byte[] { };

                request = request.Concat(blockCRC).ToArray();
                request = request.Concat(prefix).ToArray();
                request = request.Concat(netAddress).ToArray();
                request = request.Concat(code).ToArray();
                request = request.Concat(time).ToArray();
                request = request.Concat(commandByte).ToArray();

                // The answer repeats the request fields with address and prefix swapped and its
                // own check bytes in front.
                hexAnswer = hexAnswer.Concat(packetCRC24).ToArray();
                hexAnswer = hexAnswer.Concat(netAddress).ToArray();
                hexAnswer = hexAnswer.Concat(prefix).ToArray();
                hexAnswer = hexAnswer.Concat(code).ToArray();
                hexAnswer = hexAnswer.Concat(time).ToArray();
                hexAnswer = hexAnswer.Concat(commandByte).ToArray();

                frames[8] = helper.ByteArrayToString(request);
                frames[8] = frames[8].ToUpper();

                frames[9] = helper.ByteArrayToString(hexAnswer);
                frames[9] = frames[9].ToUpper();

                // As in the other builders, ASCII conversion comes after the hex strings are
                // final.
                if (_adapter.ASCII)
                {
                    frames[8] = helper.ASCII_Hex.hexToASCII(frames[8]);
                    frames[9] = helper.ASCII_Hex.hexToASCII(frames[9]);
                }

                return new List<string[]> { frames };
            }

            #endregion

            #region Адаптер к карте

            /// <summary>
            /// Returns one group {0, 1, 0}. The first value again equals the row count minus one,
            /// since this pattern writes a single row.
            /// </summary>
            public List<List<int>> GetMask(Adapter _adapter)
            {
                List<List<int>> frame_Byte_Description = new List<List<int>>();

                frame_Byte_Description.Add(new List<int>());
                frame_Byte_Description[0].Add(0);
                frame_Byte_Description[0].Add(1);
                frame_Byte_Description[0].Add(0);

                return frame_Byte_Description;
            }

            /// <summary>
            /// Returns one triple, {0, 2, 0}, for the one row.
            /// </summary>
            public List<byte[]> GetIdentification(Adapter _adapter)
            {
                List<byte[]> Full_Identification = new List<byte[]>();

                Full_Identification.Add(new byte[] { 0, ID, 0 });

                return Full_Identification;
            }

            #endregion

            /// <summary>
            /// Reads the network address from bytes 5 and 6 of the first request, where the request
            /// builder puts it. For example, bytes 0x34, 0x12 read as 0x1234 on a little-endian
            /// host, and the caption ends in 1234h.
            /// </summary>
            public string GetDescriptionNewPattern(List<string> requests)
            {
                int length = requests[0].Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(requests[0].Substring(i, 2), 16);
                }
                
                byte[] b_netAddress = new byte[] { bytes[5], bytes[6] };
                int netAddress = BitConverter.ToUInt16(b_netAddress, 0);
                return "Концентратор Меркурий 225 PLC II № " + netAddress.ToString("X4") + "h";
            }

            /// <summary>
            /// Returns a single map of three markers.
            /// </summary>
            public List<List<byte[]>> GetMap()
            {
                byte[] pattern;
                byte[] netAddress;
                byte[] command;

                pattern = new byte[] { 0 };
                netAddress = new byte[] { 1, 0 };
                command = new byte[] { 0 };

                List<byte[]> pattern0 = new List<byte[]> { pattern, netAddress, command };


                return new List<List<byte[]>> { pattern0 };
            }

            /// <summary>
            /// Decodes the same two address bytes as GetDescriptionNewPattern. id is not used, so
            /// every step of this pattern gets the same text.
            /// </summary>
            public string GetComment(string request, byte[] id)
            {
                string comment = "";

                //разбиваем строку на байты
                int length = request.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(request.Substring(i, 2), 16);
                }

                byte[] b_netAddress = new byte[] { bytes[5], bytes[6] };
                int netAddress = BitConverter.ToUInt16(b_netAddress, 0);
                comment = "Фрейм концентратора Меркурий 225 PLC II № " + netAddress.ToString("X4") + "h";

                return comment;
            }

            #region Блок инкапсуляции

            /// <summary>
            /// Writes the low two bytes of the network address and then of the timeout, each least
            /// significant first on little-endian hosts. getAdapter reads them back from the same
            /// four positions.
            /// </summary>
            public List<byte> GetIncapsDescription(Adapter _adapter)
            {
                List<byte> res = new List<byte>();
                byte[] b_netAddress = BitConverter.GetBytes(_adapter.Mercury225_NetAddress);
                byte[] b_timeout = BitConverter.GetBytes(_adapter.Mercury225_Timeout);

                res.Add(b_netAddress[0]);
                res.Add(b_netAddress[1]);
                res.Add(b_timeout[0]);
                res.Add(b_timeout[1]);
                
                return res;
            }

            /// <summary>
            /// Returns code 1, the one GetLengthDescription knows, which gives the four bytes
            /// GetIncapsDescription produces.
            /// </summary>
            public int GetCodeIncaps()
            {
                return 1;
            }

            /// <summary>
            /// Reverses GetIncapsDescription: bytes 0 and 1 become the address and bytes 2 and 3
            /// the timeout, each as a signed 16-bit value. A list with fewer than four bytes throws
            /// inside and comes back as null, which FillIncapsField reports with a message box.
            /// </summary>
            public Adapter getAdapter(List<byte> incaps)
            {
                try
                {
                    Adapter res = new Adapter();
                    res.ID = ID;
                    res.Mercury225_NetAddress = BitConverter.ToInt16(new byte[] { incaps[0], incaps[1] }, 0);
                    res.Mercury225_Timeout = BitConverter.ToInt16(new byte[] { incaps[2], incaps[3] }, 0);

                    return res;
                }
                catch { return null; }
            }

            #endregion

            /// <summary>
            /// Not supported, so FillXtratab with ID 2 throws. This pattern's values reach the view
            /// through getAdapter instead.
            /// </summary>
            public Adapter GetAdapterFromFrames(List<string[]> frames)
            {
                throw new NotSupportedException();
            }

            public List<string[]> GetChangedFrames(List<string[]> frames, Adapter adapter)
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        #region GSM SIM 900 расширенный (GPRS)

        /// <summary>
        /// Pattern ID 3 is a modem driven by a script of AT command strings. Column 10 of each row
        /// holds the command text and column 11 the expected reply. The same command values appear
        /// twice, once in a connect sequence and once in a reconnect sequence, and GetChangedFrames
        /// rewrites both together.
        /// </summary>
        private class GPRS_SIM900 : IPattern
        {
            public byte ID { get { return 3; } }


            /// <summary>
            /// Reads the settings back from fixed row positions in the list GetFramesFromAdapter
            /// writes. Row 7 is the connect command, row 4 the access point command, row 8 the
            /// serial line, and row 0 gives baud and format. These are positions in that list, not
            /// the numbers in the frame variable names.
            /// </summary>
            public Adapter GetAdapterFromFrames(List<string[]> frames)
            {
                Adapter adapter = new Adapter();
                adapter.ID = ID;
                String gprs_IPAddress = frames[7][10];
                // Strips the command prefix, the $0D marker and the quotes, then splits on commas.
                // For example, AT+CIPSTART="TCP","host",5000$0D becomes host,5000, giving address
                // host and port 5000.
                gprs_IPAddress = gprs_IPAddress.Replace("AT+CIPSTART=\"TCP\",", string.Empty);
                gprs_IPAddress = gprs_IPAddress.Replace("$0D", string.Empty);
                gprs_IPAddress = gprs_IPAddress.Replace("\"", string.Empty);

                String[] gprsSettings = gprs_IPAddress.Split(',');
                adapter.GPRS_SIM900_GPRS_IPAddress = gprsSettings[0];
                adapter.GPRS_SIM900_GPRS_TCPPort = int.Parse(gprsSettings[1]);

                String apn = frames[4][10];
                apn = apn.Replace("AT+CSTT=\"", string.Empty);
                apn = apn.Replace("$0D", string.Empty);
                apn = apn.Replace("\"", string.Empty);

                // The access point line always splits into at least three parts, because
                // GetFramesFromAdapter writes both commas even when login and password are empty.
                // An empty login or password then reads back as an empty string.
                String[] apnSettings = apn.Split(',');
                adapter.GPRS_SIM900_APN = apnSettings[0];
                adapter.GPRS_SIM900_Login = apnSettings[1];
                adapter.GPRS_SIM900_Password = apnSettings[2];

                String serial = frames[8][10];
                serial = serial.Replace("DEVID:", string.Empty);
                serial = serial.Replace("$0A", string.Empty);

                // A serial that is empty after stripping reads as 0 instead of being parsed.
                adapter.GPRS_SIM900_Serial = serial != "" ? int.Parse(serial) : 0;

                // Baud and format are kept as text here, unlike the integer baud used by the other
                // patterns.
                adapter.GPRS_SIM900_Baud = frames[0][1];
                adapter.GPRS_SIM900_Format = frames[0][2];



                return adapter;
            }

            public bool IsIncaps()
            {
                return false;
            }

            /// <summary>
            /// Builds the 15-row script. Every row repeats the Adapter's baud in column 1 and its
            /// format in column 2; column 10 holds the command and column 11 the expected reply.
            /// </summary>
            public List<string[]> GetFramesFromAdapter(Adapter _adapter)
            {
                // Login and password are quoted only when non-empty. Empty values leave two bare
                // commas in the access point command, and GetAdapterFromFrames splits those back
                // into empty strings.
                string login = _adapter.GPRS_SIM900_Login != "" ? "\"" + _adapter.GPRS_SIM900_Login + "\"" : "";
                string password = _adapter.GPRS_SIM900_Password != "" ? "\"" + _adapter.GPRS_SIM900_Password + "\"" : "";

    /*0*/   string[] frame_0 = new string[] {   "0",
                                              _adapter.GPRS_SIM900_Baud ,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "10000",
                                              "0",
                                              "100",
                                              "1",
                                              "",
                                              "TEST$0D$0A",
                                              "OK"};


    /*4*/   string[] frame_4 = new string[] {       "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "0",
                                              "0",
                                              "2500",
                                              "1",
                                              "",
                                              "+++",
                                              "" };

    /*5*/   string[] frame_5 = new string[] {       "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "1000",
                                              "10",
                                              "100",
                                              "1",
                                              "0A",
                                              "AT+CIPCLOSE=1$0D",
                                              "" };

    /*6*/   string[] frame_6 = new string[] {  "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "1000",
                                              "10",
                                              "100",
                                              "1",
                                              "0A",
                                              "AT+CIPMODE=1$0D",
                                              "" };
    /*7*/   string[] frame_7 = new string[] {  "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "1000",
                                              "10",
                                              "100",
                                              "1",
                                              "0A",
                                              "AT+CSTT=\""+_adapter.GPRS_SIM900_APN+"\","+login+","+password+"$0D",
                                              "" };

    /*8*/   string[] frame_8 = new string[] {   "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "40000",
                                              "10",
                                              "100",
                                              "1",
                                              "0A",
                                              "AT+CIICR$0D",
                                              "" };

    /*9*/   string[] frame_9 = new string[] {   "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "3000",
                                              "0",
                                              "100",
                                              "1",
                                              "0A",
                                              "AT+CIFSR$0D",
                                              "." };

    /*10*/  string[] frame_10 = new string[] { "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "75000",
                                              "0",
                                              "0",
                                              "1",
                                              "",
                                              "AT+CIPSTART=\"TCP\",\""+_adapter.GPRS_SIM900_GPRS_IPAddress + "\","+_adapter.GPRS_SIM900_GPRS_TCPPort+"$0D",
                                              "CONNECT"};


    /*11*/  string[] frame_11 = new string[] {  "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "0",
                                              "0",
                                              "1000",
                                              "1",
                                              "",
                                              "DEVID:" + _adapter.GPRS_SIM900_Serial + "$0A",
                                              "" };

    /*12*/  string[] frame_12 = new string[] {  "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "10000",
                                              "12000",
                                              "1000",
                                              "0",
                                              "1200",
                                              "1",
                                              "",
                                              "AT+CIPMODE=1$0D",
                                              "OK$0D$0A" };

    /*13*/  string[] frame_13 = new string[] {  "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "1000",
                                              "0",
                                              "100",
                                              "1",
                                              "",
                                              "AT+CSTT=\""+_adapter.GPRS_SIM900_APN+"\","+ login + "," + password + "$0D",  
                                              "OK$0D$0A" };

    /*14*/  string[] frame_14 = new string[] {  "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "40000",
                                              "0",
                                              "100",
                                              "1",
                                              "",
                                              "AT+CIICR$0D",
                                              "OK$0D$0A" };

    /*15*/  string[] frame_15 = new string[] {  "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "3000",
                                              "0",
                                              "100",
                                              "1",
                                              "",
                                              "AT+CIFSR$0D",
                                              "." };

    /*16*/  string[] frame_16 = new string[] {  "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "75000",
                                              "0",
                                              "0",
                                              "1",
                                              "",
                                              "AT+CIPSTART=\"TCP\",\""+_adapter.GPRS_SIM900_GPRS_IPAddress + "\"," + _adapter.GPRS_SIM900_GPRS_TCPPort + "$0D",
                                              "CONNECT"};


    /*17*/  string[] frame_17 = new string[] {  "0",
                                              _adapter.GPRS_SIM900_Baud,
                                              _adapter.GPRS_SIM900_Format,
                                              "0",
                                              "0",
                                              "0",
                                              "0",
                                              "1000",
                                              "1",
                                              "",
                                              "DEVID:" + _adapter.GPRS_SIM900_Serial +"$0A",
                                              "" };

    // List order, not the number in each variable name, sets the row positions. frame_7 lands at
    // index 4, frame_10 at 7, frame_11 at 8, frame_13 at 10, frame_16 at 13 and frame_17 at 14,
    // the indices GetAdapterFromFrames and GetChangedFrames use.
    List<string[]> allFrames = new List<string[]> { frame_0 ,
                                                    frame_4,
                                                    frame_5,
                                                    frame_6,
                                                    frame_7,
                                                    frame_8,
                                                    frame_9,
                                                    frame_10,
                                                    frame_11, 
                                                    frame_12,
                                                    frame_13,
                                                    frame_14,
                                                    frame_15,
                                                    frame_16,
                                                    frame_17 };

                return allFrames;
            }

            /// <summary>
            /// Returns three groups whose values, 1, 8 and 6, equal the step counts
            /// GetIdentification emits per group. Those groups are row 0 alone, rows 1 to 8 and
            /// rows 9 to 14, 15 rows in all.
            /// </summary>
            public List<List<int>> GetMask(Adapter _adapter)
            {
                List<int> testPhase = new List<int> { 1 };
                List<int> connectPhase = new List<int> { 8 };
                List<int> reconnectPhase = new List<int> { 6 };

                List<List<int>> frame_Byte_Description = new List<List<int>> { testPhase, connectPhase, reconnectPhase };
                return frame_Byte_Description;
            }

            /// <summary>
            /// Not supported; PatternMain.GetMap for ID 3 throws.
            /// </summary>
            public List<List<byte[]>> GetMap()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Returns one triple per row: {0, 3, 0} for row 0, then {1, 3, 0..7} for rows 1 to 8
            /// and {2, 3, 0..5} for rows 9 to 14. Step numbers restart in each group.
            /// </summary>
            public List<byte[]> GetIdentification(Adapter _adapter)
            {
                List<byte[]> Full_Identification = new List<byte[]>();

                Full_Identification.Add(new byte[] { 0, ID, 0 });

                for (byte i = 0; i < 8; i++)
                    Full_Identification.Add(new byte[] { 1, ID, i });

                for (byte i = 0; i < 6; i++)
                    Full_Identification.Add(new byte[] { 2, ID, i });

                return Full_Identification;
            }

            /// <summary>
            /// No caption is derived from requests for this pattern, so callers get an empty
            /// string.
            /// </summary>
            public string GetDescriptionNewPattern(List<string> requests)
            {
                return "";
            }

            /// <summary>
            /// Not supported; PatternMain.GetComment with a triple naming ID 3 throws.
            /// </summary>
            public string GetComment(string request, byte[] id)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Updates an existing 15-row script in place from an Adapter and returns the same
            /// list. Rows 7 and 13 must both contain the connect command prefix. If either does
            /// not, the list is treated as another pattern and null is returned with no changes.
            /// </summary>
            public List<string[]> GetChangedFrames(List<string[]> frames, Adapter adapter)
            {
                try
                {
                    // The checks index rows 7 and 13 directly, so a shorter list throws. The catch
                    // turns that and any later failure into null, but rows already rewritten keep
                    // their new values.
                    if (frames[7][10].IndexOf("AT+CIPSTART=\"TCP\",\"") == -1 ||
                        frames[13][10].IndexOf("AT+CIPSTART=\"TCP\",\"") == -1)
                        return null;//передан не тот паттерн

                    // Connect rows 7 and 13, access point rows 4 and 10, and serial rows 8 and 14
                    // each get one shared string by chained assignment. This keeps the connect and
                    // reconnect sequences identical.
                    frames[7][10] = frames[13][10] = "AT+CIPSTART=\"TCP\",\"" + adapter.GPRS_SIM900_GPRS_IPAddress + "\"," + adapter.GPRS_SIM900_GPRS_TCPPort + "$0D";

                    string login = adapter.GPRS_SIM900_Login != "" ? "\"" + adapter.GPRS_SIM900_Login + "\"" : "";
                    string password = adapter.GPRS_SIM900_Password != "" ? "\"" + adapter.GPRS_SIM900_Password + "\"" : "";

                    frames[10][10] = frames[4][10] = "AT+CSTT=\"" + adapter.GPRS_SIM900_APN + "\"," + login + "," + password + "$0D";

                    frames[8][10] = frames[14][10] = "DEVID:" + adapter.GPRS_SIM900_Serial + "$0A";


                    // Baud and format are overwritten on every row, not only on the rewritten
                    // ones.
                    foreach (var frame in frames)
                    {
                        frame[1] = adapter.GPRS_SIM900_Baud;
                        frame[2] = adapter.GPRS_SIM900_Format;
                    }


                    return frames;
                }
                catch
                { return null; }
            }


            
        }

        #endregion

        #region RMA4

        /// <summary>
        /// Pattern ID 6 is a route through a chain of routers: one open request lists every router
        /// address along the path, followed by a close request. A frame has a two-byte address and
        /// length, a transit number, a command, a packed baud/format byte, a timeout, the router
        /// count and two bytes per router. It ends with a checksum.
        /// </summary>
        private class RMA4 : IPattern
        {
            public byte ID
            {
                get { return 6; }
            }

            /// <summary>
            /// Reads everything from the first row: the local baud from column 1 and the rest from
            /// the request in column 8. GetWay gives the router chain, and BaudFormatTimeoutCommand
            /// gives baud, format, timeout and command. Command 130 sets RMA4_UseIdentificator, and
            /// any other value clears it.
            /// </summary>
            public Adapter GetAdapterFromFrames(List<string[]> frames)
            {
                Adapter adapter = new Adapter();
                adapter.ID = ID;
                adapter.RMA4_Addresses = GetWay(frames[0][8]).ToArray();
                adapter.RMA4_LocalBaud = int.Parse(frames[0][1]);
                string[] settings = BaudFormatTimeoutCommand(frames[0][8]);
                adapter.RMA4_RemoteBaud = int.Parse(settings[0]);
                adapter.RMA4_Format = settings[1];
                adapter.RMA4_TimeToOpenRoute = Convert.ToByte(settings[2]);
                adapter.RMA4_UseIdentificator = settings[3] == "130" ? true : false;

                return adapter;
            }

            public List<string[]> GetFramesFromAdapter(Adapter adapter)
            {
                // The command byte mirrors the test in GetAdapterFromFrames: 130 with
                // identification, 128 without.
                byte command = adapter.RMA4_UseIdentificator ? (byte)130 : (byte)128;
                string frame_openRoute_request = GetFrame_openRoute_request(adapter.RMA4_Addresses, adapter.RMA4_RemoteBaud, adapter.RMA4_Format,
                     adapter.RMA4_TimeToOpenRoute, command, 0);

                // Each answer echoes the transit number of its request, 0 for open and 1 for
                // close.
                string frame_openRoute_answer = GetFrame_answer(adapter.RMA4_Addresses, 0);

                string frame_closeRoute_request = GetFrame_closeRoute_request(adapter.RMA4_Addresses, 1);
                string frame_closeRoute_answer = GetFrame_answer(adapter.RMA4_Addresses, 1);

                if (adapter.ASCII)
                {
                    frame_openRoute_request = helper.ASCII_Hex.hexToASCII(frame_openRoute_request);
                    frame_openRoute_answer = helper.ASCII_Hex.hexToASCII(frame_openRoute_answer);
                    frame_closeRoute_request = helper.ASCII_Hex.hexToASCII(frame_closeRoute_request);
                    frame_closeRoute_answer = helper.ASCII_Hex.hexToASCII(frame_closeRoute_answer);
                }

                // Joins the addresses with dashes for the captions, for example 5-9-12.
                string way = "";
                foreach (int address in adapter.RMA4_Addresses)
                {
                    if (way != "") way += "-";
                    way += address;
                }

                // The captions name the first router, RMA4_Addresses[0], which is also the only
                // address placed in the frame header.
                string[] openRoute = new string[] { "8N1", adapter.RMA4_LocalBaud.ToString(), "7000", "50", "0", "3", "", "255", frame_openRoute_request, frame_openRoute_answer, "Открытие маршрута RMA4 №" + adapter.RMA4_Addresses[0] + "(путь " + way + ")" };
                string[] closeRoute = new string[] { "8N1", adapter.RMA4_LocalBaud.ToString(), "400", "0", "100", "3", "", "255", frame_closeRoute_request, frame_closeRoute_answer, "Закрытие маршрута RMA4 №" + adapter.RMA4_Addresses[0] + "(путь " + way + ")" };


                return new List<string[]> { openRoute, closeRoute };
            }



            /// <summary>
            /// Returns one group {1, 1, 0}, matching the two rows this pattern writes.
            /// </summary>
            public List<List<int>> GetMask(Adapter adapter)
            {
                List<List<int>> frame_Byte_Description = new List<List<int>>();

                frame_Byte_Description.Add(new List<int>());
                frame_Byte_Description[0].Add(1);
                frame_Byte_Description[0].Add(1);
                frame_Byte_Description[0].Add(0);

                return frame_Byte_Description;
            }

            /// <summary>
            /// Returns a single map whose two open markers differ only in their second byte, 0 or
            /// 1, followed by the close marker.
            /// </summary>
            public List<List<byte[]>> GetMap()
            {

                byte[] pattern1 = new byte[] { 0x01, 0x00 };
                byte[] pattern2 = new byte[] { 0x01, 0x01 };
                byte[] close = new byte[] { 0x00 };

                List<byte[]> pattern0 = new List<byte[]> { pattern1, pattern2, close };

                return new List<List<byte[]>> { pattern0 };
            }

            /// <summary>
            /// Returns two triples, {0, 6, 0} for open and {0, 6, 1} for close, the step values
            /// GetComment switches on.
            /// </summary>
            public List<byte[]> GetIdentification(Adapter adapter)
            {
                List<byte[]> Full_Identification = new List<byte[]>();

                //1я фаза
                Full_Identification.Add(new byte[] { 0, ID, 0 });
                //2я фаза
                Full_Identification.Add(new byte[] { 0, ID, 1 });

                return Full_Identification;
            }


            /// <summary>
            /// Builds a caption from the router chain in the first request. Up to six routers are
            /// listed in full, and seven or more are shortened to the first and last. For example,
            /// {5, 9, 12} gives 5-9-12, and routers 1 to 8 give 1-...-8.
            /// </summary>
            public string GetDescriptionNewPattern(List<string> requests)
            {
                int[] way = GetWay(requests[0]).ToArray();
                int length = Enumerable.Count(way);

                string pathWaySrt = "";
                if (length < 7)
                {
                    for (int i = 0; i < length; i++)
                    {
                        pathWaySrt += way[i];
                        if (i != length - 1)
                            pathWaySrt += "-";
                    }
                }
                else
                {
                    pathWaySrt += way[0];
                    pathWaySrt += "-...-";
                    pathWaySrt += way[length - 1];
                }

                string description = "Маршрут RMA4 " + pathWaySrt;

                return description;
            }

            /// <summary>
            /// Only id[2] matters: 0 and 1 give the open and close texts, anything else an empty
            /// string.
            /// </summary>
            public string GetComment(string request, byte[] id)
            {
                string explanation = "";

                switch (id[2])
                {
                    case 0:
                        explanation = "Открытие маршрута RMA4";
                        break;
                    case 1:
                        explanation = "Закрытие маршрута RMA4";
                        break;

                }
                return explanation;
            }

            public bool IsIncaps()
            {
                return false;
            }
            #region privates


            /// <summary>
            /// Decodes the open request's header fields: the packed baud/format byte at index 7,
            /// the timeout at 8 and the command at 6. They are returned in that order as baud,
            /// format, timeout and command texts. Requests shorter than 11 characters give null.
            /// </summary>
            private string[] BaudFormatTimeoutCommand(string request)
            {
                if (request.Length < 11)
                    return null;

                int length = request.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(request.Substring(i, 2), 16);
                }

                byte baudFormat = bytes[7];
                List<string> settings = new List<string>();
                string[] baudFormatString = GetBaudFormat(baudFormat);
                settings.Add(baudFormatString[0]);
                settings.Add(baudFormatString[1]);
                settings.Add(bytes[8].ToString());//timeout
                settings.Add(bytes[6].ToString());//command

                return settings.ToArray();
            }

            /// <summary>
            /// Reads the router chain: byte 9 is the count, and each router is two bytes from index
            /// 10 on, widened to an int with two zero bytes. For example, bytes 9 to 13 equal to 2,
            /// 5, 0, 10, 1 give {5, 266}.
            /// </summary>
            private List<int> GetWay(string request)
            {
                if (request.Length < 11)
                    return null;

                int length = request.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(request.Substring(i, 2), 16);
                }


                int quantity = bytes[9];//количество маршрутизаторов на пути
                List<int> way = new List<int>();

                int multiply = 0;
                for (int i = 0; i < quantity; i++)
                {
                    byte[] adressByte = new byte[] { bytes[10 + multiply], bytes[11 + multiply], 0, 0 };
                    way.Add(BitConverter.ToInt32(adressByte, 0));
                    multiply += 2;
                }

                return way;
            }
            /// <summary>
            /// Builds the open request: type 0x02, the first router's address in two bytes, then a
            /// two-byte length. Transit, command, baud/format byte, timeout, router count and two
            /// bytes per router follow, then a checksum over everything before it.
            /// </summary>
            private string GetFrame_openRoute_request(int[] addresses, int remoteBaud, string format, byte timeout, byte command, byte tranz)
            {
                /*------------------ФРЕЙМ-----------------*/

                //Тип кадра
                byte[] frameType = new byte[] { 0x02 };

                //адрес следующего маршрута

                byte[] frameAdress = BitConverter.GetBytes(addresses[0]);
                // Only the low two bytes of the address are kept, the same width GetWay reads
                // back.
                Array.Resize<byte>(ref frameAdress, 2);

                //длина оставшихся байтов
                byte[] frameLenNonClear = BitConverter.GetBytes((2 * Enumerable.Count(addresses) + 5));
                // The length counts transit, command, baud/format, timeout and count (5 bytes)
                // plus two bytes per router. With three routers it is 11, and the whole frame is
                // 17 bytes.
                Array.Resize<byte>(ref frameLenNonClear, 2);

                //tranzit
                byte[] frameTranzit = new byte[] { tranz };
                //command
                byte[] frameCommand = new byte[] { command };

                //скорость и формат командного маршрута
                byte[] frameBaudFormat = GetBaud(remoteBaud, format);
                byte[] frameTimeout = new byte[] { timeout };//тайм аут 

                //количество маршрутизаторов на пути
                byte[] frameCountRoute = new byte[] { (byte)Enumerable.Count(addresses) };
                byte[] frameClear = new byte[] { };

                frameClear = frameClear.Concat(frameType).ToArray();
                frameClear = frameClear.Concat(frameAdress).ToArray();
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(frameTranzit).ToArray();
                frameClear = frameClear.Concat(frameCommand).ToArray();
                frameClear = frameClear.Concat(frameBaudFormat).ToArray();
                frameClear = frameClear.Concat(frameTimeout).ToArray();
                frameClear = frameClear.Concat(frameCountRoute).ToArray();
                foreach (int address in addresses)
                {
                    //конкатенация адресов на маршруте
                    byte[] routeAdress = BitConverter.GetBytes((Int16)address);
                    frameClear = frameClear.Concat(routeAdress).ToArray();
                }

                //вычисление CRC
                byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                //CRC кадра
                frameClear = frameClear.Concat(frameCRC8).ToArray();
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }//метод формирует стринг request
            /// <summary>
            /// Builds the expected answer: type 0x82, the first router's address, a length of 2
            /// covering the transit number and a zero byte, and a checksum.
            /// </summary>
            private string GetFrame_answer(int[] addresses, byte tranz)
            {
                //Тип кадра
                byte[] frameType = new byte[] { 0x82 };

                //адрес маршрутизатора
                byte[] frameAdress = BitConverter.GetBytes(addresses[0]);
                Array.Resize<byte>(ref frameAdress, 2);

                //длина оставшихся байтов
                byte[] frameLenNonClear = new byte[] { 0x02, 0 };

                //номер транзита
                byte[] frameTranzit = new byte[] { tranz };
                byte[] frameCommand = new byte[] { 0 };

                byte[] frameClear = new byte[] { };

                frameClear = frameClear.Concat(frameType).ToArray();
                frameClear = frameClear.Concat(frameAdress).ToArray();
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(frameTranzit).ToArray();
                frameClear = frameClear.Concat(frameCommand).ToArray();

                //вычисление CRC
                byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                //CRC кадра
                frameClear = frameClear.Concat(frameCRC8).ToArray();
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }//метод формирует стринг answer
            /// <summary>
            /// Builds the close request: type 0x02, the first router address, a length of 2
            /// covering transit and command 0x85, then the checksum. The router list is not
            /// repeated.
            /// </summary>
            private string GetFrame_closeRoute_request(int[] addresses, byte tranz)
            {
                //Тип кадра
                byte[] frameType = new byte[] { 0x02 };

                //адрес маршрутизатора
                byte[] frameAdress = BitConverter.GetBytes(addresses[0]);
                Array.Resize<byte>(ref frameAdress, 2);

                //длина оставшихся байтов
                byte[] frameLenNonClear = new byte[] { 0x02, 0 };

                //tranzit
                byte[] frameTranzit = new byte[] { tranz };

                //strcommand
                byte[] frameCommand = new byte[] { 0x85 };

                byte[] frameClear = new byte[] { };

                frameClear = frameClear.Concat(frameType).ToArray();
                frameClear = frameClear.Concat(frameAdress).ToArray();
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(frameTranzit).ToArray();
                frameClear = frameClear.Concat(frameCommand).ToArray();


                //вычисление CRC
                byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                //CRC кадра
                frameClear = frameClear.Concat(frameCRC8).ToArray();
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }//метод формирует стринг request
            //метод получения скорости
            private byte[] GetBaud(int remoteBaud, string format)
            {
                // Packs the baud into the low nibble, 1 for 57600 up to 10 for 300 and 0 for any
                // other value, and the format code into the high nibble. For example, 9600 with
                // 8E1 gives 5 plus 2 shifted left by four, 0x25.
                byte baudByte = 0;
                byte formatByte = 0;
                switch (remoteBaud)
                {
                    case 57600:
                        baudByte = 1;
                        break;
                    case 38400:
                        baudByte = 2;
                        break;
                    case 28800:
                        baudByte = 3;
                        break;
                    case 19200:
                        baudByte = 4;
                        break;
                    case 9600:
                        baudByte = 5;
                        break;
                    case 4800:
                        baudByte = 6;
                        break;
                    case 2400:
                        baudByte = 7;
                        break;
                    case 1200:
                        baudByte = 8;
                        break;
                    case 600:
                        baudByte = 9;
                        break;
                    case 300:
                        baudByte = 10;
                        break;
                    default:
                        break;
                }

                switch (format)
                {
                    case "8N1":
                        formatByte = 0;
                        break;
                    case "8O1":
                        formatByte = 1;
                        break;
                    case "8E1":
                        formatByte = 2;
                        break;
                    case "8N2":
                        formatByte = 3;
                        break;
                    case "7O1":
                        formatByte = 4;
                        break;
                    case "7E1":
                        formatByte = 8;
                        break;
                    case "7N1":
                        formatByte = 12;
                        break;
                    default:
                        break;
                }

                // The format code's four bits are copied into bits 4 to 7 of the baud byte; codes
                // 4, 8 and 12 use the upper two of them.
                BitArray baudArray = new BitArray(new byte[] { baudByte });
                BitArray formatArray = new BitArray(new byte[] { formatByte });


                baudArray[4] = formatArray[0];
                baudArray[5] = formatArray[1];
                baudArray[6] = formatArray[2];
                baudArray[7] = formatArray[3];

                byte res = helper.BitArrayToByte(baudArray);
                return new byte[] { res };

            }
            //метод парсинга скорости
            private string[] GetBaudFormat(byte baudFormat)
            {
                // Inverse of GetBaud(int, string): the low nibble picks the baud text and the high
                // nibble the format. Values without a case leave empty strings, so 0x25 decodes to
                // 9600 and 8E1, while a low nibble of 0 gives an empty baud.
                BitArray array = new BitArray(new byte[] { baudFormat });
                BitArray baudArray = new BitArray(new byte[] { 0 });
                BitArray formatArray = new BitArray(new byte[] { 0 });


                baudArray[0] = array[0];
                baudArray[1] = array[1];
                baudArray[2] = array[2];
                baudArray[3] = array[3];

                formatArray[0] = array[4];
                formatArray[1] = array[5];
                formatArray[2] = array[6];
                formatArray[3] = array[7];

                byte baudByte = helper.BitArrayToByte(baudArray);
                byte formatByte = helper.BitArrayToByte(formatArray);

                string baud = "";
                string format = "";

                switch (baudByte)
                {
                    case 1:
                        baud = "57600";
                        break;
                    case 2:
                        baud = "38400";
                        break;
                    case 3:
                        baud = "28800";
                        break;
                    case 4:
                        baud = "19200";
                        break;
                    case 5:
                        baud = "9600";
                        break;
                    case 6:
                        baud = "4800";
                        break;
                    case 7:
                        baud = "2400";
                        break;
                    case 8:
                        baud = "1200";
                        break;
                    case 9:
                        baud = "600";
                        break;
                    case 10:
                        baud = "300";
                        break;
                    default:
                        break;
                }

                switch (formatByte)
                {
                    case 0:
                        format = "8N1";
                        break;
                    case 1:
                        format = "8O1";
                        break;
                    case 2:
                        format = "8E1";
                        break;
                    case 3:
                        format = "8N2";
                        break;
                    case 4:
                        format = "7O1";
                        break;
                    case 8:
                        format = "7E1";
                        break;
                    case 12:
                        format = "7N1";
                        break;
                    default:
                        break;
                }
                return new string[] { baud, format };

            }
            #endregion

            /// <summary>
            /// Not supported for ID 6.
            /// </summary>
            public List<string[]> GetChangedFrames(List<string[]> frames, Adapter adapter)
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        #region Канал Передачи данных PLC IV

        /// <summary>
        /// Pattern ID 7 is a route between a base address and a remote address, each four bytes.
        /// Its open request carries a one-byte length, a transit number, a command, the remote
        /// address and a packed baud/format byte. The close request carries only transit and
        /// command.
        /// </summary>
        private class PLC_IV : IPattern
        {
            /// <summary>
            /// Reads the first row's request: addresses from bytes 1 to 4 and 8 to 11, baud/format
            /// from byte 12 and the command from byte 7. The local baud comes from column 1.
            /// Command 130 sets PLC_IV_Ident and 129 sets PLC_IV_NZIF; 128 leaves both false.
            /// </summary>
            public Adapter GetAdapterFromFrames(List<string[]> frames)
            {
                Adapter adapter = new Adapter();
                adapter.ID = ID;
                long[] addresses = GetWay(frames[0][8]).ToArray();
                adapter.PLC_IV_AddressBase = addresses[0];
                adapter.PLC_IV_AddressRemote = addresses[1];
                adapter.PLC_IV_BaudLocal = int.Parse(frames[0][1]);
                string[] settings = GetBaudFormat(frames[0][8]);
                adapter.PLC_IV_BaudRemote = int.Parse(settings[0]);
                adapter.PLC_IV_Format = settings[1];
                byte command = GetCommand(frames[0][8]);
                adapter.PLC_IV_Ident = command == 130;
                adapter.PLC_IV_NZIF = command == 129;

                return adapter;
            }

            /// <summary>
            /// Builds two rows, open then close, with transit numbers 0 and 1 that their answers
            /// echo. They are converted to ASCII when the Adapter asks for it.
            /// </summary>
            public List<string[]> GetFramesFromAdapter(Adapter adapter)
            {
                string frame_openRoute_request = GetFrame_openRoute_request(adapter, 0);

                string frame_openRoute_answer = GetFrame_answer(adapter, 0);

                string frame_closeRoute_request = GetFrame_closeRoute_request(adapter, 1);
                string frame_closeRoute_answer = GetFrame_answer(adapter, 1);

                if (adapter.ASCII)
                {
                    frame_openRoute_request = helper.ASCII_Hex.hexToASCII(frame_openRoute_request);
                    frame_openRoute_answer = helper.ASCII_Hex.hexToASCII(frame_openRoute_answer);
                    frame_closeRoute_request = helper.ASCII_Hex.hexToASCII(frame_closeRoute_request);
                    frame_closeRoute_answer = helper.ASCII_Hex.hexToASCII(frame_closeRoute_answer);
                }

                // Both captions show the base and remote address joined by a dash.
                string[] openRoute = new string[] { "8N1", adapter.PLC_IV_BaudLocal.ToString(), "7000", "50", "0", "3", "", "255", frame_openRoute_request, frame_openRoute_answer, "Открытие маршрута PLC IV " + adapter.PLC_IV_AddressBase + "-" + adapter.PLC_IV_AddressRemote };
                string[] closeRoute = new string[] { "8N1", adapter.PLC_IV_BaudLocal.ToString(), "200", "0", "100", "3", "", "255", frame_closeRoute_request, frame_closeRoute_answer, "Закрытие маршрута PLC IV " + adapter.PLC_IV_AddressBase + "-" + adapter.PLC_IV_AddressRemote };

                return new List<string[]> { openRoute, closeRoute };
            }



            /// <summary>
            /// Returns one group {1, 1, 0}, the same as ID 6, matching the two rows.
            /// </summary>
            public List<List<int>> GetMask(Adapter adapter)
            {
                List<List<int>> frame_Byte_Description = new List<List<int>>();

                frame_Byte_Description.Add(new List<int>());
                frame_Byte_Description[0].Add(1);
                frame_Byte_Description[0].Add(1);
                frame_Byte_Description[0].Add(0);

                return frame_Byte_Description;
            }

            /// <summary>
            /// Returns a single map with short and long open markers and the close marker.
            /// </summary>
            public List<List<byte[]>> GetMap()
            {

                byte[] patternShort = new byte[] { 1, 0 };
                byte[] patternLong = new byte[] { 1, 1 };

                byte[] close = new byte[] { 0x00 };

                List<byte[]> pattern0 = new List<byte[]> { patternShort, patternLong, close };

                return new List<List<byte[]>> { pattern0 };
            }

            /// <summary>
            /// Returns two triples, {0, 7, 0} and {0, 7, 1}, for the open and close steps.
            /// </summary>
            public List<byte[]> GetIdentification(Adapter adapter)
            {
                List<byte[]> Full_Identification = new List<byte[]>();

                //1я фаза
                Full_Identification.Add(new byte[] { 0, ID, 0 });
                //2я фаза
                Full_Identification.Add(new byte[] { 0, ID, 1 });

                return Full_Identification;
            }


            /// <summary>
            /// Builds the caption base =&gt; remote from the first request's two addresses.
            /// </summary>
            public string GetDescriptionNewPattern(List<string> requests)
            {
                long[] addrs = GetWay(requests[0]).ToArray();

                string description = "Маршрут PLC IV " + addrs[0] + " => " + addrs[1];
                return description;
            }

            /// <summary>
            /// Only id[2] is used: 0 open, 1 close, anything else empty.
            /// </summary>
            public string GetComment(string request, byte[] id)
            {
                string explanation = "";

                switch (id[2])
                {
                    case 0:
                        explanation = "Открытие маршрута PLC IV";
                        break;
                    case 1:
                        explanation = "Закрытие маршрута PLC IV";
                        break;
                }

                return explanation;
            }

            public bool IsIncaps()
            {
                return false;
            }

            /// <summary>
            /// The ID sits after the other members, but GetAdapterFromFrames and GetIdentification
            /// use it as in the other classes.
            /// </summary>
            public byte ID
            {
                get { return 7; }
            }
            #region генераторы фреймов

            /// <summary>
            /// Builds the open request: type 0x04, four base address bytes and a one-byte length.
            /// Then come transit, command, four remote address bytes, the baud/format byte and the
            /// checksum. The fields land at bytes 1 to 4, 5, 6, 7, 8 to 11 and 12, the positions
            /// GetWay, GetCommand and GetBaudFormat read.
            /// </summary>
            private string GetFrame_openRoute_request(Adapter adapter, byte tranzCode)
            {
                /*------------------ФРЕЙМ-----------------*/

                //Тип кадра
                byte[] frameType = new byte[] { 0x04 };
                //адрес маршрутизатора
                byte[] frameAdress = BitConverter.GetBytes(adapter.PLC_IV_AddressBase);
                // Keeps the low 32 bits of the long base address on a little-endian host, the four
                // bytes GetWay reads back.
                Array.Resize<byte>(ref frameAdress, 4);
                //длина оставшихся байтов
                byte[] frameLenNonClear = null;
                //tranzit
                byte[] frameTranz = new byte[] { tranzCode };
                //strcommand
                byte command = 128;
                // PLC_IV_NZIF is tested first, so if both flags are true the command is 129; with
                // neither flag it stays 128.
                if (adapter.PLC_IV_NZIF)
                    command = 129;
                else if (adapter.PLC_IV_Ident)
                    command = 130;


                byte[] frameCommand = new byte[] { command };
                //командный адрес маршрутизатора
                byte[] routeAdress = BitConverter.GetBytes(adapter.PLC_IV_AddressRemote);
                Array.Resize<byte>(ref routeAdress, 4);
                //скорость и формат командного маршрута
                byte[] frameBaudFormat = GetByteBaud(adapter.PLC_IV_BaudRemote, adapter.PLC_IV_Format);
                // The length counts transit, command, the four remote address bytes and the
                // baud/format byte: 1 + 1 + 4 + 1 = 7.
                int length = frameTranz.Length + frameCommand.Length + routeAdress.Length + frameBaudFormat.Length;
                frameLenNonClear = new byte[] { (byte)(length) };
                byte[] frameClear = new byte[] { };

                frameClear = frameClear.Concat(frameType).ToArray();
                frameClear = frameClear.Concat(frameAdress).ToArray();
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(frameTranz).ToArray();
                frameClear = frameClear.Concat(frameCommand).ToArray();
                frameClear = frameClear.Concat(routeAdress).ToArray();
                frameClear = frameClear.Concat(frameBaudFormat).ToArray();
                //вычисление CRC
                byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                //CRC кадра
                frameClear = frameClear.Concat(frameCRC8).ToArray();
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;

            }//метод формирует стринг request
            /// <summary>
            /// Builds the expected answer: type 0x84, the base address, a length of 2 for transit
            /// and a zero byte, and a checksum.
            /// </summary>
            private string GetFrame_answer(Adapter adapter, byte tranzCode)
            {
                //Тип кадра
                byte[] frameType = new byte[] { 0x84 };

                //адрес маршрутизатора
                byte[] frameAdress = BitConverter.GetBytes(adapter.PLC_IV_AddressBase);
                Array.Resize<byte>(ref frameAdress, 4);
                //длина оставшихся байтов

                byte[] frameLenNonClear = null;
                byte[] frameTranzit = new byte[] { tranzCode };
                byte[] frameCommand = new byte[] { 0 };
                int length = frameTranzit.Length + frameCommand.Length;
                frameLenNonClear = new byte[] { (byte)length };
                byte[] frameClear = new byte[] { };

                frameClear = frameClear.Concat(frameType).ToArray();
                frameClear = frameClear.Concat(frameAdress).ToArray();
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(frameTranzit).ToArray();
                frameClear = frameClear.Concat(frameCommand).ToArray();

                //вычисление CRC
                byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                //CRC кадра
                frameClear = frameClear.Concat(frameCRC8).ToArray();
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }
            //метод формирует стринг request
            private string GetFrame_closeRoute_request(Adapter adapter, byte tranzCode)
            {
                /*------------------ФРЕЙМ-----------------*/

                //Тип кадра
                byte[] frameType = new byte[] { 0x04 };
                //адрес маршрутизатора
                byte[] frameAdress = BitConverter.GetBytes(adapter.PLC_IV_AddressBase);
                // The close request has the same header as the open request, but only transit and
                // command follow the length, so the length is 2.
                Array.Resize<byte>(ref frameAdress, 4);
                //длина оставшихся байтов
                byte[] frameLenNonClear = null;
                //tranzit
                byte[] frameTranz = new byte[] { tranzCode };
                //strcommand
                byte command = 133;
                // Only PLC_IV_NZIF changes the close command, from 133 to 134; PLC_IV_Ident does
                // not.
                if (adapter.PLC_IV_NZIF)
                    command = 134;

                byte[] frameCommand = new byte[] { command };

                int length = frameTranz.Length + frameCommand.Length;
                frameLenNonClear = new byte[] { (byte)length };
                byte[] frameClear = new byte[] { };

                frameClear = frameClear.Concat(frameType).ToArray();
                frameClear = frameClear.Concat(frameAdress).ToArray();
                frameClear = frameClear.Concat(frameLenNonClear).ToArray();
                frameClear = frameClear.Concat(frameTranz).ToArray();
                frameClear = frameClear.Concat(frameCommand).ToArray();

                //вычисление CRC
                byte[] frameCRC8 = new byte[] { helper.CRC8_dallas(frameClear) };
                //CRC кадра
                frameClear = frameClear.Concat(frameCRC8).ToArray();
                var hexRequest = helper.GetStringFromByteArray(frameClear);
                return hexRequest;
            }

            /// <summary>
            /// Uses the same packing as GetBaud in the ID 6 class: baud index 1 to 10 in the low
            /// nibble, 0 for any other baud, and the format code in the high nibble.
            /// </summary>
            private byte[] GetByteBaud(int baud, string format)
            {
                byte baudByte = 0;
                byte formatByte = 0;
                switch (baud)
                {
                    case 57600:
                        baudByte = 1;
                        break;
                    case 38400:
                        baudByte = 2;
                        break;
                    case 28800:
                        baudByte = 3;
                        break;
                    case 19200:
                        baudByte = 4;
                        break;
                    case 9600:
                        baudByte = 5;
                        break;
                    case 4800:
                        baudByte = 6;
                        break;
                    case 2400:
                        baudByte = 7;
                        break;
                    case 1200:
                        baudByte = 8;
                        break;
                    case 600:
                        baudByte = 9;
                        break;
                    case 300:
                        baudByte = 10;
                        break;
                    default:
                        break;
                }

                switch (format)
                {
                    case "8N1":
                        formatByte = 0;
                        break;
                    case "8O1":
                        formatByte = 1;
                        break;
                    case "8E1":
                        formatByte = 2;
                        break;
                    case "8N2":
                        formatByte = 3;
                        break;
                    case "7O1":
                        formatByte = 4;
                        break;
                    case "7E1":
                        formatByte = 8;
                        break;
                    case "7N1":
                        formatByte = 12;
                        break;
                    default:
                        break;
                }

                BitArray baudArray = new BitArray(new byte[] { baudByte });
                BitArray formatArray = new BitArray(new byte[] { formatByte });


                baudArray[4] = formatArray[0];
                baudArray[5] = formatArray[1];
                baudArray[6] = formatArray[2];
                baudArray[7] = formatArray[3];

                byte res = helper.BitArrayToByte(baudArray);
                return new byte[] { res };
            }


            #endregion

            #region вспомогательные методы

            /// <summary>
            /// Reads the base and remote addresses from bytes 1 to 4 and 8 to 11. Each is padded
            /// with four zero bytes so that ToInt64 yields the unsigned 32-bit value. For example,
            /// bytes 1, 0, 0, 128 give 2147483649 rather than a negative number.
            /// </summary>
            private long[] GetWay(string request)
            {

                int length = request.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(request.Substring(i, 2), 16);
                }

                long[] way = new long[2];

                byte[] firstByte = new byte[] { bytes[1], bytes[2], bytes[3], bytes[4], 0, 0, 0, 0 };
                byte[] secondByte = new byte[] { bytes[8], bytes[9], bytes[10], bytes[11], 0, 0, 0, 0 };

                way[0] = BitConverter.ToInt64(firstByte, 0);

                way[1] = BitConverter.ToInt64(secondByte, 0);
                return way;
            }

            /// <summary>
            /// Decodes byte 12, the baud/format byte of the open request, with the same tables as
            /// ID 6. Values without a case give empty strings.
            /// </summary>
            private string[] GetBaudFormat(string request)
            {
                int length = request.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(request.Substring(i, 2), 16);
                }

                byte baudFormat = bytes[12];
                BitArray array = new BitArray(new byte[] { baudFormat });
                BitArray baudArray = new BitArray(new byte[] { 0 });
                BitArray formatArray = new BitArray(new byte[] { 0 });


                baudArray[0] = array[0];
                baudArray[1] = array[1];
                baudArray[2] = array[2];
                baudArray[3] = array[3];

                formatArray[0] = array[4];
                formatArray[1] = array[5];
                formatArray[2] = array[6];
                formatArray[3] = array[7];

                byte baudByte = helper.BitArrayToByte(baudArray);
                byte formatByte = helper.BitArrayToByte(formatArray);

                string baud = "";
                string format = "";

                switch (baudByte)
                {
                    case 1:
                        baud = "57600";
                        break;
                    case 2:
                        baud = "38400";
                        break;
                    case 3:
                        baud = "28800";
                        break;
                    case 4:
                        baud = "19200";
                        break;
                    case 5:
                        baud = "9600";
                        break;
                    case 6:
                        baud = "4800";
                        break;
                    case 7:
                        baud = "2400";
                        break;
                    case 8:
                        baud = "1200";
                        break;
                    case 9:
                        baud = "600";
                        break;
                    case 10:
                        baud = "300";
                        break;
                    default:
                        break;
                }

                switch (formatByte)
                {
                    case 0:
                        format = "8N1";
                        break;
                    case 1:
                        format = "8O1";
                        break;
                    case 2:
                        format = "8E1";
                        break;
                    case 3:
                        format = "8N2";
                        break;
                    case 4:
                        format = "7O1";
                        break;
                    case 8:
                        format = "7E1";
                        break;
                    case 12:
                        format = "7N1";
                        break;
                    default:
                        break;
                }

                return new string[] { baud, format };
            }

            /// <summary>
            /// Returns byte 7, the command of the open request: 128, 129 or 130 as written by
            /// GetFrame_openRoute_request.
            /// </summary>
            private byte GetCommand(string request)
            {
                int length = request.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(request.Substring(i, 2), 16);
                }

                byte command = bytes[7];
                return command;
            }


            #endregion

            /// <summary>
            /// Not supported for ID 7.
            /// </summary>
            public List<string[]> GetChangedFrames(List<string[]> frames, Adapter adapter)
            {
                throw new NotSupportedException();
            }
        }
        #endregion
    }
}
