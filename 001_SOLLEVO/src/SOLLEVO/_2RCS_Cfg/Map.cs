/*
 * Builds and checks the binary configuration image for a controller's flash: a fixed 293-byte main
 * table of byte-array fields, followed by variable-length description blocks. One shared instance
 * holds the fields and record lists. CreateList fixes the field order, which ReadValueFields uses
 * to parse a dump and CreateMainTableConfiguration uses to serialize. CreateConfig first runs
 * CreateDescriptions, which lays the blocks end to end after the main table and writes each
 * block's address, length and count back into the fields by ref; it then serializes the main table
 * with a trailing CRC8, so the order of these two calls matters. AnalisisMainTable and TestConfig
 * check a read-back table's checksum and block addresses, and readValueModBus parses the ModBus
 * block into its three lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    sealed partial class Map
    {
        /// <summary>
        /// Serialized main table, sizeMainTable bytes long. CreateList replaces it with a zeroed
        /// array, so bytes past the last field stay zero and the final byte receives the CRC.
        /// </summary>
        private byte[] Map_main_table_out;
        /// <summary>
        /// All description blocks concatenated in the order CreateDescriptions writes them.
        /// CreateConfig places them right after the main table, so their first byte sits at
        /// absolute offset sizeMainTable.
        /// </summary>
        private byte[] commonDescriptions_out;

        /// <summary>
        /// Created by the static initializer and returned by GetInstance. Every caller shares its
        /// lists and fields, so data from one configuration stays until ClearLists or a new read
        /// overwrites it.
        /// </summary>
        private static Map _instance = new Map();

        // конструктор класса
        private Map()
        {
            // Field initializers from all parts of the class run before this body, so the field
            // arrays already exist when CreateList collects them. ReadValueFields therefore works
            // before any CreateConfig call.
            CreateList();
        }

        // получение объекта класса в единственном экземпляре
        public static Map GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Length of the main table including its trailing CRC byte. A description address must be
        /// at or beyond this value to pass TestOneBlock.
        /// </summary>
        public int SizeMainTable
        {
            get
            {
                return sizeMainTable;
            }
        }

        #region Methods

        /// <summary>
        /// Создать список полей основной таблицы
        /// </summary>
        private void CreateList()
        {
            // The list stores references to the field arrays, so it is rebuilt rather than
            // appended to. Code that assigns a new array to a field, as CreateDescriptionOfModBus
            // does, leaves the old reference in the list until the next CreateList.
            fields_List.Clear();

            Map_main_table_out = new byte[sizeMainTable];

            // The order of these adds is the byte layout: each field takes the next Length bytes,
            // so SerialNum is at 0, NetAdr at 2, ParChanel at 3, and so on, matching the hex
            // offset in each name. The current fields total 260 bytes (0x104).
            fields_List.Add(off_0_2_SerialNum);
            fields_List.Add(off_2_1_NetAdr);
            fields_List.Add(off_3_3_ParChanel);
            fields_List.Add(off_6_3_typeProtocolUART);
            fields_List.Add(off_9_1_SRAMSize);
            fields_List.Add(off_0A_1_TypeDevSPI1);
            fields_List.Add(off_0b_2_VolDev1SPI1);
            fields_List.Add(off_0d_2_VolDev2SPI1);
            fields_List.Add(off_0f_2_VolDev3SPI1);
            fields_List.Add(off_11_2_VolDev4SPI1);
            fields_List.Add(off_13_1_TypeDevSPI2);
            fields_List.Add(off_14_2_VolDev1SPI2);
            fields_List.Add(off_16_2_VolDev2SPI2);
            fields_List.Add(off_18_2_VolDev3SPI2);
            fields_List.Add(off_1a_1_TypeDevI2C);
            fields_List.Add(off_1b_2_VolA0I2C);
            fields_List.Add(off_1d_2_VolA2I2C);
            fields_List.Add(off_1f_2_VolA4I2C);
            fields_List.Add(off_21_2_VolA6I2C);
            fields_List.Add(off_23_2_FDevicesCount);
            fields_List.Add(off_25_2_LDevicesCount);
            fields_List.Add(off_27_2_DBCount);
            fields_List.Add(off_29_2_TimeTableCount);
            fields_List.Add(off_2b_4_FDevicesAdr);
            fields_List.Add(off_2f_4_FDevicesLen);
            fields_List.Add(off_33_4_LDevicesAdr);
            fields_List.Add(off_37_4_LDevicesLen);
            fields_List.Add(off_3b_4_DBAdr);
            fields_List.Add(off_3f_4_DBLen);
            fields_List.Add(off_43_4_TimeTableAdr);
            fields_List.Add(off_47_4_TimeTableLen);
            fields_List.Add(off_4b_4_UART1Adr);
            fields_List.Add(off_4f_4_UART1Len);
            fields_List.Add(off_53_4_UART2Adr);
            fields_List.Add(off_57_4_UART2Len);
            fields_List.Add(off_5b_4_UART3Adr);
            fields_List.Add(off_5f_4_UART3Len);
            fields_List.Add(off_63_4_UART4Adr);
            fields_List.Add(off_67_4_UART4Len);
            fields_List.Add(off_6b_4_UART5Adr);
            fields_List.Add(off_6f_4_UART5Len);
            fields_List.Add(off_73_4_PORT_IO_Adr);
            fields_List.Add(off_77_4_PORT_IO_Len);
            fields_List.Add(off_7b_4_TRout_Adr);
            fields_List.Add(off_7f_4_TRout_Len);
            fields_List.Add(off_83_4_Auto_Test_Adr);
            fields_List.Add(off_87_4_Auto_Test_Len);
            fields_List.Add(off_8b_4_TDeliv_Adr);
            fields_List.Add(off_8f_4_TDeliv_Len);
            fields_List.Add(off_93_4_modBas_register_Adr);
            fields_List.Add(off_97_4_modBas_register_Len);
            fields_List.Add(off_9b_4_Pasw_L0);
            fields_List.Add(off_9f_4_Pasw_L1);
            fields_List.Add(off_0a3_2_UART1_SRAM);
            fields_List.Add(off_0a5_2_UART1_SRAM);
            fields_List.Add(off_0a7_2_UART1_SRAM);
            fields_List.Add(off_0a9_2_UART1_SRAM);
            fields_List.Add(off_0ab_2_UART1_SRAM);
            fields_List.Add(off_0ad_2_UART1_SRAM);
            fields_List.Add(off_0af_2_UART1_SRAM);
            fields_List.Add(off_0b1_2_UART1_SRAM);
            fields_List.Add(off_0b3_2_UART2_SRAM);
            fields_List.Add(off_0b5_2_UART2_SRAM);
            fields_List.Add(off_0b7_2_UART2_SRAM);
            fields_List.Add(off_0b9_2_UART2_SRAM);
            fields_List.Add(off_0bb_2_UART2_SRAM);
            fields_List.Add(off_0bd_2_UART2_SRAM);
            fields_List.Add(off_0bf_2_UART2_SRAM);
            fields_List.Add(off_0c1_2_UART2_SRAM);
            fields_List.Add(off_0c3_2_UART3_SRAM);
            fields_List.Add(off_0c5_2_UART3_SRAM);
            fields_List.Add(off_0c7_2_UART3_SRAM);
            fields_List.Add(off_0c9_2_UART3_SRAM);
            fields_List.Add(off_0cb_2_UART3_SRAM);
            fields_List.Add(off_0cd_2_UART3_SRAM);
            fields_List.Add(off_0cf_2_UART3_SRAM);
            fields_List.Add(off_0d1_2_UART3_SRAM);
            fields_List.Add(off_0d3_2_UART4_SRAM);
            fields_List.Add(off_0d5_2_UART4_SRAM);
            fields_List.Add(off_0d7_2_UART4_SRAM);
            fields_List.Add(off_0d9_2_UART4_SRAM);
            fields_List.Add(off_0db_2_UART4_SRAM);
            fields_List.Add(off_0dd_2_UART4_SRAM);
            fields_List.Add(off_0df_2_UART4_SRAM);
            fields_List.Add(off_0e1_2_UART4_SRAM);
            fields_List.Add(off_0e3_2_UART5_SRAM);
            fields_List.Add(off_0e5_2_UART5_SRAM);
            fields_List.Add(off_0e7_2_UART5_SRAM);
            fields_List.Add(off_0e9_2_UART5_SRAM);
            fields_List.Add(off_0eb_2_UART5_SRAM);
            fields_List.Add(off_0ed_2_UART5_SRAM);
            fields_List.Add(off_0ef_2_UART5_SRAM);
            fields_List.Add(off_0f1_2_UART5_SRAM);
            fields_List.Add(off_0f3_2_RTC);
            fields_List.Add(off_0f5_1_BKP);
            fields_List.Add(off_0f6_4_Addr_ASCIIZ);
            fields_List.Add(off_0fa_2_Len_ASCIIZ);
            fields_List.Add(off_0fc_4_Addr_MEK104);
            fields_List.Add(off_100_4_Len_MEK104);
        }

        /// <summary>
        /// Copies eleven 2-byte volume values from a 23-byte array and skips byte 0: bytes 1–8 go
        /// to the four I2C fields, 9–16 to the four SPI1 devices and 17–22 to the three SPI2
        /// devices. A shorter array throws inside the try and returns false, with the fields before
        /// the failing index already overwritten.
        /// </summary>
        public bool SetMemory(byte[] dat_array_23byte)
        {
            byte[] dat = dat_array_23byte;
            try
            {
                this.off_1b_2_VolA0I2C[0] = dat[1]; this.off_1b_2_VolA0I2C[1] = dat[2];
                this.off_1d_2_VolA2I2C[0] = dat[3]; this.off_1d_2_VolA2I2C[1] = dat[4];
                this.off_1f_2_VolA4I2C[0] = dat[5]; this.off_1f_2_VolA4I2C[1] = dat[6];
                this.off_21_2_VolA6I2C[0] = dat[7]; this.off_21_2_VolA6I2C[1] = dat[8];

                this.off_0b_2_VolDev1SPI1[0] = dat[9]; this.off_0b_2_VolDev1SPI1[1] = dat[10];
                this.off_0d_2_VolDev2SPI1[0] = dat[11]; this.off_0d_2_VolDev2SPI1[1] = dat[12];
                this.off_0f_2_VolDev3SPI1[0] = dat[13]; this.off_0f_2_VolDev3SPI1[1] = dat[14];
                this.off_11_2_VolDev4SPI1[0] = dat[15]; this.off_11_2_VolDev4SPI1[1] = dat[16];

                this.off_14_2_VolDev1SPI2[0] = dat[17]; this.off_14_2_VolDev1SPI2[1] = dat[18];
                this.off_16_2_VolDev2SPI2[0] = dat[19]; this.off_16_2_VolDev2SPI2[1] = dat[20];
                this.off_18_2_VolDev3SPI2[0] = dat[21]; this.off_18_2_VolDev3SPI2[1] = dat[22];
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets fields main table values from flash micro controller
        /// </summary>
        /// <param name="dumpMT">main table flash list values of MC</param>
        /// <returns></returns>
        public bool AnalisisMainTable(byte[] dumpMT)
        {
            // расчет контрольной суммы дампа Main Table
            byte[] tmp = new byte[dumpMT.Length - 1];

            // Checks a main-table dump by recomputing CRC8 over every byte but the last and
            // comparing it with the last byte, the layout CreateMainTableConfiguration writes. It
            // only checks; ReadValueFields does the parsing. dumpMT needs at least one byte
            // because tmp is sized Length - 1.
            for (int z = 0; z < tmp.Length; z ++ )
            {
                tmp[z] = dumpMT[z];
            }

            byte crc = helper.CRC8_dallas(tmp);
            if (crc != dumpMT[dumpMT.Length - 1])
            {
                // A mismatch is reported through the shared data.codeError/textError pair rather
                // than an exception, so callers read them after a false result.
                data.codeError = 0x01F4; // 500
                data.textError = "Ошибка контрольной суммы конфигурации";
                return false;
            }

            return true;
        }

        /// <summary>
        /// output a value for filds of Map 
        /// </summary>
        /// <param name="dump"></param>
        /// <returns></returns>
        public bool ReadValueFields(byte[] dump)
        {
            // Fills every field, in fields_List order, from consecutive dump bytes; this is the
            // inverse of CreateMainTableConfiguration. Bytes after the last field, including the
            // CRC, are ignored. A dump shorter than the fields' total (now 260 bytes) throws and
            // returns false, leaving the earlier fields already overwritten.
            try
            {
                int position = 0;

                foreach (var field in fields_List)
                {
                    for (int i = 0; i < field.Length; i++)
                    {
                        field[i] = dump[position];
                        position++;
                    }
                }
                return true; // True + Массив fields_List
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the block descriptors read back from a main table. Address, count and length are
        /// decoded with BitConverter in the platform's byte order. The first failing block sets
        /// error 500 with its own text and ends the check.
        /// </summary>
        public bool TestConfig()
        {
            int adr = 0, 
                count = 0, 
                len = 0,
                len_descriptions = 0;

            #region Physical Devices
            // Counted blocks (physical and logical devices, databases, time tables) pass their
            // real count, so a block with count 0 passes whatever its address and length are.
            adr = System.BitConverter.ToInt32(off_2b_4_FDevicesAdr, 0);
            count = System.BitConverter.ToInt16(off_23_2_FDevicesCount, 0);
            len = System.BitConverter.ToInt32(off_2f_4_FDevicesLen, 0);
            len_descriptions += len;

            if (!TestOneBlock(adr, len, count))
            {
                data.codeError = 500; // 0x01F4
                data.textError = "Ошибка в описании физических устройств";
                return false;
            }
            #endregion

            #region Logical Devices
            adr = System.BitConverter.ToInt32(off_33_4_LDevicesAdr, 0);
            count = System.BitConverter.ToInt16(off_25_2_LDevicesCount, 0);
            len = System.BitConverter.ToInt32(off_37_4_LDevicesLen, 0);
            len_descriptions += len;

            if (!TestOneBlock(adr, len, count))
            {
                data.codeError = 500; // 0x01F4
                data.textError = "Ошибка в описании логических устройств";
                return false;
            }
            #endregion

            #region DataBass
            adr = System.BitConverter.ToInt32(off_3b_4_DBAdr, 0);
            count = System.BitConverter.ToInt16(off_27_2_DBCount, 0);
            len = System.BitConverter.ToInt32(off_3f_4_DBLen, 0);
            len_descriptions += len;

            if (!TestOneBlock(adr, len, count))
            {
                data.codeError = 500; // 0x01F4
                data.textError = "Ошибка в описании баз данных";
                return false;
            }
            #endregion

            #region Table of Time
            adr = System.BitConverter.ToInt32(off_43_4_TimeTableAdr, 0);
            count = System.BitConverter.ToInt16(off_29_2_TimeTableCount, 0);
            len = System.BitConverter.ToInt32(off_47_4_TimeTableLen, 0);
            len_descriptions += len;

            if (!TestOneBlock(adr, len, count))
            {
                data.codeError = 500; // 0x01F4
                data.textError = "Ошибка в описании таблиц времени опроса";
                return false;
            }
            #endregion

            #region Init UART 1
            adr = System.BitConverter.ToInt32(off_4b_4_UART1Adr, 0);
            len = System.BitConverter.ToInt32(off_4f_4_UART1Len, 0);
            len_descriptions += len;
            // A count of -1 forces TestOneBlock to check address and length. The adr + len test
            // skips a block whose address and length are both zero, so such a block counts as
            // absent.
            count = -1;

            if (adr + len != 0)
                if (!TestOneBlock(adr, len, count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании инициализации канала 1";
                    return false;
                } 
            #endregion

            #region Init UART 2
            adr = System.BitConverter.ToInt32(off_53_4_UART2Adr, 0);
            len = System.BitConverter.ToInt32(off_57_4_UART2Len, 0);
            len_descriptions += len;
            count = -1;

            if(adr+len != 0)
                if(!TestOneBlock(adr,len,count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании инициализации канала 2";
                    return false;
                }
            #endregion

            #region Init UART 3
            adr = System.BitConverter.ToInt32(off_5b_4_UART3Adr, 0);
            len = System.BitConverter.ToInt32(off_5f_4_UART3Len, 0);
            len_descriptions += len;
            count = -1;

            if (adr + len != 0)
                if (!TestOneBlock(adr, len, count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании инициализации канала 3";
                    return false;
                }
            #endregion

            #region Init UART 4
            adr = System.BitConverter.ToInt32(off_63_4_UART4Adr, 0);
            len = System.BitConverter.ToInt32(off_67_4_UART4Len, 0);
            len_descriptions += len;
            count = -1;

            if (adr + len != 0)
                if (!TestOneBlock(adr, len, count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании инициализации канала 4";
                    return false;
                }
            #endregion

            #region Init UART 5
            adr = System.BitConverter.ToInt32(off_6b_4_UART5Adr, 0);
            len = System.BitConverter.ToInt32(off_6f_4_UART5Len, 0);
            len_descriptions += len;
            count = -1;

            if (adr + len != 0)
                if (!TestOneBlock(adr, len, count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании инициализации канала 5";
                    return false;
                }
            #endregion

            #region Port i/o
            adr = System.BitConverter.ToInt32(off_73_4_PORT_IO_Adr, 0);
            len = System.BitConverter.ToInt32(off_77_4_PORT_IO_Len, 0);
            len_descriptions += len;
            count = -1;

            if (adr + len != 0)
                if (!TestOneBlock(adr, len, count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании инициализации канала 5";
                    return false;
                }
            #endregion

            #region Translating table
            adr = System.BitConverter.ToInt32(off_7b_4_TRout_Adr, 0);
            len = System.BitConverter.ToInt32(off_7f_4_TRout_Len, 0);
            len_descriptions += len;
            count = -1;

            if (adr + len != 0)
                if (!TestOneBlock(adr, len, count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании маршрутов";
                    return false;
                }
            #endregion

            #region auto test
            adr = System.BitConverter.ToInt32(off_83_4_Auto_Test_Adr, 0);
            len = System.BitConverter.ToInt32(off_87_4_Auto_Test_Len, 0);
            len_descriptions += len;
            count = -1;

            if (adr + len != 0)
                if (!TestOneBlock(adr, len, count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании таблиц автотестирования";
                    return false;
                }
            #endregion

            #region ASCIIZ
            adr = System.BitConverter.ToInt32(off_0f6_4_Addr_ASCIIZ, 0);
            // The ASCIIZ length field is only 2 bytes wide, so it is read as Int16.
            len = System.BitConverter.ToInt16(off_0fa_2_Len_ASCIIZ, 0);
            len_descriptions += len;
            count = -1;

            if (adr + len != 0)
                if (!TestOneBlock(adr, len, count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании точки учета";
                    return false;
                }
            #endregion

            #region M104
            adr = System.BitConverter.ToInt32(off_0fc_4_Addr_MEK104, 0);
            len = System.BitConverter.ToInt32(off_100_4_Len_MEK104, 0);
            len_descriptions += len;
            count = -1;

            if (adr + len != 0)
                if (!TestOneBlock(adr, len, count))
                {
                    data.codeError = 500; // 0x01F4
                    data.textError = "Ошибка в описании протокола МЭК104";
                    return false;
                }
            #endregion
            return true;
        }

        /// <summary>
        /// Passes when count is 0. Otherwise address and length must be non-zero and the address
        /// must be at least sizeMainTable, i.e. past the 293-byte table. Example: addr 293, len 10,
        /// count 3 passes; addr 100 fails because it points inside the table.
        /// </summary>
        private bool TestOneBlock(int addr, int len, int count)
        {
            if (count != 0)
            {
                if (addr == 0 || len == 0)
                    return false;
                if (!(addr > sizeMainTable - 1 ))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Empties every record list the descriptions are built from, including each of the five
        /// per-UART and five reset sub-lists; these must keep five entries for the fixed indexes to
        /// work. The main-table field arrays are left untouched.
        /// </summary>
        public void ClearLists()
        {
            physicalDevises_List.Clear();
            logicalDevises_List.Clear();
            DataBases_List.Clear();
            tableTime_List.Clear();
            routes_List.Clear();
            initialization_UART_List[0].Clear();
            initialization_UART_List[1].Clear();
            initialization_UART_List[2].Clear();
            initialization_UART_List[3].Clear();
            initialization_UART_List[4].Clear();
            ResetCommDevices_List[0].Clear();
            ResetCommDevices_List[1].Clear();
            ResetCommDevices_List[2].Clear();
            ResetCommDevices_List[3].Clear();
            ResetCommDevices_List[4].Clear();
            ModBus_LogCeel.Clear();
            ModBus_DiscInput.Clear();
            ModBus_RegInput.Clear();
            delivery_List.Clear();
        }

        /// <summary>
        /// Zeroes each byte of every field in fields_List in place and resets the four device,
        /// database and time-table counters. A field given a new array since the last CreateList is
        /// not reached.
        /// </summary>
        private bool clearAllFields()
        {
            try
            {
                int position = 0;

                foreach (var field in fields_List)
                {
                    for (int i = 0; i < field.Length; i++)
                    {
                        field[i] = 0;
                        position++;
                    }
                }

                countPhysicalDevises = 0;
                countLogicalDevises = 0;
                countDataBases = 0;
                countTimeTable = 0;
                
                return true; // True + Массив fields_List
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Parses a ModBus description: three UInt16 counts (logic cells, discrete inputs, register
        /// inputs), then records of 5, 6 and 15 bytes in that order, the layout
        /// CreateDescriptionOfModBus writes. Records are appended to the current lists, so call
        /// ClearLists first to replace them.
        /// </summary>
        public bool readValueModBus(byte[] dumpM)
        {
            if (dumpM.Length == 0)
                return false;

            // An empty dump returns false above, but a dump of 1 to 5 bytes makes BitConverter
            // throw here, and nothing catches it.
            ushort countLC = BitConverter.ToUInt16(dumpM, 0);
            ushort countDI = BitConverter.ToUInt16(dumpM, 2);
            ushort countRI = BitConverter.ToUInt16(dumpM, 4);

            // Size of header plus records. Example: counts 2, 1 and 1 give 6 + 10 + 6 + 15 = 37
            // bytes.
            int listLen = 6 + (countLC * 5) + (countDI * 6) + (countRI * 15);

            if (dumpM.Length == listLen)
                return false;

            // All three counts are zero, so there is nothing to read and no list changes.
            if (countLC + countDI + countRI == 0)
                return true;

            // offset is passed by ref through the three calls, so each list continues where the
            // previous one stopped.
            ushort offset = 6;

            if(countLC > 0)
                ModBus_Add2List(countLC, 5, ref offset, ModBus_LogCeel, dumpM);
            if(countDI > 0)
                ModBus_Add2List(countDI, 6, ref offset, ModBus_DiscInput, dumpM);
            if(countRI > 0)
                ModBus_Add2List(countRI, 15, ref offset, ModBus_RegInput, dumpM);

            return true;
        }

        /// <summary>
        /// Copies listcount records of listlen bytes from dumpM, starting at offset, and appends
        /// each as its own List&lt;byte&gt;. ToList builds a new list each time, so reusing part
        /// does not make entries share data. offset moves past the copied bytes and, being a
        /// ushort, wraps beyond 65535. A dump too short for the records throws from Array.Copy,
        /// uncaught here.
        /// </summary>
        private void ModBus_Add2List(ushort listcount, ushort listlen, ref ushort offset, List<List<byte>> DestList, byte[] dumpM)
        {
            byte[] part = new byte[listlen];
            List<byte> tmp = new List<byte>();

            for (int i = 0; i < listcount; i++)
            {
                Array.Copy(dumpM, offset, part, 0, listlen);
                offset = (ushort)(offset + listlen);
                tmp = part.ToList<byte>();
                DestList.Add(tmp);
            }
        }

        /// <summary>
        /// Create new configuration that contain data in flash 
        /// </summary>
        /// <returns></returns>
        public byte[] CreateConfig()
        {
            // Description  ==   Физ.устр   Лог.устр   БД       ТВО      Индив. иниц.      Коммуник. Устр    Маршруты  авто-тест  Адреса на поставку   MODBUS
            if (!CreateDescriptions())
            {
                // Both steps report failure the same way: error 500, one generic text and a null
                // result.
                data.textError = "Ошибка при создании конфигурации";
                data.codeError = 500;
                return null;
            }

            // Descriptions must be built first because they fill the address, length and count
            // fields that this step serializes. Swapping the two calls would store the previous
            // run's values.
            if (!CreateMainTableConfiguration())
            {
                data.textError = "Ошибка при создании конфигурации";
                data.codeError = 500;
                return null;
            }

            byte[] result = new byte[0];

            // The result is the main table followed by the descriptions, matching the absolute
            // offsets CreateDescriptions computed from sizeMainTable.
            result = result.Concat(Map_main_table_out).ToArray();
            result = result.Concat(commonDescriptions_out).ToArray();

            return result;
        }

        private bool CreateMainTableConfiguration()
        {
            try
            {
                // Re-collects the field references so that arrays assigned after the last
                // CreateList, such as the ModBus address and length, are the ones serialized. It
                // also replaces the output buffer with a zeroed one.
                CreateList();
                int position = 0;

                foreach (var field in fields_List)
                {
                    for (int i = 0; i < field.Length; i++)
                    {
                        // Fields are copied back to back from offset 0. If their total exceeded
                        // sizeMainTable, the index would throw and the method would return false.
                        Map_main_table_out[position] = field[i];
                        position++;
                    }
                }
                // вычисление и установка контрольной суммы
                byte[] tmp = new byte[Map_main_table_out.Length - 1];

                // The checksum covers every byte except the last one, which stores it. With 260
                // bytes of fields, bytes 260 to 291 are zero padding inside the checksum.
                for (int b = 0; b < tmp.Length; b++)
                {
                    tmp[b] = Map_main_table_out[b];
                }

                // вычисление контрольной суммы - используется стандартизованный вариант:
                //      0X31, 0xC1, 0x00
                byte crc = helper.CRC8_dallas(tmp);
                Map_main_table_out[Map_main_table_out.Length - 1] = crc;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends each description block to commonDescriptions_out in a fixed order: physical
        /// devices, logical devices, databases, time tables, UART 1–5 initialization, port I/O,
        /// routes, auto test, delivery, ModBus, ASCIIZ and MEK104. Before each block, mainOffset is
        /// set to sizeMainTable plus the bytes written so far, which is the block's absolute start
        /// in the final image. The serializer receives that offset and the block's main-table
        /// fields by ref.
        /// </summary>
        private bool CreateDescriptions()
        {
            commonDescriptions_out = new byte[0];

            #region Physical Devices

            // Example: the first block starts at 293; if it is 40 bytes long, the logical-device
            // block starts at 333.
            mainOffset = sizeMainTable;

             byte[] physicalDevises_out = _phis_log_db_tt.ArraysToMap(mainOffset, 
                            physicalDevises_List, ref off_23_2_FDevicesCount, 
                            ref off_2b_4_FDevicesAdr, ref off_2f_4_FDevicesLen);

             // For the first four blocks, a null result counts as failure only when data.codeError
             // is non-zero; a null with code 0 means the block is empty and is skipped. The code
             // is not reset here, so a non-zero value left from an earlier step also makes an
             // empty block fail.
             if (physicalDevises_out == null && data.codeError != 0) return false; 

             if (physicalDevises_out != null)
                commonDescriptions_out = physicalDevises_out;

            #endregion

            #region Logical Devices

             mainOffset = sizeMainTable + commonDescriptions_out.Length;

             byte[] logicalDevises_out = _phis_log_db_tt.ArraysToMap(mainOffset,
                            logicalDevises_List, ref off_25_2_LDevicesCount,
                            ref off_33_4_LDevicesAdr, ref off_37_4_LDevicesLen);

            if (logicalDevises_out == null && data.codeError != 0)
                return false;

             if (logicalDevises_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(logicalDevises_out).ToArray();

            #endregion

            #region Data Bases

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            byte[] DataBases_out = _phis_log_db_tt.ArraysToMap(mainOffset,
                           DataBases_List, ref off_27_2_DBCount,
                           ref off_3b_4_DBAdr, ref off_3f_4_DBLen);

            if (DataBases_out == null && data.codeError != 0)
                return false;

             if (DataBases_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(DataBases_out).ToArray();
            #endregion

            #region Table Time

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            byte[] tableTime_out = _phis_log_db_tt.ArraysToMap(mainOffset,
                           tableTime_List, ref off_29_2_TimeTableCount,
                           ref off_43_4_TimeTableAdr, ref off_47_4_TimeTableLen);

            if (tableTime_out == null && data.codeError != 0)
                return false;

             if (tableTime_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(tableTime_out).ToArray();
            #endregion

            #region UART_1
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            // The UART, port, route, auto-test, delivery and ASCIIZ results are not checked for
            // errors; a null result simply adds nothing.
            byte[] inUART1_out = _uart.ArraysToMap(mainOffset,
                           initialization_UART_List[0], ref off_4b_4_UART1Adr, ref  off_4f_4_UART1Len);

             if (inUART1_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(inUART1_out).ToArray();
            #endregion

            #region UART_2
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            byte[] inUART2_out = _uart.ArraysToMap(mainOffset,
                           initialization_UART_List[1], ref off_53_4_UART2Adr, ref off_57_4_UART2Len);

             if (inUART2_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(inUART2_out).ToArray();
            #endregion

            #region UART_3
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            byte[] inUART3_out = _uart.ArraysToMap(mainOffset,
                           initialization_UART_List[2], ref off_5b_4_UART3Adr, ref off_5f_4_UART3Len);

             if (inUART3_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(inUART3_out).ToArray();
            #endregion

            #region UART_4
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            byte[] inUART4_out = _uart.ArraysToMap(mainOffset,
                           initialization_UART_List[3], ref off_63_4_UART4Adr, ref off_67_4_UART4Len);

             if (inUART4_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(inUART4_out).ToArray();
            #endregion

            #region UART_5
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            byte[] inUART5_out = _uart.ArraysToMap(mainOffset,
                           initialization_UART_List[4], ref off_6b_4_UART5Adr, ref off_6f_4_UART5Len);

             if (inUART5_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(inUART5_out).ToArray();
            #endregion

            #region Port I/O
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            // The reset serializer takes the whole list of five sub-lists, whereas each UART block
            // passes a single sub-list.
            byte[] inPort_IO_out = ResetCommDev.ArraysToMap(mainOffset,
                           ResetCommDevices_List, ref off_73_4_PORT_IO_Adr, ref off_77_4_PORT_IO_Len);

             if (inPort_IO_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(inPort_IO_out).ToArray();
            #endregion

            #region Translating
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            byte[] outTRout_out = _route.ArraysToMap(mainOffset,
                           routes_List, ref off_7b_4_TRout_Adr, ref off_7f_4_TRout_Len);

             if (outTRout_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(outTRout_out).ToArray();
            #endregion

            #region Auto Test
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            // Auto-test input comes from data.TAT rather than from a list in this class.
            byte[] auto_test_out = _tat.ArraysToMap(mainOffset,
                ref off_83_4_Auto_Test_Adr, ref off_87_4_Auto_Test_Len, data.TAT);
            
             if (auto_test_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(auto_test_out).ToArray();
            #endregion

            #region Delivery Adress

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            byte[] outTDeliv_out = _deliveryClass.ArraysToMap(mainOffset,
                           delivery_List, ref off_8b_4_TDeliv_Adr, ref off_8f_4_TDeliv_Len);

             if (outTDeliv_out!=null)
                commonDescriptions_out = commonDescriptions_out.Concat(outTDeliv_out).ToArray();

            #endregion

            #region ModBus
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            // CreateDescriptionOfModBus appends its block itself and sets the ModBus address and
            // length fields.
            CreateDescriptionOfModBus();
            #endregion

            #region ASCIIZ
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            byte[] asciiz = _asciiz.ArraysToMap(mainOffset,
                ref off_0f6_4_Addr_ASCIIZ, ref off_0fa_2_Len_ASCIIZ);

            if (asciiz != null)
                commonDescriptions_out = commonDescriptions_out.Concat(asciiz).ToArray();
            #endregion

            #region MEK104
            mainOffset = sizeMainTable + commonDescriptions_out.Length;

            // The MEK104 block is built only when data.M104 has content; otherwise its address and
            // length fields keep their values.
            if (data.M104.Length !=0)
            {
                mainOffset = sizeMainTable + commonDescriptions_out.Length;

                uint countBlocks,
                     len,
                     offset = 0;

                // data.M104 holds 16 group entries of 8 bytes starting at byte 12: a 4-byte
                // address at 12 + i*8 and a 4-byte count at 16 + i*8. Each group with a non-zero
                // count gets the address mainOffset + 141 plus the counts of the earlier non-empty
                // groups. Groups with count 0 keep their address bytes.
                for (int i = 0; i < 16; i++)    // 0 Группа 
                {
                    if((countBlocks = System.BitConverter.ToUInt32(data.M104, 16+(i*8))) != 0)
                    {   // Сформируем корректный адрес для 1ого элемента программной структуры
                       // 141 is the header length: bytes 0–139 plus the CRC at 140. Example: with
                       // mainOffset 1000, group 0 with count 3 gets 1141 and the next non-empty
                       // group gets 1144.
                       len = (uint)(mainOffset + 141 + (long)offset);
                       offset += countBlocks;
                       byte[] adr_b = System.BitConverter.GetBytes(len);
                      
                        for (int l = 0; l < 4; l++)
                            {
                                data.M104[12+(i*8)+l] = adr_b[l];
                            }
                    }
                }


                // The CRC is computed after the addresses are written, so it covers them.
                // data.M104 must be at least 141 bytes long for this copy and for the store at
                // index 140.
                byte[] tmp = new byte[140];
                // Вычислим crc 140
                Array.Copy(data.M104, 0, tmp, 0, 140);

                byte crc = helper.CRC8_dallas(tmp);
                
                data.M104[140] = crc;

                byte[] Desc_M104 = _m104.ArraysToMap(mainOffset,
                    ref off_0fc_4_Addr_MEK104, ref off_100_4_Len_MEK104, data.M104);

                 if (Desc_M104 != null)
                    commonDescriptions_out = commonDescriptions_out.Concat(Desc_M104).ToArray();

                mainOffset = sizeMainTable + commonDescriptions_out.Length;
            }

            #endregion
            return true;
        }

        /// <summary>
        /// Serializes the ModBus lists as three UInt16 counts, then all logic-cell, discrete-input
        /// and register-input records in that order, then a CRC8 over everything before it.
        /// Example: one 5-byte logic cell gives 6 + 5 + 1 = 12 bytes.
        /// </summary>
        private void CreateDescriptionOfModBus()
        {
            byte[] ModBus_out = new byte[0];

            ModBus_out = ModBus_out.Concat(System.BitConverter.GetBytes((ushort)ModBus_LogCeel.Count)).ToArray();
            ModBus_out = ModBus_out.Concat(System.BitConverter.GetBytes((ushort)ModBus_DiscInput.Count)).ToArray();
            ModBus_out = ModBus_out.Concat(System.BitConverter.GetBytes((ushort)ModBus_RegInput.Count)).ToArray();

            for(int i = 0; i < ModBus_LogCeel.Count; i++)
            {
                ModBus_out = ModBus_out.Concat(ModBus_LogCeel[i].ToArray()).ToArray();
            }
            for (int i = 0; i < ModBus_DiscInput.Count; i++)
            {
                ModBus_out = ModBus_out.Concat(ModBus_DiscInput[i].ToArray()).ToArray();
            }
            for (int i = 0; i < ModBus_RegInput.Count; i++)
            {
                ModBus_out = ModBus_out.Concat(ModBus_RegInput[i].ToArray()).ToArray();
            }

            // рассчет crc
            byte[] tmp = ModBus_out;
            byte[] tmp1 = new byte[1];
            tmp1[0] = helper.CRC8_dallas(ModBus_out);

            ModBus_out = tmp.Concat(tmp1).ToArray();

            // The block is appended and pointed to only when it has records. With all lists empty,
            // the address and length fields get fresh 4-byte zero arrays, which TestConfig treats
            // as absent. Either way, new arrays replace both fields, so fields_List must be
            // rebuilt before serializing.
            if (ModBus_LogCeel.Count + ModBus_DiscInput.Count + ModBus_RegInput.Count > 0)
            {
                off_93_4_modBas_register_Adr = System.BitConverter.GetBytes((uint)mainOffset);
                off_97_4_modBas_register_Len = System.BitConverter.GetBytes((uint)ModBus_out.Length);
                commonDescriptions_out = commonDescriptions_out.Concat(ModBus_out).ToArray();
                // Moves mainOffset past the block; CreateDescriptions recomputes it from the
                // buffer length anyway.
                mainOffset += ModBus_out.Length;
            }
            else
            {
                off_93_4_modBas_register_Adr = new byte[4];
                off_97_4_modBas_register_Len = new byte[4];
            }
        }

        #endregion

        #region Fields 

        /// <summary>
        /// Absolute offset in the combined image where the next description block starts.
        /// CreateDescriptions sets it before each block, and CreateDescriptionOfModBus uses it.
        /// </summary>
        private int mainOffset = 0;
        // Длина основной таблцы
        private int sizeMainTable = 293;

        public byte[] RealDeliveryAdr = new byte[4];

        #endregion Fields
    }
}
