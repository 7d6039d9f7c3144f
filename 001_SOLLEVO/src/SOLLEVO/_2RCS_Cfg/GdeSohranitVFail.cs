using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Класс для реализации конфигурирования каналов связи в УСВ УСПД-ПС + РДУ процессорная плата
    /// </summary>
    class Phis_Log_DB_TT
    {
        /// <summary>
        /// Метод, überführung physische channels in byte
        /// </summary>
        /// <param name="offset">initialer Abstand für die Adressen</param>
        /// <param name="devises_List">die Liste-Liste, die überführung in byte.</param>
        /// <param name="devicesCount_field_map">das Feld-Karte "Die Zahl des Geräts"</param>
        /// <param name="devicesAdr_field_map">das Feld-Karte "Adresse des Blocks"</param>
        /// <param name="devicesLen_field_map">das Feld-Karte "Die Länge des Blocks"</param>
        /// <returns>das Array-byte, Darstellung physischen channel in die Datei-conf</returns>
        public byte[] ArraysToMap(int offset, List<List<byte>> devises_List, ref byte[] devicesCount_field_map, ref byte[] devicesAdr_field_map, ref byte[] devicesLen_field_map)
        {
            //size block: 4*(Количество устройств в блоке) + 1 * (Общее количество настроек в этом блоке) + (CRC)
            try
            {
                // With no devices the header fields are zeroed in place rather than replaced, so
                // the arrays keep their length. The null return tells the caller that this block
                // is left out of the file.
                if (devises_List.Count == 0)
                {
                    // The address field is only touched when data.changeAddress is set, both here
                    // and when filling it below.
                    if (data.changeAddress)
                    {
                        for (int i = 0; i < devicesAdr_field_map.Length; i++) devicesAdr_field_map[i] = 0;
                    }
                    for (int i = 0; i < devicesLen_field_map.Length; i++) devicesLen_field_map[i] = 0;
                    for (int i = 0; i < devicesCount_field_map.Length; i++) devicesCount_field_map[i] = 0;
                    data.codeError = 0;

                    return null;
                }

                // Block layout: one 4-byte absolute offset per device, then every device's
                // settings bytes back to back, then one CRC byte. For 2 devices of 5 and 7 bytes,
                // len = 2*4 + 1 + 5 + 7 = 21, and the CRC byte is counted.
                int len = devises_List.Count * 4;
                len++;
                for (int i = 0; i < devises_List.Count; i++) len += devises_List[i].Count;

                // The device count goes in as a 2-byte Int16, while the address and length go in
                // as 4-byte Int32 values.
                devicesCount_field_map = BitConverter.GetBytes((Int16)devises_List.Count);
                if (data.changeAddress) devicesAdr_field_map = BitConverter.GetBytes(offset);
                devicesLen_field_map = BitConverter.GetBytes(len);

                List<byte[]> b_array = new List<byte[]>();

                byte[] arrays = new byte[0]; //подготавливаем байтовый массив для блока физических каналов

                // Device offsets are absolute in the file: they start right after the offset
                // table. With offset 100 and devices of 5 and 7 bytes, the table holds 108 and
                // 113.
                offset += devises_List.Count * 4;
                for (int i = 0; i < devises_List.Count; i++)
                {
                    b_array.Add(BitConverter.GetBytes(offset));
                    offset += devises_List[i].Count;
                }

                foreach (byte[] b in b_array)
                    arrays = arrays.Concat(b).ToArray();

                for (int i = 0; i < devises_List.Count; i++)
                {
                    byte[] a = new byte[devises_List[i].Count];
                    for (int j = 0; j < devises_List[i].Count; j++) a[j] = devises_List[i][j];
                    arrays = arrays.Concat(a).ToArray();
                }

                // The checksum covers the offset table and all device bytes, and is appended as
                // the last byte.
                byte CRC8 = helper.CRC8_dallas(arrays);
                Array.Resize<byte>(ref arrays, arrays.Length + 1);
                arrays[arrays.Length - 1] = CRC8;
                
                return arrays;
            }
            catch
            {
                // Any exception turns into error code 500 and a null block, so callers have to
                // check data.codeError and not only the null.
                data.codeError = 500;
                data.textError = "Внутренняя ошибка при создании конфигурации";

                return null;
            }
        }
        /// <summary>
        /// Mотод für's Entpacken der Bytes für die physikalische Kanälen
        /// </summary>
        /// <param name="devises_List">List of Liste - die Liste, die hier sein, nach Verpackung werden-.</param>
        /// <param name="dumpDescription">Bytes aller physikalischen channels.</param>
        /// <param name="countDevises">Die Anzahl der Geräte im Block.</param>
        /// <param name="devAddr">Adressendaten.</param>
        /// <param name="devLen">Längendaten.</param>
        /// <returns></returns>
        public bool MapToArrays(ref List<List<byte>> devises_List, byte[] dumpDescription, int countDevises, byte[] devAddr, byte[] devLen)
        {
            // Any out-of-range index caused by a malformed block is caught and reported as false.
            try
            {
                // The CRC must check out before anything is parsed. The CRC byte is then dropped
                // so that later indexes line up with the data.
                if (!helper.checkCRC(dumpDescription)) return false; //проверка целостности блока

                //удаляем crc
                byte[] dumpDevices = new byte[dumpDescription.Length - 1];
                for (int i = 0; i < dumpDevices.Length; i++) dumpDevices[i] = dumpDescription[i];
                dumpDescription = dumpDevices;

                int[] offsetDevicesArray = new int[countDevises];//массив со смещениями начала дампов устройства

                int[] lengthDevicesArray = new int[countDevises];//массив с длинами дампов устройствs

                //цикл, формирующий массив смещений устройств и инициализирующий элементы дампов устройств
                int index = 0;
                // Reads countDevises little-endian Int32 offsets from the start of the block. The
                // offsets are still absolute file addresses at this point.
                for (int i = 0; i < countDevises; i++)
                {
                    byte[] offsetArray = new byte[4];
                    for (int j = 0; j < 4; j++)
                    {
                        offsetArray[j] = dumpDescription[index];
                        index++;
                    }
                    offsetDevicesArray[i] = BitConverter.ToInt32(offsetArray, 0);
                }//цикл, формирующий массив смещений устройств и инициализирующий элементы дампов устройств

                //формируем массив с длинами дампов устройств
                for (int i = 0; i < countDevises; i++)
                {
                    // Every device but the last is as long as the gap to the next offset. The last
                    // one takes what remains of the block length stored in the header.
                    if (i != countDevises - 1)
                        lengthDevicesArray[i] = offsetDevicesArray[i + 1] - offsetDevicesArray[i];
                    else
                    {
                        // For the last device the formula is total length - offset table - earlier
                        // devices - 1 CRC byte. With devLen 21, 2 devices and a first device of 5
                        // bytes: 21 - 8 - 5 - 1 = 7. This relies on the last entry of
                        // lengthDevicesArray still being 0 while the sum is taken.
                        int firstMass = countDevises * 4;
                        int secondMass = 0;
                        for (int j = 0; j < countDevises; j++) secondMass += lengthDevicesArray[j];
                        lengthDevicesArray[i] = BitConverter.ToInt32(devLen, 0) - firstMass - secondMass - 1;
                    }
                    // A zero or negative length means the offsets are out of order or do not fit
                    // the block length, so the whole block is rejected.
                    if (lengthDevicesArray[i] <= 0) return false;
                }//формируем массив с длинами дампов устройств

                //меняем смещения устройств в массиве(вычитаем смещение самого начала блока с устройствами)
                int blockOffset = BitConverter.ToInt32(devAddr, 0);
                // Subtracting the block's own file address turns the absolute offsets into indexes
                // within dumpDescription.
                for (int i = 0; i < offsetDevicesArray.Length; i++) offsetDevicesArray[i] -= blockOffset;
                
                //формирование списков устройств наполнение каждого устройства своими параметрами
                for (int i = 0; i < countDevises; i++)
                {
                    List<byte> infoDevice = new List<byte>();

                    for (int j = 0; j < lengthDevicesArray[i]; j++)
                        infoDevice.Add(dumpDescription[offsetDevicesArray[i] + j]);

                    // Devices are appended, so devises_List should be empty when this is called,
                    // or it will hold extra entries.
                    devises_List.Add(infoDevice);
                }//формирование списков устройств наполнение списков устройств своими параметрами
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Класс для Initialization организации каналов связи в УСВ УСПД-ПС + РДУ процессорная плата
    /// </summary>
    class InitializationUart
    {
        /// <summary>
        /// Mетод für überführung Initialization der Kanäle in bytes
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="initialization_UART_List"></param>
        /// <param name="UART_Adr_field_map"></param>
        /// <param name="UART_Len_field_map"></param>
        /// <returns>Array be Reihe bytes</returns>
        public byte[] ArraysToMap(int offset, List<byte> initialization_UART_List, ref byte[] UART_Adr_field_map, ref byte[] UART_Len_field_map)
        {
            // An empty init list gives zeroed 4-byte address and length fields and a null block.
            // Unlike the device block, this does not depend on changeAddress.
            if (initialization_UART_List.Count > 0)
            {
                List<byte> newinitialization_UART_List = new List<byte>();
                // The pointer rewrite below works on a copy, so the caller's list keeps its
                // relative pointers and can be packed again.
                newinitialization_UART_List = helper.CopyListToList(initialization_UART_List, newinitialization_UART_List);
                List<byte> list = ChangeAddressInit(ref UART_Adr_field_map, ref UART_Len_field_map, newinitialization_UART_List, offset);
                byte[] array = list.ToArray();

                byte CRC8 = helper.CRC8_dallas(array);
                Array.Resize<byte>(ref array, array.Length + 1);
                array[array.Length - 1] = CRC8;
                return array;
            }
            UART_Adr_field_map = new byte[4];
            UART_Len_field_map = new byte[4];
            return null;
        }
        /// <summary>
        /// Mетод für's Entpacken der Bytes für die Initialisierung
        /// </summary>
        /// <param name="dumpUART"></param>
        /// <param name="indexUART"></param>
        /// <param name="initialization_UART_List"></param>
        /// <returns> Ergebnis bool-Typ</returns>
        public bool MapToArrays(byte[] dumpUART, int indexUART, ref List<List<byte>> initialization_UART_List)
        {
            try
            {
                // Guards the "Length - 1" below from going negative.
                if (dumpUART.Length == 0) return false;
                if (!helper.checkCRC(dumpUART)) return false; //проверка целостности блока

                //удаляем crc
                byte[] dumpInit = new byte[dumpUART.Length - 1];
                for (int i = 0; i < dumpInit.Length; i++) dumpInit[i] = dumpUART[i];
                dumpUART = dumpInit;

                // Byte 3 holds the frame count N. It is followed by N frame index bytes, then a
                // table of 4-byte pointers.
                if (dumpUART.Length > 3)
                {
                    // A frame count of 0 returns true without storing anything, so the entry at
                    // indexUART keeps its old value.
                    if (dumpUART[3] == 0) return true;
                    int sizeOfTheBody = dumpUART[3];

                    //получить задел элементов кадров для инициализации (макс. значение индекса)
                    int maxInitIndexFramesForPart = GetMaxIndexFramesInit(dumpUART.ToList());
                    // 255 is returned only when the highest frame index is 255. That is read as
                    // "no pointer table", and the block is stored as is.
                    if (maxInitIndexFramesForPart == 255)
                    {
                        initialization_UART_List[indexUART] = dumpUART.ToList();
                        return true;//проверяем формат кадров инициализации
                    }
                    else maxInitIndexFramesForPart++;

                    // The pointer table starts after the 4 header bytes and the N index bytes.
                    int startInitAddress = 4 + sizeOfTheBody;

                    // This is the relative position the first frame had before packing: 1 + N +
                    // 4*(max index + 1). It is offset by 3 from the pointer table end (4 + N +
                    // 4*M) because packing added offset + 3.
                    int endInitAddress = 1 + sizeOfTheBody + 4 * maxInitIndexFramesForPart;

                    //получаем смещение блока инициализации в конфигурационном массиве
                    byte[] startBlockInitialization_arr = new byte[4] 
                        { dumpUART[startInitAddress], dumpUART[startInitAddress+1], dumpUART[startInitAddress+2], dumpUART[startInitAddress+3] };

                    int startBlockInitialization = BitConverter.ToInt32(startBlockInitialization_arr, 0); 

                    // bias is the amount packing added, found from the first pointer. Subtracting
                    // it from every pointer gives back the relative values. For example, if the
                    // first pointer is 1200 and endInitAddress is 20, bias is 1180.
                    int bias = startBlockInitialization - endInitAddress;
         
                    // There is one pointer per frame index from 0 to the highest index, so the
                    // table has max + 1 entries.
                    for (int i = 0; i < maxInitIndexFramesForPart; i++)
                    {
                        byte[] cur_startBlockInitialization_arr = new byte[4] { dumpUART[startInitAddress], dumpUART[startInitAddress + 1], dumpUART[startInitAddress + 2], dumpUART[startInitAddress + 3] };

                        int cur_startBlockInitialization = BitConverter.ToInt32(cur_startBlockInitialization_arr, 0); 

                        cur_startBlockInitialization -= bias;

                        byte[] cur_startBlockInitialization_arr2 = BitConverter.GetBytes(cur_startBlockInitialization);

                        dumpUART[startInitAddress] = cur_startBlockInitialization_arr2[0];
                        dumpUART[startInitAddress + 1] = cur_startBlockInitialization_arr2[1];
                        dumpUART[startInitAddress + 2] = cur_startBlockInitialization_arr2[2];
                        dumpUART[startInitAddress + 3] = cur_startBlockInitialization_arr2[3];

                        startInitAddress = startInitAddress + 4;
                    }
                }
            }
            catch
            {
                return false;
            }

            List<byte> init_temp = dumpUART.ToList();
            // The decoded, relative form replaces the entry at indexUART. That entry must already
            // exist in the list.
            initialization_UART_List[indexUART] = init_temp;

            return true;
        }
        /// <summary>
        /// Mетод для вычисления адресов смещения блока инициализации в конфигурационном файле
        /// </summary>
        /// <param name="addrInit">Ссылка на byte[] массив, отображающий информацию в необходимом формате.
        /// Смещения блоков от начала конфигурационного файла.</param>
        /// <param name="lenInit">Ссылка на byte[] массив, отображающий информацию в необходимом формате.
        /// Длины блоков в конфигурационном файле.</param>
        /// <param name="initList">Массив информационного блока do перестановки адресов</param>
        /// <param name="offset">Смещение блока от начала конфигурационного файла</param>
        /// <returns></returns>
        private List<byte> ChangeAddressInit(ref byte[] addrInit , ref byte[] lenInit , List<byte> initList, int offset)
        {
            if (initList.Count != 0)
            {
                //получить задел элементов кадров для инициализации (макс. значение индекса)
                if (initList.Count > 3)
                {
                    // Packing must read the same layout that MapToArrays reads: byte 3 is N, then
                    // N index bytes, then the pointer table.
                    int sizeOfTheBody = initList[3];

                    //получить задел элементов кадров для инициализации (макс. значение индекса)
                    int maxInitIndexFramesForPart = GetMaxIndexFramesInit(initList);
                    // When the highest index is 255, no pointers are rewritten. The block length
                    // is still set, with 1 added for the CRC.
                    if (maxInitIndexFramesForPart == 255)
                    {
                        if (data.changeAddress) addrInit = BitConverter.GetBytes(offset);
                        lenInit = BitConverter.GetBytes(initList.Count + 1);
                        return initList;//проверяем формат кадров инициализации
                    }
                    else maxInitIndexFramesForPart++;

                    int start_i = 4 + sizeOfTheBody;

                    for (int i = 0; i < maxInitIndexFramesForPart; i++)
                    {
                        byte first_byte = initList[start_i];
                        byte sec_byte = initList[start_i + 1];
                        byte third_byte = initList[start_i + 2];
                        byte fourth_byte = initList[start_i + 3];

                        int temp = BitConverter.ToInt32(new byte[4] { first_byte, sec_byte, third_byte, fourth_byte }, 0);

                        // Each relative pointer becomes absolute by adding the block offset plus
                        // 3. MapToArrays undoes this through its bias. If this constant changes,
                        // the endInitAddress formula there must change with it.
                        temp += offset + 3;

                        first_byte = BitConverter.GetBytes(temp)[0];
                        sec_byte = BitConverter.GetBytes(temp)[1];
                        third_byte = BitConverter.GetBytes(temp)[2];
                        fourth_byte = BitConverter.GetBytes(temp)[3];
                        initList[start_i] = first_byte;
                        initList[start_i + 1] = sec_byte;
                        initList[start_i + 2] = third_byte;
                        initList[start_i + 3] = fourth_byte;

                        start_i += 4;
                    }
                }
                //фоормируем байтовые массивы для cмещениt и длины блока дампа инициализации
                if (data.changeAddress) addrInit = BitConverter.GetBytes(offset);
                // The stored length includes the CRC byte that ArraysToMap appends later.
                lenInit = BitConverter.GetBytes(initList.Count + 1);
            }
            return initList;
        }
        /// <summary>
        /// Mетод für Ermittlung der Anzahl der kanäle für Initialisierung
        /// </summary>
        /// <param name="initList">Liste bytes</param>
        /// <returns>wieviele Frames für Initialisierung</returns>
        private int GetMaxIndexFramesInit(List<byte> initList)
        {
            List<int> listOfMaxInitFrames = new List<int>();
            // The -1 seed lets Max() work when there are no frames. Callers then add 1, which
            // gives a table of 0 entries.
            listOfMaxInitFrames.Add(-1);
            // Byte 3 is the frame count. Its index bytes start at 4, so the list must hold at
            // least 4 + N bytes.
            int numberOfInitFrames = initList[3];//получаем количество кадров инициализации

            for (int i = 0; i < numberOfInitFrames; i++) listOfMaxInitFrames.Add(initList[i + 4]);

            return listOfMaxInitFrames.Max();
        }
    }
    /// <summary>
    /// Klasse für Reset communication Geräte
    /// </summary>
    class ResetCD
    {
        /// <summary>
        /// Übersetzung der Liste byte
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="ResetCommDevices_List">List der Liste bytes</param>
        /// <param name="UART_Adr_field_map">Adresse der Felder, Karten, bytes </param>
        /// <param name="UART_Len_field_map">Die Länge der Felder, Karten, bytes </param>
        /// <returns></returns>
        public byte[] ArraysToMap(int offset, List<List<byte>> ResetCommDevices_List, ref byte[] UART_Adr_field_map, ref byte[] UART_Len_field_map)
        {
            bool empty = false;
            
            // The block is written only if at least one of the five devices has exactly 3 bytes.
            // The list must hold 5 entries, or indexing throws.
            for (int i = 0; i < 5; i++)
            {
                if (ResetCommDevices_List[i].Count == 3) empty = true;
            }

            if (!empty)
            {
                UART_Adr_field_map = new byte[4];
                UART_Len_field_map = new byte[4];
                return null;
            }

            byte[] arrays = new byte[0]; //подготавливаем байтовый массив для блока reset communication Geräte 

            for (int i = 0; i < 5; i++)
            {
                // A device with no settings is filled with the 255,255,255 placeholder, and this
                // changes the caller's list. An entry whose length is neither 0 nor 3 goes in as
                // is, which breaks the fixed 16-byte size.
                if (ResetCommDevices_List[i].Count == 0) ResetCommDevices_List[i] = new List<byte> { 255, 255, 255 };
                arrays = arrays.Concat(ResetCommDevices_List[i]).ToArray();
            }

            byte CRC8 = helper.CRC8_dallas(arrays);
            Array.Resize<byte>(ref arrays, arrays.Length + 1);
            arrays[arrays.Length - 1] = CRC8;

            UART_Adr_field_map = BitConverter.GetBytes(offset);
            // The length is fixed at 5 devices × 3 bytes + 1 CRC byte = 16. This is the same size
            // that MapToArrays requires.
            UART_Len_field_map = BitConverter.GetBytes(16);

            return arrays;
        }
        /// <summary>
        /// Entpacken der Liste bytes
        /// ist für Paketieren aller sek. Geräte
        /// </summary>
        /// <param name="dumpResetCommDevices">das Dokument von Bytes für Reset Geräte.</param>
        /// <param name="ResetCommDevices_List">Liste der Liste der bytes (5 Geräte, je 3 bytes)</param>
        /// <returns>Ergebnis vom Typ bool</returns>
        public bool MapToArrays(byte[] dumpResetCommDevices, ref List<List<byte>> ResetCommDevices_List)
        {
            if (dumpResetCommDevices.Length != 16) return false; //если длина дампа не равна 5*3+CRC=16, то дамп не правильный.
            if (!helper.checkCRC(dumpResetCommDevices)) return false; //проверка целостности блока
            ResetCommDevices_List.Clear();
            int t = -1;
            // Reads 15 bytes into five 3-byte lists. When t reaches 3, i is stepped back and t is
            // reset, so the same byte opens the next list. The CRC byte at index 15 is never read.
            for (int i = 0; i < 15; i++)
            {
                t++;
                if (t == 0) ResetCommDevices_List.Add(new List<byte>());
                else if (t == 3) { i--; t = -1; continue; }
                ResetCommDevices_List[ResetCommDevices_List.Count - 1].Add(dumpResetCommDevices[i]);
            }
            return true;
        }
    }
    /// <summary>
    /// Klasse, die Leitweg der physikalischen Kanal
    /// </summary>
    class RouteClass
    {
        /// <summary>
        /// Mетод für überführung Routing physikalische Kanäle in bytes
        /// </summary>
        /// <param name="mainOffset">Offset für Adressbildung</param>
        /// <param name="routes_List_map">Routing-Liste. die muss als Array von Bytes konvertiert werden</param>
        /// <param name="routes_Adr_field_map">die Liste der Felder, Karten, Adressdaten</param>
        /// <param name="routes_Len_field_map">die Liste der Felder, Karten, Längen Daten </param>
        /// <returns>Byte-Array, das das Routing-Physical-Kanäle</returns>
        public byte[] ArraysToMap(int mainOffset, List<List<byte>> routes_List_map, ref byte[] routes_Adr_field_map, ref byte[] routes_Len_field_map)
        {
            // The input is copied into _routesList and all pointers are rewritten on that copy, so
            // the caller's routes are left unchanged.
            helper.CopyDoubleListToDoubleList(routes_List_map, _routesList);
            _localRoutes.Clear();

            if (_routesList.Count == 0)
            {
                if (data.changeAddress) routes_Adr_field_map = new byte[4];
                routes_Len_field_map = new byte[4];
                return null;
            }

            if (data.changeAddress) routes_Adr_field_map = BitConverter.GetBytes(mainOffset);
            // The header is a 2-byte route count, followed by one 4-byte absolute address per
            // route.
            _localRoutes.AddRange(BitConverter.GetBytes((UInt16)_routesList.Count));//количество маршрутов

            //получаем список максимальных индексов кадров
            List<int> listOfFramesAmount = GetCountFrames(_routesList);

            List<int> _lenRoutes_Array = new List<int>();//список длин маршрутов

            List<int> lenRoutes_Without_Frames = new List<int>();//список длин описаний кадров маршрутов

            for (int i = 0; i < _routesList.Count; i++)
            {
                lenRoutes_Without_Frames.Add(0);

                int st = 2;//отступили от итератора
                // Byte 0 of a route is its chain count C. Chain descriptors are 8 bytes each and
                // start at index 2.
                for (int j = 0; j < _routesList[i][0]; j++)//цикл, идущий по фреймам (по блокам битов)
                {
                    byte[] temp = new byte[1] { _routesList[i][st] };

                    BitArray bitArray = new BitArray(temp);

                    // Bit 7 of a chain's first byte is a flag and is cleared. The remaining 7 bits
                    // give the frame length code, and 0 means the chain has no description data.
                    bitArray[7] = false;

                    byte len_frames = helper.BitArrayToByte(bitArray);

                    if (len_frames != 0)
                        lenRoutes_Without_Frames[i] += PatternMain.Incapsulation.GetLengthDescription(len_frames);

                    st += 8;
                }

                // Route length without frame bodies = 2 + 8*C + 4*(max frame index + 1) +
                // description lengths. For C = 2, max index 1 and no descriptions, that is 2 + 16
                // + 8 = 26.
                _lenRoutes_Array.Add(2 + 8 * _routesList[i][0] + (listOfFramesAmount[i] + 1) * 4 + lenRoutes_Without_Frames[i]);
            }

            List<int> addresses_List = new List<int>();//список адресов маршрутов

            // The first route starts after the 2-byte count and the 4-byte-per-route address
            // table. Each later route starts right after the one before it.
            addresses_List.Add(mainOffset + 2 + 4 * _routesList.Count);//подсчет оффсетов для каждого маршрута

            //цикл, определяющий смещение маршрутов в массиве байтов для CONF-файла
            for (int i = 0; i < _routesList.Count; i++)
            {
                if (i != 0)
                    addresses_List.Add(addresses_List[i - 1] + _lenRoutes_Array[i - 1]);
                _localRoutes.AddRange(BitConverter.GetBytes(addresses_List[i]));//формируем значения смещений цепочек

                int st = 2;//компенсация кол-ва кадров маршрута
                for (int j = 0; j < _routesList[i][0]; j++)
                {
                    // Only chains with a nonzero length code carry a pointer at bytes st+1..st+4.
                    // That pointer is relative to its route and becomes absolute by adding the
                    // route address.
                    if ((_routesList[i][st] & 0x7F) != 0)
                    {
                        int PointerToTheChain_int = BitConverter.ToInt32(new byte[4] { _routesList[i][st + 1], _routesList[i][st + 2], _routesList[i][st + 3], _routesList[i][st + 4] }, 0);
                        PointerToTheChain_int += addresses_List[i];
                        byte[] PointerToTheChain_byte = BitConverter.GetBytes(PointerToTheChain_int);
                        _routesList[i][st + 1] = PointerToTheChain_byte[0];
                        _routesList[i][st + 2] = PointerToTheChain_byte[1];
                        _routesList[i][st + 3] = PointerToTheChain_byte[2];
                        _routesList[i][st + 4] = PointerToTheChain_byte[3];
                    }
                    st += 8;
                }
            }//цикл, определяющий смещение маршрутов в массиве байтов для CONF-файла

            // GetDescription rewrites the frame pointer tables. It needs the route lengths without
            // frame bodies, which are computed above.
            List<byte> arrDescription = GetDescription(_routesList, mainOffset, listOfFramesAmount, _lenRoutes_Array);//формируем линейный массив маршрутов для stateе.conf
            if (arrDescription == null) return null;

            _localRoutes.AddRange(arrDescription);//конкатенируем заголовок с линейным массивом дампа маршрутов
            byte[] res = _localRoutes.ToArray();
            // The CRC is computed over the header and body before it is appended. The stored
            // length then includes the CRC byte.
            _localRoutes.Add(helper.CRC8_dallas(res));//добавляем контрольную сумму
            routes_Len_field_map = BitConverter.GetBytes(_localRoutes.Count);

            return _localRoutes.ToArray();
        }
        /// <summary>
        /// Metoden, die feststellt, wieviele Frames in jedem systems
        /// </summary>
        /// <param name="routes_List">Das Dokument vom Typ Liste, in dem für jeden systems die Anzahl der frames ist, darin gesucht werden.
        /// Der Standardwert ist -1</param>
        /// <returns>Daher wird als Ergebnis eine liste des Typs int benutzen, die für die einzelnen systems bestimmt, wieviele frames es gibt.</returns>
        private List<int> GetCountFrames(List<List<byte>> routes_List)
        {
            //метод, определяющий количество кадров на каждую цепочку
            //формируем список нумерации кадров для вычисления их количества
            //-1 потому как на случай отсутствия кадров

            List<int> res = new List<int>();

            for (int i = 0; i < routes_List.Count; i++)
            {
                List<int> _local_frames = new List<int>();
                // Within each 8-byte chain descriptor, bytes 7..9 from the route start, and then
                // every 8 bytes on, are up to three frame indexes. 255 marks an unused slot.
                int uk = 7;//сдвиг для приема аргументов кадров

                for (int j = 0; j < routes_List[i][0]; j++)
                {
                    for (int k = uk; k <= uk + 2; k++)
                    {
                        if (routes_List[i][k] != 255) _local_frames.Add(routes_List[i][k]);
                    }
                    uk += 8;
                }

                // -1 means no frames, so (max + 1) gives a pointer table of 0 entries.
                if (_local_frames.Count == 0) _local_frames.Add(-1);

                res.Add(_local_frames.Max());
            }

            return res;
        }
        /// <summary>
        /// получаем линейный массив маршрутов для stateе.conf
        /// </summary>
        /// <param name="routes_List">лист маршрутов</param>
        /// <param name="mainOffset">базовый отступ для адресовки</param>
        /// <param name="indexOfFrames">лист задела кадров </param>
        /// <param name="_lenRoutes_Without_Frames">лист длин маршрутов</param>
        /// <returns>Линейаный массив всех маршрутов для stateе.conf (без заголовка и crc)</returns>
        private List<byte> GetDescription(List<List<byte>> routes_List, int mainOffset, List<int> indexOfFrames, List<int> _lenRoutes_Without_Frames)
        {
            List<int> s_arr = new List<int>();

            //Делаем массив длин каждого кадра
            for (int i = 0; i < routes_List.Count; i++)
            {
                List<int> frames = new List<int>();
                List<int> Pointers = new List<int>();
                // The frame pointer table follows the chain descriptors, at 2 + 8*C.
                int ind = 2 + 8 * routes_List[i][0];

                int to = indexOfFrames[i] + 1;
                for (int j = 0; j < to; j++)
                {
                    byte[] arr = new byte[4];
                    arr[0] = routes_List[i][ind];
                    arr[1] = routes_List[i][ind + 1];
                    arr[2] = routes_List[i][ind + 2];
                    arr[3] = routes_List[i][ind + 3];
                    Pointers.Add(BitConverter.ToInt32(arr, 0));
                    ind += 4;
                }

                // The route's total length is added as a sentinel, so the last frame's length is
                // (route length - last pointer).
                Pointers.Add(routes_List[i].Count);

                // Frame lengths come from differences between neighbouring pointers. The pointers
                // must be route-relative and in ascending order here.
                for (int j = 0; j < Pointers.Count - 1; j++) frames.Add(Pointers[j + 1] - Pointers[j]);

                for (int j = 0; j < frames.Count; j++) s_arr.Add(frames[j]);
            }//Делаем массив длин каждого кадра

            int _len_without_frames = 0;//общая длина маршрутов

            for (int i = 0; i < _lenRoutes_Without_Frames.Count; i++) _len_without_frames += _lenRoutes_Without_Frames[i];

            // Frame bodies come after the header, the address table and every route's non-frame
            // part. This is their first absolute address.
            mainOffset += 2 + 4 * routes_List.Count + _len_without_frames;

            int count = 0;
            //изменить во всех маршрутах значения метки в кадрах на смещение + длину заголовка
            for (int i = 0; i < routes_List.Count; i++)
            {
                int ind = 2 + 8 * routes_List[i][0];

                int indForUpdate = indexOfFrames[i] + 1;
                for (int j = 0; j < indForUpdate; j++)
                {
                    byte[] dd = BitConverter.GetBytes(mainOffset);
                    routes_List[i][ind] = dd[0];
                    routes_List[i][ind + 1] = dd[1];
                    routes_List[i][ind + 2] = dd[2];
                    routes_List[i][ind + 3] = dd[3];

                    ind += 4;
                    // Pointers are handed out in the same order as s_arr was filled, so the frames
                    // come out packed back to back in route order.
                    mainOffset += s_arr[count];
                    count++;
                }
            }

            List<byte> res = new List<byte>();
            List<byte> framesArr = new List<byte>();

            //поотрезочно собираем заголовки маршрутов и отдельно их кадры
            for (int i = 0; i < routes_List.Count; i++)
            {
                for (int j = 0; j < _lenRoutes_Without_Frames[i]; j++) res.Add(routes_List[i][j]);
                for (int j = _lenRoutes_Without_Frames[i]; j < routes_List[i].Count; j++) framesArr.Add(routes_List[i][j]);
            }

            // All route headers come first, then all frame bodies. The absolute pointers set above
            // assume exactly this order.
            res = res.Concat(framesArr).ToList();

            return res;
        }
        /// <summary>
        /// Mетод für Entpacken der Routen-bytes.
        /// </summary>
        /// <param name="dumpM">das Datum in bytes, das der Leitweg entspricht (von der stateе.conf)</param>
        /// <param name="routes_List">Die Liste der Routen gefunden wird ...</param>
        /// <returns></returns>
        public bool MapToArrays(byte[] dumpM, ref List<List<byte>> routes_List)
        {
            if (dumpM.Length == 0) return false;
            _localFrames.Clear();
            // _localFrames is cleared first so that frames from an earlier read cannot mix into
            // this one.
            if (!helper.checkCRC(dumpM)) return false; //проверка целостности блока

            //удаляем crc
            byte[] dumpRoutes = new byte[dumpM.Length - 1];
            int i = 0;
            for (i = 0; i < dumpRoutes.Length; i++) dumpRoutes[i] = dumpM[i];
            dumpM = dumpRoutes;

            int offsetSizePacket = 0;//Смещение размера пакета

            byte[] comsRoutes_byte = new byte[2];

            comsRoutes_byte[0] = dumpM[0];
            comsRoutes_byte[1] = dumpM[1];

            UInt16 comsRoutes_int = BitConverter.ToUInt16(comsRoutes_byte, 0);//количество маршрутов

            // A block that passes the CRC but holds no routes is still rejected.
            if (comsRoutes_int == 0) return false;

            int startingAddressOfTheSignalChain = 2 + 4 * comsRoutes_int;

            byte[] addressFirstChain = new byte[4];

            addressFirstChain[0] = dumpM[2];
            addressFirstChain[1] = dumpM[3];
            addressFirstChain[2] = dumpM[4];
            addressFirstChain[3] = dumpM[5];

            int address_FirstChain = BitConverter.ToInt32(addressFirstChain, 0);

            // The first route's stored address minus its expected in-block position (2 + 4*count)
            // gives the block's file offset. This is subtracted from every address to get in-block
            // indexes.
            offsetSizePacket = address_FirstChain - startingAddressOfTheSignalChain;

            //размер каждого маршрута определяем по адресу следующего
            int _length_first_Route = GetAddressFirstFrame(dumpM, offsetSizePacket);

            int[] globalSignalAddress = new int[comsRoutes_int + 1];//размер = comsRoutes_int + 1 для вычисления длин
            int[] globalSignalSize = new int[(int)comsRoutes_int];

            int tempInt = 2;

            for (i = 0; i < comsRoutes_int; i++)
            {
                byte[] tempByte = new byte[4];

                tempByte[0] = dumpM[tempInt];
                tempByte[1] = dumpM[tempInt + 1];
                tempByte[2] = dumpM[tempInt + 2];
                tempByte[3] = dumpM[tempInt + 3];

                int address_ = BitConverter.ToInt32(tempByte, 0);
                globalSignalAddress[i] = address_ - offsetSizePacket;

                tempInt += 4;
            }
            // The last route ends where the first frame body begins, or at the end of the block if
            // there are no frames.
            globalSignalAddress[globalSignalAddress.Length - 1] = _length_first_Route; //адрес первого кадра

            for (i = 0; i < comsRoutes_int; i++) globalSignalSize[i] = globalSignalAddress[i + 1] - globalSignalAddress[i];

            for (i = 0; i < comsRoutes_int; i++)
            {
                List<byte> _list_arrays = new List<byte>();
                for (int j = globalSignalAddress[i]; j < globalSignalAddress[i] + globalSignalSize[i]; j++)
                {
                    _list_arrays.Add(dumpM[j]);
                }

                routes_List.Add(_list_arrays);
            }

            //получаем смещения маршрутов
            List<int> _relative_offsets_for_routes = new List<int>();

            int _index3 = 2;

            for (int i0 = 0; i0 < comsRoutes_int; i0++)
            {
                byte[] fff = new byte[4];
                fff[0] = dumpM[_index3];
                fff[1] = dumpM[_index3 + 1];
                fff[2] = dumpM[_index3 + 2];
                fff[3] = dumpM[_index3 + 3];
                _relative_offsets_for_routes.Add(BitConverter.ToInt32(fff, 0));
                _index3 += 4;
            }//получаем смещения маршрутов

            // Chain pointers are turned back into route-relative values by subtracting the route's
            // absolute address. This is the reverse of packing.
            for (int i0 = 0; i0 < routes_List.Count; i0++)
            {
                int _index2 = 2;

                for (int k = 0; k < routes_List[i0][0]; k++) //цикл, идущий по фреймам (по блоку битов)
                {
                    byte[] temp_for_getbits = new byte[1] { routes_List[i0][_index2] };

                    BitArray _field_status_frame = new BitArray(temp_for_getbits);

                    _field_status_frame[7] = false;

                    byte _len_frame_in_bits = helper.BitArrayToByte(_field_status_frame);

                    if (_len_frame_in_bits != 0)
                    {
                        int res = BitConverter.ToInt32(new byte[4] 
                        { 
                            routes_List[i0][_index2 + 1], 
                            routes_List[i0][_index2 + 2], 
                            routes_List[i0][_index2 + 3], 
                            routes_List[i0][_index2 + 4] 
                        }, 0);

                        res -= _relative_offsets_for_routes[i0];

                        byte[] temp_for_address = BitConverter.GetBytes(res);

                        routes_List[i0][_index2 + 1] = temp_for_address[0];
                        routes_List[i0][_index2 + 2] = temp_for_address[1];
                        routes_List[i0][_index2 + 3] = temp_for_address[2];
                        routes_List[i0][_index2 + 4] = temp_for_address[3];
                    }
                    _index2 += 8;
                }
            }//получаем маршруты со смещениями, относительными начала этого маршрута

            // Counts come from index + 1. The pointer tables in routes_List are still absolute at
            // this point, so GetAddressesLocalFrames subtracts the offset.
            List<int> amountFramesList = GetAmountFrames(dumpM, comsRoutes_int, offsetSizePacket);

            //получение локальных кадров (каждого участвующего в маршруте устройства)
            if (!GetAddressesLocalFrames(amountFramesList, offsetSizePacket, dumpM, ref routes_List)) return false;

            //дополняем маршруты их кадрами
            if (!CompleteRoutes(amountFramesList, ref routes_List)) return false;

            return true;
        }
        /// <summary>
        /// Метод, определяющий список количества кадров, задействованннных в маршрутах
        /// </summary>
        /// <param name="dumpRoutes">Массив дампа маршрутов.</param>
        /// <param name="countRoutes">Количество маршрутов.</param>
        /// <param name="offset">Смещение.</param>
        /// <returns></returns>
        private List<int> GetAmountFrames(byte[] dumpRoutes, int countRoutes, int offset)
        {
            List<int> resList = new List<int>();

            //определяем список количества кадров, задействованннных в маршрутах
            for (int i0 = 0; i0 < countRoutes; i0++)
            {
                int addressForFirstRoute = 2;//стартовый адрес первого маршрута (индекс - начало отсчета адресов маршрутов)
                byte[] adr = new byte[4] 
                { 
                   dumpRoutes[addressForFirstRoute + 4 * i0] ,     
                   dumpRoutes[addressForFirstRoute + 4 * i0 + 1], 
                   dumpRoutes[addressForFirstRoute + 4 * i0 + 2], 
                   dumpRoutes[addressForFirstRoute + 4 * i0 + 3] 
                };

                int route_address = BitConverter.ToInt32(adr, 0) - offset;

                int countOfCompounds = dumpRoutes[route_address];//байт, отображающий количество цепей, участвующих в i-му маршруте

                List<int> _indexesOfFrames = new List<int>();

                int reception_module_address = route_address + 7;//это отступ в маршруте, где начинает быть описание кадров

                for (int j = 0; j < countOfCompounds; j++)
                {
                    if (dumpRoutes[reception_module_address] != 255)
                        _indexesOfFrames.Add(dumpRoutes[reception_module_address] + 1);//первый блок кадра могут принимать
                    // An index equal to the one in the slot before it is skipped. Since only the
                    // maximum is kept, this has no effect on the result.
                    if (dumpRoutes[reception_module_address + 1] != 255 && dumpRoutes[reception_module_address + 1] != dumpRoutes[reception_module_address])
                        _indexesOfFrames.Add(dumpRoutes[reception_module_address + 1] + 1);//второй блок кадра могут принимать
                    if (dumpRoutes[reception_module_address + 2] != 255 && dumpRoutes[reception_module_address + 2] != dumpRoutes[reception_module_address + 1])
                        _indexesOfFrames.Add(dumpRoutes[reception_module_address + 2] + 1);//третий блок кадра могут принимать
                    reception_module_address += 8;
                }

                if (_indexesOfFrames.Count != 0)
                    resList.Add(_indexesOfFrames.Max());
                else resList.Add(-1);
            }

            return resList;
        }
        /// <summary>
        /// Метод, получающий адреса входящих кадров, с последующй разложкой их в определенном формате в виде байтов
        /// </summary>
        /// <param name="amountFramesList">Лист количеств кадров в маршрутах</param>
        /// <param name="offset">Смещение</param>
        /// <param name="dumpM">Байты дампа маршрутов</param>
        /// <param name="routes_List">Массив маршрутов</param>
        private bool GetAddressesLocalFrames(List<int> amountFramesList, int offset, byte[] dumpM, ref List<List<byte>> routes_List)
        {
            try
            {
                List<int> startFrameAdresses = new List<int>();

                List<int> sizeFrames = new List<int>();

                //определяем стартовые адреса начала кадров и добавляем длину всего маршрутного дампа
                //чтоб вычислить размер последнего кадра
                for (int i = 0; i < routes_List.Count; i++)
                {
                    int _index = 2 + 8 * routes_List[i][0];

                    for (int j = 0; j < amountFramesList[i]; j++)
                    {
                        startFrameAdresses.Add(BitConverter.ToInt32(new byte[4] 
                        { 
                            routes_List[i][_index], 
                            routes_List[i][_index + 1], 
                            routes_List[i][_index + 2],
                            routes_List[i][_index + 3]
                        }, 0) - offset);
                        _index += 4;
                    }
                }
                // The block length is added as a sentinel end, so the size of the last frame can
                // be computed.
                startFrameAdresses.Add(dumpM.Length);
                int countOfFrames = 0;
                foreach (var item in amountFramesList)
                    if (item != -1) countOfFrames += item;

                // Frame sizes come from consecutive starts across all routes. This assumes the
                // frame bodies lie in route order with no gaps.
                for (int i = 0; i < countOfFrames; i++) sizeFrames.Add(startFrameAdresses[i + 1] - startFrameAdresses[i]);

                //определяем смещения всех кадров в байтовом массиве
                //и определяем размер каждого соответственно
                for (int i = 0; i < countOfFrames; i++)
                {
                    List<byte> local_List = new List<byte>();

                    for (int j = startFrameAdresses[i]; j < sizeFrames[i] + startFrameAdresses[i]; j++) local_List.Add(dumpM[j]);

                    _localFrames.Add(local_List);
                }//определяем смещения всех кадров в байтовом массиве
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Метод, дополняющий маршруты байтами, вычитанными из файла конфигурации
        /// </summary>
        /// <param name="amountFramesList">Лист количеств кадров в маршрутах</param>
        /// <param name="routes_List">Маршруты, ещё не дополненные своими кадрами</param>
        /// <returns></returns>
        private bool CompleteRoutes(List<int> amountFramesList, ref List<List<byte>> routes_List)
        {
            try
            {
                int count = 0;
                for (int i0 = 0; i0 < routes_List.Count; i0++)
                {
                    int currentLen = routes_List[i0].Count;
                    int _indexForFramesLenght = 2 + 8 * routes_List[i0][0];//2 + 8 * количество цепей
                    // Each frame body is appended to its route, and its pointer slot is set to its
                    // relative position within the route.
                    for (int j = 0; j < amountFramesList[i0]; j++)
                    {
                        for (int i1 = 0; i1 < _localFrames[count].Count; i1++) routes_List[i0].Add(_localFrames[count][i1]);

                        byte[] temp = BitConverter.GetBytes(currentLen);
                        routes_List[i0][_indexForFramesLenght] = temp[0];
                        routes_List[i0][_indexForFramesLenght + 1] = temp[1];
                        routes_List[i0][_indexForFramesLenght + 2] = temp[2];
                        routes_List[i0][_indexForFramesLenght + 3] = temp[3];

                        currentLen += _localFrames[count].Count;
                        _indexForFramesLenght += 4;
                        count++;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Локализованный метод, определяющий первый фрейм в маршруте
        /// </summary>
        /// <param name="dumpM">Весь дамп маршрутов</param>
        /// <param name="offset">Смещение</param>
        /// <returns></returns>
        private int GetAddressFirstFrame(byte[] dumpM, int offset)
        {
            int _length_first_frame = 0;

            UInt16 adr_route_int;
            byte[] adr_route_bytes = new byte[2];
            adr_route_bytes[0] = dumpM[0];
            adr_route_bytes[1] = dumpM[1];
            adr_route_int = BitConverter.ToUInt16(adr_route_bytes, 0);

            int s = 2;//начало адресов каждого маршрута

            for (int i = 0; i < adr_route_int; i++)
            {
                byte[] temp = new byte[4];//пробег осуществляем по 4 байтам

                temp[0] = dumpM[s];
                temp[1] = dumpM[s + 1];
                temp[2] = dumpM[s + 2];//адрес разложен на 4 байта соответственно
                temp[3] = dumpM[s + 3];

                s += 4;

                int adr_route = BitConverter.ToInt32(temp, 0) - offset;

                int count_of_compounds = dumpM[adr_route];//байт, отображающий количество цепей, участвующих в i-му маршруте

                int str_adr = adr_route + 7;//это отступ в маршруте, где начинает быть описание кадров
                int mod_rec = adr_route + 8;
                int eee = adr_route + 9;

                // The pointer table starts at 2 + 8*C. Its first entry is the first frame's
                // absolute address.
                int end_r = adr_route + 2 + dumpM[adr_route] * 8;//адрес, где заканчивается маршрут. по другому, адрес первого пакета сигналов

                for (int j = 0; j < count_of_compounds; j++)
                {
                    int qqq = dumpM[str_adr];
                    int ppp = dumpM[mod_rec];
                    int iii = dumpM[eee];
                    // The first chain that has any frame index other than 255 is taken to mean
                    // that the route owns frames, and its first pointer marks where the frame area
                    // starts.
                    if (qqq != 255 || ppp != 255 || iii != 255)
                    {
                        byte[] dff = new byte[4];
                        dff[0] = dumpM[end_r];
                        dff[1] = dumpM[end_r + 1];
                        dff[2] = dumpM[end_r + 2];
                        dff[3] = dumpM[end_r + 3];//адрес из байт в int с корректировкой смещения
                        _length_first_frame = BitConverter.ToInt32(dff, 0) - offset;
                    }

                    if (_length_first_frame != 0)
                    {
                        break;
                    }

                    str_adr += 8;//передвинулись на один кадр...
                    mod_rec += 8;
                    eee += 8;
                }

                if (_length_first_frame != 0)
                {
                    break;
                }
            }

            // If no route has frames, the routes run to the end of the block.
            if (_length_first_frame == 0) _length_first_frame = dumpM.Length;//кадров нет

            return _length_first_frame;
        }

        /// <summary>
        /// Cписок на запись маршрутов
        /// </summary>
        private List<byte> _localRoutes = new List<byte>();
        /// <summary>
        /// Массив на раскладку кадров
        /// </summary>
        private List<List<byte>> _localFrames = new List<List<byte>>();
        /// <summary>
        /// Задел списка маршрутов конфигурции
        /// </summary>
        private List<List<byte>> _routesList = new List<List<byte>>();
    }
    /// <summary>
    /// Klasse für ASCIIZ Geräte
    /// </summary>
    class ASCIIZ_Class
    {
        /// <summary>
        /// Übertragung der Datei zu übersetzen
        /// </summary>
        /// <param name="offset">Offset</param>
        /// <param name="devicesAdr_field_map">Adresse der Felder, Karten, Adressdaten</param>
        /// <param name="devicesLen_field_map">Die Adresse der Felder, die Karte, Daten zu lang</param>
        /// <returns>Array, das die Datei ASCIIZ-Geräte</returns>
        public byte[] ArraysToMap(int offset, ref byte[] devicesAdr_field_map, ref byte[] devicesLen_field_map)
        {
            byte[] arr = new byte[0];

            try
            {
                byte[] end_delim = new byte[1] { 0x00 };

                // The date uses a fixed 19-character format with no terminator. MapToArrays splits
                // it off at index 19.
                string date_time = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");

                // Encoding.Default depends on the machine's ANSI code page. Reading and writing on
                // machines with different code pages can change non-ASCII text.
                byte[] buffer_date_time = System.Text.Encoding.Default.GetBytes(date_time);

                byte[] buffer_asciiZ_string = System.Text.Encoding.Default.GetBytes(data.asciiZ);

                arr = arr.Concat(buffer_date_time).ToArray();//записываем дату и время строкой в байты

                arr = arr.Concat(buffer_asciiZ_string).ToArray();// записываем asciiZ строку

                arr = arr.Concat(end_delim).ToArray();//добавляем 0х00

                // The length is written as a 2-byte UInt16 and includes the 0x00 terminator. This
                // block has no CRC.
                devicesLen_field_map = BitConverter.GetBytes((UInt16)(buffer_date_time.Length + buffer_asciiZ_string.Length + 1));

                if(data.changeAddress) devicesAdr_field_map = BitConverter.GetBytes(offset);

                return arr;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Betrag der Datei ASCIIZ-Geräte, konfigurieren
        /// </summary>
        /// <param name="dumpDescription">Der ASCIIZ-Block der Konfigurationsdatei</param>
        /// <returns></returns>
        public bool MapToArrays(byte[] dumpDescription)
        {
            // 19 is the length of "dd.MM.yyyy HH:mm:ss". Anything shorter is taken as text only.
            int ind_cut = 19;//индекс для разделения времени автоматической генерации файла с информационной строкой
            if (dumpDescription.Length < ind_cut) 
            {
                data.asciiZ = Encoding.Default.GetString(dumpDescription);
                data.dateTimeLastConfig = "???";
                return true;
            }

            DateTime dt = new DateTime();

            byte[] buff_time = new byte[ind_cut];
            byte[] buff_info_str = new byte[dumpDescription.Length - ind_cut];

            for (int i0 = 0; i0 < dumpDescription.Length; i0++)
            {
                if (i0 < ind_cut)
                    buff_time[i0] = dumpDescription[i0];//формируем строчек для разделения asciiZ и даты с временем
                else buff_info_str[i0 - ind_cut] = dumpDescription[i0];
            }

            string str = Encoding.Default.GetString(buff_time);
            data.asciiZ = Encoding.Default.GetString(buff_info_str).TrimEnd('\0');
            // If the first 19 bytes do not parse as a date, the whole block is taken as the
            // description and the date is shown as "???". The format is the one ArraysToMap writes.
            if (DateTime.TryParseExact(str, "dd.MM.yyyy HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dt)) data.dateTimeLastConfig = str.Replace(" ", " | ");
            else
            {
                // The terminating 0x00 stays in the decoded text if it was part of the dump.
                data.asciiZ = Encoding.Default.GetString(dumpDescription);
                data.dateTimeLastConfig = "???";
            }
            return true;
        }
    }
}
