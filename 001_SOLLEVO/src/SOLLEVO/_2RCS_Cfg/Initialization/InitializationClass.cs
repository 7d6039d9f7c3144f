namespace SOLLEVO._2RCS_Cfg.Initialization
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using DevExpress.Xpo;
    using SOLLEVO._2RCS_DB;

    /// <summary>
    /// Класс работы с БД при инициализации в канале
    /// </summary>
    class InitializationFromDB : HelperRoute
    {
        /// <summary>
        /// Метод получения из БД информации об инициализации ПКИ
        /// </summary>
        /// <param name="dbmClass">Объект работы с БД</param>
        /// <param name="indexChannelReg">Индекс регистратора</param>
        /// <param name="regId">Идентификатор регистратора в БД</param>
        /// <param name="isCreateIfNo">Создать запись в БД или нет, если записи не существует</param>
        /// <returns>Посылка по инициализации</returns>
        public List<byte> GetInitialization(DBMClass dbmClass, int indexChannelReg, int regId, Boolean isCreateIfNo = true)
        {
            Regs reg = dbmClass._MainSession.Query<Regs>().FirstOrDefault(r => r.Id == regId);
            if (reg == null)
                return null;
            else
            {
                var initColl = reg.InitializationCommDevicesCollection;
                var result = initColl.FirstOrDefault(i => i.IndexChannelReg == indexChannelReg);
                if (result == null)
                {
                    if (isCreateIfNo)
                        AddInit(dbmClass, indexChannelReg, reg);

                    // An empty list means no command is stored for this channel, whether or not a
                    // record was just created; null is kept only for an unknown recorder.
                    return new List<byte>();
                }
                else
                {
                    try
                    {
                        // A stored string that cannot be converted makes this fall back to an
                        // empty list, so callers cannot tell bad data from a missing command.
                        return helper.transliteStringToHEX(result.BString).ToList<byte>();
                    }
                    catch
                    {
                        return new List<byte>();
                    }
                }
            }
        }

        /// <summary>
        /// Метод добавления записи в БД
        /// </summary>
        /// <param name="dbmClass">Объект работы с БД</param>
        /// <param name="indexChannelReg">Индекс регистратора</param>
        /// <param name="reg">Регистратор</param>
        private InitializationCommDevices AddInit(DBMClass dbmClass, int indexChannelReg, Regs reg)
        {
            // The new record is built in the default XPO session, not in the main session the
            // recorder was loaded from, so the two must refer to the same data layer for Reg_Id to
            // resolve.
            InitializationCommDevices initCommDev = new InitializationCommDevices(XpoDefault.Session);
            initCommDev.IndexChannelReg = indexChannelReg;
            initCommDev.Reg_Id = reg;
            var initializationCommDevicesCollection = dbmClass.Get_Collection(typeof(InitializationCommDevices));
            initializationCommDevicesCollection.Add(initCommDev);
            // Commits at once, so a Get with isCreateIfNo left true also writes to the database.
            dbmClass.Commit();
            return initCommDev;
        }

        /// <summary>
        /// Метод сохранения информации параметрах инициализации ПКИ
        /// </summary>
        /// <param name="dbmClass">Объект работы с БД</param>
        /// <param name="indexChannelReg">Индекс регистратора</param>
        /// <param name="regId">Идентификатор регистратора</param>
        /// <param name="bstring">Посылка по инициализации</param>
        /// <returns>Успех/не успех записи в БД</returns>
        public bool SaveInitialization(DBMClass dbmClass, int indexChannelReg, int regId, string bstring)
        {
            var reg = dbmClass._MainSession.Query<Regs>().FirstOrDefault(r => r.Id == regId);
            if (reg == null)
                return false;
            else
            {
                var initColl = reg.InitializationCommDevicesCollection;
                var result = initColl.FirstOrDefault(i => i.IndexChannelReg == indexChannelReg);
                if (result == null)
                    result = AddInit(dbmClass, indexChannelReg, reg);

                result.BString = bstring;

                result.Save();
                dbmClass.Commit();
                return true;
            }
        }

        /// <summary>
        /// Метод получения скорости и формата регистратора ПКИ
        /// </summary>
        /// <param name="dbmClass">Объект работы с БД</param>
        /// <param name="regId">Идентификатор регистратора ПКИ</param>
        /// <param name="indexChannel">Индекс канала регистратора</param>
        /// <returns>Массив строк: 0-скорость, 1 - формат</returns>
        public string[] GetBaudChannelRegFromDB(DBMClass dbmClass, int regId, int indexChannel)
        {
            Regs reg = dbmClass._MainSession.Query<Regs>().FirstOrDefault(r => r.Id == regId);
            if (reg == null)
                return null;
            else
            {
                // Takes the first map parameter with this name; if the recorder has none, the null
                // is dereferenced on the next line and throws.
                Map_Params paramsChnl = reg.Map_Paramss.FirstOrDefault(m => m.Name == "off_3_3_ParChanel");

                string iniChn = paramsChnl.Value;

                // The stored value is decimal text of one packed 32-bit integer; a non-numeric
                // value makes Int32.Parse throw, and no caller-visible null is returned for it.
                int result = Int32.Parse(iniChn);
                // BitConverter follows machine byte order, so on a little-endian host mas[0] is
                // the lowest byte of the packed value.
                byte[] mas = BitConverter.GetBytes(result);

                BitArray bitsInt;
                // Channel 0 reads byte 0 and channel 1 reads byte 1; every other index, including
                // negative ones, reads byte 2, and byte 3 is never read.
                if (indexChannel == 0)
                    bitsInt = new BitArray(new byte[] { mas[0] });
                else if (indexChannel == 1)
                    bitsInt = new BitArray(new byte[] { mas[1] });
                else
                    bitsInt = new BitArray(new byte[] { mas[2] });

                BitArray bits_5_7 = new BitArray(8);
                BitArray bits_0_3 = new BitArray(8);
                BitArray bits_4_6 = new BitArray(8);

                // BitArray over one byte puts its least significant bit at index 0, so these four
                // lines copy bits 0..3 of the channel byte into the baud group.
                bits_5_7[0] = bitsInt[0];
                bits_5_7[1] = bitsInt[1];
                bits_5_7[2] = bitsInt[2];
                bits_5_7[3] = bitsInt[3];
                // Bits 4..6 of the channel byte become the first format group and bit 7 the
                // second; for byte 0xB5 (1011 0101) the baud group holds 0101 (5), the first group
                // 011 (3) and the second 1.
                bits_0_3[0] = bitsInt[4];
                bits_0_3[1] = bitsInt[5];
                bits_0_3[2] = bitsInt[6];
                bits_4_6[0] = bitsInt[7];

                // Element 0 is the baud rate and element 1 the data format, in the order the XML
                // docs promise callers.
                return new string[] { GetBaud(bits_5_7), GetFormat(bits_0_3, bits_4_6) };
            }
        }
    }

    /// <summary>
    /// Класс работы с БД при сбросе ПКИ
    /// </summary>
    class ResetCommDevicesFromDB : HelperRoute
    {
        /// <summary>
        /// Метод получения из БД информации об сбросе ПКИ
        /// </summary>
        /// <param name="dbmClass">Объект работы с БД</param>
        /// <param name="indexChannelReg">Индекс регистратора</param>
        /// <param name="regId">Идентификатор регистратора в БД</param>
        /// <param name="isCreateIfNo">Создать запись в БД или нет, если записи не существует</param>
        /// <returns>Посылка по сбросу</returns>
        public List<byte> GetResetCommDevices(DBMClass dbmClass, int indexChannelReg, int regId, Boolean isCreateIfNo = true)
        {
            Regs reg = dbmClass._MainSession.Query<Regs>().FirstOrDefault(r => r.Id == regId);
            if (reg == null)
                return null;
            else
            {
                var resetColl = reg.ResetCommDevicesCollection;
                var result = resetColl.FirstOrDefault(i => i.IndexChannelReg == indexChannelReg);
                if (result == null)
                {
                    if (isCreateIfNo)
                        AddReset(dbmClass, indexChannelReg, reg);

                    return new List<byte>();
                }
                else
                {
                    try
                    {
                        return helper.transliteStringToHEX(result.BString).ToList<byte>();
                    }
                    catch
                    {
                        return new List<byte>();
                    }
                }
            }
        }

        /// <summary>
        /// Метод сохранения информации о сбросе ПКИ
        /// </summary>
        /// <param name="dbmClass">Объект работы с БД</param>
        /// <param name="indexChannelReg">Индекс регистратора</param>
        /// <param name="regId">Идентификатор регистратора</param>
        /// <param name="bstring">Посылка по сбросу</param>
        /// <returns>Успех/не успех записи в БД</returns>
        public bool SaveResetCommDevices(DBMClass dbmClass, int indexChannelReg, int regId, string bstring)
        {
            var reg = dbmClass._MainSession.Query<Regs>().FirstOrDefault(r => r.Id == regId);
            if (reg == null)
                return false;
            else
            {
                var resetColl = reg.ResetCommDevicesCollection;
                var result = resetColl.FirstOrDefault(i => i.IndexChannelReg == indexChannelReg);
                if (result == null)
                    result = AddReset(dbmClass, indexChannelReg, reg);

                result.BString = bstring;

                result.Save();
                dbmClass.Commit();
                return true;
            }
        }


        /// <summary>
        /// Метод добавления записи в БД
        /// </summary>
        /// <param name="dbmClass">Объект работы с БД</param>
        /// <param name="indexChannelReg">Индекс регистратора</param>
        /// <param name="reg">Регистратор</param>
        private ResetCommDevices AddReset(DBMClass dbmClass, int indexChannelReg, Regs reg)
        {
            ResetCommDevices resetCommDev = new ResetCommDevices(dbmClass._MainSession);
            resetCommDev.IndexChannelReg = indexChannelReg;
            resetCommDev.Reg_Id = reg;
            // New reset records start with the default command "FFFFFF", while new initialization
            // records get no command string; a Get that creates this record still returns an empty
            // list for that call.
            resetCommDev.BString = "FFFFFF";
            // A fresh collection is used only to attach the object; the save comes from the commit
            // on the main session the object was built in.
            XPCollection resetCommDevicesCollection = new XPCollection(typeof(ResetCommDevices));
            resetCommDevicesCollection.Add(resetCommDev);
            dbmClass.Commit();
            return resetCommDev;
        }
    }
}
