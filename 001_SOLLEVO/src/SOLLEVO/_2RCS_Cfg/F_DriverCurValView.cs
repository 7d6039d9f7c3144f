/*
 * Reads the current parameter values of one logical device and shows them in a grid. Load fills
 * the CurVal table from the stored parameter records and builds a default selection bit string.
 * The start button packs the chosen selection into mBitF, optionally wraps it with stored hex
 * blocks, then polls once or starts timer-driven polling. Each poll stages a command and payload
 * in fields of data, runs the read through a modal dialog, checks the reply and spreads its bytes
 * over the rows in Id order. The Tag of b_Start, "0" or "1", records whether repeated polling is
 * running.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using DevExpress.Xpo;
using SOLLEVO._2RCS_DB;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_DriverCurValView : Form
    {
        private DBMClass dbc;
        /// <summary>
        /// DefBitStr holds one '0' or '1' per parameter, taken from the stored IsSelect flags.
        /// HandBitStr holds the selection edited by hand, which is used when the second radio item
        /// is chosen.
        /// </summary>
        private string DefBitStr = string.Empty;
        private string HandBitStr = string.Empty;
        /// <summary>
        /// This is the sum of the Len values added in Load. The expected reply length adds one
        /// status byte per parameter and one leading result byte to it.
        /// </summary>
        private int AllParLen = 0;
        private byte[] DetailedParams = new byte[0];
        /// <summary>
        /// The packed selection mask built in b_Start_Click. Opros appends it to the payload, or
        /// sends it as the whole payload when CE_TypeRead is checked.
        /// </summary>
        private byte[] mBitF = new byte[0];
        private F_SetConfig F_SC;

        byte Chanel = 0; //используемый канал
        ushort Log_Id = 0;//Id логического устройства
        ushort Log_Ind = 0;//индивидуальный адрес логического устройства
        int RegId = 0;//Id регена
        /// <summary>
        /// Log_Ind is not passed in here; Load takes it from the first parameter record.
        /// </summary>
        public F_DriverCurValView(DBMClass _dbc, byte _Chanel, ushort _LogId, int _RegId)
        {
            InitializeComponent();
            dbc = _dbc;
            Chanel = _Chanel;
            Log_Id = _LogId;
            RegId = _RegId;
            F_SC = new F_SetConfig(dbc, (ushort)RegId, "");
        }

        //закрыть
        private void b_Close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        private void F_DriverCurValView_Load(object sender, System.EventArgs e)
        {
            //Заполняю список параметров
            DefBitStr = string.Empty;
            DataRow nRec;
            SortingCollection SCDriverParameters = new SortingCollection();
            // The records are ordered by ID_Par so that bit position i of DefBitStr belongs to the
            // i-th parameter.
            SCDriverParameters.Add(new SortProperty("ID_Par",DevExpress.Xpo.DB.SortingDirection.Ascending));
            XPCollection tmpDriverParameters = dbc.Get_Collection(typeof(L_Parameters), "Id_L", Log_Id.ToString());
            tmpDriverParameters.Sorting = SCDriverParameters;
            foreach (L_Parameters _L_Param in tmpDriverParameters)
            {
                // Appends one character per parameter, so the string length equals the parameter
                // count.
                if (_L_Param.IsSelect) DefBitStr += "1";
                else DefBitStr += "0";
                nRec = dS_map.Tables["CurVal"].NewRow();
                nRec["Id"] = _L_Param.ID_Par.Id.ToString();
                nRec["Name_Par"] = _L_Param.ID_Par.Name;
                nRec["Len"] = _L_Param.ID_Par.Len.ToString();
                // This type code is later passed to DeCodeResult2Str to turn the raw bytes into
                // text.
                nRec["Type_Par"] = (byte)_L_Param.ID_Par.Id_Type.id_type;
                nRec["Selected_Par"] = _L_Param.IsSelect;
                //Посчитаю длину поля значений параметров. (Потом в неё добавлю размер байтов качества для каждого параметра)
                AllParLen += _L_Param.ID_Par.Len;
                dS_map.Tables["CurVal"].Rows.Add(nRec);
                dS_map.Tables["CurVal"].AcceptChanges();
            }

            // Opros and both selection loops walk this Id-sorted view. Its order decides which
            // reply bytes and which bit position belong to which row.
            dS_map.Tables["CurVal"].DefaultView.Sort = "Id";
            
            //Определяю индивидуальный адрес логического устройства
            Log_Ind = (ushort)((L_Parameters)tmpDriverParameters[0]).Id_L.SIdx;

            // The hand-edited selection starts as a copy of the stored one.
            HandBitStr = DefBitStr;
        }

        /// <summary>
        /// Builds the request, runs the read, validates the reply and writes the status and value
        /// into each row.
        /// </summary>
        private void Opros()
        {
            this.Cursor = Cursors.WaitCursor;
            DateTime Time_In = DateTime.Now;

            byte _command;//команда, посылаемая устройству при любом опросе
            byte[] CurPams;//массив данных каждой посылки
            XPCollection tmpDriverParameters = dbc.Get_Collection(typeof(L_Parameters), "Id_L", Log_Id.ToString());
            int CountParam = tmpDriverParameters.Count;//Количество параметров
            //Определяю индивидуальный адрес логического устройства
            byte[] bLogInd = BitConverter.GetBytes(Log_Ind);
            //Формирую массив данных каждой посылки. Саму команду подставляем потом.
            CurPams = new byte[] { Chanel, bLogInd[0], bLogInd[1] };
            // The predefined set sends 0x81 with only the channel and address. The arbitrary set
            // sends 0x82 with the mask appended.
            if (RG_TypeParameters.SelectedIndex == 0)
            {
                _command = 0x81;
            }
            else
            {
                _command = 0x82;
                CurPams = CurPams.Concat(mBitF).ToArray();
            }


            //если включено "игнорировать в EEPROM", то посылают команду со смещённым кодом
            if (CE_TypeRead.Checked)
            {
                // This overrides both earlier choices. The command becomes 0x80 and the payload is
                // mBitF alone, without the channel or address bytes.
                _command = 0x80;
                CurPams = mBitF;
            }

            // These must be set before the dialog is shown, because the read for
            // activity.ReadCurrentDriver uses them.
            data.TempArrayForDifferent = CurPams;
            data.TempNeedAccess = true;
            data.TempCommand = _command;

            readWriteMemory fReadWriteMemory = new readWriteMemory(activity.ReadCurrentDriver, "Чтение данных из драйвера.", null);
            // ShowDialog blocks until the read ends. The outcome is left in data.codeError and
            // data.dataListReadPort.
            fReadWriteMemory.ShowDialog();
                        
            // Transport errors return here without stopping the timer, so repeated polling goes
            // on.
            if (data.codeError != 0)
            {                
                Time_Out(Time_In);
                MessageBox.Show(ProtocolRCC.InterpretationError());
                return; 
            }
            else if (data.dataListReadPort.Count < 2)
            {
                Time_Out(Time_In);
                MessageBox.Show("Команда вернула не полный ответ.", "Опрос устройства");
                return; 
            }
            // The second received packet is the reply.
            byte[] _ResultMassiv = data.dataListReadPort[1];            

            //проверка ошибки
            string tstrError = string.Empty;
            // Byte 0 is a result code; any nonzero value becomes an error text.
            if (_ResultMassiv[0] != 0x00)
            {
                switch (_ResultMassiv[0])
                {
                    case 0x01:
                        tstrError = "Нет связи с устройством";
                        break;
                    case 0x02:
                        tstrError = "Неизвестный код устройства";
                        break;
                    case 0x03:
                        tstrError = "Ошибка открытия маршрута";
                        break;
                    case 0x04:
                        tstrError = "Ошибка инициализации канала";
                        break;
                    default:
                        tstrError = "Неизвестная ошибка";
                        break;
                }
            }

            //проверка длины ответа
            if (tstrError == string.Empty && _ResultMassiv.Length != (AllParLen + CountParam + 1))
                tstrError = "Длина ответа не совпадает с ожидаемой";
            // The expected length is AllParLen plus CountParam plus 1. For example, three
            // parameters of Len 2, 4 and 1 give 7 + 3 + 1 = 11 bytes. CountParam comes from a
            // fresh query, while AllParLen comes from Load.
            if (tstrError != string.Empty)
            {
                // Resets the button to its idle state, so timer1_Tick does not re-enable the timer
                // and the next click starts polling again.
                if (CB_Period.Checked)
                {
                    //выключаю обновлятель показаний                    
                    timer1.Stop();
                    timer1.Enabled = false;                    
                    b_Start.Tag = "0";
                    b_Start.Text = "Показать/обновить";
                }
                Time_Out(Time_In);
                MessageBox.Show(tstrError);
                return;
            }
            //Распределяем полученные данные по грид
            int ind = 1;
            DataRow CurDRow;
            // ind starts at 1, past the result byte. Each row takes one status byte and then Len
            // value bytes. With Len 2 and 4, row one has its status at 1 and its value at 2 to 3,
            // row two has its status at 4 and its value at 5 to 8, and ind ends at 9.
            foreach (DataRowView dataRowView in dS_map.Tables["CurVal"].DefaultView)
            {
                CurDRow = dataRowView.Row;
                //Байт качетсва
                CurDRow["Status"] = _ResultMassiv[ind];
                byte[] CurVal = new byte[Int32.Parse(CurDRow["Len"].ToString())];
                Array.Copy(_ResultMassiv, ind + 1, CurVal, 0, CurVal.Length);
                CurDRow["Val_Par"] = mainForm.DeCodeResult2Str(CurVal, Int32.Parse(CurDRow["Type_Par"].ToString()));
                // BitConverter.ToString writes the bytes as dash-separated hex pairs, such as
                // "0A-FF".
                CurDRow["Val_ParHex"] = BitConverter.ToString(CurVal);
                ind += Int32.Parse(CurDRow["Len"].ToString()) + 1;//1 - байт качества
                dS_map.Tables["CurVal"].AcceptChanges();
            }
            Time_Out(Time_In);
        }

        /// <summary>
        /// Restores the cursor and shows the elapsed time as seconds and tenths. Hours are ignored,
        /// so 1 min 5.37 s shows as "65.3".
        /// </summary>
        private void Time_Out(DateTime tb)
        {
            this.Cursor = Cursors.Default;
            DateTime _tTime_Out = System.DateTime.Now;
            TimeSpan ts = _tTime_Out.Subtract(tb);
           
            l_time.Text = (ts.Minutes * 60 + ts.Seconds).ToString() + "." + (ts.Milliseconds / 100).ToString();
        }

        /// <summary>
        /// With Tag "0" this builds the mask and starts polling; with Tag "1" it stops repeated
        /// polling.
        /// </summary>
        private void b_Start_Click(object sender, System.EventArgs e)
        {
            label2.Visible = l_time.Visible = true;            
            DataRow CurDRow;
            string tstr_4_inv = DefBitStr; 
            string tstr_4;
            //определяем байты с битовой посылкой параметров
            int ByteLen = DefBitStr.Length / 8;
            if (DefBitStr.Length % 8 != 0) ByteLen++;
            if ((string)b_Start.Tag == "0")
            {
                //Сбрасываем параметры, если выбран тип и сделанны изменения
                if(RG_TypeParameters.SelectedIndex == 1)
                {
                    // Copies each row's checkbox into the matching position of HandBitStr, in view
                    // order.
                    int iCurChar = 0;
                    char c_4 = '0';                    
                    tstr_4 = HandBitStr;                 
                    foreach (DataRowView dataRowView in dS_map.Tables["CurVal"].DefaultView)
                    {
                        CurDRow = dataRowView.Row;
                        // Only the text "False" counts as unselected; any other value, including
                        // an empty cell, gives '1'.
                        if (CurDRow["Selected_Par"].ToString() == "False") c_4 = '0';
                        else c_4 = '1';
                        tstr_4 = ReplaceCharInStringByIndex(tstr_4, iCurChar++, c_4);
                    }
                    HandBitStr = tstr_4; 
                    tstr_4_inv = HandBitStr;
                }                
                //делаем из строки parametrs представление в двоичной форме в байтах (биты инвертируем)
                mBitF = new byte[ByteLen];
                // Each 8-character slice goes through StringRevers and then Bin2Byte to make one
                // byte. The last slice may be shorter; 10 characters give slices 0 to 7 and 8 to
                // 9.
                for (int i = 0; i < ByteLen; i++)
                {
                    if ((i * 8 + 8) > tstr_4_inv.Length)
                        tstr_4 = tstr_4_inv.Substring(i * 8);
                    else
                        tstr_4 = tstr_4_inv.Substring(i * 8, 8);
                    tstr_4 = mainForm.StringRevers(tstr_4);
                    mBitF[i] = F_SC.Bin2Byte(tstr_4);
                }
                
                //формирую блок для подстановки уставки и стираниия старгой
                if (CE_TypeRead.Checked)
                {
                    string strHexBLockPar = "";
                    string strHexBLockPeriod = "";

                    // Repeats until both stored hex strings are non-empty, recompiling the project
                    // blocks whenever either is missing. It returns without polling if either
                    // lookup does not yield exactly one record.
                    bool tbl1 = true;
                    while (tbl1)
                    {
                        XPCollection tmpDriverParameters = dbc.Get_Collection(typeof(L_Devices), "Id", Log_Id.ToString());
                        if (tmpDriverParameters.Count != 1)
                            return;
                        strHexBLockPar = ((L_Devices)tmpDriverParameters[0]).BString;
                        int id_u = ((L_Devices)tmpDriverParameters[0]).Id_F.Id;
                        tmpDriverParameters = dbc.Get_Collection(typeof(F_devices), "Id", id_u.ToString());
                        if (tmpDriverParameters.Count != 1)
                            return;
                        strHexBLockPeriod = ((F_devices)tmpDriverParameters[0]).BString;
                        if (strHexBLockPar == "" || strHexBLockPeriod == "" || strHexBLockPar == null || strHexBLockPeriod == null)
                        {
                            F_SC.ReindexProject(false, RegId);
                            F_SC.F_Devices_Compil();
                            F_SC.L_devices_Compil();
                        }
                        else
                        {
                            tbl1 = false;
                        }
                    }

                    byte[] BLockPar = mainForm.HexStringToBytes(strHexBLockPar);
                    byte[] BLockPeriod = mainForm.HexStringToBytes(strHexBLockPeriod);

                    // The mask bytes overwrite the tail of BLockPar, aligned to its end. A 2-byte
                    // mask over a 6-byte block replaces indexes 4 and 5.
                    if (RG_TypeParameters.SelectedIndex == 1)
                    {
                        for (int i = 0; i < mBitF.Length; i++)
                            BLockPar[BLockPar.Length - i - 1] = mBitF[mBitF.Length - i - 1];
                    }

                    // The payload becomes a 2-byte length of the period block, the period block, a
                    // 2-byte length of the parameter block, and the parameter block. Blocks of 4
                    // and 6 bytes give 2 + 4 + 2 + 6 = 14 bytes.
                    mBitF = BitConverter.GetBytes((UInt16)BLockPeriod.Length);
                    mBitF = mBitF.Concat(BLockPeriod).ToArray();
                    mBitF = mBitF.Concat(BitConverter.GetBytes((UInt16)BLockPar.Length)).ToArray();
                    mBitF = mBitF.Concat(BLockPar).ToArray();
                }

                // Calling the tick handler at once makes the first poll happen without waiting a
                // full interval.
                if (this.CB_Period.Checked)
                {
                    b_Start.Tag = "1";
                    this.b_Start.Text = "Остановить";
                    timer1.Enabled = true;
                    timer1_Tick(sender, e);
                }
                else
                {
                    Opros();
                }
            }
            else if ((string)b_Start.Tag == "1")
            {
                // Only disables the timer; a poll already in progress finishes.
                b_Start.Tag = "0";
                this.b_Start.Text = "Показать/обновить";
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Stopping here keeps timer1 from firing a poll after the form is gone.
        /// </summary>
        private void F_DriverCurValView_FormClosing(object sender, FormClosingEventArgs e)
        {
            //закрываю все петельки опроса
            if ((string)b_Start.Tag == "1")
                b_Start_Click(sender, e);
        }

        private void CB_Period_CheckedChanged(object sender, System.EventArgs e)
        {
            // The interval is set only when the checkbox toggles, so a later change of
            // PeriodInterval takes effect only after toggling it again. The allowed range of 3 to
            // 60 s gives 3000 to 60000 ms.
            timer1.Interval = (int)(this.PeriodInterval.Value * 1000);
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is off during Opros because its modal dialog pumps messages, and ticks
            // could otherwise start a second poll. It is re-enabled only while Tag is still "1",
            // so a stop from an error or a click ends the loop.
            timer1.Enabled = false;
            Opros();
            if ((string)b_Start.Tag == "1")
                timer1.Enabled = true;
        }

        /// <summary>
        /// Replaces one character by removing it and inserting the new one; an index outside the
        /// string throws.
        /// </summary>
        public string ReplaceCharInStringByIndex(string str, int index, char newSymb)
        {
            return str.Remove(index, 1).Insert(index, newSymb.ToString());
        }

        /// <summary>
        /// Rows can be edited only for the arbitrary set. Switching to the predefined set saves the
        /// grid's checkboxes into HandBitStr and shows DefBitStr. Switching to the arbitrary set
        /// shows HandBitStr and discards the captured copy of the defaults.
        /// </summary>
        private void RG_TypeParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridView1.OptionsBehavior.Editable = RG_TypeParameters.SelectedIndex == 1;
            //при переходе с одного типа в друугой взводиться только бит в битовой посылке
            int iCCheckBox = 0;
            DataRow CurDRow;
            string tstr_4, tstr_4_inv;
            char c_4 = '0';
            if (RG_TypeParameters.SelectedIndex == 0)
            {
                tstr_4 = DefBitStr;
                tstr_4_inv = HandBitStr;
            }
            else
            {
                tstr_4_inv = DefBitStr;
                tstr_4 = HandBitStr;
            }
            foreach (DataRowView dataRowView in dS_map.Tables["CurVal"].DefaultView)
            {
                CurDRow = dataRowView.Row;
                if (CurDRow["Selected_Par"].ToString() == "False") c_4 = '0';
                else c_4 = '1';
                tstr_4_inv = ReplaceCharInStringByIndex(tstr_4_inv, iCCheckBox, c_4);
                CurDRow["Selected_Par"] = (tstr_4[iCCheckBox++] == '1');
                dS_map.Tables["CurVal"].AcceptChanges();
            }
            if(RG_TypeParameters.SelectedIndex == 0)
                HandBitStr = tstr_4_inv;
        }

        private void time_viewer_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Colours data rows by the Status text: 0 red, 1 blue, 2 aqua, and any other value keeps
        /// the default colour. Negative row handles are skipped.
        /// </summary>
        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView View = sender as GridView;
            if(e.RowHandle >= 0)
            {
                string category = Convert.ToString(View.GetRowCellDisplayText(e.RowHandle, View.Columns["Status"]));
                switch (category)
                {
                    case "0":
                        e.Appearance.ForeColor = Color.Red;
                        break;
                    case "1":
                        e.Appearance.ForeColor = Color.Blue;
                        break;
                    case "2":
                        e.Appearance.ForeColor = Color.Aqua;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
