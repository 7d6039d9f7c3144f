/*
 * Builds the device's binary configuration map from the form's controls and the editable database
 * collections, and clears the per-UART SRAM fields. CreateMap first copies the fixed header values
 * from the form into map fields. It then turns each section's records from hex strings into one
 * byte list per record, sums each section's record count and byte length, and writes those sums
 * both to the map field and, by field name, through FindAndReplInMap. Logical devices of type 2
 * are rebuilt with a 14-byte header followed by one 8-byte descriptor for each parameter picked by
 * a bit mask. The initialization, reset, test and protocol-104 blocks come last; ClearUART zeroes
 * the forty two-byte UART slots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Xpo;
using System.Xml.Serialization;


namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        /// <summary>
        /// Создание карты настроек из редактируемого представления базы данных
        /// </summary>
        private void CreateMap()
        {
            // The section lists are emptied first so that building the map again does not add
            // records after those of an earlier build.
            map.physicalDevises_List.Clear();
            map.logicalDevises_List.Clear();
            map.DataBases_List.Clear();
            map.tableTime_List.Clear();
            map.routes_List.Clear();
            map.ModBus_DiscInput.Clear();
            map.ModBus_LogCeel.Clear();
            map.ModBus_RegInput.Clear();
            // The decimal control value is cast to ushort and split into two bytes in the
            // machine's byte order, which is little-endian on the usual x86 Windows hosts; a value
            // above 65535 makes the decimal-to-ushort cast throw OverflowException.
            map.off_0_2_SerialNum = BitConverter.GetBytes((ushort)SerialNum.Value);
            map.off_2_1_NetAdr[0] = (byte)NetAdr.Value;
            // The speed, parity and stop-bit indices are cast to byte before GetSpeed; a combo box
            // with nothing selected has index -1, which becomes 255 in this unchecked cast.
            map.off_3_3_ParChanel[0] = GetSpeed((byte)link_speed1.SelectedIndex, (byte)link_parity1.SelectedIndex,
                                                                (byte)link_stop1.SelectedIndex);
            map.off_3_3_ParChanel[1] = GetSpeed((byte)link_speed2.SelectedIndex, (byte)link_parity2.SelectedIndex,
                                                                (byte)link_stop2.SelectedIndex);
            map.off_3_3_ParChanel[2] = GetSpeed((byte)link_speed3.SelectedIndex, (byte)link_parity3.SelectedIndex,
                                                                (byte)link_stop3.SelectedIndex);
            map.off_6_3_typeProtocolUART[0] = (byte)link_prot1.SelectedIndex;
            map.off_6_3_typeProtocolUART[1] = (byte)link_prot2.SelectedIndex;
            map.off_6_3_typeProtocolUART[2] = (byte)link_prot3.SelectedIndex;
            map.off_9_1_SRAMSize[0] = (byte)SRAM.Value;
            map.off_0A_1_TypeDevSPI1[0] = (byte)SPI1_Type.Value;
            // Volumes are stored divided by 8 and the decimal-to-ushort cast truncates, so 1000
            // gives 125 and 1001 gives 125 as well.
            map.off_0b_2_VolDev1SPI1 = BitConverter.GetBytes((ushort)(SPI1_1.Value / 8));
            map.off_0d_2_VolDev2SPI1 = BitConverter.GetBytes((ushort)(SPI1_2.Value / 8));
            map.off_0f_2_VolDev3SPI1 = BitConverter.GetBytes((ushort)(SPI1_3.Value / 8));
            map.off_11_2_VolDev4SPI1 = BitConverter.GetBytes((ushort)(SPI1_4.Value / 8));
            map.off_13_1_TypeDevSPI2[0] = (byte)SPI2_Type.Value;
            map.off_14_2_VolDev1SPI2 = BitConverter.GetBytes((ushort)(SPI2_1.Value / 8));
            map.off_16_2_VolDev2SPI2 = BitConverter.GetBytes((ushort)(SPI2_2.Value / 8));
            map.off_18_2_VolDev3SPI2 = BitConverter.GetBytes((ushort)(SPI2_3.Value / 8));
            map.off_1a_1_TypeDevI2C[0] = (byte)I2C_Type.Value;
            map.off_1b_2_VolA0I2C = BitConverter.GetBytes((ushort)(I2C_1.Value / 8));
            map.off_1d_2_VolA2I2C = BitConverter.GetBytes((ushort)(I2C_2.Value / 8));
            map.off_1f_2_VolA4I2C = BitConverter.GetBytes((ushort)(I2C_3.Value / 8));
            map.off_21_2_VolA6I2C = BitConverter.GetBytes((ushort)(I2C_4.Value / 8));
            map.off_0f3_2_RTC = BitConverter.GetBytes((ushort)RTC.Value);
            map.off_0f5_1_BKP[0] = (byte)BKP.Value;
            // This call comes after the header values above are set and before the section counts
            // and lengths below are written.
            WriteAllocMemInMap(false);

            string str;

            byte[] tempString = new byte[0];

            List<byte> comArr = new List<byte>();
            int count = 0;
            // Each physical device record becomes its own byte list, and count collects the total
            // bytes of all of them for the section length field.
            foreach (SOLLEVO._2RCS_DB.F_devices T_Device in T_F_Devices)
            {
                tempString = mainForm.HexStringToBytes(T_Device.BString);

                comArr = new List<byte>();
                for (int u = 0; u < tempString.Length; u++)
                    comArr.Add(tempString[u]);
                map.physicalDevises_List.Add(comArr);
                count += comArr.Count();
            }
            // The record count is cast to ushort and the total length to uint, each stored as
            // bytes; the same bytes then go into the map again under the field's name.
            map.off_23_2_FDevicesCount = BitConverter.GetBytes((ushort)map.physicalDevises_List.Count());
            FindAndReplInMap("off_23_2_FDevicesCount", map.off_23_2_FDevicesCount);
            map.off_2f_4_FDevicesLen = BitConverter.GetBytes((uint)count);
            FindAndReplInMap("off_2f_4_FDevicesLen", map.off_2f_4_FDevicesLen);

            count = 0;
            //****************************** КОНФИГУРАЦИЯ ЛОГИЧЕСКИХ УСТРОЙСТВ ********************************
            byte[] tempArr = new byte[2];
            foreach (SOLLEVO._2RCS_DB.L_Devices T_LDevice in T_L_Devices)
            {
                tempString = mainForm.HexStringToBytes(T_LDevice.BString);

                comArr = new List<byte>();

                // Only logical devices of type 2 are repacked; records of any other type are
                // copied unchanged by the loop below.
                if (T_LDevice.L_Id.Id_Dev.TypeDevice == 2)
                {
                    int len_hdr = 14;
                    byte[] preHeader;
                    preHeader = new byte[len_hdr];
                    // The first three source bytes are kept, but byte 3 is replaced by the new
                    // header length 14, although in the source it held the mask offset read below.
                    Array.Copy(tempString, preHeader, 3);
                    preHeader[3] = (byte)len_hdr;           // общий размер заголовка ЛУ
                    string strMask = string.Empty;
                    byte[] tempParam = new byte[0];

                    byte[] TypeForParam = new byte[8];

                    ushort byteIdx = 0,    // Идекс в массиве тестовых байт
                        paramCount = 0,  // считает сколько параметров используется
                        LAddress_F = 0;  // Логический адрес для формирования ответного кадра

                    string strBin = string.Empty;

                    
                    // The selection mask is tempString[4] bytes starting at offset tempString[3];
                    // each byte becomes an 8-character binary string whose character order is
                    // reversed before it is appended.
                    for(int i = tempString[3]; i < tempString[3] + tempString[4]; i++)
                    {
                        str = new string((Byte2Bin(tempString[i])).Reverse().ToArray());
                        strMask += str;
                    }

                    int k = 0;

                    // Parameters are fetched by the logical device's Id, and their order in this
                    // collection decides which mask character belongs to which parameter.
                    DevExpress.Xpo.XPCollection dataExp = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.Lparams), "Id_LD=" + T_LDevice.L_Id.Id.ToString());

                    foreach (SOLLEVO._2RCS_DB.Lparams parameters in dataExp)
                    {
                        // k advances for every parameter, selected or not, so character k of the
                        // mask always matches the k-th parameter; the mask must hold at least as
                        // many characters as there are parameters.
                        if (strMask[k] == '1')
                        {
                            // byteIdx sums Len over the selected parameters only, giving the data
                            // size of the whole frame written to header bytes 10 and 11.
                            byteIdx += (ushort)parameters.Len;

                            // Descriptor bytes 0-1 hold the device index and bytes 2-3 the
                            // parameter offset, each as a ushort in machine byte order.
                            tempArr = BitConverter.GetBytes((ushort)T_LDevice.L_Id.Rcx_IdxDev);
                            TypeForParam[0] = tempArr[0];
                            TypeForParam[1] = tempArr[1];
                            tempArr = BitConverter.GetBytes((ushort)parameters.Rcx_offset);
                            TypeForParam[2] = tempArr[0];
                            TypeForParam[3] = tempArr[1];
                            tempArr = mainForm.HexStringToBytes(parameters.Rcx_Type);
                            // The descriptor's byte 4 packs two nibbles: the low nibble of the
                            // type, then the low nibble of the length. For example, type "3" with
                            // length 2 gives 0x32. The type string is parsed as hex; the length
                            // is taken as a number.
                            strBin = Byte2Bin(tempArr[0]).Substring(4, 4);
                            tempArr = BitConverter.GetBytes(Convert.ToInt32(parameters.Rcx_Len));
                            strBin += Byte2Bin(tempArr[0]).Substring(4, 4);
                            TypeForParam[4] = Bin2Byte(strBin);

                            // Bytes 5-6 take LAddress_F before it is advanced, so the first
                            // selected parameter gets address 0.
                            tempArr = BitConverter.GetBytes(LAddress_F);
                            TypeForParam[5] = tempArr[0];
                            TypeForParam[6] = tempArr[1];

                            tempArr = mainForm.HexStringToBytes(parameters.Id_Type.id_type.ToString());
                            // Byte 7 packs the low 3 bits of the type id above the low 5 bits of
                            // (Len - 1). For example, type 1 with Len 4 gives 001 00011 = 0x23.
                            // Len 0 would give all ones in the length bits here.
                            strBin = Byte2Bin(tempArr[0]).Substring(5, 3);
                            tempArr = BitConverter.GetBytes(Convert.ToInt32(parameters.Len) - 1);
                            strBin += Byte2Bin(tempArr[0]).Substring(3, 5);
                            TypeForParam[7] = Bin2Byte(strBin);

                            // Concat returns a new array, so the same TypeForParam buffer can be
                            // refilled for the next parameter without changing descriptors already
                            // appended.
                            tempParam = tempParam.Concat(TypeForParam).ToArray();

                            paramCount++;

                            // Each selected parameter takes Len + 1 addresses; for selected
                            // lengths 2, 4 and 1 the addresses are 0, 3 and 8, byteIdx ends at 7
                            // and paramCount at 3.
                            LAddress_F += (ushort)(parameters.Len + 1);
                        }
                        ++k;
                    }

                    // The descriptor area length is 8 bytes per selected parameter, for example 24
                    // for three parameters.
                    tempArr = BitConverter.GetBytes((ushort)tempParam.Length);
                    preHeader[4] = tempArr[0];
                    preHeader[5] = tempArr[1];

                    // Source byte 5 moves to header byte 6 unchanged.
                    preHeader[6] = tempString[5];                      // пороги кадра (если кадр не готов ...) ?

                    // The maximum record count is read from source bytes 6-7; a value outside 1 to
                    // 8192 only shows a warning, and the build goes on with the value as it is.
                    ushort maxCountRec = BitConverter.ToUInt16(tempString, 6);    // Проверка максимального числа записей в драйвере, порты RCX равно 8192
                    if (maxCountRec < 1 || maxCountRec > 8192)
                    {
                        MessageBox.Show("Установленное значение(" + maxCountRec.ToString() + 
                            ")для параметра драйвера физического устройства RCX (максимального числа записей для чтения) не входит в диапазон 1...8192.", "Внимание! Ошибка!");
                    }

                    // These two bytes are copied raw whether or not the range check above passed.
                    preHeader[7] = tempString[6];                           // maxCountRec - нижний байт
                    preHeader[8] = tempString[7];                           // maxCountRec - верхний байт

                    // Header byte 9 packs the low nibble of the database type over the low nibble
                    // of the database index; type 2 with index 5 gives 0x25.
                    tempArr = BitConverter.GetBytes(Convert.ToInt32(T_LDevice.L_Id.Rcx_TypeBD));       // верхние разряды типа(зоны) БДРВ
                    strBin = Byte2Bin(tempArr[0]).Substring(4, 4);
                    tempArr = BitConverter.GetBytes(Convert.ToInt32(T_LDevice.L_Id.Rcx_IdxBD));        // нижние разряды нумерации(индекса) БДРВ
                    strBin += Byte2Bin(tempArr[0]).Substring(4, 4);
                    preHeader[9] =  Bin2Byte(strBin);

                    // With selected lengths 2, 4 and 1, bytes 10-11 get 7 and bytes 12-13 get 3.
                    tempArr = BitConverter.GetBytes(byteIdx);
                    preHeader[10] = tempArr[0];                             // IdxSizeFrame - байт считается для всего кадра
                    preHeader[11] = tempArr[1];

                    tempArr = BitConverter.GetBytes(paramCount);
                    preHeader[12] = tempArr[0];                             // RecSizeFrame - количество записей в кадре
                    preHeader[13] = tempArr[1];

                    // The 14-byte header and the descriptors replace tempString, so the shared
                    // copy loop below stores the rebuilt bytes in place of the record's own
                    // string.
                    preHeader = preHeader.Concat(tempParam).ToArray();

                    tempString = preHeader;
                }

                for (int u = 0; u < tempString.Length; u++)
                    comArr.Add(tempString[u]);
                map.logicalDevises_List.Add(comArr);
                count += comArr.Count();
            }
            // Count and length for logical devices are written in the same way as for physical
            // devices, with count summing both rebuilt and unchanged records.
            map.off_25_2_LDevicesCount = BitConverter.GetBytes((ushort)map.logicalDevises_List.Count());
            FindAndReplInMap("off_25_2_LDevicesCount", map.off_25_2_LDevicesCount);
            map.off_37_4_LDevicesLen = BitConverter.GetBytes((uint)count);
            FindAndReplInMap("off_37_4_LDevicesLen", map.off_37_4_LDevicesLen);

            // The database and time table sections each reset count and follow the same pattern:
            // one byte list per record, then count and length fields.
            count = 0;
            foreach (SOLLEVO._2RCS_DB.DB db in T_DB)
            {
                tempString = mainForm.HexStringToBytes(db.BString);

                comArr = new List<byte>();
                for (int u = 0; u < tempString.Length; u++)
                    comArr.Add(tempString[u]);
                map.DataBases_List.Add(comArr);
                count += comArr.Count();
            }
            map.off_27_2_DBCount = BitConverter.GetBytes((ushort)map.DataBases_List.Count());
            FindAndReplInMap("off_27_2_DBCount", map.off_27_2_DBCount);
            map.off_3f_4_DBLen = BitConverter.GetBytes((uint)count);
            FindAndReplInMap("off_3f_4_DBLen", map.off_3f_4_DBLen);

            count = 0;
            foreach (SOLLEVO._2RCS_DB.TimeTable timeTable in T_TimeTable)
            {
                tempString = mainForm.HexStringToBytes(timeTable.BString);

                comArr = new List<byte>();
                for (int u = 0; u < tempString.Length; u++)
                    comArr.Add(tempString[u]);
                map.tableTime_List.Add(comArr);
                count += comArr.Count();
            }
            map.off_29_2_TimeTableCount = BitConverter.GetBytes((ushort)map.tableTime_List.Count());
            FindAndReplInMap("off_29_2_TimeTableCount", map.off_29_2_TimeTableCount);
            map.off_47_4_TimeTableLen = BitConverter.GetBytes((uint)count);
            FindAndReplInMap("off_47_4_TimeTableLen", map.off_47_4_TimeTableLen);

            // Route strings go through helper.transliteStringToHEX and not through the hex parser;
            // count is not reset here and is reset again before the ModBus sections.
            int j = 0;

            foreach (SOLLEVO._2RCS_DB.Routes route in T_Routes)
            {
                map.routes_List.Add(helper.transliteStringToHEX(route.BString).ToList());
                count += map.routes_List[j].Count();
                j++;
            }
            // The route address and length fields are pushed to the map with the values they
            // already hold; nothing in this method computes them from the routes.
            FindAndReplInMap("off_7b_4_TRout_Adr", map.off_7b_4_TRout_Adr);
            FindAndReplInMap("off_7f_4_TRout_Len", map.off_7f_4_TRout_Len);

            // The ModBus cell, discrete input and register collections all add to one count, so
            // off_97 holds their combined byte length.
            count = 0;
            foreach (SOLLEVO._2RCS_DB.MB_Cell modbas_logCell in T_MB_Cell)
            {
                tempString = mainForm.HexStringToBytes(modbas_logCell.BString);

                comArr = new List<byte>();
                for (int u = 0; u < tempString.Length; u++)
                    comArr.Add(tempString[u]);
                map.ModBus_LogCeel.Add(comArr);
                count += comArr.Count();
            }

            foreach (SOLLEVO._2RCS_DB.MB_DInp DInputs in T_MB_DInp)
            {
                tempString = mainForm.HexStringToBytes(DInputs.BString);

                comArr = new List<byte>();
                for (int u = 0; u < tempString.Length; u++)
                    comArr.Add(tempString[u]);
                map.ModBus_DiscInput.Add(comArr);
                count += comArr.Count();
            }

            foreach (SOLLEVO._2RCS_DB.MB_Reg modbas_register in T_MB_Reg)
            {
                tempString = mainForm.HexStringToBytes(modbas_register.BString);

                comArr = new List<byte>();
                for (int u = 0; u < tempString.Length; u++)
                    comArr.Add(tempString[u]);
                map.ModBus_RegInput.Add(comArr);
                count += comArr.Count();
            }
            map.off_97_4_modBas_register_Len = BitConverter.GetBytes((uint)count);
            FindAndReplInMap("off_97_4_modBas_register_Len", map.off_97_4_modBas_register_Len);

            //****************************** КОНФИГУРАЦИЯ ИНИЦИАЛИЗАЦИИ ********************************
            Initialization.InitializationFromDB cInit1 = new Initialization.InitializationFromDB();
            // Five initialization slots are filled in order; a null result shows an error and
            // stops the loop, leaving the slots after it as they were.
            for (int x = 0; x < 5; x++)
            {
                List<byte> ret = cInit1.GetInitialization(dbc, x, RegId, false);
                if (ret == null)
                {
                    MessageBox.Show("При чтении данных инициализации из БД произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }

                // An empty result is stored as a new empty list and not as the returned list.
                if (ret.Count == 0)
                    map.initialization_UART_List[x] = new List<byte>();
                else
                    map.initialization_UART_List[x] = ret;
            }


            //****************************** КОНФИГУРАЦИЯ СБРОСА КОММУНИКАЦИОННЫХ УСТРОЙСТВ ********************************
            Initialization.ResetCommDevicesFromDB cInit2 = new Initialization.ResetCommDevicesFromDB();
            // The reset block works like the initialization block: five slots, a stop at the first
            // null, and a new empty list for an empty result.
            for (int x = 0; x < 5; x++)
            {
                List<byte> ret = cInit2.GetResetCommDevices(dbc, x, RegId, false);
                if (ret == null)
                {
                    MessageBox.Show("При чтении данных инициализации из БД произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }

                if (ret.Count == 0)
                    map.ResetCommDevices_List[x] = new List<byte>();
                else
                    map.ResetCommDevices_List[x] = ret;
            }

                 //****************************** КОНФИГУРАЦИЯ ТЕСТА ********************************
            data.TAT = new byte[0];
            // The test block is used only when there is exactly one TAT record; with zero or
            // several records data.TAT stays empty and the address field is not touched.
            if (T_TAT.Count == 1)
            {
                SOLLEVO._2RCS_DB.TAT tat = (SOLLEVO._2RCS_DB.TAT)T_TAT[0];
                if (tat.On && (tat.BString != null) && (tat.BString != ""))
                    data.TAT = mainForm.HexStringToBytes(tat.BString);
                else
                {
                    // A single test record that is switched off or has no string sets the test
                    // address to zero; its length below also comes out as zero.
                    map.off_83_4_Auto_Test_Adr = BitConverter.GetBytes(((uint)0));
                    FindAndReplInMap("off_83_4_Auto_Test_Adr", map.off_83_4_Auto_Test_Adr);    
                }
 
            }
            // The length is taken from data.TAT in every case, so it is 0 whenever no test bytes
            // were loaded.
            map.off_87_4_Auto_Test_Len = BitConverter.GetBytes(((uint)data.TAT.Length));
            FindAndReplInMap("off_87_4_Auto_Test_Len", map.off_87_4_Auto_Test_Len);

            //****************************** КОНФИГУРАЦИЯ ТАБЛИЦЫ УСТАВОК ПРОТОКОЛА 104 ********************************
            data.M104 = new byte[0];
            // Protocol-104 setpoints follow the same rule as the test block: one header record,
            // used only when IsNeed is set and its string is not empty.
            if (T_P104Head.Count == 1)
            {
                SOLLEVO._2RCS_DB.P104Head M104 = (SOLLEVO._2RCS_DB.P104Head)T_P104Head[0];
                if (M104.IsNeed && (M104.BString != null) && (M104.BString != ""))
                {
                    data.M104 = mainForm.HexStringToBytes(M104.BString);
                    // The group strings are appended after the header bytes in the order of the
                    // P104Groupss collection.
                    foreach (SOLLEVO._2RCS_DB.P104Groups Groups in M104.P104Groupss)
                        data.M104 = data.M104.Concat(mainForm.HexStringToBytes(Groups.BString)).ToArray();
                }
                else
                {
                    map.off_0fc_4_Addr_MEK104 = BitConverter.GetBytes(((uint)0));
                    FindAndReplInMap("off_0fc_4_Addr_MEK104", map.off_0fc_4_Addr_MEK104);    
                }
            }
            // The length covers the header plus all groups, or 0 when the block was not loaded.
            map.off_100_4_Len_MEK104 = BitConverter.GetBytes(((uint)data.M104.Length));
            FindAndReplInMap("off_100_4_Len_MEK104", map.off_100_4_Len_MEK104);

          

        }

        /// <summary>
        /// Очищаем поле для настроек UART в SRAM
        /// </summary>
        private void ClearUART()
        {
            // Each new byte[2] is zero-filled; there are 40 slots, 8 for each of UART1 to UART5,
            // at offsets 0xa3 through 0xf1 in steps of 2.
            map.off_0a3_2_UART1_SRAM = new byte[2];
            map.off_0a5_2_UART1_SRAM = new byte[2];
            map.off_0a7_2_UART1_SRAM = new byte[2];
            map.off_0a9_2_UART1_SRAM = new byte[2];
            map.off_0ab_2_UART1_SRAM = new byte[2];
            map.off_0ad_2_UART1_SRAM = new byte[2];
            map.off_0af_2_UART1_SRAM = new byte[2];
            map.off_0b1_2_UART1_SRAM = new byte[2];
            map.off_0b3_2_UART2_SRAM = new byte[2];
            map.off_0b5_2_UART2_SRAM = new byte[2];
            map.off_0b7_2_UART2_SRAM = new byte[2];
            map.off_0b9_2_UART2_SRAM = new byte[2];
            map.off_0bb_2_UART2_SRAM = new byte[2];
            map.off_0bd_2_UART2_SRAM = new byte[2];
            map.off_0bf_2_UART2_SRAM = new byte[2];
            map.off_0c1_2_UART2_SRAM = new byte[2];
            map.off_0c3_2_UART3_SRAM = new byte[2];
            map.off_0c5_2_UART3_SRAM = new byte[2];
            map.off_0c7_2_UART3_SRAM = new byte[2];
            map.off_0c9_2_UART3_SRAM = new byte[2];
            map.off_0cb_2_UART3_SRAM = new byte[2];
            map.off_0cd_2_UART3_SRAM = new byte[2];
            map.off_0cf_2_UART3_SRAM = new byte[2];
            map.off_0d1_2_UART3_SRAM = new byte[2];
            map.off_0d3_2_UART4_SRAM = new byte[2];
            map.off_0d5_2_UART4_SRAM = new byte[2];
            map.off_0d7_2_UART4_SRAM = new byte[2];
            map.off_0d9_2_UART4_SRAM = new byte[2];
            map.off_0db_2_UART4_SRAM = new byte[2];
            map.off_0dd_2_UART4_SRAM = new byte[2];
            map.off_0df_2_UART4_SRAM = new byte[2];
            map.off_0e1_2_UART4_SRAM = new byte[2];
            map.off_0e3_2_UART5_SRAM = new byte[2];
            map.off_0e5_2_UART5_SRAM = new byte[2];
            map.off_0e7_2_UART5_SRAM = new byte[2];
            map.off_0e9_2_UART5_SRAM = new byte[2];
            map.off_0eb_2_UART5_SRAM = new byte[2];
            map.off_0ed_2_UART5_SRAM = new byte[2];
            map.off_0ef_2_UART5_SRAM = new byte[2];
            map.off_0f1_2_UART5_SRAM = new byte[2];
        }
    }
}
