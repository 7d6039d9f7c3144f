/*
 * Declares the main-table fields as byte arrays, each named by its hex offset, its byte length and
 * its meaning; for example, off_2b_4_FDevicesAdr is 4 bytes at 0x2B. A field's position in the
 * table comes only from the order in which CreateList adds it to fields_List, not from its name;
 * the names agree with that order, which ends at 0x104 inside the 293-byte table. The fields are
 * public: block serializers receive some of them by ref, and ReadValueFields overwrites all of
 * them from a flash dump. Fields with non-zero initial values are serialized with those values
 * unless something changes them first.
 */
using System.Collections.Generic;

namespace SOLLEVO._2RCS_Cfg
{
    sealed partial class Map
    {


        /// <summary>
        /// Ordered references to the field arrays. CreateList rebuilds it, and ReadValueFields,
        /// clearAllFields and CreateMainTableConfiguration walk it in this order.
        /// </summary>
        private List<byte[]> fields_List = new List<byte[]>();

        #region fields main table

         // Поля m.t. массив байт

         // 0x00
         public byte[] off_0_2_SerialNum                                = new byte[2]; // 0
        // 0x02
         public byte[] off_2_1_NetAdr                                   = new byte[1]; // 1
        // 0х03
         public byte[] off_3_3_ParChanel                                = new byte[]{9, 9,9}; // 2
        // 0x06
         public byte[] off_6_3_typeProtocolUART                         = new byte[3]; // 3
        // 0x09
         public byte[] off_9_1_SRAMSize                                 = new byte[1]; // 4

        #endregion

        #region SPI1

        // 0x0A
         public byte[] off_0A_1_TypeDevSPI1                             = new byte[]{1}; // 5
        // 0x0B
         public byte[] off_0b_2_VolDev1SPI1                             = new byte[2]; // 6
         /// <summary>
         /// The AUTO_ arrays are never added to fields_List, so they are not part of the serialized
         /// table and are not filled by ReadValueFields, SetMemory or clearAllFields.
         /// </summary>
         public byte[] AUTO_off_0b_2_VolDev1SPI1                        = new byte[2];

        // 0x0D
         public byte[] off_0d_2_VolDev2SPI1                             = new byte[2]; // 7
         public byte[] AUTO_off_0d_2_VolDev2SPI1                        = new byte[2];

        // 0x0F
         public byte[] off_0f_2_VolDev3SPI1                             = new byte[2];
         public byte[] AUTO_off_0f_2_VolDev3SPI1                        = new byte[2]; // 8

        // 0x11
         public byte[] off_11_2_VolDev4SPI1                             = new byte[2];
         public byte[] AUTO_off_11_2_VolDev4SPI1                        = new byte[2]; // 9

        #endregion

        #region SPI2

        // 0x13
         public byte[] off_13_1_TypeDevSPI2                             = new byte[]{2}; // 10
        // 0x14
         public byte[] off_14_2_VolDev1SPI2                             = new byte[2]; // 11
         /// <summary>
         /// Like the SPI1 copies, this AUTO_ array is outside fields_List; SetMemory writes the
         /// off_14 array beside it from bytes 17 and 18 of its input.
         /// </summary>
         public byte[] AUTO_off_14_2_VolDev1SPI2                        = new byte[2];

        // 0x16
         public byte[] off_16_2_VolDev2SPI2                             = new byte[2]; // 12
         public byte[] AUTO_off_16_2_VolDev2SPI2                        = new byte[2]; 

        // 0x18
         public byte[] off_18_2_VolDev3SPI2                             = new byte[2];

         public byte[] AUTO_off_18_2_VolDev3SPI2                        = new byte[2]; // 13

        #endregion

        #region I2C

        // 0x1A
         public byte[] off_1a_1_TypeDevI2C                              = new byte[]{3}; // 14

        // 0x1B
         public byte[] off_1b_2_VolA0I2C                                = new byte[2]; // 15
         /// <summary>
         /// The AUTO_ I2C arrays are also outside the table; SetMemory fills the matching off_1b to
         /// off_21 fields from bytes 1 to 8 of its input.
         /// </summary>
         public byte[] AUTO_off_1b_2_VolA0I2C                           = new byte[2];
        // 0x1D
         public byte[] off_1d_2_VolA2I2C                                = new byte[2]; // 16
         public byte[] AUTO_off_1d_2_VolA2I2C                           = new byte[2];
         
        // 0x1F
         public byte[] off_1f_2_VolA4I2C                                = new byte[2]; // 17
         public byte[] AUTO_off_1f_2_VolA4I2C                           = new byte[2];
        // 0x21
         public byte[] off_21_2_VolA6I2C                                = new byte[2]; // 18
         public byte[] AUTO_off_21_2_VolA6I2C                           = new byte[2];

        #endregion

        #region DataBases

        // 0x23
         public byte[] off_23_2_FDevicesCount                           = new byte[2]; // 20
         /// <summary>
         /// The count* shorts are separate from the 2-byte count fields and are not in the table.
         /// clearAllFields resets them to 0; the shown code does not copy them to or from the byte
         /// arrays.
         /// </summary>
         public short countPhysicalDevises                              = 0;
        // 0x25
         public byte[] off_25_2_LDevicesCount                           = new byte[2]; // 21
         public short countLogicalDevises                               = 0;
        // 0x27
         public byte[] off_27_2_DBCount                                 = new byte[2]; // 22
         public short countDataBases                                    = 0;
        // 0x29
         public byte[] off_29_2_TimeTableCount                          = new byte[2]; // 23
         public short countTimeTable                                    = 0;
        // 0x2B
         public byte[] off_2b_4_FDevicesAdr                             = new byte[4]; // 24
        // 2x2F
         public byte[] off_2f_4_FDevicesLen                             = new byte[4]; // 25
        // 0x33
         public byte[] off_33_4_LDevicesAdr                             = new byte[4]; // 26
        // 0x37
         public byte[] off_37_4_LDevicesLen                             = new byte[4]; // 27
        // 0x3B
         public byte[] off_3b_4_DBAdr                                   = new byte[4]; // 28
        // 0x3F
         public byte[] off_3f_4_DBLen                                   = new byte[4]; // 29
        // 0x43
         public byte[] off_43_4_TimeTableAdr                            = new byte[4]; // 30
        // 0x47
         public byte[] off_47_4_TimeTableLen                            = new byte[4]; // 31

        #endregion

        #region off_4b_4_UART1
        // 0x4B - Init_UART1
         public byte[] off_4b_4_UART1Adr                                = new byte[4]; // 32
        // 0x4F      
         public byte[] off_4f_4_UART1Len                                = new byte[4]; // 33
        #endregion

        #region off_53_4_UART2
        // 0x53 - Init_UART2

        public byte[] off_53_4_UART2Adr                                 = new byte[4]; // 34
        /// <summary>
        /// Each UART address/length pair is passed by ref to _uart.ArraysToMap. TestConfig treats a
        /// pair with address and length both 0 as no initialization for that channel.
        /// </summary>
        public byte[] off_57_4_UART2Len                                 = new byte[4]; // 35
        #endregion

        #region off_5b_4_UART3
        // 0x5B - Init_UART3

        public byte[] off_5b_4_UART3Adr                                 = new byte[4]; // 36
        public byte[] off_5f_4_UART3Len                                 = new byte[4]; // 37
        #endregion

        #region off_63_4_UART4
        // 0x63 - Init_UART4

        public byte[] off_63_4_UART4Adr                                 = new byte[4]; // 38
        public byte[] off_67_4_UART4Len                                 = new byte[4]; // 39
        #endregion

        #region off_6b_4_UART5
        // 0x6b - Init_UART5
        public byte[] off_6b_4_UART5Adr                                 = new byte[4]; // 40
        public byte[] off_6f_4_UART5Len                                 = new byte[4]; // 41
        #endregion

        #region off_73_4_PORT_IO
        // 0x73 - Port i/o

         public byte[] off_73_4_PORT_IO_Adr                             = new byte[4]; // 42
         /// <summary>
         /// Address and length of the port I/O block, which is built from all five
         /// ResetCommDevices_List sub-lists.
         /// </summary>
         public byte[] off_77_4_PORT_IO_Len                             = new byte[4]; // 43
        #endregion

        #region TRout
        // 0x7b - Translating

        public byte[] off_7b_4_TRout_Adr                                = new byte[4]; // 44
        /// <summary>
        /// Route block address and length, set through _route.ArraysToMap and checked like the
        /// other optional blocks.
        /// </summary>
        public byte[] off_7f_4_TRout_Len                                = new byte[4]; // 45
        #endregion

        #region Auto test
        // 0x83 - Auto test

        public byte[] off_83_4_Auto_Test_Adr                            = new byte[4]; // 46
        /// <summary>
        /// Auto-test block address and length; the block is built from data.TAT.
        /// </summary>
        public byte[] off_87_4_Auto_Test_Len                            = new byte[4]; // 47
        #endregion

        #region Delivery
        // 0x8b - Address on delivery

         public byte[] off_8b_4_TDeliv_Adr                              = new byte[4]; // 48
         /// <summary>
         /// Delivery block address and length, from _deliveryClass.ArraysToMap. TestConfig does not
         /// check this pair.
         /// </summary>
         public byte[] off_8f_4_TDeliv_Len                              = new byte[4]; // 49

        #endregion

        #region ModBus
        // 0x93 - Descriptions of ModBus

        public byte[] off_93_4_modBas_register_Adr                      = new byte[4]; // 50
        /// <summary>
        /// CreateDescriptionOfModBus replaces both ModBus arrays with new ones holding the block's
        /// absolute offset and length, or zeros when all ModBus lists are empty. TestConfig does
        /// not check this pair.
        /// </summary>
        public byte[] off_97_4_modBas_register_Len                      = new byte[4]; // 51
        #endregion

        // 0x9b, 0x9f - постоянные пароли досупа к ВК
        public byte[] off_9b_4_Pasw_L0                                  = new byte[4]; // 52
        /// <summary>
        /// In the shown code these two 4-byte fields are only serialized, read back and cleared
        /// along with the rest of the table.
        /// </summary>
        public byte[] off_9f_4_Pasw_L1                                  = new byte[4]; // 53

        #region SRAM_UART1
        // 0x0a3
        public byte[] off_0a3_2_UART1_SRAM                              = new byte[2]; // 54
        // 0x0a5
        public byte[] off_0a5_2_UART1_SRAM                              = new byte[2]; // 55
        // 0x0a7
        public byte[] off_0a7_2_UART1_SRAM                              = new byte[2]; // 56
        // 0x0a9
        public byte[] off_0a9_2_UART1_SRAM                              = new byte[2]; // 57
        // 0x0ab
        public byte[] off_0ab_2_UART1_SRAM                              = new byte[2]; // 58
        // 0x0ad
        public byte[] off_0ad_2_UART1_SRAM                              = new byte[2]; // 59
        // 0x0af
        public byte[] off_0af_2_UART1_SRAM                              = new byte[2]; // 60
        // 0x0b1
        public byte[] off_0b1_2_UART1_SRAM                              = new byte[2]; // 61
        #endregion

        #region SRAM_UART2
        // 0x0b3
        public byte[] off_0b3_2_UART2_SRAM                              = new byte[2]; // 62
        // 0x0b5
        public byte[] off_0b5_2_UART2_SRAM                              = new byte[2]; // 63
        // 0x0b7
        public byte[] off_0b7_2_UART2_SRAM                              = new byte[2]; // 64
        // 0x0b9
        public byte[] off_0b9_2_UART2_SRAM                              = new byte[2]; // 65
        // 0x0bb
        public byte[] off_0bb_2_UART2_SRAM                              = new byte[2]; // 66
        // 0x0bd
        public byte[] off_0bd_2_UART2_SRAM                              = new byte[2]; // 67
        // 0x0bf
        public byte[] off_0bf_2_UART2_SRAM                              = new byte[2]; // 68
        // 0x0c1
        public byte[] off_0c1_2_UART2_SRAM                              = new byte[2]; // 69
        #endregion

        #region SRAM_UART3
        // 0x0c3
        public byte[] off_0c3_2_UART3_SRAM                              = new byte[2]; // 70
        // 0x0c5
        public byte[] off_0c5_2_UART3_SRAM                              = new byte[2]; // 71
        // 0x0c7
        public byte[] off_0c7_2_UART3_SRAM                              = new byte[2]; // 72
        // 0x0c9
        public byte[] off_0c9_2_UART3_SRAM                              = new byte[2]; // 73
        // 0x0cb
        public byte[] off_0cb_2_UART3_SRAM                              = new byte[2]; // 74
        // 0x0cd
        public byte[] off_0cd_2_UART3_SRAM                              = new byte[2]; // 75
        // 0x0cf
        public byte[] off_0cf_2_UART3_SRAM                              = new byte[2]; // 76
        // 0x0d1
        public byte[] off_0d1_2_UART3_SRAM                              = new byte[2]; // 77
        #endregion

        #region SRAM_UART4        
        // 0x0d3
        public byte[] off_0d3_2_UART4_SRAM                              = new byte[2]; // 78
        // 0x0d5
        public byte[] off_0d5_2_UART4_SRAM                              = new byte[2]; // 79
        // 0x0d7
        public byte[] off_0d7_2_UART4_SRAM                              = new byte[2]; // 80
        // 0x0d9
        public byte[] off_0d9_2_UART4_SRAM                              = new byte[2]; // 81
        // 0x0db
        public byte[] off_0db_2_UART4_SRAM                              = new byte[2]; // 82
        // 0x0dd
        public byte[] off_0dd_2_UART4_SRAM                              = new byte[2]; // 83
        // 0x0df
        public byte[] off_0df_2_UART4_SRAM                              = new byte[2]; // 84
        // 0x0e1
        public byte[] off_0e1_2_UART4_SRAM                              = new byte[2]; // 85
        #endregion

        #region SRAM_UART5        
        // 0x0e3
        public byte[] off_0e3_2_UART5_SRAM                              = new byte[2]; // 86
        // 0x0e5
        public byte[] off_0e5_2_UART5_SRAM                              = new byte[2]; // 87
        // 0x0e7
        public byte[] off_0e7_2_UART5_SRAM                              = new byte[2]; // 88
        // 0x0e9
        public byte[] off_0e9_2_UART5_SRAM                              = new byte[2]; // 89
        // 0x0eb
        public byte[] off_0eb_2_UART5_SRAM                              = new byte[2]; // 90
        // 0x0ed
        public byte[] off_0ed_2_UART5_SRAM                              = new byte[2]; // 91
        // 0x0ef
        public byte[] off_0ef_2_UART5_SRAM                              = new byte[2]; // 92
        // 0x0f1
        public byte[] off_0f1_2_UART5_SRAM                              = new byte[2]; // 93
        #endregion

        #region off_00f3_2_RTC
         /// <summary>
         /// Starts with the two bytes {0xfc, 0x7f}, which the table carries unless ReadValueFields
         /// or other code overwrites them.
         /// </summary>
         public byte[] off_0f3_2_RTC                                    = new byte[]{0xfc, 0x7f}; // 2 байта
        #endregion

         /// <summary>
         /// One byte at 0xF5. Its 1-byte width puts the next field at 0xF6, keeping the following
         /// offsets in line with their names.
         /// </summary>
         public byte[] off_0f5_1_BKP                                    = new byte[1]; // 94

        #region off_0f6_4_Addr_ASCIIZ
        
         /// <summary>
         /// Address of the ASCIIZ block, passed by ref to _asciiz.ArraysToMap.
         /// </summary>
         public byte[] off_0f6_4_Addr_ASCIIZ                            = new byte[4]; // 95

         /// <summary>
         /// Only 2 bytes wide, unlike the other lengths, so TestConfig reads it as Int16.
         /// </summary>
         public byte[] off_0fa_2_Len_ASCIIZ                             = new byte[2]; // 96

        #endregion

        #region Descriptions of MEK104

         /// <summary>
         /// Address of the MEK104 block. It stays unchanged when data.M104 is empty, because
         /// CreateDescriptions then skips the block.
         /// </summary>
         public byte[] off_0fc_4_Addr_MEK104                            = new byte[4]; // 97

         /// <summary>
         /// Last field: it ends at 0x104 (260), so bytes 260–291 of the 293-byte table are zero
         /// padding and byte 292 holds the CRC written by CreateMainTableConfiguration.
         /// </summary>
         public byte[] off_100_4_Len_MEK104                             = new byte[4]; // 98

        #endregion
    }
}
