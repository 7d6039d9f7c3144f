/*
 * Reads one database from a connected device and shows its records, one at a time. The constructor
 * first loads the device-driver XML. It then reads the database's 13-byte description over the
 * port and combines it with the layout held in the Map singleton. From these it builds a tree of
 * the physical and logical devices that belong to the database's UART, and it collects each
 * logical device's enabled parameters (name, type, length) into parallel lists. Choosing a record
 * number reads that record from device memory and checks its CRC. It then colours the tree by the
 * record's connection bits, decodes every parameter value and the time stamp, and fills the grid
 * for the selected logical device.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class dataBaseReadRecords_form : Form
    {
        #region -- Field --

        /// <summary>
        /// Set only while InitializeComponent runs, so the ValueChanged handler ignores the events
        /// the designer code raises.
        /// </summary>
        private bool loading = false;

        //путь по умолчанию для файла "Драйверов устройств"
        private string path = Application.StartupPath + "\\devices.xml";

        /// <summary>
        /// Zero-based index of the database, used both into map.DataBases_List and to address its
        /// description on the device.
        /// </summary>
        private int indexDataBase = 0;

        /// <summary>
        /// Low nibble of description byte 0; tBd shows 1 to 4 as named types, and 0 stops the
        /// loading early.
        /// </summary>
        private int typeBase = 0;

        /// <summary>
        /// Low nibble of description byte 1; chooses the command byte used to read records (see the
        /// switch in numericUpDown1_ValueChanged).
        /// </summary>
        private int typeMemory = 0;

        /// <summary>
        /// Bytes per record, CRC byte included; also the step between record addresses.
        /// </summary>
        private int lengthRecord = 0;

        /// <summary>
        /// Number of records in the database; the spinner's Maximum is set one above this and used
        /// as the wrap-around point.
        /// </summary>
        private int countRecords = 0;

        /// <summary>
        /// Bytes of BCD time stamp at the start of each record; timeDateOfRecord handles 1 to 6.
        /// </summary>
        private int lengthTitle = 0;

        private byte[] lastTimeActiv = new byte[0];

        /// <summary>
        /// Zero-based number of the newest record, from description bytes 10 and 11.
        /// </summary>
        private int currentPosition = 0;

        /// <summary>
        /// Device address of record 1; record n starts at addressStart + lengthRecord * (n - 1).
        /// </summary>
        private int addressStart = 0;

        /// <summary>
        /// High nibble of description byte 1; only physical devices whose byte 2 equals this are
        /// put in the tree.
        /// </summary>
        private int uart = 0;

        /// <summary>
        /// Next free logical-node tag, which is also the index into the three parameter lists that
        /// getlengthsAndNamesOfDrivers fills.
        /// </summary>
        private int countLog = 0;

        /// <summary>
        /// For an archive database, the single logical-device index it records (map bytes 13 and
        /// 14).
        /// </summary>
        private int archNumber = 0;

        /// <summary>
        /// True for type 4; the tree then holds only the logical device archNumber, and no bit
        /// field is read from the map.
        /// </summary>
        private bool archiv = false;

        /// <summary>
        /// Length of the bit field in the map entry (bytes 19 onward); records carry a bit field of
        /// the same length after their time stamp.
        /// </summary>
        private int countBytesBitFields = 0;

        //массив всех битовых полей участвующих в записи 
        private BitArray bitFieldBitArray = new BitArray(0);

        //массив, список устройств связь с которыми уже была
        private BitArray connectArray = new BitArray(0);

        /// <summary>
        /// считанная запись 
        /// </summary>
        private byte[] record = new byte[0];

        //массив нужен для того, чтобы обработать битовое поле
        //в котором перечислены логические устройства,
        //участвующие в записи.
        //он хранит номер логического устройства (записанный в бит
        //поля) и его состояние, при этом пропуская к-л битовое поле,
        //только в том случае, если логическое устройство соответствуюшее
        //ему отсутствует в списке devises_List
        private List<int> numbersOfLogicalDevice = new List<int>();

        #endregion

        #region -- Поля обработки записи --

        /// <summary>
        /// Shared device map that supplies the database, physical-device and logical-device byte
        /// lists.
        /// </summary>
        private Map map = Map.GetInstance();

        /// <summary>
        /// Address of the record last requested, worked out from the spinner value.
        /// </summary>
        private int adrRec = 0;

        /// <summary>
        /// The four lists are parallel: the outer index is a logical node's tag (countLog), and the
        /// inner index is the order of that device's enabled parameters.
        /// </summary>
        private List<List<string>> namesParamsList = new List<List<string>>();

        private List<List<string>> typeParamsList = new List<List<string>>();

        /// <summary>
        /// Rebuilt from the current record by getValues each time, unlike the other three lists,
        /// which are filled once while the tree is built.
        /// </summary>
        private List<List<string>> valueParamsList = new List<List<string>>();

        private List<List<int>> lengthParamsList = new List<List<int>>();

        #endregion

        /// <summary>
        /// With no databases in the map, the form opens with only the designer's placeholder texts.
        /// </summary>
        public dataBaseReadRecords_form(int indexDataBase)
        {
            loading = true;

            // loading goes back to false before readDescriptionDataBase runs, so the Value it sets
            // at the end fires ValueChanged and reads the newest record at once.
            InitializeComponent();
            loading = false;
            this.indexDataBase = indexDataBase;

            if (map.DataBases_List.Count == 0) return;

            //считывание данных о всех драйверах устройств
            devises_Load();

            //считывание описания базы данных
            readDescriptionDataBase();
        }

        //считывание данных о всех драйверах устройств
        private void devises_Load()
        {
            //"сырой" класс содержащий данные об доступных драйверах устройств
            dS_Dev.ReadXml(path);
            // Sorts the map's logical-device view by physical device then by its own id.
            dS_map.Tables["L_Devices"].DefaultView.Sort = "Id_F,Id";
        }

        //считывание описания базы данных
        private void readDescriptionDataBase()
        {
            bool ind = false;

            if (map.DataBases_List.Count == 0) return;

            // The description reply is 12 data bytes followed by a CRC byte; the fixed fields come
            // from this reply, and the record layout comes from map.DataBases_List.
            formMemory _formMemory = new formMemory();
            // The description of base n: 13 bytes at 13 * n in the device RAM.
            new WriteClass().WriteToPort(0x22, BitConverter.GetBytes(13 * indexDataBase).Concat(BitConverter.GetBytes((short)13)).ToArray(), true);

            // The reply is taken from data.resultReadPort after the write; an empty array is
            // treated as no answer and reported through error code 101.
            byte[] masRead = data.resultReadPort;

            if (masRead.Length == 0)
            {
                data.codeError = 101;
                MessageBox.Show(ProtocolRCC.InterpretationError());
                return;
            }

            byte[] mas = new byte[12];

            for (int i = 0; i < 12; i++)
                mas[i] = masRead[i];

            // CRC-8 is computed over bytes 0 to 11 and compared with the last byte of the reply;
            // on mismatch nothing more is set up and no tree is built.
            if (mainForm.CRC8_dallas(mas) != masRead[masRead.Length - 1])
            {
                MessageBox.Show("Ошибка контрольной суммы в описании базы данных №" + indexDataBase);
                return;
            }

            //определение типа БД
            BitArray bit = new BitArray(new byte[1] { masRead[0] });
            // Keeps only bits 0 to 3 of byte 0, so for example 0x34 gives type 4 (archive).
            BitArray bitArray = new BitArray(8);
            bitArray[0] = bit[0];
            bitArray[1] = bit[1];
            bitArray[2] = bit[2];
            bitArray[3] = bit[3];
            bitArray[4] = false;
            bitArray[5] = false;
            bitArray[6] = false;
            bitArray[7] = false;

            //определение типа БД
            typeBase = BitArrayToByte(bitArray);
            // A zero type leaves every label and the tree empty.
            if (typeBase == 0) return;

            //вывод по-РУСски типа БД        
            label2.Text = "База №" + (indexDataBase + 1) + 
                " (" + tBd(typeBase) + ")";

            // A journal (type 3) gets its title shown but no tree and no record navigation.
            if (typeBase == 3)
            {
                ind = true;
                return;
            }

            if (typeBase == 4) archiv = true;

            //массив содержащий индекс uart            
            bit = new BitArray(new byte[1] { masRead[1] });
            // Bits 4 to 7 of byte 1 become bits 0 to 3 here, so 0x21 gives UART 2 and, below,
            // memory type 1.
            bitArray = new BitArray(8);
            bitArray[0] = bit[4];
            bitArray[1] = bit[5];
            bitArray[2] = bit[6];
            bitArray[3] = bit[7];
            bitArray[4] = false;
            bitArray[5] = false;
            bitArray[6] = false;
            bitArray[7] = false;
            uart = BitArrayToByte(bitArray);

            // After masking, the value is 0 to 15, so only values above 5 reach this message,
            // which also stops the loading.
            if (uart < 0 || uart > 5)
            {
                MessageBox.Show("Ошибка чтения описания БД №" + indexDataBase +
                                            ". Неправильное значение индекса UART(" + uart + ")");
                return;
            }

            //массив содержащий тип памяти
            bit = new BitArray(new byte[1] { masRead[1] });
            bitArray = new BitArray(8);
            bitArray[0] = bit[0];
            bitArray[1] = bit[1];
            bitArray[2] = bit[2];
            bitArray[3] = bit[3];
            bitArray[4] = false;
            bitArray[5] = false;
            bitArray[6] = false;
            bitArray[7] = false;
            typeMemory = BitArrayToByte(bitArray);

            // Map bytes 6–7 are read as a signed length and bytes 8–9 as an unsigned count, both
            // little-endian.
            lengthRecord = (int)BitConverter.ToInt16(new byte[2]
                                            {map.DataBases_List[indexDataBase][6],
                                            map.DataBases_List[indexDataBase][7]}, 0);

            countRecords = (int)BitConverter.ToUInt16(new byte[2]
                                            {map.DataBases_List[indexDataBase][8],
                                            map.DataBases_List[indexDataBase][9]}, 0);

            label3.Text = countRecords.ToString();

            // Map byte 10 gives the number of time-stamp bytes that head each record.
            lengthTitle = (int)map.DataBases_List[indexDataBase][10];

            byte[] masTime = new byte[6]
                                        {masRead[4], masRead[5],
                                        masRead[6], masRead[7],
                                        masRead[8], masRead[9]};

            lastTimeActiv = mainForm.BCDToBytes(masTime);

            if (!archiv)
            {
                // Every map byte from index 19 onward is bit field; for example, a 21-byte entry
                // gives 2 bytes, so logical devices 0 to 15 each have one bit.
                byte[] btField = new byte[map.DataBases_List[indexDataBase].Count - 19];
                countBytesBitFields = btField.Length;

                for (int i = 19; i < map.DataBases_List[indexDataBase].Count; i++)
                    btField[i - 19] = map.DataBases_List[indexDataBase][i];

                bitFieldBitArray = new BitArray(btField);
            }
            else
                archNumber = (int)BitConverter.ToInt16(new byte[2]
                                            {map.DataBases_List[indexDataBase][13],
                                            map.DataBases_List[indexDataBase][14]}, 0);

            // Map bytes 2 to 5 are read as a little-endian start address.
            addressStart = (int)BitConverter.ToInt32(new byte[4]
                                            {map.DataBases_List[indexDataBase][2],
                                            map.DataBases_List[indexDataBase][3],
                                            map.DataBases_List[indexDataBase][4], 
                                            map.DataBases_List[indexDataBase][5]}, 0);

            currentPosition = (int)BitConverter.ToUInt16(new byte[2]
                                            {masRead[10], masRead[11]}, 0);

            // currentPosition is zero-based, so position 0 is shown as "№1".
            label7.Text = "№" + (currentPosition+1);

            //для того, чтобы узнать какие физ. устройства подключены
            getPhisialDevices();

            // Maximum is one past the last record so that ValueChanged can use reaching it as a
            // signal to wrap to record 1.
            numberOfRecord_numericUpDown.Maximum = countRecords + 1;
            numberOfRecord_numericUpDown.Value = currentPosition + 1;
        }

        //метод конвертирует массив битов в byte
        private byte BitArrayToByte(BitArray ba)
        {
            // Sums 2^i for each set bit i of the first 8 bits; for example, bits 0, 2 and 3 set
            // give 1 + 4 + 8 = 13.
            byte num = 0;
            byte i = 0, k = 1;
            while (i < 8)
            {
                num += ba.Get(i) == false ? (byte)0 : k;
                i++;
                k *= 2;
            }
            return num;
        }

        //отображает содержимое записи
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value inside this handler raises ValueChanged again; the nested call is what
            // reads the record after a wrap.
            if (loading) return;

            // Wrap-around: stepping up to Maximum (countRecords + 1) jumps to record 1, and
            // stepping down to Minimum (0) jumps to the last record, countRecords.
            if (numberOfRecord_numericUpDown.Value == numberOfRecord_numericUpDown.Maximum)
            {
                numberOfRecord_numericUpDown.Value = 1;
            }
            else if (numberOfRecord_numericUpDown.Value ==
                        numberOfRecord_numericUpDown.Minimum)
            {
                numberOfRecord_numericUpDown.Value =
                    (decimal)numberOfRecord_numericUpDown.Maximum - 1;
            }
            else
            {
                // With Minimum at 0, record 1 stays one step above the wrap point, so stepping
                // down from it wraps.
                numberOfRecord_numericUpDown.Minimum = 0;

                // For example, addressStart 1000, lengthRecord 32 and record 3 give 1000 + 32 * 2
                // = 1064.
                adrRec = addressStart +
                    lengthRecord * ((int)numberOfRecord_numericUpDown.Value - 1);

                formMemory _formMemory = new formMemory();

                byte _type = 0;

                // A typeMemory outside 1 to 4 leaves the command byte at 0.
                switch (typeMemory)
                {
                    case 1: _type = 0x3c; break;
                    case 2: _type = 0x22; break;
                    case 3: _type = 0x23; break;
                    case 4: _type = 0x21; break;
                }

                record = new byte[0];
                new WriteClass().WriteToPort(_type, BitConverter.GetBytes(adrRec).Concat(BitConverter.GetBytes((short)lengthRecord)).ToArray(), true);

                record = data.resultReadPort;

                if (record.Length == 0)
                {
                    data.codeError = 101;
                    MessageBox.Show(ProtocolRCC.InterpretationError());
                    return;
                }

                //__________________ с проверкой контрольной суммы ______________________
                byte[] masCRC = new byte[lengthRecord - 1];
                for (int i = 0; i < masCRC.Length; i++)
                    masCRC[i] = record[i];

                // The last byte of the record is its CRC-8 over the first lengthRecord - 1 bytes;
                // on mismatch the grid is cleared so it shows no stale values.
                if (mainForm.CRC8_dallas(masCRC) != record[record.Length - 1])
                {
                    MessageBox.Show("Ошибка контрольной суммы в описании базы данных №" +
                                                numberOfRecord_numericUpDown.Value);
                    dataGridView1.Rows.Clear();
                    return;
                }

                // The record's connection bit field starts one byte after the time stamp; for
                // example, with a 6-byte title it starts at offset 7.
                int lengthTime = lengthTitle + 1;

                byte[] masBitField = new byte[countBytesBitFields];

                for (int i = 0; i < countBytesBitFields; i++)
                    masBitField[i] = record[i + lengthTime];

                connectArray = new BitArray(masBitField);

                // Must run before createTableForDriver, which copies the node's colour to the grid
                // text.
                colorsNodes();

                //_________________ в зависимости от выбора, отображаем записи _______

                //запоминаем выбранную ноду                           
                TreeNode selNode = treeView1.Nodes[0].Nodes[0];

                // With no selection, SelectedNode is null and the exception is swallowed, so tag
                // stays 0 and the first logical device of the first physical node is shown; a
                // physical node has no Tag, and Convert.ToInt32(null) also gives 0.
                int tag = 0;
                try
                {
                    tag = Convert.ToInt32(treeView1.SelectedNode.Tag);
                    selNode = treeView1.SelectedNode;
                }
                catch { }

                // Values for every logical device are decoded from the new record before the
                // selected one is shown.
                getValues();

                createTableForDriver(tag);

                byte[] masTime = new byte[lengthTitle];
                for (int i = 0; i < lengthTitle; i++)
                    masTime[i] = record[i];

                label9.Text = timeDateOfRecord(masTime);

                // Puts the selection back on the remembered node; this raises AfterSelect if the
                // node differs from the current selection.
                treeView1.SelectedNode = selNode;
            }
        }

        /// <summary>
        /// For each logical device i set in the database bit field, finds its position j in
        /// numbersOfLogicalDevice, which equals its node tag. That node turns red when bit i of the
        /// record's connection field is set and black otherwise.
        /// </summary>
        private void colorsNodes()
        {
            for (int i = 0; i < bitFieldBitArray.Length; i++)
            {
                if (bitFieldBitArray[i])
                {
                    for (int j = 0; j < numbersOfLogicalDevice.Count; j++)
                    {
                        if (numbersOfLogicalDevice[j] == i)
                        {
                            //бежим по всем нодам физических устройств
                            for (int k = 0; k < treeView1.Nodes.Count; k++)
                            {
                                if (treeView1.Nodes[k].Nodes.Count > 0)
                                {
                                    //бежим по всем нодам логических устройств
                                    for (int l = 0; l < treeView1.Nodes[k].Nodes.Count; l++)
                                    {
                                        if (treeView1.Nodes[k].Nodes[l].Tag.ToString() ==
                                                                                j.ToString())
                                        {
                                            if (connectArray[i])
                                                treeView1.Nodes[k].Nodes[l].ForeColor =
                                                            System.Drawing.Color.Red;
                                            else
                                                treeView1.Nodes[k].Nodes[l].ForeColor =
                                                            System.Drawing.Color.Black;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //создание дерева
        private void getPhisialDevices()
        {
            // Adds one tree node per physical device on this database's UART, named from the
            // "devices" table by the little-endian id in its first two bytes. A node is removed
            // again when none of its logical devices qualifies.
            DataRow[] rows;
            List<byte> phisDevise = new List<byte>();

            for (int i = 0; i < map.physicalDevises_List.Count; i++)
            {
                if (map.physicalDevises_List[i][2] != uart)
                    continue;

                phisDevise = map.physicalDevises_List[i];

                rows = dS_Dev.Tables["devices"].Select("id=" + BitConverter.ToUInt16(phisDevise.ToArray(), 0).ToString());

                TreeNode _treeNode = treeView1.Nodes.Add(rows[0]["Name"].ToString());

                if (!getLogicalDevice(i, _treeNode)) _treeNode.Remove();
            }
        }

        //создание логических устройств
        private bool getLogicalDevice(int numberPhisicalDevice, TreeNode node)
        {
            // Returns true if at least one logical device of this physical device was added.
            // Logical device bytes are: 0 = driver code, 1 and 2 = physical device index.
            DataRow[] rows;
            List<byte> logicalDevise = new List<byte>();
            bool res = false;

            for (int i = 0; i < map.logicalDevises_List.Count; i++)
            {
                logicalDevise = map.logicalDevises_List[i];

                // A non-archive database takes every logical device whose bit is set in the map
                // bit field; an archive database takes only the one at archNumber.
                if (!archiv)
                {
                    if (logicalDevise[1] != numberPhisicalDevice || 
                        !bitFieldBitArray[i])
                        continue;
                }
                else
                {
                    if (logicalDevise[1] != numberPhisicalDevice || 
                        i != archNumber)
                        continue;
                }

                // The physical index comes from bytes 1 and 2 as little-endian, while the filter
                // above compares byte 1 alone.
                ushort adPDv = BitConverter.ToUInt16(new byte[2] 
                        { logicalDevise[1], logicalDevise[2] }, 0);

                byte[] dev = new byte[2];
                    dev[0] = map.physicalDevises_List[adPDv][0];
                    dev[1] = map.physicalDevises_List[adPDv][1];

                // The driver is found from two keys: the logical device's code, and the id in the
                // first two bytes of its physical device.
                int numParDev = BitConverter.ToUInt16(dev, 0);

                rows = dS_Dev.Tables["Ldevices"].
                        Select("cod=" + logicalDevise[0].ToString() +
                        " and id_dev=" + numParDev);

                // A new empty entry is appended to each of the three parameter lists before the
                // call, since getlengthsAndNamesOfDrivers writes into the entry at index countLog.
                namesParamsList.Add(new List<string>());
                typeParamsList.Add(new List<string>());
                lengthParamsList.Add(new List<int>());

                if (getlengthsAndNamesOfDrivers(i))
                {
                    node.Nodes.Add(rows[0]["Name"].ToString());
                    node.Nodes[node.Nodes.Count - 1].ImageIndex = 4;
                    // The tag is countLog, which links this node to its entry in the parameter
                    // lists and its position in numbersOfLogicalDevice.
                    node.Nodes[node.Nodes.Count - 1].Tag = countLog.ToString();

                    countLog++;
                    res = true;
                    numbersOfLogicalDevice.Add(i);
                }
            }
            return res;
        }

        /// <summary>
        /// Создание таблицы для отображения считанной записи с экземпляра
        /// </summary>
        /// <param name="tag">параметр, тэг, который определяет.
        /// для какого устройства выводятся таблица</param>
        private void createTableForDriver(int tag)
        {
            // Returns before any record has been decoded, leaving the grid as it was.
            if (valueParamsList.Count == 0 || namesParamsList.Count == 0) return;

            // After clearing, with AllowUserToAddRows off, the new row index always equals the
            // loop counter i.
            dataGridView1.Rows.Clear();

            int count = namesParamsList[tag].Count;

            for (int i = 0; i < count; i++)
            {
                dataGridView1.Rows.Add();
                int index = dataGridView1.Rows.Count - 1;

                dataGridView1.Rows[index].Cells[0].Value =
                            namesParamsList[tag][index];
                dataGridView1.Rows[index].Cells[1].Value =
                            valueParamsList[tag][index];
            }

            //бежим по всем нодам физических устройств
            for (int k = 0; k < treeView1.Nodes.Count; k++)
            {
                if (treeView1.Nodes[k].Nodes.Count > 0)
                {
                    //бежим по всем нодам логических устройств
                    for (int l = 0; l < treeView1.Nodes[k].Nodes.Count; l++)
                    {
                        // The grid text takes the colour of the node with this tag, so red or
                        // black connection state is mirrored in the table.
                        if (treeView1.Nodes[k].Nodes[l].Tag.ToString() == tag.ToString())
                            dataGridView1.ForeColor =
                                treeView1.Nodes[k].Nodes[l].ForeColor;
                    }
                }
            }
        }

        //метод обрабатывает список логических устройств, обращается к драйверам
        //устройств определяет принадлежит устройство логическое к устройству 
        //физическому если принадлежит то,
        //создает List'ы из определения конкретных параметров,
        //в которых хранит типы, длинны и текстовые названия каждого параметра
        private bool getlengthsAndNamesOfDrivers(int i)
        {
            // Looks up the driver of logical device i and its parameter rows in "LParams". The
            // trailing bytes of the device entry are used as an enable mask: each enabled
            // parameter appends its length, name (column 4) and type name to the lists at
            // countLog. Returns true if any parameter is enabled.
            DataRow row;	//строка в таблице для посылки драйверу	
            DataRow[] rows;	//строка в таблице, ответ драйвера
            DataRow[] rsRows;
            string rsRowsString;

            byte[] masDevice;	//массив содержащий параметры логического устройства

            List<byte> logicalDevise = new List<byte>();

            logicalDevise = map.logicalDevises_List[i];

            rsRowsString = string.Empty;
            foreach (byte item in logicalDevise)
            {
                rsRowsString += item.ToString("X2");
            }

            // masDevice ends up holding the same bytes as logicalDevise, copied through a hex
            // string.
            masDevice = mainForm.HexStringToBytes(rsRowsString);

            ushort adPDv = BitConverter.ToUInt16(new byte[2] 
                { logicalDevise[1], logicalDevise[2] }, 0);

            byte[] dev = new byte[2];
                dev[0] = map.physicalDevises_List[adPDv][0];
                dev[1] = map.physicalDevises_List[adPDv][1];

            int numParDev = BitConverter.ToUInt16(dev, 0);

            rows = dS_Dev.Tables["Ldevices"].
                        Select("cod=" + logicalDevise[0].ToString() +
                        " and id_dev=" + numParDev);

            row = dS_map.Tables["L_devices"].NewRow();

            row["Id"] = i + 1;
            row["Id_F"] = adPDv + 1;
            row["driver"] = int.Parse(rows[0]["Id"].ToString());
            row["Bstring"] = rsRowsString;

            #region -- Определение длинн параметров и запись их в ParamsList --

            rsRows = dS_Dev.Tables["LParams"].
                        Select("id_ld=" + rows[0]["Id"].ToString());

            int count = rsRows.Count(t => t != null);

            rsRowsString = string.Empty;

            // One mask byte per 8 parameters, rounded up; for example, 10 parameters need 2 bytes.
            int countByte = count / 8;

            if (count % 8 != 0) countByte++;

            // The last countByte bytes are written newest-first as 8-digit binary, and the
            // reversal below makes character x equal to bit x. For example, with 10 parameters and
            // trailing bytes 0x05, 0x03, parameters 0, 2, 8 and 9 are enabled.
            for (int j = masDevice.Length - 1; j > masDevice.Length - 1 - countByte; j--)
            {
                rsRowsString += Convert.ToString(masDevice[j], 2).PadLeft(8, '0');
            }

            rsRowsString.Reverse();

            char[] charArray = rsRowsString.ToCharArray();
            Array.Reverse(charArray);
            rsRowsString = new string(charArray);

            bool res = false;
            int x = 0;
            foreach (DataRow r in rsRows)
            {
                if (rsRowsString[x++] == '1')
                {
                    res = true;

                    // The order of adds here sets the order in which getValues takes bytes from
                    // the record.
                    lengthParamsList[countLog].
                        Add((int)ushort.Parse(r["Len"].ToString()));

                    namesParamsList[countLog].Add(r[4].ToString());
                    typeParamsList[countLog].Add(dS_Dev.Tables["ParamType"].Select("id_type=" + r["Id_Type"])[0]["EnName"].ToString());
                }
            }
            return res;

            #endregion
        }

        //определение значения обрабатываемых логических устройств
        private void getValues()
        {
            // Decodes the value area of the current record into valueParamsList, one list per
            // entry of namesParamsList. Bytes are taken in sequence across all devices and their
            // enabled parameters.
            valueParamsList.Clear();

            int lengthBytes = 0,
                lengthBytesWithoutTime = 0;

            // Periodic types skip the title, one byte and the bit field, and the CRC byte is left
            // out. For example, a 30-byte record with a 6-byte title and 2 bit-field bytes gives
            // 20 value bytes starting at offset 9.
            if (typeBase == 1 || typeBase == 2)
            {
                lengthBytes = record.Length - lengthTitle - 2 - countBytesBitFields;
                lengthBytesWithoutTime = lengthTitle + 1 + countBytesBitFields;
            }
            else
            {
                // Other types have values straight after the title, again leaving out the CRC
                // byte.
                lengthBytes = record.Length - lengthTitle - 1;
                lengthBytesWithoutTime = lengthTitle;
            }

            // Returns with valueParamsList empty, which makes createTableForDriver do nothing.
            if (lengthBytes <= 0) return;

            byte[] mas = new byte[lengthBytes];

            for (int i = 0; i < mas.Length; i++)
                mas[i] = record[i + lengthBytesWithoutTime];
            //=============================================

            int q = 0;

            for (int i = 0; i < namesParamsList.Count; i++)
            {
                valueParamsList.Add(new List<string>());
                for (int j = 0; j < namesParamsList[i].Count; j++)
                {
                    // q runs on across devices, so the value area must hold the parameters in
                    // exactly the order and lengths collected while the tree was built.
                    byte[] array = new byte[lengthParamsList[i][j]];

                    for (int k = 0; k < array.Length; k++)
                    {
                        array[k] = mas[q];
                        q++;
                    }
                    valueParamsList[valueParamsList.Count - 1].Add(getStringValue(array, i, j));
                }
            }
        }

        /// <summary>
        /// Formats one parameter by its type name from "ParamType"; only "BCD" and "UBIN" are
        /// handled, and any other type shows a message and yields an empty string.
        /// </summary>
        private string getStringValue(byte[] array, int i, int y)
        {
            string type = typeParamsList[i][y];
            byte[] mas = new byte[0];

            switch (type)
            {
                case "BCD":
                    {
                        // All-zero input gives "0". Otherwise leading zero bytes are skipped, each
                        // remaining byte is written as at least two digits, and Int64 parsing
                        // strips any leading zero. For example, decoded bytes {0, 12, 5} give
                        // "1205", and {0, 0, 7} give "07", then 7.
                        mas = mainForm.BCDToBytes(array);

                        int sum = 0;
                        for (int l = 0; l < mas.Length; l++)
                            sum += mas[l];

                        if (sum == 0) return "0";

                        string value = "";
                        bool flag = true;

                        for (int s = 0; s < mas.Length; s++)
                        {
                            if (mas.Length > 1 && flag)
                            {
                                if (mas[s] == 0) continue;
                                else flag = false;
                            }

                            if (mas[s] < 10) value += "0";
                            value += mas[s].ToString();
                        }

                        long vol = 0;

                        try
                        {
                            vol = Convert.ToInt64(value);
                        }
                        catch
                        {
                            // If the digits don't parse as Int64, the concatenated string is
                            // returned as built.
                            return value;
                        }

                        value = vol.ToString();
                        return value;
                    };
                case "UBIN":
                    return convertUbin(array);
            }

            MessageBox.Show("Данный формат (" + type + ") пока не обрабатывается конфигуратором");
            return "";
        }

        //метод определяет тип базы данных
        private string tBd(int type)
        {
            // Maps the type nibble to its display name; 0 and values above 4 show as unknown.
            switch (type)
            {
                case 1: return "Периодическая";
                case 2: return "Периодическая по изменениям";
                case 3: return "Журнал";
                case 4: return "Архивная";
                default: return "Неизвестная";
            }
        }

        //конвертирует типы UBIN
        private string convertUbin(byte[] array)
        {
            // Values are little-endian. Two bytes are read as unsigned, so 0xFF,0xFF gives 65535;
            // three bytes are zero-extended to four.
            if (array.Length == 1) return array[0].ToString();
            else
                if (array.Length == 2) return BitConverter.ToUInt16(array, 0).ToString();
            else
                    if (array.Length == 3)
                    {
                        // The added zero high byte keeps the signed Int32 result at 0 to 16777215,
                        // so it can't be negative.
                        Array.Resize(ref array, 4);
                        return BitConverter.ToInt32(array, 0).ToString();
                    }
                else
                        if (array.Length == 4) return BitConverter.ToUInt32(array, 0).ToString();
                else return "";
        }

        //возвращает время записи
        private string timeDateOfRecord(byte[] dateTime)
        {
            // Byte order is year, month, day, hour, minute, second, and a shorter stamp drops
            // fields from the end. Six bytes give "hh:mm:ss  dd.MM.20yy", four give "hh:00
            // dd.MM.20yy", and any length outside 1 to 6 gives an empty string.
            byte[] mas = new byte[dateTime.Length];
            string res = "";

            switch (dateTime.Length)
            {
                case 1:
                    {
                        mas = mainForm.BCDToBytes(dateTime);
                        // The year is written as "20" followed by the decoded value, with no zero
                        // padding, so a decoded 5 shows as "205".
                        return "20" + mas[0].ToString() + " год";
                    }
                case 2:
                    {
                        mas = mainForm.BCDToBytes(dateTime);
                        res = "";
                        res += getMonth(mas[1]);
                        // Two bytes show the month by name, then the year.
                        return res + "  20" + mas[0] + " года";
                    }
                case 3:
                    {
                        mas = mainForm.BCDToBytes(dateTime);
                        if (mas[2] < 10) res += "0";
                        res += mas[2];//день
                        res += getMonth_1(mas[1]);
                        res += "20" + mas[0];
                        return res;
                    }
                case 4:
                    {
                        mas = mainForm.BCDToBytes(dateTime);
                        if (mas[3] < 10) res += "0";
                        res += mas[3];//час
                        res += ":00 ";
                        if (mas[2] < 10) res += "0";
                        res += mas[2];
                        res += getMonth_1(mas[1]);
                        res += "20" + mas[0];
                        return res;
                    }
                case 5:
                    {
                        mas = mainForm.BCDToBytes(dateTime);

                        if (mas[3] < 10) res += "0";
                        res += mas[3];//час                        
                        res += ":";
                        if (mas[4] < 10) res += "0";
                        res += mas[4];
                        res += "  ";

                        if (mas[2] < 10) res += "0";
                        res += mas[2];
                        res += getMonth_1(mas[1]);
                        res += "20" + mas[0];
                        return res;
                    }
                case 6:
                    {
                        mas = mainForm.BCDToBytes(dateTime);

                        if (mas[3] < 10) res += "0";
                        res += mas[3];//час                        
                        res += ":";
                        if (mas[4] < 10) res += "0";
                        res += mas[4];
                        res += ":";
                        if (mas[5] < 10) res += "0";
                        res += mas[5];
                        res += "  ";

                        if (mas[2] < 10) res += "0";
                        res += mas[2];
                        res += getMonth_1(mas[1]);
                        res += "20" + mas[0];
                        return res;
                    }
            }
            return "";
        }
        /// <summary>
        /// Full month name for 1 to 12; any other number gives an empty string.
        /// </summary>
        private string getMonth(int n)
        {
            switch (n)
            {
                case 1: return "Январь";
                case 2: return "Февраль";
                case 3: return "Март";
                case 4: return "Апрель";
                case 5: return "Май";
                case 6: return "Июнь";
                case 7: return "Июль";
                case 8: return "Август";
                case 9: return "Сентябрь";
                case 10: return "Октябрь";
                case 11: return "Ноябрь";
                case 12: return "Декабрь";
                default: return "";
            }
        }
        /// <summary>
        /// Month as ".MM." between day and year; any other number gives an empty string, which runs
        /// the day and year together.
        /// </summary>
        private string getMonth_1(int n)
        {
            switch (n)
            {
                case 1: return ".01.";
                case 2: return ".02.";
                case 3: return ".03.";
                case 4: return ".04.";
                case 5: return ".05.";
                case 6: return ".06.";
                case 7: return ".07.";
                case 8: return ".08.";
                case 9: return ".09.";
                case 10: return ".10.";
                case 11: return ".11.";
                case 12: return ".12.";
                default: return "";
            }
        }

        //определение какая нода физического уст-ва выбрана
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Re-decodes the current record and shows the chosen device; a physical node has a
            // null Tag, which converts to 0 and shows the first logical device.
            int tag = Convert.ToInt32(treeView1.SelectedNode.Tag);
            getValues();
            createTableForDriver(tag);
        }
    }
}
