/*
 * Edits the initialization settings for one channel's communication equipment, plus the lines that
 * reset and monitor it, both stored in the project database as byte sequences. When the form is
 * shown, LoadInitialization and LoadResetConfig read both descriptions under the _isLoading flag
 * and decode their bits into the controls. If the frames match the GSM SIM900 signature, they also
 * fill the pattern view, and only after that is the view's change event subscribed. Edits in the
 * view, or a newly picked pattern, rebuild _frameListConfig through a split, decode, substitute,
 * encode and regroup pipeline. OK rebuilds the three main bytes, appends the frames, saves them,
 * and passes the new and the loaded bytes to SetActualMap before saving the reset bytes.
 * _frameListConfig is static, so every instance of the form shares it, and it is handed by
 * reference to the frame editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using SOLLEVO._2RCS_Cfg.Initialization;
using SOLLEVO._2RCS_DB;
using System.Drawing;


namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Форма параметров инициализации комм. оборудования.
    /// </summary>
    public partial class InitializationForm : Form
    {
        // Буфер инициализации для передачи в main.
        public static List<byte> _frameListConfig;

        // Буфер сброса комм. оборудования.
        private List<byte> _resetConfigList;

        // Резерв для сброса.
        private List<byte> _copyListReset;

        // Буфер свойств инициализации (основных настроек).
        private List<byte> _mainListConfig;

        // Резерв инициализации.
        private List<byte> _copyListConfigToEquals;

        // Номер текущего канала.
        private int _indexChannelReg;
        /// <summary>
        /// Project database handle passed to every read and save call made by this form.
        /// </summary>
        private DBMClass _dbmClass;
        /// <summary>
        /// Pattern view whose tab control is hosted in panel1: SetAdapter yields the Adapter the
        /// pattern code reads, SetDefaultValues and FillXtratab write into it, and its
        /// Change_Init_Event drives _patternView_Change_Init_Event.
        /// </summary>
        private PatternView _patternView = new PatternView();
        /// <summary>
        /// Baud rate and frame format handed to SetDefaultValues; GetBaudChannelRegFromDB replaces
        /// both for channel indexes 0 to 2, and they keep these values for other channels or when
        /// that read fails.
        /// </summary>
        private string _baud = "57600";
        private string _format = "8N1";
        /// <summary>
        /// Starts as an empty control; LoadInitialization swaps in the view's own tab control and
        /// adds that one to panel1, so tab lookups find pattern pages only after a successful read.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl _xtra = new DevExpress.XtraTab.XtraTabControl();
        /// <summary>
        /// Filled by Translator.ByteArrayToFrameList from _frameListConfig; SeparateFrames and
        /// IdentificationInit read its Frame_list, one flat list of strings per group.
        /// </summary>
        private SettClass _settings = new SettClass();
        // Справочник названий линий и соответствующих им значений.
        private Dictionary<string, byte> _linesName_Value = new Dictionary<string, byte>()
        {
            {"GSM Status", 45}, {"GSM PWR", 39}, {"GSM Term", 21}, {"GSM Ri", 41}, {"GSM DCD", 40}, 
            {"RI", 33}, {"DTR", 36}, {"CTS", 35}, {"DCD", 0}, 
            {"PWR0", 1}, {"PWR1", 8}, {"PWR2", 11}, {"PWR3", 12}
        };
        /// <summary>
        /// Reverse of the name-to-value table, used by FillResetCommDevices after bits 6 and 7 are
        /// cleared; both tables must hold the same pairs, and a stored line value missing here
        /// makes the lookup throw KeyNotFoundException.
        /// </summary>
        private Dictionary<byte, string> _linesValue_Name = new Dictionary<byte, string>()
        {
            {45, "GSM Status"}, {39, "GSM PWR"}, {21, "GSM Term"}, {41, "GSM Ri"}, {40, "GSM DCD"}, 
            {33, "RI"}, {36, "DTR"}, {35, "CTS"}, {0, "DCD"}, 
            {1, "PWR0"}, {8, "PWR1"}, {11, "PWR2"}, {12, "PWR3"}
        };
        /// <summary>
        /// True only while Shown loads from the database, so that selecting the pattern during
        /// loading writes defaults but does not regenerate _frameListConfig over the loaded frames.
        /// </summary>
        private bool _isLoading = false;
        /// <summary>
        /// Raised only for the span of one SetDefaultValues call in
        /// PatternComboBox_SelectedIndexChanged.
        /// </summary>
        private bool _isDefaultSettings = false;
        /// <summary>
        /// Form widths without and with the advanced group; the constructor overwrites both initial
        /// values.
        /// </summary>
        private int _size_NoExpert = 331;
        private int _size_Expert = 636;
        /// <summary>
        /// Key of the device record in every database call; _regSN is written into the adapter when
        /// a pattern is chosen.
        /// </summary>
        private int _regId = 0;
        private int _regSN = 0;

        #region Конструкторы
        /// <summary>
        /// Форма параметров инициализации комм. оборудования.
        /// </summary>
        public InitializationForm(int indexChannelReg, DBMClass dbmClass, int regId, int regSN)
        {
            InitializeComponent();
            Translite();            
            _dbmClass = dbmClass;
            _indexChannelReg = indexChannelReg;
            _regId = regId;
            _regSN = regSN;
            _mainListConfig = new List<byte>();           
            // Replaces the static list that every instance of this form shares.
            _frameListConfig = new List<byte>();
            _resetConfigList = new List<byte>();
         
            // The widths come from the X positions of two hidden designer labels (338 and 644), so
            // moving those labels changes the width ExpertViewForm gives the form.
            _size_NoExpert = label4.Location.X;
            _size_Expert = label6.Location.X;
            // The combo lists must exist before any loading, because FillResetCommDevices and
            // SetExtendedParamsGPRS select items in them.
            LoadLines();

            // Only channel indexes 0 to 2 read baud and format here; the settings themselves load
            // later, from the Shown handler.
            if (_indexChannelReg < 3)
            {
                if (!GetBaudChannelRegFromDB())
                    MessageBox.Show("Ошибка чтения данных из БД проекта.", "Ошибка",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            } 
        }

        private void Translite()
        {
            BitArray b1 = new BitArray(new byte[] { 0x01 });
            BitArray b2 = new BitArray(new byte[] { 0x02 });
            BitArray b = new BitArray(new byte[1]);

            b[0] = b1[0];
            b[1] = b1[1];
            b[2] = b1[2];
            b[3] = b1[3];
            b[4] = b2[0];
            b[5] = b2[1];

            byte v = helper.BitArrayToByte(b);
        }
        #endregion 

        #region События от объектов View

        // Генерирует окно инициализации по введенным пользователем данным.
        private void _patternView_Change_Init_Event()
        {
            if (_isDefaultSettings) return;

            // The current view values go into the adapter, while the existing _frameListConfig is
            // parsed into _settings to serve as the template those values are substituted into.
            Adapter adapter = _patternView.SetAdapter(new Adapter());

            Translator translator = new Translator();
            translator.ByteArrayToFrameList(_settings, _frameListConfig, TypePattern.Init);

            // Splits the groups into 12-field records and decodes fields 10 and 11, the sent text
            // and the expected reply, so GetChangedFrames can work on plain text.
            List<string[]> separatedFrames = SeparateFrames();
            HexToASCII(separatedFrames);

            PatternMain patternMain = new PatternMain();
            List<string[]> changedSeparatedFrames = patternMain.GetChangedFrames(separatedFrames, adapter);
            // Re-encoded to the hex form the fields had when read, then regrouped with the counts
            // from GetMask.
            ASCIIToHex(changedSeparatedFrames);
            List<List<string>> c = CombineFrames(changedSeparatedFrames, patternMain.GetMask(adapter));
            SettClass settings = new SettClass { Frame_list = c, NumberChannel = _indexChannelReg };
            // Replaces the list object, so a reference taken earlier to the old list no longer
            // sees the new frames.
            _frameListConfig = translator.SetSettings(settings, TypePattern.Init);
        }
        #endregion        

        #region Обычная загрузка

        private void LoadLines()
        {
            int startLineIndex = 0;

            // For every channel except index 0, the first five entries as written in the table
            // (the GSM lines) are skipped, so both combos list only RI to PWR3.
            if (_indexChannelReg != 0)
                startLineIndex = 5; // Для всех каналов кроме 1-го

            // Both combos receive the same items in the same order, so equal SelectedIndex values
            // always name the same line, which SaveResetCommDevicesToDB relies on.
            for (int i = startLineIndex; i < _linesName_Value.Count; i++)
            {
                LineFirst_ComboBox.Items.Add(_linesName_Value.ElementAt(i).Key);
                LineSecond_ComboBox.Items.Add(_linesName_Value.ElementAt(i).Key);
            }

            // Index 0 is GSM Status on channel index 0 and RI on every other channel.
            LineFirst_ComboBox.SelectedIndex = 0;
            LineSecond_ComboBox.SelectedIndex = 0;
        }

        private void LoadInitialization()
        {
            Text = "Инициализация канала " + (_indexChannelReg + 1);

            // The text of checkBoxBit7 limits it to channels 1 to 3, so it is disabled from index
            // 3 upward.
            if (_indexChannelReg > 2) checkBoxBit7.Enabled = false;

            ExpertViewForm();                      

            // Сразу загружаем
            List<byte> initDescription = null;
            InitializationFromDB initializationFromDB = new InitializationFromDB();
            string err = "";

            try
            {
                // A thrown exception is kept only as its message; a null result from either source
                // leads to the error box below.
                initDescription = initializationFromDB.GetInitialization(_dbmClass, _indexChannelReg, _regId, true);
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }

            if (initDescription == null)
                MessageBox.Show("Ошибка чтения описания инициализации канала №" + (_indexChannelReg + 1) +
                    " из базы данных." + (err == "" ? "" : "\nТекст ошибки: " + err),
                        "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // Резервируем для сравнения.
                _copyListConfigToEquals = helper.CopyListToList(initDescription, _copyListConfigToEquals);
                // The view's tab control is hosted only after a successful read.
                _xtra = _patternView.GetXtraTabControl();
                panel1.Controls.Add(_xtra);

                if (initDescription.Count == 0) // Еще ни разу не сохраняли в БД
                {
                    if (_mainListConfig.Count == 0) // И главный конфиг тоже еще не создавали.
                    {
                        _mainListConfig.Add(0x80); // Используем автовыравнивание и отключаем выравнивание по каналу.
                        _mainListConfig.Add(0x00); // Кол-во инициализаций 0 (дефолт).
                        _mainListConfig.Add(0x00); // Не делаем ни чего.
                    }

                    // The default first byte 0x80 has bit 7 set, which this form reads as switched
                    // off; OnOffButton_Click would switch it on.
                    PeriodInitComboBox.SelectedIndex = 0;
                    UseInitCheckBox.Checked = false;
                    InfoFramesLabel.Text = "(Вариантов и фреймов нет)";
                }
                else
                {
                    // CopyConfig appends to _mainListConfig, which is still empty here because
                    // loading runs once, from Shown.
                    CopyConfig(initDescription);// Загружаем основной конфиг в буфер из БД.

                    FillMainConfig();

                    // More than four bytes means three main bytes, a variant count and at least
                    // one further byte; offset 3 makes SetInfoFrames skip the main bytes.
                    if (initDescription.Count > 4)
                    {
                        SetInfoFrames(initDescription, 3);
                        SetXtraTab();
                    }

                    ChangeExpertView();
                }
            }
        }

        private void SetInfoFrames(List<byte> initDescription, int offset)
        {
            // The byte at offset is the variant count, and the next countVariant bytes hold one
            // value each, with 0xFF meaning none; the list must hold at least offset +
            // countVariant + 1 bytes.
            int countVariant = initDescription[offset];

            if (countVariant == 0)
            {
                InfoFramesLabel.Text = "(Вариантов и фреймов нет)";
                InfoFramesLabel.ForeColor = Color.OrangeRed;
            }
            else
            {
                int countFrames = 0;

                // The reported frame count is the last non-0xFF value plus one, not a sum: bytes
                // 2, 4, 0xFF at offset 0 give 2 variants and 5 frames.
                for (int j = 0; j < countVariant; j++)
                {
                    if (initDescription[1 + offset + j] != 0xff)
                        countFrames = initDescription[1 + offset + j] + 1;
                }

                if (countFrames == 0)
                {
                    InfoFramesLabel.Text = "(Вариантов - " + countVariant + ", фреймов нет)";
                    InfoFramesLabel.ForeColor = Color.OrangeRed;
                }
                else
                {
                    InfoFramesLabel.Text = "(Вариантов - " + countVariant + ", фреймов -" + countFrames + ")";
                    InfoFramesLabel.ForeColor = Color.DarkGreen;
                }
            }
        }

        private void FillMainConfig()
        {
            // Runs only with exactly three main bytes, which CopyConfig supplies when the stored
            // description has more than two.
            if (_mainListConfig.Count != 3) return;

            BitArray manageInitArray = new BitArray(new byte[] { _mainListConfig[0] });
            // A clear bit 7 in the first byte means initialization is switched on.
            if (manageInitArray[7] == false)
                InitOn();
            else
                InitOff();

            // Changing this to checked enables the dependent controls through
            // UseInitCheckBox_CheckedChanged.
            UseInitCheckBox.Checked = true;
            // With bit 7 cleared, the rest of the byte is the period index: 0x82 selects index 2
            // (Сутки), and values above 4 fall outside the five items and throw.
            manageInitArray[7] = false;

            byte bytePeriodInit = helper.BitArrayToByte(manageInitArray);
            PeriodInitComboBox.SelectedIndex = bytePeriodInit;

            // The stored count must lie in the control's range of 1 to 255, or setting Value
            // throws.
            CountInitNumericUpDown.Value = _mainListConfig[1];
            BitArray registerInitArray = new BitArray(new byte[] { _mainListConfig[2] });

            if ((_indexChannelReg != 3) && (_indexChannelReg != 4))
                checkBoxBit7.Checked = registerInitArray[7];
            checkBoxBit6.Checked = registerInitArray[6];
            checkBoxBit5.Checked = registerInitArray[5];
            checkBoxBit4.Checked = registerInitArray[4];

            // The low nibble of the third byte goes to numericUpDown1; for example, 0x93 ticks
            // boxes 7 and 4 and shows 3.
            BitArray numBitArray = new BitArray(8);
            numBitArray[0] = registerInitArray[0];
            numBitArray[1] = registerInitArray[1];
            numBitArray[2] = registerInitArray[2];
            numBitArray[3] = registerInitArray[3];
            numericUpDown1.Value = helper.BitArrayToByte(numBitArray);
        }

        private void CopyConfig(List<byte> initDescription)
        {
            if (initDescription.Count > 2)
            {
                _mainListConfig.Add(initDescription[0]);
                _mainListConfig.Add(initDescription[1]);
                _mainListConfig.Add(initDescription[2]);
            }

            if (initDescription.Count > 3)
            {
                // Frames are copied, starting with their variant count byte, only when that count
                // is non-zero, so a description ending in the single 0x00 that OkButton_Click
                // writes leaves _frameListConfig empty.
                if (initDescription[3] != 0)
                {
                    for (int i = 3; i < initDescription.Count; i++)
                        _frameListConfig.Add(initDescription[i]);
                }
            }

        }
        #region Шаблоны

        private void SetXtraTab()
        {
            Translator translator = new Translator();
            // Parses the byte frames into _settings before IdentificationInit reads them.
            translator.ByteArrayToFrameList(_settings, _frameListConfig, TypePattern.Init);

            IdentificationInit();
        }

        private void IdentificationInit()
        {
            if (_settings.Frame_list.Count == 0) return; // При инициализации не используются/загружены фреймы.

            // The first frame byte serves as the pattern id; 3 is the only id with a signature
            // check.
            int id = _frameListConfig[0];
            List<string[]> separatedFrames = SeparateFrames();
            HexToASCII(separatedFrames);

            // Frames that fail the signature are treated as an unknown pattern (id 0).
            if (!IdentificationInit(separatedFrames, id))
            {
                id = 0; // Шаблон не посталяется поскольку в устройстве нехватает памяти 
                        // или конфигурация была изменена вручную и не соответствует шаблону. 
            }

            if (id == 0)
            {
                pattern_comboBox.SelectedIndex = -1;
                UnknownPatternLabel1.Visible = true;
                UnknownPatternLabel2.Visible = true;
                _xtra.SelectedTabPageIndex = 0;
            }
            else
            {
                UnknownPatternLabel1.Visible = false;
                UnknownPatternLabel2.Visible = false;
                // When the index changes, selecting the only item raises
                // PatternComboBox_SelectedIndexChanged: during loading that handler only writes
                // defaults, which FillXtratab below then overwrites with the loaded values, while
                // after FramesButton it first regenerates _frameListConfig from defaults.
                if (id == 3)
                    pattern_comboBox.SelectedIndex = 0;

                PatternMain patternMain = new PatternMain();
                // On both paths that reach this call the view's change event is unsubscribed, so
                // filling the view does not rebuild the frames.
                patternMain.FillXtratab(id, separatedFrames, _patternView);
            }
        }

        private bool IdentificationInit(List<string[]> frames, int id)
        {
            // Checks decoded fields 10 and 11 of all 15 records against the fixed SIM900 sequence;
            // records carrying user values (CSTT, CIPSTART, DEVID) are checked only for their
            // fixed fragment and line end.
            if (id == 3) // Для GSM SIM900
            {
                if (frames.Count != 15) return false;

                if (frames[0][10] != "TEST$0D$0A" || frames[0][11] != "OK") return false;
                if (frames[1][10] != "+++" || frames[1][11] != "") return false;
                if (frames[2][10] != "AT+CIPCLOSE=1$0D" || frames[2][11] != "") return false;
                if (frames[3][10] != "AT+CIPMODE=1$0D" || frames[3][11] != "") return false;                
                if (frames[4][10].IndexOf("AT+CSTT=") == -1 || frames[4][10].IndexOf("$0D") == -1 || frames[4][11] != "") return false;
                if (frames[5][10] != "AT+CIICR$0D" || frames[5][11] != "") return false;
                if (frames[6][10] != "AT+CIFSR$0D" || frames[6][11] != ".") return false;
                if (frames[7][10].IndexOf("AT+CIPSTART=\"TCP\",\"") == -1 || frames[7][10].IndexOf("$0D") == -1 || frames[7][11] != "CONNECT") return false;
                if (frames[8][10].IndexOf("DEVID:") == -1 || frames[8][10].IndexOf("$0A") == -1 || frames[8][11] != "") return false;
                if (frames[9][10] != "AT+CIPMODE=1$0D" || frames[9][11] != "OK$0D$0A") return false;
                if (frames[10][10].IndexOf("AT+CSTT=") == -1 || frames[10][10].IndexOf("$0D") == -1 || frames[10][11] != "OK$0D$0A") return false;
                if (frames[11][10] != "AT+CIICR$0D" || frames[11][11] != "OK$0D$0A") return false;
                if (frames[12][10] != "AT+CIFSR$0D" || frames[12][11] != ".") return false;
                if (frames[13][10].IndexOf("AT+CIPSTART=\"TCP\",\"") == -1 || frames[13][10].IndexOf("$0D") == -1 || frames[13][11] != "CONNECT") return false;
                if (frames[14][10].IndexOf("DEVID:") == -1 || frames[14][10].IndexOf("$0A") == -1 || frames[14][11] != "") return false;
            }
            else return false;

            return true;
        }

        private List<string[]> SeparateFrames()
        {
            List<string[]> separatedFrames = new List<string[]>();

            for (int i = 0; i < _settings.Frame_list.Count; i++)
            {
                int countParams = 0;
                // Each group is a flat list of strings, and every 12 consecutive strings form one
                // record; a trailing run shorter than 12 is dropped, so 25 strings give two
                // records.
                string[] paramsByLine = new string[12];

                for (int j = 0; j < _settings.Frame_list[i].Count; j++)
                {
                    if (countParams == 11)
                    {
                        paramsByLine[11] = _settings.Frame_list[i][j];
                        separatedFrames.Add(paramsByLine);
                        paramsByLine = new string[12];
                        countParams = 0;
                    }
                    else
                    {
                        paramsByLine[countParams] = _settings.Frame_list[i][j];
                        countParams++;
                    }
                }
            }

            return separatedFrames;
        }

        private List<List<string>> CombineFrames(List<string[]> separatedFrames, List<List<int>> mask)
        {
            int index = 0;
            List<List<string[]>> v = new List<List<string[]>>();

            for (int j = 0; j < mask.Count; j++)
            {
                v.Add(new List<string[]>());

                // mask[j][0] is how many records group j takes, consumed in order: counts 2 and 3
                // put records 0–1 into a group of 24 strings and records 2–4 into one of 36; a
                // mask total above the record count makes indexing throw.
                for (int i = 0; i < mask[j][0]; i++)
                {
                    v[j].Add(separatedFrames[index]);
                    index++;
                }
            }

            List<List<string>> v2 = new List<List<string>>();

            for (int j = 0; j < v.Count; j++)
            {
                List<string> list = new List<string>();

                for (int i = 0; i < v[j].Count; i++)
                {
                    for (int k = 0; k < v[j][i].Length; k++)
                        list.Add(v[j][i][k]);
                }

                v2.Add(list);
            }

            return v2;
        }

        private void HexToASCII(List<string[]> frames)
        {
            for (int i = 0; i < frames.Count; i++)
            {
                string hex = frames[i][10];
                string testD = frames[i][11];
                // Converts in place, so the records in the caller's list change.
                frames[i][10] = helper.ASCII_Hex.hexToASCII(hex);
                frames[i][11] = helper.ASCII_Hex.hexToASCII(testD);
            }
        }

        private void ASCIIToHex(List<string[]> frames)
        {
            for (int i = 0; i < frames.Count; i++)
            {
                // In-place inverse of HexToASCII on the same two fields.
                frames[i][10] = helper.ASCII_Hex.ASCIItohex(frames[i][10]);
                frames[i][11] = helper.ASCII_Hex.ASCIItohex(frames[i][11]);
            }
        }
        #endregion

        #region Расширенные настройки

        /// <summary>
        /// Загружает расширенные настройки инициализации: 
        /// подтяжку линий контроля и назначения на сигнальные линии.
        /// </summary>
        private void LoadResetConfig()
        {
            List<byte> resetConfig = null;
            ResetCommDevicesFromDB resetConfigFromBD = new ResetCommDevicesFromDB();
            string err = "";

            // Получаем из бд
            try
            {
                // Only the exception message is kept; a null result from either source shows the
                // error box below.
                resetConfig = resetConfigFromBD.GetResetCommDevices(_dbmClass, _indexChannelReg, _regId, true);
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }

            // Заполняем форму
            if (resetConfig == null) // Ошибка
            {
                MessageBox.Show("Ошибка чтения расширенных настроек управления сбросом комм. оборудования канала №" +
                    (_indexChannelReg + 1) + " из базы данных." + (err == "" ? "" : "\nТекст ошибки: " + err),
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (resetConfig.Count == 0)
            {
                // With nothing stored yet, the buffer becomes three zero bytes and both features
                // are turned off; _copyListReset then stays null and is passed that way to
                // CheckAndSet on save.
                _resetConfigList.Clear();
                _resetConfigList.Add(0x00);
                _resetConfigList.Add(0x00);
                _resetConfigList.Add(0x00);

                OnOffReset_CheckBox.Checked = false;
                OnOffConfig_CheckBox.Checked = false;
            }
            else
            {
                // The list read from the database is used directly, and a copy is kept for
                // comparison on save.
                _resetConfigList = resetConfig;
                _copyListReset = helper.CopyListToList(_resetConfigList, _copyListReset);

                FillResetCommDevices();
            }
        }

        /// <summary>
        /// Заполняет форму расширенных настроек управления сбросом
        /// комм. оборудования по читанным из БД данным.
        /// </summary>
        private void FillResetCommDevices()
        {
            if (_resetConfigList.Count != 3)
            {
                MessageBox.Show("Ошибка чтения расширенных настроек управления сбросом комм. оборудования канала №" +
                    (_indexChannelReg + 1) + " из базы данных.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            BitArray enableArray = new BitArray(new byte[] { _resetConfigList[0] });
            BitArray controlArray = new BitArray(new byte[] { _resetConfigList[1] });
            BitArray timeArray = new BitArray(new byte[] { _resetConfigList[2] });

            // 0xFF in the first byte means reset control is off; otherwise bits 0–5 are the line
            // value, bit 6 selects level reset over impulse, and bit 7 a high passive level.
            if (_resetConfigList[0] == 0xFF)
            {
                OnOffReset_CheckBox.Checked = false;
            }
            else
            {
                BitArray bufArray = new BitArray(new byte[] { _resetConfigList[0] });
                bufArray[6] = false;
                bufArray[7] = false;

                byte val = helper.BitArrayToByte(bufArray);
                LineFirst_ComboBox.SelectedItem = _linesValue_Name[val];
                OnOffReset_CheckBox.Checked = true;

                // In the third byte, bit 7 is the power-on level and bits 0–6 the impulse length
                // in 100 ms steps, so 0x8A gives a high level and 1000 ms; the control accepts 100
                // to 6300, so a stored length of 0 or above 63 throws.
                if (timeArray[7])
                    HighLevelPowerOn_RadioButton.Checked = true;
                else
                    LowLevelPowerOn_RadioButton.Checked = true;

                if (!enableArray[6])
                    ImpulsReset_RadioButton.Checked = true;
                else
                    LevelReset_RadioButton.Checked = true;

                timeArray[7] = false;
                Duration_NumericUpDown.Value = helper.BitArrayToByte(timeArray) * 100;

                if (enableArray[7])
                    HighLevelPassivMode_RadioButton.Checked = true;
                else
                    LowLevelPassivMode_RadioButton.Checked = true;
            }

            // Bits 6 and 7 of the second byte encode the input pull: neither set means none, bit 7
            // alone means to plus, and bit 6 set means to ground; 0xA3 is CTS (35) pulled to plus.
            if (_resetConfigList[1] == 255) // Контроль выключен.
            {
                OnOffConfig_CheckBox.Checked = false;
            }
            else
            {
                BitArray bufArray = new BitArray(new byte[] { _resetConfigList[1] });
                bufArray[6] = false;
                bufArray[7] = false;

                byte val = helper.BitArrayToByte(bufArray);
                LineSecond_ComboBox.SelectedItem = _linesValue_Name[val];
                OnOffConfig_CheckBox.Checked = true;

                if (!controlArray[6] && !controlArray[7])
                    FloatingInput_RadioButton.Checked = true;
                else if (!controlArray[6] && controlArray[7])
                    PlusInput_RadioButton.Checked = true;
                else
                    MinusInput_RadioButton.Checked = true;
            }
        }

        #endregion

        #region Отображение расширенных настроек

        private void ExpertViewForm()
        {
            // MinimumSize is cleared first so the new Size is not clamped by the old minimum, then
            // pinned to the new size so the form cannot be shrunk below it.
            this.MinimumSize = new Size(0, 0); 
            Size = new Size(_size_Expert, Height);
            this.MinimumSize = Size;
            // The OK/Cancel panel moves to column 1, under the advanced group.
            tableLayoutPanel1.Controls.Remove(panel2);
            tableLayoutPanel1.Controls.Add(panel2, 1, 1);            
            advansed_groupBox.Visible = true;
        }

        private void NoExpertViewForm()
        {
            this.MinimumSize = new Size(0, 0); 
            Size = new Size(_size_NoExpert, Height);
            this.MinimumSize = Size;
            tableLayoutPanel1.Controls.Remove(panel2);
            tableLayoutPanel1.Controls.Add(panel2, 0, 1);
            advansed_groupBox.Visible = false;
        }

        public void ChangeExpertView()
        {
            // Always switches to the wide layout.
            ExpertViewForm();
        }

        #endregion 

        #endregion

        #region События



        private void InitializationForm_Shown(object sender, EventArgs e)
        {
            // While _isLoading is set, the pattern combo handler does not regenerate frames; the
            // change event is subscribed only afterwards, so filling the view from the database
            // does not rebuild them.
            _isLoading = true;
            LoadInitialization();
            LoadResetConfig();
            _isLoading = false;
            _patternView.Change_Init_Event += _patternView_Change_Init_Event;
        }

        private void InitializationForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees this key combination before its controls do because KeyPreview is set.
            if (e.Control && e.Alt && e.KeyCode == Keys.N)
                helper.expertMode();
        }

        private void UseInitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var checkValue = UseInitCheckBox.Checked;

            pattern_comboBox.Enabled = checkValue;
            CountInitNumericUpDown.Enabled = checkValue;
            PeriodInitComboBox.Enabled = checkValue;
            FramesButton.Enabled = checkValue;
            advansed_groupBox.Enabled = checkValue;
            groupBox4.Enabled = checkValue;

            // Unchecking also clears both advanced features, whose handlers disable their groups;
            // on OK this state saves an empty description and leaves the reset bytes as stored.
            if (!UseInitCheckBox.Checked)
            {
                OnOffReset_CheckBox.Checked = false;
                OnOffConfig_CheckBox.Checked = false;
            }
        }

        private void FramesButton_Click(object sender, EventArgs e)
        {
            // Unsubscribed while the editor runs and the view is refilled, so those changes do not
            // rebuild the frames.
            _patternView.Change_Init_Event -= _patternView_Change_Init_Event;

            // The static list is passed by reference, so the editor can replace it.
            EditRoutesNameSpace.EditRoutesForm editRoutesForm = new EditRoutesNameSpace.EditRoutesForm
                (_indexChannelReg, ref _frameListConfig);
            editRoutesForm.ShowDialog();

            // После выхода из бд массив c фреймами инициализациии(если он не пустой) преобразуется
            if (_frameListConfig.Count > 0)
            {
                // Offset 0 because the edited list starts with the variant count and has no main
                // bytes.
                SetInfoFrames(_frameListConfig, 0);
                SetXtraTab();
            }
            else
            {
                pattern_comboBox.SelectedIndex = -1;
                _xtra.SelectedTabPageIndex = 0;
                InfoFramesLabel.Text = "(Вариантов и фреймов нет)";
                InfoFramesLabel.ForeColor = Color.OrangeRed;
            }

            _patternView.Change_Init_Event += _patternView_Change_Init_Event;
        }

        private void PatternComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Если сбросили выбор
            if (pattern_comboBox.SelectedItem == null) return;

            // A page is chosen when its title appears inside the selected item's text.
            for (int i = 0; i < _xtra.TabPages.Count; i++)
            {
                DevExpress.XtraTab.XtraTabPage xtra = _xtra.TabPages[i];

                if (pattern_comboBox.SelectedItem.ToString().IndexOf(xtra.Text) > -1)
                {
                    _xtra.SelectedTabPage = xtra;

                    // _isDefaultSettings makes _patternView_Change_Init_Event return at once while
                    // default values are written into the view.
                    _isDefaultSettings = true;
                    // Defaults use the baud rate and format read in the constructor.
                    _patternView.SetDefaultValues(_baud, _format);
                    _isDefaultSettings = false;

                    if (_isLoading) return; // Тут пока пользователь не изменил ни чего. 

                    // адаптер добавим к выделенной странице
                    Adapter adapter = _patternView.SetAdapter(new Adapter());
                    // The serial number goes into the adapter before frames are built from it.
                    adapter.GPRS_SIM900_Serial = _regSN;

                    PatternMain patternMain = new PatternMain();
                    Translator translator = new Translator();

                    // Builds the pattern's frames from scratch rather than from _frameListConfig,
                    // then substitutes the adapter values.
                    List<string[]> newSeparatedFrames = patternMain.GetNewFrame(true, adapter);
                    // А теперь меняем в нем нужные значения
                    List<string[]> changedSeparatedFrames = patternMain.GetChangedFrames(newSeparatedFrames, adapter);
                    ASCIIToHex(changedSeparatedFrames);
                    List<List<string>> combinedFrames = CombineFrames(changedSeparatedFrames, patternMain.GetMask(adapter));
                    SettClass settings = new SettClass { Frame_list = combinedFrames, NumberChannel = _indexChannelReg };
                    _frameListConfig = translator.SetSettings(settings, TypePattern.Init);
                    SetInfoFrames(_frameListConfig, 0);
                    UnknownPatternLabel1.Visible = false;
                    UnknownPatternLabel2.Visible = false;

                    // Tab page index 3 also receives the GPRS defaults for the advanced settings.
                    if (_xtra.SelectedTabPageIndex == 3)
                        SetExtendedParamsGPRS();

                    return;
                }
            }

            // No page title matched, so the first page is shown.
            _xtra.SelectedTabPageIndex = 0;
        }

        // Заполняет форму расширенных настроек управления комм.оборудованием
        // в соответсвии с настройками канала GPRS по умолчанию.
        private void SetExtendedParamsGPRS()
        {
            OnOffReset_CheckBox.Checked = true;
            OnOffConfig_CheckBox.Checked = true;

            ImpulsReset_RadioButton.Checked = true;
            LevelReset_RadioButton.Checked = false;
            // 1000 ms is stored as 10 in the low bits of the third reset byte.
            Duration_NumericUpDown.Value = 10 * 100;

            HighLevelPassivMode_RadioButton.Checked = true;
            LowLevelPassivMode_RadioButton.Checked = false;

            HighLevelPowerOn_RadioButton.Checked = true;
            LowLevelPowerOn_RadioButton.Checked = false;

            FloatingInput_RadioButton.Checked = true;
            PlusInput_RadioButton.Checked = false;
            MinusInput_RadioButton.Checked = false;

            // On channel index 0 the combos list the GSM lines first, so indexes 1 and 0 are GSM
            // PWR and GSM Status; other channels keep their current choices.
            if (_indexChannelReg == 0) // Если канал UART-1
            {
                LineFirst_ComboBox.SelectedIndex = 1;
                LineSecond_ComboBox.SelectedIndex = 0;
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OnOffButton_Click(object sender, EventArgs e)
        {
            // Bit 7 of the first main byte set means off, and the press flips both it and the
            // label: 0x02 becomes 0x82 and the button then reads Включить; this needs the three
            // main bytes that loading creates.
            BitArray manageInitArray = new BitArray(new byte[] { _mainListConfig[0] });
            if (manageInitArray[7] == false)
            {
                InitOff();
                manageInitArray[7] = true;
                _mainListConfig[0] = helper.BitArrayToByte(manageInitArray);
            }
            else
            {
                InitOn();
                manageInitArray[7] = false;
                _mainListConfig[0] = helper.BitArrayToByte(manageInitArray);
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            InitializationFromDB initializationFromDB = new InitializationFromDB();

            if (UseInitCheckBox.Checked)
            {
                // Bit 7 is taken from the button text, not from _mainListConfig[0]: period index 2
                // with the button reading Включить gives 0x82.
                BitArray manageInitArray = new BitArray(new byte[] { (byte)PeriodInitComboBox.SelectedIndex });
                if (OnOffButton.Text == "Включить") manageInitArray[7] = true;
                else manageInitArray[7] = false;
                _mainListConfig[0] = helper.BitArrayToByte(manageInitArray);

                _mainListConfig[1] = (byte)CountInitNumericUpDown.Value;
                SetRegisterManageInit();

                // Оставляем только основные настройки перед добавлением фреймов.
                if (_mainListConfig.Count > 3)
                    _mainListConfig.RemoveRange(3, _mainListConfig.Count - 3);

                // An earlier press that stopped at a save error may have left frames appended,
                // hence the trim above; frames are appended only with a non-zero variant count,
                // otherwise a single 0x00 records that there are no variants.
                if (_frameListConfig.Count != 0)
                {
                    if (_frameListConfig[0] == 0)
                        _mainListConfig = _mainListConfig.Concat(new List<byte> { 0x00 }).ToList();
                    else
                        _mainListConfig = _mainListConfig.Concat(_frameListConfig).ToList();
                }
                else
                    _mainListConfig = _mainListConfig.Concat(new List<byte> { 0x00 }).ToList();

                // Запись инициализации в БД
                if (!initializationFromDB.SaveInitialization(_dbmClass, _indexChannelReg, _regId, 
                    helper.GetStringFromByteArray(_mainListConfig.ToArray())))
                {
                    MessageBox.Show("Ошибка сохранения данных в БД проекта.", "Ошибка", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                SetActualMap setActual = new SetActualMap();

                // Пометка для второго прохода
                if (!setActual.CheckAndSet(_dbmClass, _regId, _mainListConfig, _copyListConfigToEquals))
                {
                    MessageBox.Show("Ошибка сохранения данных в БД проекта.", "Ошибка",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Сохраняем условия и линии управления комм. оборудованием.
                if (!SaveResetCommDevicesToDB()) return;
            }
            else
            {
                // The unused state is stored as an empty string, and the reset bytes are left as
                // they were.
                initializationFromDB.SaveInitialization(_dbmClass, _indexChannelReg, _regId, "");
            }

            // Reached only when initialization is unused or every save succeeded; any error above
            // keeps the form open.
            Close();
        }

        /// <summary>
        /// Устанавливаем регистр управления инициализацией.
        /// </summary>
        private void SetRegisterManageInit()
        {
            BitArray registerInitArray = new BitArray(new byte[8]);

            registerInitArray[7] = checkBoxBit7.Checked;
            registerInitArray[6] = checkBoxBit6.Checked;
            registerInitArray[5] = checkBoxBit5.Checked;
            registerInitArray[4] = checkBoxBit4.Checked;

            // Bits 4–7 come from the four boxes, and only the low four bits of numericUpDown1 are
            // kept, so 18 is stored as 2.
            BitArray numBitArray = new BitArray(new byte[] { (byte)numericUpDown1.Value });
            registerInitArray[0] = numBitArray[0];
            registerInitArray[1] = numBitArray[1];
            registerInitArray[2] = numBitArray[2];
            registerInitArray[3] = numBitArray[3];

            _mainListConfig[2] = helper.BitArrayToByte(registerInitArray);
        }

        private bool GetBaudChannelRegFromDB()
        {
            InitializationFromDB initializationFromDB = new InitializationFromDB();
            string[] baudFormat = null;

            try
            {
                // Exceptions are swallowed, so either an exception or a null result returns false
                // and keeps the defaults; element 0 is the baud rate and element 1 the format.
                baudFormat = initializationFromDB.GetBaudChannelRegFromDB(_dbmClass, _regId, _indexChannelReg);
            }
            catch
            { }

            if (baudFormat == null) return false;

            _baud = baudFormat[0];
            _format = baudFormat[1];
            return true;
        }

        /// <summary>
        /// Сохраняет условия и линии управления комм. оборудованием.
        /// </summary>
        /// <returns></returns>
        private bool SaveResetCommDevicesToDB()
        {
            if (OnOffReset_CheckBox.Checked && OnOffConfig_CheckBox.Checked)
            {
                // Both combos hold the same list, so equal indexes mean the same line for reset
                // and control.
                if (LineFirst_ComboBox.SelectedIndex == LineSecond_ComboBox.SelectedIndex)
                {
                    MessageBox.Show("Ошибка: установлены две одинаковые линии управления.", "Ошибка", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // 0xFF marks each disabled part; the third byte stays 0xFF whenever reset control is
            // off.
            List<byte> resetConfig = new List<byte> { 0xFF, 0xFF, 0xFF };

            if (OnOffReset_CheckBox.Checked)
            {
                string lineFirst = LineFirst_ComboBox.SelectedItem.ToString();
                byte val = _linesName_Value[lineFirst];

                BitArray lineArray = new BitArray(new byte[] { val });
                // Mirrors FillResetCommDevices: DTR (36) with level reset and a high passive level
                // gives 0x24 | 0x40 | 0x80 = 0xE4.
                lineArray[6] = LevelReset_RadioButton.Checked;
                lineArray[7] = HighLevelPassivMode_RadioButton.Checked;
                resetConfig[0] = helper.BitArrayToByte(lineArray);
            }

            if (OnOffConfig_CheckBox.Checked)
            {
                string lineSecond = LineSecond_ComboBox.SelectedItem.ToString();
                BitArray lineArray = new BitArray(new byte[] { _linesName_Value[lineSecond] });

                if (FloatingInput_RadioButton.Checked)
                {
                    lineArray[6] = false;
                    lineArray[7] = false;
                }
                else if (PlusInput_RadioButton.Checked)
                {
                    lineArray[6] = false;
                    lineArray[7] = true;
                }
                else
                {
                    lineArray[6] = true;
                    lineArray[7] = false;
                }

                resetConfig[1] = helper.BitArrayToByte(lineArray);
            }

            if (OnOffReset_CheckBox.Checked)
            {
                // 1000 ms with a high power-on level gives 10 | 0x80 = 0x8A.
                BitArray timeArray = new BitArray(new byte[] { (byte)(Duration_NumericUpDown.Value / 100) });
                timeArray[7] = HighLevelPowerOn_RadioButton.Checked;
                resetConfig[2] = helper.BitArrayToByte(timeArray);
            }

            // Сохраняем в буфер
            SetActualMap saveToBd = new SetActualMap();
            // The change is marked through SetActualMap before the bytes are written; a failure at
            // either step returns false, so OkButton_Click keeps the form open.
            if (!saveToBd.CheckAndSet(_dbmClass, _regId, resetConfig, _copyListReset))
            {
                MessageBox.Show("Ошибка сохранения данных в БД проекта.", "Ошибка", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Сохраняем в БД
            ResetCommDevicesFromDB resetCommDevicesFromDB = new ResetCommDevicesFromDB();
            if (!resetCommDevicesFromDB.SaveResetCommDevices(_dbmClass, _indexChannelReg, _regId,
                helper.GetStringFromByteArray(resetConfig.ToArray())))
            {
                MessageBox.Show("Ошибка сохранения данных в БД проекта.", "Ошибка",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Включает инициализацию
        /// </summary>
        private void InitOn()
        {
            // OkButton_Click compares the button text with Включить to set bit 7, so these strings
            // and that check must stay in step.
            OnOffButton.Text = "Отключить";
            InfoLabel.Text = "Инициализация включена";
            InfoLabel.ForeColor = Color.DarkGreen;
        }

        /// <summary>
        /// Отключает инициализацию
        /// </summary>
        private void InitOff()
        {
            OnOffButton.Text = "Включить";
            InfoLabel.Text = "Инициализация отключена";
            InfoLabel.ForeColor = Color.OrangeRed;
        }

        private void OnOffReset_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The duration box sits inside TypeReset_GroupBox, so it follows the same enabled
            // state.
            TypeReset_GroupBox.Enabled = OnOffReset_CheckBox.Checked;
            LevelPassivMode_GroupBox.Enabled = OnOffReset_CheckBox.Checked;
            PowerOn_GroupBox.Enabled = OnOffReset_CheckBox.Checked;
            label3.Enabled = OnOffReset_CheckBox.Checked;
            LineFirst_ComboBox.Enabled = OnOffReset_CheckBox.Checked;
        }

        private void OnOffConfig_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables the pull selection and the control line together with the
            // checkbox.
            Config_GroupBox.Enabled = OnOffConfig_CheckBox.Checked;
            label7.Enabled = OnOffConfig_CheckBox.Checked;
            LineSecond_ComboBox.Enabled = OnOffConfig_CheckBox.Checked;
        }

        #endregion
    }
}
