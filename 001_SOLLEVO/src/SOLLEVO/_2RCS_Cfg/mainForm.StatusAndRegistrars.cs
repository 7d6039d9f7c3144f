/*
 * Drives the main window's status bar and registrar selection. Port, firmware and mode labels are
 * filled from the static data object and moved onto the UI thread through OnUi, and a timer
 * flashes the status message. OpenProj loads a project version through dbc, FillRegList lists its
 * registrars, and ChangeDefaultReg copies the chosen registrar's connection settings and passwords
 * into data and builds the configuration window fs. When fs raises formClose, reloadRegList
 * rebuilds the list and reselects the same registrar. Device reads run in modal readWriteMemory
 * dialogs that report failure through data.codeError.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using DevExpress.Xpo;

using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    sealed partial class mainForm
    {
        /// <summary>
        /// Database access shared by OpenProj, ChangeDefaultReg, DriversPresence and driversForm;
        /// its _Vers_Id selects which registrars FillRegList shows.
        /// </summary>
        private DBMClass dbc = new DBMClass();
        /// <summary>
        /// Configuration window of the current registrar, replaced on each ChangeDefaultReg call;
        /// null until a registrar has been chosen.
        /// </summary>
        private F_SetConfig fs;
        public formMemory mem;
        /// <summary>
        /// Window caption; OpenProj replaces it with the project name and version, and
        /// ChangeDefaultReg passes it on to F_SetConfig.
        /// </summary>
        private string form_name = "Конфигуратор регистратора";
        /// <summary>
        /// Id of the current registrar as text, the same value used as ListViewItem.Name in
        /// RegsList and as the Reg_Id filter in DriversPresence.
        /// </summary>
        private string sRegId = "0";
        private string RoleInProject = "";
        private WriteClass writeClass = new WriteClass();
        /// <summary>
        /// Remaining timer ticks of the status flash; even counts show blinkColor and odd counts
        /// the normal background.
        /// </summary>
        private int blinkCount;
        private Color blinkColor;

        public static mainForm getInstance()
        {
            return _instance;
        }

        public static bool Is_a_Form(string name)
        {
            return Application.OpenForms[name] != null;
        }

        /// <summary>
        /// Reverses the characters, e.g. "abc" gives "cba".
        /// </summary>
        public static string StringRevers(string s)
        {
            char[] c = s.ToCharArray();
            Array.Reverse(c);
            return new string(c);
        }

        /// <summary>
        /// Серийный номер подключенного регистратора; 0, если его не удалось прочитать.
        /// </summary>
        public static ushort GetSN()
        {
            // Cleared first so that a read which leaves SerialNum untouched cannot return the
            // previous registrar's number.
            data.SerialNum = 0;
            readWriteMemory rw = new readWriteMemory(activity.ReadSN, "Чтение серийного номера");
            // The modal dialog does the read and returns only when it has finished, so data is
            // already filled in by the next line.
            rw.ShowDialog();
            if (data.codeError != 0) return 0;
            return data.SerialNum;
        }

        /// <summary>
        /// Status labels may be changed from the port's worker thread.
        /// </summary>
        private void OnUi(Action a)
        {
            // BeginInvoke queues the update and returns at once, so a caller on the port thread
            // does not wait for the label; on the UI thread the action runs immediately.
            if (InvokeRequired) BeginInvoke(a);
            else a();
        }

        public void labelOpenPorts()
        {
            // Shows the COM port name or ip:port depending on data.channal; any value other than
            // "com" is treated as Ethernet.
            OnUi(() => port_label.Text = (data.channal == "com" ? data.portName : data.ip + ":" + data.ethernetPort) + " открыт");
        }

        public void labelClosePorts()
        {
            OnUi(() => port_label.Text = "Порт закрыт");
        }

        public void setChannal()
        {
            OnUi(() => port_label.Text = data.channal == "com" ? data.portName + " " + data.portBaudrate : data.ip + ":" + data.ethernetPort);
        }

        public void changeBaud()
        {
            setChannal();
        }

        public void showFirmwareVersion()
        {
            OnUi(() => fw_label.Text = "ПО: " + data.rccVersion);
        }

        public void expertMode()
        {
            string s = " (режим эксперта)";
            // The IndexOf check keeps the suffix from being appended twice when expert mode is
            // reported again.
            if (data.ExpertMode && Text.IndexOf(s) == -1) Text += s;
            else if (!data.ExpertMode) Text = Text.Replace(s, string.Empty);
        }

        public void SetWorkMode()
        {
            OnUi(() =>
            {
                // Only workModeRCC values 1 and 0 have a caption; any other value clears the
                // label.
                if (data.workModeRCC == 1) modeRSC_label.Text = "Технологический режим";
                else if (data.workModeRCC == 0) modeRSC_label.Text = "Рабочий режим";
                else modeRSC_label.Text = "";
            });
        }

        /// <summary>
        /// Сообщение в строке состояния, подсвеченное на время: зелёным при успехе, красным при ошибке.
        /// </summary>
        private void startBlink(string message, bool success = true)
        {
            Blink(message, success ? Color.LightGreen : Color.Red);
        }

        private void startBlinkStop(string message)
        {
            Blink(message, Color.Yellow);
        }

        private void Blink(string message, Color color)
        {
            StatusMessage.Text = message;
            blinkColor = color;
            // Six ticks give three flashes: counts 5, 3 and 1 show the plain background and 4, 2
            // and 0 show the colour, so the message stays highlighted after the timer stops.
            blinkCount = 6;
            StatusMessage.BackColor = color;
            blinkTimer.Start();
        }

        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            // A new Blink call while the timer is running just resets the count and colour.
            blinkCount--;
            StatusMessage.BackColor = blinkCount % 2 == 0 ? blinkColor : SystemColors.Control;
            if (blinkCount <= 0) blinkTimer.Stop();
        }

        private void ReadyOff()
        {
            // Hides the project panel and empties the list; sRegId and data keep their last
            // values.
            Proj_Container.Visible = false;
            RegsList.Items.Clear();
            RefPointName.Text = "";
        }

        /// <summary>
        /// Открытие версии проекта, переданной при запуске (PVersId=).
        /// </summary>
        private void OpenProj(uint vers_id)
        {
            // The version is looked up by Id, and anything other than exactly one match leaves the
            // form unchanged.
            XPCollection pvs = dbc.Get_Collection(typeof(Proj_Versions), "Id", vers_id.ToString());
            if (pvs.Count != 1) return;
            Proj_Versions pv = (Proj_Versions)pvs[0];
            dbc._Vers_Id = vers_id;
            dbc._Proj_Id = (uint)pv.Id_Proj.Id;
            dbc._Vers_Nom = (uint)pv.Idx;
            // Only a version with Status Id 1 is editable; every other status opens it read-only.
            dbc._RO_Version = pv.Status.Id != 1;
            form_name = pv.Id_Proj.Name + ", версия " + pv.Idx;
            Text = form_name;
            // FillRegList(true) also makes the first registrar current, so fs and data are ready
            // when the panel appears.
            FillRegList(true);
            Proj_Container.Visible = true;
        }

        /// <summary>
        /// Список регистраторов открытой версии; select - сделать текущим первый из них.
        /// </summary>
        private void FillRegList(bool select)
        {
            RegsList.Items.Clear();
            XPCollection regs = dbc.Get_Collection(typeof(Regs), "Id_ProjVers", dbc._Vers_Id.ToString());
            foreach (Regs r in regs)
            {
                // Text is the serial number, followed by the installation point name when one is
                // set, e.g. "№ 1234" for a registrar without a point.
                ListViewItem item = RegsList.Items.Add("№ " + r.SN + (r.Id_Point != null ? " " + r.Id_Point.Name : ""));
                // The registrar Id is stored as the item key, so reloadRegList can find it with
                // Items[id] and the selection handler can pass it to ChangeDefaultReg.
                item.Name = r.Id.ToString();
            }
            if (select && RegsList.Items.Count > 0)
            {
                RegsList.Items[0].Selected = true;
                ChangeDefaultReg(RegsList.Items[0].Name);
            }
        }

        private void RegsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores empty and multiple selections, and skips the reload when the current
            // registrar is selected again (as reloadRegList does), so fs is not rebuilt.
            if (RegsList.SelectedItems.Count == 1 && RegsList.SelectedItems[0].Name != sRegId)
                ChangeDefaultReg(RegsList.SelectedItems[0].Name);
        }

        /// <summary>
        /// Делает регистратор текущим: его параметры связи и пароли переходят в data, его конфигурация - в fs.
        /// </summary>
        private void ChangeDefaultReg(string regId)
        {
            XPCollection coll = dbc.Get_Collection(typeof(Regs), "Id", regId);
            // An unknown id leaves data, sRegId and fs untouched.
            if (coll.Count != 1) return;
            Regs reg = (Regs)coll[0];
            sRegId = regId;
            // Only the field group that matches IsPort is copied; the other channel's settings in
            // data keep their previous values.
            data.channal = reg.IsPort ? "com" : "eth";
            if (reg.IsPort)
            {
                data.portName = reg.COM_Port;
                // A speed that does not parse as an int sets portBaudrate to 0.
                int.TryParse(reg.COM_Speed, out data.portBaudrate);
                data.portParity = reg.COM_Parity;
            }
            else
            {
                data.ip = reg.E_IP;
                data.ethernetPort = reg.E_Port.ToString();
            }
            data.portTimeout = reg.TimeOut;
            data.block = reg.N_Block;
            data.countTryToConnect = (byte)reg.N_Try;
            data.abonent = (byte)reg.NetAdr;
            // Stored password bytes are turned into a hex string; a registrar without stored bytes
            // falls back to the default passwords.
            data.passUser = reg.s0 != null ? BytesToHexString(reg.s0) : data.passUserDefault;
            data.passAdmin = reg.s1 != null ? BytesToHexString(reg.s1) : data.passAdminDefault;
            data.encryptionData = reg.s2;
            RefPointName.Text = reg.Id_Point != null ? reg.Id_Point.Name : "";
            setChannal();
            // A new configuration window is built on every switch, and its formClose makes the
            // list be reread after the window closes.
            fs = new F_SetConfig(dbc, (ushort)reg.Id, form_name);
            fs.formClose += reloadRegList;
        }

        /// <summary>
        /// После закрытия окна конфигурации список регистраторов перечитывается.
        /// </summary>
        private void reloadRegList()
        {
            // The id is kept so that the same registrar can be reselected once the list is
            // rebuilt; FillRegList(false) does not change sRegId.
            string id = sRegId;
            FillRegList(false);
            ListViewItem item = RegsList.Items[id];
            // The item is null when the registrar is no longer in the version, and then nothing is
            // selected.
            if (item != null) item.Selected = true;
        }

        private void restart()
        {
            writeClass.WriteToPort((byte)Commands.Restart, true, 1);
        }

        private void refresh()
        {
            writeClass.WriteToPort((byte)Commands.Refresh, true, 1);
        }

        /// <summary>
        /// Есть ли в регистраторе драйвер для каждого логического устройства текущего регистратора.
        /// </summary>
        private bool DriversPresence()
        {
            // The dialog reads the driver table from the device into data.resultReadPort.
            readWriteMemory rwm = new readWriteMemory(activity.getDrivers, "Чтение установленных драйверов");
            rwm.ShowDialog();
            if (data.codeError != 0) return false;
            byte[] d = data.resultReadPort;
            XPCollection lds = dbc.Get_Collection(typeof(L_Devices), "Reg_Id", sRegId);
            foreach (L_Devices ld in lds)
            {
                bool found = false;
                // The buffer is read as 3-byte records: a 16-bit device id in BitConverter byte
                // order, then a one-byte code. E.g. bytes 05 00 02 on a little-endian machine
                // match device Id 5 with Cod 2. A trailing record shorter than 3 bytes is ignored.
                for (int i = 0; i + 2 < d.Length && !found; i += 3)
                    found = BitConverter.ToUInt16(d, i) == ld.L_Id.Id_Dev.Id && d[i + 2] == ld.L_Id.Cod;
                // Fails at the first logical device with no matching record; a registrar with no
                // logical devices passes.
                if (!found) return false;
            }
            return true;
        }

        /// <summary>
        /// Параметры связи по умолчанию (settings.xml рядом с программой).
        /// </summary>
        private void showSettings()
        {
            string path = Application.StartupPath + "\\settings.xml";
            xml x = new xml();

            // The dialog is built in code each time, with one grid row per caption in names and an
            // extra row for OK.
            Form f = new Form { Text = "Параметры связи", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, Size = new Size(330, 330) };
            TableLayoutPanel t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            ComboBox channel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            channel.Items.AddRange(new object[] { "com", "eth" });
            channel.SelectedItem = data.channal;
            TextBox port = new TextBox { Text = data.portName }, baud = new TextBox { Text = data.portBaudrate.ToString() },
                parity = new TextBox { Text = data.portParity }, timeout = new TextBox { Text = data.portTimeout.ToString() },
                abonent = new TextBox { Text = data.abonent.ToString() }, ip = new TextBox { Text = data.ip }, ethPort = new TextBox { Text = data.ethernetPort };
            string[] names = { "Канал", "COM порт", "Скорость", "Формат", "Таймаут", "Абонент", "IP адрес", "Порт" };
            // The order of edits must match names, because row i pairs names[i] with edits[i].
            Control[] edits = { channel, port, baud, parity, timeout, abonent, ip, ethPort };
            for (int i = 0; i < names.Length; i++)
            {
                t.Controls.Add(new Label { Text = names[i], AutoSize = true }, 0, i);
                t.Controls.Add(edits[i], 1, i);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            t.Controls.Add(ok, 1, names.Length);
            f.Controls.Add(t);
            f.AcceptButton = ok;
            // Closing the dialog any other way discards the edits and leaves data unchanged.
            if (f.ShowDialog(this) != DialogResult.OK) return;

            data.channal = (string)channel.SelectedItem;
            data.portName = port.Text;
            // A speed, timeout or address that does not parse becomes 0 rather than keeping its
            // old value; an address above 255 also becomes 0.
            int.TryParse(baud.Text, out data.portBaudrate);
            data.portParity = parity.Text;
            int.TryParse(timeout.Text, out data.portTimeout);
            byte.TryParse(abonent.Text, out data.abonent);
            data.ip = ip.Text;
            data.ethernetPort = ethPort.Text;
            x.SaveSettings(path, new XmlDocument());
            setChannal();
        }

        private void m_TimeSet_Click(object sender, EventArgs e)
        {
            // The dialog opens only if no form named TimeSet is in Application.OpenForms.
            if (!Is_a_Form("TimeSet")) new TimeSet().ShowDialog();
        }

        private void tb_GSM_Click(object sender, EventArgs e)
        {
            // The same button ends an active GSM call when GSM_Form.StatusConnect is set;
            // otherwise it opens the GSM dialog.
            if (GSM_Form.StatusConnect) new GSM_Form().EndCall();
            else if (!Is_a_Form("GSM_Form")) new GSM_Form().ShowDialog();
        }

        private void обновлениеПОToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Is_a_Form("updateForm")) new updateForm().ShowDialog();
        }

        private void драйверыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Is_a_Form("driversForm")) new driversForm(dbc).ShowDialog();
        }

        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Is_a_Form("programmSettings")) new programmSettings().ShowDialog();
        }

        private void параметрыЗаписиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Is_a_Form("writingForm")) new writingForm().ShowDialog();
        }

        private void памятьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the tile handler, which receives null event args.
            tile_Mem_ItemClick(sender, null);
        }

        private void базыДанныхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new dataBase_form().ShowDialog();
        }
    }
}
