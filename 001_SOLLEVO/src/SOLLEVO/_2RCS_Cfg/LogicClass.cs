/*
 * Drives a serial-connected recorder and its attached GSM modem. AT-command routines query and
 * control the modem, and binary-command routines read firmware version, serial number, drivers,
 * work mode, debug buffer and memory layout. The device routines send through WriteClass or Memory
 * and then read the outcome from the shared data object. There, codeError 0 means success, 1 means
 * no modem answer, 300 means the user cancelled and 500 means an error described in textError,
 * with 100 and 101 used by a few commands. Configuration images come from the recorder's EEPROM or
 * from a .bin file and go into the singleton Map: first the main table, then each description
 * block whose address and length the main table gives. Progress reaches the UI only through the
 * four events at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Text.RegularExpressions;


namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Keeps few results of its own. Callers start an operation and then inspect data.codeError,
    /// data.textError, data.resultReadPort and the other data fields it sets.
    /// </summary>
    internal class LogicClass
    {

        /// <summary>
        /// Sends single commands. After each call the reply is read from data.resultReadPort and
        /// the status from data.codeError.
        /// </summary>
        private WriteClass writeClass;
        /// <summary>
        /// Handles block reads and writes of device memory; its progress steps are relayed through
        /// memory_progressChanged.
        /// </summary>
        private Memory memory;
        private Map _map;
        /// <summary>
        /// Holds the whole .bin image loaded by readAllConfigurationFromFile, which getFromFile
        /// slices when reading from a file. It stays null until a file has been loaded.
        /// </summary>
        private byte[] mapFromFile;
        /// <summary>
        /// Bank sizes decoded from the recorder by autoReadMemory, in the four-entry order
        /// getBanksArray_IREF returns. compareMemory indexes it, so autoReadMemory must have run
        /// first.
        /// </summary>
        private int[] banReadFromRCC = new int[0];
        /// <summary>
        /// Bank sizes derived from the local configuration by getBanksMemoryFromMap; compareMemory
        /// refreshes them on every call.
        /// </summary>
        private int[] banGetFromLocalMap = new int[0];
        /// <summary>
        /// The raw 23-byte memory-size reply, kept so compareMemory can hand it to _map.SetMemory
        /// if the user accepts the auto-detected sizes.
        /// </summary>
        private byte[] datAutoMemory = new byte[23];

        public LogicClass()
        {
            memory = new Memory();
            writeClass = new WriteClass();
            // Map is a shared singleton, so everything parsed here is visible to every other
            // caller of Map.GetInstance.
            _map = Map.GetInstance();
            // Forwards the Memory object's progress steps to this class's progressChangeValue
            // subscribers, so memory transfers move the same progress bar.
            memory.progressChanged += new Action<int>(memory_progressChanged);
        }

        /// <summary>
        /// Puts the modem into command mode and then hangs up. If the mode switch succeeds, its
        /// reply is kept in infoGSM. If the modem gave no answer (code 1), the hang-up is still
        /// sent. Any failure falls through to the message mapping at the end.
        /// </summary>
        public void endCall()
        {
            progressNull();
            progressMax(3);
            progressChangeValue(1);
            ATcommand.request = ATcommand.commandMode;
            writeClass.WriteToPort(ATcommand.request);
            progressChangeValue(1);
            if (data.codeError == 0)
            {
                data.infoGSM = data.resultReadPort_string;
                ATcommand.request = ATcommand.endCall;
                writeClass.WriteToPort(ATcommand.request);
                // Success ends here with infoGSM still holding the command-mode reply, not the
                // hang-up reply.
                if (data.codeError == 0) return;
            }
            else if (data.codeError == 1)
            {
                ATcommand.request = ATcommand.endCall;
                writeClass.WriteToPort(ATcommand.request);
                if (data.codeError == 0) return;
            }
            // Reached when a command failed. codeError reflects the last command sent, and any
            // code other than 1 or 300 shows the raw port reply.
            if (data.codeError == 1)
                data.infoGSM = "Нет ответа от GSM модема.";
            else
                if (data.codeError == 300)
                    data.infoGSM = "Прервано пользователем.";
                else
                    data.infoGSM = data.resultReadPort_string;
        }

        /// <summary>
        /// Dials out with ATcommand.call and puts the result text into infoGSM. The port timeout is
        /// raised to 40 for this command only and restored on every branch, so later commands keep
        /// the caller's timeout.
        /// </summary>
        public void callToGSM()
        {
            progressNull();
            progressMax(2);
            // Saved so that each branch below can put the caller's timeout back.
            int tempPortTimeout = data.portTimeout;
            data.portTimeout = 40;
            progressChangeValue(1);
            ATcommand.request = ATcommand.call;
            writeClass.WriteToPort(ATcommand.request);
            progressChangeValue(1);
            if (data.codeError == 0)
            {
                data.infoGSM = data.resultReadPort_string;
                data.portTimeout = tempPortTimeout;
            }
            else
                if(data.codeError == 1)
                {
                    data.infoGSM = "Нет ответа от GSM модема.";
                    data.portTimeout = tempPortTimeout;
                }
                else
                    if (data.codeError == 300)
                    {
                        data.infoGSM = "Прервано пользователем.";
                        data.portTimeout = tempPortTimeout;
                    }
                    else
                    {
                        data.infoGSM = data.resultReadPort_string;
                        data.portTimeout = tempPortTimeout;
                    }
        }

        /// <summary>
        /// Builds a status text in infoGSM from three queries in order: network registration,
        /// signal level, then operator name. Each query must succeed before the next one runs. A
        /// cancel, a missing answer or another error replaces the whole text with one message and
        /// stops.
        /// </summary>
        public void infoGSM()
        {
            progressNull();
            progressMax(3);
            // Cleared first, so a registration reply matching none of the states below leaves the
            // first line empty while the later queries still append their lines.
            data.infoGSM = "";
            ATcommand.request = ATcommand.CREG;
            writeClass.WriteToPort(ATcommand.request);
            if (data.codeError == 0)
            {
                // The second number in a "+CREG: 0,N" reply is the registration status. Status 4
                // (unknown) and 0 (not registered) stop without asking for signal or operator; 1,
                // 2, 3 and 5 go on to the next query.
                if (data.resultReadPort_string.IndexOf("+CREG: 0,1") > -1)
                    data.infoGSM = "Регистрация в сети: есть.";
                else
                    if (data.resultReadPort_string.IndexOf("+CREG: 0,2") > -1)
                        data.infoGSM = "Идет поиск сети.";
                    else
                        if (data.resultReadPort_string.IndexOf("+CREG: 0,3") > -1)
                            data.infoGSM = "Отказ сети.";
                        else
                            if (data.resultReadPort_string.IndexOf("+CREG: 0,4") > -1)
                            {
                                data.infoGSM = "Неизвестная ошибка GSM модема.";
                                return;
                            }
                            else
                                if (data.resultReadPort_string.IndexOf("+CREG: 0,5") > -1)
                                    data.infoGSM = "Модем зарегистрирован в роуминге.";
                                else
                                    if (data.resultReadPort_string.IndexOf("+CREG: 0,0") > -1)
                                    {
                                        data.infoGSM = "Модем не зарегистрирован в сети.";
                                        return;
                                    }
            }
            else
                if (data.codeError == 300)
                {
                    data.infoGSM = "Прервано пользователем.";
                    return;
                }
                else
                    if (data.codeError == 1)
                    {
                        data.infoGSM = "Нет ответа от GSM модема.";
                        return;
                    }
                    else
                    {
                        data.infoGSM = "Регистрация в сети: ошибка.";
                        return;
                    }
            progressChangeValue(1);
            ATcommand.request = ATcommand.CSQ;
            writeClass.WriteToPort(ATcommand.request);
            double uroven;
            if (data.codeError == 0)
            {
                // Keeps every digit of the reply, in order, and divides by 10. A reply "+CSQ:
                // 21,0" yields the digits 2110, which gives 211.
                uroven = System.Convert.ToDouble(Regex.Replace(data.resultReadPort_string, @"[^\d]+", "")) / 10;
                data.infoGSM += "\nУровень сигнала: " + uroven + ".";
            }
            else
                if (data.codeError == 300)
                {
                    data.infoGSM = "Прервано пользователем.";
                    return;
                }
                else
                    if (data.codeError == 1)
                    {
                        data.infoGSM = "Нет ответа от GSM модема.";
                        return;
                    }
                    else
                    {
                        data.infoGSM = "Уровень сигнала: ошибка.";
                        return;
                    }
            progressChangeValue(1);
            ATcommand.request = ATcommand.opSoS;
            writeClass.WriteToPort(ATcommand.request);
            string oper;
            if (data.codeError == 0)
            {
                // Strips the "+CSPN: " prefix and the ", 0" suffix, so only the remaining text is
                // appended after the label.
                oper = data.resultReadPort_string.Replace("+CSPN: ", string.Empty);
                oper = oper.Replace(", 0", string.Empty);
                data.infoGSM += "\nОператор: " + oper;
            }
            else
                if (data.codeError == 300)
                {
                    data.infoGSM = "Прервано пользователем.";
                    return;
                }
                else
                    if (data.codeError == 1)
                    {
                        data.infoGSM = "Нет ответа от GSM модема.";
                        return;
                    }
                    else
                    {
                        data.infoGSM = "Оператор: ошибка.";
                        return;
                    }
            progressChangeValue(1);
        }

        /// <summary>
        /// Finds the modem's baud rate by trying the rates from 115200 down to 300, sending a bare
        /// AT at each. It stops at the first rate that answers with codeError 0, leaving
        /// data.portBaudrate at that rate. The eleven rates match the progress maximum of 11. If
        /// none answers, the rate stays at 300 and codeError holds the last failure.
        /// </summary>
        public void lookingForModem()
        {
            progressNull();
            progressMax(11);
            int[] baud = new int[] { 115200, 57600, 38400, 28800, 19200, 9600, 4800, 2400, 1200, 600, 300 };
            for (int i = 0; i < baud.Length; i++)
            {
                // Raises textChanged with the rate about to be tried so the UI can show it.
                textChanged(baud[i].ToString());
                progressChangeValue(1);
                // Checked before the port is closed, so a pending cancel leaves the port as it is.
                if (data.codeError == 300)
                    return;
                data.port.Close();
                data.portBaudrate = baud[i];
                // Called after data.portBaudrate is set, so helper.changeBaud sees the new rate.
                helper.changeBaud();
                ATcommand.request = ATcommand.AT;
                writeClass.WriteToPort(ATcommand.request);
                if (data.codeError == 300)
                {
                    data.infoGSM = "Прервано пользователем.";
                    return;
                }
                if (data.codeError == 0)
                    return;
            }
        }

        /// <summary>
        /// Requests the firmware version with false as the access flag. The whole reply is decoded
        /// as ASCII into data.rccVersion, and helper.versionFW then works from it.
        /// </summary>
        public void readVersionFW()
        {
            progressNull();
            progressMax(3);
            writeClass.WriteToPort((byte)Commands.ReadVersion, false, 1);
            if (data.codeError != 0) return;
            progressChangeValue(1);
            // A 200 ms pause before the reply is used; the other read routines use the same wait.
            System.Threading.Thread.Sleep(200);
            data.rccVersion = Encoding.ASCII.GetString(data.resultReadPort);
            helper.versionFW();
            progressChangeValue(1);
        }

        /// <summary>
        /// Reads the serial number, requesting access with payload 00. The reply must be exactly
        /// two bytes. Any other length shows a message box and leaves data.SerialNum unchanged,
        /// while codeError stays 0.
        /// </summary>
        public void ReadSN()
        {
            progressNull();
            progressMax(3);
            writeClass.WriteToPort((byte)Commands.ReadSerial, new byte[] { 0x00 }, true, 1, true, true);
            if (data.codeError != 0) return;
            progressChangeValue(1);
            System.Threading.Thread.Sleep(200);
            byte[] byteSN = data.resultReadPort;
            if (byteSN.Length != 2)
            {
                MessageBox.Show("Полученые данные некорректны (длина ответа не совпадает с ожидаемой)", "Ошибка");
                return;
            }
            // Decoded by BitConverter, low byte first on little-endian machines: bytes 39 30 give
            // 0x3039, which is 12345.
            data.SerialNum = BitConverter.ToUInt16(byteSN, 0);
            progressChangeValue(3);
        }

        /// <summary>
        /// Чтение записи в БД
        /// </summary>
        public void ReadDBRecord()
        {
            // Sends command 0x60 with data.TempArrayForDifferent as the payload and
            // data.TempNeedAccess as the access flag. It then replaces TempArrayForDifferent with
            // the reply, so the same field is both input and output. Callers must fill both fields
            // before the call.
            progressNull();
            progressMax(3);
            System.Threading.Thread.Sleep(200);
            progressChangeValue(1);
            writeClass.WriteToPort((byte)0x60, data.TempArrayForDifferent, data.TempNeedAccess, 1, true, true);
            if (data.codeError != 0) return;
            progressChangeValue(2);
            System.Threading.Thread.Sleep(200);
            data.TempArrayForDifferent = data.resultReadPort;
            progressChangeValue(3);
        }

        /// <summary>
        /// Чтение текущей записи об используемом драйвере
        /// </summary>
        public void ReadCurrentDriver()
        {
            // Same in/out pattern as ReadDBRecord, but the command byte comes from
            // data.TempCommand and WriteToPort gets 2 instead of 1 as its fourth argument.
            progressNull();
            progressMax(3);
            System.Threading.Thread.Sleep(200);
            progressChangeValue(1);
            writeClass.WriteToPort(data.TempCommand, data.TempArrayForDifferent, data.TempNeedAccess, 2, true, true);
            if (data.codeError != 0) return;
            progressChangeValue(2);
            System.Threading.Thread.Sleep(200);
            data.TempArrayForDifferent = data.resultReadPort;
            progressChangeValue(3);
        }


        /// <summary>
        /// Команда [0Eh]
        /// Получение записей о модулях из архива драйверов, сохраненного во внутренней памяти регистратора
        /// </summary>
        public void getDrivers()
        {
            // Pulls the driver archive page by page. The first request carries payload 1 and asks
            // for access; later ones carry 0 without access. Each reply starts with a two-byte
            // index: 0 ends the loop, otherwise the remaining bytes, which must form whole
            // three-byte records, are appended. At the end data.resultReadPort holds all records
            // joined, or an empty array if the first reply already had index 0.
            progressNull();
            progressMax(2);
            Int32 indexWrite = 0;
            List<byte> retList = new List<byte>();
            Boolean isFirst = true;
            while (true)
            {
                byte asFirst = 1;
                if (!isFirst) asFirst = 0;
                writeClass.WriteToPort((byte)Commands.ReadDrivers, new byte[] { asFirst }, isFirst, 1, true, true);
                isFirst = false;
                if (data.codeError != 0) return;
                // Example: the reply 01 00 AA BB CC DD EE FF gives index 1 and two records, AA BB
                // CC and DD EE FF, since (8 − 2) % 3 is 0.
                indexWrite = BitConverter.ToInt16(new byte[] { data.resultReadPort[0], data.resultReadPort[1] }, 0);
                // Any bytes after the index in the terminating reply are ignored.
                if (indexWrite == 0)
                    break;
                progressChangeValue(1);
                if (data.resultReadPort.Length < 2)
                {
                    data.textError = "Ошибка в ответе регистратора: длина данных меньше допустимой.";
                    data.codeError = 500;
                    return;
                }
                // A leftover of one or two bytes after the index makes the whole read fail with
                // 500; no partial list is kept.
                if ((data.resultReadPort.Length - 2) % 3 != 0)
                {
                    data.textError = "Ошибка в ответе регистратора: неправильная длина данных.";
                    data.codeError = 500;
                    return;
                }
                for (int i = 2; i < data.resultReadPort.Length; i++) retList.Add(data.resultReadPort[i]);
            }
            // Replaces the last page's reply with the joined records, so callers see only record
            // bytes without page indexes.
            data.resultReadPort = retList.ToArray();
            progressChangeValue(1);
        }


        /// <summary>
        /// Команда [83h]
        /// Предписывает регистратору перевести канал связи в режим односторонней передачи данных.
        /// </summary>
        public void openRoute()
        {
            // Opens a route. The payload is the zero-based channel (indexChannel minus 1) followed
            // by the low two bytes of indexRoute, low byte first on little-endian machines. For
            // indexChannel 1 and indexRoute 0x0102 the payload is 00 02 01. codeError is left for
            // the caller to check.
            progressNull();
            progressMax(4);
            byte[] indexroute = BitConverter.GetBytes(data.indexRoute);
            writeClass.WriteToPort((byte)Commands.OpenRoute, new byte[] { (byte)(data.indexChannel - 1), indexroute[0], indexroute[1] }, true, 2, true, true);
            progressChangeValue(1);
        }

        /// <summary>
        /// Команда [84h]
        /// Предписывает регистратору закрыть канал связи. 
        /// </summary>
        public void closeRoute()
        {
            // Closes the route with the same three-byte channel and route prefix as openRoute,
            // plus data.IndexSuccessVariant as a fourth byte.
            progressNull();
            progressMax(2);
            byte[] indexroute = BitConverter.GetBytes(data.indexRoute);
            writeClass.WriteToPort((byte)Commands.CloseRoute, new byte[] { (byte)(data.indexChannel - 1), indexroute[0], indexroute[1], data.IndexSuccessVariant }, true, 2, true, true);
            progressChangeValue(1);
        }

        /// <summary>
        ///  Команда [A2h]
        ///  Перевод РКС в технологический режим
        /// </summary>
        public void switchToTechMode()
        {
            // Requests technical mode with payload 01. This command signals success with codeError
            // 100, and only then is the mode read back with getWorkMode(false). getWorkMode
            // overwrites codeError, so a full success ends with 0 and data.workModeRCC refreshed.
            // Callers such as writeFullConfiguration_RCC then test workModeRCC == 1.
            progressNull();
            progressMax(3);
            writeClass.WriteToPort((byte)Commands.SwMode, new byte[] { 0x01 }, true, 1, true, true);
            // Any other value, including 0, counts as failure and is returned unchanged to the
            // caller.
            if (data.codeError != 100)
                return;
            progressChangeValue(1);
            System.Threading.Thread.Sleep(200);
            getWorkMode(false);
            progressChangeValue(1);
        }

        /// <summary>
        /// Команда [A2h]
        /// Перевод РКС в рабочий режим
        /// </summary>
        public void switchToWorkMode()
        {
            // Payload 00 requests work mode. On the success code 100, workModeRCC is set to 0
            // locally without reading the mode back, and codeError stays 100.
            progressNull();
            progressMax(2);
            writeClass.WriteToPort((byte)Commands.SwMode, new byte[] { 0x00 }, true, 1, true, true);
            if (data.codeError == 100) data.workModeRCC = 0;
            progressChangeValue(1);
        }

        /// <summary>
        /// Reads the current mode. A one-byte reply is stored in data.workModeRCC and acted on by
        /// helper.workMode. A reply of any other length is dropped with codeError still 0.
        /// </summary>
        public void getWorkMode(Boolean needAccess)
        {
            progressNull();
            progressMax(2);
            writeClass.WriteToPort((byte)Commands.ReadWorkMode, null, needAccess, 1, true, true);
            if (data.codeError != 0) return;
            byte[] answer = data.resultReadPort;
            if (answer.Length == 1)
            {
                data.workModeRCC = answer[0];
                helper.workMode();
            }
            else return;
        }

        /// <summary>
        /// Sets a new four-byte password at level 0 or 1. It updates the Map copy, then reads the
        /// main table from the recorder and checks its trailing CRC-8 (Dallas). It then patches the
        /// password bytes, recomputes the checksum and writes the whole table back to EEPROM at
        /// address 0. The progress maximum is one preparation step plus two main-table transfers.
        /// </summary>
        public void changePassword()
        {
            progressNull();
            int passwordLenghtToBAR = helper.countPointsToProgressBar(_map.SizeMainTable) * 2;
            int maxProgressBarValue = 1 + passwordLenghtToBAR;
            progressMax(maxProgressBarValue);
            int j = 0;
            // Two hex digits per byte: "A1B2C3D4" becomes A1 B2 C3 D4, and an odd trailing digit
            // is ignored. passNew needs at least eight hex digits for the four byte writes below.
            byte[] Pasw = new byte[data.passNew.Length / 2];
            for (int i = 0; i < Pasw.Length; i++)
            {
                Pasw[j] = Convert.ToByte(data.passNew.Substring(i * 2, 2), 16);
                j++;
            }
            // Level 0 stores the bytes reversed (D4 C3 B2 A1 in the example). Level 1 stores them
            // encoded by coder with a fixed key. Both change Pasw itself, so the bytes patched
            // into the table below are the same ones stored in the Map.
            if (data.levelChangePass == 0)
            {
                Array.Reverse(Pasw);
                _map.off_9b_4_Pasw_L0 = Pasw;
            }
            else
            {
                int passwordKey = 855417092;
                _map.off_9f_4_Pasw_L1 = coder(Pasw, BitConverter.GetBytes(passwordKey));
            }
            progressChangeValue(1);
            readMainTable(whereRead.RCC);
            if (data.codeError != 0) return;
            // In the table, every byte but the last is configuration and the last is the CRC-8 of
            // those bytes. A mismatch stops with 500 before anything is written.
            byte[] wasMainTable = data.resultReadPort;
            byte[] willMainTable = new byte[wasMainTable.Length - 1];
            for (int i = 0; i < willMainTable.Length; i++)
                willMainTable[i] = wasMainTable[i];
            byte wasSumm = helper.CRC8_dallas(willMainTable);
            if (!wasSumm.Equals(wasMainTable[wasMainTable.Length - 1]))
            {
                data.codeError = 500;
                data.textError = "Ошибка контрольной суммы конфигурации";
                return;
            }
            // The level 0 password occupies offsets 155–158 and level 1 occupies 159–162.
            // setSerial reads the same offsets.
            int startAddressPasword = 155;
            if (data.levelChangePass == 1) startAddressPasword = 159;
            willMainTable[startAddressPasword] = Pasw[0];
            willMainTable[startAddressPasword + 1] = Pasw[1];
            willMainTable[startAddressPasword + 2] = Pasw[2];
            willMainTable[startAddressPasword + 3] = Pasw[3];
            byte willSumm = helper.CRC8_dallas(willMainTable);
            // Appends the new checksum to the patched bytes, so the written table has the same
            // length as the one read.
            wasMainTable = willMainTable;
            Array.Resize(ref wasMainTable, wasMainTable.Length + 1);
            wasMainTable[wasMainTable.Length - 1] = willSumm;
            // Written with false as the last argument, whereas writeFullConfiguration_RCC passes
            // true.
            memory.Write(TypeMemory.EEPROM, 0, wasMainTable, false);

        }

        /// <summary>
        /// Encodes dat in place with an RC4-style scheme. dat is reversed first, and a 256-entry
        /// box is rearranged using the cycled key through ProtocolRCC.swap_byte. Each data byte is
        /// then XORed with a box entry chosen as the box keeps changing. The array passed in is the
        /// one returned, so the caller's array changes. The key must not be empty, because keyIndex
        /// wraps modulo key.Length.
        /// </summary>
        public static byte[] coder(byte[] dat, byte[] key)
        {
            Array.Reverse(dat);
            byte[] box = new byte[256];
            for (int i = 0; i < box.Length; i++)
                box[i] = (byte)i;
            int keyIndex = 0;
            int mixIndex = 0;
            byte[] swapped;
            for (int i = 0; i < box.Length; i++)
            {
                // mixIndex accumulates the key byte plus the box entry modulo 256, in the manner
                // of the RC4 key schedule.
                mixIndex = (key[keyIndex] + box[i] + mixIndex) % 256;
                swapped = ProtocolRCC.swap_byte(box[i], box[mixIndex]);
                box[mixIndex] = swapped[1];
                box[i] = swapped[0];
                // Key bytes are reused in a cycle: a four-byte key is read at indexes 0, 1, 2, 3,
                // 0, 1 and so on across the 256 steps.
                keyIndex = (keyIndex + 1) % key.Length;
            }
            int first = 0;
            int second = 0;
            for (int i = 0; i < dat.Length; i++)
            {
                // first advances one box entry per data byte, while second accumulates box values;
                // both wrap at 256.
                first = (first + 1) % 256;
                second = (box[first] + second) % 256;
                swapped = ProtocolRCC.swap_byte(box[first], box[second]);
                box[first] = swapped[0];
                box[second] = swapped[1];
                dat[i] ^= box[(box[first] + box[second]) % 256];
            }
            return dat;
        }

        /// <summary>
        /// Reads the debug buffer in three steps of command DebugBuffer. Subcommand 01 returns the
        /// record length, and 02 returns a two-byte value stored as countRecordDebugBuffer.
        /// Subcommand 03 sends those two bytes back and leaves its reply in data.resultReadPort. A
        /// reply of the wrong size sets codeError 101. A zero length is an error (500), while a
        /// zero count means an empty buffer and ends with codeError 0.
        /// </summary>
        public void readDebugBuffer()
        {
            progressNull();
            progressMax(4);
            writeClass.WriteToPort((byte)Commands.DebugBuffer, new byte[] { 0x01 }, true, 1, true, true);
            if (data.codeError != 0) return;
            progressChangeValue(1);
            if (data.resultReadPort.Length != 2)
            {
                data.codeError = 101;
                return;
            }
            // Read as a signed 16-bit value, low byte first on little-endian machines: 40 00 gives
            // 64.
            int _lenRecordDebugBuffer = BitConverter.ToInt16(data.resultReadPort, 0);
            data.lenRecordDebugBuffer = _lenRecordDebugBuffer;
            if (_lenRecordDebugBuffer == 0)
            {
                data.codeError = 500;
                data.textError = "Длина записи в отладочном буфере равна нулю.";
                return;
            }
            //запрашиваем номер последней записи
            writeClass.WriteToPort((byte)Commands.DebugBuffer, new byte[] { 0x02 }, false, 1, true, true);
            if (data.codeError != 0) return;
            progressChangeValue(1);
            if (data.codeError != 0) return;
            if (data.resultReadPort.Length != 2)
            {
                data.codeError = 101;
                return;
            }
            int _countRecordDebugBuffer = BitConverter.ToInt16(data.resultReadPort, 0);
            data.countRecordDebugBuffer = _countRecordDebugBuffer;
            if (_countRecordDebugBuffer == 0)
            {
                //значит ошибок нет и буфер пуст
                return;
            }
            // The third request sends the two count bytes exactly as they were received.
            writeClass.WriteToPort((byte)Commands.DebugBuffer, new byte[] { 0x03, data.resultReadPort[0], data.resultReadPort[1] }, false, 1, true, true);
        }

        /// <summary>
        /// Asks the recorder for the sizes of all its memory banks. The 23-byte reply is kept in
        /// datAutoMemory and decoded by getBanksArray_IREF into both data.banks_IREF and
        /// banReadFromRCC. A successful reply of any other length is an error (500).
        /// </summary>
        public void autoReadMemory()
        {
            // Cleared first, so no sizes from an earlier read remain before the new reply is
            // decoded.
            banReadFromRCC = null;
            writeClass.WriteToPort((byte)Commands.ReadSizeAllMemory, true, 1);
            if (data.codeError == 0)
                if (data.resultReadPort.Length != 23)
                {
                    data.codeError = 500;
                    data.textError = "Ошибка при определении размеров банков памяти";
                    return;
                }
            Array.Copy(data.resultReadPort, datAutoMemory, data.resultReadPort.Length);
            data.banks_IREF = banReadFromRCC = getBanksArray_IREF(datAutoMemory);
        }

        /// <summary>
        /// Decodes the 23-byte memory description into four totals, each built from counts
        /// multiplied by 8. Element 0 comes from byte 0 alone, element 1 is the EEPROM sum, element
        /// 2 the RAM sum and element 3 the Flash sum. Any length other than 23 returns null.
        /// Two-byte counts are read with BitConverter, low byte first on little-endian machines.
        /// </summary>
        private int[] getBanksArray_IREF(byte[] dat_array_23byte)
        {
            byte[] dat = dat_array_23byte;
            if (dat.Length != 23) return null;
            //RAM
            short sCountBankDevises = BitConverter.ToInt16(new byte[2] { dat[0], (byte)0 }, 0);
            // Only byte 0 is used here; the zero high byte keeps the value in 0–255, so a byte of
            // 2 gives 16.
            int countRAMKByte = sCountBankDevises * 8;

            ushort sRAMPageSize = BitConverter.ToUInt16(new byte[2] { dat[1], dat[2] }, 0);
            short sCountFull1PageCh1 = BitConverter.ToInt16(new byte[2] { dat[3], dat[4] }, 0);
            short sCountFull1PageCh2 = BitConverter.ToInt16(new byte[2] { dat[5], dat[6] }, 0);
            short sCountFull1PageCh3 = BitConverter.ToInt16(new byte[2] { dat[7], dat[8] }, 0);
            // The RAM total comes from bytes 1–8. For a page size of 4 and one per channel, (4 + 1
            // + 1 + 1) * 8 gives 56.
            int RJ_need_RAM = sRAMPageSize * 8 + sCountFull1PageCh1 * 8 + sCountFull1PageCh2 * 8 + sCountFull1PageCh3 * 8;
            int RAM = RJ_need_RAM;


            //EEPROM
            short sEEPsCountBankDevises = BitConverter.ToInt16(new byte[2] { dat[9], dat[10] }, 0);
            // The EEPROM total is the four counts in bytes 9–16, each multiplied by 8; with only
            // bytes 9–10 set to 04 00 it is 32.
            short sEEPsCountFullCh1 = BitConverter.ToInt16(new byte[2] { dat[11], dat[12] }, 0);
            short sEEPsCountFullCh2 = BitConverter.ToInt16(new byte[2] { dat[13], dat[14] }, 0);
            short sEEPsCountFullCh3 = BitConverter.ToInt16(new byte[2] { dat[15], dat[16] }, 0);
            int countEEPROMKByte = sEEPsCountBankDevises * 8 + sEEPsCountFullCh1 * 8 + sEEPsCountFullCh2 * 8 + sEEPsCountFullCh3 * 8;
            int RJ_need_EEPROM = countEEPROMKByte;
            int EEPROM = RJ_need_EEPROM;


            //FLASH
            short sFlashCountBankDevises = BitConverter.ToInt16(new byte[2] { dat[17], dat[18] }, 0);
            // The Flash total is the three counts in bytes 17–22, each multiplied by 8; counts 1,
            // 2 and 0 give 24.
            short sFlashCountCount2Blocks = BitConverter.ToInt16(new byte[2] { dat[19], dat[20] }, 0);
            short sFlashCountJournal = BitConverter.ToInt16(new byte[2] { dat[21], dat[22] }, 0);
            int countFLASHKByte = sFlashCountBankDevises * 8 + sFlashCountCount2Blocks * 8 + sFlashCountJournal * 8;
            int FLASH = countFLASHKByte;
            // compareMemory reads elements 1, 2 and 3 of this array by position.
            return new int[4] { countRAMKByte, EEPROM, RAM, FLASH };
        }

        /// <summary>
        /// Builds a 23-byte block from the local configuration in the shape getBanksArray_IREF
        /// expects, then decodes it. When data.cmap is not empty, the bytes come from offsets 11 (8
        /// bytes), 20 (6 bytes) and 27 (8 bytes). Otherwise they are gathered from the Map fields
        /// whose names carry those offsets (0x0b, 0x14, 0x1b).
        /// </summary>
        private int[] getBanksMemoryFromMap()
        {
            byte[] ADRDeviseRAM = new byte[0];
            byte[] ADRDeviseEEPROM = new byte[0];
            byte[] ADRDeviseI2C = new byte[0];
            if (data.cmap.Length != 0)
            {
                ADRDeviseRAM = new byte[8];
                ADRDeviseEEPROM = new byte[6];
                ADRDeviseI2C = new byte[8];
                Array.Copy(data.cmap, 11, ADRDeviseRAM, 0, 8);
                Array.Copy(data.cmap, 20, ADRDeviseEEPROM, 0, 6);
                Array.Copy(data.cmap, 27, ADRDeviseI2C, 0, 8);
            }
            else
            {
                ADRDeviseRAM = ADRDeviseRAM.Concat(_map.off_0b_2_VolDev1SPI1).ToArray();
                ADRDeviseRAM = ADRDeviseRAM.Concat(_map.off_0d_2_VolDev2SPI1).ToArray();
                ADRDeviseRAM = ADRDeviseRAM.Concat(_map.off_0f_2_VolDev3SPI1).ToArray();
                ADRDeviseRAM = ADRDeviseRAM.Concat(_map.off_11_2_VolDev4SPI1).ToArray();
                ADRDeviseEEPROM = ADRDeviseEEPROM.Concat(_map.off_14_2_VolDev1SPI2).ToArray();
                ADRDeviseEEPROM = ADRDeviseEEPROM.Concat(_map.off_16_2_VolDev2SPI2).ToArray();
                ADRDeviseEEPROM = ADRDeviseEEPROM.Concat(_map.off_18_2_VolDev3SPI2).ToArray();
                ADRDeviseI2C = ADRDeviseI2C.Concat(_map.off_1b_2_VolA0I2C).ToArray();
                ADRDeviseI2C = ADRDeviseI2C.Concat(_map.off_1d_2_VolA2I2C).ToArray();
                ADRDeviseI2C = ADRDeviseI2C.Concat(_map.off_1f_2_VolA4I2C).ToArray();
                ADRDeviseI2C = ADRDeviseI2C.Concat(_map.off_21_2_VolA6I2C).ToArray();
            }
            // The order is a zero byte, the ADRDeviseI2C bytes, the ADRDeviseRAM bytes, then the
            // ADRDeviseEEPROM bytes: 1 + 8 + 8 + 6 = 23. If the Map fields give a different total,
            // getBanksArray_IREF returns null.
            byte[] dat_array_23byte = new byte[] { 0x00 };
            dat_array_23byte = dat_array_23byte.Concat(ADRDeviseI2C).ToArray();
            dat_array_23byte = dat_array_23byte.Concat(ADRDeviseRAM).ToArray();
            dat_array_23byte = dat_array_23byte.Concat(ADRDeviseEEPROM).ToArray();
            return getBanksArray_IREF(dat_array_23byte);
        }

        /// <summary>
        /// Compares elements 1–3 of the recorder's bank sizes with those derived from the local
        /// configuration. If all match, it returns true without a prompt. Otherwise it lists each
        /// difference in a question box whose default is the second button, No.
        /// </summary>
        public bool compareMemory()
        {
            banGetFromLocalMap = getBanksMemoryFromMap();
            if (banReadFromRCC[1] != banGetFromLocalMap[1] || banReadFromRCC[2] != banGetFromLocalMap[2] || banReadFromRCC[3] != banGetFromLocalMap[3])
            {
                string memWarning = "При автоопределении памяти возникли следующие ошибки:" + "\n\n";
                string ramWarning = "";
                string eepromWarning = "";
                string flashWarning = "";
                if (banReadFromRCC[1] != banGetFromLocalMap[1])
                {
                    ramWarning = "RAM (" + banReadFromRCC[1] + "кБ) (автоопределение)  не равно  " + " RAM (" + banGetFromLocalMap[1] + "кБ) (локальная конфигурация)" + "\n";
                    memWarning += ramWarning;
                }
                if (banReadFromRCC[2] != banGetFromLocalMap[2])
                {
                    eepromWarning = "EEPROM (" + banReadFromRCC[2] + "кБ) (автоопределение)  не равно  " + " EEPROM (" + banGetFromLocalMap[2] + "кБ) (локальная конфигурация)" + "\n";
                    memWarning += eepromWarning;
                }
                if (banReadFromRCC[3] != banGetFromLocalMap[3])
                {
                    flashWarning = "Flash (" + banReadFromRCC[3] + "кБ) (автоопределение)  не равно  " + " Flash (" + banGetFromLocalMap[3] + "кБ) (локальная конфигурация)" + "\n";
                    memWarning += flashWarning;
                }
                MessageBoxButtons butt = MessageBoxButtons.YesNo;
                // Service users get an extra Cancel button and a question about adopting the
                // detected sizes; other users are asked whether to continue writing.
                if (data.user != (byte)userLVL.service)
                    memWarning += "\n\n Запись конфигурации возможна только с размерами банков памяти, полученными при автоопределении. Продолжать запись?";
                else
                {
                    butt = MessageBoxButtons.YesNoCancel;
                    memWarning += "\n\n Установить размеры банков памяти, полученные при автоопределении?";
                }
                DialogResult res = MessageBox.Show(memWarning, "?", butt, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // For non-service users, No cancels (codeError 300, false) and Yes goes on with
                // the detected sizes. For service users, Cancel cancels, No keeps the local sizes
                // and returns true, and Yes applies the detected sizes.
                if ((data.user != (byte)userLVL.service & res == DialogResult.No) || (res == DialogResult.Cancel))
                {
                    data.codeError = 300;
                    return false;
                }
                else
                {
                    if (data.user == (byte)userLVL.service & res == DialogResult.No) return true;
                    // Applies the raw 23-byte reply from autoReadMemory to the Map. A false result
                    // is reported as an internal error (500).
                    bool readyToWrite = _map.SetMemory(datAutoMemory);
                    if (!readyToWrite) { data.codeError = 500; data.textError = "Внутренняя ошибка конфигуратора"; }
                    return readyToWrite;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the main table, _map.SizeMainTable bytes from address 0, either from the
        /// recorder's EEPROM or from the loaded file; either way the bytes end up in
        /// data.resultReadPort. The file path sets codeError here, while the recorder path leaves
        /// it to memory.Read.
        /// </summary>
        public void readMainTable(whereRead _whereRead)
        {
            if (_whereRead == whereRead.RCC) { memory.Read(TypeMemory.EEPROM, 0, _map.SizeMainTable, true); }
            else if (!getFromFile(0, _map.SizeMainTable))
            {
                data.textError = "Ошибка чтения основных настроек";
                data.codeError = 500;
            }
            else data.codeError = 0;
        }

        /// <summary>
        /// Loads a whole configuration into the Map; for a file source the user picks the file
        /// first, and a cancel or a bad file stops here. AnalisisMainTable checks the main table,
        /// ReadValueFields fills the Map fields that hold block addresses and lengths, and
        /// TestConfig validates them. Only after these steps do the list clearing, the progress
        /// maximum and the block reads use those fields. Failures of AnalisisMainTable or
        /// TestConfig return without setting codeError here.
        /// </summary>
        public void readFullConfiguration(whereRead _whereRead)
        {
            if (_whereRead == whereRead.file) if (!readAllConfigurationFromFile()) return;
            progressNull();

            int progressBarValueForReadMainTable = helper.countPointsToProgressBar(_map.SizeMainTable);

            progressMax(progressBarValueForReadMainTable);
            readMainTable(_whereRead);

            if (data.codeError != 0) return;
            if (!_map.AnalisisMainTable(data.resultReadPort)) return;
            if (!_map.ReadValueFields(data.resultReadPort))
            {
                data.codeError = 500;
                data.textError = "Ошибка в описании конфигурации";
                return;
            }
            if (!_map.TestConfig()) return;
            // The lists are cleared only after the new main table has passed its checks, so a
            // failed read leaves the previous lists in place.
            _map.ClearLists();
            progressNull();
            // Recomputed from the block lengths just parsed, replacing the main-table maximum set
            // above.
            progressMax(calculationMaxValueProgressBar());
            readBlocksOfDescription(_whereRead);
        }

        /// <summary>
        /// Returns 15 presence flags taken from the main-table fields, in the order of
        /// readBlocksOfDescription up to the ASCIIZ block at index 14. A flag is true only when the
        /// address and length read just before it are both nonzero.
        /// </summary>
        private bool[] getMask()
        {
            bool[] ret = new bool[15];

            int _address = BitConverter.ToInt32(_map.off_2b_4_FDevicesAdr, 0);
            int _length = BitConverter.ToInt32(_map.off_2f_4_FDevicesLen, 0);
            if (_address != 0 && _length != 0) ret[0] = true;
            else ret[0] = false;

            _address = BitConverter.ToInt32(_map.off_33_4_LDevicesAdr, 0);
            _length = BitConverter.ToInt32(_map.off_37_4_LDevicesLen, 0);
            if (_address != 0 && _length != 0) ret[1] = true;
            else ret[1] = false;

            _address = BitConverter.ToInt32(_map.off_3b_4_DBAdr, 0);
            _length = BitConverter.ToInt32(_map.off_3f_4_DBLen, 0);
            if (_address != 0 && _length != 0) ret[2] = true;
            else ret[2] = false;

            _address = BitConverter.ToInt32(_map.off_43_4_TimeTableAdr, 0);
            _length = BitConverter.ToInt32(_map.off_47_4_TimeTableLen, 0);
            if (_address != 0 && _length != 0) ret[3] = true;
            else ret[3] = false;

            _address = BitConverter.ToInt32(_map.off_4b_4_UART1Adr, 0);
            _length = BitConverter.ToInt32(_map.off_4f_4_UART1Len, 0);
            if (_address != 0 && _length != 0) ret[4] = true;
            else ret[4] = false;

            _address = BitConverter.ToInt32(_map.off_53_4_UART2Adr, 0);
            _length = BitConverter.ToInt32(_map.off_57_4_UART2Len, 0);
            if (_address != 0 && _length != 0) ret[5] = true;
            else ret[5] = false;

            _address = BitConverter.ToInt32(_map.off_5b_4_UART3Adr, 0);
            _length = BitConverter.ToInt32(_map.off_5f_4_UART3Len, 0);
            if (_address != 0 && _length != 0) ret[6] = true;
            else ret[6] = false;

            _address = BitConverter.ToInt32(_map.off_63_4_UART4Adr, 0);
            _length = BitConverter.ToInt32(_map.off_67_4_UART4Len, 0);
            if (_address != 0 && _length != 0) ret[7] = true;
            else ret[7] = false;

            _address = BitConverter.ToInt32(_map.off_6b_4_UART5Adr, 0);
            _length = BitConverter.ToInt32(_map.off_6f_4_UART5Len, 0);
            if (_address != 0 && _length != 0) ret[8] = true;
            else ret[8] = false;

            if (_address != 0 && _length != 0) ret[9] = true;
            else ret[9] = false;

            _address = BitConverter.ToInt32(_map.off_7b_4_TRout_Adr, 0);
            _length = BitConverter.ToInt32(_map.off_7f_4_TRout_Len, 0);
            if (_address != 0 && _length != 0) ret[10] = true;
            else ret[10] = false;

            if (_address != 0 && _length != 0) ret[11] = true;
            else ret[11] = false;

            _address = BitConverter.ToInt32(_map.off_8b_4_TDeliv_Adr, 0);
            _length = BitConverter.ToInt32(_map.off_8f_4_TDeliv_Len, 0);
            if (_address != 0 && _length != 0) ret[12] = true;
            else ret[12] = false;

            _address = BitConverter.ToInt32(_map.off_93_4_modBas_register_Adr, 0);
            _length = BitConverter.ToInt32(_map.off_97_4_modBas_register_Len, 0);
            if (_address != 0 && _length != 0) ret[13] = true;
            else ret[13] = false;

            _address = BitConverter.ToInt32(_map.off_0f6_4_Addr_ASCIIZ, 0);
            _length = BitConverter.ToInt16(_map.off_0fa_2_Len_ASCIIZ, 0);
            if (_address != 0 && _length != 0) ret[14] = true;
            else ret[14] = false;

            return ret;
        }

        /// <summary>
        /// Reads the declared description blocks in a fixed order and parses each one into the Map.
        /// The blocks are devices, logical devices, databases, time tables, UART1–5 setup, port I/O
        /// resets, routes, delivery, Modbus registers, ASCIIZ text, auto-test tables and MEK104
        /// parameters. Each block is fetched into data.resultReadPort and parsed before the next
        /// fetch overwrites it. The first read or parse failure stops everything with codeError
        /// set.
        /// </summary>
        private void readBlocksOfDescription(whereRead _whereRead)
        {
            #region _physical_devises_
            int addressPhysicalDevises = BitConverter.ToInt32(_map.off_2b_4_FDevicesAdr, 0);
            int lengthPhysicalDevises = BitConverter.ToInt32(_map.off_2f_4_FDevicesLen, 0);
            // A block is skipped when its address or its length is zero; the last three blocks are
            // gated on a single field, as noted below.
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                // The record count comes from a separate two-byte field and is passed with the
                // block so that MapToArrays can split it.
                _map.countPhysicalDevises = BitConverter.ToInt16(_map.off_23_2_FDevicesCount, 0);
                if (!_map._phis_log_db_tt.MapToArrays(ref _map.physicalDevises_List, data.resultReadPort, _map.countPhysicalDevises, _map.off_2b_4_FDevicesAdr, _map.off_2f_4_FDevicesLen))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания физических устроств";
                    return;
                }
            }
            #endregion _physical_devises_
            addressPhysicalDevises = BitConverter.ToInt32(_map.off_33_4_LDevicesAdr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_37_4_LDevicesLen, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                _map.countLogicalDevises = BitConverter.ToInt16(_map.off_25_2_LDevicesCount, 0);
                if (!_map._phis_log_db_tt.MapToArrays(ref _map.logicalDevises_List, data.resultReadPort, _map.countLogicalDevises, _map.off_33_4_LDevicesAdr, _map.off_37_4_LDevicesLen))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания логических устроств";
                    return;
                }
            }


            addressPhysicalDevises = BitConverter.ToInt32(_map.off_3b_4_DBAdr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_3f_4_DBLen, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                _map.countDataBases = BitConverter.ToInt16(_map.off_27_2_DBCount, 0);
                if (!_map._phis_log_db_tt.MapToArrays(ref _map.DataBases_List, data.resultReadPort, _map.countDataBases, _map.off_3b_4_DBAdr, _map.off_3f_4_DBLen))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения баз данных";
                    return;
                }
            }

            addressPhysicalDevises = BitConverter.ToInt32(_map.off_43_4_TimeTableAdr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_47_4_TimeTableLen, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                _map.countTimeTable = BitConverter.ToInt16(_map.off_29_2_TimeTableCount, 0);
                if (!_map._phis_log_db_tt.MapToArrays(ref _map.tableTime_List, data.resultReadPort, _map.countTimeTable, _map.off_43_4_TimeTableAdr, _map.off_47_4_TimeTableLen))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания таблиц опроса";
                    return;
                }
            }

            addressPhysicalDevises = BitConverter.ToInt32(_map.off_4b_4_UART1Adr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_4f_4_UART1Len, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                // The second argument is the zero-based UART slot, 0 for UART1 through 4 for
                // UART5, and every slot fills the same initialization_UART_List.
                if (!_map._uart.MapToArrays(data.resultReadPort, 0, ref _map.initialization_UART_List))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания инициализации UART1";
                    return;
                }
            }

            addressPhysicalDevises = BitConverter.ToInt32(_map.off_53_4_UART2Adr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_57_4_UART2Len, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                if (!_map._uart.MapToArrays(data.resultReadPort, 1, ref _map.initialization_UART_List))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания инициализации UART2";
                    return; ;
                }
            }

            addressPhysicalDevises = BitConverter.ToInt32(_map.off_5b_4_UART3Adr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_5f_4_UART3Len, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                if (!_map._uart.MapToArrays(data.resultReadPort, 2, ref _map.initialization_UART_List))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания инициализации UART3";
                    return;
                }
            }

            addressPhysicalDevises = BitConverter.ToInt32(_map.off_63_4_UART4Adr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_67_4_UART4Len, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                if (!_map._uart.MapToArrays(data.resultReadPort, 3, ref _map.initialization_UART_List))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания инициализации UART4";
                    return; ;
                }
            }
            addressPhysicalDevises = BitConverter.ToInt32(_map.off_6b_4_UART5Adr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_6f_4_UART5Len, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                if (!_map._uart.MapToArrays(data.resultReadPort, 4, ref _map.initialization_UART_List))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания инициализации UART5";
                    return;
                }
            }

            addressPhysicalDevises = BitConverter.ToInt32(_map.off_73_4_PORT_IO_Adr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_77_4_PORT_IO_Len, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                // The port I/O block is parsed by ResetCommDev into ResetCommDevices_List.
                if (!_map.ResetCommDev.MapToArrays(data.resultReadPort, ref _map.ResetCommDevices_List))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания инициализации UART5";
                    return;
                }
            }

            addressPhysicalDevises = BitConverter.ToInt32(_map.off_7b_4_TRout_Adr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_7f_4_TRout_Len, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);

                if (data.codeError != 0) return;
                // data.old_route chooses which route parser reads the block; both fill
                // routes_List.
                if (data.old_route)
                {
                    if (!_map._route2.MapToArrays(data.resultReadPort, ref _map.routes_List))
                    {
                        data.codeError = 500;
                        data.textError = "Ошибка чтения описания маршрутов";
                        return; ;
                    }

                }
                else
                {
                    if (!_map._route.MapToArrays(data.resultReadPort, ref _map.routes_List))
                    {
                        data.codeError = 500;
                        data.textError = "Ошибка чтения описания маршрутов";
                        return; ;
                    }
                }
            }

            addressPhysicalDevises = BitConverter.ToInt32(_map.off_8b_4_TDeliv_Adr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_8f_4_TDeliv_Len, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;
                if (!_map._deliveryClass.MapToArrays(data.resultReadPort, ref _map.delivery_List))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания рассылки";
                    return;
                }
            }

            addressPhysicalDevises = BitConverter.ToInt32(_map.off_93_4_modBas_register_Adr, 0);
            lengthPhysicalDevises = BitConverter.ToInt32(_map.off_97_4_modBas_register_Len, 0);
            if (addressPhysicalDevises != 0 & lengthPhysicalDevises != 0)
            {
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);

                if (data.codeError != 0) return;

                if (!_map.readValueModBus(data.resultReadPort))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания Модбас";
                    return;
                }

            }

            //ASCIIZ
            if (BitConverter.ToInt16(_map.off_0fa_2_Len_ASCIIZ, 0) == 0)
                data.asciiZ = "";
            else
            {
                // The ASCIIZ block is gated on its two-byte length only; a zero length sets
                // data.asciiZ to empty without a read. Its length is read as Int16, unlike the
                // four-byte lengths above.
                addressPhysicalDevises = BitConverter.ToInt32(_map.off_0f6_4_Addr_ASCIIZ, 0);
                lengthPhysicalDevises = BitConverter.ToInt16(_map.off_0fa_2_Len_ASCIIZ, 0);
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);
                if (data.codeError != 0) return;

                if (!_map._asciiz.MapToArrays(data.resultReadPort))
                {
                    data.asciiZ = "";
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания точки учета";

                    return;
                }
            }

            //таблицы автотестирования
            if (BitConverter.ToInt32(_map.off_87_4_Auto_Test_Len, 0) == 0)
                data.TAT = new byte[0];
            else
            {
                // The auto-test block is gated on its length field; when that is zero, data.TAT
                // becomes an empty array and no read is made.
                addressPhysicalDevises = BitConverter.ToInt32(_map.off_83_4_Auto_Test_Adr, 0);
                lengthPhysicalDevises = BitConverter.ToInt32(_map.off_87_4_Auto_Test_Len, 0);
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);

                if (data.codeError != 0) return;

                if (!_map._tat.MapToArrays(data.resultReadPort))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания таблиц автотестирвания";

                    return;
                }
            }

            // The MEK104 block is gated on its address field instead; when that is zero, data.M104
            // becomes an empty array.
            if (BitConverter.ToInt32(_map.off_0fc_4_Addr_MEK104, 0) == 0)
                data.M104 = new byte[0];
            else
            {
                addressPhysicalDevises = BitConverter.ToInt32(_map.off_0fc_4_Addr_MEK104, 0);
                lengthPhysicalDevises = BitConverter.ToInt32(_map.off_100_4_Len_MEK104, 0);
                getPartConfiguration(_whereRead, addressPhysicalDevises, lengthPhysicalDevises);

                if (data.codeError != 0) return;

                if (!_map._m104.MapToArrays(data.resultReadPort))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения описания параметров протокола МЭК104";
                    return;
                }
            }
        }

        /// <summary>
        /// Fetches length bytes at address into data.resultReadPort, from the recorder's EEPROM or
        /// from the loaded file. The file path sets codeError itself, 500 when the range falls
        /// outside the file.
        /// </summary>
        private void getPartConfiguration(whereRead _whereRead, int address, int length)
        {
            if (_whereRead == whereRead.RCC)
                memory.Read(TypeMemory.EEPROM, address, length, false);
            else
                if (!getFromFile(address, length))
                {
                    data.codeError = 500;
                    data.textError = "Ошибка чтения конфигурации из файла";
                }
                else data.codeError = 0; ;
        }

        /// <summary>
        /// Copies mapFromFile[address .. address + length − 1] into a fresh resultReadPort; address
        /// 256 with length 16 copies bytes 256 to 271. An out-of-range index, or mapFromFile still
        /// null, ends in the catch and returns false, leaving the partly filled array in
        /// resultReadPort.
        /// </summary>
        private Boolean getFromFile(int address, int length)
        {
            data.resultReadPort = new byte[length];
            try { for (int i = address; i < address + length; i++) data.resultReadPort[i - address] = mapFromFile[i]; }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Lets the user pick a .bin file and loads it whole into mapFromFile. A cancel sets 300,
        /// and a read error or a file shorter than the main table sets 500. True means the main
        /// table can be sliced from the file.
        /// </summary>
        private Boolean readAllConfigurationFromFile()
        {
            string path = "";
            OpenFileDialog AddBinFile = new OpenFileDialog();
            AddBinFile.FileName = "";
            AddBinFile.Filter = "bin|*.bin";               // Filter files by extension
            // Process open file dialog box results
            if (AddBinFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    path = AddBinFile.FileName; // Pull the path of the file      

                    BinaryReader _newBformatBin = new BinaryReader(File.Open(path, FileMode.Open), Encoding.Default);
                    // The buffer is sized to the stream length and filled by a single Read call.
                    mapFromFile = new byte[_newBformatBin.BaseStream.Length];
                    //Скопировали данные из Bin файла 
                    _newBformatBin.Read(mapFromFile, 0, (int)_newBformatBin.BaseStream.Length);

                    _newBformatBin.Close();
                    _newBformatBin.Dispose();
                }
                catch
                {
                    data.textError = "Ошибка чтения Map файла";
                    data.codeError = 500;
                    return false;
                }
            }
            else
            {
                data.codeError = 300;
                return false;
            }

            if (mapFromFile.Length < _map.SizeMainTable)
            {
                //неправильный мап файл
                data.textError = "Неправильный мап файл";
                data.codeError = 500;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes data.cmap to EEPROM from address 0. A service user with autoTech set who is not
        /// yet in technical mode is switched first, and the write is abandoned unless workModeRCC
        /// then reads 1. setSerial runs before the write to refresh the Map password fields from
        /// the recorder. An empty cmap writes nothing.
        /// </summary>
        public void writeFullConfiguration_RCC()
        {
            // Passed to setSerial: true unless this call has just switched the recorder into
            // technical mode.
            Boolean retIfntAutoTech = true;
            if (data.user == (byte)userLVL.service & data.autoTech & data.workModeRCC != 1)
            {
                switchToTechMode();
                if (data.codeError != 0 || data.workModeRCC != 1) return;
                retIfntAutoTech = false;
            }
            setSerial(retIfntAutoTech);
            if (data.codeError != 0) return;
            if (data.cmap.Length > 0)
            {
                progressNull();
                progressMax(helper.countPointsToProgressBar(data.cmap.Length));
                memory.Write(TypeMemory.EEPROM, 0, data.cmap, true);
                if (data.codeError != 0) return;
            }
        }

        /// <summary>
        /// Reads eight bytes at EEPROM 155: the level 0 password at 155–158 and level 1 at 159–162.
        /// They are copied into the Map password fields. A two-byte reply with codeError 0 is
        /// accepted without change, and any other unexpected length is an error (500).
        /// </summary>
        private void setSerial(Boolean access)
        {
            memory.Read(TypeMemory.EEPROM, 155, 8, false);
            if (data.codeError == 0 && data.resultReadPort.Length == 8)
            {
                byte[] l0 = new byte[] { data.resultReadPort[0], data.resultReadPort[1], data.resultReadPort[2], data.resultReadPort[3] };
                byte[] l1 = new byte[] { data.resultReadPort[4], data.resultReadPort[5], data.resultReadPort[6], data.resultReadPort[7] };
                Array.Copy(l0, _map.off_9b_4_Pasw_L0, 4);
                Array.Copy(l1, _map.off_9f_4_Pasw_L1, 4);
            }
            else
                if (data.codeError == 0 && data.resultReadPort.Length != 2)
                {
                    data.codeError = 500;
                    data.textError = "Произошла неизвестная ошибка";
                }
        }

        /// <summary>
        /// Writes data.arrayDataToWrite into memory type data._typeMemory at
        /// data.addressDataToWrite. It uses the same automatic switch to technical mode as
        /// writeFullConfiguration_RCC. An empty array writes nothing.
        /// </summary>
        public void writePartMemory()
        {
            if (data.user == (byte)userLVL.service & data.autoTech & data.workModeRCC != 1)
            {
                switchToTechMode();
                if (data.codeError != 0 || data.workModeRCC != 1) return;
            }
            if (data.arrayDataToWrite.Length != 0)
            {
                progressNull();
                progressMax(helper.countPointsToProgressBar(data.arrayDataToWrite.Length));
                memory.Write(data._typeMemory, data.addressDataToWrite, data.arrayDataToWrite, true);
            }
        }

        /// <summary>
        /// Saves the given configuration bytes to a user-chosen .bin file, with "map" as the
        /// default name. A cancel sets 300, success sets 0, and any exception sets 500 with its
        /// message in textError. A null config does nothing and leaves codeError as it was.
        /// </summary>
        public void writeFullConfiguration_File(byte[] config)
        {
            if (config != null)
            {
                SaveFileDialog saveNewFile = new SaveFileDialog();
                try
                {
                    saveNewFile.FileName = "map";
                    saveNewFile.DefaultExt = ".bin";
                    saveNewFile.Filter = "Bin files (.bin)|*.bin";
                    if (saveNewFile.ShowDialog() == DialogResult.OK)
                    {
                        string filename = saveNewFile.FileName;
                        // FileMode.Create replaces any existing file of the chosen name.
                        BinaryWriter outFileMuxCopy = new BinaryWriter(File.Open(filename, FileMode.Create));
                        outFileMuxCopy.Write(config);
                        outFileMuxCopy.Close();
                        outFileMuxCopy.Dispose();
                        data.codeError = 0;
                    }
                    else data.codeError = 300;
                }
                catch (Exception e)
                {
                    data.codeError = 500;
                    data.textError = "Ошибка при записи в файл: \n" + e.Message;
                }
            }
        }

        /// <summary>
        /// Sums helper.countPointsToProgressBar over the block lengths from the main table to size
        /// the progress bar for readBlocksOfDescription. It reads four-byte fields, except the
        /// two-byte ASCIIZ length.
        /// </summary>
        private int calculationMaxValueProgressBar()
        {
            int ret = 0;
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_2f_4_FDevicesLen, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_37_4_LDevicesLen, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_3f_4_DBLen, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_47_4_TimeTableLen, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_4f_4_UART1Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_57_4_UART2Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_5f_4_UART3Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_67_4_UART4Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_6f_4_UART5Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_77_4_PORT_IO_Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_7f_4_TRout_Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_87_4_Auto_Test_Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_8f_4_TDeliv_Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt32(_map.off_97_4_modBas_register_Len, 0));
            ret += helper.countPointsToProgressBar(BitConverter.ToInt16(_map.off_0fa_2_Len_ASCIIZ, 0));
            return ret;
        }

        /// <summary>
        /// Each event starts with an empty handler, so the class can raise it without a null check
        /// even when nothing has subscribed.
        /// </summary>
        public event Action progressNull = () => { };
        public event Action<int> progressMax = value => { };
        public event Action<int> progressChangeValue = value => { };
        public event Action<string> textChanged = text => { };

        /// <summary>
        /// Relays Memory's progress steps unchanged, so block reads and writes advance the same
        /// progress bar as the command routines.
        /// </summary>
        void memory_progressChanged(int value)
        {
            progressChangeValue(value);
        }
    }
}
