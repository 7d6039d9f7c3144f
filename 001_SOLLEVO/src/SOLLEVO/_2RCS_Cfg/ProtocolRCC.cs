/*
 * Builds the framed packets sent to a device over the serial link, checks the replies, and holds
 * the hash and stream cipher used for their payloads. makeCommand picks a transaction code and
 * encrypts the payload through coder when needed. It then lays out header, length, four
 * password/key bytes, data and trailer, writes a CRC16 and byte-stuffs the result with pack1b01.
 * controlAnswer reverses this on a received buffer: it finds the frame, unstuffs it, checks CRC,
 * transaction code and status byte, and returns the payload, decrypted by deCoder when encryption
 * is on. Both directions share state in data, notably transactionCode, encryptionData, access and
 * maskError, so a reply must be checked before the next makeCommand replaces the transaction code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Security.Cryptography;

namespace SOLLEVO._2RCS_Cfg
{
   static class ProtocolRCC
    {
       
       /// <summary>
       /// Длина поля для данных полезных данных
       /// </summary>
       public static int LenMaxData { get { return data.block - 16; } }
     

       /// <summary>
       /// Метод формирует запрос на выполнения команды 
       /// </summary>
       /// <param name="comm">Код выполняемой команды</param>
       /// <param name="datWithOutlen2">Данные для отправки</param>
       /// <param name="existData">Имеются ли данные для формирования пакета</param>
       /// <param name="NeedAnsw">Требуется ли ответ от регистратора на выполняемую команду</param>
       /// <returns>Сформированный байтовый массив запроса</returns>
       public static byte[] makeCommand(byte comm, byte [] datWithOutlen2, bool existData, bool NeedAnsw=true)
       {
           // A fresh code is drawn only while needCalculationTransactionCode is set. When a caller
           // has cleared it, the current data.transactionCode is reused once and the flag is set
           // again, so the following command gets a new code.
           if (data.needCalculationTransactionCode)
           if (comm == 0xA1 || comm == 0x0A || comm == 0xA5) data.transactionCode = transCode(false);
           else data.transactionCode = transCode(data.encryptionData);
           else
             data.needCalculationTransactionCode = true;
       


           // The second sync byte is 0x01 when a reply is expected and 0x02 otherwise;
           // controlAnswer only accepts frames that start with 1B 01.
           byte[] sync = new byte[]{ 0x1B,0x01 };  // Синхробайты
           if (!NeedAnsw)
               sync[1] = 0x02;

           // Header layout by index: 0–1 sync, 2 data.abonent, 3 zero, 4 transaction code, 5
           // command. controlAnswer reads the same positions in the reply, taking index 3 as the
           // network address and index 5 as the status.
           byte[] cmd = new byte[]{ sync[0], sync[1], data.abonent,0x00, data.transactionCode, comm }; // Заголовок пакета 

           byte[] dat;  // Полезные данные объединённые с длиной
           // Without data the body is only a zero length field, so the frame is 12 bytes before
           // stuffing: 6 header, 2 length and 4 trailer bytes.
           if (!existData)
           {
               dat = new byte[2];  // Если нет то 2 -> длина данных
           }
           else
           {
               // Example: 10 data bytes give a 16-byte body whose length field holds 14, because
               // the length counts the four password/key bytes but not itself.
               dat = new byte[datWithOutlen2.Length + 4 +2];  // данные  + 4 -> пароль + 2 -> длина  
               byte[] pass = new byte[4];

               // Encryption is skipped for 0xA1 even when enabled, matching the plain transaction
               // code chosen for it above; when skipped, pass stays four zero bytes.
               if (comm != 0xA1 && data.encryptionData && data.access)
               {
                   // coder returns the four random key bytes followed by the encrypted data. The
                   // key goes into the password slot and the ciphertext is written back into the
                   // caller's array, so this call changes datWithOutlen2.
                   byte[] ss = coder(datWithOutlen2);
                   for (int i = 0; i < ss.Length; i++)
                   {
                       if (i < 4)
                           pass[i] = ss[i];
                       else
                           datWithOutlen2[i - 4] = ss[i];
                   }
               }

    
               for (int i = 0; i < dat.Length; i++)
               {
                   if (i < 2)
                       dat[i] = 0x00; // под длину
                   else if (i < 6)
                       dat[i] = pass[i - 2];
                   else
                       dat[i] = datWithOutlen2[i - 6];
               }
               // The length excludes its own two bytes and is stored in BitConverter byte order,
               // the same order controlAnswer uses to read it back.
               short lenData = (short)(dat.Length - 2);  // -2 -> длина данных без поля под неё             
               byte[] len = BitConverter.GetBytes(lenData);
               dat[0] = len[0];
               dat[1] = len[1];


           }

           // The first two trailer bytes are placeholders that receive the CRC; the final 1B 00
           // marks the frame end that controlAnswer searches for.
           byte[] fin = new byte[] { 0x00,0x00,0x1b, 0x00 };  // Окончание пакета без CRC16 
           byte[] PackWithoutSyn = new byte[cmd.Length + dat.Length + fin.Length]; // Полная длина пакета без байтфопакивания

           // Concatenates header, body and trailer; q and g are the indices where the source array
           // switches.
           for (int i = 0; i < PackWithoutSyn.Length; i++)
           {
               int q = cmd.Length;
               int g = cmd.Length + dat.Length;
               if (i < q)
                   PackWithoutSyn[i] = cmd[i];
               else if (i >= q && i < g)
                   PackWithoutSyn[i] = dat[i - q];
               else
                   PackWithoutSyn[i] = fin[i - g];
           }
           //расчёт CRC
           byte[] dd = CRC16_alg(PackWithoutSyn);

           PackWithoutSyn[PackWithoutSyn.Length - 4] = dd[0];
           PackWithoutSyn[PackWithoutSyn.Length - 3] = dd[1];

           // Stuffing comes after the CRC, so the checksum is computed on unstuffed bytes;
           // controlAnswer unstuffs before recomputing it.
           PackWithoutSyn = pack1b01(PackWithoutSyn);

           return PackWithoutSyn;
       }
       /// <summary>
       /// Extracts one reply frame from arrayS and returns its payload, or a one-byte error code.
       /// Every path except the catch appends the same code (0 on success) to data.maskError. Codes
       /// 101, 102 and 103 equal 0x65, 0x66 and 0x67 in InterpretationError, and a nonzero device
       /// status byte is returned as is. 100 marks a reply without data when it is the last
       /// expected answer (cur_Answ + 1 == all_Answ).
       /// </summary>
       public static byte[] controlAnswer(byte[] arrayS,int cur_Answ,int all_Answ)
       {
           // The code is copied at entry; the reply may carry either this code or the variant
           // built by CalcTransCode.
           byte tr = data.transactionCode;
           byte[] array = new Byte[0];
           array = arrayS;

           List<byte> vs = new List<byte>();
           // flag1 means a 1B start byte was seen, flag3 means the 01 that must follow it is
           // awaited, flag4 means the previous body byte was 1B, and flag2 means the 1B 00
           // terminator was found. Bytes before the first 1B are ignored.
           bool flag1 = false, flag2 = false, flag3 = false, flag4 = false;
           int i = 0;
           for (int j = 0; j < array.Length; j++)
           {
               if (array[j] != 0x1b && !flag1)
               {

               }
               else if (array[j] == 0x1b && !flag1)
               {
                   flag1 = true; flag3 = true;
                   vs.Add(array[j]);
                   i++;
               }
               else if (flag3)
               {
                   if (array[j] == 0x01)
                   {
                       vs.Add(array[j]);
                       i++;
                       flag3 = false;
                   }
                   else { i = 0; flag1 = false; flag3 = false; }
               }
               else if (flag1)
               {
                   // Inside the body a 1B followed by 00 ends the frame. A 1B followed by any
                   // other byte, such as the 53 stuffing byte, is kept and scanning continues.
                   if (array[j] == 0x1b && !flag4)
                   {
                       flag4 = true;
                       vs.Add(array[j]);
                       i++;
                   }
                   else if (flag4)
                   {
                       if (array[j] == 0x00)
                       {
                           flag2 = true; vs.Add(array[j]);
                           i++;
                           // Stopping here leaves any later bytes in arrayS unread.
                           break;
                       }
                       else if (array[j] == 0x1b)
                       {
                           vs.Add(array[j]);
                           i++;
                       }
                       else
                       {
                           flag2 = false;
                           flag4 = false;
                           vs.Add(array[j]);
                           i++;
                       }
                   }
                   else
                   {
                       vs.Add(array[j]);
                       i++;
                   }
               }
           }
           byte[] arr;
           // A frame that started but has no terminator gives 101, as does a buffer with no 1B 01
           // at all.
           if (flag1 && !flag2)
           {
               data.maskError.Add(101);
               arr = new byte[] { 101 };
               return arr;
           }
           else if (!flag1)
           {
               data.maskError.Add(101);
               arr = new byte[] { 101 };
               return arr;
           }
           else
           {
               // Example: a received body ... 1B 53 00 ... 1B 00 becomes ... 1B 00 ... 1B 00,
               // restoring the bytes the CRC was computed on.
               vs = unPack1b01(vs.ToArray()).ToList();

               byte[] crc = CRC16_alg(vs.ToArray());
               // CRC16_alg ignores the first two and last four bytes, so vs[Count-4] and
               // vs[Count-3] are the CRC bytes the sender wrote.
               if (crc[0] != vs[vs.Count - 4] || crc[1] != vs[vs.Count - 3])
               {
                    data.maskError.Add(102);
                   arr = new byte[] { 102 };
                   return arr;
               }
               else if (vs[4] != tr && vs[4] != CalcTransCode())
               {
                   // Reached when index 4 matches neither the stored transaction code nor that
                   // code with bit index 6 set.
                   data.maskError.Add(103);
                   arr = new byte[] { 103 };
                   return arr;
               }
               else if (vs[5] != 0)
               {
                   // Any nonzero status at index 5 is passed to the caller and to maskError as the
                   // code itself; for example, 0x08 maps to the access-level message in
                   // InterpretationError.
                   data.maskError.Add(vs[5]);
                    arr = new byte[] { vs[5] };
                    return arr;
               }
               else
               {
                   // Index 3, sent as zero in requests, carries the address reported by the
                   // device.
                   data.netAddress = vs[3];

                   Byte[] rr = new byte[2] { vs[6], vs[7] };
                   // The length field at indices 6–7 counts the four key/password bytes plus data,
                   // so the payload starts at index 8. A value of 5 or more means at least one
                   // data byte; for example, 14 means 10 data bytes.
                   int h = BitConverter.ToInt16(rr, 0);
                   if (h >= 5)
                   {
                       // Index errors from a length field larger than the received frame land in
                       // the catch and are returned as 101.
                       try
                       {
                           byte[] ss = new byte[h];
                           byte[] ss1 = new byte[h - 4];
                          
                           // With encryption, the four bytes at index 8 are the key, and all h
                           // bytes go to deCoder, which strips them. When readOnlyVersion is set
                           // this branch is skipped for one reply, and the plain path clears the
                           // flag.
                           if(data.encryptionData && data.access && !data.readOnlyVersion)
                           {
                               for (int u = 0; u < h; u++)
                                   ss[u] = vs[u + 8];
                               ss = deCoder(ss);
                               data.maskError.Add(0);
                               return ss;
                           }
                           data.readOnlyVersion = false;
                           // The plain path drops the four password bytes and copies the rest; for
                           // example, h = 14 returns vs[12] through vs[21].
                           for (int u = 4; u < h; u++)
                               ss1[u - 4] = vs[u + 8];
                           data.maskError.Add(0);
                           return ss1;
                       }
                       catch
                       {
                           arr = new byte[] { 101 };
                           return arr;
                       }
                   }
                   else 
                   { 
                       // A reply without data is an error only for the last expected answer;
                       // earlier ones return a single zero byte with status 0.
                       if(cur_Answ+1 == all_Answ)
                       {
                           data.maskError.Add(100);
                           arr = new byte[] { 100 };
                           return arr;
                       }
                       else
                        {
                            data.maskError.Add(0);
                            arr = new byte[1];
                            return arr;
                        }
                   }
               }
           }
       }
       /// <summary>
       /// Расчёт кода транзакции для 2 Гц режима
       /// </summary>
       static byte CalcTransCode()
       {
           // Sets BitArray index 6, the 0x40 bit of a byte loaded through new BitArray(new
           // byte[]{...}); transCode clears this same index when generating codes.
           byte reciecedT = data.transactionCode;
           BitArray bb = new BitArray(new byte[]{reciecedT});
           bb[6] = true;
           return helper.BitArrayToByte(bb);
       }
        /// <summary>
       /// Упаковка массива с байтфопакиваниями
       /// </summary>
       /// <param name="array">массив</param>
        static byte[] pack1b01(byte[] array) 
        {
            // Inserts 0x53 after any 1B followed by 00, 01, 02 or 53, so the body never holds a
            // pair that looks like a frame boundary; for example, 1B 02 becomes 1B 53 02.
            // Positions 0–1 and the last two are not examined, which keeps the 1B 01 start and 1B
            // 00 end intact.
            byte[] temp = new byte[array.Length];
            byte[] pack = new byte[] { 0x00, 0x01, 0x02, 0x53 }; // 0x53 -> 0x1b      
            int q = 0;
            for (int i = 0; i < array.Length; i++)
            {
                temp[q++] = array[i];
                if (i > 1 && i < array.Length - 2)
                {

                    if (array[i] == 0x1b && Array.IndexOf(pack, array[i + 1]) > -1)
                    {
                        // The buffer grows by one per inserted byte, so the result is the input
                        // length plus the number of escapes.
                        Array.Resize(ref temp, temp.Length + 1);
                        temp[q++] = 0x53;

                    }
                }
            }
            return temp;
        }
     
       /// <summary>
       /// Распаковка массива с байтфопакиваниями
       /// </summary>
       /// <param name="array">массив</param>
        static byte[] unPack1b01(byte[] array) 
        {
            // An interior 53 directly after 1B is dropped and the buffer shrinks by one. A 1B
            // after 1B keeps the escape state, so 1B 1B 53 53 (the packed form of 1B 1B 53)
            // returns to 1B 1B 53. The first two and last two bytes are copied unchanged.
            byte[] temp = new byte[array.Length];  // создание буфера
            int a = 0; 
            bool flag = false; 

            for (int i = 0; i < array.Length; i++) 
            {
                if (i != 0 && i != 1 && i != array.Length - 2 && i != array.Length - 1)
                {
                    if (!flag) 
                    {
                        if (array[i] == 0x1b) flag = true; 
                        temp[a] = array[i];
                        a++;
                    }
                    else
                    {
                        if (array[i] == 0x53)
                        {
                            Array.Resize(ref temp, temp.Length - 1); 
                            flag = false;
                        }
                        else
                        {
                            temp[a] = array[i]; a++; 
                            if (array[i] != 0x1b) flag = false; 
                        }
                    }
                }
                else
                {
                    temp[a] = array[i]; a++; 
                }
            }

            return temp;    
        }
       /// <summary>
       /// Рассчёт CRC16
       /// </summary>
       /// <param name="msg">Данные для расчёта CRC16</param>
       /// <returns>Рассчитанная CRC</returns>
        static byte[] CRC16_alg(byte[] msg)
        {
            // The two sync bytes and the last four (CRC slots and 1B 00) are excluded, so callers
            // pass the whole unstuffed frame; input shorter than 6 bytes fails on the negative
            // array size.
            byte[] msg1 = new byte[msg.Length - 6];
            for (int i = 0; i < msg1.Length; i++)
                msg1[i] = msg[i + 2];
            msg = msg1;

            // Reflected CRC-16 with polynomial 0xA001 and start value 0xFFFF, shifting least
            // significant bit first; the result is returned as two bytes in BitConverter order.
            const UInt16 wCRCS = 0xFFFF;
            const UInt16 wPoly16 = 0xA001;

            UInt16 crc = wCRCS;

            for (int i = 0; i < msg.Length; i++)
            {
                // Replaces the low byte of crc with that byte XOR the data byte and keeps the high
                // byte, before the eight shift steps.
                byte val = (byte)crc;
                val = (byte)(val ^ msg[i]);
                crc = (UInt16)(crc & 0xFF00);
                crc = (UInt16)(crc + val);

                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) == 0x0001)
                    {
                        crc >>= 1;
                        crc ^= wPoly16;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            return BitConverter.GetBytes(crc);
        }
       /// <summary>
       /// Расчёт кода транзации
       /// </summary>
       /// <param name="needToEncryption">Указывает, необходимо ли шифрования для данного запроса</param>
        public static byte transCode(bool needToEncryption)
        {
            // Draws a value from 0 to 254, then forces BitArray index 7 to needToEncryption and
            // clears index 6, the bit that CalcTransCode sets when checking replies.
            Random rnd = new Random();
           
            byte transactionCode = (byte)rnd.Next(0, 255);


            BitArray array = new BitArray(new byte[]{transactionCode});

            if (needToEncryption) 
                array[7] = true;
            else
                array[7] = false;

            array[6] = false;
            return helper.BitArrayToByte(array);
        }
        /// <summary>
        /// Возвращает сообщение об ошибке
        /// </summary>
        public static string InterpretationError()
        {
            // Values 0x01–0x08 are device statuses as returned by controlAnswer, and 0x65–0x67
            // match the codes controlAnswer produces itself. 0x1f4 returns the free text in
            // data.textError, and any other value is reported with its number. The cases above
            // 0xFF show codeError holds values wider than a status byte.
            switch(data.codeError)
            {
                case 0x01:
                    {
                        return "Нeизвестная команда.";
                       
                    }
                case 0x02:
                    {

                        return "Нeкoppeктныe дaнныe.";
                       
                    }
                case 0x03:
                    {
                        return "Koмaндa нe мoжeт быть выпoлнeнa при данных условиях.";
                    }
                case 0x04:
                    {
                        return "Дaнныe oтсyтствyют (сообщение регистратора).";
                    }
                case 0x05:
                    {
                        return "Команда не может быть выполнена в данный момент времени.";
                    }
                case 0x06:
                    {
                        return "Команда не может быть выполнена из-за неисправности устройства.";
                    }
                case 0x07:
                    {
                        return "Невepный формат кoмaнды.";
                    }
                case 0x08:
                    {
                        return "Не достаточен уровень доступа для выполнения команды.";
                    }
                case 0x65:
                    {
                        return "Нет ответа от устройства или ответ неправильный.";
                    }
                case 0x66:
                    {
                        return "Ошибка CRC16 в ответе.";
                    }
                case 0x67:
                    {
                        return "Неправильный код транзакции.";
                    }
                case 0x68:
                    {
                        return "Ошибка записи в порт.";
                    }
                case 0x69:
                    {
                        return "Нет ответа от устройства.";
                    }
                case 0x6a:
                    {
                        return "Ошибка: получено больше ответов, чем планировалось.";
                    }
                case 0x6b:
                    {
                        return "Ошибка: получен неполный ответ.";
                    }
                case 0xc9:
                    {
                        return "Не удалось получить доступ к регистратору.";
                    }
                case 0x12c:
                    {
                        return "Остановлено пользователем.";
                    }
                case 0x1f4:
                    {
                        return data.textError;
                    }
                default:
                    {
                        return "Неизвестная ошибка (0x" + data.codeError.ToString() + ").";
                    }
            }
        }

        /// <summary>
        /// Расчёт хэша
        /// </summary>
        /// <param name="key">Ключ для расчёта</param>
        /// <returns>Хэш</returns>
       internal static byte[] pjw_32(byte[] key)
       {
           byte[] pass = new byte[0];
           byte[] temp = new byte[0];

           
           // For users 0 and 1 the stored password is a hex string parsed two characters per byte.
           // Its first four bytes are appended in reverse order after the four key bytes, so the
           // string needs at least eight hex digits; for example, "0A0B0C0D" gives key0..key3, 0D,
           // 0C, 0B, 0A.
           if (data.user == 0)
           {
               int z = 0;
               byte[] passByte = new byte[data.passUser.Length / 2];
               for (int i = 0; i < passByte.Length; i++) { passByte[z] = Convert.ToByte(data.passUser.Substring(i * 2, 2),16); z++;}
               pass = passByte;

               temp = new byte[8] { key[0], key[1], key[2], key[3], pass[3], pass[2], pass[1], pass[0] };

           }
           else if (data.user == 1)
           {
               int z = 0;
               byte[] passByte = new byte[data.passAdmin.Length / 2];
               for (int i = 0; i < passByte.Length; i++) { passByte[z] = Convert.ToByte(data.passAdmin.Substring(i * 2, 2),16); z++; }
               pass = passByte;


               temp = new byte[8] { key[0], key[1], key[2], key[3], pass[3], pass[2], pass[1], pass[0] };
           }
           else if (data.user == 2)
           {
               // For user 2 the secret is itself a hash: the ASCII bytes of data.rccVersion,
               // followed by four fixed bytes in the last slots, are hashed, and that 4-byte
               // result takes the place of the password after the key.
               pass = Encoding.ASCII.GetBytes(data.rccVersion);
               temp = new byte[key.Length + pass.Length];
               temp[temp.Length - 1] = 0x32;  // 2
               temp[temp.Length - 2] = 0xFC; 
               temp[temp.Length - 3] = 0xA1;
               temp[temp.Length - 4] = 0x04;
              
               for (int i = 0; i < pass.Length; i++)
                   temp[i] = pass[i];
               UInt32 hs = 0;
               int HashParam = 32;
               for (int i = 0; i < temp.Length; i++)
                   hs = temp[i] + (hs << 9 | hs >> HashParam - 9);

               byte[] rs = BitConverter.GetBytes(hs);
               temp = new byte[key.Length + rs.Length];
               temp[0] = key[0];
               temp[1] = key[1];
               temp[2] = key[2];
               temp[3] = key[3];
               for (int i = 0; i < rs.Length; i++)
                   temp[i + 4] = rs[i];
           }
           // Each step rotates the 32-bit hash left by 9 and adds the next byte, with wrap-around.
           // The four result bytes, in BitConverter order, become the cipher key.
           UInt32 hash = 0;
           int s = 32;
           for (int i = 0; i < temp.Length; i++)
               hash = temp[i] + (hash << 9 | hash >> s - 9);

           return BitConverter.GetBytes(hash);
       }
       /// <summary>
       /// Дешифрую данные от регистратора
       /// </summary>
       internal static byte[] deCoder(byte[] fullDat)
       {
           // With access off the input is returned unchanged, four leading key bytes included.
           if (!data.access)
               return fullDat;

           // The first four bytes are the per-message key that coder put in front; the rest is
           // ciphertext.
           byte[] keys = new byte[] { fullDat[0], fullDat[1], fullDat[2], fullDat[3] };
           byte[] dat = new byte[fullDat.Length - 4];
           for (int i = 4; i < fullDat.Length; i++) dat[i - 4] = fullDat[i];
           byte[] keystream = pjw_32(keys);
           byte[] S = new byte[256];
           int k = 0;
           int j = 0;
           for (int i = 0; i < 256; i++) S[i] = (byte)i;
           // RC4 key scheduling over a 256-entry permutation, cycling through the 4-byte derived
           // key. It must match coder step for step, since decryption is the same XOR with the
           // same stream.
           for (int i = 0; i < 256; i++)
           {
               j = (keystream[k] + S[i] + j) % 256;
               byte[] tmpSwap = swap_byte(S[i], S[j]);
               S[j] = tmpSwap[1];
               S[i] = tmpSwap[0];

               k = (k + 1) % keystream.Length;

           }

           int t = 0;
           int i1 = 0;
           int j1 = 0;
           // Each byte is XORed with the next keystream byte, so the output has the ciphertext's
           // length.
           for (int i = 0; i < dat.Length; i++)
           {
               i1 = (i1 + 1) % 256;
               j1 = (S[i1] + j1) % 256;

               byte[] tmpSwap = swap_byte(S[i1], S[j1]);
               S[i1] = tmpSwap[0];
               S[j1] = tmpSwap[1];
               t = (S[i1] + S[j1]) % 256;
               dat[i] = (byte)(dat[i] ^ S[t]);

           }
           return dat;
       }
       /// <summary>
       /// Зашифровываю данные для регистратора
       /// </summary>
       internal static byte[] coder(byte[] dat)
       {
           // With access off the data is returned without a key prefix; makeCommand checks
           // data.access before calling, so it receives the prefix there.
           if (!data.access)
               return dat;

           // A new random 4-byte key per message is sent in clear at the front, so the receiver
           // rebuilds the same stream through pjw_32 and the shared password.
           byte[] keys = new byte[4];
           using (RNGCryptoServiceProvider r = new RNGCryptoServiceProvider())
               r.GetBytes(keys);
           byte[] keystream = pjw_32(keys);
           byte[] S = new byte[256];
           int k = 0;
           int j = 0;
           for (int i = 0; i < 256; i++) S[i] = (byte)i;
           for (int i = 0; i < 256; i++)
           {
               j = ( keystream[k] + S[i] + j) % 256;
               byte[] tmpSwap = swap_byte(S[i], S[j]);
               S[j] = tmpSwap[1];
               S[i] = tmpSwap[0];

               k = (k + 1) % keystream.Length;

           }
           int t = 0;
           int i1 = 0;
           int j1 = 0;
           // The input array itself is overwritten with ciphertext before being copied behind the
           // key.
           for (int i = 0; i < dat.Length; i++)
           {
               i1 = (i1 + 1) % 256;
               j1 = (S[i1] + j1) % 256;
               byte[] tmpSwap = swap_byte(S[i1], S[j1]);
               S[i1] = tmpSwap[0];
               S[j1] = tmpSwap[1];
               t = (S[i1] + S[j1]) % 256;
               dat[i] = (byte)(dat[i] ^ S[t]);
           }

           byte[] array = new byte[keys.Length + dat.Length];
           for (int i = 0; i < array.Length; i++)
           {
               if (i < 4)
                   array[i] = keys[i];
               else
                   array[i] = dat[i - 4];
           }
           return array;
       }
       /// <summary>
       /// Returns the pair reversed as {b, a}; callers store element 0 in the first slot and
       /// element 1 in the second, which exchanges the two S entries, including when both indices
       /// are equal.
       /// </summary>
       internal static byte[] swap_byte(byte a, byte b)
       {
           byte temp = a;
           a = b;
           b = temp;
           return new byte[] { a, b };
       }
    }
}
