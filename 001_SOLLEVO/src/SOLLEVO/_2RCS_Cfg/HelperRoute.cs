/*
 * Abstract base whose instance methods translate route settings between the protocol's numeric
 * codes and the text shown in the UI, and between hex strings and byte lists. Most reading methods
 * (code to text) have a writing counterpart (text to code): GetBaud in both directions, GetFormat
 * with GetFormatStopBit, GetInterval with GetControlInterval, and the frame parser GetRequest with
 * RequestAnswerLength. Unknown settings map to a fallback instead of failing: an empty string or 0
 * when reading, a code outside the valid range when writing. The class keeps no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SOLLEVO._2RCS_Cfg
{
    public abstract class HelperRoute
    {
        // читаем информацию
        public string GetBaud(BitArray baud)
        {
            // The low 8 bits of baud form the code; codes 0..15 map to rates from 300 to 3686400,
            // so bits 0 and 2 set give 5, which is 9600, and any other code yields an empty
            // string.
            int answer = helper.BitArrayToByte(baud);

            switch (answer)
            {
                case 0: return "300";
                case 1: return "600";
                case 2: return "1200";
                case 3: return "2400";
                case 4: return "4800";
                case 5: return "9600";
                case 6: return "19200";
                case 7: return "28800";
                case 8: return "38400";
                case 9: return "57600";
                case 10: return "115200";
                case 11: return "230400";
                case 12: return "460800";
                case 13: return "921600";
                case 14: return "1843200";
                case 15: return "3686400";
                default: return "";
            }
        }

        public string GetFormat(BitArray format, BitArray stopBit)
        {
            // Format code 0..6 selects data bits and parity, and stop-bit code 0 or 1 selects one
            // or two stop bits, so 2 and 1 give 8E2; any other pair yields an empty string.
            int answerFormat = helper.BitArrayToByte(format);
            int answerStopBit = helper.BitArrayToByte(stopBit);

            int[] args = new int[] { answerFormat, answerStopBit };

            if (args[0] == 0 && args[1] == 0) return "8N1";//8N1
            else if (args[0] == 1 && args[1] == 0) return "8O1";//8O1
            else if (args[0] == 2 && args[1] == 0) return "8E1";//8E1
            else if (args[0] == 3 && args[1] == 0) return "8S1";//8S1
            else if (args[0] == 4 && args[1] == 0) return "8M1";//8M1
            else if (args[0] == 5 && args[1] == 0) return "7O1";//7O1
            else if (args[0] == 6 && args[1] == 0) return "7E1";//7E1
            //==========================
            else if (args[0] == 0 && args[1] == 1) return "8N2";//8N2
            else if (args[0] == 1 && args[1] == 1) return "8O2";//8O2
            else if (args[0] == 2 && args[1] == 1) return "8E2";//8E2
            else if (args[0] == 3 && args[1] == 1) return "8S2";//8S2
            else if (args[0] == 4 && args[1] == 1) return "8M2";//8M2
            else if (args[0] == 5 && args[1] == 1) return "7O2";//7O2
            else if (args[0] == 6 && args[1] == 1) return "7E2";//7E2

            else return "";
        }

        /// <summary>
        /// The two-digit codes in the comment list bit 0 first, so 01 means only bit 1 is set;
        /// baInt must hold at least two bits.
        /// </summary>
        public byte GetInterval(BitArray baInt)
        {
            //01 - 10 мс, 10 - 50 мс, 11 - 100 мс, 00 - нет
            if (!baInt[0] && baInt[1]) return 10;
            else if (baInt[0] && !baInt[1]) return 50;
            else if (baInt[0] && baInt[1]) return 100;
            else return 0;//платформа возвращает любое значение
        }


        public string[] GetRequest(List<byte> someFrame)
        {
            int startPos = 0;
            int amountRequest = 0;
            int amountAnswer = 0;

            try
            {
                // Falls back to indexes 9 and 10 only when the frame is too short for index 11.
                // The data is read from index 12, with the answer directly after the request;
                // a frame too short for index 11 holds no data, so both parts stay empty.
                amountRequest = someFrame[10];
                amountAnswer = someFrame[11];
            }
            catch 
            {
                amountRequest = someFrame[9];
                amountAnswer = someFrame[10];
            }

            // Example: with someFrame[10] = 2 and [11] = 1, the request takes indexes 12 and 13
            // and the answer index 14, so bytes 01 03 05 there give {"0103", "05"}.
            Byte[] request = new Byte[amountRequest];
            Byte[] answer = new Byte[amountAnswer];

            startPos = 12;
            int endRequest = 12 + amountRequest;
            string dataRequest = "";
            if (amountRequest != 0 && someFrame.Count > 11)
            {
                for (int i = 0; i < amountRequest; i++) request[i] = someFrame[i + startPos];
                dataRequest = BitConverter.ToString(request);
                dataRequest = dataRequest.Replace("-", "");
            }

            string dataAnswer = "";
            if (amountAnswer != 0 && someFrame.Count > 11)
            {
                for (int i = 0; i < amountAnswer; i++) answer[i] = someFrame[i + endRequest];
                dataAnswer = BitConverter.ToString(answer);
                dataAnswer = dataAnswer.Replace("-", "");
            }

            return new string[] { dataRequest, dataAnswer };
            
        }

        /// <summary>
        /// Returns true when any of the first three entries in row numberVariant is nonzero and
        /// false only when all three are 0; the row must have at least three entries.
        /// </summary>
        public bool IsClear(int numberVariant, List<List<int>> map_list)
        {
            for (int i = 0; i < 3; i++)
            {
                if (map_list[numberVariant][i] != 0)
                    return true;
            }
            return false;
        }

        // устанавливаем данные в выдачу
        public byte GetBaud(string value)
        {
            // Inverse of GetBaud(BitArray): the same 16 rates map back to 0..15, and any other
            // text gives 16, one past the last valid code.
            switch (value)
            {
                case "300": return 0;
                case "600": return 1;
                case "1200": return 2;
                case "2400": return 3;
                case "4800": return 4;
                case "9600": return 5;
                case "19200": return 6;
                case "28800": return 7;
                case "38400": return 8;
                case "57600": return 9;
                case "115200": return 10;
                case "230400": return 11;
                case "460800": return 12;
                case "921600": return 13;
                case "1843200": return 14;
                case "3686400": return 15;
                default: return 16;
            }
        }

        public byte[] GetFormatStopBit(string value)
        {
            // Inverse of GetFormat, returning {format code, stop-bit code}; unknown text gives
            // {0x0A, 0x0A}, outside both valid ranges.
            switch (value)
            {
                case "8N1": return new byte[] { 0x00, 0x00 };//8N1
                case "8O1": return new byte[] { 0x01, 0x00 };//8O1
                case "8E1": return new byte[] { 0x02, 0x00 };//8E1
                case "8S1": return new byte[] { 0x03, 0x00 };//8S1
                case "8M1": return new byte[] { 0x04, 0x00 };//8M1
                case "7O1": return new byte[] { 0x05, 0x00 };//7O1
                case "7E1": return new byte[] { 0x06, 0x00 };//7E1
                //==============================================
                case "8N2": return new byte[] { 0x00, 0x01 };//8N2
                case "8O2": return new byte[] { 0x01, 0x01 };//8O2
                case "8E2": return new byte[] { 0x02, 0x01 };//8E2
                case "8S2": return new byte[] { 0x03, 0x01 };//8S2
                case "8M2": return new byte[] { 0x04, 0x01 };//8M2
                case "7O2": return new byte[] { 0x05, 0x01 };//7O2
                case "7E2": return new byte[] { 0x06, 0x01 };//7E2

                default: return new byte[] { 0x0A, 0x0A };//10 и 10
            }
        }

        public BitArray GetExistBaEndOgr(string str)
        {
            // Empty text gives a zero-length array; any other text gives 255 bits, all false.
            if (str == "") return new BitArray(0);
            else return new BitArray(255);
        }

        public BitArray GetControlInterval(Byte interval)
        {
            // Inverse of GetInterval in an 8-bit array: 10 sets bit 1, 50 sets bit 0, 100 sets
            // both; any other value leaves all bits clear, which GetInterval reads back as 0.
            BitArray barCI = new BitArray(8);
            switch (interval)
            {
                case 10: barCI[1] = true; return barCI;
                case 50: barCI[0] = true; return barCI; 
                case 100: barCI[0] = true; barCI[1] = true; return barCI;
            }
            return barCI;
        }

        public byte[] GetRequest(string str, bool ogr = false)
        {
            // Same odd-length trimming as helper.transliteStringToHEX but without its catch, so a
            // non-hex pair throws FormatException instead of returning null.
            if ((str.Length / 2 * 2) != str.Length)
                str = str.Substring(0, str.Length - 1);
            int len = str.Length;
            Byte[] buffer = new Byte[len / 2];
            for (int i = 0; i < len; i += 2)
                buffer[i / 2] = Convert.ToByte(str.Substring(i, 2), 16);
            return buffer;              
        }

        public bool GetExistEndOgr(string s)
        {
            // Empty text and the zero forms 0 and 00 count as absent; 000 or any other text counts
            // as present.
            if (s == "" || s == "0" || s == "00") return false;
            else return true;
        }

        /// <summary>
        /// Builds four lists: request length, answer length, request bytes, answer bytes, each
        /// parsed from hex after dropping an odd trailing character. Lengths are cast to byte, so
        /// 256 bytes would wrap to 0. For example s1 = 0103 and s2 = 05 give [[2], [1], [1, 3],
        /// [5]].
        /// </summary>
        public List<List<byte>> RequestAnswerLength(string s1, string s2)
        {
            /////-------------------------------
            if ((s1.Length / 2 * 2) != s1.Length) s1 = s1.Substring(0, s1.Length - 1);
            if ((s2.Length / 2 * 2) != s2.Length) s2 = s2.Substring(0, s2.Length - 1);
            int len = s1.Length;
            Byte[] Frame = new Byte[len / 2];
            int i = 0;
            for (; i < len; i += 2) Frame[i / 2] = Convert.ToByte(s1.Substring(i, 2), 16);     
            /////-------------------------------
            len = s2.Length;
            Byte[] Limiter = new Byte[len / 2];
            i = 0;
            for (; i < len; i += 2) Limiter[i / 2] = Convert.ToByte(s2.Substring(i, 2), 16);
            /////-------------------------------
            List<List<byte>> requestAnserLength = new List<List<byte>>();
            requestAnserLength.Add(new List<byte>());// длина запроса
            requestAnserLength.Add(new List<byte>());// длина ответа
            requestAnserLength.Add(new List<byte>());// байты запроса
            requestAnserLength.Add(new List<byte>());// байты ответа

            requestAnserLength[0].Add((byte)Frame.Length);
            requestAnserLength[1].Add((byte)Limiter.Length);
            for (i = 0; i < Frame.Length; i++) requestAnserLength[2].Add(Frame[i]);
            for (i = 0; i < Limiter.Length; i++) requestAnserLength[3].Add(Limiter[i]);

            /////------------------------------
            return requestAnserLength;
        }

        /// <summary>
        /// Метод установки indexChanged для combobox baud
        /// </summary>
        public int GetIndexComboboxBaud(string baud)
        {
            // The combobox lists rates in descending order, so 115200 is index 0 and 300 is index
            // 10; faster rates and unknown text also return 0.
            switch(baud)
            {
                case "300": return 10;
                case "600": return 9;
                case "1200": return 8;
                case "2400": return 7;
                case "4800": return 6;
                case "9600": return 5;
                case "19200": return 4;
                case "28800": return 3;
                case "38400": return 2;
                case "57600": return 1;
                case "115200": return 0;
                default: return 0;
            }
        }

        public int GetIndexComboboxFormat(string format)
        {
            // Combobox order differs from the protocol codes: 8O1 is code 1 in GetFormatStopBit
            // but index 2 here, and any other format falls back to index 0.
            switch(format)
            {
                case "8N1": return 0;
                case "8E1": return 1;
                case "8O1": return 2;
                default: return 0;
            }
        }
    }
}
