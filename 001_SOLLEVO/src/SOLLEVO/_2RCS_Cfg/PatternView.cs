/*
 * A settings form with one tab page per adapter type, and for pages 1, 2, 3, 6 and 7 the selected
 * page index is also the adapter ID that gets stored. The owner picks a page, fills the controls
 * from an Adapter with SetControls or gives every page fixed values with SetDefaultValues, and
 * reads the edits back with SetAdapter, checking TestFill for an error string first. Each change
 * handler raises one of four events. The EU, RMA4 and PLC IV pages raise Change_Routes_Event, the
 * case 2 page raises Change_Incaps_Event, the case 3 page raises Change_Init_Event, and the reopen
 * checkbox passes its state through Change_ReOpenRoute_Event. Loading values from code fires these
 * events too, because setting a control runs its change handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;   

using System.Drawing.Design;
using System.Windows.Forms.Design;

using DevExpress.XtraTab;

using System.Linq;
using DevExpress.XtraEditors.Mask;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class PatternView : Form
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check even when
        /// nobody has subscribed.
        /// </summary>
        public event Action Change_Routes_Event = () => { };
        public event Action Change_Init_Event = () => { };
        public event Action Change_Incaps_Event = () => { };
        /// <summary>
        /// Passes the new Checked state of reOpenRoute_checkBox, so the subscriber does not have to
        /// read the control.
        /// </summary>
        public event Action<bool> Change_ReOpenRoute_Event = (param) => { };

        public PatternView()
        {
            // With the headers hidden, pages change only through SelectedTabPageIndex; index 0 is
            // the empty page, so a new form shows no adapter settings.
            InitializeComponent();
            // Скрываем табы
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            // Страница выбора типа адаптера
            xtraTabControl1.SelectedTabPageIndex = 0;
        }

        public void IpAddressSetNormal()
        {
            // Builds a regular-style font from sysIPAddress1's font name and size and gives that
            // one instance to both address boxes, clearing any bold or other style set on either.
            sysIPAddress1.Font = GPRS_SIM900_IPAddress.Font = new Font(sysIPAddress1.Font.Name, sysIPAddress1.Font.Size, FontStyle.Regular);
        }

        public int GetIndexLastPattern()
        {
            // InitializeComponent adds nine pages, so this returns 8, the index of xtraTabPage8.
            return xtraTabControl1.TabPages.Count - 1;
        }

        public void SelectPage_Incaps(int codeIncaps)
        {
            // Maps an encapsulation code to a page: 0 selects the empty page and 1 selects page 2.
            // Any other code leaves the current page selected.
            switch (codeIncaps)
            {
                case 0: xtraTabControl1.SelectedTabPageIndex = 0; break;
                case 1: xtraTabControl1.SelectedTabPageIndex = 2; break;
            }
        }

        public XtraTabControl GetXtraTabControl()
        {
            return xtraTabControl1;
        }

        public Adapter SetAdapter(Adapter adapter)
        {
            // Reads only the controls of the selected page; for pages 0, 4, 5 and 8 the adapter
            // comes back unchanged, ID included. Each combo box read here needs a selection, or
            // SelectedItem.ToString() throws; SetDefaultValues with its default arguments selects
            // one in each of them.
            switch (xtraTabControl1.SelectedTabPageIndex)
            {
                case 1:
                    {
                        adapter.ID = 1;
                        // The local address control allows 0 to 4294967295, because its Maximum is
                        // built from a low word of -1. That range fits a long but not an int,
                        // hence the cast.
                        adapter.EU_LocalNetAddress = (long)eu_localAddress_numericUpDown.Value;
                        // int.Parse allows trailing whitespace, so the "300 " item converts like
                        // the other baud entries.
                        adapter.EU_LocalBaud = int.Parse(local_EU_baud_comboBox.SelectedItem.ToString());
                        adapter.EU_IPAddressRemote = sysIPAddress1.Text;
                        adapter.EU_TCPPortRemote = (int)eu_port_numericUpDown.Value;
                        adapter.EU_SendSettingsBaud = int.Parse(send_Settings_EU_comboBox.SelectedItem.ToString());
                        // The format is stored as the item text ("8N1", "8E1", "8O1"), which
                        // GetFramesFromAdapter encodes and SetControls selects back.
                        adapter.EU_SendSettingsFormat = send_Settings_format_combobox.SelectedItem.ToString();
                        adapter.EU_NeedSendSettings = isSendSettings_checkBox.Checked;
                        break;
                    }
                case 2:
                    {
                        adapter.ID = 2;
                        adapter.Mercury225_NetAddress = (int)netAddress_Mercury225_numericUpDown.Value;
                        adapter.Mercury225_Timeout = (int)timeout_Mercury_numericUpDown.Value;
                        break;
                    }
                case 3:
                    {
                        adapter.ID = 3;
                        adapter.GPRS_SIM900_GPRS_TCPPort = (int)GPRS_SIM900_Port_numericUpDown.Value;
                        adapter.GPRS_SIM900_GPRS_IPAddress = GPRS_SIM900_IPAddress.Text;

                        adapter.GPRS_SIM900_APN = GPRS_SIM900_APN.Text;
                        adapter.GPRS_SIM900_Login = GPRS_SIM900_Login.Text;
                        adapter.GPRS_SIM900_Password = GPRS_SIM900_Password.Text;

                        // An empty serial box is stored as 0; any other text goes through
                        // Int32.Parse.
                        adapter.GPRS_SIM900_Serial = GPRS_SIM900_SerialTextBox.Text != "" ? Int32.Parse(GPRS_SIM900_SerialTextBox.Text): 0;
                        // Unlike the EU baud, the GSM baud and format are stored as the item text,
                        // and SetControls selects them back by that same text.
                        adapter.GPRS_SIM900_Baud = GPRS_SIM900_Baud_ComboBox.SelectedItem.ToString();
                        adapter.GPRS_SIM900_Format = GPRS_SIM900_Format_ComboBox.SelectedItem.ToString();

                        break;
                    }
                case 6:
                    {
                        adapter.ID = 6;
                        // Stores null when the path text does not parse; TestFill returns an error
                        // string for the same text.
                        adapter.RMA4_Addresses = ParseAddressesRMA4(addressesRMA4_textBox.Text);
                        adapter.RMA4_LocalBaud = Convert.ToInt32(localBaudRMA4_comboBox.SelectedItem.ToString());
                        adapter.RMA4_Format = formatRMA4_comboBox.SelectedItem.ToString();
                        adapter.RMA4_RemoteBaud = Convert.ToInt32(baudRemoteRMA4_comboBox.SelectedItem.ToString());
                        // The timeout control's Maximum of 255 keeps the byte cast from losing
                        // bits.
                        adapter.RMA4_TimeToOpenRoute = (byte)timeoutRMA4_numericUpDown.Value;
                        adapter.RMA4_UseIdentificator = useIdentficatorRMA4_checkBox.Checked;
                        break;
                    }
                case 7:
                    {
                        adapter.ID = 7;
                        // Both PLC address controls go up to 4294967295, hence the long fields.
                        adapter.PLC_IV_AddressBase = (long)AddressBasePLC_IV_numericUpDown.Value;
                        adapter.PLC_IV_AddressRemote = (long)AddressRemote_PLC_IV_numericUpDown.Value;
                        adapter.PLC_IV_BaudLocal = Convert.ToInt32(BaudLocal_PLC_IV_comboBox.SelectedItem.ToString());
                        adapter.PLC_IV_BaudRemote = Convert.ToInt32(BaudRemote_PLC_IV_comboBox.SelectedItem.ToString());
                        adapter.PLC_IV_Format = Format_PLC_IV_comboBox.SelectedItem.ToString();
                        adapter.PLC_IV_Ident = Ident_PLC_IV_checkBox.Checked;
                        adapter.PLC_IV_NZIF = Nzif_PLC_IV_checkBox.Checked;
                        break;
                    }
            }
            return adapter;
        }

        public void SetControls(Adapter adapter)
        {
            // Switches on the stored ID rather than the selected page, so it can fill a page that
            // is not shown; an ID with no case leaves every control untouched. Each assignment
            // that changes a value runs that control's handler, so loading raises the page's
            // change event.
            switch (adapter.ID)
            {
                case 1:
                    {
                        eu_localAddress_numericUpDown.Value = adapter.EU_LocalNetAddress;
                        // The stored baud is matched against the item strings by its text form, so
                        // 9600 selects the "9600" item.
                        local_EU_baud_comboBox.SelectedItem = adapter.EU_LocalBaud.ToString();
                        sysIPAddress1.Text = adapter.EU_IPAddressRemote;
                        eu_port_numericUpDown.Value = adapter.EU_TCPPortRemote;
                        send_Settings_EU_comboBox.SelectedItem = adapter.EU_SendSettingsBaud.ToString();
                        send_Settings_format_combobox.SelectedItem = adapter.EU_SendSettingsFormat;
                        isSendSettings_checkBox.Checked = adapter.EU_NeedSendSettings;
                        break;
                    }
                case 2:
                    {
                        // Assigning a NumericUpDown value outside Minimum..Maximum throws
                        // ArgumentOutOfRangeException, so the stored address must lie in
                        // 12288..16383, shown as 3000..3FFF on the hex display.
                        netAddress_Mercury225_numericUpDown.Value = adapter.Mercury225_NetAddress;
                        timeout_Mercury_numericUpDown.Value = adapter.Mercury225_Timeout;
                        break;
                    }
                case 3:
                    {
                        GPRS_SIM900_Port_numericUpDown.Value = adapter.GPRS_SIM900_GPRS_TCPPort;
                        GPRS_SIM900_IPAddress.Text = adapter.GPRS_SIM900_GPRS_IPAddress;

                        GPRS_SIM900_APN.Text = adapter.GPRS_SIM900_APN;
                        GPRS_SIM900_Login.Text = adapter.GPRS_SIM900_Login;
                        GPRS_SIM900_Password.Text = adapter.GPRS_SIM900_Password;

                        GPRS_SIM900_SerialTextBox.Text = adapter.GPRS_SIM900_Serial.ToString();
                        GPRS_SIM900_Baud_ComboBox.SelectedItem = adapter.GPRS_SIM900_Baud;
                        GPRS_SIM900_Format_ComboBox.SelectedItem = adapter.GPRS_SIM900_Format;
                        break;
                    }
                case 6:
                    {
                        // The array overload calls Count() on RMA4_Addresses, so it must not be
                        // null here; an address array of 1, 2, 3 is shown as "1-2-3".
                        addressesRMA4_textBox.Text = ParseAddressesRMA4(adapter.RMA4_Addresses);
                        localBaudRMA4_comboBox.SelectedItem = adapter.RMA4_LocalBaud.ToString();
                        formatRMA4_comboBox.SelectedItem = adapter.RMA4_Format;
                        baudRemoteRMA4_comboBox.SelectedItem = adapter.RMA4_RemoteBaud.ToString();
                        timeoutRMA4_numericUpDown.Value = adapter.RMA4_TimeToOpenRoute;
                        useIdentficatorRMA4_checkBox.Checked = adapter.RMA4_UseIdentificator;
                        break;
                    }
                case 7:
                    {
                        AddressBasePLC_IV_numericUpDown.Value = adapter.PLC_IV_AddressBase;
                        AddressRemote_PLC_IV_numericUpDown.Value = adapter.PLC_IV_AddressRemote;
                        BaudLocal_PLC_IV_comboBox.SelectedItem = adapter.PLC_IV_BaudLocal.ToString();
                        BaudRemote_PLC_IV_comboBox.SelectedItem = adapter.PLC_IV_BaudRemote.ToString();
                        Format_PLC_IV_comboBox.SelectedItem = adapter.PLC_IV_Format;
                        Ident_PLC_IV_checkBox.Checked = adapter.PLC_IV_Ident;
                        Nzif_PLC_IV_checkBox.Checked = adapter.PLC_IV_NZIF;
                        break;
                    }
            }
        }

        /// <summary>
        /// Only the GSM page takes its baud and format from the parameters. The other pages get
        /// fixed values, chosen either by index (index 5 is "9600" in the EU lists) or by matching
        /// the item text.
        /// </summary>
        public void SetDefaultValues(string baud = "57600", string format = "8N1")
        {
            #region ModemEU
            // Sets the local address to its upper limit, 4294967295.
            eu_localAddress_numericUpDown.Value = eu_localAddress_numericUpDown.Maximum;
            local_EU_baud_comboBox.SelectedIndex = 5;
            sysIPAddress1.Text = "127.0.0.1";
            eu_port_numericUpDown.Value = 5000;
            send_Settings_EU_comboBox.SelectedIndex = 5;
            send_Settings_format_combobox.SelectedIndex = 0;
            isSendSettings_checkBox.Checked = false;
            #endregion

            #region Mercury_225
            netAddress_Mercury225_numericUpDown.Value = 12288;
            timeout_Mercury_numericUpDown.Value = 200;
            #endregion

            #region GSM_SIM900
            GPRS_SIM900_IPAddress.Text = "127.0.0.1";
            GPRS_SIM900_Port_numericUpDown.Value = 5000;
            GPRS_SIM900_APN.Text = "";
            GPRS_SIM900_Login.Text = "";
            GPRS_SIM900_Password.Text = "";
            GPRS_SIM900_Baud_ComboBox.SelectedItem = baud;
            GPRS_SIM900_Format_ComboBox.SelectedItem = format;
            #endregion

            #region RMA4
            addressesRMA4_textBox.Text = "1-2";
            localBaudRMA4_comboBox.SelectedItem = "9600";
            formatRMA4_comboBox.SelectedItem = "8N1";
            baudRemoteRMA4_comboBox.SelectedItem = "9600";
            timeoutRMA4_numericUpDown.Value = 30;
            useIdentficatorRMA4_checkBox.Checked = true;
            #endregion

            #region PLC_IV
            // Both PLC defaults are below the controls' 4294967295 maximum, so these assignments
            // do not throw.
            AddressBasePLC_IV_numericUpDown.Value = 2183801555;
            AddressRemote_PLC_IV_numericUpDown.Value = 2183801333;
            BaudLocal_PLC_IV_comboBox.SelectedItem = "9600";
            BaudRemote_PLC_IV_comboBox.SelectedItem = "9600";
            Format_PLC_IV_comboBox.SelectedItem = "8N1";
            Ident_PLC_IV_checkBox.Checked = true;
            Nzif_PLC_IV_checkBox.Checked = false;
            BaudRemote_PLC_IV_comboBox.Enabled = true;
            Format_PLC_IV_comboBox.Enabled = true;
            #endregion
        }

        public void SetReOpenRoute(bool status)
        {
            // CheckedChanged fires only when the state actually changes, so passing the current
            // state raises no Change_ReOpenRoute_Event.
            reOpenRoute_checkBox.Checked = status;
        }

        public string TestFill()
        {
            // Only the RMA4 page (index 6) is checked; every other page falls through to null,
            // which means no error.
            switch (xtraTabControl1.SelectedTabPageIndex)
            {
                case 6:
                    {
                        string result = "Ошибка! Неправильно указан путь.";
                        int[] array = ParseAddressesRMA4(addressesRMA4_textBox.Text);
                        if (array == null)
                            return result;
                        // A path needs at least two addresses: "1" fails and "1-2" passes. Empty
                        // text and "1-" parse to zero and one addresses, so they fail too.
                        if (array.Length == 0 || array.Length == 1)
                            return result;
                        break;
                    }
            }
            return null;
        }

        private void eu_localAddress_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void isSendSettings_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The two send-settings combos can be edited only while sending is enabled; the
            // designer starts them disabled to match the unchecked box.
            if (isSendSettings_checkBox.Checked)
            {
                send_Settings_EU_comboBox.Enabled = true;
                send_Settings_format_combobox.Enabled = true;
            }
            else
            {
                send_Settings_EU_comboBox.Enabled = false;
                send_Settings_format_combobox.Enabled = false;
            }
            Change_Routes_Event();
        }
        private void local_EU_baud_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void send_Settings_EU_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void send_Settings_format_combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void eu_port_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }

        private void sysIPAddress1_TextChanged(object sender, EventArgs e)
        {
            string[] parts = sysIPAddress1.Text.Split(new char[] { '.' });
            byte b1 = 0;
            byte b2 = 0;
            byte b3 = 0;
            byte b4 = 0;

            string sb1 = parts[0];
            string sb2 = parts[1];
            string sb3 = parts[2];
            string sb4 = parts[3];

            try
            {
                b1 = System.Convert.ToByte(parts[0]);
            }
            catch
            {
                sb1 = "255";
            }

            try
            {
                b2 = System.Convert.ToByte(parts[1]);
            }
            catch
            {
                sb2 = "255";
            }

            try
            {
                b3 = System.Convert.ToByte(parts[2]);
            }
            catch
            {
                sb3 = "255";
            }

            try
            {
                b4 = System.Convert.ToByte(parts[3]);
            }
            catch
            {
                sb4 = "255";
            }

            // The handler is detached before the write so the assignment does not run this method
            // again, then attached again so later edits are still checked.
            sysIPAddress1.TextChanged -= new EventHandler(sysIPAddress1_TextChanged);
            sysIPAddress1.Text = sb1 + "." + sb2 + "." + sb3 + "." + sb4;
            sysIPAddress1.TextChanged += new EventHandler(sysIPAddress1_TextChanged);

            Change_Routes_Event();
        } 

        // Mercury225///
        private void netAddress_Mercury225_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Edits on this page raise Change_Incaps_Event instead of Change_Routes_Event.
            Change_Incaps_Event();
        }
        private void timeout_Mercury_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Change_Incaps_Event();
        }

        private void reOpenRoute_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            Change_ReOpenRoute_Event(reOpenRoute_checkBox.Checked);
        }

        #region RMA4
        private void addressesRMA4_textBox_TextChanged(object sender, EventArgs e)
        {
            // An empty box or a lone "-" is an unfinished path, so no route change is raised for
            // it.
            if (addressesRMA4_textBox.Text == "" || addressesRMA4_textBox.Text == "-") 
                return;
            Change_Routes_Event();
        }

        private void localBaudRMA4_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void formatRMA4_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void baudRemoteRMA4_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void timeoutRMA4_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void useIdentficatorRMA4_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        #endregion

        #region PLC_IV
        private void Ident_PLC_IV_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Ident and Nzif exclude each other: checking one clears the other. Clearing the other
            // box runs its handler, which raises Change_Routes_Event before this handler does, so
            // one switch raises the event twice.
            if (Ident_PLC_IV_checkBox.Checked == true)
            {
                if (Nzif_PLC_IV_checkBox.Checked == true)
                    Nzif_PLC_IV_checkBox.Checked = false;
            }
            Change_Routes_Event();
        }
        private void Nzif_PLC_IV_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the Ident handler; unchecking needs no extra step because both boxes may be
            // clear.
            if (Nzif_PLC_IV_checkBox.Checked == true)
            {
                if (Ident_PLC_IV_checkBox.Checked == true)
                    Ident_PLC_IV_checkBox.Checked = false;
            }
            Change_Routes_Event();
        }
        private void BaudRemote_PLC_IV_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void Format_PLC_IV_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void BaudLocal_PLC_IV_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void AddressRemote_PLC_IV_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        private void AddressBasePLC_IV_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Change_Routes_Event();
        }
        #endregion       

        #region RMA4
        /// <summary>
        /// Joins addresses with "-" and leaves no dash at the end: 1, 2, 3 gives "1-2-3", and an
        /// empty array gives "".
        /// </summary>
        private string ParseAddressesRMA4(int[] value)
        {
            string result = "";

            for (int i = 0; i < value.Count(); ++i)
            {
                result += value[i];
                if (i != value.Count() - 1)
                    result += "-";
            }            

            return result;
        }

        /// <summary>
        /// Reverses the array overload. Any failure, whether from int.Parse or the limit check
        /// below, becomes null, so callers only need to test for null.
        /// </summary>
        private int[] ParseAddressesRMA4(string value)
        {
            try
            {
                List<string> stringNumbers = value.Split(new char[] { '-' }).ToList();
                // Drops one empty piece at the end, so a path still being typed, such as "1-2-",
                // parses as 1, 2. An empty piece anywhere else, from a leading "-" or from "--",
                // reaches int.Parse and fails.
                if (stringNumbers[stringNumbers.Count - 1] == "")
                    stringNumbers.RemoveAt(stringNumbers.Count - 1);

                List<int> numbers = new List<int>();

                foreach (string number in stringNumbers)
                    numbers.Add(int.Parse(number));

                foreach (int number in numbers)
                {
                    // Values above 65534 are rejected: "1-65535" returns null, while "1-65534"
                    // parses.
                    if (number > 65534)
                        throw new Exception();
                }

                return numbers.ToArray();
            }
            catch
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Filters keystrokes so the text stays a path that parses; setting Handled drops the key.
        /// </summary>
        private void addressesRMA4_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Первым символом поля оператор задавать не может
            if (addressesRMA4_textBox.Text == "" && e.KeyChar == '-')
            {
                e.Handled = true;
                return;
            }
            
            // Два оператора подряд задавать нельзя
            if (addressesRMA4_textBox.Text != "")
            {
                if ((addressesRMA4_textBox.Text[addressesRMA4_textBox.Text.Length - 1] == '-') && e.KeyChar == '-')
                {
                    e.Handled = true;
                    return;
                }
            }

            // Character 8 is Backspace. It is let through here and in the parse check below,
            // because appending it to the text would never parse.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '-')
            {
                if (e.KeyChar != 8)
                    e.Handled = true;
            }

            // Tests the text as it would be with the key appended; with "1-6553" already typed, a
            // "5" would give 65535, so it is dropped.
            if (ParseAddressesRMA4(addressesRMA4_textBox.Text + e.KeyChar) == null && e.KeyChar != 8)
                e.Handled = true;
        }

        #region GSM_SIM900
        private void GPRS_SIM900_Port_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Edits on the GSM page raise Change_Init_Event rather than the route or encapsulation
            // event.
            Change_Init_Event();
        }
        private void GPRS_SIM900_IPAddress_TextChanged(object sender, EventArgs e)
        {
            Change_Init_Event();
        }

        private void GPRS_SIM900_APN_TextChanged(object sender, EventArgs e)
        {
            Change_Init_Event();
        }

        private void GPRS_SIM900_Login_TextChanged(object sender, EventArgs e)
        {
            Change_Init_Event();
        }

        private void GPRS_SIM900_Password_TextChanged(object sender, EventArgs e)
        {
            Change_Init_Event();
        }

        private void GPRS_SIM900_Baud_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Init_Event();
        }

        private void GPRS_SIM900_Format_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Change_Init_Event();
        }
        #endregion
    }
}
