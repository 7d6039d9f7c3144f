/*
 * Lets the user view and edit the registrator records of the current project version in a grid
 * bound to the session supplied by dbc. When a row gets focus, View_Regs_FocusedRowChanged copies
 * that record into the editors. View_Regs_BeforeLeaveRow writes the editors back to the record and
 * commits, and it also runs from the OK button, LostFocus and FormClosing. The context menu adds
 * and deletes records, but only for the administrator role. The two password buttons first load
 * the record's connection settings into the shared data fields through SetCommProp, then check the
 * device's serial number and open the changePass dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SOLLEVO._2RCS_DB;
using System.Data.Sql;
using DevExpress.XtraTreeList.Nodes;
using System.Net;
using DevExpress.Xpo.DB;
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_RegBrowser : Form
    {
        /// <summary>
        /// Source of the main session, role, current version id and Commit; every save in this form
        /// goes through it.
        /// </summary>
        private DBMClass dbc;

        /// <summary>
        /// The saved layout is restored before dbc is assigned, so dbc stays null until the
        /// constructor returns; F_RegBrowser_Load relies on it being set.
        /// </summary>
        public F_RegBrowser(DBMClass _dbc)
        {
            InitializeComponent();

            C_FormSaver.RestoreForm(this);
            dbc = _dbc;
        }

        private void b_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void b_OK_Click(object sender, EventArgs e)
        {
            // Flushes the editor values into the focused record, since edits are otherwise saved
            // only when the row is left.
            View_Regs_BeforeLeaveRow(null, null);

            this.DialogResult = DialogResult.OK;

            dbc.Commit();

            this.Close();
        }

        private void m_Add_Click(object sender, EventArgs e)
        {
            // Takes the first Proj_Versions whose Id matches the current version id and attaches
            // the new registrator to it.
            XPCollection xc = dbc.Get_Collection(typeof(Proj_Versions), "Id", dbc._Vers_Id.ToString());
            Proj_Versions pv = ((Proj_Versions)xc[0]);

            Regs reg = dbc.Create_Registrator(pv);
            // These default bytes match the texts that FocusedRowChanged and SetCommProp show for
            // a record with no stored password.
            reg.s0 = mainForm.HexStringToBytes("00000000");
            reg.s1 = mainForm.HexStringToBytes("01010101");

            dbc.Commit();

            // Reload re-reads the filtered collection so the committed record appears in the grid.
            xpc_Regs.Reload();
        }


        /// <summary>
        /// Both radio buttons call this handler, so it runs once for the button being unchecked and
        /// once for the one being checked; the outcome depends only on RB_Port.Checked. The two
        /// labels serve both modes and are retitled.
        /// </summary>
        private void RB_Port_CheckedChanged(object sender, EventArgs e)
        {
            sysIPAddress1.Visible = !RB_Port.Checked;
            eth_port_textBox.Visible = !RB_Port.Checked;

            COM_port_cbx.Visible = RB_Port.Checked;
            COM_port_Baudrate_cbx.Visible = RB_Port.Checked;
            parity_label.Visible = RB_Port.Checked;
            COM_port_Parity_cbx.Visible = RB_Port.Checked;

            if (RB_Port.Checked)
            {
                ipPort_label.Text = "СОМ порт";
                ethPortBaud_label.Text = "Скорость";
                groupBox1.Text = "COM";
            }
            else
            {
                ipPort_label.Text = "IP адрес";
                ethPortBaud_label.Text = "Порт";
                groupBox1.Text = "Ethernet";
            }
        }



        private void View_Regs_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (xpc_Regs.Count == 0)
                return;

            Regs reg;
          // A negative index (no data row focused) falls back to the first record and moves focus
          // to row 0.
          int i = View_Regs.GetDataSourceRowIndex(View_Regs.FocusedRowHandle);
            if (i > -1)
                reg = ((Regs)xpc_Regs[i]);
            else
            {
                reg = ((Regs)xpc_Regs[0]);
                View_Regs.FocusedRowHandle = 0;
            }

            // A record with no stored password shows the default SetCommProp uses for it.
            if (reg.s0 != null)
                t_PassUser.Text = mainForm.BytesToHexString(reg.s0);
            else t_PassUser.Text = "00000000";
            if (reg.s1 != null)
                t_PassAdmin.Text = mainForm.BytesToHexString(reg.s1);
            else t_PassAdmin.Text = "01010101";
            chsh.Checked = reg.s2;

            // Setting RB_Port raises CheckedChanged, so the right group of editors is visible
            // before the fields below are filled.
            this.RB_Port.Checked = reg.IsPort;
            this.RB_Soc.Checked = !this.RB_Port.Checked;

            if (RB_Port.Checked)
            {

                // FindString matches by prefix from item 0, and no match gives -1, which clears
                // the selection; for example COM_Speed "57600" selects index 6 of the speed list.
                COM_port_cbx.SelectedIndex =
                    COM_port_cbx.FindString(reg.COM_Port, 0);

                COM_port_Baudrate_cbx.SelectedIndex =
                    COM_port_Baudrate_cbx.FindString(reg.COM_Speed.ToString(), 0);

                COM_port_Parity_cbx.SelectedIndex =
                    COM_port_Parity_cbx.FindString(reg.COM_Parity, 0);
            }
            else
            {

                sysIPAddress1.Text = reg.E_IP;
                if (reg.E_Port.ToString()=="")eth_port_textBox.Value = 1;
                else eth_port_textBox.Value = (decimal)reg.E_Port;
            }

            // The byte cast wraps the stored address into 0..255, e.g. 300 becomes 44, matching
            // abonent_numeric's range. The following values are assigned as stored, and
            // NumericUpDown throws if one lies outside its range (timeout 0..30, block 32..1006,
            // tries at least 1).
            this.abonent_numeric.Value = (decimal)(byte)reg.NetAdr;
            this.COM_port_timeout_numeric.Value = 
                (decimal)reg.TimeOut;
            this.block_numeric.Value =
                (decimal)reg.N_Block;
            this.N_Try.Value =
                (decimal)reg.N_Try;
            this.T_Desc.Text =
                reg.Description;
            if (reg.Id_Point != null)
            {
                // Tag "1" marks this as a programmatic change, so tl_RP_EditValueChanged does not
                // write the point back to the record; Tag returns to "0" afterwards.
                tl_RP.Tag = "1";
                tl_RP.EditValue = reg.Id_Point.Id;
                tl_RP.Tag = "0";
            }
            else
            {
                tl_RP.EditValue = "";
            }
        }

        private void F_RegBrowser_Load(object sender, EventArgs e)
        {
            // Replaces the designer's session with the main session on both collections, so the
            // grid objects are the ones dbc.Commit saves. This must happen before the criteria
            // below trigger loading.
            session1 = dbc._MainSession;
            xpc_Regs.Session=xpc_RefPoint.Session=session1;
           
            // The security tab and the add/delete menu are available only when the role equals
            // "Администратор".
            p_Sec.PageVisible = contextMenuStrip1.Enabled = dbc._DefRole == "Администратор";
            string[] ComPorts = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string s in ComPorts)
            {
                COM_port_cbx.Items.Add(s);
            }
            // Applies the initial serial-port layout, because no CheckedChanged event has fired
            // yet.
            RB_Port_CheckedChanged(null, null);
            xpc_Regs.Criteria = new DevExpress.Data.Filtering.BinaryOperator(
                            "Id_ProjVers", dbc._Vers_Id, DevExpress.Data.Filtering.BinaryOperatorType.Equal);
        }

        /// <summary>
        /// Ignores sender and e, which lets the OK, LostFocus and FormClosing paths call it with
        /// nulls. An empty collection means nothing is saved.
        /// </summary>
        private void View_Regs_BeforeLeaveRow(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            if (xpc_Regs.Count == 0)
                return;

            Regs reg;
            int i = View_Regs.GetDataSourceRowIndex(View_Regs.FocusedRowHandle);
            if (i > -1)
                reg = ((Regs)xpc_Regs[i]);
            else
            {
                reg = ((Regs)xpc_Regs[0]);
                View_Regs.FocusedRowHandle = 0;
            }

            reg.IsPort = this.RB_Port.Checked;

            reg.COM_Port = COM_port_cbx.Text;
            reg.COM_Speed = COM_port_Baudrate_cbx.Text;
            reg.COM_Parity = COM_port_Parity_cbx.Text;
            string sIP = this.sysIPAddress1.Text.Replace(",",".");
            if (IsAddressValid(sIP))
                reg.E_IP = sIP;
            else
            {
                MessageBox.Show("IP адрес задан некорректно.",
                    "Сохранение");
                reg.E_IP = "127.0.0.1";
            }
            reg.E_Port = (int)((ushort)this.eth_port_textBox.Value);
            reg.NetAdr = (int)((byte)this.abonent_numeric.Value);
            reg.TimeOut = (int)this.COM_port_timeout_numeric.Value;
            reg.N_Block = (int)this.block_numeric.Value;
            reg.N_Try = (int)this.N_Try.Value;
            reg.Description = this.T_Desc.Text;
            reg.s0 = mainForm.HexStringToBytes(t_PassUser.Text);
            reg.s1 = mainForm.HexStringToBytes(t_PassAdmin.Text);
            reg.s2 = chsh.Checked;
            // Keep the device parameter map in step with the password texts, as changePassword
            // writes them: the parameter holds the decimal of the little-endian 4 bytes, and the
            // level-0 password is stored byte-reversed, so its value is the hex text read as one
            // number.
            XPCollection xc = dbc.Get_Collection(typeof(Map_Params), "Reg_Id", reg.Id.ToString());
            UInt32 _passwL0;
            // If the text is not valid hex, TryParse leaves 0, so the parameter becomes "0". The
            // text "0000000A" is stored as "10".
            UInt32.TryParse(t_PassUser.Text, System.Globalization.NumberStyles.HexNumber, null, out _passwL0);

            if (xc.Count != 0)
            {
                foreach (Map_Params mp in xc)
                {
                    if (mp.Name == "off_9b_4_Pasw_L0")
                        if (mp.Value != _passwL0.ToString())
                            mp.Value = _passwL0.ToString();
                    // Unlike the level-0 entry, this one is rewritten on every save whenever the
                    // admin text is not empty.
                    if (mp.Name == "off_9f_4_Pasw_L1")
                        if (t_PassAdmin.Text!="")
                        {
                            byte[] _passwL1 = new byte[4];
                            _passwL1 = mainForm.HexStringToBytes(t_PassAdmin.Text);
                            // coder reverses the admin password bytes before coding, so the hex text
                            // "01020304" is coded as bytes 04 03 02 01.
                            byte[] _encrypt = LogicClass.coder(_passwL1, BitConverter.GetBytes(Convert.ToUInt32(855417092)));
                            // The coded bytes are read back as a UInt32 in the machine byte order
                            // and stored as decimal text.
                            mp.Value = System.BitConverter.ToUInt32(_encrypt, 0).ToString();
                        }
                    
                }

            }

            // Commits every time a row is left, so each edit is persisted right away.
            dbc.Commit();
        }

        public bool IsAddressValid(string addrString)
        {
            IPAddress address;
            // IPAddress.TryParse also accepts IPv6 and short IPv4 forms such as "10.1", which
            // reads as 10.0.0.1.
            return IPAddress.TryParse(addrString, out address);
        }

        private void View_Regs_LostFocus(object sender, EventArgs e)
        {
            // Also runs when focus moves from the grid to the editors, saving the values currently
            // shown.
            View_Regs_BeforeLeaveRow(null, null);
        }

        private void m_Del_Click(object sender, EventArgs e)
        {
            if (View_Regs.DataRowCount == 0) return;

            // The Id is kept in i because the record object is replaced after the identity map is
            // dropped.
            Regs reg = (Regs)xpc_Regs[View_Regs.GetDataSourceRowIndex(View_Regs.FocusedRowHandle)];

            if (MessageBox.Show("Вы собираетесь удалить регистратор " + reg.SN.ToString() + " из проекта?\r\n\r\n"
                + "При этом удалятся все данные, относящиеся к нему. Продолжить?",
                "Удаление регистратора", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                int i = reg.Id;
                XPCollection xc = dbc.Get_Collection(typeof(TimeTable), "Reg_Id", reg.Id.ToString());

                foreach (TimeTable tt in xc)
                {
                    // Clears Id_Table_opr on records that refer to each time table, so those
                    // tables can be deleted.
                    XPCollection xc2 = dbc.Get_Collection(typeof(DB), "Id_Table_opr", tt.Id.ToString());
                    foreach (DB db in xc2)
                    {
                        db.Id_Table_opr = null;
                    }
                }
                dbc._MainSession.Delete(xc);

                XPCollection xc1 = dbc.Get_Collection(typeof(F_devices), "Reg_Id", reg.Id.ToString());

                // The device rows are kept, but their links to the point and route are cleared.
                foreach (F_devices fd in xc1)
                {
                    if (fd.Id_Point != null)
                        fd.Id_Point = null;

                    if (fd.Rout_Id != null)
                        fd.Rout_Id = null;
                }

                dbc.Commit();

                // Dropping the identity map discards cached objects, so the Reload and Lookup
                // below fetch the record as committed.
                dbc._MainSession.DropIdentityMap();

                xpc_Regs.Reload();

                reg = (Regs)xpc_Regs.Lookup(i);
                // The registrator itself is deleted only after its dependents were committed, in a
                // second commit.
                reg.Delete();
                
                dbc.Commit();
                dbc._MainSession.DropIdentityMap();

                xpc_Regs.Reload();
                xpc_RefPoint.Reload();
                // Refreshes the editors for whichever row now has focus; with no rows left it
                // returns at once.
                View_Regs_FocusedRowChanged(null, null);
            }
        }

        /// <summary>
        /// Assigns the selected tree row as the focused record's point. Nothing is committed here,
        /// so the change is saved with the next BeforeLeaveRow.
        /// </summary>
        private void tl_RP_EditValueChanged(object sender, EventArgs e)
        {
            if (tl_RP.Tag.ToString() == "1" || tl_RP.EditValue.ToString()=="")
                return;
            Regs reg;
            int i = View_Regs.GetDataSourceRowIndex(View_Regs.FocusedRowHandle);
            if (i > -1)
            {
                reg = ((Regs)xpc_Regs[i]);
                reg.Id_Point = (RefPoint)tl_RP.GetSelectedDataRow();
            }
        }

        private void PassView_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox controls masking for both password fields.
            t_PassUser.Properties.UseSystemPasswordChar = t_PassAdmin.Properties.UseSystemPasswordChar = !PassView.Checked;
        }

        private void b_pa_change_Click(object sender, EventArgs e)
        {
            Regs dreg;

            if (View_Regs.DataRowCount == 0) return;
            dreg = (Regs)xpc_Regs[View_Regs.GetDataSourceRowIndex(View_Regs.FocusedRowHandle)];

            if (dreg == null) return;
            // Loads this record's channel and passwords into the data fields before GetSN and the
            // dialog run.
            SetCommProp(dreg);

            int SN = mainForm.GetSN();

            if (data.workModeRCC != 1)
            {
                MessageBox.Show("Для выполнения данной функции регистратор должен быть переведен в технологический режим", "Смена пароля") ;
            }
            else
            {
                // If the connected device's serial number differs from the selected record's, the
                // change is abandoned without a message.
                if (SN != dreg.SN) return;


                changePass Cpass = new changePass(1);
                Cpass.ShowDialog();
                if (Cpass.DialogResult != DialogResult.OK) return;
                // The new admin password reaches the record only when the editors are next saved.
                if (t_PassAdmin.Text != data.passAdmin)
                    t_PassAdmin.Text = data.passAdmin;
            }
        }
 

        /// <summary>
        /// Copies the record's channel settings into data, either COM or Ethernet, and sets
        /// data.channal to "com" or "eth". The passwords are always copied, with the same defaults
        /// used elsewhere when none is stored.
        /// </summary>
        private void SetCommProp(Regs dreg)
        {
            if (dreg.IsPort)
            {
                data.portName = dreg.COM_Port;
                // An empty baud rate selection reads as 0, as in mainForm.ChangeDefaultReg.
                int.TryParse(dreg.COM_Speed, out data.portBaudrate);
                data.portParity = dreg.COM_Parity;
                data.channal = "com";
            }
            else
            {
                data.ip = dreg.E_IP;
                data.ethernetPort = dreg.E_Port.ToString();
                data.channal = "eth";

            }
            if (dreg.s1 != null) data.passAdmin = mainForm.BytesToHexString(dreg.s1);
            else data.passAdmin = "01010101";
            if (dreg.s0 != null) data.passUser = mainForm.BytesToHexString(dreg.s0);
            else data.passUser = "00000000";
        }

        /// <summary>
        /// Same sequence as the admin password change, but opens changePass at level 0 and updates
        /// the user password text.
        /// </summary>
        private void b_pu_change_Click(object sender, EventArgs e)
        {
            
            Regs dreg;

            if (View_Regs.DataRowCount == 0) return;
            dreg = (Regs)xpc_Regs[View_Regs.GetDataSourceRowIndex(View_Regs.FocusedRowHandle)];

            if (dreg == null) return;
            SetCommProp(dreg);

            int SN = mainForm.GetSN();

            if (data.workModeRCC != 1)
            {
                MessageBox.Show("Для выполнения данной функции регистратор должен быть переведен в технологический режим", "Смена пароля");
            }
            else
            {
                if (SN != dreg.SN) return;


                changePass Cpass = new changePass(0);
                Cpass.ShowDialog();
                if (Cpass.DialogResult != DialogResult.OK) return;
                if (t_PassUser.Text != data.passUser)
                    t_PassUser.Text = data.passUser;
            }
        }


        private void t_PassAdmin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (code 8) is always let through.
            if (e.KeyChar == 8) return;

            // Allows only digits, '.' and the hex letters a–f in either case; any other typed key
            // is suppressed. Pasted text does not pass through KeyPress.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 'A' && e.KeyChar != 'a' && e.KeyChar != 'B' && e.KeyChar != 'b' && e.KeyChar != 'C' && e.KeyChar != 'c' && e.KeyChar != 'D' && e.KeyChar != 'd' && e.KeyChar != 'E' && e.KeyChar != 'e' && e.KeyChar != 'F' && e.KeyChar != 'f')
                e.Handled = true;
        }

        private void F_RegBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the Cancel button: the editors are saved,
            // DialogResult is set to OK and the session is committed before the layout is stored.
            View_Regs_BeforeLeaveRow(null, null);

            this.DialogResult = DialogResult.OK;

            dbc.Commit();
           
           C_FormSaver.SaveForm(this);
        }

    }
}
