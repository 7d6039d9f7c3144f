/*
 * Moves configuration data between the shared map structure, the form's controls and the
 * database-backed tables, and lays out the controller's memory. SetControlFromMap copies map
 * fields into the controls. SetObjectsVolume rewrites the map's block-length fields from the
 * current device, database and poll-table collections. CreateMemList clears the ObjInMem table and
 * rebuilds it through AddObj, which saves each record and adds its size to the running "used"
 * total for its memory type. RouteInside reads a stored route, splits each variant into recognised
 * and unrecognised pattern nodes, and hands the resulting Tree to subscribers of createTreeEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using DevExpress.Xpo;
using SOLLEVO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using SOLLEVO._2RCS_Cfg.RoutesDB;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        #region Класс для записи в EEPROM/SRAM
        /// <summary>
        /// Helper object used for writes to the controller's EEPROM/SRAM. It is created together
        /// with the form.
        /// </summary>
        private WriteClass writeClass = new WriteClass();
        #endregion Класс для записи в EEPROM/SRAM

        /// <summary>
        /// Single shared Map instance. SetControlFromMap reads it, SetObjectsVolume writes its
        /// length fields, and CreateMemList reads the address and length fields back, so every
        /// method here sees the same map data.
        /// </summary>
        private Map map = Map.GetInstance(); // Класс для работы с файлом mapFile

        // Переменные с полным путем к файлам: devices.xml и rcx_dev.xml
        private string path = Application.StartupPath + Path.DirectorySeparatorChar + "devices.xml";
        /// <summary>
        /// Each XML path is built from the executable's folder plus the platform separator, so the
        /// files are looked up next to the program and not in the current working directory.
        /// </summary>
        private string path_rcx = Application.StartupPath + Path.DirectorySeparatorChar + "rcx_dev.xml";
        /// <summary>
        /// refpoints.xml follows the same rule as the two files above: it is resolved against
        /// Application.StartupPath.
        /// </summary>
        private string path_rp = Application.StartupPath + Path.DirectorySeparatorChar + "refpoints.xml";

        /// <summary>
        /// Project code; it starts as an empty string and stays empty until something assigns it.
        /// </summary>
        private string proj = string.Empty;    // Используемый проект

        private SettClass _sett = new SettClass(); // Класс для работы с файлом настроек SETT.XML
        /// <summary>
        /// PatternView instance that holds the pattern sets, created once per form.
        /// </summary>
        private PatternView _patternView = new PatternView(); // Создаём словарь под наборы паттернов для разных проектов

        // Допускаемые типы параметров
        private byte[] List_InfoType = new byte[] { 1, 9, 13, 15, 30, 36 };

        // Параметры для маршрутов
        // Массив будет хранить бинарное представление открытых соединений
        private byte[] Map_out = new byte[] { };

        // Словарь для всех используемых контролов на текущий момент (используется для чтения значений контролов)
        private Dictionary<string, Control> dic_contrl = new Dictionary<string, Control>(); 

        // Переменные для отслеживания изменений в маршрутах
        private int id_f = 0;
        /// <summary>
        /// Works together with id_f to track edits to routes; both start at zero.
        /// </summary>
        private int id_l = 0;

        /// <summary>
        /// Предыдущий выбранный проект в маршрутах
        /// </summary>
        private int Old_Rout = -1;
        /// <summary>
        /// Предыдущий выбранный интерфейс в маршрутах
        /// </summary>
        private int Old_Chanel = -1;

        // Переменные для управления записью в БД
        private int db_jurnal_count = 0;
        private int last_dbtype = 0;
        /// <summary>
        /// Public so the caller can read the selected table path after the form closes; it stays
        /// empty if nothing was selected.
        /// </summary>
        public string ReturnSelect = string.Empty; // возвращает путь к выбранной таблице

        // Переменные для операций с БД
        private ushort CurBDIndex = 0;      // Индекс текущей БД
        /// <summary>
        /// Record count of the database that CurBDIndex points to. Both are ushort, so values
        /// cannot go above 65535.
        /// </summary>
        private ushort CurBDRecCount = 0;   // Кол-во записей в текущей БД
        private string DefNodeType = string.Empty; // тип параметра по умолчанию при добавлении нового параметра логического устройства
        /// <summary>
        /// Public sort mode for the database table. Zero is the default.
        /// </summary>
        public byte SortBD = 0; // Режим сортировки баз данных в таблице БД

        /// <summary>
        /// Last_BD and Last_Off hold the previous values, so change handlers can compare against
        /// them; both start as empty strings.
        /// </summary>
        private string Last_BD = "";  // для событий изменения
        private string Last_Off = ""; // для событий изменения

        #region Событие изменения настроек доступа в программе
        /// <summary>
        /// Событие изменения настроек доступа в программе
        /// </summary>
        public event Action formClose = () => { };
        #endregion

        /// <summary>
        /// Currently selected communication channel number, stored as a byte.
        /// </summary>
        private byte chanel = 0;
        private int _indexSelectedRoute = 0;
        /// <summary>
        /// One RouteInside per form. Its SelectRoute fills _sett and raises createTreeEvent with
        /// the built tree.
        /// </summary>
        private RouteInside _routeInside = new RouteInside();

        /// <summary>
        /// Designer component container. It stays null until designer code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Функция вернет типовые комбобоксы
        /// </summary>
        public ComboBox[] getComboboxes()
        {
            // The three speed combo boxes are returned in port order 1, 2, 3, the same order as
            // the ParChanel indices used in SetControlFromMap.
            return new ComboBox[] { link_speed1, link_speed2, link_speed3};
        }

        /// <summary>
        /// Перейти на страницу баз данных
        /// </summary>
        public void setDB()
        {
            // Index 1 is the second link of navBarGroup1, which is the databases page.
            navBarGroup1.SelectedLinkIndex = 1;
        }

        // Конструктор
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="_dbc">класс сессии</param>
        /// <param name="_RegId">регистрационный Id пользователя</param>
        /// <param name="_proj">код выбранного проекта</param>
        public F_SetConfig(DBMClass _dbc, ushort _RegId, string _proj = "")
        {
            // Controls have to exist before LoadFormRoutes and the other setup steps touch them,
            // so InitializeComponent runs first.
            InitializeComponent();

            // инициализация класс сессии
            dbc = _dbc;

            // Начальная загрузка маршрутов из БД
            LoadFormRoutes();

            // инициализация переменной регистрационного ID
            RegId = _RegId;

            // чтение маршрутов из БД
            RoutesFromDB DbB = new RoutesFromDB();
            // A failed read only shows a message. The constructor still finishes and the form
            // opens.
            if (!DbB.GetBStrings(dbc, RegId))
                MessageBox.Show("Ошибка чтения маршрутов из БД");
        }

        #region Функция возвращает строковое представление байта в формате "00000000"
        /// <summary>
        /// Функция возвращает строковое представление байта в формате "00000000"
        /// </summary>
        public string Byte2Bin(byte b)
        {
            // Example: b = 5 gives "101" in base 2, and PadLeft makes it "00000101". The result
            // always has exactly 8 characters.
            return Convert.ToString(b, 2).PadLeft(8, '0');
        }
        #endregion Функция возвращает строковое представление байта в формате "00000000"

        #region Функция возвращает байт из массива байт байт
        /// <summary>
        /// Функция возвращает байт из массива байт байт
        /// </summary>
        public byte Bin2Byte(string s)
        {
            // Inverse of Byte2Bin: "00000101" gives 5. Convert.ToByte throws FormatException for
            // characters other than 0 and 1, and OverflowException for values above 255.
            return Convert.ToByte(s, 2);
        }
        #endregion Функция возвращает байт из массива байт байт

        #region Сформировать подписи для ФУ
        /// <summary>
        /// Сформировать подписи для ФУ
        /// </summary>
        /// <param name="_idd">ид устройства</param>
        /// <param name="_BS">BString устройства</param>
        /// <param name="_BBS">Байтовый массив BString</param>
        /// <returns></returns>
        public string GetFUDopName(ushort _idd, string _BS, byte[] _BBS)
        {
            // Accumulator for the caption suffix. Each parameter flagged InName adds "; " plus its
            // value, so a non-empty result always starts with "; ".
            string LDopName = string.Empty;

            string s_par = string.Empty;
            byte[] b_val;

            // Loads the device's parameter descriptions, which are the Params rows whose Id_Dev
            // equals the given device id.
            XPCollection temp = dbc.Get_Collection(typeof(_2RCS_DB.Params), "Id_Dev", _idd.ToString());

            if (temp.Count > 0)
            {
                for (int i = 0; i < temp.Count; i++)
                {
                    _2RCS_DB.Params item = (_2RCS_DB.Params)temp[i];
                    if (item.InName) // если параметр помечен как отображаемый, то читаем его из справоника
                    {
                        s_par = string.Empty;

                        // The parameter's data begins 9 bytes after its Offset. Example: Offset 3
                        // and Len 2 read bytes 12 and 13, so iRang is 14 and the array must hold
                        // at least 14 bytes.
                        int iRang = item.Offset + 9 + item.Len; // диапазон проверки наличия данных в строке

                        // If the BString is empty or the byte array is too short, s_par stays
                        // empty. The "; " separator is still appended, so each displayed parameter
                        // keeps its position in the caption.
                        if (_BS.Length > 0 && iRang <= _BBS.Length)
                        {
                            // Takes Len bytes starting at Offset + 9 and formats them according to
                            // the parameter's type code.
                            b_val = SubArray(_BBS, item.Offset + 9, item.Len);
                            s_par = BytesArray2String(b_val, item.TypePar.ToString());
                        }

                        // Example: two displayed parameters with values "12" and "A" give "; 12;
                        // A".
                        LDopName += "; " + s_par;
                    } // if (item.InName)
                }
            }

            return LDopName;
        }
        #endregion Сформировать наименование ФУ

        #region Вывести значения контролов из структуры MapFile
        /// <summary>
        /// Вывести значения контролов из структуры MapFile
        /// </summary>
        private void SetControlFromMap()
        {
            // A zero SRAM_Free in the default record leaves the control's current value unchanged.
            if (DefRegRecord.SRAM_Free != 0)
                SRAM_Free.Value = DefRegRecord.SRAM_Free;

            // Заводской код микроконтроллера
            SerialNum.Value = BitConverter.ToUInt16(map.off_0_2_SerialNum, 0);
            // Сетевой адрес контроллера
            NetAdr.Value = (decimal)map.off_2_1_NetAdr[0];

            #region Режимы работы портов связи
            // Телемеханика
            // Скорость (Baud), контроль четности, контроль переполнения передатчика (RTS/CTS)
            ViewSpeed(map.off_3_3_ParChanel[0], link_speed1, link_parity1, link_stop1);

            // Ports 2 and 3 use ParChanel[1] and [2], using the same per-port decoding as port 1.
            ViewSpeed(map.off_3_3_ParChanel[1], link_speed2, link_parity2, link_stop2);

            ViewSpeed(map.off_3_3_ParChanel[2], link_speed3, link_parity3, link_stop3);
            #endregion Режимы работы портов связи

            #region Тип протокола обмена
            // The stored protocol byte is used directly as the combo index. A value beyond the
            // item count makes the SelectedIndex assignment throw ArgumentOutOfRangeException.
            link_prot1.SelectedIndex = map.off_6_3_typeProtocolUART[0];
            link_prot2.SelectedIndex = map.off_6_3_typeProtocolUART[1];
            link_prot3.SelectedIndex = map.off_6_3_typeProtocolUART[2];
            #endregion Тип протокола обмена

            #region Топология модуля памяти
            // SRAM size is taken from a single byte, so it ranges from 0 to 255.
            SRAM.Value = map.off_9_1_SRAMSize[0]; // Объем SRAM

            SPI1_Type.Value = map.off_0A_1_TypeDevSPI1[0]; // Тип устройства SPI0
            // Each volume is a 16-bit map value multiplied by 8 for display. Example: a stored 16
            // shows as 128. CreateMemList later multiplies these control values by 1024 to get
            // byte counts.
            SPI1_1.Value = BitConverter.ToUInt16(map.off_0b_2_VolDev1SPI1, 0) * 8;
            SPI1_2.Value = BitConverter.ToUInt16(map.off_0d_2_VolDev2SPI1, 0) * 8;
            SPI1_3.Value = BitConverter.ToUInt16(map.off_0f_2_VolDev3SPI1, 0) * 8;
            SPI1_4.Value = BitConverter.ToUInt16(map.off_11_2_VolDev4SPI1, 0) * 8;

            // SPI2 has only three device volumes, while SPI1 and I2C each have four.
            SPI2_Type.Value = map.off_13_1_TypeDevSPI2[0]; // Тип устройства SPI1
            SPI2_1.Value = BitConverter.ToUInt16(map.off_14_2_VolDev1SPI2, 0) * 8;
            SPI2_2.Value = BitConverter.ToUInt16(map.off_16_2_VolDev2SPI2, 0) * 8;
            SPI2_3.Value = BitConverter.ToUInt16(map.off_18_2_VolDev3SPI2, 0) * 8;
            
            // I2C volumes follow the same rule: 16-bit value times 8.
            I2C_Type.Value = map.off_1a_1_TypeDevI2C[0]; // Тип устройства I2C
            I2C_1.Value = BitConverter.ToUInt16(map.off_1b_2_VolA0I2C, 0) * 8;
            I2C_2.Value = BitConverter.ToUInt16(map.off_1d_2_VolA2I2C, 0) * 8;
            I2C_3.Value = BitConverter.ToUInt16(map.off_1f_2_VolA4I2C, 0) * 8;
            I2C_4.Value = BitConverter.ToUInt16(map.off_21_2_VolA6I2C, 0) * 8;
            #endregion Топология модуля памяти

            // RTC is checked against the control's Minimum and Maximum before it is assigned. An
            // out-of-range value gives a warning and is replaced by Minimum, so the Value
            // assignment below stays in range.
            decimal _rtc = BitConverter.ToUInt16(map.off_0f3_2_RTC, 0);
            if (_rtc < RTC.Minimum || _rtc > RTC.Maximum)
            {
                MessageBox.Show("Прочитанное значение параметра RTC не укладывается в требуемый диапазон " + RTC.Minimum.ToString() + "..." + RTC.Maximum.ToString() + " Значению параметра присвоено минимальное значение.", "Внимание!");
                _rtc = RTC.Minimum;
            }
            RTC.Value = _rtc;
            // Количество измерений BKP
            BKP.Value = map.off_0f5_1_BKP[0];            
        }
        #endregion Вывести значения контролов из структуры MapFile

        #region Удаление выбранных строк из таблицы
        /// <summary>
        /// Удаление выбранных строк из таблицы
        /// </summary>
        /// <param name="dt">Таблица</param>
        /// <param name="filter">Правило выбора</param>
        private void DeleteFromTable(DataTable dt, string filter)
        {
            // Выбираем строки которые нужно удалить
            DataRow[] rows = dt.Select(filter);

            // удаляем строки
            foreach (DataRow row in rows)
                row.Delete();

            // Delete only marks unchanged rows as Deleted. AcceptChanges removes them from
            // dt.Rows; without it they would stay in the table in the Deleted state.
            dt.AcceptChanges();
        }
        #endregion Удаление выбранных строк из таблицы

        #region Получить наименование типа ОЗУ
        /// <summary>
        /// Получить наименование типа ОЗУ
        /// </summary>
        /// <param name="IntMem">Код типа ОЗУ</param>
        /// <returns></returns>
        private string GetTypeMem(byte IntMem)
        {
            string ResultMem;
            // Codes 1 to 4 map to the four memory names used as keys in AddObj. Any other code
            // gives "Error Memory Type", which matches no case there, so no used-memory total is
            // updated for it.
            switch (IntMem)
            {
                case 1: ResultMem = "SRAM"; break;
                case 2: ResultMem = "FRAM"; break;
                case 3: ResultMem = "FLASH"; break;
                case 4: ResultMem = "EEPROM"; break;
                default: ResultMem = "Error Memory Type"; break;
            }
            return ResultMem;
        }
        #endregion Получить наименование типа ОЗУ

        #region Добавить объект в таблицу размещения объектов в памяти
        /// <summary>
        /// Создать запись о новом объекте в памяти
        /// </summary>
        /// <param name="id">Уникальный ид объекта</param>
        /// <param name="name">Наименование объекта</param>
        /// <param name="Type_obj">Тип объекта</param>
        /// <param name="SubType_obj">Подтип объекта</param>
        /// <param name="Type_mem">Тип памяти</param>
        /// <param name="Begadr_obj">Начальный адрес объекта</param>
        /// <param name="Size_obj">Объем памяти</param>
        /// <param name="move">true - объект можно переносить в другую память, false - объекта фиксированный в определенной памяти</param>
        private void AddObj(int id, string name, string Type_obj, int SubType_obj, string Type_mem, int Begadr_obj, int Size_obj, bool move = true)
        {
            // Создать запись
            ObjInMem record = new ObjInMem(T_ObjInMem.Session);

            // Заполнить запись
            record.Id = id;
            // Fills the new ObjInMem record from the arguments. Name, type and subtype identify
            // the object in the allocation table.
            record.Name_Obj = name;
            record.Type_Obj = Type_obj;
            record.SubType_Obj = SubType_obj;
            record.Type_Mem = Type_mem;
            record.Size_Obj = Size_obj;
            // A zero-size object is always stored with start address 0, whatever address the
            // caller passed.
            if (Size_obj != 0)
                record.BegAdr_Obj = Begadr_obj;
            else record.BegAdr_Obj = 0;
            // Move false marks the object as fixed to its memory. CreateMemList passes false for
            // system blocks and for the FRAM journal.
            record.Move = move;

            // Добавить запись в таблицу
            T_ObjInMem.Add(record);
            // Each record is committed as soon as it is added, so objects added before a later
            // exception stay saved.
            dbc.Commit();

            // Holds the used total parsed from the display text before this object is added.
            uint tempVal = 0;

            // Отобразить объем памяти
            switch (Type_mem)
            {
                // The text before '/' is the decimal used total. Example: "100 / 64h" plus Size 28
                // becomes "128 / 80h". The text must keep this "N / Xh" form, which CreateMemList
                // sets, or the Substring/Parse step throws.
                case "SRAM":
                    tempVal = UInt32.Parse(z_sram.Text.Substring(0, z_sram.Text.IndexOf('/')));
                    z_sram.Text = (tempVal + Size_obj).ToString() + " / " + Convert.ToString(tempVal + Size_obj, 16).ToUpper() + "h";
                    // After each increase, the used total for that memory is compared with its
                    // available total.
                    ControlMemSize(v_sram, z_sram);
                    break;
                case "FRAM":
                    tempVal = UInt32.Parse(z_fram.Text.Substring(0, z_fram.Text.IndexOf('/')));
                    z_fram.Text = (tempVal + Size_obj).ToString() + " / " + Convert.ToString(tempVal + Size_obj, 16).ToUpper() + "h";
                    ControlMemSize(v_fram, z_fram);
                    break;
                case "FLASH":
                    tempVal = UInt32.Parse(z_flash.Text.Substring(0, z_flash.Text.IndexOf('/')));
                    z_flash.Text = (tempVal + Size_obj).ToString() + " / " + Convert.ToString(tempVal + Size_obj, 16).ToUpper() + "h";
                    ControlMemSize(v_flash, z_flash);
                    break;
                case "EEPROM":
                    tempVal = UInt32.Parse(z_eeprom.Text.Substring(0, z_eeprom.Text.IndexOf('/')));
                    z_eeprom.Text = (tempVal + Size_obj).ToString() + " / " + Convert.ToString(tempVal + Size_obj, 16).ToUpper() + "h";
                    ControlMemSize(v_eeprom, z_eeprom);
                    break;
            }
        }
        #endregion Добавить объект в таблицу размещения объектов в памяти

        /// <summary>
        /// Контроль размещения ресурсов
        /// </summary>
        /// <param name="allmem">Всего памяти</param>
        /// <param name="zmem">Занято памяти</param>
        private void ControlMemSize(TextBox allmem, TextBox zmem)
        {
            // Both texts are parsed from their decimal part before '/'. The colour changes only
            // when used exceeds available; this method never sets it back.
            if (UInt32.Parse(allmem.Text.Substring(0, allmem.Text.IndexOf('/'))) < UInt32.Parse(zmem.Text.Substring(0, zmem.Text.IndexOf('/'))))
            {
                allmem.BackColor = Color.OrangeRed;
                zmem.BackColor = Color.OrangeRed;
            }
        }

        #region Расчитать объемы объект
        /// <summary>
        /// Расчитать объемы объектов (Физические устройства, Логические устройства, База данных, таблицы опроса, рассылка)
        /// </summary>
        private void SetObjectsVolume()
        {
            // Обновить данные в буферах
            ReloadAll();

            // ReloadAll refreshes the collections first, so the sizes reflect the saved data.
            // BString holds two characters per byte, so Length / 2 is the byte count.
            int tempVol = 0;    // Переменная для накапливания объема объекта
            int tempVolMap = 0;     // Объем в map.bin

            foreach (F_devices item in T_F_Devices)
                tempVol += item.BString.Length / 2;
            // Each object adds 4 more bytes, plus 1 terminator byte for a non-empty block.
            // Example: BStrings of 20 and 30 characters give 10 + 15 + 8 + 1 = 34.
            tempVol += T_F_Devices.Count * 4; // Размер объекта (дополнительные 2 байта для ID ФУ и Off_Num (1+1 байт))
            if (tempVol > 0)
                tempVol += 1; // конец ФУ

            // The map field is replaced only when the computed length differs from the stored
            // 4-byte value.
            tempVolMap = BitConverter.ToInt32(map.off_2f_4_FDevicesLen, 0);
            if(tempVol != tempVolMap)                
                map.off_2f_4_FDevicesLen = BitConverter.GetBytes((int)tempVol);

            tempVol = 0;
            // Logical devices use the same size rule as physical devices: bytes of each BString, 4
            // per object, and 1 terminator byte.
            foreach (L_Devices item in T_L_Devices)
                tempVol += item.BString.Length / 2;
            tempVol += T_L_Devices.Count * 4; // Размер объекта (дополнительные 2 байта для ID ФУ и Off_Num (1+1 байт))
            if (tempVol > 0)
                tempVol += 1; // конец ФУ

            tempVolMap = BitConverter.ToInt32(map.off_37_4_LDevicesLen, 0);
            if (tempVol != tempVolMap)
                map.off_37_4_LDevicesLen = BitConverter.GetBytes((int)tempVol);

            tempVol = 0;
            // Databases are sized the same way and written to the DB length field.
            foreach (DB item in T_DB)
                tempVol += item.BString.Length / 2;
            tempVol += T_DB.Count * 4; // Размер объекта (дополнительные 2 байта для ID ФУ и Off_Num (1+1 байт))
            if(tempVol > 0)
                tempVol += 1; // конец ФУ

            tempVolMap = BitConverter.ToInt32(map.off_3f_4_DBLen, 0);
            if (tempVol != tempVolMap)
                map.off_3f_4_DBLen = BitConverter.GetBytes((int)tempVol);

            tempVol = 0;
            // Poll tables are sized the same way and written to the TimeTable length field.
            foreach (TimeTable item in T_TimeTable)
                tempVol += item.BString.Length / 2;
            tempVol += T_TimeTable.Count * 4; // Размер объекта (дополнительные 2 байта для ID ФУ и Off_Num (1+1 байт))
            if (tempVol > 0)
                tempVol += 1; // конец ФУ

            tempVolMap = BitConverter.ToInt32(map.off_47_4_TimeTableLen, 0);
            if (tempVol != tempVolMap)
                map.off_47_4_TimeTableLen = BitConverter.GetBytes((int)tempVol);

            // ASCIIZ
            map.off_0fa_2_Len_ASCIIZ = BitConverter.GetBytes((Int16)(data.asciiZ.Length+19));
        }
        #endregion Расчитать объемы объектов

        #region Создать список выделенных ресурсов
        /// <summary>
        /// Создать список выделенных ресурсов
        /// </summary>
        private void CreateMemList()
        {
            TextBox Allmem_SRAM = z_sram;
            TextBox Allmem_FRAM = z_fram;
            TextBox Allmem_FLASH = z_flash;

            // Очистить лист с задействованными ресурсами
            z_eeprom.Text = z_flash.Text = z_fram.Text = z_sram.Text = "0 / 0h";
            // The filter is cleared so that Session.Delete removes every ObjInMem record and not
            // just the visible ones. Commit and Reload then leave the collection empty before
            // rebuilding.
            T_ObjInMem.Filter = null;
            T_ObjInMem.Session.Delete(T_ObjInMem);
            dbc.Commit();
            T_ObjInMem.Reload();

            // Object id counter. Each AddObj call uses id += 1, so ids run 1, 2, 3, and so on, in
            // the order the blocks are added.
            int id = 0;

            #region Объем памяти для устройств
            // Расчет всегда задается в байтах!
            v_sram.Text = (SRAM_Free.Value * 1024).ToString() + " / " + Convert.ToString((UInt32)(SRAM_Free.Value * 1024), 16).ToUpper() + "h";
            // Available capacity in bytes comes from the control values times 1024. Example: SPI1
            // volumes 64, 64, 0 and 0 give 131072, shown as "131072 / 20000h". SRAM uses SRAM_Free
            // in the same way.
            v_fram.Text = ((SPI1_1.Value + SPI1_2.Value + SPI1_3.Value + SPI1_4.Value) * 1024).ToString() + " / " + Convert.ToString((UInt32)((SPI1_1.Value + SPI1_2.Value + SPI1_3.Value + SPI1_4.Value) * 1024), 16).ToUpper() + "h";
            v_flash.Text = ((SPI2_1.Value + SPI2_2.Value + SPI2_3.Value) * 1024).ToString() + " / " + Convert.ToString((UInt32)((SPI2_1.Value + SPI2_2.Value + SPI2_3.Value) * 1024), 16).ToUpper() + "h";
            v_eeprom.Text = ((I2C_1.Value + I2C_2.Value + I2C_3.Value + I2C_4.Value) * 1024).ToString() + " / " + Convert.ToString((UInt32)((I2C_1.Value + I2C_2.Value + I2C_3.Value + I2C_4.Value) * 1024), 16).ToUpper() + "h";
            #endregion Объем памяти для устройств

            #region Блок активации центров выдачи баз данных      
            // Activation block: 13 bytes per database at FRAM address 0. Example: 3 databases take
            // 39 bytes at 0–38. With no databases the block is not added.
            int itmp = T_DB.Count;
            if (itmp > 0)
            {
                AddObj(id += 1, "Блок активаций баз", "DTDB", 0, "FRAM", 0, itmp * 13, move: false);
            }
            #endregion Блок активации центров выдачи баз данных

            #region Блок инициализации CommDevices (UART1-5)
            // Описание смещения UART 1-5 в eeprom должно быть точно передано в DB FormConfig.Helper.CreateAll ф-я SaveInEEPRomAddFilter
            XPCollection IcEepDev = dbc.Get_Collection(typeof(_2RCS_DB.InitializationCommDevices), "Reg_Id=" + RegId);
            // The UART initialisation block starts right after the activation block, at itmp * 13,
            // and takes 6 bytes per InitializationCommDevices record for this RegId.
            IcEepDev.Load();
            int CountNodesUART = IcEepDev.Count;
            if (CountNodesUART > 0)
                AddObj(id += 1, "Блок инициализации UART1..5", "DTUARTS", 0, "FRAM", itmp * 13, CountNodesUART * 6, move: false);
            #endregion Блок инициализации CommDevices (UART1-5)

            #region Блок общих параметров #0

            // General parameters are a fixed 293-byte EEPROM block at address 0.
            AddObj(id += 1, "Блок общих параметров", "PARAMS", 0, "EEPROM", 0, 293, move: false);
            #endregion Блок общих параметров #0

            #region Блок описания физических устройств #1

            // Address and length come from the map as 4-byte integers. The length fields hold
            // whatever SetObjectsVolume last wrote, so calling it first keeps these sizes current.
            AddObj(id += 1, "Блок описания физических устройств", "PARAMS", 1, "EEPROM", BitConverter.ToInt32(map.off_2b_4_FDevicesAdr, 0), BitConverter.ToInt32(map.off_2f_4_FDevicesLen, 0));
            #endregion Блок описания физических устройств #1

            #region Блок описания логических устройств #2

            AddObj(id += 1, "Блок описания логических устройств", "PARAMS", 2, "EEPROM", BitConverter.ToInt32(map.off_33_4_LDevicesAdr, 0), BitConverter.ToInt32(map.off_37_4_LDevicesLen, 0));
            #endregion Блок описания логических устройств #2

            #region Блок описания БД #3

            AddObj(id += 1, "Блок описания БД", "PARAMS", 3, "EEPROM", BitConverter.ToInt32(map.off_3b_4_DBAdr, 0), BitConverter.ToInt32(map.off_3f_4_DBLen, 0));
            #endregion Блок описания БД #3

            #region Таблицы опроса #4
            AddObj(id += 1, "Таблицы опроса", "PARAMS", 4, "EEPROM", BitConverter.ToInt32(map.off_43_4_TimeTableAdr, 0), BitConverter.ToInt32(map.off_47_4_TimeTableLen, 0));
            #endregion Таблицы опроса #4

            #region Блок инициализации UART1 #5

            // The five UART blocks are each placed from their own address and length pair in the
            // map, with subtypes 5 to 9.
            AddObj(id += 1, "Блок инициализации UART1", "PARAMS", 5, "EEPROM", BitConverter.ToInt32(map.off_4b_4_UART1Adr, 0), BitConverter.ToInt32(map.off_4f_4_UART1Len, 0));
            #endregion Блок инициализации UART1 #5

            #region Блок инициализации UART2 #6

            AddObj(id += 1, "Блок инициализации UART2", "PARAMS", 6, "EEPROM", BitConverter.ToInt32(map.off_53_4_UART2Adr, 0), BitConverter.ToInt32(map.off_57_4_UART2Len, 0));
            #endregion Блок инициализации UART2 #6

            #region Блок инициализации UART3 #7

            AddObj(id += 1, "Блок инициализации UART3", "PARAMS", 7, "EEPROM", BitConverter.ToInt32(map.off_5b_4_UART3Adr, 0), BitConverter.ToInt32(map.off_5f_4_UART3Len, 0));
            #endregion Блок инициализации UART3 #7

            #region Блок инициализации UART4 #8

            AddObj(id += 1, "Блок инициализации UART4", "PARAMS", 8, "EEPROM", BitConverter.ToInt32(map.off_63_4_UART4Adr, 0), BitConverter.ToInt32(map.off_67_4_UART4Len, 0));
            #endregion Блок инициализации UART4 #8

            #region Блок инициализации UART5 #9

            AddObj(id += 1, "Блок инициализации UART5", "PARAMS", 9, "EEPROM", BitConverter.ToInt32(map.off_6b_4_UART5Adr, 0), BitConverter.ToInt32(map.off_6f_4_UART5Len, 0));
            #endregion Блок инициализации UART5 #9

            #region Таблица описателя портов #10

            // The port descriptor table and the route block below also take their placement
            // straight from the map.
            AddObj(id += 1, "Таблица описателя портов", "PARAMS", 10, "EEPROM", BitConverter.ToInt32(map.off_73_4_PORT_IO_Adr, 0), BitConverter.ToInt32(map.off_77_4_PORT_IO_Len, 0));
            #endregion Таблица описателя портов #10

            #region Блок описания маршрутов #11

            AddObj(id += 1, "Блок описания маршрутов", "PARAMS", 11, "EEPROM", BitConverter.ToInt32(map.off_7b_4_TRout_Adr, 0), BitConverter.ToInt32(map.off_7f_4_TRout_Len, 0));
            #endregion Блок описания маршрутов #11

            #region Таблица настройки автотестирования #12
            // The autotest objects are added only when there is exactly one TAT record and it is
            // switched on. Its date/time storage goes to FRAM at the record's Adr, with subtype
            // 16.
            if (T_TAT.Count == 1 && ((TAT)T_TAT[0]).On)
            {
                AddObj(id += 1, "Таблица настройки автотестирования", "PARAMS", 12, "EEPROM", BitConverter.ToInt32(map.off_83_4_Auto_Test_Adr, 0), 8);// не менялся

                int temp = 0;
                temp = ((TAT)T_TAT[0]).Adr;
                AddObj(id += 1, "Место хранения даты/времени последнего автотестирования", "PARAMS", 16, "FRAM", temp, 6);  // не менялся  
            }
            #endregion Таблица настройки автотестирования #12

            #region Блок описателя рассылки #13
            AddObj(id += 1, "Блок описателя рассылки", "PARAMS", 13, "EEPROM", BitConverter.ToInt32(map.off_8b_4_TDeliv_Adr, 0), BitConverter.ToInt32(map.off_8f_4_TDeliv_Len, 0));
            // Delivery memory takes 13 bytes per delivery entry. With an empty list its size is 0,
            // so AddObj also stores address 0.
            if(map.delivery_List.Count == 0)
                AddObj(id += 1, "Блок памяти для рассылки", "DELIV", 0, "FRAM", BitConverter.ToInt32(map.RealDeliveryAdr, 0), 0);
            else AddObj(id += 1, "Блок памяти для рассылки", "DELIV", 0, "FRAM", BitConverter.ToInt32(map.RealDeliveryAdr, 0), map.delivery_List.Count * 13);
            #endregion

            #region Блок описания ModBus-регистров #14
            AddObj(id += 1, "Блок описания ModBus-регистров", "PARAMS", 14, "EEPROM", BitConverter.ToInt32(map.off_93_4_modBas_register_Adr, 0), BitConverter.ToInt32(map.off_97_4_modBas_register_Len, 0));
            #endregion

            #region Наименование точки учета #15
            // The name block's length is the Int16 that SetObjectsVolume writes, which is the
            // ASCIIZ length plus 19.
            AddObj(id += 1, "Наименование точки учета", "PARAMS", 15, "EEPROM", BitConverter.ToInt32(map.off_0f6_4_Addr_ASCIIZ, 0), BitConverter.ToInt16(map.off_0fa_2_Len_ASCIIZ, 0));
            #endregion Наименование точки учета #15

            #region Блок параметров МЭК104 #17
            // The IEC 104 block is added only for a single header record with IsNeed set.
            if (T_P104Head.Count == 1 && ((P104Head)T_P104Head[0]).IsNeed)
            {
                P104Head head = (P104Head)T_P104Head[0];
                int len1 = head.BString.Length / 2;
                int len2 = 0;

                int N = 1;
                foreach (var item in head.P104Groupss)
                {
                    // Only the first P2 groups are counted. Example: P2 = 2 with three groups: N
                    // is 1 and 2 for the first two (counted), and 3 > 2 skips the third.
                    if (N++ > head.P2)
                        continue;

                    len2 += item.BString.Length / 2;
                }

                // Size is the header's own bytes plus the counted groups' bytes, placed at the
                // map's IEC 104 address.
                AddObj(id += 1, "Блок параметров протокола МЭК104", "PARAMS", 17, "EEPROM", BitConverter.ToInt32(map.off_0fc_4_Addr_MEK104, 0), len1 + len2);
            }
            #endregion Блок параметров МЭК104 #17
      
            #region Буфера для физических устройств
            int actBD = 0;
            foreach (F_devices _item in T_F_Devices)
            {
                XPCollection temp = dbc.Get_Collection(typeof(F_Parameters), "Id_F", _item.Id.ToString());
                foreach (F_Parameters item in temp)
                {
                    // A 4-byte FRAM buffer is added only for parameters with non-zero Obj_Vol,
                    // type id 3 and Len 4. Its address is Val parsed as Int32, which throws if Val
                    // is not an integer.
                    if (item.ID_Par.Obj_Vol != 0 && item.ID_Par.TypePar.id_type == 3 && item.ID_Par.Len == 4)
                        AddObj(id += 1, "Буфер " + _item.FName, "BDEV", item.Id, "FRAM", Int32.Parse(item.Val), 4);// не менялся
                }
                actBD++;
            }
            #endregion Буфера для физических устройств

            #region База данных
            int rec_iter = 0;
            foreach (DB item in T_DB)
            {
                // A database with Idx > 0 takes LenRec * RecCount bytes at its stored address, in
                // the memory named by its type code.
                if (item.Idx > 0) // если базе задан индекс, то значит она не безредакторная
                    AddObj(id += 1, "База №" + item.Idx.ToString(), "DB", item.Id, GetTypeMem((byte)item.Type_mem), item.Adress, item.LenRec * item.RecCount);// не менялся
                else // для журнала
                {
                    // A FRAM journal is placed at the very end of SPI1 space. Example: 131072
                    // bytes total and 100 records of 20 bytes give a start of 129072.
                    if (item.Type_mem == 2) // если FRAM, то это журнал пишется всегда в самый конец, в оставшемся месте
                    {
                        int Beg_device_journal = (int)((SPI1_1.Value + SPI1_2.Value + SPI1_3.Value + SPI1_4.Value) * 1024);
                        int Size_device_journal = item.LenRec * item.RecCount;
                        AddObj(id += 1, "Журнал", "DB", item.Id, GetTypeMem((byte)item.Type_mem),
                               Beg_device_journal - Size_device_journal, Size_device_journal, move: false);
                    }
                    else AddObj(id += 1, "Журнал", "DB", item.Id, GetTypeMem((byte)item.Type_mem), item.Adress, item.LenRec * item.RecCount);// не менялся
                }
                // Database types below 3 also get a FRAM buffer of LenRec + 2 bytes at
                // ABuf_or_ReadCount. The name uses Idx, so a journal's buffer shows as №0.
                if (item.Type_db < 3) // для буферов архивных и блоков с переменным кол-вом записей
                    AddObj(id += 1, "Буфер базы №" + item.Idx.ToString(), "Buf", item.Id, "FRAM", item.ABuf_or_ReadCount, item.LenRec + 2);// не менялся
                rec_iter++;
            }
            #endregion База данных

            #region инициализация сетей UART 1 - UART 5
            // зарезервированы коды 10-UART1-список периодических баз
            //                      20-UART2-список периодических баз
            //                      30-UART3-список периодических баз
            //                      40-UART4-список периодических баз
            //                      50-UART5-список периодических баз
            ushort[] MaxIndex_BD_LD = new ushort[8];
            
            // Each of the five UARTs is handled in turn. The switch picks that UART's eight 2-byte
            // map fields.
            for (int i = 0; i < 5; i++)
            {
                // Читаем массив mapfile, согласно порта связи
                switch (i)
                {
                    case 0:
                        MaxIndex_BD_LD[0] = BitConverter.ToUInt16(map.off_0a3_2_UART1_SRAM, 0);
                        MaxIndex_BD_LD[1] = BitConverter.ToUInt16(map.off_0a5_2_UART1_SRAM, 0);
                        MaxIndex_BD_LD[2] = BitConverter.ToUInt16(map.off_0a7_2_UART1_SRAM, 0);
                        MaxIndex_BD_LD[3] = BitConverter.ToUInt16(map.off_0a9_2_UART1_SRAM, 0);
                        MaxIndex_BD_LD[4] = BitConverter.ToUInt16(map.off_0ab_2_UART1_SRAM, 0);
                        MaxIndex_BD_LD[5] = BitConverter.ToUInt16(map.off_0ad_2_UART1_SRAM, 0);
                        MaxIndex_BD_LD[6] = BitConverter.ToUInt16(map.off_0af_2_UART1_SRAM, 0);
                        MaxIndex_BD_LD[7] = BitConverter.ToUInt16(map.off_0b1_2_UART1_SRAM, 0);
                        break;
                    case 1:
                        MaxIndex_BD_LD[0] = BitConverter.ToUInt16(map.off_0b3_2_UART2_SRAM, 0);
                        MaxIndex_BD_LD[1] = BitConverter.ToUInt16(map.off_0b5_2_UART2_SRAM, 0);
                        MaxIndex_BD_LD[2] = BitConverter.ToUInt16(map.off_0b7_2_UART2_SRAM, 0);
                        MaxIndex_BD_LD[3] = BitConverter.ToUInt16(map.off_0b9_2_UART2_SRAM, 0);
                        MaxIndex_BD_LD[4] = BitConverter.ToUInt16(map.off_0bb_2_UART2_SRAM, 0);
                        MaxIndex_BD_LD[5] = BitConverter.ToUInt16(map.off_0bd_2_UART2_SRAM, 0);
                        MaxIndex_BD_LD[6] = BitConverter.ToUInt16(map.off_0bf_2_UART2_SRAM, 0);
                        MaxIndex_BD_LD[7] = BitConverter.ToUInt16(map.off_0c1_2_UART2_SRAM, 0);
                        break;
                    case 2:
                        MaxIndex_BD_LD[0] = BitConverter.ToUInt16(map.off_0c3_2_UART3_SRAM, 0);
                        MaxIndex_BD_LD[1] = BitConverter.ToUInt16(map.off_0c5_2_UART3_SRAM, 0);
                        MaxIndex_BD_LD[2] = BitConverter.ToUInt16(map.off_0c7_2_UART3_SRAM, 0);
                        MaxIndex_BD_LD[3] = BitConverter.ToUInt16(map.off_0c9_2_UART3_SRAM, 0);
                        MaxIndex_BD_LD[4] = BitConverter.ToUInt16(map.off_0cb_2_UART3_SRAM, 0);
                        MaxIndex_BD_LD[5] = BitConverter.ToUInt16(map.off_0cd_2_UART3_SRAM, 0);
                        MaxIndex_BD_LD[6] = BitConverter.ToUInt16(map.off_0cf_2_UART3_SRAM, 0);
                        MaxIndex_BD_LD[7] = BitConverter.ToUInt16(map.off_0d1_2_UART3_SRAM, 0);
                        break;
                    case 3:
                        MaxIndex_BD_LD[0] = BitConverter.ToUInt16(map.off_0d3_2_UART4_SRAM, 0);
                        MaxIndex_BD_LD[1] = BitConverter.ToUInt16(map.off_0d5_2_UART4_SRAM, 0);
                        MaxIndex_BD_LD[2] = BitConverter.ToUInt16(map.off_0d7_2_UART4_SRAM, 0);
                        MaxIndex_BD_LD[3] = BitConverter.ToUInt16(map.off_0d9_2_UART4_SRAM, 0);
                        MaxIndex_BD_LD[4] = BitConverter.ToUInt16(map.off_0db_2_UART4_SRAM, 0);
                        MaxIndex_BD_LD[5] = BitConverter.ToUInt16(map.off_0dd_2_UART4_SRAM, 0);
                        MaxIndex_BD_LD[6] = BitConverter.ToUInt16(map.off_0df_2_UART4_SRAM, 0);
                        MaxIndex_BD_LD[7] = BitConverter.ToUInt16(map.off_0e1_2_UART4_SRAM, 0);
                        break;
                    case 4:
                        MaxIndex_BD_LD[0] = BitConverter.ToUInt16(map.off_0e3_2_UART5_SRAM, 0);
                        MaxIndex_BD_LD[1] = BitConverter.ToUInt16(map.off_0e5_2_UART5_SRAM, 0);
                        MaxIndex_BD_LD[2] = BitConverter.ToUInt16(map.off_0e7_2_UART5_SRAM, 0);
                        MaxIndex_BD_LD[3] = BitConverter.ToUInt16(map.off_0e9_2_UART5_SRAM, 0);
                        MaxIndex_BD_LD[4] = BitConverter.ToUInt16(map.off_0eb_2_UART5_SRAM, 0);
                        MaxIndex_BD_LD[5] = BitConverter.ToUInt16(map.off_0ed_2_UART5_SRAM, 0);
                        MaxIndex_BD_LD[6] = BitConverter.ToUInt16(map.off_0ef_2_UART5_SRAM, 0);
                        MaxIndex_BD_LD[7] = BitConverter.ToUInt16(map.off_0f1_2_UART5_SRAM, 0);
                        break;
                }

                ushort MaxIndex_BD = 0;
                ushort MaxIndex_LD = 0;
                ushort kol_bit_LD = 0;
                bool check_1 = false;
                bool check_archive = false;

                SortingCollection srt = new SortingCollection();
                srt.Add(new SortProperty("Id", DevExpress.Xpo.DB.SortingDirection.Ascending));
                // Sorting by Id stays set on T_DB after this method returns. The maxima found
                // below do not depend on the order.
                T_DB.Sorting = srt;
                foreach (DB item in T_DB)
                {
                    // NChanal is 1-based, so UART i + 1 collects only the databases assigned to
                    // it.
                    if (item.NChanal == i + 1)
                    {
                        // Periodic databases (type below 3) set the highest database Idx. Through
                        // DB_In_LogDev they also set the highest SIdx of the logical devices
                        // linked to them.
                        if (item.Type_db < 3) // Это не архив
                        {
                            check_1 = true;
                            if (MaxIndex_BD < item.Idx)
                                MaxIndex_BD = (ushort)item.Idx;

                            XPCollection temp_1 = dbc.Get_Collection(typeof(DB_In_LogDev), "Id_DB", item.Id.ToString());
                            foreach(DB_In_LogDev item_j in temp_1)
                            {
                                if (kol_bit_LD < item_j.Id_LD.SIdx)
                                    kol_bit_LD = (ushort)item_j.Id_LD.SIdx;
                            }
                        }
                        // Archive databases (type 4) set a separate highest Idx.
                        if (item.Type_db == 4) // Архивная база
                        {
                            check_archive = true;
                            if (MaxIndex_LD < item.Idx)
                                MaxIndex_LD = (ushort)item.Idx;
                        }
                    }
                }

                if(check_1)
                {
                    // Bytes for a bit mask of (max + 1) bits, rounded up. Example: max 9 gives 10
                    // bits: 10 / 8 = 1, remainder 2, so 2 bytes. Max 7 gives 1 byte, and max 0
                    // also gives 1.
                    MaxIndex_BD_LD[0] = (ushort)(((MaxIndex_BD + 1) / 8));
                    if (MaxIndex_BD_LD[0] == 0 || (MaxIndex_BD + 1) % 8 != 0)
                        MaxIndex_BD_LD[0]++;

                    MaxIndex_BD_LD[3] = (ushort)(((kol_bit_LD + 1) / 8));
                    if (MaxIndex_BD_LD[3] == 0 || (kol_bit_LD + 1) % 8 != 0)
                        MaxIndex_BD_LD[3]++;
                }
                else MaxIndex_BD_LD[0] = MaxIndex_BD_LD[3] = 0;

                if(check_archive)
                {
                    MaxIndex_BD_LD[5] = (ushort)(((MaxIndex_LD + 1) / 8));
                    if (MaxIndex_BD_LD[5] == 0 || (MaxIndex_LD + 1) % 8 != 0)
                        MaxIndex_BD_LD[5]++;
                }
                else MaxIndex_BD_LD[5] = 0;

                // Список периодических баз
                AddObj(id += 1, "Список периодических баз на UART" + (i + 1).ToString(), "UART", (i + 1) * 10 + 1, "SRAM", MaxIndex_BD_LD[1], MaxIndex_BD_LD[0]);// не менялся

                // The active periodic list is twice the size of the periodic list. Example: 2
                // bytes become 4.
                MaxIndex_BD_LD[0] = (ushort)(MaxIndex_BD_LD[0] * 2);

                // Список активный периодических баз
                AddObj(id += 1, "Список активных периодических баз на UART" + (i + 1).ToString(), "UART", (i + 1) * 10 + 2, "SRAM", MaxIndex_BD_LD[2], MaxIndex_BD_LD[0]);// не менялся

                // Список активный логических устройств
                AddObj(id += 1, "Список активных логических устройств на UART" + (i + 1).ToString(), "UART", (i + 1) * 10 + 3, "SRAM", MaxIndex_BD_LD[4], MaxIndex_BD_LD[3]);// не менялся

                // Список архивных баз
                AddObj(id += 1, "Список архивных баз на UART" + (i + 1).ToString(), "UART", (i + 1) * 10 + 4, "SRAM", MaxIndex_BD_LD[6], MaxIndex_BD_LD[5]);// не менялся

                // The active archive list is doubled in the same way before it is added.
                MaxIndex_BD_LD[5] = (ushort)(MaxIndex_BD_LD[5] * 2);

                // Список активный архивных баз
                AddObj(id += 1, "Список активных архивных баз на UART" + (i + 1).ToString(), "UART", (i + 1) * 10 + 5, "SRAM", MaxIndex_BD_LD[7], MaxIndex_BD_LD[5]);// не менялся
            }
            #endregion инициализация сетей UART 1 - UART 5
        }
        #endregion Создать список выделенных ресурсов
    }

    #region Описание типа маршрута
    /// <summary>
    /// Описание типа маршрута
    /// </summary>
    [XmlRoot("Route")]
    public class RouteInside
    {
        /// <summary>
        /// Name is written as the XML attribute Name_Route on the Route element.
        /// </summary>
        [XmlAttribute("Name_Route")]
        public string Name { get; set; }

        /// <summary>
        /// Port is excluded from XML. It is serialized through Ports, which gives one Port element
        /// per entry.
        /// </summary>
        [XmlIgnore]
        public int[] Port { get; set; }

        [XmlElement("Port")]
        public int[] Ports
        {
            // The getter returns the stored array itself, not a copy.
            get
            {
                return Port;
            }
            set
            {
                // The setter copies value into a new array, so later changes to the caller's array
                // do not affect Port. A null value throws.
                Port = new int[value.Length];
                for (int i = 0; i < value.Length; i++)
                    Port[i] = value[i];
            }
        }

        /// <summary>
        /// Дерево маршрута готово (варианты и их шаблоны)
        /// </summary>
        public event Action<Tree> createTreeEvent = t => { };

        /// <summary>
        /// Прочитать маршрут из БД в _sett и построить его дерево: вариант - шаблоны
        /// </summary>
        public void SelectRoute(DBMClass dbc, int regId, int routeIdx, ref SettClass sett, byte channel)
        {
            // The tree is always raised at the end, even when the route is empty or cannot be
            // parsed. In that case subscribers get an empty tree.
            Tree tree = new Tree();
            List<byte> description = new RoutesFromDB().GetRoute(dbc, routeIdx, regId);
            // Clears sett before parsing, so no data from a previously selected route remains.
            sett.noll();
            // Parsing goes ahead only for a non-empty description that ByteArrayToFrameList
            // translates successfully; that call fills sett as it works.
            if (description != null && description.Count > 0 &&
                new Translator().ByteArrayToFrameList(sett, description, TypePattern.Routes) != null)
            {
                PatternMain pm = new PatternMain();
                // Each variant in sett.Map_list gets a matching pair of lists in NameNodes and
                // Tags, both at index i.
                for (int i = 0; i < sett.Map_list.Count; i++)
                {
                    tree.NameNodes.Add(new List<string>());
                    tree.Tags.Add(new List<PatternSave>());
                    // Splits this variant's identifiers and frames into the sections that the
                    // pattern tests work on.
                    ReadRoutes rr = new ReadRoutes { Variant = i };
                    rr.SeparateIdent(sett);
                    rr.SeparateFrames(sett);
                    // Runs while any of the three identifier sections still has entries. Each
                    // recognised pattern is removed by CopyAndDelete, which shrinks them.
                    while (rr.Ident_sect[0].Count + rr.Ident_sect[1].Count + rr.Ident_sect[2].Count > 0)
                    {
                        PatternSave pattern;
                        string name;
                        // When both tests pass, the first matched index picks the pattern, and
                        // IsIncaps decides whether the node is an encapsulation or a plain route.
                        if (rr.Test1() && rr.Test2())
                        {
                            int id = rr.GetIndexesPatternAndRoute()[0];
                            pattern = rr.CopyAndDelete();
                            pattern.type = pm.IsIncaps(id) ? TypeNode.incaps : TypeNode.route;
                            List<string> requests = new List<string>();
                            // The ninth field of each frame is collected to build the pattern's
                            // description text.
                            foreach (string[] f in pattern.frames)
                                requests.Add(f[8]);
                            name = pm.GetDescription_newPattern(requests, id);
                        }
                        else
                        {
                            // Не узнанные кадры варианта показываются одним узлом
                            pattern = rr.GetAllVariant(sett);
                            // The unrecognised remainder of the variant becomes a single node with
                            // a fixed name.
                            pattern.type = TypeNode.unknownRoute;
                            name = "Неизвестный маршрут";
                        }
                        // Encapsulation nodes also carry the variant's Incaps block and code, both
                        // taken by variant index i.
                        if (pattern.type == TypeNode.incaps)
                        {
                            pattern.incapsBlock = sett.Incaps[i];
                            pattern.codeIncaps = sett.CodeIncaps[i];
                        }
                        tree.NameNodes[i].Add(name);
                        tree.Tags[i].Add(pattern);
                        // After an unknown node the loop stops, so a variant has at most one
                        // unknown node, and it is always last.
                        if (pattern.type == TypeNode.unknownRoute)
                            break;
                    }
                }
            }
            else
                sett.noll();
            // The channel number is set after sett has been filled or reset, in both branches.
            sett.NumberChannel = channel;
            createTreeEvent(tree);
        }
    }

    /// <summary>
    /// Дерево маршрута: имена шаблонов и их описания по вариантам
    /// </summary>
    public class Tree
    {
        /// <summary>
        /// Outer index is the variant and inner index is node order. NameNodes[i][k] is the caption
        /// of Tags[i][k].
        /// </summary>
        public List<List<string>> NameNodes = new List<List<string>>();
        public List<List<PatternSave>> Tags = new List<List<PatternSave>>();
    }
    #endregion Описание типа маршрута
}
