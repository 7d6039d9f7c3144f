using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SOLLEVO._2RCS_DB;
using RikTheVeggie;


namespace SOLLEVO._2RCS_Cfg
{
    public partial class dataBase_form : Form
    {
        

        Map _map = Map.GetInstance();                               //для получения основных настроек устройства
        DS_map dS_map;
        /// <summary>
        /// One control list per tab page, in a fixed slot order: 0 type combo, 1 and 2 priority
        /// radios, 3 memory combo, 4 record count, 5 poll count, 6 period combo, 7 device tree, 8
        /// period group, 9 priority group, 10 SPI address, 11 start address, 12 record length, 13
        /// and 14 period and table radios, 15 SPI label. Every reader indexes by these numbers, so
        /// loadForm and createPage must add controls in this exact order.
        /// </summary>
        List<List<Control>> list_controls = new List<List<Control>>();
        /// <summary>
        /// Entry j is the summed parameter length of logical device j. It must be filled before
        /// getDevices, because the node text shows list_lengths[j].
        /// </summary>
        List<int> list_lengths = new List<int>();                   //список длин записей для каждого логич. устройства
            
            
        DS_Devices dS_Dev;                                          //класс с описанием основных переменных
        /// <summary>
        /// While true, typedb_comboBox_SelectedIndexChanged skips moving base nodes between groups,
        /// because getDB creates those nodes itself.
        /// </summary>
        private bool loading = false;
        string path = Application.StartupPath + "\\devices.xml";    //путь к файлу описания устройств
        

        public dataBase_form()
        {
            InitializeComponent();                                  
            // The XML must be loaded before loadForm looks up driver rows.
            devises_Load();                                         //первоначальная загрузка данных из xml
            loadForm();                                             //загрузка формы согласно загруженной xml
        }


        /// <summary>
        /// Создаем список в котором будут контролы основной базы. По мере чтения контролов сразу заносим в этот список.
        /// </summary>
        private void loadForm()
        {
            // Suppresses the node moves in the type-change handler while pages are being filled.
            loading = true;

            // Channel nodes 0..4 take images 5..9 of imageList2. This assumes the designer tree
            // has exactly five channel nodes.
            triStateTreeView1.Nodes[0].ImageIndex = 5;       //Geters Images
            triStateTreeView1.Nodes[1].ImageIndex = 6;
            triStateTreeView1.Nodes[2].ImageIndex = 7;
            triStateTreeView1.Nodes[3].ImageIndex = 8;
            triStateTreeView1.Nodes[4].ImageIndex = 9;

            List<Control> list = new List<Control>();               //список элементов управления первой страницы
            list_controls.Add(list);
            list_controls[0].Add(typedb_comboBox);                  //--------------Список элементов на каждой странице--------------------------------
            list_controls[0].Add(low_radioButton);
            list_controls[0].Add(high_radioButton);
            list_controls[0].Add(typeMemory_comboBox);
            list_controls[0].Add(countRecord_numericUpDown);
            list_controls[0].Add(N_count);
            list_controls[0].Add(CB_Period);
            list_controls[0].Add(triStateTreeView1);
            list_controls[0].Add(period_groupBox);
            list_controls[0].Add(prioritet_groupBox);
            list_controls[0].Add(addressSPI1_numericUpDown);
            list_controls[0].Add(startAddressMemory_numericUpDown);
            list_controls[0].Add(lenRecord_numericUpDown);
            list_controls[0].Add(periodically_radioButton);
            list_controls[0].Add(table_radioButton);
            list_controls[0].Add(label3);
            
           
            // With no stored bases, only the journal page is set up. The loop below then does
            // nothing.
            if (_map.DataBases_List.Count == 0)                       //если в устройстве отсутствует ни одной базы, то создаем новую 
            {
                createJournal();                                      //метод заполняет 1 вкладку данными журнала
                createBaseNode(-1, -1, -1, 1);                        //метод создает узел в дереве xml описания баз данных
                getlens();                                            //заполняем массив длин всех логич. устройств
                getDevices(list_controls[0][7] as TriStateTreeView);  //рисуем дерево устройств
            }
            // Page 0 reuses the designer controls; each further base gets its own page from
            // createPage before getDB fills it.
            for (int i = 0; i < _map.DataBases_List.Count; i++)
            {
                if (i == 0)
                {
                    getlens();                                            //заполняем массив длин всех логич. устройств
                    getDevices(list_controls[0][7] as TriStateTreeView);  //рисуем дерево устройств
                }
                else
                    createPage();                      //создание дополнительных страниц
                // A decoding error stops loading at this page, so later bases get no pages and no
                // tree nodes.
                if (!getDB(i))                         //заполнение страницы данными
                {
                    loading = false;
                    return;
                }
            }
            loading = false;


        }

        /// <summary>
        /// Заполняем массив длин логич. устройств.
        /// </summary>
        private void getlens()
        {
            DataRow drData;
            DataRow[] drow, drow1;
            string STR;
            byte[] Bmassiv = new byte[0];
            List<byte> bList = new List<byte>();

            for (int j = 0; j < _map.logicalDevises_List.Count; j++)                    //перебор всех добавленных логических устройств
            {
                // Byte layout of a logical record: 0 is the driver code, then physical device
                // number, then the id on the microcontroller, then parameters; the parameter bit
                // mask sits at the end.
                bList = _map.logicalDevises_List[j];                                   //создаем подсписок 0=код драйвера 1=номер физ устр 2.3=id логич устр на микроконтроллере 4-7 параметры
                STR = String.Empty;
                foreach (byte b in bList)                                              //составляем Hex строку логич устройства
                    STR += b.ToString("X2");
                Bmassiv = mainForm.HexStringToBytes(STR);                              //делаем массив байт из Hex строки 0=код драйвера 1=номер физ устр 2.3=id логич устр на микроконтроллере 4-7 параметры

                // Bytes 1..2 of a logical record are read little-endian as the index into
                // _map.physicalDevises_List. Bytes 0..1 of that physical record give the id used
                // for the driver lookup.
                ushort numberPhysicalDevice = BitConverter.ToUInt16(bList.GetRange(1, 2).ToArray<byte>(), 0);                                                      // получаем номер физ устройства 
                int id = BitConverter.ToUInt16(_map.physicalDevises_List[numberPhysicalDevice].GetRange(0, 2).ToArray(), 0);                                 //ид  из физ устройства 

                // The driver row is found by the logical record's driver code (byte 0) together
                // with the physical device id.
                drow = dS_Dev.Tables["Ldevices"].Select("cod=" + bList[0].ToString() + " and id_dev=" + id.ToString());                                             //ищем id драйвера в таблице драйверов

                drData = dS_map.Tables["L_devices"].NewRow();
                // Id is 1-based while j is 0-based; Id_F is likewise the physical index + 1.
                drData["Id"] = j + 1;                                                                               //первый байт строки lD = порядковый номер
                drData["Id_F"] = numberPhysicalDevice + 1;                                                       //номер физ устройства
                drData["driver"] = int.Parse(drow[0]["Id"].ToString());                                             //id драйвера в xml таба устройств
                drData["Bstring"] = STR;                                                                            //Весь массив lD  

                int count, n;
                string strConcLen;

                drow1 = dS_Dev.Tables["LParams"].Select("id_ld=" + drow[0]["Id"].ToString());                              //список параметров текущего драйвера (logic) в таба параметров

                
                count = drow1.Count();                                                                              //количество параметров в драйвере
                strConcLen = String.Empty;                                                                          //объединенная строка длин в битах (максимальная длина 56 бит)

                int lenByte;                                                                                        //вычисленное кол-во байт в битовой маске
                // lenByte is the number of trailing record bytes holding one bit per driver
                // parameter, rounded up. For example, 10 parameters need 2 bytes.
                lenByte = count / 8;                                                                                //     
                if (count % 8 != 0)
                    lenByte++;

                // Walks backwards from the last byte, so the string starts with the last byte's
                // bits (most significant first).
                for (n = Bmassiv.Length - 1; n > Bmassiv.Length - 1 - lenByte; n--)                                  // в битмаске длин считать только параметры
                    strConcLen += Convert.ToString(Bmassiv[n], 2).PadLeft(8, '0');

                // After the reversal, character i is bit i counted from bit 0 of the lowest of the
                // trailing bytes. With 2 trailing bytes, parameter 0 is bit 0 of
                // Bmassiv[Length-2], and parameter 8 is bit 0 of Bmassiv[Length-1].
                char[] chararray = strConcLen.ToCharArray();
                Array.Reverse(chararray);
                strConcLen =new string(chararray);
                

                int i = 0;
                int bitInByte = 0;
                int val;
                foreach (DataRow dr in drow1)                                                                        //перебор параметров (каждый параметр - бит)
                {
                    // Only parameters whose bit is set add their Len. For example, bits set for a
                    // 32 and an 8 parameter give 40.
                    if (strConcLen[i++] == '1')                                                                    //если бит = 1 то суммируем длину (6=32,3=8,(0,1,4,5) - свойство sens не влияет на длину записи
                        bitInByte += ushort.Parse(dr["Len"].ToString());                                                //сумма длин данных которые заносим в лог. устр                                                                                                  // int="32", float="32", byte="8"
                    val = Convert.ToInt32(dr["Id_Type"]);
                }

                // list_lengths is indexed by the logical device's position in
                // _map.logicalDevises_List. Tree nodes carry that same index as their Tag, and
                // AfterCheck and button3 use it to look lengths up.
                list_lengths.Add(bitInByte);



            }

        }
        /// <summary>
        /// Отображение списка добавленных устройств в таблице устройств дерева файловой системы. Считываем файл Devices.xml и перебираем все добавленные устройства в Map
        /// </summary>
        private void devises_Load()
        {

            // Must run before getlens and getDevices, which select rows from dS_Dev.
            dS_Dev.ReadXml(path);
            // Rows of L_Devices are shown ordered by physical device, then by logical number.
            dS_map.Tables["L_Devices"].DefaultView.Sort = "Id_F,Id"; //сортировка по номеру в устройстве

        }                                                            

        /// <summary>
        /// Для всех физических устройств рисуем дерево устройств с их логическими устройствами.
        /// </summary>
        /// <param name="tri"> треугольное дерево в котором надо разместить устройства</param>
        private void getDevices(TriStateTreeView tri)
        {
            DataRow[] drow;
            List<byte> bList = new List<byte>();



            for (int j = 0; j < _map.physicalDevises_List.Count; j++)                           // Цикл по количеству добавленных устройств (_map.physicalDevises_List)                  
            {
                bList = _map.physicalDevises_List[j];
                // Bytes 0..1 of a physical record are the device id in the devices table.
                drow = dS_Dev.Tables["devices"].Select("id=" + BitConverter.ToUInt16(bList.ToArray(), 0).ToString());           // ищем устройство с указанным id                         
               

                TreeNode node;                                                                  //ищем какому каналу должен принадлежать узел
                // Byte 2 of a physical record selects the channel node (0..4) under which the
                // device is drawn.
                node = tri.Nodes[_map.physicalDevises_List[j][2]];
                node.Nodes.Add(drow[0]["Name"].ToString());                                     //заносим узел на канал
                // Image 3 is used for physical devices; logical devices use image 4.
                node.Nodes[node.Nodes.Count - 1].ImageIndex = 3;
                getLogicalDevice(j, node.Nodes[node.Nodes.Count - 1]);

            }

        }
        /// <summary>
        /// Для каждого физического устройства рисуем в дереве логические устройства физического 
        /// </summary>
        /// <param name="numberPhisicalDevice">ссылка на номер физического устройства в таблице</param>
        /// <param name="node">узел, на который будем размещать список логических устройств</param>
        private void getLogicalDevice(int numberPhisicalDevice, TreeNode node)
        {
            DataRow[] drow;
            List<byte> bList = new List<byte>();
            for (int j = 0; j < _map.logicalDevises_List.Count; j++)
            {
                bList = _map.logicalDevises_List[j];
                // Matches logical devices to this physical device by byte 1 of the logical record.
                if (bList[1] == numberPhisicalDevice)                                                                               // если в списке находим нужное нам логическое устройство
                {
                    ushort numberPhysicalDevice = BitConverter.ToUInt16(bList.GetRange(1, 2).ToArray<byte>(), 0);                   // получаем номер физ устройства 
                    int id = BitConverter.ToUInt16(_map.physicalDevises_List[numberPhysicalDevice].GetRange(0, 2).ToArray(), 0);         //ид  из физ устройства 

                    drow = dS_Dev.Tables["Ldevices"].Select("cod=" + bList[0].ToString() + " and id_dev=" + id.ToString());        //ищем id драйвера в таблице драйверов
                    // The Tag holds the logical index j as a string. The mask bits, list_lengths
                    // and archive device numbers all rely on that value.
                    node.Nodes.Add(drow[0]["Name"].ToString() + "[" + j + "][" + list_lengths[j] + "]");                                                //заносим узел на канал
                    node.Nodes[node.Nodes.Count - 1].ImageIndex = 4;
                    node.Nodes[node.Nodes.Count - 1].Tag = j.ToString();
                }

            }
        }



        /// <summary>
        /// Получение из списка byte array значений и переход к элементам управления для заполнения.
        /// </summary>
        /// <param name="numPage">номер страницы на которую надо добавить данные</param>
        private bool getDB(int numPage)                                                                                            //заполняем страницы данными
        {
            ComboBox comboBox_typeB = list_controls[numPage][0] as ComboBox;
            RadioButton radioButton_l = list_controls[numPage][1] as RadioButton;
            RadioButton radioButton_h = list_controls[numPage][2] as RadioButton;

            ComboBox comboBox_typeM = list_controls[numPage][3] as ComboBox;
            NumericUpDown numericUpDown_rec = list_controls[numPage][4] as NumericUpDown;
            // Raised so that values read from the two-byte count are accepted above the designer's
            // limit.
            numericUpDown_rec.Maximum = 65535;
            NumericUpDown numericUpDown_N = list_controls[numPage][5] as NumericUpDown;
            ComboBox comboBox_type = list_controls[numPage][6] as ComboBox;

            TriStateTreeView treeView_base = list_controls[numPage][7] as TriStateTreeView;
            GroupBox groupBox_period = list_controls[numPage][8] as GroupBox;
            GroupBox groupBox_prioritet = list_controls[numPage][9] as GroupBox;
            NumericUpDown numericUpDown_addrSPI = list_controls[numPage][10] as NumericUpDown;
            NumericUpDown numericUpDown_addrMemStart = list_controls[numPage][11] as NumericUpDown;
            NumericUpDown numericUpDown_addrLen = list_controls[numPage][12] as NumericUpDown;

            RadioButton radioButton_Per = list_controls[numPage][13] as RadioButton;
            RadioButton radioButton_Table = list_controls[numPage][14] as RadioButton;


            Label label3 = list_controls[numPage][15] as Label;


            List<byte> bList = _map.DataBases_List[numPage];
            BitArray bitArray;
            BitArray bitArrayResult;
            int base_type;
            bool journal=false;
            bool Record=false;



            // Low nibble of byte 0 is the base type; the high nibble is the archive priority.
            byte[] Bbyte = new byte[1];
            Bbyte[0] = bList[0];
            bitArray = new BitArray(Bbyte);

            bitArrayResult = new BitArray(8);
            bitArrayResult[0] = bitArray[0];
            bitArrayResult[1] = bitArray[1];
            bitArrayResult[2] = bitArray[2];
            bitArrayResult[3] = bitArray[3];
            bitArrayResult[4] = false;
            bitArrayResult[5] = false;
            bitArrayResult[6] = false;
            bitArrayResult[7] = false;
            base_type = BitArrayToByte(bitArrayResult);


            // Code 3 (journal) is accepted only on page 0 and maps to combo index 0, which is the
            // only item of the page-0 combo.
            if (base_type == 3)                                 //если база помечена как "журнал" то, ошибка, если журнал не первый
            {
                if (numPage != 0)
                {
                    MessageBox.Show("Ошибка в описании БД №" + numPage + "база журнала не на первом месте в списке");
                    return false;
                }
                else
                    base_type = 0;
                journal = true;
            }
            else if (base_type == 4)                          //если тип не указан
            {
                base_type = 2;
                Record = true;
            }
            else base_type--;




            try
            {
                comboBox_typeB.SelectedIndex = base_type;           //тип базы данных
            }
            catch
            {
                MessageBox.Show("Ошибка в описании БД №" + numPage);
                return false;
            }

            if (comboBox_typeB.SelectedItem as string == "Архивная база")
            {
                label3.Visible = false;
                numericUpDown_addrSPI.Visible = false;
            }
            else
            {
                label3.Visible = true;
                numericUpDown_addrSPI.Visible = true;
            }





            // The priority nibble is only meaningful for archive bases: 0 means low, anything else
            // means high.
            if (!journal && Record)
            {
                groupBox_prioritet.Enabled = true;
                bitArrayResult[0] = bitArray[4];
                bitArrayResult[1] = bitArray[5];
                bitArrayResult[2] = bitArray[6];
                bitArrayResult[3] = bitArray[7];
                bitArrayResult[4] = false;
                bitArrayResult[5] = false;
                bitArrayResult[6] = false;
                bitArrayResult[7] = false;

                if (BitArrayToByte(bitArrayResult) == 0) radioButton_l.Checked = true;
                else radioButton_h.Checked = true;
            }
            else
                groupBox_prioritet.Enabled = false;


            Bbyte = new byte[1];
            Bbyte[0] = bList[1];
            bitArray = new BitArray(Bbyte);
            bitArrayResult[0] = bitArray[0];
            bitArrayResult[1] = bitArray[1];
            bitArrayResult[2] = bitArray[2];
            bitArrayResult[3] = bitArray[3];
            bitArrayResult[4] = false;
            bitArrayResult[5] = false;
            bitArrayResult[6] = false;
            bitArrayResult[7] = false;
            // Low nibble of byte 1 is the memory type + 1; the high nibble is the channel.
            comboBox_typeM.SelectedIndex = BitArrayToByte(bitArrayResult) - 1;

            bitArrayResult[0] = bitArray[4];
            bitArrayResult[1] = bitArray[5];
            bitArrayResult[2] = bitArray[6];
            bitArrayResult[3] = bitArray[7];
            bitArrayResult[4] = false;
            bitArrayResult[5] = false;
            bitArrayResult[6] = false;
            bitArrayResult[7] = false;
            int channel = BitArrayToByte(bitArrayResult);
            // Channel values 0..5 are accepted.
            if (channel < 0 || channel > 5)
            {
                MessageBox.Show("Ошибка чтения описания БД №" + numPage + ". Неправильное значение индекса UART(" + channel + ")");
                return false;
            }

            if (journal)
            {
                createBaseNode(-1, -1, -1, -1);
            }

            bool power = false;
            if (numPage != 0)
                power = true;
            // The device tree and period settings stay locked on the journal page.
            groupBox_period.Enabled = treeView_base.Enabled = power;


            int x = 0;
            // Every channel other than the stored one is grayed, and triStateTreeView1_BeforeCheck
            // refuses checks on gray nodes. This keeps each base on a single channel.
            foreach (TreeNode tn in treeView_base.Nodes)
            {
                if (x != channel)
                {
                    grayNode(tn);
                }
                x++;
            }


            numericUpDown_addrMemStart.Value = BitConverter.ToInt32(new byte[4] { bList[2], bList[3], bList[4], bList[5] }, 0);     //заносим в поле начальный адрес в памяти
            // The stored length also becomes the minimum, so the user cannot set it below the
            // decoded value.
            numericUpDown_addrLen.Value = numericUpDown_addrLen.Minimum = BitConverter.ToInt16(new byte[2] { bList[6], bList[7] }, 0);      //заносим в поле минимум и значение длины записи
            numericUpDown_rec.Value = BitConverter.ToUInt16(new byte[2] { bList[8], bList[9] }, 0);                 //заносим в поле количество записей

            if (!journal)
            {
                // Values 0..127 in byte 11 are the poll count, and anything above means table mode
                // (written as 128).
                if (bList[11] <= 127) numericUpDown_N.Value = bList[11];
                else
                {
                    radioButton_Per.Checked = false;
                    radioButton_Table.Checked = true;

                }
                if (!radioButton_Table.Checked)

                    comboBox_type.SelectedIndex = BitConverter.ToInt16(new byte[2] { bList[12], 0 }, 0);                   //заносим в поле тип периода 
                else
                    comboBox_type.SelectedIndex = 3;

                int period = BitConverter.ToInt16(new byte[2] { bList[13], bList[14] }, 0);                                     // находим номер логического устройства

                if (!Record)
                {
                    numericUpDown_addrSPI.Value = BitConverter.ToInt32(new byte[4] { bList[15], bList[16], bList[17], bList[18] }, 0);                                     // находим адрес в буфере SPI

                    int CurentPeriod = 0;
                    if (comboBox_typeB.SelectedIndex == 0 || comboBox_typeB.SelectedIndex == 1)
                    {                                                                               // если периодическая база то отмечаем в дереве данные из таблицы
                        // Bytes from offset 19 onward are the device bitmask, and bit k
                        // corresponds to the node whose Tag is k.
                        byte[] new_bytearr = new byte[_map.DataBases_List[numPage].Count - 19];
                        for (int i = 19; i < _map.DataBases_List[numPage].Count; i++)
                            new_bytearr[i - 19] = _map.DataBases_List[numPage][i];
                        bitArray = new BitArray(new_bytearr);
                        foreach (TreeNode tn in treeView_base.Nodes)
                        {
                            if (tn.Nodes.Count != 0)
                            {
                                foreach (TreeNode tnn in tn.Nodes)
                                {
                                    if (tnn.Nodes.Count != 0)
                                    {
                                        foreach (TreeNode tnnn in tnn.Nodes)
                                        {
                                            try
                                            {
                                                // A Tag beyond the mask length throws; the catch
                                                // stops checking the rest of this device's nodes.
                                                tnnn.Checked = bitArray[Convert.ToInt32(tnnn.Tag)];
                                            }
                                            catch
                                            {
                                                break;
                                            }
                                            if (tnnn.Checked)
                                            {
                                                tnnn.BackColor = Color.Yellow;
                                                CurentPeriod += 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    int countDevices = 0;
                    // A periodic base with nothing checked is filed as having no devices.
                    if (base_type != 2 && CurentPeriod != 0) countDevices++;    //если в периодической базе ничего не выбрано, то база без устройств

                    createBaseNode(base_type, numPage, channel, countDevices);
                }

                else
                {
                    bool find = false;
                    // For an archive base, bytes 13..14 hold the logical index itself, compared
                    // with the node Tag as a string.
                    string  typeLogic = period.ToString();  //получаем тип логического устройства в архивной базе
                    foreach (TreeNode tn in treeView_base.Nodes)
                    {
                        if (tn.Nodes.Count != 0)
                        {
                            foreach (TreeNode tnn in tn.Nodes)
                            {
                                if (tnn.Nodes.Count != 0)
                                {
                                    foreach (TreeNode tnnn in tnn.Nodes)
                                    {
                                        if (tnnn.Tag!=null)  if (tnnn.Tag.ToString () == typeLogic) { tnnn.Checked = true; tnnn.BackColor = Color.Yellow; find = true; }
                                    }
                                }
                            }
                        }
                    }
                    if (find)  createBaseNode(base_type, numPage, channel, 1);
                    else createBaseNode(base_type, numPage, channel, 0);

                }

            }
            return true;
        }

        /// <summary>
        /// Создаем новую страницу и добавляем в tabControl.
        /// После создания страницы помещаем в нее дополнительно созданные Контролы.
        /// В списке достаточно что бы был номер страницы, то есть, идентификация контрола по номеру массива, 
        /// соответствующему номеру страницы и порядку добавления контрола (у страницы обычно линейная матрица контролов)
        /// </summary>
        private void createPage()
        {
            // Tab text numbers are 1-based, and the new page is always appended as the last one.
            tabControl1.TabPages.Add("База №" + (tabControl1.TabPages.Count + 1));


            Label label_typedb_l = new Label();                                         //--------------Контролы на каждой странице (дублирование)--------------------------------
            copyControl(label_typedb, label_typedb_l);
            label_typedb_l.Text = label_typedb.Text;

            Label typeMemory_label_l = new Label();
            copyControl(typeMemory_label, typeMemory_label_l);
            typeMemory_label_l.Text = typeMemory_label.Text;

            Label countRecord_label_l = new Label();
            copyControl(countRecord_label, countRecord_label_l);
            countRecord_label_l.Text = countRecord_label.Text;

            ComboBox typedb_comboBox_l = new ComboBox();
            copyControl(typedb_comboBox, typedb_comboBox_l);
            typedb_comboBox_l.DropDownStyle = typedb_comboBox.DropDownStyle;
            // The item order must match the type encoding: 0 periodic, 1 on-change, 2 archive.
            typedb_comboBox_l.Items.Add("Периодическая база");
            typedb_comboBox_l.Items.Add("Периодическая по изменениям");
            typedb_comboBox_l.Items.Add("Архивная база");
            typedb_comboBox_l.SelectedIndexChanged += new EventHandler(typedb_comboBox_SelectedIndexChanged);

            GroupBox period_groupBox_l = new GroupBox();
            period_groupBox_l.Text = period_groupBox.Text;
            period_groupBox_l.Enabled = false;
            copyControl(period_groupBox, period_groupBox_l);

            Button recordR = new Button();
            copyControl(records_button, recordR);
            recordR.Text = records_button.Text;
            recordR.Click += new EventHandler(button7_Click);
            //------------------------------------------------------------------------



            //-------------------------------------------
            Label label1_l = new Label();                                                //Контролы надписи и Numericup для ввода начального адреса в памяти
            copyControl(label1, label1_l);
            label1_l.Text = label1.Text;

            Label label2_l = new Label();
            copyControl(label2, label2_l);
            label2_l.Text = label2.Text;

            Label label3_l = new Label();
            copyControl(label3, label3_l);
            label3_l.Text = label3.Text;

            NumericUpDown addressSPI1_l = new NumericUpDown();
            copyControl(addressSPI1_numericUpDown, addressSPI1_l);
            addressSPI1_l.Maximum = addressSPI1_numericUpDown.Maximum;
            addressSPI1_l.Value = 0;
            addressSPI1_l.Hexadecimal = addressSPI1_numericUpDown.Hexadecimal;

            NumericUpDown startAddressMemory_l = new NumericUpDown();
            copyControl(startAddressMemory_numericUpDown, startAddressMemory_l);
            startAddressMemory_l.Maximum = startAddressMemory_numericUpDown.Maximum;
            startAddressMemory_l.Value = 0;
            startAddressMemory_l.Hexadecimal = startAddressMemory_numericUpDown.Hexadecimal;

            NumericUpDown lenRecord_l = new NumericUpDown();
            copyControl(lenRecord_numericUpDown, lenRecord_l);
            lenRecord_l.Maximum = lenRecord_numericUpDown.Maximum;
            lenRecord_l.Value = 0;
            lenRecord_l.Hexadecimal = lenRecord_numericUpDown.Hexadecimal;

            RadioButton radioButton_Per_l = new RadioButton();
            radioButton_Per_l.Text = periodically_radioButton.Text;
            radioButton_Per_l.Checked = periodically_radioButton.Checked;
            copyControl(periodically_radioButton, radioButton_Per_l);

            RadioButton radioButton_Table_l = new RadioButton();
            radioButton_Table_l.Text = table_radioButton.Text;
            radioButton_Table_l.Checked = table_radioButton.Checked;
            copyControl(table_radioButton, radioButton_Table_l);


            NumericUpDown N_count_l = new NumericUpDown();
            copyControl(N_count, N_count_l);
            N_count_l.Value = 1;
            N_count_l.Maximum = N_count.Maximum;

            Label label27_l = new Label();
            label27_l.Text = label27.Text;
            copyControl(label27, label27_l);

            ComboBox CB_Period_l = new ComboBox();
            copyControl(CB_Period, CB_Period_l);
            CB_Period_l.DropDownStyle = CB_Period.DropDownStyle;
            for (int i = 0; i < CB_Period.Items.Count; i++)
                CB_Period_l.Items.Add(CB_Period.Items[i]);

            Button button2_l = new Button();
            copyControl(button2, button2_l);
            button2_l.Text = button2.Text;

            period_groupBox_l.Controls.Add(radioButton_Table_l);
            period_groupBox_l.Controls.Add(radioButton_Per_l);
            period_groupBox_l.Controls.Add(N_count_l);
            period_groupBox_l.Controls.Add(CB_Period_l);
            period_groupBox_l.Controls.Add(label27_l);
            period_groupBox_l.Controls.Add(button2_l);

            GroupBox prioritet_groupBox_l = new GroupBox();
            prioritet_groupBox_l.Text = prioritet_groupBox.Text;
            prioritet_groupBox_l.Enabled = false;
            copyControl(prioritet_groupBox, prioritet_groupBox_l);

            RadioButton radioButton_h_l = new RadioButton();
            radioButton_h_l.Text = low_radioButton.Text;
            radioButton_h_l.Checked = low_radioButton.Checked;
            copyControl(low_radioButton, radioButton_h_l);

            RadioButton radioButton_l_l = new RadioButton();
            radioButton_l_l.Text = high_radioButton.Text;
            radioButton_l_l.Checked = high_radioButton.Checked;
            copyControl(high_radioButton, radioButton_l_l);

            prioritet_groupBox_l.Controls.Add(radioButton_h_l);
            prioritet_groupBox_l.Controls.Add(radioButton_l_l);



            // A new tree is disabled until its type allows editing. It is wired to the same
            // handlers as the page-0 tree, and those handlers find their controls through
            // tabControl1.SelectedIndex.
            TriStateTreeView treeV = new TriStateTreeView();
            treeV.Enabled = false;
            treeV.AfterCheck += new TreeViewEventHandler(triStateTreeView1_AfterCheck_1);
            treeV.BeforeCheck += new TreeViewCancelEventHandler(triStateTreeView1_BeforeCheck);
            treeV.BeforeSelect += new TreeViewCancelEventHandler(triStateTreeView1_BeforeSelect);
            copyControl(triStateTreeView1, treeV);  //--------------------------------------


            // CopyNode copies only name, tag, text and image, so the new tree starts with no
            // checks, highlight or gray colour.
            CopyTree(triStateTreeView1, treeV);                                             //копируем древовидную структуру каналов связи
            treeV.BeginUpdate();
            treeV.ImageList = imageList2;                                                   //ставим иконки узлам
            treeV.Nodes[0].ImageIndex = 5;
            treeV.Nodes[1].ImageIndex = 6;
            treeV.Nodes[2].ImageIndex = 7;
            treeV.Nodes[3].ImageIndex = 8;
            treeV.Nodes[4].ImageIndex = 9;
            treeV.EndUpdate();





            ComboBox typememory_comboBox_l = new ComboBox();
            copyControl(typeMemory_comboBox, typememory_comboBox_l);//------------------
            typememory_comboBox_l.DropDownStyle = typeMemory_comboBox.DropDownStyle;
            for (int i = 0; i < typeMemory_comboBox.Items.Count; i++)
                typememory_comboBox_l.Items.Add(typeMemory_comboBox.Items[i]);


            NumericUpDown countRecord_numericUpDown_l = new NumericUpDown();
            copyControl(countRecord_numericUpDown, countRecord_numericUpDown_l); //-------
            countRecord_numericUpDown_l.Value = 1;

            //Заполняем список элементов управления для отображения на странице
            list_controls.Add(new List<Control>());
            list_controls[tabControl1.TabPages.Count - 1].Add(typedb_comboBox_l);                  //--------------Список элементов на каждой странице--------------------------------
            // The control whose text comes from low_radioButton goes into slot 1, matching page 0,
            // where slot 1 is the low-priority radio.
            list_controls[tabControl1.TabPages.Count - 1].Add(radioButton_h_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(radioButton_l_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(typememory_comboBox_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(countRecord_numericUpDown_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(N_count_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(CB_Period_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(treeV);
            list_controls[tabControl1.TabPages.Count - 1].Add(period_groupBox_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(prioritet_groupBox_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(addressSPI1_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(startAddressMemory_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(lenRecord_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(radioButton_Per_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(radioButton_Table_l);
            list_controls[tabControl1.TabPages.Count - 1].Add(label3_l);


            //Добавляем в создаваемую страницу контролы
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(label1_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(label2_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(label3_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(addressSPI1_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(startAddressMemory_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(lenRecord_l);


            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(label_typedb_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(typedb_comboBox_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(period_groupBox_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(treeV);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(prioritet_groupBox_l);
           
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(typeMemory_label_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(typememory_comboBox_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(countRecord_label_l);
            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(countRecord_numericUpDown_l);

            tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(recordR);

        }

        /// <summary>
        /// Присвоение базе данных в таблице выбора (первой вкладке) журнальной базы данных.
        /// </summary>
        private void createJournal()
        {
            ComboBox comboBox_typeB = list_controls[0][0] as ComboBox;
            RadioButton radioButton_l = list_controls[0][1] as RadioButton;
            RadioButton radioButton_h = list_controls[0][2] as RadioButton;

            ComboBox comboBox_typeM = list_controls[0][3] as ComboBox;
            NumericUpDown numericUpDown_rec = list_controls[0][4] as NumericUpDown;
            NumericUpDown numericUpDown_N = list_controls[0][5] as NumericUpDown;
            ComboBox comboBox_type = list_controls[0][6] as ComboBox;

            TriStateTreeView treeView_base = list_controls[0][7] as TriStateTreeView;
            GroupBox groupBox_period = list_controls[0][8] as GroupBox;
            GroupBox groupBox_prioritet = list_controls[0][9] as GroupBox;


            // Index 0 is the only item ("Журнал регистратора") in the page-0 combo.
            comboBox_typeB.SelectedIndex = 0;                       //тип базы данных (журнал регистратора)
            comboBox_typeB.Enabled = false;
            radioButton_l.Checked = true;                           //приоритет записи
            radioButton_h.Checked = false;

            comboBox_typeM.SelectedIndex = 1;                       //тип памяти RAM
            numericUpDown_N.Value = 1;                              //количество опросов
            comboBox_type.SelectedIndex = -1;                       //тип периода честно говоря уже не как не можем использоваться, но заполните и это 

            treeView_base.Enabled = false;
            groupBox_period.Enabled = false;                         //делаем недоступным выбор каналов и опроса
            groupBox_prioritet.Enabled = false;                     // и приоритет

            // Page 0 cannot be deleted, and expand/collapse is disabled there.
            delete_button.Enabled = false;                          //делаем недоступными общие кнопки
            button4.Enabled = false;
            button6.Enabled = false;

        }


        /// <summary>
        /// Метод создания узла в дереве архитектуры каналов связи (по порту PC) на древовидной структуре в вкладках архитектуры баз и каналов
        /// </summary>
        /// <param name="typeBase">тип базы данных (периодическая, по изменения, архивная)</param>
        /// <param name="tag">номер базы данных (1 да нумерации отличия)</param>
        /// <param name="indexUart"> в какой канал помещать базу (0,1,2,3,4,5)</param>
        /// <param name="countDevises"> какой вес у базы (1 или 0, если 0 добавляется приписка (нет устройств)</param>
        private void createBaseNode(int typeBase, int tag, int indexUart, int countDevises)
        {
            // Passing -1 for both type and channel files the node under the Journal group of both
            // trees with Tag "0".
            if (typeBase == -1 && indexUart == -1)                              //пометка того, что это журнал регистратора
            {
                TreeNode treeNode = treeViewContent.Nodes[0].Nodes.Add("База №1 (Журнал)");
                treeNode.Tag = "0";
                TreeNode tn = treeViewChannal.Nodes[0].Nodes.Add("База №1 (Журнал)");
                tn.Tag = "0";

            }
            else
            {
                string STR;
                STR = nameOfBase(typeBase, tag, countDevises);

                // treeViewContent groups are 0 journal, 1 periodic, 2 on-change, 3 archive and 4
                // new (untyped), so typeBase + 1 selects the group. treeViewChannal groups are 0
                // journal, 1..5 channels and 6 no devices, so indexUart + 1 selects the group.
                TreeNode treeNode = treeViewContent.Nodes[typeBase + 1].Nodes.Add(STR);
                // The Tag is the page index as a string; findNode, the tree selection handlers and
                // delete all rely on it.
                treeNode.Tag = tag.ToString();

                TreeNode tn = treeViewChannal.Nodes[indexUart + 1].Nodes.Add(STR);
                tn.Tag = tag.ToString();
            }



        }
        /// <summary>
        /// Копируем контрол
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        private void copyControl(Control source, Control destination)
        {
            // Copies only position, font and size; each caller sets text, items, limits and state
            // itself.
            destination.Location = source.Location;
            destination.Font = source.Font;
            destination.Size = source.Size;
        }
        /// <summary>
        /// функция копирует проинициализированные дочерние узлы в указанный контейнер TreeView
        /// </summary>
        /// <param name="node"></param>
        /// <param name="dest"></param>
        public void CopyNode(TreeNode node, TreeNodeCollection dest)
        {
            TreeNode newNode = new TreeNode(node.Name);                 //Имя узла
            newNode.Tag = node.Tag;
            newNode.Text = node.Text;                                   //Заголовок узла
            newNode.ImageIndex = node.ImageIndex;                       //Картинка узла
            dest.Add(newNode);                                          //Создаем узел
            foreach (TreeNode _node in node.Nodes)                      //А теперь пройтись по всем дочерним узлам
                CopyNode(_node, newNode.Nodes);                         //и повторить всё
        }

        /// <summary>
        /// Копирование дерева древовидной структуры каналов связи на соответсвующую страницу основного контрола (записи дополнительных данных)
        /// </summary>
        /// <param name="src">источник копирования - оригинал</param>
        /// <param name="dest">получатель копирования - копия</param>
        public void CopyTree(TreeView src, TreeView dest)
        {
            foreach (TreeNode node in src.Nodes)                        // главный цикл копирования
                CopyNode(node, dest.Nodes);                             // все структуры уже проинициализированы и имеют свою иерархию, поэтому указываем только исходный узел и назначение
        }

        private void button4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Bit 0 is the least significant, so bits 0 and 2 set give 5. Only the first 8 bits are
        /// read.
        /// </summary>
        private byte BitArrayToByte(BitArray ba)
        {
            byte value = 0;
            byte power = 0;
            byte bt = 1;

            while (power < 8)
            {
                value += Convert.ToBoolean(ba.Get(power)) ? bt : (byte)0;
                power += 1;
                bt *= 2;
            }
            return value;

        }





        /// <summary>
        /// Обработчик выбора типа базы в комбобоксе 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void typedb_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every page's type combo shares this handler, so it acts on the currently selected
            // page.
            int numPage = tabControl1.SelectedIndex;
            ComboBox comboBox_typeB = list_controls[numPage][0] as ComboBox;
            GroupBox groupBox_period = list_controls[numPage][8] as GroupBox;
            GroupBox groupBox_prioritet = list_controls[numPage][9] as GroupBox;
            TriStateTreeView treeView_base = list_controls[numPage][7] as TriStateTreeView;
            Label label3 = list_controls[numPage][15] as Label;
            NumericUpDown addressSPI = list_controls[numPage][10] as NumericUpDown; 
            
            
            bool power = false;
            if (comboBox_typeB.SelectedItem as string != "Журнал регистратора") power = true;
            groupBox_period.Enabled = treeView_base.Enabled = power;


            
            
            if (comboBox_typeB.SelectedItem as string == "Архивная база")
            {
                label3.Visible = false;
                addressSPI.Visible = false;
            }
            else
            {
                label3.Visible = true;
                addressSPI.Visible = true;

            }


            if (comboBox_typeB.SelectedIndex == 2)      //если архивная база
                groupBox_prioritet.Enabled = true;      //то разрешаем ввод приоритета записи 
            else
                groupBox_prioritet.Enabled = false;

            delete_button.Enabled = true;               //разрешаем кнопку удаления
            button1.Enabled = true;                     //и кнопку добавления баз
            button3.Enabled = true;                     //сохранения баз

           

            // The enabling above still applies during loading. The regrouping below is skipped
            // because getDB places the nodes itself.
            if (loading) return;
            TreeNode tn = new TreeNode();                     //узел который будем менять
            int indexContentNodes=0;                               //тип базы, то что сейчас будем менять (предыдущее значение)
            foreach (TreeNode table_nodes in treeViewContent.Nodes)
            {
                if (table_nodes.Nodes.Count != 0)
                {
                    foreach (TreeNode item_nodes in table_nodes.Nodes)
                    {
                        if (item_nodes.Tag == null) continue;
                        if (item_nodes.Tag.ToString() == numPage.ToString()) { tn = item_nodes; indexContentNodes = table_nodes.Index; }

                    }
                }
            }

            TreeNode tna = findNode(treeViewChannal, numPage.ToString());
            if (tna.Tag == null) return;        //если файла в дереве не существует то о чем говорить?
            int indexChannalNodes = 0;
            // The count passed on only decides whether "(нет устройств)" is appended, and the
            // current channel node text decides that.
            if (tna.Text.IndexOf("(нет устройств)") > -1) indexChannalNodes = 0; else indexChannalNodes++;
            string str = nameOfBase(comboBox_typeB.SelectedIndex, numPage, indexChannalNodes);
            // The base is moved only when the type group changes. The channel node keeps its place
            // and is just renamed.
            if (indexContentNodes != comboBox_typeB.SelectedIndex + 1)
            {


                TreeNode treeNode;
                treeNode = treeViewContent.Nodes[comboBox_typeB.SelectedIndex + 1].Nodes.Add(str);
                treeNode.Tag = tna.Tag;
                treeViewContent.SelectedNode = treeNode;

                tabControl1.SelectedIndex = numPage;
                tna.Text = str;
                tn.Remove();
            }

        }

        /// <summary>
        /// метод возвращает название базы учитывая номер  и тип
        /// </summary>
        /// <param name="typeBase"></param>
        /// <param name="tag"></param>
        /// <param name="countDevices"></param>
        /// <returns></returns>
        private string nameOfBase(int typeBase, int tag, int countDevices)
        {
            string STR = "";
            if (typeBase == 0)
                STR = " (Периодическая база)";
            if (typeBase == 1)
                STR = " (Периодическая по изменениям)";
            if (typeBase == 2)
                STR = " (Архивная база)";
            if (typeBase == 3)
                STR = " (Тип не определен)";
            if (typeBase == 4)
                STR = " (Тип не определен)(нет устройств)";
            if (countDevices == 0)
                STR += "(нет устройств)";

            // Tags are 0-based, while the displayed numbers are tag + 1.
            return "База №" + (tag + 1) + STR;

        }
        /// <summary>
        /// кнопка разворачивает все узлы устройств в дереве
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click_1(object sender, EventArgs e)
        {
            TriStateTreeView treeView_base = list_controls[tabControl1.SelectedIndex][7] as TriStateTreeView;
            if (treeView_base.Enabled)
               treeView_base.ExpandAll();

        }
        /// <summary>
        /// кнопка сворачивает все узлы устройств в дереве
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button6_Click(object sender, EventArgs e)
        {
            TriStateTreeView treeView_base = list_controls[tabControl1.SelectedIndex][7] as TriStateTreeView;
            if (treeView_base.Enabled) 
                treeView_base.CollapseAll();
        }

        /// <summary>
        /// блокируем снятие выделения в дереве устройств
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void triStateTreeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {

            // Selection is always cancelled in the device trees; only checking is allowed.
            e.Cancel = true;
        }
        /// <summary>
        /// Блокируем снятие галочки если элемент заблокирован
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void triStateTreeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {

            // Gray marks channels locked to another channel of this base, so their nodes cannot be
            // checked.
            if (System.Drawing.Color.Gray == e.Node.ForeColor)
                e.Cancel = true;
        }
        /// <summary>
        /// Серым цветом выделяем неиспользуемые устройства
        /// </summary>
        /// <param name="node"></param>
        private void grayNode(TreeNode node)
        {
            node.ForeColor = System.Drawing.Color.Gray;
            if (node.Nodes.Count != 0)
            {
                foreach (TreeNode tn in node.Nodes)
                {
                    tn.ForeColor = System.Drawing.Color.Gray;
                    if (tn.Nodes.Count != 0)
                    {
                        foreach (TreeNode tnn in tn.Nodes)
                            tnn.ForeColor = System.Drawing.Color.Gray;
                    }

                }
            }
        }


        private void defaultColorNode(TreeNode node)
        {
            Color Def = Color.Black;
            node.ForeColor = Def;
            if (node.Nodes.Count != 0)
            {
                foreach (TreeNode tn in node.Nodes)
                {
                    tn.ForeColor = Def;
                    if (tn.Nodes.Count != 0)
                    {
                        foreach (TreeNode tnn in tn.Nodes)
                            tnn.ForeColor = Def;
                    }

                }
            }


        }


        /// <summary>
        /// При выборе логического устройства переносим базу на соответствующий канал и пересчитываем длину записи.
        /// </summary>
        private void triStateTreeView1_AfterCheck_1(object sender, TreeViewEventArgs e)
        {
            // The journal page has no device selection.
            if (tabControl1.SelectedIndex == 0) return;
            int indexCHannals = 0;
            bool analog = false;
            int id = tabControl1.SelectedIndex;
            TriStateTreeView treeView_base = list_controls[tabControl1.SelectedIndex][7] as TriStateTreeView;

            ComboBox comboBox_typeB = list_controls[id][0] as ComboBox;
            NumericUpDown numericUpDown_period = list_controls[id][12] as NumericUpDown;

            if (comboBox_typeB.SelectedItem as string == "Архивная база") analog = true;

            bool find = false;  //флаг того что найдено хоть одна галочка (нет никаких смысла искать дальше)
            bool analogB = false;//если выбрано хоть одно логическое устройство
            int nodes_index = 0;
            int ch_index = 0;
            // Finds the channel holding the first checked logical device. The walk stops once one
            // is found, so indexCHannals is that channel's index.
            foreach (TreeNode tnn in treeView_base.Nodes)
            {
                if (analogB) break;
                nodes_index++;
                indexCHannals = tnn.Index;
                if (tnn.Checked) { find = true; ch_index = nodes_index; }

                if (tnn.Nodes.Count != 0)
                {
                    foreach (TreeNode ntnn in tnn.Nodes)
                    {
                        if (analogB) break;
                        if (ntnn.Checked) { find = true; ch_index = nodes_index; }
                        if (ntnn.Nodes.Count != 0)
                        {
                            foreach (TreeNode nntnn in ntnn.Nodes)
                                if (nntnn.Checked)
                                {
                                    analogB = true;
                                    find = true;
                                    ch_index = nodes_index;
                                    break;
                                }
                        }
                    }
                }

            }


            // With nothing checked, all channels return to black and the base moves to the "Базы
            // без устройств" group (node 6).
            if (!find)
            {
                foreach (TreeNode tnn in treeView_base.Nodes)
                {
                    defaultColorNode(tnn);
                }
                button5.Enabled = false;
                id = 6;
            }
            else
            {
                nodes_index = 0;
                // Every channel except the one with a checked device is grayed, so further checks
                // stay on that channel.
                foreach (TreeNode tnn in treeView_base.Nodes)
                {
                    nodes_index++;
                    if (nodes_index != ch_index)
                    {
                        grayNode(tnn);

                    }

                }
                button5.Enabled = true;
                // channel index + 1 is the matching treeViewChannal group. A check only on channel
                // or device level, with no logical device, still files the base under node 6.
                if (analogB) id = indexCHannals + 1;
                else id = 6;
            }
            TreeNode tn = new TreeNode();                     //узел который будем менять
            int indexContentNodes = 0;                               //тип базы, то что сейчас будем менять (предыдущее значение)
            foreach (TreeNode table_nodes in treeViewChannal.Nodes)
            {
                if (table_nodes.Nodes.Count != 0)
                {
                    foreach (TreeNode item_nodes in table_nodes.Nodes)
                    {
                        if (item_nodes.Tag == null) continue;
                        if (item_nodes.Tag.ToString() == tabControl1.SelectedIndex.ToString()) { tn = item_nodes; indexContentNodes = table_nodes.Index; }

                    }
                }
            }

            TreeNode tna = findNode(treeViewContent, tabControl1.SelectedIndex.ToString());
            if (tna.Tag == null) return;        //если файла в дереве не существует то о чем говорить?
            int indexChannalNodes=0;
            if (analogB) indexChannalNodes++;
            string str = nameOfBase(comboBox_typeB.SelectedIndex, tabControl1.SelectedIndex, indexChannalNodes);
           
            // The channel node is moved only when its group changes; the content node keeps its
            // group and is just renamed.
            if (indexContentNodes != id)
            {
                int numBase = tabControl1.SelectedIndex;

                TreeNode treeNode;
                treeNode = treeViewChannal.Nodes[id].Nodes.Add(str);
                treeNode.Tag = tn.Tag;
                treeViewChannal.SelectedNode = treeNode;

                tabControl1.SelectedIndex = numBase;
                tna.Text = str;
                tn.Remove();
            }


           
           
            //открываем все устройства в соответствующей базе данных 
            List<int> LD = new List<int>();
            int count = 0;

            foreach (TreeNode tn_channal in treeView_base.Nodes)
            {
                if (tn_channal.Nodes.Count != 0)
                {
                    foreach (TreeNode tn_phen in tn_channal.Nodes)
                    {
                        if (tn_phen.Nodes.Count != 0)
                        {
                            foreach (TreeNode tn_lod in tn_phen.Nodes)
                            {
                                if (tn_lod.Checked)
                                {
                                    // count is the sum of list_lengths for the checked logical
                                    // devices.
                                    count += list_lengths[Convert.ToInt32(tn_lod.Tag)];

                                    LD.Add(Convert.ToInt32(tn_lod.Tag));
                                }
                            }
                        }
                    }
                }

            }
            int[] fff = new int[LD.Count];
            for (int j=0;j<LD.Count;j++)
                fff[j]=LD[j];

            int LBitmask = 6;//равна номеру в списке изначально _map.physicalDevises_List

            int tes = 0;
            try {tes= fff.Max();} catch { }
            // Same byte count as the mask in button3_Click. For example, a highest index of 10
            // gives 2.
            int Val = tes / 7;

            if (Val * 7 != tes || Val == 0) Val++;
            



            if (!analog){
            // Minimum record length for non-archive bases is 6 + 1 + mask bytes + count + 1. For
            // example, 2 mask bytes and count 40 give 50.
            int LOpenDevices=LBitmask + 1 + Val +  count + 1;
            numericUpDown_period.Value = numericUpDown_period.Minimum = LOpenDevices;
            }
            else
            {
            // An archive record has no mask, so the same example gives 6 + 40 + 1 = 47.
            int LOpenDevices = LBitmask + count + 1;
            numericUpDown_period.Value = numericUpDown_period.Minimum = LOpenDevices;

            }
        }

        /// <summary>
        /// Обработчик кнопки добавления вкладки (новой базы данных) на панели
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            createPage();
            tabControl1.SelectedIndex = tabControl1.TabPages.Count - 1;
            // A new base starts in the untyped content group (3 + 1 = 4) and the no-devices
            // channel group (5 + 1 = 6).
            createBaseNode(3, tabControl1.TabPages.Count - 1, 5, 0);
            ComboBox typedb_comboBox = list_controls[tabControl1.TabPages.Count - 1][0] as ComboBox;
            ComboBox typememory_comboBox = list_controls[tabControl1.TabPages.Count - 1][3] as ComboBox;
            ComboBox CB_Period = list_controls[tabControl1.TabPages.Count - 1][6] as ComboBox;
            NumericUpDown countRecord_numericUpDown = list_controls[tabControl1.TabPages.Count - 1][4] as NumericUpDown;
            // Setting the index runs the type-change handler, which moves the new node into the
            // periodic group.
            typedb_comboBox.SelectedIndex = 0;
            typememory_comboBox.SelectedIndex = 1;
            CB_Period.SelectedIndex = 3;
            countRecord_numericUpDown.Value = 1;

            TreeNode tn = findNode(treeViewContent, tabControl1.SelectedIndex.ToString());
            if (tn.Tag != null) treeViewContent.SelectedNode = tn;

            TreeNode tns = findNode(treeViewChannal, tabControl1.SelectedIndex.ToString());
            if (tns.Tag != null) treeViewChannal.SelectedNode = tns;
        }


        /// <summary>
        /// Обработчик удаления страницы с базой данных.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delete_button_Click(object sender, EventArgs e)
        {
            int numPage = tabControl1.SelectedIndex;
            TabPage tabP = tabControl1.TabPages[numPage];

            // The journal must stay on page 0, since getDB rejects a journal anywhere else.
            if (numPage == 0)                                                               //если база - журнал регистратора то удалить ее нельзя!!!!
            {
                MessageBox.Show("Базу типа \"Журнал регистратора\" удалить невозможно");
                return;
            }
            DialogResult result = MessageBox.Show("Удалить базу №" + (numPage + 1) + "?", "Подтверждение удаления",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.No) return;

            TreeNode tn = findNode(treeViewChannal, numPage.ToString());
            if (tn.Tag == null) return;
            TreeNode tn1 = findNode(treeViewContent, numPage.ToString());
            if (tn1.Tag == null) return;


            tn.Remove();
            tn1.Remove();
        



            tabControl1.TabPages.Remove(tabP);                                              //удаление элемента управления tabpage (страница tabcontrol)

            int nm = 1;
            foreach (TabPage tp in tabControl1.TabPages) { tp.Text = "База №" + nm; nm++; }                                          //перенумерация всех страниц tabcontrol

            // Removing the control list keeps list_controls indexes aligned with the tab pages.
            list_controls.RemoveAt(numPage);                                                //удаление списка контролов, которые принадлежали удаленной странице

            int id = numPage;
            // Bases after the deleted one shift down by one. The old tag i becomes i-1, and the
            // text number i+1 becomes i.
            for (int i = id + 1; i <= tabControl1.TabPages.Count; i++)                         //перенумеровать все порядковые номера tag в массиве списков контролов
            {
                
                tn1 = findNode(treeViewContent, i.ToString());
                if (tn1.Tag == null) { MessageBox.Show("Ошибка. База с тегом " + i + " не найдена"); break; }
                string text = tn1.Text;
                // Replace changes every occurrence of the number string in the text, not only the
                // base number.
                tn1.Text = tn1.Text.Replace((i + 1).ToString(), (i).ToString());
                tn1.Tag = (i - 1).ToString();

                tn = findNode(treeViewChannal, i.ToString());
                if (tn.Tag == null) { MessageBox.Show("Ошибка. База с тегом " + i + " не найдена"); break; }
                tn.Text=tn.Text.Replace((i + 1).ToString(), (i).ToString());
                tn.Tag = (i - 1).ToString();
                
            }


        }
        /// <summary>
        /// перебираем все узлы дерева контента и канала и ищем указанный в аргументе тег
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private TreeNode findNode(TreeView tr, string tag)
        {
            // Only second-level nodes (bases under a group) are searched.
            foreach (TreeNode table_nodes in tr.Nodes)
            {
                if (table_nodes.Nodes.Count != 0)
                {
                    foreach (TreeNode item_nodes in table_nodes.Nodes)
                    {
                        if (item_nodes.Tag == null) continue;
                        if (item_nodes.Tag.ToString() == tag) return item_nodes;
                    }
                }
            }

            // When no node matches, a new TreeNode with a null Tag comes back, and callers test
            // Tag for null rather than the result.
            return new TreeNode();
        }

        /// <summary>
        /// Снятие выбора со всех элементов в дереве устройств
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button5_Click(object sender, EventArgs e)
        {
            TriStateTreeView treeView_base = list_controls[tabControl1.SelectedIndex][7] as TriStateTreeView;
            foreach (TreeNode tn in treeView_base.Nodes)                                        //Прохожуь по списку каналов
            {
                tn.BackColor = SystemColors.Window;                                                 //заливаем цветом фона
                // Unchecking raises AfterCheck, which regroups the base and recomputes the record
                // length.
                if (tn.Checked) tn.Checked = false;                                                 //делаем узел невыбранным 
                if (tn.Nodes.Count != 0)                                                            //если существуют дочерние узлы то повторяем для них
                {
                    foreach (TreeNode tn2 in tn.Nodes)
                    {
                        tn2.BackColor = SystemColors.Window;
                        if (tn2.Checked) tn2.Checked = false;
                        if (tn2.Nodes.Count != 0)
                        {
                            foreach (TreeNode tn3 in tn2.Nodes)
                            {
                                tn3.BackColor = SystemColors.Window;
                                if (tn3.Checked) tn3.Checked = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Нажатие кнопки проверки данных, записи их в основную Xml мапу и выход из меню
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // Builds one byte record per page, in page order, and replaces _map.DataBases_List
            // only at the end. Any return before that leaves the device map unchanged. Pages whose
            // type combo has no selection are skipped, so the pages that follow move down by one
            // in the result.
            List<List<byte>> ba_Result = new List<List<byte>>();        //результирующий список для записи в основной массив
            int noBitMask = 12 * tabControl1.TabPages.Count + 30 + 6;    // Начальное значение для отсчета битовой маски с учетом того, что все страницы использованы!!!! если страниц меньше - начальное значение увеличиться на те, которые не были использованы
            int logical = 6;
            for (int numPage = 0; numPage < tabControl1.TabPages.Count; numPage++)      //перебор всех страниц 
            {
                ComboBox comboBox_typeB = list_controls[numPage][0] as ComboBox;        //считывание значений всех контролов
                RadioButton radioButton_l = list_controls[numPage][1] as RadioButton;
                RadioButton radioButton_h = list_controls[numPage][2] as RadioButton;

                ComboBox comboBox_typeM = list_controls[numPage][3] as ComboBox;
                NumericUpDown numericUpDown_rec = list_controls[numPage][4] as NumericUpDown;
                NumericUpDown numericUpDown_N = list_controls[numPage][5] as NumericUpDown;
                ComboBox comboBox_type = list_controls[numPage][6] as ComboBox;

                TriStateTreeView treeView_base = list_controls[numPage][7] as TriStateTreeView;
                GroupBox groupBox_period = list_controls[numPage][8] as GroupBox;
                GroupBox groupBox_prioritet = list_controls[numPage][9] as GroupBox;
                NumericUpDown numericUpDown_addrSPI = list_controls[numPage][10] as NumericUpDown;
                NumericUpDown numericUpDown_addrMemStart = list_controls[numPage][11] as NumericUpDown;
                NumericUpDown numericUpDown_addrLen = list_controls[numPage][12] as NumericUpDown;

                RadioButton radioButton_Per = list_controls[numPage][13] as RadioButton;
                RadioButton radioButton_Table = list_controls[numPage][14] as RadioButton;


                bool journal = false;
                bool Record = false;
                if (numPage == 0) journal = true;
                else
                {
                    if (comboBox_typeB.SelectedItem as string == "Архивная база") Record = true;

                }


                if (comboBox_typeB.SelectedIndex == -1)          //если не выбран тип базы
                { continue; }   //функция должна закончиться на этой странице
                else
                {
                    // Non-journal bases must have at least one checked logical device. Answering
                    // No to both questions returns without saving, and Yes to the second closes
                    // the form without touching the map.
                    if (existDevices(numPage) == 0 && !journal)            //если база выбрана но зависимых устройств нет - спрашиваем что делать
                    {
                        DialogResult result1 = MessageBox.Show("База данных " + (numPage + 1) + " не содержит устройств! Вернуться к редактированию?", "Предупреждение",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result1 == DialogResult.No)//если все же надо отменить - полный выход без записи и кнопка записи
                        {
                            DialogResult result = MessageBox.Show("Отменить все изменения?", "Предупреждение",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            // Closing here leaves _map.DataBases_List as loaded, so no edits reach
                            // the device map.
                            if (result == DialogResult.Yes)
                            { this.Close(); }  //здесь закрытие программы, что бы отменились сделанные изменения
                        }
                        return;
                    }

                    // An archive base may reference only one logical device, because only a single
                    // device number is stored for it.
                    if (existDevices(numPage) > 1 && Record)            //если база выбрана архивная но зависимых устройств больше одного - спрашиваем что делать
                    {
                        DialogResult result1 = MessageBox.Show("Архивная база данных " + (numPage + 1) + " содержит больше одного логического устройства! Вернуться к редактированию?", "Предупреждение",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result1 == DialogResult.No)//если все же надо отменить - полный выход без записи и кнопка записи
                        {
                            DialogResult result = MessageBox.Show("Отменить все изменения?", "Предупреждение",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.Yes)
                            { this.Close(); }  //здесь закрытие программы, что бы отменились сделанные изменения
                        }
                        return;
                    }
                    //формируем списки для отправки
                    byte[] Bbyte = new byte[1];                  //список из 1-го байта 
                    byte ji = 3;                                //journal
                    byte ri = 4;                                //record
                    // Low nibble of byte 0 is the type code: 3 for journal, 1 for periodic, 2 for
                    // on-change, 4 for archive. getDB decodes it back as 3 → page 0, 4 → combo
                    // index 2, and n → n-1.
                    if (journal) Bbyte[0] = ji;                 //0xxb--b0h-bit7 : 000-реги, 001-пер.базы, 010-архив
                    else if (comboBox_typeB.SelectedIndex != 2) Bbyte[0] = (byte)(comboBox_typeB.SelectedIndex + 1); //если указан тип (не архивный) то увеличиваем тип базы данных [тип базы][приоритет 4-бита][дополнительные -4 бита]
                    else                                        //если указан архивный тип, то для 
                    {
                        byte[] aa = new byte[1];

                        byte[] bb = aa;
                        // For a high-priority archive, the high nibble of byte 0 is 1 and the low
                        // nibble is 4, giving 0x14 = 20. Low priority leaves plain 4. getDB treats
                        // any non-zero high nibble as high priority.
                        if (radioButton_h.Checked)
                        {
                            bb[0] = 1;
                            aa = new byte[1];
                            aa[0] = ri;
                            BitArray ba_Def = new BitArray(aa);         //записи не указан порядок
                            BitArray ba = new BitArray(bb);             //указан порядок опроса
                            BitArray b0 = new BitArray(8);

                            b0[0] = ba_Def[0];
                            b0[1] = ba_Def[1];
                            b0[2] = ba_Def[2];
                            b0[3] = ba_Def[3];
                            b0[4] = ba[0];
                            b0[5] = ba[1];
                            b0[6] = ba[2];
                            b0[7] = ba[3];

                            Bbyte[0] = bin2Byte(b0);
                        }
                        else Bbyte[0] = ri;
                    }

                    // Low nibble of byte 1 is the memory combo index + 1. For a non-journal page,
                    // the high nibble is the channel index. For example, RAM (index 1) on channel
                    // 2 gives 0x22.
                    byte[] Bbyte1 = new byte[1];                 //список из 1-го байта 0ddd--ddddb u тип памяти и номер драйвера
                    Bbyte1[0] = (byte)comboBox_typeM.SelectedIndex;
                    Bbyte1[0]++;

                    if (!journal)
                    {
                        bool channal = false;
                        // indexCh ends as the index of the channel holding the first checked
                        // logical device. existDevices has already rejected non-journal pages with
                        // nothing checked, so a checked node exists here.
                        int indexCh = -1;
                        foreach (TreeNode tn in treeView_base.Nodes)
                        {
                            if (channal) { break; }
                            indexCh++;
                            if (tn.Nodes.Count != 0)
                            {
                                foreach (TreeNode ttn in tn.Nodes)
                                {
                                    if (channal) { break; }
                                    if (ttn.Nodes.Count != 0)
                                    {
                                        foreach (TreeNode tttn in ttn.Nodes)
                                        {

                                            if (tttn.Checked) { channal = true; break; }
                                        }
                                    }
                                }
                            }
                        }
                        BitArray ar_CH = new BitArray(Bbyte1);
                        byte[] Bbyte_Ch = new byte[1];   //
                        Bbyte_Ch[0] = (byte)indexCh;
                        BitArray ar_IndexCh = new BitArray(Bbyte_Ch);
                        BitArray cr = new BitArray(Bbyte1);
                        
                        cr[0] = ar_CH[0];
                        cr[1] = ar_CH[1];
                        cr[2] = ar_CH[2];
                        cr[3] = ar_CH[3];
                        cr[4] = ar_IndexCh[0];
                        cr[5] = ar_IndexCh[1];
                        cr[6] = ar_IndexCh[2];
                        cr[7] = ar_IndexCh[3];
                        Bbyte1[0] = bin2Byte(cr);
                    }

                    // Stored little-endian as four bytes, and read back at offsets 2..5.
                    byte[] Bbyte2 = BitConverter.GetBytes((int)numericUpDown_addrMemStart.Value);//4 байта начальный адрес в памяти MEMORY
                    byte[] Bbyte3 = new byte[2];//2 байта длина записи
                    int V= 0;
                    V = (int)numericUpDown_addrLen.Value;
                    // Two bytes for the record length. Values above 32767 become negative when
                    // getDB reads them back with ToInt16.
                    Bbyte3 = BitConverter.GetBytes((short)V);


                    // Two bytes for the record count. getDB reads this back at offsets 8..9.
                    byte[] Bbyte4 = BitConverter.GetBytes((ushort)numericUpDown_rec.Value);//2 байта количество записей в базе данных
                    // A count of 0 is still written if the user agrees.
                    if (numericUpDown_rec.Value == 0)                       //если количество записей в базе равно 0 то останавливаем запись предупреждая о возможных проблемах
                    {
                        DialogResult result1 = MessageBox.Show("Количество записей в базе №" + (numPage + 1) + " равно 0. Это означает, что база неактивна. Продолжить?", "Предупреждение",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result1 == DialogResult.No)
                            return;
                    }

                    byte[] Bbyte5 = new byte[1];            //количество логических устройств
                    // Byte 10 always carries the constant 6.
                    Bbyte5[0] = (byte)logical;

                    byte[] Bbyte6 = new byte[1];            //количество опроса по таблице
                    Bbyte6[0] = new byte();
                    byte[] Bbyte7 = new byte[1];            //тип периода
                    Bbyte7[0] = new byte();
                    List<int> numbersDev = new List<int>();
                    int[] arrInt = new int[0];

                    byte[] new_bytearr1 = new byte[2];       //номер логического устройства
                    byte[] new_bytearr2 = new byte[0];      //битовый массив необходимых логич устройств для периодического режима

                    byte[] Bbyte8 = new byte[4];             //4 байта адрес в буфере SPI
                    if (!journal)
                    {
                        int indexD = 0;
                    int s_period = 0;
                        int[] Mlen2 = new int[0];//для определения максимального количества байт маски
                    int tot_len=0;
                        //получаем Bbyte 5,6,7


                        if (radioButton_Per.Checked) Bbyte6[0] = (byte)numericUpDown_N.Value;   //количество опросов в единицу времени
                        else Bbyte6[0] = 128;



                        if (radioButton_Per.Checked) Bbyte7[0] = (byte)comboBox_type.SelectedIndex; //тип единицы времени и (тип устройства для съема аналоговых данных)

                        foreach (TreeNode tn in treeView_base.Nodes)                    //нам необходим массив чисел указывающих на какие слоты памяти определит каждое устройство    
                        {
                            if (tn.Nodes.Count != 0) //если существуют дочерние узлыы
                            {

                                foreach (TreeNode tn1 in tn.Nodes)
                                {
                                    if (tn1.Nodes.Count != 0)
                                    {
                                        foreach (TreeNode tn2 in tn1.Nodes)
                                        {
                                            if (tn2.Checked)
                                            {
                                                numbersDev.Add(Convert.ToInt32(tn2.Tag));//запоминаем идентификатор (порядковый номер в массиве _map.logicalDevises_List(с 0)         
                                                    tot_len+=list_lengths[Convert.ToInt32(tn2.Tag)];//получаем общую длину лог устр в битах
                                               
                                            }

                                        }
                                    }
                                }
                            }

                        }

                        arrInt = new int[numbersDev.Count];//помещаем в массив элементы которые выбрали в дереве
                        for (int i = 0; i < numbersDev.Count; i++) arrInt[i] = numbersDev[i];



                        // An archive record stores the selected index itself, while the other
                        // types store index + 1. getDB matches archive nodes against this raw
                        // value, so the two sides must change together.
                        if (Record)
                        { new_bytearr1 = BitConverter.GetBytes((short)arrInt.Max()); }
                        else
                        { new_bytearr1 = BitConverter.GetBytes((short)(arrInt.Max() + 1)); }


                        if (!Record)                       //если не архивная то указываем адрес в буфере SPI и маску логических устройств
                        {
                            // Only non-archive records carry the SPI address, which getDB reads at
                            // offsets 15..18.
                            Bbyte8 = BitConverter.GetBytes((int)numericUpDown_addrSPI.Value);//адрес в буфере SPI


                            Mlen2 = arrInt;




                            indexD = Mlen2.Max();

                            // The mask length in bytes is derived from the highest selected index,
                            // the same way as in triStateTreeView1_AfterCheck_1. For example, max
                            // 10 gives 10/7 = 1, and since 7 ≠ 10 that becomes 2 bytes (16 bits).
                            // Max 14 gives exactly 2 bytes, and max 0 gives 1 byte.
                            s_period = indexD / 7;
                            if (s_period*7!=indexD || s_period==0) s_period++;

                            // Bit k of the mask is set when logical device k (its index in
                            // _map.logicalDevises_List, which is also the tree Tag) is selected.
                            // BitArray.CopyTo packs bit 0 into the low bit of the first byte, so
                            // index 9 lands in bit 1 of the second byte.
                            BitArray l = new BitArray(s_period * 8);
                            for (int i = 0; i < l.Length; i++)
                            {
                                if (Array.IndexOf(arrInt, i) >= 0) l[i] = true; else l[i] = false;

                                new_bytearr2 = new byte[s_period];
                                l.CopyTo(new_bytearr2, 0);
                            }





                        }

                    }



                    byte[] new_bytearr = new byte[0];           //объединяем все данные в один общий массив.
                    // Record layout, which getDB reads back by the same offsets: [0] type and
                    // priority, [1] memory and channel, [2..5] start address, [6..7] record
                    // length, [8..9] record count, [10] logical count. Non-journal records then
                    // add [11] polls, [12] period type and [13..14] logical device number.
                    // Non-archive records also add [15..18] SPI address and [19..] the device
                    // bitmask. A journal record is therefore 11 bytes, and an archive record is
                    // 15.
                    new_bytearr = new_bytearr.Concat(Bbyte).ToArray();      //0xxb--b0h-bit7 : 000-регистратор, 001-пер.базы, 010-архив
                    new_bytearr = new_bytearr.Concat(Bbyte1).ToArray();     //bbbd--dddd : bbb=0 если реги, 001-пер.базы, 010-архив, dddd=0 если нет такого драйвера (нас. с 1)
                    new_bytearr = new_bytearr.Concat(Bbyte2).ToArray();     //начальный адрес в памяти MEMORY
                    new_bytearr = new_bytearr.Concat(Bbyte3).ToArray();     //длина записи
                    new_bytearr = new_bytearr.Concat(Bbyte4).ToArray();     //количество записей в базе
                    new_bytearr = new_bytearr.Concat(Bbyte5).ToArray();     //количество логических устройств (PageBase_len)
                    if (!journal) new_bytearr = new_bytearr.Concat(Bbyte6).ToArray(); //количество опросов текущей базы
                    if (!journal) new_bytearr = new_bytearr.Concat(Bbyte7).ToArray();//тип периода
                    if (!journal) new_bytearr = new_bytearr.Concat(new_bytearr1).ToArray();//номер логического устройства
                    if (!journal && !Record) new_bytearr = new_bytearr.Concat(Bbyte8).ToArray();         //адрес в буфере SPI
                    if (!journal && !Record) new_bytearr = new_bytearr.Concat(new_bytearr2).ToArray();   //байты (от младшего к старшему) обозначают принадлежность к конкретной логической ячейке

                    List<byte> list = new List<byte>();                     //список собственного представления (с функциями)
                    for (int i = 0; i < new_bytearr.Length; i++)
                        list.Add(new_bytearr[i]);

                    ba_Result.Add(list);
                }
            }
            // Swapping the list in only after every page has been encoded means a validation
            // return above never leaves a half-written list.
            _map.DataBases_List.Clear();

            _map.DataBases_List = ba_Result;
            Close();
        }

        /// <summary>
        /// Преобразую битовый массив в байт
        /// </summary>
        /// <param name="ba"></param>
        /// <returns></returns>
        private byte bin2Byte(BitArray ba)
        {
            byte value = 0;
            byte power = 0;
            byte bt = 1;

            while (power < 8)
            {
                value += Convert.ToBoolean(ba.Get(power)) ? bt : (byte)0;
                power += 1;
                bt *= 2;
            }
            return value;
        }
        /// <summary>
        /// метод подсчитывающий, количество задействованных устройств в базе
        /// </summary>
        /// <param name="n">номер базы в страницах</param>
        /// <returns></returns>
        private int existDevices(int n)
        {
            // Page 0 always counts as having no devices, so the check in button3_Click must exempt
            // the journal separately.
            if (n == 0) return 0;
            int val = 0;
            TriStateTreeView treeView_base = list_controls[n][7] as TriStateTreeView;
            foreach (TreeNode tn_channal in treeView_base.Nodes)
            {
                if (tn_channal.Nodes.Count != 0)
                {
                    foreach (TreeNode tn_phen in tn_channal.Nodes)
                    {
                        if (tn_phen.Nodes.Count != 0)
                        {
                            foreach (TreeNode tn_lod in tn_phen.Nodes)
                                if (tn_lod.Checked) val++;
                        }
                    }
                }
            }
            return val;
        }







        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The Tag of a selected base node is its page index.
            tabControl1.SelectedIndex = Convert.ToInt32(treeViewContent.SelectedNode.Tag);
        }

        private void channal_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (channal_radioButton.Checked)
            {
                treeViewChannal.Visible = true;
                treeViewContent.Visible = false;
            }
        }

        private void typeBase_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (typeBase_radioButton.Checked)
            {
                treeViewChannal.Visible = false;
                treeViewContent.Visible = true;
            }
        }

        private void treeViewChannal_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Group nodes have no Tag, so selecting one shows page 0.
            if (treeViewChannal.SelectedNode.Tag==null) tabControl1.SelectedIndex = 0; else
            tabControl1.SelectedIndex = Convert.ToInt32(treeViewChannal.SelectedNode.Tag);
        }

        private void periodically_radioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void чтениеЗаписейToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void button7_Click(object sender, EventArgs e)
        {
            dataBaseReadRecords_form dbRR = new dataBaseReadRecords_form(tabControl1.SelectedIndex);
            
            dbRR.ShowDialog();

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        
    }

}
