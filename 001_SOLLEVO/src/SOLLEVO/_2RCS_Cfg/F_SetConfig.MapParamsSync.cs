/*
 * Moves the device parameter map between the in-memory map object and the T_Map_Params collection,
 * one named field at a time and in both directions. CopyMapFromBD fills each map member through
 * GetFieldValue and then clears the collection's filter. CopyMap2BD sends each member back through
 * FindAndReplInMap, then commits the collection's unit of work and reloads it. Both methods walk
 * the same list of names in the same order, so a field added to one list must also be added to the
 * other, or it will load without ever being saved, or be saved without ever being loaded. The map
 * object is the state both methods share with the rest of the form.
 */
using System;
using System.Data;

using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        // -------------------------------------------------------------------
        private void CopyMapFromBD()
        {
           	// Основные параметры
            map.off_0_2_SerialNum = GetFieldValue("off_0_2_SerialNum");
            // Each string key is spelled exactly like the map member it fills. A typo in the
            // string still compiles, but then the member is filled from whatever field that other
            // name selects.
            map.off_2_1_NetAdr = GetFieldValue("off_2_1_NetAdr");
            map.off_3_3_ParChanel = GetFieldValue("off_3_3_ParChanel");
            map.off_6_3_typeProtocolUART = GetFieldValue("off_6_3_typeProtocolUART");
            map.off_9_1_SRAMSize = GetFieldValue("off_9_1_SRAMSize");

            // Конфигурация последовательных устройств для SPI1
            map.off_0A_1_TypeDevSPI1 = GetFieldValue("off_0A_1_TypeDevSPI1");
            // Each VolDev entry has an AUTO_ twin under the same name. Both are read here and both
            // are written back in CopyMap2BD, so the pair should be added or removed together in
            // both methods.
            map.off_0b_2_VolDev1SPI1 = GetFieldValue("off_0b_2_VolDev1SPI1");
            map.AUTO_off_0b_2_VolDev1SPI1 = GetFieldValue("AUTO_off_0b_2_VolDev1SPI1");
            map.off_0d_2_VolDev2SPI1 = GetFieldValue("off_0d_2_VolDev2SPI1");
            map.AUTO_off_0d_2_VolDev2SPI1 = GetFieldValue("AUTO_off_0d_2_VolDev2SPI1");
            map.off_0f_2_VolDev3SPI1 = GetFieldValue("off_0f_2_VolDev3SPI1");
            map.AUTO_off_0f_2_VolDev3SPI1 = GetFieldValue("AUTO_off_0f_2_VolDev3SPI1");
            map.off_11_2_VolDev4SPI1 = GetFieldValue("off_11_2_VolDev4SPI1");
            map.AUTO_off_11_2_VolDev4SPI1 = GetFieldValue("AUTO_off_11_2_VolDev4SPI1");

            // Конфигурация последовательных устройств для SPI2
            map.off_13_1_TypeDevSPI2 = GetFieldValue("off_13_1_TypeDevSPI2");
            // SPI2 lists three devices where SPI1 lists four. Its name prefixes step by two (14,
            // 16, 18), matching the 2 in the middle of each name.
            map.off_14_2_VolDev1SPI2 = GetFieldValue("off_14_2_VolDev1SPI2");
            map.AUTO_off_14_2_VolDev1SPI2 = GetFieldValue("AUTO_off_14_2_VolDev1SPI2");
            map.off_16_2_VolDev2SPI2 = GetFieldValue("off_16_2_VolDev2SPI2");
            map.AUTO_off_16_2_VolDev2SPI2 = GetFieldValue("AUTO_off_16_2_VolDev2SPI2");
            map.off_18_2_VolDev3SPI2 = GetFieldValue("off_18_2_VolDev3SPI2");
            map.AUTO_off_18_2_VolDev3SPI2 = GetFieldValue("AUTO_off_18_2_VolDev3SPI2");

            // Конфигурация последовательных устройств для I2C
            map.off_1a_1_TypeDevI2C = GetFieldValue("off_1a_1_TypeDevI2C");
            // The I2C entries follow the same paired pattern. Their prefixes run 1b, 1d, 1f, 21,
            // each two above the last.
            map.off_1b_2_VolA0I2C = GetFieldValue("off_1b_2_VolA0I2C");
            map.AUTO_off_1b_2_VolA0I2C = GetFieldValue("AUTO_off_1b_2_VolA0I2C");
            map.off_1d_2_VolA2I2C = GetFieldValue("off_1d_2_VolA2I2C");
            map.AUTO_off_1d_2_VolA2I2C = GetFieldValue("AUTO_off_1d_2_VolA2I2C");
            map.off_1f_2_VolA4I2C = GetFieldValue("off_1f_2_VolA4I2C");
            map.AUTO_off_1f_2_VolA4I2C = GetFieldValue("AUTO_off_1f_2_VolA4I2C");
            map.off_21_2_VolA6I2C = GetFieldValue("off_21_2_VolA6I2C");
            map.AUTO_off_21_2_VolA6I2C = GetFieldValue("AUTO_off_21_2_VolA6I2C");

            // Таблица прошивки
            map.off_23_2_FDevicesCount = GetFieldValue("off_23_2_FDevicesCount");
            // In this table each name carries a hex prefix and a byte count, and the next prefix
            // is the previous one plus that count. For example, 23 plus 2 gives 25, and 29 plus 2
            // gives 2b, where the four-byte entries begin. Keeping this pattern when adding an
            // entry makes any gap or overlap visible in the list of names.
            map.off_25_2_LDevicesCount = GetFieldValue("off_25_2_LDevicesCount");
            map.off_27_2_DBCount = GetFieldValue("off_27_2_DBCount");
            map.off_29_2_TimeTableCount = GetFieldValue("off_29_2_TimeTableCount");
            // From here on, entries come in Adr/Len pairs of four bytes each: 2b plus 4 gives 2f,
            // and 2f plus 4 gives 33 for the next pair.
            map.off_2b_4_FDevicesAdr = GetFieldValue("off_2b_4_FDevicesAdr");
            map.off_2f_4_FDevicesLen = GetFieldValue("off_2f_4_FDevicesLen");
            map.off_33_4_LDevicesAdr = GetFieldValue("off_33_4_LDevicesAdr");
            map.off_37_4_LDevicesLen = GetFieldValue("off_37_4_LDevicesLen");
            map.off_3b_4_DBAdr = GetFieldValue("off_3b_4_DBAdr");
            map.off_3f_4_DBLen = GetFieldValue("off_3f_4_DBLen");
            map.off_43_4_TimeTableAdr = GetFieldValue("off_43_4_TimeTableAdr");
            map.off_47_4_TimeTableLen = GetFieldValue("off_47_4_TimeTableLen");
            map.off_4b_4_UART1Adr = GetFieldValue("off_4b_4_UART1Adr");
            map.off_4f_4_UART1Len = GetFieldValue("off_4f_4_UART1Len");
            map.off_53_4_UART2Adr = GetFieldValue("off_53_4_UART2Adr");
            map.off_57_4_UART2Len = GetFieldValue("off_57_4_UART2Len");
            map.off_5b_4_UART3Adr = GetFieldValue("off_5b_4_UART3Adr");
            map.off_5f_4_UART3Len = GetFieldValue("off_5f_4_UART3Len");
            map.off_63_4_UART4Adr = GetFieldValue("off_63_4_UART4Adr");
            map.off_67_4_UART4Len = GetFieldValue("off_67_4_UART4Len");
            map.off_6b_4_UART5Adr = GetFieldValue("off_6b_4_UART5Adr");
            map.off_6f_4_UART5Len = GetFieldValue("off_6f_4_UART5Len");
            map.off_73_4_PORT_IO_Adr = GetFieldValue("off_73_4_PORT_IO_Adr");
            map.off_77_4_PORT_IO_Len = GetFieldValue("off_77_4_PORT_IO_Len");
            map.off_7b_4_TRout_Adr = GetFieldValue("off_7b_4_TRout_Adr");
            map.off_7f_4_TRout_Len = GetFieldValue("off_7f_4_TRout_Len");
            map.off_83_4_Auto_Test_Adr = GetFieldValue("off_83_4_Auto_Test_Adr");
            map.off_87_4_Auto_Test_Len = GetFieldValue("off_87_4_Auto_Test_Len");
            map.off_8b_4_TDeliv_Adr = GetFieldValue("off_8b_4_TDeliv_Adr");
            map.off_8f_4_TDeliv_Len = GetFieldValue("off_8f_4_TDeliv_Len");
            map.off_93_4_modBas_register_Adr = GetFieldValue("off_93_4_modBas_register_Adr");
            map.off_97_4_modBas_register_Len = GetFieldValue("off_97_4_modBas_register_Len");
            // The two password fields are loaded exactly as stored, zero included. The
            // substitution for a zero value happens only when saving, in CopyMap2BD.
            map.off_9b_4_Pasw_L0 = GetFieldValue("off_9b_4_Pasw_L0");
            map.off_9f_4_Pasw_L1 = GetFieldValue("off_9f_4_Pasw_L1");

            // Forty two-byte SRAM entries follow, eight for each of the five UARTs. UART1 starts
            // at 0a3, and 0a3 plus eight times 2 gives 0b3, where UART2 starts. The last one, 0f1,
            // ends just before 0f3.
            map.off_0a3_2_UART1_SRAM = GetFieldValue("off_0a3_2_UART1_SRAM");
            map.off_0a5_2_UART1_SRAM = GetFieldValue("off_0a5_2_UART1_SRAM");
            map.off_0a7_2_UART1_SRAM = GetFieldValue("off_0a7_2_UART1_SRAM");
            map.off_0a9_2_UART1_SRAM = GetFieldValue("off_0a9_2_UART1_SRAM");
            map.off_0ab_2_UART1_SRAM = GetFieldValue("off_0ab_2_UART1_SRAM");
            map.off_0ad_2_UART1_SRAM = GetFieldValue("off_0ad_2_UART1_SRAM");
            map.off_0af_2_UART1_SRAM = GetFieldValue("off_0af_2_UART1_SRAM");
            map.off_0b1_2_UART1_SRAM = GetFieldValue("off_0b1_2_UART1_SRAM");
            map.off_0b3_2_UART2_SRAM = GetFieldValue("off_0b3_2_UART2_SRAM");
            map.off_0b5_2_UART2_SRAM = GetFieldValue("off_0b5_2_UART2_SRAM");
            map.off_0b7_2_UART2_SRAM = GetFieldValue("off_0b7_2_UART2_SRAM");
            map.off_0b9_2_UART2_SRAM = GetFieldValue("off_0b9_2_UART2_SRAM");
            map.off_0bb_2_UART2_SRAM = GetFieldValue("off_0bb_2_UART2_SRAM");
            map.off_0bd_2_UART2_SRAM = GetFieldValue("off_0bd_2_UART2_SRAM");
            map.off_0bf_2_UART2_SRAM = GetFieldValue("off_0bf_2_UART2_SRAM");
            map.off_0c1_2_UART2_SRAM = GetFieldValue("off_0c1_2_UART2_SRAM");
            map.off_0c3_2_UART3_SRAM = GetFieldValue("off_0c3_2_UART3_SRAM");
            map.off_0c5_2_UART3_SRAM = GetFieldValue("off_0c5_2_UART3_SRAM");
            map.off_0c7_2_UART3_SRAM = GetFieldValue("off_0c7_2_UART3_SRAM");
            map.off_0c9_2_UART3_SRAM = GetFieldValue("off_0c9_2_UART3_SRAM");
            map.off_0cb_2_UART3_SRAM = GetFieldValue("off_0cb_2_UART3_SRAM");
            map.off_0cd_2_UART3_SRAM = GetFieldValue("off_0cd_2_UART3_SRAM");
            map.off_0cf_2_UART3_SRAM = GetFieldValue("off_0cf_2_UART3_SRAM");
            map.off_0d1_2_UART3_SRAM = GetFieldValue("off_0d1_2_UART3_SRAM");
            map.off_0d3_2_UART4_SRAM = GetFieldValue("off_0d3_2_UART4_SRAM");
            map.off_0d5_2_UART4_SRAM = GetFieldValue("off_0d5_2_UART4_SRAM");
            map.off_0d7_2_UART4_SRAM = GetFieldValue("off_0d7_2_UART4_SRAM");
            map.off_0d9_2_UART4_SRAM = GetFieldValue("off_0d9_2_UART4_SRAM");
            map.off_0db_2_UART4_SRAM = GetFieldValue("off_0db_2_UART4_SRAM");
            map.off_0dd_2_UART4_SRAM = GetFieldValue("off_0dd_2_UART4_SRAM");
            map.off_0df_2_UART4_SRAM = GetFieldValue("off_0df_2_UART4_SRAM");
            map.off_0e1_2_UART4_SRAM = GetFieldValue("off_0e1_2_UART4_SRAM");
            map.off_0e3_2_UART5_SRAM = GetFieldValue("off_0e3_2_UART5_SRAM");
            map.off_0e5_2_UART5_SRAM = GetFieldValue("off_0e5_2_UART5_SRAM");
            map.off_0e7_2_UART5_SRAM = GetFieldValue("off_0e7_2_UART5_SRAM");
            map.off_0e9_2_UART5_SRAM = GetFieldValue("off_0e9_2_UART5_SRAM");
            map.off_0eb_2_UART5_SRAM = GetFieldValue("off_0eb_2_UART5_SRAM");
            map.off_0ed_2_UART5_SRAM = GetFieldValue("off_0ed_2_UART5_SRAM");
            map.off_0ef_2_UART5_SRAM = GetFieldValue("off_0ef_2_UART5_SRAM");
            map.off_0f1_2_UART5_SRAM = GetFieldValue("off_0f1_2_UART5_SRAM");
            // RTC takes two bytes at 0f3 and BKP one byte at 0f5, so the next prefix is 0f6.
            map.off_0f3_2_RTC = GetFieldValue("off_0f3_2_RTC");
            map.off_0f5_1_BKP = GetFieldValue("off_0f5_1_BKP");

            // The ASCIIZ and MEK104 entries keep the chain going: 0f6 plus 4 gives 0fa, 0fa plus 2
            // gives 0fc, and 0fc plus 4 gives 100.
            map.off_0f6_4_Addr_ASCIIZ = GetFieldValue("off_0f6_4_Addr_ASCIIZ");
            map.off_0fa_2_Len_ASCIIZ = GetFieldValue("off_0fa_2_Len_ASCIIZ");
            map.off_0fc_4_Addr_MEK104 = GetFieldValue("off_0fc_4_Addr_MEK104");
            // This is the last read. After it, the filter of T_Map_Params is set to null, so the
            // collection is left unfiltered when the method returns.
            map.off_100_4_Len_MEK104 = GetFieldValue("off_100_4_Len_MEK104");

            ((XPBaseCollection)this.T_Map_Params).Filter = null;
        }
        // -------------------------------------------------------------

        void CopyMap2BD()
        {
            // Серийный номер устройства
            map.off_0_2_SerialNum = BitConverter.GetBytes((UInt16)DefRegRecord.SN);
            // The serial number is not taken from the loaded map. It is rebuilt from
            // DefRegRecord.SN as a UInt16, which BitConverter turns into two bytes in the
            // machine's byte order, matching the 2 in the name. The map member itself is
            // overwritten first, so after saving, the map and the stored field hold the same
            // bytes.
            FindAndReplInMap("off_0_2_SerialNum", map.off_0_2_SerialNum);

            // Основные параметры
            FindAndReplInMap("off_2_1_NetAdr", map.off_2_1_NetAdr);
            // Each call pairs a field name with the map member's current byte array. The order
            // matches CopyMapFromBD, which makes it easy to check the two lists against each
            // other.
            FindAndReplInMap("off_3_3_ParChanel", map.off_3_3_ParChanel);
            FindAndReplInMap("off_6_3_typeProtocolUART", map.off_6_3_typeProtocolUART);
            FindAndReplInMap("off_9_1_SRAMSize", map.off_9_1_SRAMSize);

            // Конфигурация последовательных устройств для SPI1
            FindAndReplInMap("off_0A_1_TypeDevSPI1", map.off_0A_1_TypeDevSPI1);
            // Every VolDev value is written together with its AUTO_ twin, so both members of each
            // pair reach the store.
            FindAndReplInMap("off_0b_2_VolDev1SPI1", map.off_0b_2_VolDev1SPI1);
            FindAndReplInMap("AUTO_off_0b_2_VolDev1SPI1", map.AUTO_off_0b_2_VolDev1SPI1);
            FindAndReplInMap("off_0d_2_VolDev2SPI1", map.off_0d_2_VolDev2SPI1);
            FindAndReplInMap("AUTO_off_0d_2_VolDev2SPI1", map.AUTO_off_0d_2_VolDev2SPI1);
            FindAndReplInMap("off_0f_2_VolDev3SPI1", map.off_0f_2_VolDev3SPI1);
            FindAndReplInMap("AUTO_off_0f_2_VolDev3SPI1", map.AUTO_off_0f_2_VolDev3SPI1);
            FindAndReplInMap("off_11_2_VolDev4SPI1", map.off_11_2_VolDev4SPI1);
            FindAndReplInMap("AUTO_off_11_2_VolDev4SPI1", map.AUTO_off_11_2_VolDev4SPI1);

            // Конфигурация последовательных устройств для SPI2
            FindAndReplInMap("off_13_1_TypeDevSPI2", map.off_13_1_TypeDevSPI2);
            // SPI2 writes three device pairs, the same three that CopyMapFromBD reads.
            FindAndReplInMap("off_14_2_VolDev1SPI2", map.off_14_2_VolDev1SPI2);
            FindAndReplInMap("AUTO_off_14_2_VolDev1SPI2", map.AUTO_off_14_2_VolDev1SPI2);
            FindAndReplInMap("off_16_2_VolDev2SPI2", map.off_16_2_VolDev2SPI2);
            FindAndReplInMap("AUTO_off_16_2_VolDev2SPI2", map.AUTO_off_16_2_VolDev2SPI2);
            FindAndReplInMap("off_18_2_VolDev3SPI2", map.off_18_2_VolDev3SPI2);
            FindAndReplInMap("AUTO_off_18_2_VolDev3SPI2", map.AUTO_off_18_2_VolDev3SPI2);

            // Конфигурация последовательных устройств для I2C
            FindAndReplInMap("off_1a_1_TypeDevI2C", map.off_1a_1_TypeDevI2C);
            // The I2C pairs are written in the same A0, A2, A4, A6 order they were read in.
            FindAndReplInMap("off_1b_2_VolA0I2C", map.off_1b_2_VolA0I2C);
            FindAndReplInMap("AUTO_off_1b_2_VolA0I2C", map.AUTO_off_1b_2_VolA0I2C);
            FindAndReplInMap("off_1d_2_VolA2I2C", map.off_1d_2_VolA2I2C);
            FindAndReplInMap("AUTO_off_1d_2_VolA2I2C", map.AUTO_off_1d_2_VolA2I2C);
            FindAndReplInMap("off_1f_2_VolA4I2C", map.off_1f_2_VolA4I2C);
            FindAndReplInMap("AUTO_off_1f_2_VolA4I2C", map.AUTO_off_1f_2_VolA4I2C);
            FindAndReplInMap("off_21_2_VolA6I2C", map.off_21_2_VolA6I2C);
            FindAndReplInMap("AUTO_off_21_2_VolA6I2C", map.AUTO_off_21_2_VolA6I2C);

            // Таблица прошивки
            FindAndReplInMap("off_23_2_FDevicesCount", map.off_23_2_FDevicesCount);
            // The counts and the Adr/Len pairs go through unchanged. No range or overlap check is
            // made on the addresses or lengths here, so the values stored are whatever the map
            // currently holds.
            FindAndReplInMap("off_25_2_LDevicesCount", map.off_25_2_LDevicesCount);
            FindAndReplInMap("off_27_2_DBCount", map.off_27_2_DBCount);
            FindAndReplInMap("off_29_2_TimeTableCount", map.off_29_2_TimeTableCount);
            FindAndReplInMap("off_2b_4_FDevicesAdr", map.off_2b_4_FDevicesAdr);
            FindAndReplInMap("off_2f_4_FDevicesLen", map.off_2f_4_FDevicesLen);
            FindAndReplInMap("off_33_4_LDevicesAdr", map.off_33_4_LDevicesAdr);
            FindAndReplInMap("off_37_4_LDevicesLen", map.off_37_4_LDevicesLen);
            FindAndReplInMap("off_3b_4_DBAdr", map.off_3b_4_DBAdr);
            FindAndReplInMap("off_3f_4_DBLen", map.off_3f_4_DBLen);
            FindAndReplInMap("off_43_4_TimeTableAdr", map.off_43_4_TimeTableAdr);
            FindAndReplInMap("off_47_4_TimeTableLen", map.off_47_4_TimeTableLen);
            // The five UART Adr/Len pairs run from 4b to 6f. Each step is 4 bytes, which keeps the
            // names in sequence.
            FindAndReplInMap("off_4b_4_UART1Adr", map.off_4b_4_UART1Adr);
            FindAndReplInMap("off_4f_4_UART1Len", map.off_4f_4_UART1Len);
            FindAndReplInMap("off_53_4_UART2Adr", map.off_53_4_UART2Adr);
            FindAndReplInMap("off_57_4_UART2Len", map.off_57_4_UART2Len);
            FindAndReplInMap("off_5b_4_UART3Adr", map.off_5b_4_UART3Adr);
            FindAndReplInMap("off_5f_4_UART3Len", map.off_5f_4_UART3Len);
            FindAndReplInMap("off_63_4_UART4Adr", map.off_63_4_UART4Adr);
            FindAndReplInMap("off_67_4_UART4Len", map.off_67_4_UART4Len);
            FindAndReplInMap("off_6b_4_UART5Adr", map.off_6b_4_UART5Adr);
            FindAndReplInMap("off_6f_4_UART5Len", map.off_6f_4_UART5Len);
            FindAndReplInMap("off_73_4_PORT_IO_Adr", map.off_73_4_PORT_IO_Adr);
            FindAndReplInMap("off_77_4_PORT_IO_Len", map.off_77_4_PORT_IO_Len);
            FindAndReplInMap("off_7b_4_TRout_Adr", map.off_7b_4_TRout_Adr);
            FindAndReplInMap("off_7f_4_TRout_Len", map.off_7f_4_TRout_Len);
            FindAndReplInMap("off_83_4_Auto_Test_Adr", map.off_83_4_Auto_Test_Adr);
            FindAndReplInMap("off_87_4_Auto_Test_Len", map.off_87_4_Auto_Test_Len);
            FindAndReplInMap("off_8b_4_TDeliv_Adr", map.off_8b_4_TDeliv_Adr);
            FindAndReplInMap("off_8f_4_TDeliv_Len", map.off_8f_4_TDeliv_Len);
            // The last pair of the table is written before the password fields get their special
            // handling.
            FindAndReplInMap("off_93_4_modBas_register_Adr", map.off_93_4_modBas_register_Adr);
            FindAndReplInMap("off_97_4_modBas_register_Len", map.off_97_4_modBas_register_Len);

            // BitConverter.ToInt32 reads the first four bytes of the array. It throws if the array
            // is null or shorter than four bytes, so this member must hold at least four bytes
            // before saving. When the value is zero, a fresh four-byte zero array is written
            // instead of the map's own array, and map.off_9b_4_Pasw_L0 itself is left untouched.
            // For example, stored bytes 00 00 00 00 read as 0, and GetBytes(0) writes four zero
            // bytes.
            if (BitConverter.ToInt32(map.off_9b_4_Pasw_L0, 0) == 0)
                FindAndReplInMap("off_9b_4_Pasw_L0", BitConverter.GetBytes((Int32)0));
            else
                FindAndReplInMap("off_9b_4_Pasw_L0", map.off_9b_4_Pasw_L0);

            // A zero L1 value is replaced by a fixed non-zero constant, but only in the stored
            // field. map.off_9f_4_Pasw_L1 keeps its zero until CopyMapFromBD runs again. A
            // non-zero value is written exactly as it is.
            if (BitConverter.ToInt32(map.off_9f_4_Pasw_L1, 0) == 0)
                FindAndReplInMap("off_9f_4_Pasw_L1", BitConverter.GetBytes((Int32)177678069));
            else
                FindAndReplInMap("off_9f_4_Pasw_L1", map.off_9f_4_Pasw_L1);

            //update RAM table settings
            FindAndReplInMap("off_0a3_2_UART1_SRAM", map.off_0a3_2_UART1_SRAM);
            // From here the forty UART SRAM entries are written back, eight per UART, in the same
            // order CopyMapFromBD reads them.
            FindAndReplInMap("off_0a5_2_UART1_SRAM", map.off_0a5_2_UART1_SRAM);
            FindAndReplInMap("off_0a7_2_UART1_SRAM", map.off_0a7_2_UART1_SRAM);
            FindAndReplInMap("off_0a9_2_UART1_SRAM", map.off_0a9_2_UART1_SRAM);
            FindAndReplInMap("off_0ab_2_UART1_SRAM", map.off_0ab_2_UART1_SRAM);
            FindAndReplInMap("off_0ad_2_UART1_SRAM", map.off_0ad_2_UART1_SRAM);
            FindAndReplInMap("off_0af_2_UART1_SRAM", map.off_0af_2_UART1_SRAM);
            FindAndReplInMap("off_0b1_2_UART1_SRAM", map.off_0b1_2_UART1_SRAM);
            // UART2's block starts at 0b3, right after UART1's last entry at 0b1 plus 2.
            FindAndReplInMap("off_0b3_2_UART2_SRAM", map.off_0b3_2_UART2_SRAM);
            FindAndReplInMap("off_0b5_2_UART2_SRAM", map.off_0b5_2_UART2_SRAM);
            FindAndReplInMap("off_0b7_2_UART2_SRAM", map.off_0b7_2_UART2_SRAM);
            FindAndReplInMap("off_0b9_2_UART2_SRAM", map.off_0b9_2_UART2_SRAM);
            FindAndReplInMap("off_0bb_2_UART2_SRAM", map.off_0bb_2_UART2_SRAM);
            FindAndReplInMap("off_0bd_2_UART2_SRAM", map.off_0bd_2_UART2_SRAM);
            FindAndReplInMap("off_0bf_2_UART2_SRAM", map.off_0bf_2_UART2_SRAM);
            FindAndReplInMap("off_0c1_2_UART2_SRAM", map.off_0c1_2_UART2_SRAM);
            FindAndReplInMap("off_0c3_2_UART3_SRAM", map.off_0c3_2_UART3_SRAM);
            FindAndReplInMap("off_0c5_2_UART3_SRAM", map.off_0c5_2_UART3_SRAM);
            FindAndReplInMap("off_0c7_2_UART3_SRAM", map.off_0c7_2_UART3_SRAM);
            FindAndReplInMap("off_0c9_2_UART3_SRAM", map.off_0c9_2_UART3_SRAM);
            FindAndReplInMap("off_0cb_2_UART3_SRAM", map.off_0cb_2_UART3_SRAM);
            FindAndReplInMap("off_0cd_2_UART3_SRAM", map.off_0cd_2_UART3_SRAM);
            FindAndReplInMap("off_0cf_2_UART3_SRAM", map.off_0cf_2_UART3_SRAM);
            FindAndReplInMap("off_0d1_2_UART3_SRAM", map.off_0d1_2_UART3_SRAM);
            // UART4's block runs from 0d3 to 0e1, and UART5 follows at 0e3.
            FindAndReplInMap("off_0d3_2_UART4_SRAM", map.off_0d3_2_UART4_SRAM);
            FindAndReplInMap("off_0d5_2_UART4_SRAM", map.off_0d5_2_UART4_SRAM);
            FindAndReplInMap("off_0d7_2_UART4_SRAM", map.off_0d7_2_UART4_SRAM);
            FindAndReplInMap("off_0d9_2_UART4_SRAM", map.off_0d9_2_UART4_SRAM);
            FindAndReplInMap("off_0db_2_UART4_SRAM", map.off_0db_2_UART4_SRAM);
            FindAndReplInMap("off_0dd_2_UART4_SRAM", map.off_0dd_2_UART4_SRAM);
            FindAndReplInMap("off_0df_2_UART4_SRAM", map.off_0df_2_UART4_SRAM);
            FindAndReplInMap("off_0e1_2_UART4_SRAM", map.off_0e1_2_UART4_SRAM);
            FindAndReplInMap("off_0e3_2_UART5_SRAM", map.off_0e3_2_UART5_SRAM);
            FindAndReplInMap("off_0e5_2_UART5_SRAM", map.off_0e5_2_UART5_SRAM);
            FindAndReplInMap("off_0e7_2_UART5_SRAM", map.off_0e7_2_UART5_SRAM);
            FindAndReplInMap("off_0e9_2_UART5_SRAM", map.off_0e9_2_UART5_SRAM);
            FindAndReplInMap("off_0eb_2_UART5_SRAM", map.off_0eb_2_UART5_SRAM);
            FindAndReplInMap("off_0ed_2_UART5_SRAM", map.off_0ed_2_UART5_SRAM);
            FindAndReplInMap("off_0ef_2_UART5_SRAM", map.off_0ef_2_UART5_SRAM);
            FindAndReplInMap("off_0f1_2_UART5_SRAM", map.off_0f1_2_UART5_SRAM);
            // RTC and BKP are saved after the SRAM blocks, in the same order as when loading.
            FindAndReplInMap("off_0f3_2_RTC", map.off_0f3_2_RTC);
            FindAndReplInMap("off_0f5_1_BKP", map.off_0f5_1_BKP);

            // The four ASCIIZ and MEK104 fields are the last ones written. Nothing reaches storage
            // until the commit that follows this group.
            FindAndReplInMap("off_0f6_4_Addr_ASCIIZ", map.off_0f6_4_Addr_ASCIIZ);
            FindAndReplInMap("off_0fa_2_Len_ASCIIZ", map.off_0fa_2_Len_ASCIIZ);
            FindAndReplInMap("off_0fc_4_Addr_MEK104", map.off_0fc_4_Addr_MEK104);
            FindAndReplInMap("off_100_4_Len_MEK104", map.off_100_4_Len_MEK104);

            ((UnitOfWork)this.T_Map_Params.Session).CommitChanges();
            // The collection's Session is cast to UnitOfWork before the commit, so a session of
            // any other type throws an InvalidCastException there. The commit persists the changes
            // pending in that session. Reload then refreshes the collection, so later lookups on
            // T_Map_Params see the committed rows rather than the cached ones.
            this.T_Map_Params.Reload();
        }

    }
}
