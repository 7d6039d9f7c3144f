using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Memory editor: reads a range of the chosen device memory into a hex view, writes the
    /// edited view back at the same address, and reads the sizes of the memory banks. The
    /// transfers go through Memory and LogicClass (readWriteMemory).
    /// </summary>
    public partial class formMemory : Form
    {
        private int shownAddress;

        public formMemory()
        {
            InitializeComponent();
            toolStripStatusLabel1.Text = data.user == 1 || data.user == 2 ? "Администратор" : "Пользователь";
            toolStripStatusLabel2.Text = data.encryptionData ? " Шифрование включено" : " Шифрование отключено";
            // Internal RAM is offered to the service level only, as mainForm keeps it.
            int_RAM_cbx.Visible = data.user == 2;
        }

        private TypeMemory SelectedType()
        {
            if (ram_cbx.Checked) return TypeMemory.RAM;
            if (flash_cbx.Checked) return TypeMemory.FLASH;
            if (int_RAM_cbx.Checked) return TypeMemory.INTRAM;
            return TypeMemory.EEPROM;
        }

        private bool Failed(string title)
        {
            if (data.codeError == 0 || data.codeError == 100) return false;
            MessageBox.Show(ProtocolRCC.InterpretationError(), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }

        private void b_Banks_Click(object sender, EventArgs e)
        {
            data.codeError = 0;
            new readWriteMemory(activity.readBanksMemory, "Чтение объёма памяти").ShowDialog();
            if (Failed("Объём памяти") || data.banks_IREF == null) return;
            l_Banks.Text = string.Format("RAM {0}, EEPROM {1}, RAM журналов {2}, FLASH {3}",
                data.banks_IREF[0], data.banks_IREF[1], data.banks_IREF[2], data.banks_IREF[3]);
        }

        private void b_Read_Click(object sender, EventArgs e)
        {
            data.codeError = 0;
            TypeMemory type = SelectedType();
            int address = (int)n_Adr.Value, length = (int)n_Len.Value;
            // The read runs off the UI thread while the window keeps answering.
            Cursor = Cursors.WaitCursor;
            Task t = Task.Run(() => new Memory().Read(type, address, length));
            while (!t.IsCompleted) { Thread.Sleep(50); Application.DoEvents(); }
            Cursor = Cursors.Default;
            if (t.Exception != null)
            {
                MessageBox.Show(t.Exception.InnerException.Message, "Чтение памяти", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Failed("Чтение памяти")) return;
            shownAddress = address;
            StringBuilder sb = new StringBuilder();
            byte[] buf = data.resultReadPort;
            for (int i = 0; i < buf.Length; i += 16)
                sb.AppendLine((address + i).ToString("X8") + ": " + BitConverter.ToString(buf, i, Math.Min(16, buf.Length - i)).Replace('-', ' '));
            t_Hex.Text = sb.ToString();
        }

        private void b_Write_Click(object sender, EventArgs e)
        {
            // Each line is "address: bytes"; only the bytes are written, from the address the
            // view was read at.
            List<byte> bytes = new List<byte>();
            foreach (string line in t_Hex.Lines)
                foreach (string s in line.Substring(line.IndexOf(':') + 1).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    byte b;
                    if (!byte.TryParse(s, NumberStyles.HexNumber, null, out b))
                    {
                        MessageBox.Show("Неверный байт: " + s, "Запись памяти");
                        return;
                    }
                    bytes.Add(b);
                }
            if (bytes.Count == 0) return;
            if (MessageBox.Show("Записать " + bytes.Count + " байт с адреса " + shownAddress.ToString("X8") + "?", "Запись памяти", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            data.codeError = 0;
            data._typeMemory = SelectedType();
            data.addressDataToWrite = shownAddress;
            data.arrayDataToWrite = bytes.ToArray();
            new readWriteMemory(activity.writePartMemory, "Запись памяти").ShowDialog();
            if (!Failed("Запись памяти")) MessageBox.Show("Записано.", "Запись памяти");
        }
    }
}
