namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Command codes sent to the device. Some values are shared, for example ReadSerial and
    /// ReadRecord_db_data both equal 3, so the meaning of a code also depends on the database
    /// address in the same request.
    /// </summary>
    internal enum Commands : byte
    {
        // Общие команды (адрес базы данных 0)
        ReadVersion = 0x0A,
        ReadSerial = 3,
        ReadEEPROM = 0x21,
        ReadRAM = 0x22,
        ReadFLASH = 0x23,
        ReadIntRAM = 0x3C,
        ReadSizeAllMemory = 0x20,
        WriteEEPROM = 0x24,
        WriteRAM = 0x3D,
        WriteFLASH = 0x3E,
        WriteIntRAM = 0x3F,
        /// <summary>
        /// The values are sent on the wire as single bytes, so changing a value changes the
        /// protocol.
        /// </summary>
        Restart = 0xA5,
        SwMode = 0xA2,
        ReadWorkMode = 0xA3,
        Packet = 0xAA,
        Refresh = 0xA6,
        DebugBuffer = 31,
        // Доступ к базам данных (адрес базы данных 1-5)
        LenRecord_db_data = 0x01,
        CountRecord_db_data = 0x02,
        ReadRecord_db_data = 0x03,

        // Обновление ПО (адрес базы данных 64)
        SwitchToUpdateMode = 0xA4,
        CheckVersionFW = 0x88,
        ClearFlash = 0x85,
        WriteBlockFW = 0x86,
        EndfWandCheckCRC = 0x87,
        OutOfLoader = 0x89,
        
        // Настройка (адрес базы данных 128)
        Transit = 0xA0,
        OpenRoute = 0x83,
        CloseRoute = 0x84,
        ReadDrivers=0x0E
    }
}
