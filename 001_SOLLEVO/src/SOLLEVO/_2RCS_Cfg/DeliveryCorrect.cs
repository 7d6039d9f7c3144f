/*
 * Reads and edits the delivery records in Map.GetInstance().delivery_List. Each record is a byte
 * array: bytes 0-1 hold a 16-bit database index read with BitConverter.ToInt16, bytes 8-9 hold one
 * count and bytes 10-11 hold another. Lookups return 1-based record positions, not 0-based
 * indexes, and return null instead of an empty list when nothing matches. DeleteDeliveries shifts
 * the position of every later record, so position lists taken before a delete no longer line up
 * after it.
 */
using System;
using System.Collections.Generic;
using System.Text;



using DevExpress.Xpo;

using System.IO.Ports;

using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    class DeliveryCorrect
    {
        /// <summary>
        /// Collects the 1-based position of each record whose bytes 0-1 equal indexDB. For example,
        /// matches at list indexes 0 and 3 give {1, 4}.
        /// </summary>
        public List<int> GetDeliveries_DB(int indexDB)
        {
            Map map = Map.GetInstance();
            if (map.delivery_List.Count == 0)
                return null;

            List<int> deliveries = new List<int>();
            for (int i = 0; i < map.delivery_List.Count; i++)
            {
                int indexDBCurrentDelivery = BitConverter.ToInt16(new byte[2] { map.delivery_List[i][0], map.delivery_List[i][1] }, 0);

                if (indexDBCurrentDelivery == indexDB)
                {
                    deliveries.Add(i + 1);
                }
            }

            if (deliveries.Count != 0)
                return deliveries;
            else
                return null;
        }

        public List<int> GetDeliveries_Records(int indexDB, int countRecords)
        {
            Map map = Map.GetInstance();
            if (map.delivery_List.Count == 0)
                return null;

            List<int> deliveries = new List<int>();
            for (int i = 0; i < map.delivery_List.Count; i++)
            {
                int indexDBCurrentDelivery = BitConverter.ToInt16(new byte[2] { map.delivery_List[i][0], map.delivery_List[i][1] }, 0);
                if (indexDBCurrentDelivery == indexDB)
                {
                    // ToInt16 is signed, so a count of 32768 or more in bytes 10-11 reads as
                    // negative and is never listed.
                    int value = BitConverter.ToInt16(new byte[2] { map.delivery_List[i][10], map.delivery_List[i][11] }, 0);
                    if (value > countRecords)
                    {
                        deliveries.Add(i + 1);
                    }
                }
            }

            if (deliveries.Count != 0)
                return deliveries;
            else
                return null;
        }

        public void DeleteDeliveries(int indexDB)
        {
            Map map = Map.GetInstance();
            if (map.delivery_List.Count == 0)
                return;

            for (int i = 0; i < map.delivery_List.Count; i++)
            {
                int indexDBCurrentDelivery = BitConverter.ToInt16(new byte[2] { map.delivery_List[i][0], map.delivery_List[i][1] }, 0);

                if (indexDBCurrentDelivery == indexDB)
                {
                    map.delivery_List.RemoveAt(i);
                    // Stepping back stops the loop from skipping the record that RemoveAt shifted
                    // into index i. With matches at indexes 2 and 3, the second moves to index 2
                    // and is checked next.
                    i--;
                }
            }
        }

        /// <summary>
        /// Lowers both counts of every record for indexDB to countRecords where they exceed it, and
        /// leaves smaller values as they are.
        /// </summary>
        public void CorrectDeliveries(int indexDB, int countRecords)
        {
            Map map = Map.GetInstance();
            if (map.delivery_List.Count == 0)
                return;

            for (int i = 0; i < map.delivery_List.Count; i++)
            {
                int indexDBCurrentDelivery = BitConverter.ToInt16(new byte[2] 
                { map.delivery_List[i][0], map.delivery_List[i][1] }, 0);
                if (indexDBCurrentDelivery == indexDB)
                {
                    int docStorageLength = BitConverter.ToInt16(new byte[2] 
                    { map.delivery_List[i][8], map.delivery_List[i][9] }, 0);
                    int value = BitConverter.ToInt16(new byte[2] 
                    { map.delivery_List[i][10], map.delivery_List[i][11] }, 0);

                    byte[] countStorage = new byte[0];
                    byte[] countDelivery = new byte[0];
                    if (docStorageLength > countRecords)
                    {
                        // GetBytes of an int gives four bytes; only the low two are written back
                        // into the 16-bit field.
                        countStorage = BitConverter.GetBytes(countRecords);
                        map.delivery_List[i][8] = countStorage[0];
                        map.delivery_List[i][9] = countStorage[1];
                    }
                    // Example on a little-endian machine: a value of 120 with countRecords 100
                    // rewrites bytes 10-11 as 0x64, 0x00, while a value of 80 is kept.
                    if (value > countRecords)
                    {
                        countDelivery = BitConverter.GetBytes(countRecords);
                        map.delivery_List[i][10] = countDelivery[0];
                        map.delivery_List[i][11] = countDelivery[1];
                    }
                }
            }
        }
    }
}
