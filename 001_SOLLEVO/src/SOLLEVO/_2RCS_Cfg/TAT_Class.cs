/*
 * Packs and unpacks one table as the 104 class does, except that ArraysToMap appends a one-byte
 * checksum from helper.CRC8_dallas. MapToArrays accepts only an 8-byte dump and keeps its first
 * seven bytes in data.TAT.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SOLLEVO._2RCS_Cfg
{
    class TAT_Class
    {
        #region Преобразование в map-формат

        public byte[] ArraysToMap(int offset,
            ref byte[] devicesAdr_field_map,
            ref byte[] devicesLen_field_map, byte[] _tableAT) 
        {
            byte[] _tableAT_list = new byte[0];
            
            if (_tableAT.Length == 0) return null;
            try
            {
                _tableAT_list = _tableAT_list.ToArray().Concat(_tableAT).ToArray();
                // The checksum covers only the table bytes and becomes the last byte. The reported
                // length therefore counts it: a 7-byte table gives 8.
                _tableAT_list = _tableAT_list.ToArray().Concat(new byte [] {helper.CRC8_dallas(_tableAT)}).ToArray();
                devicesLen_field_map = BitConverter.GetBytes((UInt32)(_tableAT_list.Length));
                if (data.changeAddress) devicesAdr_field_map = BitConverter.GetBytes(offset);
                return _tableAT_list;


            }
            catch
            {
                return null;

            }
        }

        #endregion


        #region Преобразование в символьный формат

        public bool MapToArrays(byte[] dumpDescription) 
        {
            // The dump must be seven data bytes plus the trailing checksum byte. That byte is
            // dropped and not verified.
            if (dumpDescription.Length != 8) return false;

            data.TAT = new byte[7];
            for (int i = 0; i < 7; i++) data.TAT[i] = dumpDescription[i];

            return true;
        }
        #endregion

    }
}
