/*
 * Moves one table between its stored bytes and a map block. ArraysToMap returns a fresh copy of
 * the bytes and writes their length, and their offset when data.changeAddress is set, into 4-byte
 * fields. MapToArrays accepts a dump of at least 141 bytes as data.M104.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SOLLEVO._2RCS_Cfg
{
    class MEK104_Class
    {
        #region Преобразование в map-формат

        public byte[] ArraysToMap(int offset,
            ref byte[] devicesAdr_field_map,
            ref byte[] devicesLen_field_map, byte[]_table104)
        {
            byte[] _table104_list = new byte[0];

            // An empty table yields null and leaves both ref fields untouched.
            if (_table104.Length == 0) return null;
            try
            {
                _table104_list = _table104_list.ToArray().Concat(_table104).ToArray();
                devicesLen_field_map = BitConverter.GetBytes((UInt32)(_table104_list.Length));
                if (data.changeAddress) devicesAdr_field_map  = BitConverter.GetBytes(offset);
                return _table104_list;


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
            if (dumpDescription.Length < 141) return false;

            // The dump array itself, not a copy, becomes data.M104.
            data.M104 = dumpDescription;

            return true;
        }
        #endregion
    }
}
