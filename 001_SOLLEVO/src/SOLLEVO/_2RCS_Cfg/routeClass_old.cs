/*
 * Lays out a set of routes as one map block and parses such a block back into per-route byte
 * lists. In a route list, byte 0 is the device count N and byte 1 is carried along. N 4-byte
 * device descriptors follow from index 2, where bytes 1–3 of each hold cycle-frame indices and 255
 * means none. Then come one 4-byte address per frame and the frame data. The map holds the route
 * count, absolute route addresses, all headers, all frames, then a checksum byte.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.Data;
namespace SOLLEVO._2RCS_Cfg
{
    class routeClass_old
    {
        /// <summary>
        /// Output buffer of ArraysToMap; it is cleared on each call and returned as an array.
        /// </summary>
        private List<byte> _localRoutes = new List<byte>();
        /// <summary>
        /// Holds frames cut from a dump by GetAddressesLocalFrames in route order. CompleteRoutes
        /// consumes them in that same order. MapToArrays clears it before each parse.
        /// </summary>
        private List<List<byte>> _localFrames = new List<List<byte>>();
        /// <summary>
        /// Working copy of the routes given to ArraysToMap. GetDescription overwrites its frame
        /// address fields in place.
        /// </summary>
        private List<List<byte>> _routesList = new List<List<byte>>();

        #region Преобразование в map-формат

        /// <summary>
        /// Returns the map block, or null when there are no routes. routes_Len_field_map receives
        /// the block length including the checksum. routes_Adr_field_map receives mainOffset only
        /// when data.changeAddress is set.
        /// </summary>
        public byte[] ArraysToMap(int mainOffset, List<List<byte>> routes_List_map,
            ref byte[] routes_Adr_field_map,
            ref byte[] routes_Len_field_map)
        {
           
            helper.CopyDoubleListToDoubleList(routes_List_map, _routesList);
            _localRoutes.Clear();
            if (_routesList.Count == 0)
            {
                // With no routes the length, and the address if it may change, are set to four
                // zero bytes each.
                if (data.changeAddress) routes_Adr_field_map = new byte [4];
                routes_Len_field_map = new byte[4];
                return null;
            }
            else
            {
                if (data.changeAddress) routes_Adr_field_map = BitConverter.GetBytes(mainOffset);
                // кол-во маршрутов
                _localRoutes.AddRange(BitConverter.GetBytes((UInt16)_routesList.Count));

                // кол-во цикловых кадров
                List<int> indexOfFrames = GetCountFrames(_routesList);

                // размер всех маршрутов целиком
                List<int> autosizeRoutes = new List<int>();
                for (int i = 0; i < _routesList.Count; i++)
                {
                    // Each route header is 2 + 4*N + 4*(highest frame index + 1) bytes, frame data
                    // excluded. For example, N = 2 with highest index 1 gives 2 + 8 + 8 = 18.
                    int autosizeConstData = 2;             // 2 байта - кол-во маршрутов + кол-во цикловых кадров
                    int autosizeDescription = 4 * 1;
                    int autosizeFields = ((indexOfFrames[i] + 1) * 4);      // (размер одного поля) * (кол-во полей)

                    autosizeRoutes.Add(autosizeConstData);
                    autosizeRoutes[i] += autosizeFields;
                    // Adds one 4-byte descriptor for each of the N devices named by byte 0 of the
                    // route.
                    for (int j = 0; j < _routesList[i][0]; j++) autosizeRoutes[i] += autosizeDescription;
                    
                }


                // добавление описателей маршрутов и их размера
                int routeAdr = (mainOffset + 2 + (4 * _routesList.Count));
                // The first header sits right after the 2-byte count and the 4-byte address table.
                // With mainOffset 100 and one route it is 100 + 2 + 4 = 106, and a next route
                // would start at 106 + 18.
                for (int i = 0; i < _routesList.Count; i++)
                {
                    _localRoutes.AddRange(BitConverter.GetBytes(routeAdr));
                    routeAdr += autosizeRoutes[i];
                }

                // добавление описаний полей маршрутов и самих маршрутов
                List<byte> desriptions = GetDescription(_routesList, mainOffset, indexOfFrames);
                if (desriptions == null) return null;

                _localRoutes = _localRoutes.Concat(desriptions).ToList();

                byte[] arr = _localRoutes.ToArray();
                // The checksum covers every byte before it. The length written next counts that
                // byte too.
                _localRoutes.Add(helper.CRC8_dallas(arr));     // добавление контрольной суммы в конец
                
                // получить размер маршрутов (включая контрольную сумму)
                routes_Len_field_map = BitConverter.GetBytes(_localRoutes.Count);

                
                return _localRoutes.ToArray();

            }
        }

        /// <summary>
        /// For each route, scans bytes 1–3 of every descriptor (indices 3–5, 7–9, …) and returns
        /// the highest value other than 255, or -1 if none. The frame count is this result plus
        /// one: descriptors 0,255,255 and 1,1,255 give 1, that is two frames.
        /// </summary>
        private List<int> GetCountFrames(List<List<byte>> routes_List)
        {
            List<int> maximum = new List<int>();
            for (int i = 0; i < routes_List.Count; i++)
            {
                List<int> valuesInDescr = new List<int>();
                int indexOfDevice = 3;

                for (int j = 0; j < routes_List[i][0]; j++)
                {
                    for (int k = indexOfDevice; k <= indexOfDevice + 2; k++)
                        if (routes_List[i][k] != 255) valuesInDescr.Add(routes_List[i][k]);
                    indexOfDevice += 4;
                }
                // Without the -1, Max would throw on an empty list; with it, the frame count
                // becomes zero.
                if (valuesInDescr.Count == 0) valuesInDescr.Add(-1);
                maximum.Add(valuesInDescr.Max());

            }

            return maximum;
        }

        /// <summary>
        /// Produces all headers followed by all frame data, and rewrites each frame address from an
        /// offset inside its route list to an absolute map address. Each frame's size is the gap to
        /// the next address or to the list end. Frame addresses must therefore rise within a route,
        /// and the frames must run to the end of the list.
        /// </summary>
        private List<byte> GetDescription(List<List<byte>> routes_List, int mainOffset, List<int> indexOfFrames)
        {
            List<int> autoSizeFrames = new List<int>();        // размеры маршрутов
            int autoSizeAllDecr = 0;
            for (int i = 0; i < routes_List.Count; i++)        // создаем адреса маршрутов
            {
                int frames = indexOfFrames[i] + 1;        // кол-во цикловых кадров
                int indexOfDevice = 2 + 4 * routes_List[i][0];          // индекс первого поля адреса объекта

                List<int> localSizeAdr = new List<int>();           // массив смещений полей маршрута
                List<int> tempAddresses = new List<int>();

                for (int j = 0; j < frames; j++)        //  цикловые кадры
                {
                    // Reads the route-local start offset of frame j.
                    byte[] tempA = new byte[4] { routes_List[i][indexOfDevice], routes_List[i][indexOfDevice + 1], routes_List[i][indexOfDevice + 2], routes_List[i][indexOfDevice + 3] };
                    tempAddresses.Add(BitConverter.ToInt32(tempA, 0));
                    indexOfDevice +=4;

                }
                // After the loop indexOfDevice equals this route's header size, which is summed
                // across routes.
                autoSizeAllDecr += indexOfDevice;

                // The route length closes the last gap: addresses 10 and 14 in a 25-byte list give
                // frame sizes 4 and 11.
                tempAddresses.Add(routes_List[i].Count);
                for (int j = 0; j < tempAddresses.Count - 1; j++) localSizeAdr.Add(tempAddresses[j + 1] - tempAddresses[j]);  
                for (int j = 0; j < localSizeAdr.Count; j++) autoSizeFrames.Add(localSizeAdr[j]);
            }

            // Frames begin after the count, the address table and every header. For one 10-byte
            // header at mainOffset 100 that is 100 + 2 + 4 + 10 = 116, matching the 106 + 10 from
            // ArraysToMap.
            mainOffset += autoSizeAllDecr + (2) + (4 * routes_List.Count);           // первый адрес начала маршрутов

            // Runs over autoSizeFrames across all routes, since the frames of consecutive routes
            // lie back to back.
            int indexOfFrame = 0;               // индекс поля
            for (int i = 0; i < routes_List.Count; i++)       // обновляем адреса
            {
                int indexOfDevice = 2 + 4 * routes_List[i][0];          // индекс первого поля адреса объекта
                int frames = indexOfFrames[i] + 1;
                
                for (int j = 0; j < frames; j++)
                {
                    // Overwrites the address field in the list passed in, so the caller's lists
                    // carry absolute addresses afterwards.
                    byte[] arrAdr = BitConverter.GetBytes(mainOffset);
                    routes_List[i][indexOfDevice] = arrAdr[0];
                    routes_List[i][indexOfDevice + 1] = arrAdr[1];
                    routes_List[i][indexOfDevice + 2] = arrAdr[2];
                    routes_List[i][indexOfDevice + 3] = arrAdr[3];
                    indexOfDevice += 4;
                    mainOffset += autoSizeFrames[indexOfFrame];  // переход к другому
                    indexOfFrame++;
                }
            }

            List<byte> firstFields = new List<byte>();          // поля кол-ва устройств + кол-во цикловых кадров
            List<byte> allFrames = new List<byte>();
            for (int i = 0; i < routes_List.Count; i++)      // без кадров
            {
                // The header size is recomputed with the same formula as in ArraysToMap, so both
                // agree on where frames start.
                int size = 2 + (4 * routes_List[i][0]) + (4 * (indexOfFrames[i] + 1));
                for (int j = 0; j < size; j++) firstFields.Add(routes_List[i][j]);
                for (int j = size; j < routes_List[i].Count; j++) allFrames.Add(routes_List[i][j]);
               
            }
            // Output order is every header, then every frame, both in route order.
            firstFields = firstFields.Concat(allFrames).ToList();

            
            return firstFields;
        }

        #endregion


        #region Преобразование в символьный формат

        /// <summary>
        /// Parses a checksummed map block into route lists appended to routes_List, which is not
        /// cleared here. Returns false on an empty dump, a checksum mismatch, zero routes or a
        /// failed step. Headers are cut first, then frame counts read, frames collected into
        /// _localFrames, appended to their routes and descriptors widened.
        /// </summary>
        public bool MapToArrays(byte[] dumpM, ref List<List<byte>> routes_List) 
        {
            
            if (dumpM.Length == 0) return false;
            _localFrames.Clear();

            if (!helper.checkCRC(dumpM)) return false;

            
            // Drops the checksum byte; every index below refers to the dump without it.
            byte[] clearMassMapRoutes = new byte[dumpM.Length - 1];
            for (int i = 0; i < clearMassMapRoutes.Length; i++) clearMassMapRoutes[i] = dumpM[i];
            
            dumpM = clearMassMapRoutes;

            int offset = 0;
            // узнаем кол-во маршрутов
            byte[] tempMassNumberRoutes = new byte[2] { dumpM[0], dumpM[1] };
            UInt16 numberRoutes = BitConverter.ToUInt16(tempMassNumberRoutes, 0);

            if (numberRoutes == 0) return false;

            // узнаем offset
            int _offset = 2 + 4 * numberRoutes;
            byte[] tempAddr2Route = new byte[4] { dumpM[2], dumpM[3], dumpM[4], dumpM[5] };
            int addr2Route = BitConverter.ToInt32(tempAddr2Route, 0);
            // The base address comes from the first route address, which was written right after
            // the count and table. One route at 106 gives 106 - (2 + 4) = 100.
            offset = addr2Route - _offset;

            int addrFirstFrame = GetAddressFirstFrame(dumpM, offset);

            // The extra slot holds the start of the frame area, so every header length is the gap
            // to the next start. Headers must lie in ascending order.
            int[] addrRoutes = new int[numberRoutes + 1];
            int[] lenRoutes = new int[numberRoutes];

            int jumpRoutesAdr = 2;
            for (int i = 0; i < numberRoutes; i++)
            {
                byte[] route_i = new byte[4] { dumpM[jumpRoutesAdr], dumpM[jumpRoutesAdr + 1], dumpM[jumpRoutesAdr + 2], dumpM[jumpRoutesAdr + 3] };
                int adrRouteI = BitConverter.ToInt32(route_i, 0);   // смещение i-го маршрута

                // Converts the absolute address to an index into the dump.
                addrRoutes[i] = adrRouteI - offset;
                jumpRoutesAdr += 4;
            }
            addrRoutes[addrRoutes.Length - 1] = addrFirstFrame;

            // создание длин маршрутов
            for (int i = 0; i < numberRoutes; i++) lenRoutes[i] = addrRoutes[i + 1] - addrRoutes[i];

            // создание массива байт маршрутов
            for (int i = 0; i < numberRoutes; i++)
            {
                List<byte> route_0 = new List<byte>();
                // Copies only the header bytes; CompleteRoutes appends the frames later.
                for (int indexDumpM = addrRoutes[i]; indexDumpM < lenRoutes[i] + addrRoutes[i]; indexDumpM++)
                    route_0.Add(dumpM[indexDumpM]);

                routes_List.Add(route_0);
            }

            // получить кол-во локальных кадров для каждого маршрута
            List<int> amountFramesList = GetAmountFrames(dumpM, numberRoutes, offset);

            // получить все адреса локальных кадров
            if (!GetAddressesLocalFrames(amountFramesList, offset, dumpM, ref routes_List)) return false;

            // CompleteRoutes depends on _localFrames filled by the previous step.
            if  (!CompleteRoutes(amountFramesList, ref routes_List)) return false;

            TransFormation(ref routes_List);

            return true;
                
        }

        /// <summary>
        /// For each route, reads its header straight from the dump and returns the frame count,
        /// which is the highest index plus one, or -1 when no descriptor names a frame. A byte
        /// equal to the one before it is not added again; this changes the list but not its
        /// maximum. Indices 0,1,1 give 2.
        /// </summary>
        private List<int> GetAmountFrames(byte[] dumpRoutes, int countRoutes, int offset)
        {
            List<int> indexFrames = new List<int>();

            for (int j = 0; j < countRoutes; j++)
            {
                int _jumpDescrRoutes = 2;
                byte[] tempFramemassBytes = new byte[4] { dumpRoutes[_jumpDescrRoutes + 4 * j], dumpRoutes[_jumpDescrRoutes + 4 * j+1], dumpRoutes[_jumpDescrRoutes + 4 * j+2], dumpRoutes[_jumpDescrRoutes + 4 * j+3] };
                int addrRouteDecr = BitConverter.ToInt32(tempFramemassBytes, 0) - offset;     // адрес j_го маршрута
                int deviceNumbers =  dumpRoutes[addrRouteDecr];                      // кол-во устройств в одном маршруте
                 
                List<int> oneRoute = new List<int>();
                int _jumpMassDecrBytes = addrRouteDecr + 3;
               
                for (int l = 0; l < deviceNumbers; l++)                      // '255' => отсутствие устройства
                {
                    if (dumpRoutes[_jumpMassDecrBytes] != 255) oneRoute.Add(dumpRoutes[_jumpMassDecrBytes] + 1);
                    if ((dumpRoutes[_jumpMassDecrBytes + 1] != 255) && (dumpRoutes[_jumpMassDecrBytes + 1] != dumpRoutes[_jumpMassDecrBytes])) oneRoute.Add(dumpRoutes[_jumpMassDecrBytes + 1] + 1);
                    if ((dumpRoutes[_jumpMassDecrBytes + 2] != 255) && (dumpRoutes[_jumpMassDecrBytes + 2] != dumpRoutes[_jumpMassDecrBytes + 1])) oneRoute.Add(dumpRoutes[_jumpMassDecrBytes + 2] + 1);
                    

                    _jumpMassDecrBytes += 4;
                }
                // A -1 leaves later frame loops empty and is skipped when frames are totalled.
                if (oneRoute.Count != 0) indexFrames.Add(oneRoute.Max()); else indexFrames.Add(-1);    // если не было ни одного устройства, то имеет место цикловой кадр со всеми страчами                
            }
            return indexFrames;
        }


        /// <summary>
        /// Reads the absolute frame addresses from headers already in routes_List and turns them
        /// into dump indexes. It then cuts the frames into _localFrames, each sized by the gap to
        /// the next address. The last frame runs to the end of the checksum-free dump. Any
        /// exception, such as an index past the dump, returns false.
        /// </summary>
        private bool GetAddressesLocalFrames(List<int> amountFramesList, int offset, byte[] dumpM, ref List<List<byte>> routes_List)
        {
            try
            {
                List<int> addressFrames = new List<int>();           // индексы начала кадров
                List<int> sizeFramesArray = new List<int>();         // размеры кадров
                for (int i = 0; i < routes_List.Count; i++)
                {
                    int _jumpMassAdr = 2 + 4 * routes_List[i][0];
                    for (int j = 0; j < amountFramesList[i]; j++)        // цикловые кадры
                    {
                        byte[] tempFrameMassBytes = new byte[4] { routes_List[i][_jumpMassAdr], routes_List[i][_jumpMassAdr + 1], routes_List[i][_jumpMassAdr + 2], routes_List[i][_jumpMassAdr + 3] };
                        int addrRoutesFrames = BitConverter.ToInt32(tempFrameMassBytes, 0);
                        addressFrames.Add(addrRoutesFrames - offset);
                        _jumpMassAdr += 4;
                    }
                }
                addressFrames.Add(dumpM.Length);

                int sizeLocalFrames = 0;
                foreach (int i in amountFramesList) if (i != -1) sizeLocalFrames += i;
                // Only routes with frames add to the total, so the count matches the addresses
                // gathered above.
                for (int i = 0; i < sizeLocalFrames; i++) sizeFramesArray.Add(addressFrames[i + 1] - addressFrames[i]);
                
                for (int i = 0; i < sizeLocalFrames; i++)
                {
                    List<byte> oneFrame = new List<byte>();
                    for (int j = addressFrames[i]; j < sizeFramesArray[i] + addressFrames[i]; j++)  oneFrame.Add(dumpM[j]);
                    _localFrames.Add(oneFrame);
                }     
                   
                return true;
            }
            catch
            {
                return false;
            }
     
        }

        /// <summary>
        /// Appends each route's frames after its header and rewrites their addresses as offsets
        /// inside the route list. The first frame gets the header length, and each later one adds
        /// the previous frame's size. A 10-byte header with frames of 4 and 11 bytes gives 10 and
        /// 14.
        /// </summary>
        private bool CompleteRoutes(List<int> amountFramesList, ref List<List<byte>> routes_List)
        {
            try
            {
                int _indexFrame = 0;
                for (int i = 0; i < routes_List.Count; i++)
                { 
                    int _adrFrameBegin = routes_List[i].Count;
                    int _jumpMassAdr = 2 + 4 * routes_List[i][0];
                    for (int j = 0; j < amountFramesList[i]; j++)
                    {
                        // _indexFrame runs across all routes, matching the order in which frames
                        // were collected.
                        for (int k = 0; k < _localFrames[_indexFrame].Count; k++) routes_List[i].Add(_localFrames[_indexFrame][k]);
                        byte[] _tempAddr = BitConverter.GetBytes(_adrFrameBegin);
                        routes_List[i][_jumpMassAdr] = _tempAddr[0];
                        routes_List[i][_jumpMassAdr + 1] = _tempAddr[1];
                        routes_List[i][_jumpMassAdr + 2] = _tempAddr[2];
                        routes_List[i][_jumpMassAdr + 3] = _tempAddr[3];
                        _adrFrameBegin += _localFrames[_indexFrame].Count;
                        _jumpMassAdr += 4;
                        _indexFrame++;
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
        /// Finds the dump index where frame data begins: the first frame address of the first route
        /// with a descriptor that names any frame. Returns the dump length when no route has
        /// frames, so the last header then runs to the end.
        /// </summary>
        private int GetAddressFirstFrame(byte[] dumpM, int offset)
        {
            int addrFirstFrame = 0;
            // узнаем кол-во маршрутов
            byte[] tempMassNumberRoutes = new byte[2] { dumpM[0], dumpM[1] };
            UInt16 numberRoutes = BitConverter.ToUInt16(tempMassNumberRoutes, 0);
            int jumpDescrRoutes = 2;
            for (int i = 0; i < numberRoutes; i++)
            {
                byte[] tempFramemassBytes = new byte[4] { dumpM[jumpDescrRoutes], dumpM[jumpDescrRoutes + 1], dumpM[jumpDescrRoutes + 2], dumpM[jumpDescrRoutes + 3] };
                jumpDescrRoutes += 4;
                int addrRouteDecr = BitConverter.ToInt32(tempFramemassBytes, 0) - offset;     // адрес i_го маршрута
                int deviceNumbers = dumpM[addrRouteDecr];                      // кол-во устройств в одном маршруте
                int jumpMassBytes_1 = addrRouteDecr + 3;
                int jumpMassBytes_2 = addrRouteDecr + 4;
                int jumpMassBytes_3 = addrRouteDecr + 5;
                // Points at the route's first frame address field; it does not move with j, so any
                // matching descriptor reads the same field.
                int jumpMassAdrBytes = addrRouteDecr + 2 + 4 * dumpM[addrRouteDecr];
                for (int j = 0; j < deviceNumbers; j++)
                {
                    int v_1 = dumpM[jumpMassBytes_1];
                    int v_2 = dumpM[jumpMassBytes_2];
                    int v_3 = dumpM[jumpMassBytes_3];

                    if (v_1 != 255 || v_2 != 255 || v_3 != 255)
                    {
                        byte[] tempFramemassBytes1 = new byte[4] { dumpM[jumpMassAdrBytes], dumpM[jumpMassAdrBytes + 1], dumpM[jumpMassAdrBytes + 2], dumpM[jumpMassAdrBytes + 3] };
                        addrFirstFrame = BitConverter.ToInt32(tempFramemassBytes1, 0) - offset;        // адрес j_то устройства
                        
                    }
                    // A result of 0 counts as not found, so the search goes on.
                    if (addrFirstFrame != 0) { break; }
                    jumpMassBytes_1 += 4;
                    jumpMassBytes_2 += 4;
                    jumpMassBytes_3 += 4;

                }
                if (addrFirstFrame != 0) { break; }

            }
            if (addrFirstFrame == 0) addrFirstFrame = dumpM.Length;
            return addrFirstFrame;
        }

        /// <summary>
        /// Widens each descriptor from 4 to 8 bytes by inserting four zero bytes after its first
        /// byte. Every route-local frame address moves by 4*N to match, and routes with N = 0 are
        /// left as they are. With N = 2, a frame at 18 moves to 26 behind 16 descriptor bytes.
        /// </summary>
        private void TransFormation(ref List<List<byte>> routes_List)
        {
            for (int i = 0; i < routes_List.Count; i++)
            {
                if (routes_List[i][0] == 0) continue;       // пропуск пустых маршрутов
                List<byte> _lengthAll = new List<byte> { routes_List[i][0], routes_List[i][1] };    // первые два поля

                // яркости + репитеры
                List<List<byte>> tempDevices = new List<List<byte>>();
                
                int indexOfDevice = 2;
                for (int j = 0; j < routes_List[i][0]; j++)
                {
                     tempDevices.Add(new List<byte>());
                     for (int k = 0; k < 4; k++)
                     {
                         tempDevices[j].Add(routes_List[i][indexOfDevice]);
                         indexOfDevice++;
                     }
                }

                // цикловые кадры
                int numberFrames = GetCountFrames_old(routes_List[i]);
                // The highest frame index plus one is the number of address fields; no frames
                // gives 0.
                numberFrames++;
                List<List<byte>> tempFrames = new List<List<byte>>();
               
                for (int j = 0; j < numberFrames; j++)
                {
                    tempFrames.Add(new List<byte>());
                    for (int k = 0; k < 4; k++)
                    {
                        tempFrames[j].Add(routes_List[i][indexOfDevice]);
                        indexOfDevice++;
                    }
                }

                // до конца
                List<byte> _first = new List<byte>();
                // Frame data after the address fields is kept unchanged.
                for (int j = indexOfDevice; j < routes_List[i].Count; j++) _first.Add(routes_List[i][j]);

                // переделка отсчета цикловых кадров
                for (int j = 0; j < tempDevices.Count; j++)
                {
                    helper.CopyListToList(new List<byte>() { tempDevices[j][0], 0x00, 0x00, 0x00, 0x00, tempDevices[j][1], tempDevices[j][2], tempDevices[j][3] }, tempDevices[j]);
                }
                int indexMassWithDevices = 4 * tempDevices.Count;

                // Each address grows by the 4 bytes inserted into each descriptor.
                for (int j = 0; j < numberFrames; j++)
                {
                    int tempAdr = BitConverter.ToInt32(tempFrames[j].ToArray(), 0);
                    tempAdr += indexMassWithDevices;
                    byte[] tempArrAddresses = BitConverter.GetBytes(tempAdr);
                    helper.CopyListToList(tempArrAddresses.ToList(), tempFrames[j]);
                }

                // соединение всех массивов
                routes_List[i].Clear();
                // Rebuilds the route as the first two bytes, widened descriptors, shifted
                // addresses and the frame data.
                routes_List[i] = routes_List[i].Concat(_lengthAll).ToList();
                for (int j = 0; j < tempDevices.Count; j++) routes_List[i] = routes_List[i].Concat(tempDevices[j]).ToList();
                for (int j = 0; j < tempFrames.Count; j++) routes_List[i] = routes_List[i].Concat(tempFrames[j]).ToList();
                routes_List[i] = routes_List[i].Concat(_first).ToList();
            }
        }

        /// <summary>
        /// Does the scan of GetCountFrames for a single route: the highest descriptor byte 1–3 that
        /// isn't 255, or -1 when there is none.
        /// </summary>
        private int GetCountFrames_old(List<byte> descrRoute)
        {
            List<int> localFrames = new List<int>();
            
                int indexOfDevice = 3;

                for (int j = 0; j < descrRoute[0]; j++)
                {
                    for (int k = indexOfDevice; k <= indexOfDevice + 2; k++)
                        if (descrRoute[k] != 255) localFrames.Add(descrRoute[k]);
                    indexOfDevice += 4;
                }
            if (localFrames.Count == 0) localFrames.Add(-1);
            return localFrames.Max();
        }
        #endregion
    }
}
