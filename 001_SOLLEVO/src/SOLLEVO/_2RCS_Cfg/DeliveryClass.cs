/*
 * Converts between a list of per-delivery byte records and one flat image (a memory-map block)
 * built for a base address. ArraysToMap builds the image in this order: a 6-byte header, a table
 * of absolute descriptor addresses, every descriptor, then every frame, then a CRC8 byte.
 * MapToArrays parses that image back into records, so the two are meant to round-trip. Each record
 * has a fixed 22-byte head whose bytes 17–20 hold frame indices, with 0xFF meaning unused. Its
 * frame pointers start at byte 22, and its frame bytes follow the pointers. Inside a record, frame
 * pointers are offsets within the record; inside the image, they are absolute addresses.
 */
namespace SOLLEVO._2RCS_Cfg
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    internal class DeliveryClass
    {
        /// <summary>
        /// Output buffer built by ArraysToMap. Both public methods clear it first, and ArraysToMap
        /// replaces it after concatenating the descriptor and frame bytes.
        /// </summary>
        private List<byte> _localDelivery = new List<byte>();
        /// <summary>
        /// Frame slices in image order. GetLocalFrames fills it and CompleteDelivery reads it, so
        /// the two must run in that order within one MapToArrays call.
        /// </summary>
        private List<List<byte>> _localFramesDelivery = new List<List<byte>>();
        /// <summary>
        /// Working copy of the caller's records. GetMainDescriptionAndFramesDelivery rewrites its
        /// pointers in place.
        /// </summary>
        private List<List<byte>> _deliveryList = new List<List<byte>>();

        /// <summary>/// transform to array.
        /// </summary>
        /// <param name="mainOffset">The main offset.</param>
        /// <param name="delivery_List_map">The delivery list map.</param>
        /// <param name="delivery_Adr_field_map">The delivery_ adr_field_map.</param>
        /// <param name="delivery_Len_field_map">The delivery_ len_field_map.</param>
        public byte[] ArraysToMap(int mainOffset, List<List<byte>> delivery_List_map, ref byte[] delivery_Adr_field_map, ref byte[] delivery_Len_field_map)
        {
            // Copy first so that the later pointer rewriting changes only _deliveryList.
            helper.CopyDoubleListToDoubleList(delivery_List_map, _deliveryList);
            _localDelivery.Clear();
            _localFramesDelivery.Clear();
            // With no records there is no image, so the length field is zeroed and null is
            // returned. The address field is written only when data.changeAddress is set.
            if (_deliveryList.Count == 0)
            {
                if (data.changeAddress)
                {
                    delivery_Adr_field_map = new byte[] { 0, 0, 0, 0 };
                }
                delivery_Len_field_map = new byte[] { 0, 0, 0, 0 };
                return null;
            }
            if (data.changeAddress)
            {
                delivery_Adr_field_map = BitConverter.GetBytes(mainOffset);
            }
            // Header: a 2-byte record count, then 4 bytes from Map's RealDeliveryAdr. This gives
            // the 6 header bytes used in every offset below.
            _localDelivery.AddRange(BitConverter.GetBytes((ushort)_deliveryList.Count));
            var realDeliveryAdr = Map.GetInstance().RealDeliveryAdr;
            _localDelivery.Add(realDeliveryAdr[0]);
            _localDelivery.Add(realDeliveryAdr[1]);
            _localDelivery.Add(realDeliveryAdr[2]);
            _localDelivery.Add(realDeliveryAdr[3]);
            // Per record, the highest used frame index, or -1 when it has none. Index n means n+1
            // four-byte pointers.
            var countOfFrames = GetCountFramesDelivery(_deliveryList);
            var lengthDelivery = new List<int>();
            for (var i = 0; i < _deliveryList.Count; i++)
            {
                // Descriptor size is the 22-byte head plus the pointer block. Example: a max index
                // of 1 gives 22 + 2*4 = 30 bytes, and -1 gives 22 bytes.
                var length = (countOfFrames[i] + 1) * 4;
                lengthDelivery.Add(22);
                lengthDelivery[i] += length;
            }
            // The first descriptor sits right after the header and the address table. Example:
            // mainOffset 1000 with 2 records of 30 and 22 bytes gives table entries 1014 and 1044.
            var currentAdr = mainOffset + 6 + 4 * _deliveryList.Count;
            for (var i = 0; i < _deliveryList.Count; i++)
            {
                _localDelivery.AddRange(BitConverter.GetBytes(currentAdr));

                currentAdr += lengthDelivery[i];
            }
            // Returns all descriptors in record order, then all frame bytes, with the pointers
            // made absolute.
            var mainMsg404 = GetMainDescriptionAndFramesDelivery(countOfFrames, _deliveryList, mainOffset, lengthDelivery);
            if (mainMsg404 == null)
            {
                return null;
            }
            _localDelivery = _localDelivery.Concat(mainMsg404).ToList();
            var buff = _localDelivery.ToArray();
            // The CRC is computed over everything before it and appended last, so MapToArrays
            // strips exactly one trailing byte.
            _localDelivery.Add(helper.CRC8_dallas(buff));
            // The length field counts the CRC byte.
            delivery_Len_field_map = BitConverter.GetBytes(_localDelivery.Count);
            return _localDelivery.ToArray();
        }

        /// <summary>
        /// Reads the four frame-index bytes of each record, ignores 0xFF, and takes the maximum.
        /// The -1 seed makes a record with all four slots unused report -1.
        /// </summary>
        private List<int> GetCountFramesDelivery(List<List<byte>> delivery_List)
        {
            var returnList = new List<int>();
            for (var i = 0; i < delivery_List.Count; i++)
            {
                var intList = new List<int> { -1 };
                if (delivery_List[i][17] != 0xFF)
                {
                    intList.Add(delivery_List[i][17]);
                }
                if (delivery_List[i][18] != 0xFF)
                {
                    intList.Add(delivery_List[i][18]);
                }
                if (delivery_List[i][19] != 0xFF)
                {
                    intList.Add(delivery_List[i][19]);
                }

                if (delivery_List[i][20] != 0xFF)
                {
                    intList.Add(delivery_List[i][20]);
                }

                returnList.Add(intList.Max());
            }
            return returnList;
        }

        /// <summary>
        /// First pass: frame lengths are found as differences between a record's local pointers.
        /// The record's own length is the end of its last frame. Second pass: the pointers are
        /// rewritten as absolute addresses. Third pass: each record is split at its pointer block,
        /// so the descriptors come first and the frames follow.
        /// </summary>
        private List<byte> GetMainDescriptionAndFramesDelivery(List<int> indexOfFrames, List<List<byte>> delivery_List, int mainOffset, List<int> lenDelivery)
        {
            var offsetOfFrames = new List<int>();
            for (var j = 0; j < delivery_List.Count; j++)
            {
                var count = indexOfFrames[j] + 1;
                var tempoffsetListForMap = new List<int>();
                var lengthFrames = new List<int>();
                // Local frame pointers start at byte 22 of each record.
                var currentOffset = 22;
                for (var i = 0; i < count; i++)
                {
                    var tempData = new byte[] { delivery_List[j][currentOffset], delivery_List[j][currentOffset + 1], delivery_List[j][currentOffset + 2], delivery_List[j][currentOffset + 3] };
                    lengthFrames.Add(BitConverter.ToInt32(tempData, 0));
                    currentOffset += 4;
                }
                lengthFrames.Add(delivery_List[j].Count);
                // Example: local pointers 30 and 40 with a record length of 55 give frame lengths
                // 10 and 15. offsetOfFrames collects these across all records in order.
                for (var i = 0; i < lengthFrames.Count - 1; i++) tempoffsetListForMap.Add(lengthFrames[i + 1] - lengthFrames[i]);
                for (var i = 0; i < tempoffsetListForMap.Count; i++) offsetOfFrames.Add(tempoffsetListForMap[i]);
            }
            var sum = 0;
            for (var j = 0; j < lenDelivery.Count; j++) sum += lenDelivery[j];
            // mainOffset becomes the absolute start of the frame area: header, plus table, plus
            // the sum of the descriptor sizes. In the example above, 1000 + 6 + 8 + 52 = 1066.
            mainOffset += 6 + (4 * delivery_List.Count) + sum;
            var i4 = 0;
            for (var j = 0; j < delivery_List.Count; j++)
            {
                var currentOffset = 22;
                var count = indexOfFrames[j] + 1;
                for (var i = 0; i < count; i++)
                {
                    var temp = BitConverter.GetBytes(mainOffset);
                    delivery_List[j][currentOffset] = temp[0];
                    delivery_List[j][currentOffset + 1] = temp[1];
                    delivery_List[j][currentOffset + 2] = temp[2];
                    delivery_List[j][currentOffset + 3] = temp[3];
                    currentOffset += 4;
                    // i4 walks offsetOfFrames across all records, so each frame starts where the
                    // previous frame, possibly from an earlier record, ended.
                    mainOffset += offsetOfFrames[i4];
                    i4++;
                }
            }
            var returnList = new List<byte>();
            var temp2 = new List<byte>();
            for (var j = 0; j < delivery_List.Count; j++)
            {
                // The descriptor ends after the pointer block. Everything past it is frame data
                // and goes to temp2.
                var currentOffset = 22 + 4 * (indexOfFrames[j] + 1);
                for (var i = 0; i < currentOffset; i++)
                {
                    returnList.Add(delivery_List[j][i]);
                }
                for (var i = currentOffset; i < delivery_List[j].Count; i++)
                {
                    temp2.Add(delivery_List[j][i]);
                }
            }
            returnList = returnList.Concat(temp2).ToList();
            return returnList;
        }

        /// <summary>/// transform to components
        /// </summary>
        /// <param name="dumpM">The dump m.</param>
        /// <param name="delivery_List">The delivery_ list.</param>
        public bool MapToArrays(byte[] dumpM, ref List<List<byte>> delivery_List)
        {
            // Shorter input cannot hold even one record head.
            if (dumpM.Length < 22)
            {
                return false;
            }
            _localDelivery.Clear();
            _localFramesDelivery.Clear();
            if (!helper.checkCRC(dumpM)) return false;
            // Drops the trailing CRC byte so that all later length and index math covers only
            // header, table, descriptors and frames.
            var temp = new byte[dumpM.Length - 1];
            for (var i = 0; i < temp.Length; i++)
            {
                temp[i] = dumpM[i];
            }
            dumpM = temp;
            var countDeliveryMsg = BitConverter.ToUInt16(new byte[] { dumpM[0], dumpM[1] }, 0);
            if (countDeliveryMsg == 0)
            {
                return false;
            }
            var sum = 6 + 4 * countDeliveryMsg;
            var a = BitConverter.ToInt32(new byte[] { dumpM[6], dumpM[7], dumpM[8], dumpM[9] }, 0);
            // The first table entry minus its expected local position (6 + 4*count) recovers the
            // base address the image was built for. Example: count 2 and entry 1014 give base
            // 1000.
            var offset = a - sum;
            // The frame area start bounds the last descriptor, which becomes the final entry of
            // offsetList.
            var lastFrameAdr = GetAddressFirstFrameDelivery(dumpM, offset);
            var offsetList = new int[countDeliveryMsg + 1];
            var lenDelivery = new int[countDeliveryMsg];
            var currentOffset = 6;
            for (var i = 0; i < countDeliveryMsg; i++)
            {
                var tempData = new byte[] { dumpM[currentOffset], dumpM[currentOffset + 1], dumpM[currentOffset + 2], dumpM[currentOffset + 3] };
                var b = BitConverter.ToInt32(tempData, 0);
                offsetList[i] = b - offset;
                currentOffset += 4;
            }
            offsetList[offsetList.Length - 1] = lastFrameAdr;
            // Descriptor lengths are the gaps between consecutive local descriptor positions.
            for (var i = 0; i < countDeliveryMsg; i++) lenDelivery[i] = offsetList[i + 1] - offsetList[i];
            for (var j = 0; j < countDeliveryMsg; j++)
            {
                var tempMsg = new List<byte>();
                for (var i = offsetList[j]; i < lenDelivery[j] + offsetList[j]; i++)
                {
                    tempMsg.Add(dumpM[i]);
                }
                // Records are appended, so delivery_List should arrive empty.
                delivery_List.Add(tempMsg);
            }
            var amountFramesList = GetAmountFrames(dumpM, countDeliveryMsg, offset);
            // Frames are sliced out first, then appended back to their records with the pointers
            // made local again.
            if (!GetLocalFrames(amountFramesList, offset, dumpM, ref delivery_List)) return false;
            if (!CompleteDelivery(amountFramesList, ref delivery_List)) return false;
            return true;
        }

        /// <summary>
        /// Like GetCountFramesDelivery, but it reads the index bytes from the image at each
        /// descriptor's local position, again giving -1 for a record with no used slots.
        /// </summary>
        private List<int> GetAmountFrames(byte[] dumpDelivery, int countDelivery, int offset)
        {
            var returnlist = new List<int>();
            for (var i = 0; i < countDelivery; i++)
            {
                var currentOffset = 6;
                var tempData = new byte[] { dumpDelivery[currentOffset + 4 * i], dumpDelivery[currentOffset + 4 * i + 1], dumpDelivery[currentOffset + 4 * i + 2], dumpDelivery[currentOffset + 4 * i + 3] };
                var a = BitConverter.ToInt32(tempData, 0) - offset;
                var temp = new List<int>();
                var t1 = dumpDelivery[a + 17];
                if (t1 != 0xFF)
                {
                    temp.Add(t1);
                }
                var t2 = dumpDelivery[a + 18];
                if (t2 != 0xFF)
                {
                    temp.Add(t2);
                }
                var t3 = dumpDelivery[a + 19];
                if (t3 != 0xFF)
                {
                    temp.Add(t3);
                }
                var t4 = dumpDelivery[a + 20];
                if (t4 != 0xFF)
                {
                    temp.Add(t4);
                }
                if (temp.Count != 0) returnlist.Add(temp.Max());
                else returnlist.Add(-1);
            }
            return returnlist;
        }

        /// <summary>
        /// Converts every frame pointer of every record to a local image index. Each frame then
        /// runs to the next pointer, and the last frame runs to the end of the image after the CRC
        /// is removed. Slices go to _localFramesDelivery in pointer order.
        /// </summary>
        private bool GetLocalFrames(List<int> amountFramesList, int offset, byte[] dumpM, ref List<List<byte>> delivery_List)
        {
            var offsetList = new List<int>();
            var offsetMap = new List<int>();
            for (var j = 0; j < delivery_List.Count; j++)
            {
                var offset1 = 22;
                for (var i = 0; i < amountFramesList[j] + 1; i++)
                {
                    offsetList.Add(BitConverter.ToInt32(new byte[] { delivery_List[j][offset1], delivery_List[j][offset1 + 1], delivery_List[j][offset1 + 2], delivery_List[j][offset1 + 3] }, 0) - offset);
                    offset1 += 4;
                }
            }
            offsetList.Add(dumpM.Length);
            var frames = 0;
            // A record with max index n has n+1 frames. Records at -1 add nothing.
            foreach (var i in amountFramesList) { if (i == -1) continue; frames += i + 1; }
            for (var i = 0; i < frames; i++) offsetMap.Add(offsetList[i + 1] - offsetList[i]);
            for (var i = 0; i < frames; i++)
            {
                var temp1 = new List<byte>();
                for (var j = offsetList[i]; j < offsetMap[i] + offsetList[i]; j++)
                {
                    temp1.Add(dumpM[j]);
                }
                _localFramesDelivery.Add(temp1);
            }
            return true;
        }

        /// <summary>
        /// Walks _localFramesDelivery with one running index across records. It appends each frame
        /// to its record and writes the pointer as the frame's offset within that record. The first
        /// frame starts right after the pointer block.
        /// </summary>
        private bool CompleteDelivery(List<int> amountFramesList, ref List<List<byte>> delivery_List)
        {
            var i1 = 0;
            for (var j = 0; j < delivery_List.Count; j++)
            {
                var offset2 = delivery_List[j].Count;
                var offsetToFrames = 22;
                for (var i = 0; i < amountFramesList[j] + 1; i++)
                {
                    for (var k = 0; k < _localFramesDelivery[i1].Count; k++)
                    {
                        delivery_List[j].Add(_localFramesDelivery[i1][k]);
                    }
                    // Writes the local offset over the absolute pointer read from the image.
                    var temp = BitConverter.GetBytes(offset2);
                    delivery_List[j][offsetToFrames] = temp[0];
                    delivery_List[j][offsetToFrames + 1] = temp[1];
                    delivery_List[j][offsetToFrames + 2] = temp[2];
                    delivery_List[j][offsetToFrames + 3] = temp[3];
                    offset2 += _localFramesDelivery[i1].Count;
                    offsetToFrames += 4;
                    i1++;
                }
            }
            return true;
        }

        /// <summary>
        /// Finds the first record that has any used frame slot. Its first pointer, converted to a
        /// local index, marks where the frame area begins.
        /// </summary>
        private int GetAddressFirstFrameDelivery(byte[] dumpM, int offset)
        {
            var a = 0;
            var countDeliveryMsg = BitConverter.ToUInt16(new byte[] { dumpM[0], dumpM[1] }, 0);
            var currentOffset = 6;
            for (var i = 0; i < countDeliveryMsg; i++)
            {
                var temp = new byte[] { dumpM[currentOffset], dumpM[currentOffset + 1], dumpM[currentOffset + 2], dumpM[currentOffset + 3] };
                currentOffset += 4;
                var k = BitConverter.ToInt32(temp, 0) - offset;
                var offset1 = k + 17;
                var offset2 = k + 18;
                var offset3 = k + 19;
                var offset4 = k + 20;
                var j = k + 22;
                var k0 = dumpM[offset1];
                var k1 = dumpM[offset2];
                var k2 = dumpM[offset3];
                var k3 = dumpM[offset4];
                if (k0 != 0xFF || k1 != 0xFF || k2 != 0xFF || k3 != 0xFF)
                {
                    var temp1 = new byte[] { dumpM[j], dumpM[j + 1], dumpM[j + 2], dumpM[j + 3] };
                    a = BitConverter.ToInt32(temp1, 0) - offset;
                }
                // Stops at the first nonzero result. Records with no frames leave it at 0, so the
                // scan continues.
                if (a != 0)
                {
                    break;
                }
            }
            // When no record has frames, the frame area is empty and the descriptors run to the
            // end of the image.
            if (a == 0) a = dumpM.Length;
            return a;
        }
    }
}
