/*
 * Static utilities shared across the configurator: checksums (CRC-8, CRC-24, CRC-32) over byte
 * frames, conversions between bytes, hex strings and bit arrays, list copy helpers, the
 * transaction-code counter, and relays that look up an open form by name in Application.OpenForms
 * and call a method on it. The relays do nothing when the named form is not open, so they can be
 * called whichever windows exist. The nested ASCII_Hex class converts configuration text between
 * windows-1251 characters and a hex string, using a $ escape for non-printable bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    class helper
    {
        //==============================
        public static void setChannal()
        {
            if (Application.OpenForms["mainForm"] != null)
            {
                mainForm f1 = (mainForm)Application.OpenForms["mainForm"];
                f1.setChannal();
            }
        }

        //=========================
        public static bool checkCRC(Byte[] array)
        {
            // The last byte of array is the stored checksum and the CRC is computed over all bytes
            // before it, so array must hold at least one byte.
            Byte[] buffer = new Byte[array.Length - 1];
            for (int i = 0; i < buffer.Length; i++) buffer[i] = array[i];
            Byte CRC8 = helper.CRC8_dallas(buffer);
            if (CRC8 != array[array.Length - 1]) return false;
            else return true;
        }

        //================================
        public static byte BitArrayToByte(BitArray ba)
        {
            // Bit 0 of ba is the least significant: bits 0 and 2 set give 1 + 4 = 5. ba needs at
            // least 8 bits, and bits past index 7 are ignored.
            byte result = 0;
            byte j = 0;
            byte weight = 1; //0x00000001

            while (j < 8)
            {
                result += (byte)(ba.Get(j) ? weight : 0);
                ++j;
                weight *= 2;
            }
            return result;
        }

        /// <summary>
        /// Reflected CRC-8 with polynomial byte 0x8C and initial value 0: each input byte is XORed
        /// into crc, then eight right shifts apply 0x8C whenever the bit shifted out was 1. An
        /// empty block returns 0.
        /// </summary>
        public static Byte CRC8_dallas(Byte[] pcBlock)
        {
            Byte crc = 0x00;
            int i = 0;
            int len = pcBlock.Length;

            while (len-- > 0)
            {
                crc ^= pcBlock[i++];
                for (int j = 8; j > 0; j--) 
                    crc = (Byte)((crc & 0x01) > 0 ? (crc >> 1) ^ 0x8C : (crc >> 1));
                if (len == 1) len = 1;
            }

            return crc;
        }

        public static string GetStringFromByteArray(Byte[] byteArray)
        {
            string hex = BitConverter.ToString(byteArray);
            hex = hex.Replace("-", "");
            return hex;
        }

        //================================

        //-----------------------------
        public static void expertMode() // if (data.ExpertMode == true) show... else hide...
        {
            // The flag is flipped before any form is notified so each handler reads the new value;
            // closed forms are simply skipped.
            data.ExpertMode = !data.ExpertMode;
            // окно инициализации 
            if (Application.OpenForms["InitializationForm"] != null)
            {

                InitializationForm f = (InitializationForm)Application.OpenForms["InitializationForm"];
                f.ChangeExpertView();
            }
            // окно выдачи
            if (Application.OpenForms["DeliveryForm"] != null)
            {

                DeliveryForm d = (DeliveryForm)Application.OpenForms["DeliveryForm"];
                d.ChangeExpert();
            }
            // окно настроек программатора
            if (Application.OpenForms["programmSettings"] != null)
            {

                programmSettings p = (programmSettings)Application.OpenForms["programmSettings"];
                p.expertMode_check.Checked = data.ExpertMode;
            }
            // основное окно
            if (Application.OpenForms["mainForm"] != null)
            {
                mainForm f1 = (mainForm)Application.OpenForms["mainForm"];
                f1.expertMode();
            }
            // окно редактирования маршрутов
            if (Application.OpenForms["EditRoutesForm"] != null)
            {
                EditRoutesNameSpace.EditRoutesForm f = (EditRoutesNameSpace.EditRoutesForm)Application.OpenForms["EditRoutesForm"];
                f.expertMode();
            }
            // Окно задание конфигурации
            if (Application.OpenForms["F_SetConfig"] != null)
            {
                F_SetConfig f = (F_SetConfig)Application.OpenForms["F_SetConfig"];
                f.ExpertMode();
            }

        }

        public static void workMode()
        {
            if (Application.OpenForms["mainForm"] != null)
            {

                mainForm f1 = (mainForm)Application.OpenForms["mainForm"];
                f1.SetWorkMode();
            }
        }
         public static void versionFW()
        {
            if (Application.OpenForms["mainForm"] != null)
            {

                mainForm f1 = (mainForm)Application.OpenForms["mainForm"];
                f1.showFirmwareVersion();
            }
        }
       
        //==================================
        public static Byte[] transliteStringToHEX(string str)
        {
            // Returns null for null or empty input and, through the catch, for any pair that is
            // not valid hex.
            if (String.IsNullOrEmpty(str)) return null;
            try
            {
                // An odd-length string loses its last character, so A1B is read as A1 and yields
                // the single byte 0xA1.
                if ((str.Length / 2 * 2) != str.Length)
                    str = str.Substring(0, str.Length - 1);

                int len = str.Length;
                Byte[] buffer = new Byte[len / 2];
                for (int i = 0; i < len; i += 2)
                    buffer[i / 2] = Convert.ToByte(str.Substring(i, 2), 16);
                return buffer;
            }
            catch
            {
                return null;
            }
        }

        ///<summary>
        ///Выполняет магию того, что требуется в протоколе для подсчёта CRC
        ///</summary>
        public static byte[] CRC24(byte[] array)
        {
            // Polynomial 0x1864CFB with initial value 0xB704CE; each byte enters at bit 16, the
            // register shifts left, and a bit reaching position 24 triggers the XOR.
            int polynomial = 25578747; // 0x1864CFB;
            long crc = 0x0B704CE; // уже обратный поргядок бит
            for (int i = 0, e = array.Length; i < e; i++)
            {
                crc ^= ((long)array[i]) << 16; // обратный порядок бит
                for (int j = 0; j < 8; j++)
                {
                    crc <<= 1;

                    if ((crc & 0x1000000) != 0)
                    {
                        crc ^= polynomial;
                    }
                }
            }

            // Masking keeps 24 bits, but GetBytes on a long returns 8 bytes: on a little-endian
            // host the CRC sits in the first three, lowest byte first, and the other five are
            // zero.
            return BitConverter.GetBytes(crc & 0xFFFFFF);
        }

        /// <summary>
        ///  Для нормального формирования панели в чекбоксах (варианты выдачи)
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            // Unlike GetStringFromByteArray this writes lowercase digits, so {0xAB, 0x01} becomes
            // ab01 rather than AB01.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();

        }
        //==========================================================

        public static List<List<byte>> CopyDoubleListToDoubleList(List<List<byte>> sourse, List<List<byte>> target)
        {
            // target is emptied and refilled with new inner lists, so later changes to the source
            // rows do not show in target; a null source row becomes an empty row.
            target.Clear();
            for (int i = 0; i < sourse.Count; i++)
            {
                target.Add(new List<byte>());
                if (sourse[i] != null)
                {
                    foreach (var j in sourse[i]) target[i].Add(j);
                }
            }
            return target;
        }

        public static List<List<byte[]>> CopyDoubleListToDoubleList(List<List<byte[]>> sourse, List<List<byte[]>> target)
        {
            // Inner lists are new, but the byte arrays are shared with the source because only
            // their references are added; a null inner list is not skipped here as it is in the
            // byte overload.
            target.Clear();
            for (int i = 0; i < sourse.Count; i++)
            {
                target.Add(new List<byte[]>());

                foreach (var j in sourse[i])
                    target[i].Add(j);
            }
            return target;
        } 


        public static List<byte> CopyListToList(List<byte> sourse, List<byte> target)
        {
            // A null target is replaced by a new list, so callers must use the return value rather
            // than the reference they passed.
            if (target == null) target = new List<byte>();
            else target.Clear();
            foreach (var i in sourse) target.Add(i);
            return target;
        }

        public static void CopyListToList(List<int> sourse, ref List<int> target)
        {
            target.Clear();
            for (int i = 0; i < sourse.Count; i++)
                target.Add(sourse[i]);
        }

        public static List<byte> CopyListToList(List<byte> sourse, List<byte> target, int length)
        {
            target.Clear();
            for (int i = 0; i < length; i++)
                target.Add(sourse[i]);
            return target;
        }


        public static uint rcc_crc32_ieee8023(byte[] data)
        {
            int i, j;
            uint crc, mask;
            crc = 0xFFFFFFFF;
            for (i = 0; i < data.Length; ++i)
            {
                crc = crc ^ data[i];
                for (j = 7; j >= 0; j--)
                {    // Do eight times.
                    // 0 - (crc & 1) is all ones when the low bit is set and zero otherwise, so
                    // 0xEDB88320 is XORed in without a branch; with initial value 0xFFFFFFFF and
                    // the final inversion this is the reflected CRC-32, giving 0xCBF43926 for the
                    // ASCII text 123456789.
                    mask = 0u - (crc & 1);
                    crc = (crc >> 1) ^ (0xEDB88320 & mask);
                }
            }
            return ~crc;
        }
        public static int countPointsToProgressBar(int lengthData)
        {
            // Counts LenMaxData-sized chunks, rounding up: with a LenMaxData of 100, a length of
            // 250 gives 2 from the division and 3 once the partial chunk is counted.
            if (lengthData == 0) return 0;
            int lap = lengthData / ProtocolRCC.LenMaxData;
            if (lap * ProtocolRCC.LenMaxData < lengthData) lap++;
            else if (lap * ProtocolRCC.LenMaxData > lengthData) lap--;
            return lap;
        }

        public static void getTransCode()
        {
            // With encryption on, the code cycles through 128..255 and 255 wraps to 128; with it
            // off, through 0..127 and 127 wraps to 0.
            if (data.encryptionData)
            {
                if (data.transactionCode == 255) data.transactionCode = 128;
                else data.transactionCode++;
            }
            else
            {
                if (data.transactionCode == 127) data.transactionCode = 0;
                else data.transactionCode++;
            }
        }

        //===========================
        public static void changeBaud()
        {
            if (Application.OpenForms["mainForm"] != null)
            {
                mainForm pf = ((mainForm)Application.OpenForms["mainForm"]);
                pf.changeBaud();
            }

        }

        #region Класс хельпер для перевода русских слов из ASCII в Hex для текста задания конфигурации
        /// <summary>
        /// Text format: each ordinary character becomes its windows-1251 byte as two hex digits, $$
        /// stands for the byte 0x24, and $ followed by two hex digits inserts that byte directly;
        /// A$0D converts to 410D and 410D converts back to A$0D.
        /// </summary>
        public static class ASCII_Hex
        {
            public static string ASCIItohex(string toConvert)
            {
                string toReturn = "";
                List<string> virtualListReturn = new List<string>();

                virtualListReturn = getS(toConvert);

                for (int i = 0; i < virtualListReturn.Count; i++) toReturn += virtualListReturn[i];

                return toReturn;
            }

            public static string hexToASCII(string toConvert)
            {
                byte[] objByteArray = new byte[0];
                string[] strAsciiArray = new string[0];

                objByteArray = getArrayBytes(toConvert);
                strAsciiArray = getArrayString(toConvert);

                string returnStr = "";
                // Bytes below 33 and from 127 to 191 are written as $ plus their hex pair, the $
                // byte (36) as $$, and everything else as its windows-1251 character, so the
                // output goes back through ASCIItohex to the same hex.
                for (int i = 0; i < objByteArray.Length; i++)
                {
                    /////===========================
                    if (objByteArray[i] < 33 || (objByteArray[i] > 126 && objByteArray[i] < 192))
                        returnStr += "$" + strAsciiArray[i];
                    else if (objByteArray[i] == 36)
                        returnStr += "$$";
                    else
                        returnStr += System.Text.Encoding.GetEncoding("windows-1251").GetString(new byte[] { objByteArray[i] });
                }
                return returnStr;
            }

            private static byte[] getArrayBytes(string hex)
            {
                // An odd trailing character makes the last Substring throw only after every full
                // pair is stored, so it is in effect dropped; an invalid pair returns the array
                // with later slots left zero.
                byte[] toReturn = new byte[0];

                try
                {
                    int len = hex.Length;
                    toReturn = new byte[len / 2];
                    for (int i = 0; i < len; i += 2)
                        toReturn[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
                    return toReturn;
                }
                catch
                {
                    return toReturn;
                }
            }

            private static string[] getArrayString(string hex)
            {
                string[] virtualReturn = new string[0];

                try
                {
                    int len1 = hex.Length;
                    virtualReturn = new string[len1 / 2];
                    for (int k = 0; k < len1; k += 2)
                        virtualReturn[k / 2] = hex.Substring(k, 2);
                    return virtualReturn;
                }
                catch
                {
                    return virtualReturn;
                }
            }

            private static List<string> getS(string hex)
            {
                List<string> virtualReturn = new List<string>();

                try
                {
                    int len = hex.Length;
                    // Advances one character for a plain character, two for $$ and three for $XY,
                    // moving k inside the body for the escapes; a $ too close to the end makes
                    // Substring throw, and the catch returns the pairs gathered so far.
                    for (int k = 0; k < len; k++)
                    {
                        ///--------------------------
                        if (hex.Substring(k, 1) == "$")
                        {
                            ///--------------------------
                            if (hex.Substring(k + 1, 1) == "$")
                            {
                                virtualReturn.Add("24");
                                k++;
                            }
                            else
                            {
                                virtualReturn.Add(hex.Substring(k + 1, 2));
                                k += 2;
                            }
                        }
                        ///--------------------------
                        else
                        {
                            string tempStr = hex.Substring(k, 1);
                            byte[] array2 = System.Text.Encoding.GetEncoding("windows-1251").GetBytes(tempStr);
                            // A character representable in windows-1251 encodes to one byte, so
                            // ToString yields a single pair with no dash.
                            virtualReturn.Add(BitConverter.ToString(array2));
                        }
                    }
                    return virtualReturn;
                }
                catch
                {
                    return virtualReturn;
                }
            }
        }
        #endregion
    }
}
