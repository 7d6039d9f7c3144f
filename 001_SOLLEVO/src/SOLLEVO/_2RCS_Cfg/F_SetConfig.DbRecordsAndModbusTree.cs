/*
 * Reads one record of a device database over the port, checks its length and CRC, and turns it
 * into rows of the DBView1Record grid: either parameter values of logical devices or, for database
 * type 3, a decoded event-log entry. The request and reply pass through the shared data object:
 * ReadDBRecord fills data.TempArrayForDifferent and data.TempNeedAccess, the readWriteMemory
 * dialog runs activity.ReadDBRecord, and the reply comes back in data.codeError and
 * data.resultReadPort. The rest of the code builds the Modbus map tree (logical cells, discrete
 * inputs, holding registers) and handles the selection dialogs that fill its editors, mapping
 * database record Ids to the device-side Idx shown to the user. A memory-size query reads two
 * fixed-length replies into numeric editors.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using  SOLLEVO._2RCS_DB;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace SOLLEVO._2RCS_Cfg
{
	public partial class F_SetConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Чтение записи из НБД
        /// </summary>
        private void ReadDBRecord(bool need_access)
		{
            // Tree node names carry a two-character prefix followed by the DB record Id, so
            // Substring(2) yields the key for T_DB.Lookup; the tree read depends on which tab is
            // active.
            int index;
            if (xControl_Trees.SelectedTabPage == xPage_DevTree)
                index = int.Parse(TreeMap.SelectedNode.Name.Substring(2));
            else
                index = int.Parse(tree_RP.SelectedNode.Name.Substring(2));
            // The lookup result is cast and used without a null check, so the node's Id must exist
            // in T_DB.
            DB  nbd = (DB)T_DB.Lookup(index);
            byte type_db = (byte)nbd.Type_db;
            byte type_mem = (byte) nbd.Type_mem;
            uint dbadress = (uint) nbd.Adress;
            ushort lenrec = (ushort) nbd.LenRec;
            ushort numrec = (ushort) nbd.RecCount;
            byte lenhead = (byte) nbd.LenHead;
            // Request layout in BitConverter byte order (little-endian on x86/x64): database Idx
            // (2 bytes), record number (2 bytes), two zero bytes, record length (2 bytes). For Idx
            // 3, record 5, LenRec 20 this gives 03 00 05 00 00 00 14 00.
            byte[] var = System.BitConverter.GetBytes((ushort)nbd.Idx);
            byte[] TempVar = var.Concat(BitConverter.GetBytes((ushort)n_Record.Value)).ToArray();
        
            byte[] Ltemp = TempVar;
            Ltemp = Ltemp.Concat(new byte[2]).ToArray();  

            Ltemp = Ltemp.Concat(BitConverter.GetBytes(lenrec)).ToArray();

            // The wait cursor stays while the modal readWriteMemory dialog runs the exchange; both
            // the error branch and the normal path restore the old cursor.
            Cursor old_cur = this.Cursor;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            data.TempArrayForDifferent = Ltemp;
            data.TempNeedAccess = need_access;
            readWriteMemory rw = new readWriteMemory(activity.ReadDBRecord, "Чтение записи из БД.", null);
            rw.ShowDialog();
            // On a transport or protocol error the grid rows are deleted and committed, so the
            // rows of the previous record are not left on screen.
            if (data.codeError != 0)
            {
                MessageBox.Show(ProtocolRCC.InterpretationError(), "Ошибка");
                dbc._MainSession.Delete(T_DBView1Record);
                dbc.Commit();
                this.Cursor = old_cur;
                return;
            }
            this.Cursor = old_cur;
            byte[] result = data.resultReadPort;
            // The reply must be exactly LenRec bytes, since the header, status and parameter
            // offsets below all index into it.
            if (result.Length != lenrec)
            {
                MessageBox.Show("Полученые данные некорректны (длина записи не совпадает с ожидаемой)", "Ошибка");
                dbc._MainSession.Delete(T_DBView1Record);
                dbc.Commit();
                return;
            }
            // The raw reply is shown as uppercase hex before the CRC is checked, so it stays
            // visible even when the checksum fails.
            t_DB_Out.Text="ответ: ";
            foreach (byte b in result)
                t_DB_Out.Text+=b.ToString("X2");
            
            byte chk_sum, calc_sum;
            // The last byte of the record is the checksum; CRC8_dallas is computed over the first
            // LenRec-1 bytes and compared with it.
            byte[] array = new byte[lenrec - 1];
            for (int i = 0; i < array.Length; i++) array[i] = result[i];
            calc_sum = mainForm.CRC8_dallas(array);
            if (calc_sum != result[result.Length - 1])
            {
                MessageBox.Show("Ошибка контрольной суммы при чтении записи №" + n_Record.Value.ToString()
                                + " базы данных №" + nbd.Idx.ToString(), "Ошибка");
                t_DB_Out.Text += "(расчетное crc=" + calc_sum.ToString() + " полученное crc=" + result[result.Length - 1].ToString() + ")";
                return;
            }

            // The first LenHead bytes are the record timestamp: year (plus 2000), month, day,
            // hour, minute, second, each converted by BCDArrayToInt. Missing fields are shown as
            // 00, so with LenHead 3 and converted values 24, 5, 17 the text is "2024-05-17
            // 00:00:00".
            td_cr_rec.Text=string.Empty;
            if (lenhead > 0) td_cr_rec.Text = (2000+mainForm.BCDArrayToInt(new byte[] {result[0]})).ToString();
            if (lenhead > 1) td_cr_rec.Text += "-" + (mainForm.BCDArrayToInt(new byte[] { result[1] }).ToString()).PadLeft(2, '0');
            else td_cr_rec.Text += "-00";
            if (lenhead > 2) td_cr_rec.Text += "-" + (mainForm.BCDArrayToInt(new byte[] { result[2] }).ToString()).PadLeft(2, '0');
            else td_cr_rec.Text += "-00";               
            if (lenhead > 3) td_cr_rec.Text += " " + (mainForm.BCDArrayToInt(new byte[] { result[3] }).ToString()).PadLeft(2, '0');
            else td_cr_rec.Text += " 00";
            if (lenhead > 4) td_cr_rec.Text += ":" + (mainForm.BCDArrayToInt(new byte[] { result[4] }).ToString()).PadLeft(2, '0');
            else td_cr_rec.Text += ":00";
            if (lenhead > 5) td_cr_rec.Text += ":" + (mainForm.BCDArrayToInt(new byte[] { result[5] }).ToString()).PadLeft(2, '0');
            else td_cr_rec.Text += ":00";

            //Оценка статуса часов
            int st_tik = type_db < 3 ? mainForm.BCDArrayToInt(new byte[] { result[lenhead] }) : 0;
            // For database types below 3 the byte right after the header is a status byte; for
            // other types st_tik is 0 and the tooltip reads "no errors".
            td_status.Text = st_tik.ToString();
            if (st_tik == 0) toolTip1.SetToolTip(td_status, "Ошибок нет.");
            else
            {
                string str1=Byte2Bin((byte)st_tik);
                string str2 = string.Empty;
                // Character positions 7 down to 1 of the Byte2Bin string each add one message to
                // the tooltip when they hold '1'.
                for (int i = 7; i > 0; i--)
                {
                    if (str1[i] == '1')
                        switch (i)
                        {
                            case 7:
                                str2 += "внешний кварц часов не запустился\r\n";
                                break;
                            case 6:
                                str2 += "часы ( есть авария )\r\n";
                                break;
                            case 5:
                                str2 += "нет батареи\r\n";
                                break;
                            case 4:
                                str2 += "есть предупреждения в статусе часов\r\n";
                                break;
                            case 3:
                                str2 += "инициализация периферии не кончилась\r\n";
                                break;
                            case 2:
                                str2 += "проблема с часами\r\n";
                                break;
                            case 1:
                                str2 += "неисправная батарея";
                                break;
                        }
                }
                toolTip1.SetToolTip(td_status, str2);
            }
            // The old grid rows are deleted and the collection reloaded before new rows are added;
            // Id_Zap numbers the new rows from 1.
            dbc._MainSession.Delete(T_DBView1Record);
            dbc.Commit();
            T_DBView1Record.Reload();
            int Id_Zap = 1;
            int i_ = lenhead;
            // i_ points at the flag byte of the first parameter: right after the header, or one
            // byte further when a status byte is present. Example: LenHead 6 and type 1 give i_ =
            // 7.
            if (type_db < 3) i_++;      //отделяем статус
            string S_in;
            if (type_db != 3)
            {
                // Logical devices bound to this database are walked in ascending Id and their
                // parameters in ascending ID_Par; the byte layout of the reply is decoded in this
                // order, so changing the sorting shifts every value.
                XPCollection T_In = dbc.Get_Collection(typeof(DB_In_LogDev), "Id_DB", index.ToString());
                SortingCollection sc1 = new SortingCollection();
                sc1.Add(new SortProperty("Id", DevExpress.Xpo.DB.SortingDirection.Ascending));
                SortingCollection sc2 = new SortingCollection();
                sc2.Add(new SortProperty("ID_Par", DevExpress.Xpo.DB.SortingDirection.Ascending));
                T_In.Sorting = sc1;
                foreach (DB_In_LogDev DI in T_In)
                {
                    S_in = DI.Id_LD.Id_F.Idx.ToString() + "." + DI.Id_LD.Id_F.FName;
                    int Id_F = DI.Id_LD.Id_F.Id;
                    string S_ld = DI.Id_LD.Idx.ToString() + "." + DI.Id_LD.L_Id.Name;
                    int Id_L = DI.Id_LD.Id;
                    XPCollection T_Par = dbc.Get_Collection(typeof(L_Parameters), "Id_L", Id_L.ToString());
                    T_Par.Sorting = sc2;
                    foreach (L_Parameters ld in T_Par)
                    {
                        // Only selected parameters take space in the record; each has one flag
                        // byte at result[i_] followed by Len value bytes.
                        if (ld.IsSelect)
                        {
                            DBView1Record r1 = new DBView1Record(dbc._MainSession);
                            r1.Id = Id_Zap++;
                            r1.Id_F = Id_F;
                            r1.Id_L = Id_L;
                            r1.Name = ld.ID_Par.Name;
                            r1.Name_F = S_in;
                            r1.Name_L = S_ld;
                            r1.Par_Len = ld.ID_Par.Len;
                            r1.Par_Type = (short)ld.ID_Par.Id_Type.id_type;
                            byte[] array1 = new byte[0];
                            S_out = "";
                            // Copies value bytes i_+1 to i_+Len and their hex text into S_out.
                            // Example: i_ = 7 and Len 2 read result[8] and result[9], and i_ then
                            // becomes 10.
                            for (int i = i_ + 1; i < i_ + 1 + ld.ID_Par.Len; i++)
                            {
                                array1 = array1.Concat(new byte[] { result[i] }).ToArray();
                                S_out += result[i].ToString("X2");
                            }
                            // The value is shown decoded by its parameter type, followed by the
                            // raw hex in brackets.
                            r1.ValPar = mainForm.DeCodeResult2Str(array1, ld.ID_Par.Id_Type.id_type) + " (" + S_out + ")";
                            r1.Flag = result[i_].ToString();

                            T_DBView1Record.Add(r1);


                            i_ += ld.ID_Par.Len + 1;
                        }
                    }
                    // Changes are committed once per logical device, after all its selected
                    // parameters have been added.
                    dbc.Commit();
                }
            }
            else        //Раскодируем журнал
            {
                {
                    // The 24 event codes pair by position with the 24 names in name_err below, so
                    // both arrays must keep the same order and length.
                    byte[] err_code = new byte[] {0x80, 0x81,  0x82, 0x86, 0x87, 
                        0x91, 0x9E, 0x9F, 0xA0, 0xA1, 0xA2,
                        0xA3, 0xA4, 0xA5, 0xA6, 0xA7, 0xA8,
                        0xA9, 0xAA, 0xAB, 0xAC, 0xAD, 0x8E,
                        0x94
                    };
                    //Код события
                    DBView1Record r1 = new DBView1Record(dbc._MainSession);
                    r1.Id = Id_Zap++;
                    r1.Id_F = 0;
                    r1.Id_L = 0;
                    r1.Name = "Код события";
                    r1.Name_F = "Регистратор";
                    r1.Name_L = "Журнал событий";
                    r1.Par_Len = 1;
                    r1.Par_Type = 0;
                    // In a log record the event code is at byte 6, right after the six timestamp
                    // bytes.
                    r1.ValPar = result[6].ToString("X2");
                    r1.Flag = "3";
                    T_DBView1Record.Add(r1);
                    dbc.Commit();

                    //Название
                    string[] name_err = new string[] { "Рестарт",
                        "Изменение режима работы",
                        "Запись в EEPROM",
                        "Результаты тестирования",
                        "Сбой часов",
                        "Ошибка рассылки (Опционально)",
                        "Ошибка низкоуровневого чтения/записи по i2c",
                        "Ошибка низкоуровневого чтения/записи по spi1",
                        "Ошибка низкоуровневого чтения/записи по spi2",
                        "Ошибка БД: crc eeprom зоны 1 не совпала",
                        "Ошибка БД: crc eeprom зоны 2 не совпала",
                        "Ошибка БД: обращение в запрещённую область данных",
                        "Ошибка БД: ошибка при обращении к RAM",
                        "Ошибка БД: ошибка при обращении к FLASH",
                        "Ошибка БД: ошибка при обращении к EEPROM",
                        "Ошибка БД: база не содержит указанный индекс записи",
                        "Ошибка БД: не поддерживаемый тип базы данных",
                        "Ошибка БД: индекс базы вне количества баз",
                        "Ошибка БД: не совпал параметр блока памяти RAM с блоком EEPROM",
                        "Ошибка БД: не верный входной параметр функции",
                        "Ошибка БД: искомый индекс базы не найден",
                        "Ошибка БД: истекло время ожидания доступа к базе",
                        "Обновление ПО",
                        "Статус выполнения инициализации"
                    };
                    r1 = new DBView1Record(dbc._MainSession);
                    r1.Id = Id_Zap++;
                    r1.Id_F = 0;
                    r1.Id_L = 0;
                    r1.Name = "Название события";
                    r1.Name_F = "Регистратор";
                    r1.Name_L = "Журнал событий";
                    r1.Par_Len = 1;
                    r1.Par_Type = 0;
                    // An event code not found in err_code gets the generic "unknown event" name
                    // instead of indexing name_err.
                    int i=Array.IndexOf(err_code, result[6]);
                    if (i >= 0) r1.ValPar = name_err[i];
                    else        r1.ValPar="Неизвестное событие";
                    r1.Flag = "3";
                    T_DBView1Record.Add(r1);
                    dbc.Commit();

                    //Доп.инфо
                    r1 = new DBView1Record(dbc._MainSession);
                    r1.Id = Id_Zap++;
                    r1.Id_F = 0;
                    r1.Id_L = 0;
                    r1.Name = "Доп.информация";
                    r1.Name_F = "Регистратор";
                    r1.Name_L = "Журнал событий";
                    r1.Par_Len = 8;
                    r1.Par_Type = 0;
                    // The 8 bytes passed from offset 7 are the additional event data, shown as hex
                    // here and decoded in the next row.
                    r1.ValPar = Bytes2HexString(SubArray(result, 7, 8));
                    r1.Flag = "3";
                    T_DBView1Record.Add(r1);
                    dbc.Commit();

                    //Расшифровка
                    r1 = new DBView1Record(dbc._MainSession);
                    r1.Id = Id_Zap++;
                    r1.Id_F = 0;
                    r1.Id_L = 0;
                    r1.Name = "Расшифровка доп.информации";
                    r1.Name_F = "Регистратор";
                    r1.Name_L = "Журнал событий";
                    r1.Par_Len = 8;
                    r1.Par_Type = 0;
                    r1.ValPar = Get_DecodError(result[6], SubArray(result, 7, 8), err_code);
                    r1.Flag = "3";
                    T_DBView1Record.Add(r1);
                    dbc.Commit();
                }
            }
            // Groups are expanded and the grid focused so the new rows are visible at once.
            gridView1.ExpandAllGroups();
            gridView1.Focus();
        }
		/// <summary>
		/// Чтение записи из НБД
		/// </summary>
		private void n_Record_ValueChanged(object sender, System.EventArgs e)
		{
            // Every change of the record number triggers a fresh device read with need_access set
            // to true.
            ReadDBRecord(true);
		}



        /// <summary>
        /// разбор истории 
        /// </summary>
        /// <param name="Data"> байтовая последовательность</param>
        /// <param name="Start"> начальный байт в последовательности </param>
        /// <param name="CountPar">количество байт для разбора</param>
        public DateTime Get_DateTime(byte[] Data, int Start = 0, int CountPar = 6)
        {           
            string[] arr1   = new string[6] { "2000", "1", "1", "0", "0", "0" };
            arr1[0] = (2000+mainForm.BCDArrayToInt(new byte[] { Data[Start] })).ToString();        //Год
            for (int i = 1; i < CountPar; i++)
                arr1[i] = mainForm.BCDArrayToInt(new byte[] { Data[++Start] }).ToString();
           
            DateTime result;
            if (DateTime.TryParse(arr1[0] + '-' + arr1[1] + '-' + arr1[2] + ' ' + arr1[3] + ':' + arr1[4] + ':' + arr1[5], out result)) return result;
            return DateTime.Today;
        }

        /// <summary>
        /// Декод ошибки
        /// </summary>
        private string Get_DecodError(byte Code, byte[] Data, byte[] ErrCode)
        {
            string result = string.Empty;
            if (Array.IndexOf(ErrCode, Code) < 0) return result;
            switch (Code)
            {               
                // The restart time is taken from bytes 0–5 and the restart cause from byte 6;
                // values other than 0–2 fall into "cause not set".
                case 0x80:      //Рестарт
                    result=Get_DateTime(Data).ToString();
                    switch (Data[6])
                    {
                        case 0: result += " по питанию"; break;
                        case 1: result += " программный"; break;
                        case 2: result += " супервизор"; break;
                        default: result += " причина не установлена"; break;
                    }
                    break;
                case 0x81:      //Изменение режима работы
                    result = "Режим: ";
                    // Mode values or causes without a case add nothing, which leaves only the
                    // label text.
                    switch (Data[0])
                    {
                        case 0: result += "рабочий"; break;
                        case 1: result += "технологический"; break;
                        case 2: result += "аварийный"; break;
                    }
                    result += ". Причина: ";
                    switch (Data[1])
                    {
                        case 0: result += "не известна"; break;
                        case 1: result += "перемычка Tech"; break;
                        case 2: result += "интерфейсная команда"; break;
                        case 4: result += "инициатива регистратора"; break;
                    }
                    break;
                case 0x82:      //Запись в EEPROM
                    // Start and end addresses are two 32-bit values at offsets 0 and 4, written in
                    // hex ("X2" sets a minimum of two digits only).
                    result = "Начальный адрес: " + System.BitConverter.ToUInt32(Data, 0).ToString("X2");
                    result += ". Конечный адрес: " + System.BitConverter.ToUInt32(Data, 4).ToString("X2");
                    break;
                case 0x86:      //Результаты тестирования
                    // Four 16-bit counters fill all 8 bytes, at offsets 0, 2, 4 and 6.
                    result = "swe: " + System.BitConverter.ToUInt16(Data, 0).ToString();
                    result += " hwe: " + System.BitConverter.ToUInt16(Data, 2).ToString();
                    result += " err: " + System.BitConverter.ToUInt16(Data, 4).ToString();
                    result += " anywhere: " + System.BitConverter.ToUInt16(Data, 6).ToString();
                    break;
                case 0x87:      //сбой часов
                    result=Get_DateTime(Data).ToString()+" код:"+Data[6].ToString("X2");
                    break;
                case 0x91:      //Ошибка рассылки
                    result = "Индекс модуля рассылки: " + System.BitConverter.ToUInt16(Data, 0).ToString();
                    result += ". Индекс невыполненного фрейма: " + Data[2].ToString("X2");
                    break;
                // These three codes share one layout: the error at byte 0 and the aggregate error
                // at byte 1.
                case 0x9E:
                case 0x9F:
                case 0xA0:
                    result = "err: " + Data[0].ToString("X2");
                    result += ". errall: " + Data[1].ToString("X2");
                    break;

                default: result = string.Empty;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Concatenates each byte as two uppercase hex digits; an empty array gives an empty
        /// string.
        /// </summary>
        public string Bytes2HexString(byte[] Data)
        {
            string result = string.Empty;
            for (int i = 0; i < Data.Count(); i++)
                result += Data[i].ToString("X2");
            return result;
        }


        /// <summary>
        /// Any change of this radio button enables the cell OK and cancel buttons.
        /// </summary>
        private void rb_MB_Cell_Ind_CheckedChanged(object sender, System.EventArgs e)
        {
            b_Cell_OK.Enabled = b_Cell_No.Enabled = true;
        }

        /// <summary>
        /// Opens DB_Select in mode 20, passing the current database Id (from the Tag) and the
        /// parameter value when one is already set. The dialog returns its choice in ReturnSelect.
        /// </summary>
        private void b_DInp_Select_Click(object sender, System.EventArgs e)
        {
            ReturnSelect = string.Empty;
            DB_Select F;
            if (t_NBD_DI.Text == "") F = new DB_Select(this, 20, 0, 0);
            else F = new DB_Select(this, 20, int.Parse(t_NBD_DI.Tag.ToString()), int.Parse(t_ParVal_DI.Text));
            F.ShowDialog();
            if (F.DialogResult == DialogResult.OK && ReturnSelect != string.Empty)
            {
                // A discrete-input choice has the form "dbId|value" with no '/'; for example
                // "12|5" gives database Id 12 and value 5.
                if (ReturnSelect.IndexOf('|') != -1 && ReturnSelect.IndexOf('/') == -1)
                {
                    string[] TempSelect = new string[2] { ReturnSelect.Substring(0, ReturnSelect.IndexOf('|')), RegId.ToString() };
                    string str1 = ReturnSelect.Substring(ReturnSelect.IndexOf('|') + 1, ReturnSelect.Length - (TempSelect[0].Length + 1));
                    DB nbd = (DB)T_DB.Lookup(Int32.Parse(TempSelect[0]));
                    if (nbd == null)
                    {
                        MessageBox.Show("Ошибка поиска базы", "Ошибка");
                        return;
                    }
                    // The row editor's maximum is the record count of the chosen database. The Tag
                    // keeps the database Id while the text shows its device Idx from Get_DBIndx.
                    N_NumRow_DI.Maximum = nbd.RecCount;
                    t_NBD_DI.Tag = TempSelect[0];
                    int j=Get_DBIndx(Int32.Parse(TempSelect[0]));
                    t_NBD_DI.Text = j.ToString();
                    t_ParVal_DI.Text = str1;
                    b_DI_OK.Enabled = b_DI_No.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens DB_Select in mode 30; a register choice must contain '|', '/' and '_'.
        /// </summary>
        private void b_MBRegSelect_Click(object sender, System.EventArgs e)
        {
            ReturnSelect = string.Empty;
            DB_Select F;
            if (t_NDB_Reg.Text == "") F = new DB_Select(this, 30, 0, 0);
            else F = new DB_Select(this, 30, int.Parse(t_NDB_Reg.Tag.ToString()), int.Parse(t_ParVal_Reg.Text));
            F.ShowDialog();
            if (F.DialogResult == DialogResult.OK && ReturnSelect != string.Empty)
            {
                if (ReturnSelect.IndexOf('|') != -1 && ReturnSelect.IndexOf('/') != -1 && ReturnSelect.IndexOf('_') != -1)
                {
                    // Splits "a|b/c_d" by taking lengths from earlier parts, which assumes that
                    // order. "7|12/2_3" gives s = 7 (database Id), s1 = 12 (value), s2 = 2
                    // (length) and s3 = 3 (parameter type Id).
                    string s = ReturnSelect.Substring(0, ReturnSelect.IndexOf('|'));
                    string s1 = ReturnSelect.Substring(ReturnSelect.IndexOf('|') + 1, ReturnSelect.IndexOf('/') - (s.Length + 1));
                    string s2 = ReturnSelect.Substring(ReturnSelect.IndexOf('/') + 1, ReturnSelect.IndexOf('_') - (s.Length + s1.Length + 2));
                    string s3 = ReturnSelect.Substring(ReturnSelect.IndexOf('_') + 1, ReturnSelect.Length - (s.Length + s1.Length + s2.Length + 3));
                    int Id = Int32.Parse(s3);
                    ParamType pt = (ParamType)T_ParamType.Lookup(Id);
                    // If the type Id is not in T_ParamType, the method returns without touching
                    // the editors.
                    if (pt == null) return;
                    t_BDLen.Text = s2;
                    t_ParVal_Reg.Text = s1;
                    t_NDB_Reg.Text = Get_DBIndx(Int32.Parse(s)).ToString();
                    t_NDB_Reg.Tag = s;
                    t_BDType.Text = s3 + "-" + pt.EnName;
                    b_Reg_OK.Enabled = b_Reg_No.Enabled = true;
                }
            }
        }

        /// <summary>
        /// When the text does not parse as a float under the current culture, both '.' and ',' are
        /// replaced by the culture's decimal separator. With separator ',' the text "1.5" becomes
        /// "1,5"; the text is not parsed again afterwards.
        /// </summary>
        private void C0_Validated(object sender, System.EventArgs e)
        {
            float result;
            string s = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            if (!float.TryParse((sender as TextBox).Text, out result))
            {
                (sender as TextBox).Text = (sender as TextBox).Text.Replace('.', s[0]);
                (sender as TextBox).Text = (sender as TextBox).Text.Replace(',', s[0]);
            }
        }

        /// <summary>
        /// Sends command 32 and expects a 23-byte reply: byte 0 and then eleven 16-bit values at
        /// offsets 1 to 21, each multiplied by 8 into the editors. Command 37 must then return 4
        /// bytes.
        /// </summary>
        private void b_ReadMemSize_Click(object sender, System.EventArgs e)
        {
            byte[] result = new byte[0];

            writeClass.WriteToPort(32, true, 1);
           
            // writeClass.WriteToPort leaves its outcome in data.codeError and data.resultReadPort,
            // so they are read right after the call.
            if (data.codeError != 0)
            {
                MessageBox.Show(ProtocolRCC.InterpretationError(), "Ошибка");
                return;
            }else result = data.resultReadPort;
            

            if (result.Length != 23)
            {
                MessageBox.Show("Полученые данные некорректны (длина записи не совпадает с ожидаемой)", "Ошибка");
                return;
            }
            SRAM.Value = result[0] * 8; 
            I2C_1.Value = BitConverter.ToUInt16(result, 1) * 8;
            I2C_2.Value = BitConverter.ToUInt16(result, 3) * 8;
            I2C_3.Value = BitConverter.ToUInt16(result, 5) * 8;
            I2C_4.Value = BitConverter.ToUInt16(result, 7) * 8;
            SPI1_1.Value = BitConverter.ToUInt16(result, 9) * 8;
            SPI1_2.Value = BitConverter.ToUInt16(result, 11) * 8;
            SPI1_3.Value = BitConverter.ToUInt16(result, 13) * 8;
            SPI1_4.Value = BitConverter.ToUInt16(result, 15) * 8;
            SPI2_1.Value = BitConverter.ToUInt16(result, 17) * 8;
            SPI2_2.Value = BitConverter.ToUInt16(result, 19) * 8;
            SPI2_3.Value = BitConverter.ToUInt16(result, 21) * 8;

            writeClass.WriteToPort(37, true, 1);
            if (data.codeError != 0)
            {
                MessageBox.Show(ProtocolRCC.InterpretationError(), "Ошибка");
                return;
            }else  result = data.resultReadPort;
            if (result.Length != 4)
            {
                MessageBox.Show("Полученые данные (доступная паямять CPU RAM) некорректны (длина записи не совпадает с ожидаемой)", "Ошибка");
                return;
            }
            // Integer division: a free value of 8192 is shown as 8.
            SRAM_Free.Value = BitConverter.ToUInt16(result, 0) / 1024;
         }

        /// <summary>
        /// Rebuilds MB_tree with three roots named Root_Cell, Root_DI and Root_Reg. Child names
        /// take a type prefix and the record Id, and GetMBType reads the root suffix later.
        /// </summary>
        private void CreateMBTree()
        {
            MB_tree.Nodes.Clear();
            TreeNode CommPortPref = new TreeNode();
            CommPortPref.Name = "Root_Cell";
            CommPortPref.Text = "Логические ячейки";
            MB_tree.Nodes.Add(CommPortPref);
            CommPortPref = new TreeNode();
            CommPortPref.Name = "Root_DI";
            CommPortPref.Text = "Дискретные входы";
            MB_tree.Nodes.Add(CommPortPref);
            CommPortPref = new TreeNode();
            CommPortPref.Name = "Root_Reg";
            CommPortPref.Text = "Регистры хранения";
            MB_tree.Nodes.Add(CommPortPref);

            TreeNode pp;
            string s3 = string.Empty;
           
            pp = (TreeNode)MB_tree.Nodes["Root_Cell"];
            foreach (MB_Cell mc in T_MB_Cell)
            {
                CommPortPref = new TreeNode();
                CommPortPref.Name = "Cell_" + mc.Id.ToString();
                s3 = "№" + mc.Idx.ToString();
                // A cell of CType 0 treats Atr1 as a database Id and shows that database's Idx;
                // any other type shows Atr1 as an address.
                if (mc.CType == 0) s3 += " (база №"; else s3 += " (адрес ";
                s3 += (mc.CType == 0 ? Get_DBIndx(Int32.Parse(mc.Atr1)).ToString() : mc.Atr1) + ")";
                CommPortPref.Text = s3;
                pp.Nodes.Add(CommPortPref);
            }
            pp = (TreeNode)MB_tree.Nodes["Root_DI"];
            foreach (MB_DInp di in T_MB_DInp)
            {
                CommPortPref = new TreeNode();
                CommPortPref.Name = "DI_" + di.Id.ToString();
                s3 = "№" + di.Idx.ToString();
                // GetParamByOff returns the parameter text for database and offset; element 1 is
                // shown before element 0.
                string[] S1=GetParamByOff(di.NDB,Int32.Parse(di.Atr1));
                s3 += " (база №" + Get_DBIndx(di.NDB).ToString() +" / "+ S1[1]+ " / "+ S1[0] +")";
                CommPortPref.Text = s3;
                pp.Nodes.Add(CommPortPref);
            }
            pp = (TreeNode)MB_tree.Nodes["Root_Reg"];
            int currentAdr = 0;
            int Len = 0;
            int NumL = 0;
            foreach (MB_Reg mr in T_MB_Reg)
            {
                CommPortPref = new TreeNode();
                CommPortPref.Name = "Reg_" + mr.Id.ToString();
                // Register addresses are cumulative from 0, each node showing the start before its
                // RegLen is added. Lengths 2 and 1 show addresses 0 and 2, and the next node
                // starts at 3.
                s3 = "Адр:" + currentAdr.ToString();
                Len=NumL = mr.RegLen;
                currentAdr += Len;
                string[] S1 = GetParamByOff(mr.BDInd, mr.ParOff);
                s3 += " (база №" + Get_DBIndx(mr.BDInd).ToString() + " / "+ S1[1]+" / "+ S1[0] +")";
                CommPortPref.Text = s3;
                pp.Nodes.Add(CommPortPref);
            }
        }

        /// <summary>
        /// Climbs to the level-0 root and returns the part of its name after the first '_'; for any
        /// node under Root_Reg this gives "Reg".
        /// </summary>
        private string GetMBType(TreeNode SelNod)
        {
            string result = string.Empty;
            TreeNode Tp = SelNod;
            while(Tp.Level>0)
                Tp = Tp.Parent;
            result = Tp.Name.Substring(Tp.Name.IndexOf("_") + 1, Tp.Name.Length -1 - Tp.Name.IndexOf("_"));
            return result;
        }

        private void MB_tree_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right click selects the node under the pointer, so code reading
            // MB_tree.SelectedNode sees the clicked node. A click on empty space sets it to null.
            if (e.Button == MouseButtons.Right)
            {
                MB_tree.SelectedNode = MB_tree.GetNodeAt(e.Location);
            }
        }

        /// <summary>
        /// Maps a DB record key to the device-side database Idx, returning -1 when no record has
        /// that key.
        /// </summary>
        private int Get_DBIndx(int DBId)
        {
             DB rec = (DB)T_DB.Lookup(DBId);
            if (rec != null) return rec.Idx;
            return -1;
        }
	}
}
