/*
 * Part of the main configurator window: byte, hex and BCD conversion helpers, a CRC-8, and the
 * menu and tile handlers that move a device configuration between the recorder, files and the
 * project database. Device and file operations share one pattern. A modal readWriteMemory dialog
 * or a LogicClass call does the transfer and leaves its outcome in the static data.codeError,
 * which the caller then checks: 300 means cancelled, and success is 0 or 100 depending on the
 * operation. Read results are taken from data and from the Map singleton and stored through dbc
 * into a new or the current project version. Writes send the stored map of the selected
 * registrator (sRegId) only after role, driver, map-freshness and serial-number checks.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using System.Globalization;
using System.IO.Ports;

using SOLLEVO._2RCS_DB;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using SOLLEVO._2RCS_Cfg.Initialization;

namespace SOLLEVO._2RCS_Cfg
{
    sealed partial class mainForm : Form
    {
        #region Служебные функции
        /// <summary>
        /// Appends two uppercase hex digits per byte, in array order, so {0x0A, 0xFF} gives "0AFF"
        /// and an empty array gives an empty string.
        /// </summary>
        public static string BytesToHexString(byte[] bbs)
        {
            string hex = String.Empty;
            foreach (byte b in bbs)
                hex += b.ToString("X2");
            return hex;
        }

        /// <summary>
        /// Parses consecutive pairs of hex digits into bytes, keeping their order; null or empty
        /// input returns a zero-length array.
        /// </summary>
        public static byte[] HexStringToBytes(string sTemp)
        {
            byte[] bytes = new byte[0];
            if (sTemp != null & sTemp != "")
            {
                // An odd length gets a leading zero so pairs line up from the right: "ABC" becomes
                // "0ABC", giving {0x0A, 0xBC}.
                if (sTemp.Length % 2 != 0)
                    sTemp = "0" + sTemp;
                for (int i = 0; i < sTemp.Length; i += 2)
                {
                    Byte as_byte;
                    // A pair that does not parse yields 0, because TryParse sets its out value to
                    // zero on failure.
                    Byte.TryParse(sTemp.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out as_byte); //нет проверки на ошибки
                    // The array grows by one element per parsed pair.
                    Array.Resize(ref bytes, bytes.Length + 1);
                    bytes[bytes.Length - 1] = as_byte;
                }
            }
            return bytes;
        }

        /// <summary>
        /// Turns raw parameter bytes into display text, with TypePar choosing the interpretation.
        /// BitConverter reads in the machine's byte order, which is little-endian on common PCs, so
        /// the first byte is the least significant. Any exception, including a conversion overflow,
        /// makes the method return "error", and an unknown TypePar returns an empty string.
        /// </summary>
        public static string DeCodeResult2Str(byte[] sourse, int TypePar)
        {
            try
            {
                switch (TypePar)
                {
                    case 0: //уинт
                        {
                            // Zero-extends to 8 bytes, or truncates anything longer, before
                            // reading as unsigned: {0x01, 0x02} becomes 0x0201, which is 513.
                            Array.Resize(ref sourse, 8);
                            return BitConverter.ToUInt64(sourse, 0).ToString();
                        }
                    case 1: //инт64
                        {
                            // Sign-extends to 8 bytes, so {0xFF} becomes eight 0xFF bytes and
                            // reads as -1.
                            Array_Resize(ref sourse);
                            return BitConverter.ToInt64(sourse, 0).ToString();
                        }
                    case 2: //упак
                        {
                            // Packed BCD with the lowest digit pair first; see BCDArrayToInt.
                            return BCDArrayToInt(sourse).ToString();
                        }
                    case 3: //упак со знаком
                        {
                            Array.Resize(ref sourse, 8);
                            return BitConverter.ToInt64(sourse, 0).ToString(); // не работает
                        }
                    case 4: //флоат
                        {
                            // Sign-extends or truncates to 4 bytes before reading a float. The
                            // cast to decimal throws for NaN, infinity or out-of-range values, and
                            // the catch turns that into "error".
                            Array_Resize(ref sourse, 4);
                            return ((decimal)BitConverter.ToSingle(sourse, 0)).ToString();
                        }
                    case 5: //даблфлоат
                        {
                            // Same as the float case, but with 8 bytes read as a double.
                            Array_Resize(ref sourse);
                            return ((decimal)BitConverter.ToDouble(sourse, 0)).ToString();
                        }
                    case 6:
                        {
                            // Each byte becomes one ASCII character; zero bytes stay in the string
                            // as '\0' characters.
                            return System.Text.Encoding.ASCII.GetString(sourse);
                        }
                    default:
                        {
                            return String.Empty;
                        }
                }
            }
            catch
            {
                return "error";
            }
        }

        /// <summary>
        /// Resizes to len bytes and fills any added high bytes with 0xFF when the top bit of the
        /// last byte is set, so negative little-endian values keep their sign. Example: {0x80} with
        /// len 8 becomes 80 FF FF FF FF FF FF FF, which is -128 as an Int64. A longer array is
        /// truncated and nothing is filled.
        /// </summary>
        static void Array_Resize(ref byte[] sourse, int len = 8)
        {
            int old_len = sourse.Length;
            // BitArray numbers bits from the low bit of byte 0, so the last index is the high bit
            // of the last byte. For an empty array the index is -1, which throws.
            BitArray checkBit = new BitArray(sourse);
            bool sign = checkBit[checkBit.Length - 1];
            Array.Resize(ref sourse, len);
            if (sign)//если числа были со знаком, то нужно дополнить старшие байты единицами, чтобы сдвинулся знак
                for (int i = old_len; i < len; i++)
                { sourse[i] = 255; }
        }

        //конвертирует байты из массива BCD в целочисленное значение
        public static int BCDArrayToInt(byte[] src)
        {
            // Each byte is printed as two hex digits and that text is parsed as decimal, so 0x47
            // becomes 47. A byte with a nibble above 9, such as 0x4A, does not parse and adds 0.
            int res = 0;
            int weight = 1;
            foreach (byte b in src)
            {
                int bcd;
                int.TryParse(String.Format("{0:X2}", b), out bcd);
                res += bcd * weight;
                // Each byte is worth a factor of 100 more than the one before: {0x34, 0x12} gives
                // 34 + 12 * 100 = 1234. Inputs of up to four bytes (at most 99999999) fit in an
                // int.
                weight *= 100;
            }
            return res;
        }

        //конвертирует целочисленное значение в массив BCD
        public static byte[] IntToBCDArray(Int64 src)
        {
            // Inverse of BCDArrayToInt, emitting the lowest two-digit group first: 1234 gives
            // {0x34, 0x12}.
            byte[] result = new byte[0];
            byte val;

            // Zero needs an explicit single 0x00 byte, since the loop below would produce nothing.
            // A negative input also skips the loop and returns an empty array.
            if (src == 0)
            {
                result = new byte[] { 0 };
            }
            else
                while (src > 0)
                {
                    // The remainder's decimal text is parsed as hex, which packs the two digits
                    // into nibbles: 34 becomes 0x34.
                    Byte.TryParse((src % 100).ToString(), System.Globalization.NumberStyles.HexNumber, null, out val);//нет проверки на ошибки
                    result = result.Concat(new byte[] { val }).ToArray();
                    src /= 100;
                }
            return result;
        }

        /// <summary>
        /// Unpacks each BCD byte into its binary value from 0 to 99, for example 0x47 to 47. A byte
        /// with either nibble above 9 becomes 0, and the output has the same length as the input.
        /// </summary>
        public static byte[] BCDToBytes(byte[] Data)
        {
            byte[] ReturningData = new byte[Data.Length];
            for (int N = 0; N < Data.Length; N++)
            {
                int DInt = (Data[N] & 0xF0) / 0x10;
                int DIn = Data[N] & 0x0F;
                if ((DInt > 9) || (DIn > 9)) ReturningData[N] = 0;
                else ReturningData[N] = (byte)(DInt * 10 + DIn);
            }
            return ReturningData;
        }

        /// <summary>
        /// Packs each binary value from 0 to 99 into one BCD byte, for example 47 to 0x47. Values
        /// above 99 become 0.
        /// </summary>
        public static byte[] BytesToBCD(byte[] Data)
        {
            byte[] ReturningData = new byte[Data.Length];
            for (int N = 0; N < Data.Length; N++)
            {
                if (Data[N] > 99) ReturningData[N] = 0;
                else ReturningData[N] = (byte)((byte)(Data[N] / 10) * 0x10 + Data[N] % 10);
            }
            return ReturningData;
        }

        /// <summary>
        /// Shows a modal InputBox prefilled with defval and returns the entered text only when the
        /// user confirms with OK. It returns an empty string when the dialog is cancelled or when
        /// Is_a_Form reports an InputBox already open.
        /// </summary>
        public static string InputValue(string vopros, string defval = "")
        {
            string value = string.Empty;
            if (!Is_a_Form("InputBox"))
            {
                InputBox formQuestion = new InputBox();
                formQuestion.l_vopros.Text = vopros;
                formQuestion.RezultValue.Text = defval;
                formQuestion.ShowDialog();
                if (formQuestion.DialogResult == DialogResult.OK)
                    value = formQuestion.RezultValue.Text;
            }
            return value;
        }

        #endregion Служебные функции

        #region Родные функции формы
        /// <summary>
        /// A positive data.workModeRCC means the recorder is not in working mode, so closing needs
        /// an explicit Yes and any other answer cancels the close.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (data.workModeRCC > 0) // в тех режиме запрет на выход
            {
                if (MessageBox.Show("Конфигуратор находится НЕ в рабочем режиме!\r\n\r\nВсе равно завершить работу программы?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                { e.Cancel = true; }
            }
            // This runs whether or not the close was cancelled above.
            if (Is_a_Form("formMemory"))
            {
                System.Windows.Forms.Application.OpenForms["formMemory"].Close();
            }
        }

        /// <summary>
        /// Computes the Dallas/Maxim 1-Wire CRC-8: initial value 0, bits processed low first,
        /// reflected polynomial 0x8C. An empty block gives 0.
        /// </summary>
        public static byte CRC8_dallas(byte[] pcBlock)
        {
            byte crc = 0;                //Initial value
            int i = 0;
            int len = pcBlock.Length;

            while (len-- > 0)
            {
                crc ^= pcBlock[i++];
                // Eight shift steps per byte; whenever the bit shifted out is 1, the result is
                // XORed with the polynomial.
                for (int j = 8; j > 0; j--)
                    crc = (byte)(((crc & 1) > 0) ? ((crc >> 1) ^ 0x8C) : (crc >> 1));
            }
            return crc;
        }
        #endregion Родные функции формы

        #region Обработчики событий

        /// <summary>
        /// After the access dialog closes, this refreshes the role and encryption labels on the
        /// memory window through the mem field, which is assigned when that window is opened from
        /// its tile. Users 1 and 2 are both shown as administrator.
        /// </summary>
        private void stUser_Click(object sender, EventArgs e)
        {
            if (!Is_a_Form("formWithParametrsAccess"))
            {
                formWithParametrsAccess fpa = new formWithParametrsAccess();
                fpa.ShowDialog();
                if (Is_a_Form("formMemory"))
                {
                    if (data.user == 1 || data.user == 2)
                    {
                        mem.toolStripStatusLabel1.Text = "Администратор";
                    }
                    else
                    {
                        mem.toolStripStatusLabel1.Text = "Пользователь";
                    }
                    if (data.encryptionData) mem.toolStripStatusLabel2.Text = " Шифрование включено";
                    else mem.toolStripStatusLabel2.Text = " Шифрование отключено";
                }
            }
        }

        private void m_Test_Click(object sender, EventArgs e)
        {
            if (!Is_a_Form("F_Test"))
            {
                F_Test ft = new F_Test();
                ft.ShowDialog();
            }
        }

        private void tile_WriteToDev_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Tile handlers forward to the same methods as the menu items, passing null or the
            // tile as sender.
            writeToRCC(null, null);
        }

        private void tile_RadFromFile_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            readFromFile(sender, null);
        }

        private void tile_WriteToFile_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            writeToFile(sender, null);
        }

        private void tile_ParamsConnect_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            showSettings();
        }

        /// <summary>
        /// Reuses the form held in fs, which GreateNewProject assigns, instead of creating a new
        /// one.
        /// </summary>
        private void tile_Map_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!Is_a_Form("F_SetConfig"))
            {
                fs.ShowDialog();
            }
        }

        private void tile_Mem_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!Is_a_Form("formMemory"))
            {
                // Stored in mem so that the login handlers can update this window's status labels
                // later.
                mem = new formMemory();
                mem.Show();
            }
        }

        private void tile_Test_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!Is_a_Form("F_Test"))
            {
                F_Test ft = new F_Test();
                ft.ShowDialog();
            }
        }

        /// <summary>
        /// Same as stUser_Click, and it also updates the main status label. Only user 2 sees the
        /// int_RAM_cbx option on the memory window.
        /// </summary>
        private void tile_Login_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!Is_a_Form("formWithParametrsAccess"))
            {
                formWithParametrsAccess fpa = new formWithParametrsAccess();
                fpa.ShowDialog();
                if (data.user == 1 || data.user == 2) stUser.Text = "Администратор";
                else stUser.Text = "Пользователь";
                if (Is_a_Form("formMemory"))
                {
                    if (data.user == 1 || data.user == 2) mem.toolStripStatusLabel1.Text = "Администратор";
                    else mem.toolStripStatusLabel1.Text = "Пользователь";
                    if (data.encryptionData) mem.toolStripStatusLabel2.Text = " Шифрование включено";
                    else mem.toolStripStatusLabel2.Text = " Шифрование отключено";

                    if (data.user == 2)
                    {
                        mem.groupBox1.Size = new Size(201, 51);
                        mem.int_RAM_cbx.Visible = true;
                    }
                    else
                    {
                        mem.groupBox1.Size = new Size(275, 57);
                        mem.int_RAM_cbx.Visible = false;
                        // When the option is hidden, a checked int_RAM_cbx is moved over to
                        // ram_cbx so that no hidden choice stays selected.
                        if (mem.int_RAM_cbx.Checked)
                        {
                            mem.ram_cbx.Checked = true;
                            mem.int_RAM_cbx.Checked = false;
                        }
                    }
                }
            }
        }

        private void tile_Devices_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // The registrator list is reloaded after the modal browser closes, so edits made there
            // show up in it.
            new F_RegBrowser(dbc).ShowDialog();
            reloadRegList();
        }
        #endregion Обработчики событий

        /// <summary>
        /// A single chained assignment: each listed item is enabled only when the role is exactly
        /// "Администратор".
        /// </summary>
        private void AccessControl()
        {
            tb_WriteRCS.Enabled =
            tb_GSM.Enabled =
            сервисToolStripMenuItem.Enabled =
            рассылкаToolStripMenuItem.Enabled =
            m_TimeSet.Enabled =
            обновлениеПОToolStripMenuItem.Enabled =
            инициализацияToolStripMenuItem.Enabled =
            технологическийРежимToolStripMenuItem.Enabled =
            записатьВФайлToolStripMenuItem.Enabled =
            записатьВРегистраторToolStripMenuItem.Enabled =
            памятьToolStripMenuItem.Enabled =
            dbc._DefRole == "Администратор";
        }

        /// <summary>
        /// Startup order: read command-line arguments, connect to the database, authenticate,
        /// derive data.user, apply AccessControl, fill the COM-port list, then open the requested
        /// project if one was given.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            this.Text = form_name;
            data.passAdmin = data.passAdminDefault;
            data.passUser = data.passUserDefault;

            bool userisdefine = false;
            StatusMessage.Text = "";
            StatusMessage.BackColor = SystemColors.Control;
            string[] cmdargs = Environment.GetCommandLineArgs();
            ushort proj_id = 0;
            for (int i = 0; i < cmdargs.Length; i++)
            {
                // IndexOf equal to 0 means the argument starts with the prefix. Substring(8) skips
                // "PVersId=", and ushort.Parse throws if the rest is not a number from 0 to 65535.
                if (cmdargs[i].IndexOf("PVersId=") == 0)
                    proj_id = ushort.Parse(cmdargs[i].Substring(8));
                // A user given on the command line skips the login dialog; the role is then taken
                // from that user's P2 field.
                if (cmdargs[i].IndexOf("UserName=") == 0)
                {
                    dbc._DefUser = cmdargs[i].Substring(9);
                    userisdefine = true;
                }
            }
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            AssemblyName myAssemblyName = myAssembly.GetName();
            ReadyOff();
            if (dbc.Connect2DB(true))
            {
                StatusMessage.Text = "Подключено к БД";
                StatusMessage.BackColor = SystemColors.Control;
                if (!userisdefine)
                {
                    if (dbc.ProLogin(appcode: 2))
                    {
                        RoleInProject = dbc._DefRole;
                    }
                    else { Close(); }
                }
                else
                {
                    XPCollection all_users = dbc.Get_Collection(typeof(Users));
                    Users t_u = (Users)all_users.Lookup(dbc._DefUser);
                    if (t_u == null)
                    {
                        MessageBox.Show("Ошибка в аутенификации.");
                        this.Close();
                        return;
                    }
                    dbc._DefRole = t_u.P2;
                }

                // Maps the role to data.user: 0 for "Пользователь", 1 for any other role,
                // overridden to 2 when dbc._SU is set.
                if (dbc._DefRole == "Пользователь") data.user = 0;
                else data.user = 1;
                if (dbc._SU) data.user = 2;

                AccessControl();
                stUser.Text = "Логин: " + dbc._DefUser + " (" + dbc._DefRole + ")";
            }
            else
            {
                StatusMessage.Text = "НЕ подключено к БД";
                StatusMessage.BackColor = Color.Red;
                dbc.SettingConnection();
            }
            // Sets the XPO default session even when the connection failed, so objects created
            // without an explicit session use dbc's main session.
            XpoDefault.Session = (Session)dbc._MainSession;

            string[] ports = SerialPort.GetPortNames();
            COM_port_cbx.Items.Clear();
            foreach (string s in ports)
            {
                COM_port_cbx.Items.Add(s);
            }

            // A project version id of 0 means none was passed on the command line.
            if (proj_id != 0)
                OpenProj(proj_id);
        }

        /// <summary>
        /// True only when the name exactly matches one of the serial ports currently reported by
        /// the system.
        /// </summary>
        public bool IsValidCOMPort(string _comport)
        {
            string[] ports = SerialPort.GetPortNames();
            return (Array.IndexOf(ports, _comport) > -1);
        }

        private void пользовательToolStripMenuItem_Click(object sender, EventArgs e)
        {
            changePass cp = new changePass(0);
            cp.ShowDialog();
        }

        private void администраторToolStripMenuItem_Click(object sender, EventArgs e)
        {
            changePass cp = new changePass(1);
            cp.ShowDialog();
        }

        private void tile_ReadFromDev_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            readFromRCC(sender, null);
        }

        /// <summary>
        /// Reads the full configuration from the recorder into the database. The access dialog must
        /// return OK, and the serial number must be non-zero; a zero serial sets workModeRCC to -1
        /// and aborts.
        /// </summary>
        private void readFromRCC(object sender, EventArgs e)
        {
            formWithParametrsAccess fpa = new formWithParametrsAccess();
            fpa.ShowDialog();
            if (fpa.DialogResult != DialogResult.OK) return;

            bool inNewProj = false;
            ushort sn = GetSN();
            if (sn == 0)
            {
                MessageBox.Show("Невозможно прочитать серийный номер регистратора. Чтение конфигурации прервано.", "Чтение конфигурации", MessageBoxButtons.OK, MessageBoxIcon.Error);
                data.workModeRCC = -1;
                SetWorkMode();
                return;
            }

            // Target project: a new one when no version is open (_Vers_Id of 0); the current one
            // unless it already holds a registrator with this serial number, in which case the
            // user must agree to a new project or the read is dropped.
            if (dbc._Vers_Id == 0) inNewProj = true;
            else
            {
                bool isSN = false;
                XPCollection regsInProj = dbc.Get_Collection(typeof(Regs), "Id_ProjVers", dbc._Vers_Id.ToString());
                foreach (Regs r in regsInProj)
                    if (r.SN == sn) isSN = true;
                if (isSN)
                {
                    DialogResult dr = MessageBox.Show("Регистратор с таким серийным номером уже есть в текущем проекте. Читать конфигурацию в новый проект?",
                        "Чтение конфигурации из регистратора",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr != DialogResult.OK) return;
                    inNewProj = true;
                }
                else inNewProj = false;
            }

            // The project pane is hidden and the registrator list cleared before the transfer;
            // they are shown again only after a successful read.
            Proj_Container.Visible = false;
            RegsList.Items.Clear();

            StatusMessage.Text = "Чтение конфигурации из регистратора...";
            StatusMessage.BackColor = Color.Azure;

            readWriteMemory transmitting = new readWriteMemory(activity.readFullConfiguration, "Чтение конфигурации");
            transmitting.ShowDialog();
            // For this transfer, 0 means success and 300 means the user cancelled.
            if (data.codeError != 0)
            {
                if (data.codeError == 300)
                {
                    startBlinkStop("Чтение конфигурации из регистратора - отмена");
                }
                else
                {
                    startBlink("Чтение конфигурации из регистратора - ошибка", false);
                    MessageBox.Show(ProtocolRCC.InterpretationError(), "Чтение конфигурации", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // В случае ошибки
                return;
            }

            // On success, workModeRCC is set to -1, the reference path is shown, and the read data
            // is stored in the database.
            data.workModeRCC = -1;
            startBlink("Чтение конфигурации из регистратора - успешно");
            SetData();
            GreateNewProject(sn, inNewProj);
            Proj_Container.Visible = true;
        }

        /// <summary>
        /// Stores the configuration just read, taken from data and the Map singleton, as a new
        /// registrator, either in a brand-new project and version or in the open version, and then
        /// opens its configuration form.
        /// </summary>
        private void GreateNewProject(ushort sn, bool inNewProj)
        {
            Proj_Versions pv;
            if (inNewProj)
            {
                // Создать новый проект
                XPCollection users = dbc.Get_Collection(typeof(Users));
                Projects p = new Projects(dbc._MainSession);
                // New ids are the current maximum plus one. When no user is known, the owner is
                // looked up as "Сисадмин", and the version gets the Status with Id 1.
                Int32 pid = dbc.Get_MaxId(typeof(Projects), "Id") + 1;
                p.Id = pid;
                p.Name = "Новый проект (чтение из регистратора с №" + sn.ToString() + ")";
                if (dbc._DefUser == "") p.Owner = (Users)users.Lookup("Сисадмин");
                else p.Owner = (Users)users.Lookup(dbc._DefUser);
                XPCollection statuses = dbc.Get_Collection(typeof(Status), "Id", "1");
                pv = new Proj_Versions(dbc._MainSession);
                Int32 pvid = dbc.Get_MaxId(typeof(Proj_Versions), "Id") + 1;
                pv.Id = pvid;
                pv.Idx = 1;
                pv.Id_Proj = p;
                pv.Date_Create = DateTime.Now;
                pv.Date_LastUpdate = DateTime.Now;
                pv.Status = (Status)statuses[0];
                dbc.Commit();
                // The new version becomes the open, editable one.
                dbc._Vers_Id = Convert.ToUInt32(pvid);
                dbc._RO_Version = false;
            }
            else
            {
                // Действия в текущем проекте
                XPCollection pvs = dbc.Get_Collection(typeof(Proj_Versions), "Id", dbc._Vers_Id.ToString());
                // Without exactly one matching version, nothing is created.
                if (pvs.Count != 1) return;
                pv = (Proj_Versions)pvs[0];
            }

            // Создать регистратор + Создать дефолную точку отсчета идти вглубь разбиения
            RefPoint rp = null;
            // data.asciiZ holds a path of reference-point names separated by " //" and ending at
            // the first NUL. Each name is looked up as a child of the previous match, starting
            // from parent id 0.
            if (data.asciiZ.Length > 0)
            {
                string subs = "111";
                string remains = data.asciiZ;
                if (remains.IndexOf("\0") > -1)
                    remains = remains.Substring(0, remains.IndexOf("\0"));
                // If a name is not found, the parent id stays at the last match, and the
                // registrator gets a reference point only when the final name is found.
                RefPoint lastrp = null;
                int parentRpId = 0;
                do
                {
                    if (remains.IndexOf(" //") > -1)
                        subs = remains.Substring(0, remains.IndexOf(" //"));
                    else subs = remains;
                    lastrp = Get_RP(parentRpId, subs);
                    if (lastrp != null) parentRpId = lastrp.Id;
                    //находим длину оставшейся строки
                    if (subs != remains)
                    {
                        // Drops the leading segment plus its 3-character separator by reversing,
                        // cutting the tail and reversing back. "A //B //C" becomes "B //C", then
                        // "C", then the empty string.
                        remains = StringRevers(remains);
                        remains = remains.Substring(0, remains.Length - (subs.Length + 3));
                        remains = StringRevers(remains);
                    }
                    else remains = "";
                } while (remains.Length > 0);
                if (lastrp != null)
                    rp = lastrp;
            }

            // The flag is true only for the "com" channel. int.Parse throws if data.ethernetPort
            // is not numeric.
            Regs reg = dbc.Create_Registrator(pv,
                                    rp,
                                    (int)sn, false, false, false, 
                                    data.channal == "com" ? true:false,
                                    null,
                                    DateTime.Now,
                                    data.portParity,
                                    data.portName,
                                    data.portBaudrate.ToString(),
                                    data.ip, int.Parse(data.ethernetPort),
                                    data.portTimeout,
                                    data.block,
                                    data.countTryToConnect,
                                    data.abonent,
                                    string.Empty);

            //загрузка паролей
            reg.s0 = HexStringToBytes(data.passUser); //Ключи безопасности для программной модели
            reg.s1 = HexStringToBytes(data.passAdmin);
            reg.s2 = data.encryptionData;
            dbc.Commit();

            // Пишем всё по этому регистратору в БД
            Map map = Map.GetInstance();

            InitializationFromDB initF = new InitializationFromDB();
            // Indices run from 0 to data.count inclusive. Empty lists are skipped, and the first
            // save failure shows a message and stops this loop only.
            for (int i = 0; i < data.count + 1; i++)
            {
                if (map.initialization_UART_List[i].Count != 0)
                    if (!initF.SaveInitialization(dbc, i, reg.Id,
                        helper.GetStringFromByteArray(map.initialization_UART_List[i].ToArray())))
                    {
                        MessageBox.Show("При записи данных инициализации в БД произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
            }

            ResetCommDevicesFromDB initRC = new ResetCommDevicesFromDB();
            for (int i = 0; i < data.count + 1; i++)
            {
                if (map.ResetCommDevices_List[i].Count != 0)
                {
                    if (!initRC.SaveResetCommDevices(dbc, i, reg.Id,
                        helper.GetStringFromByteArray(map.ResetCommDevices_List[i].ToArray())))
                    {
                        MessageBox.Show("При записи данных сброса комм. устройств в БД произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
            }

            // Refills the list, selects its first entry, then opens the new registrator's
            // configuration form modally; reloadRegList runs when that form closes.
            FillRegList(false); 
            RegsList.Items[0].Focused = true;
            RegsList.Items[0].Selected = true;
            Proj_Container.Visible = true;
            fs = new F_SetConfig(dbc, (ushort)reg.Id, "Новый проект (чтение из регистратора с №" + sn.ToString() + ")");
            fs.formClose += reloadRegList;
            fs.Text = fs.Text + " регистратора с серийным номером " + sn.ToString();
            fs.ShowDialog();
            // After the form closes, sRegId becomes the default registrator again.
            ChangeDefaultReg(sRegId);
        }

        /// <summary>
        /// Returns the first reference point under _Parent whose name matches exactly, or null if
        /// there is none. Parent 0 is the top level, as used by the caller.
        /// </summary>
        private RefPoint Get_RP(int _Parent, string _Name)
        {
            XPCollection rps = dbc.Get_Collection(typeof(RefPoint), "Id_Parent", _Parent.ToString());
            foreach (RefPoint rp in rps)
                if (rp.Name == _Name)
                    return rp;
            return null;
        }

        /// <summary>
        /// Reads a configuration file into the Map singleton and stores it like a recorder read. It
        /// has no access dialog, and the serial number comes from the map.
        /// </summary>
        private void readFromFile(object sender, EventArgs e)
        {
            LogicClass lc = new LogicClass();
            data.rccVersion = "";

            StatusMessage.Text = "Чтение конфигурации из файла...";
            StatusMessage.BackColor = Color.Azure;

            // Here 0 means success and 300 means the user cancelled.
            lc.readFullConfiguration(whereRead.file);
            if (data.codeError != 0)
            {
                if (data.codeError == 300)
                {
                    startBlinkStop("Чтение конфигурации из файла - отмена");
                }
                else
                {
                    MessageBox.Show(ProtocolRCC.InterpretationError());
                    startBlink("Чтение конфигурации из файла - ошибка", false);
                }
                return;
            }
            startBlink("Чтение конфигурации из файла - успешно");

            Map map = Map.GetInstance();
            // The serial number is the first two bytes of off_0_2_SerialNum, read in machine byte
            // order.
            ushort sn = BitConverter.ToUInt16(map.off_0_2_SerialNum, 0);
            bool inNewProj = false;

            if (dbc._Vers_Id == 0) inNewProj = true;
            else
            {
                bool isSN = false;
                XPCollection regsInProj = dbc.Get_Collection(typeof(Regs), "Id_ProjVers", dbc._Vers_Id.ToString());
                foreach (Regs r in regsInProj)
                    if (r.SN == sn) isSN = true;
                if (isSN)
                {
                    DialogResult dr = MessageBox.Show("Регистратор с таким серийным номером уже есть в текущем проекте. Читать конфигурацию в новый проект?",
                        "Чтение конфигурации из регистратора",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr != DialogResult.OK) return;
                    inNewProj = true;
                }
                else inNewProj = false;
            }

            GreateNewProject(sn, inNewProj);
            Proj_Container.Visible = true;
        }

        /// <summary>
        /// Writes the selected registrator's stored map to the recorder. The checks run in this
        /// order: administrator role, drivers present, map up to date, recorder serial equal to the
        /// stored one, user confirmation.
        /// </summary>
        private void writeToRCC(object sender, EventArgs e)
        {
            if (dbc._DefRole != "Администратор")
            {
                MessageBox.Show("Недостаточен уровень доступа", "Контроль доступа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if(!DriversPresence())
            {
                MessageBox.Show("В регистраторе имеются драйверы не для для всех записываемых логических устройств. Запись прервана.",
                    "Запись в регистратор", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XPCollection coll = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.Regs), "Id", sRegId);
            if (coll.Count != 1) return;
            SOLLEVO._2RCS_DB.Regs reg = (SOLLEVO._2RCS_DB.Regs)coll[0];
            if (reg.IsActualMap == false)
            {
                MessageBox.Show("Мап не актуален.", "Запись в регистратор", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The stored map is copied into data.cmap before the transfer dialog starts.
            data.cmap = reg.CMap;

            ushort SN_Rcc = GetSN();
            ushort SN_reg = (ushort)reg.SN;
            if (SN_reg != SN_Rcc)
            {
                MessageBox.Show("Не совпадают серийные номера в регистраторе и в подготовленном мапе. Запись невозможна.", "Запись в регистратор", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            DialogResult dr = MessageBox.Show("Записать конфигурацию в регистратор?",
                "Запись конфигурации",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);
            if (dr != DialogResult.OK) return;

            StatusMessage.Text = "Запись конфигурации в регистратор...";
            StatusMessage.BackColor = Color.Azure;

            readWriteMemory transmitting = new readWriteMemory(activity.writeFullConfiguration, "Запись конфигурации");
            transmitting.ShowDialog();

            // For this transfer, success is reported as 100, not 0, and the follow-up restart or
            // refresh is judged by the same code.
            if (data.codeError == 100)
            {
                // рестарт регистратора вместо рефреша если выбрана галочка автомат.перезагрузка при записи
                if (data.user == 2 && data.autoRestart)
                {
                    data.forbiddenChangeWorkMode = true;
                    modeRSC_label.Text = "";

                    restart();

                    if (data.codeError != 100)
                    {
                        MessageBox.Show(ProtocolRCC.InterpretationError());
                        startBlink("Рестарт регистратора - ошибка", false);
                    }
                    else
                        startBlink("Запись конфигурации в регистратор - успешно");
                    data.forbiddenChangeWorkMode = false;
                }
                else
                {
                    refresh();
                    if (data.codeError != 100)
                    {
                        MessageBox.Show(ProtocolRCC.InterpretationError());
                        startBlink("Ошибка Refresh", false);
                    }
                    else
                    {
                        startBlink("Запись конфигурации в регистратор - успешно");
                    }
                }
                
                
            }
            else
            {
                if(data.codeError == 300)
                { 
                    startBlinkStop("Запись конфигурации в регистратор - отмена"); 
                }
                else
                {
                    startBlink("Запись конфигурации в регистратор - ошибка", false);
                    MessageBox.Show(ProtocolRCC.InterpretationError());
                }
                
            }
        }

        /// <summary>
        /// Saves the selected registrator's stored map to a file; only an administrator may do so,
        /// and the map must be marked up to date. Here 0 means success and 300 means cancelled.
        /// </summary>
        private void writeToFile(object sender, EventArgs e)
        {
            if (dbc._DefRole != "Администратор")
            {
                MessageBox.Show("Недостаточен уровень доступа");
                return;
            }

            LogicClass lc = new LogicClass();

            StatusMessage.Text = "Запись конфигурации в файл...";
            StatusMessage.BackColor = Color.Azure;

            XPCollection coll = dbc.Get_Collection(typeof(SOLLEVO._2RCS_DB.Regs), "Id", sRegId);
            if (coll.Count != 1) return;
            SOLLEVO._2RCS_DB.Regs reg = (SOLLEVO._2RCS_DB.Regs)coll[0];
            if (reg.IsActualMap == false)
            {
                MessageBox.Show("Мап не актуален.");
                return;
            }

            byte[] map = reg.CMap;
            lc.writeFullConfiguration_File(map);
            if (data.codeError == 0)
            {
                startBlink("Запись конфигурации в файл - успешно");
            }
            else
            {
                if (data.codeError == 300)
                {
                    startBlinkStop("Запись конфигурации в файл - отмена");
                }
                else
                {
                    startBlink("Запись конфигурации в файл - ошибка", false);
                    MessageBox.Show(ProtocolRCC.InterpretationError());
                }
            }
        }

        /// <summary>
        /// Shows the reference-point path read from the device in RefPointName.
        /// </summary>
        private void SetData()
        {
            Map map = Map.GetInstance();
            RefPointName.Text = data.asciiZ;

            Color colorM = Color.LightGreen;
            Color colorPass = Color.LightSalmon;
            Color BackColor = SystemColors.Control;
        }

        private void читатьИзРегистратораToolStripMenuItem_Click(object sender, EventArgs e)
        { readFromRCC(sender, e); }
        private void читатьИзФайлаToolStripMenuItem_Click(object sender, EventArgs e)
        { readFromFile(sender, e); }
        private void записатьВРегистраторToolStripMenuItem_Click(object sender, EventArgs e)
        { writeToRCC(sender, e); }
        private void записатьВФайлToolStripMenuItem_Click(object sender, EventArgs e)
        { writeToFile(sender, e); }

        private void выходToolStripMenuItem1_Click(object sender, EventArgs e)
        { Close(); }

        /// <summary>
        /// Switches the recorder to technological mode; 0 means success, after which SetWorkMode
        /// refreshes the mode display.
        /// </summary>
        public void технологическийРежимToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StatusMessage.Text = "Переключение в тех. режим...";
            StatusMessage.BackColor = Color.Azure;
            modeRSC_label.Text = "";

            readWriteMemory transmitting = new readWriteMemory(activity.techMode, "Переключение в тех. режим");
            transmitting.ShowDialog();

            if (data.codeError != 0)
            {
                if(data.codeError == 300)
                { 
                    startBlinkStop("Переключение в тех. режим - отменена");
                }
                else
                {
                    startBlink("Переключение в тех. режим - ошибка", false);
                    MessageBox.Show(ProtocolRCC.InterpretationError());
                }
            }
            else
            {
                startBlink("Переключение в тех. режим - успешно");
                SetWorkMode();
            }
        }

        /// <summary>
        /// Switches the recorder to working mode, with work-mode changes blocked during the
        /// transfer. Success is 100; the block is lifted on success or cancel (300) and stays set
        /// after any other error.
        /// </summary>
        public void рабочийРежимToolStripMenuItem_Click(object sender, EventArgs e)
        {
            data.forbiddenChangeWorkMode = true;
            StatusMessage.Text = "Переключение в рабочий режим...";
            StatusMessage.BackColor = Color.Azure; 
            modeRSC_label.Text = "";

            readWriteMemory transmitting = new readWriteMemory(activity.workMode, "Переключение в рабочий режим");
            transmitting.ShowDialog();

            if (data.codeError != 100)
            {
                if (data.codeError == 300)
                { 
                    startBlinkStop("Переключение в рабочий режим - отменена");
                    data.forbiddenChangeWorkMode = false;
                }
                else
                {
                    startBlink("Переключение в рабочий режим - ошибка", false);
                    MessageBox.Show(ProtocolRCC.InterpretationError());
                }
            }
            else
            {
                startBlink("Переключение в рабочий режим - успешно");
                SetWorkMode();
                data.forbiddenChangeWorkMode = false;
            }
        }




    }
}
