/*
 * Drives the configuration program's device forms (self-tests, memory, clock, GSM modem, firmware
 * update, drivers) and its frame builder through reflection, against a device started by
 * Device.Start, then checks what the forms show. Private handlers are run by name through Call and
 * private fields are read through Get, so most forms are never shown. Ok answers the modal windows
 * that Ui.Run meets. Send pushes one raw command through WriteClass; other test classes use it to
 * set the device's state. The tests share static state such as data.resultReadPort and
 * data.transactionCode, so the "db" collection runs them one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;
using Xunit;

namespace SOLLEVO.Tests
{
    /// <summary>001's device jobs from its main window's forms, against the device stand-in.</summary>
    [Collection("db")]
    public class CfgDeviceTests
    {
        /// <summary>
        /// One flag set covers public and private, instance and static members, so any handler or
        /// field is found whatever its access.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// ProtocolRCC is fetched by name. makeCommand, controlAnswer and InterpretationError are
        /// then invoked on it as static methods, with a null target.
        /// </summary>
        static readonly Type Protocol = typeof(data).Assembly.GetType("SOLLEVO._2RCS_Cfg.ProtocolRCC");

        /// <summary>Runs a form's private handler (sender, EventArgs when no arguments are given).</summary>
        static object Call(object o, string name, params object[] a)
        {
            // With no arguments the handler gets (null, EventArgs.Empty); otherwise the given
            // arguments pass as they are, e.g. (null, null) for TimeSet_FormClosing.
            return o.GetType().GetMethod(name, Any).Invoke(o, a.Length == 0 ? new object[] { null, EventArgs.Empty } : a);
        }

        /// <summary>
        /// The cast needs T to match the field's actual type, or a base of it.
        /// </summary>
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        /// <summary>Answers message boxes with Yes/OK and lets the progress windows close themselves.</summary>
        static readonly Action<Form>[] Ok = Enumerable.Repeat<Action<Form>>(f =>
        {
            // Presses the first Yes or OK button that Ui.All finds in the window; a window with
            // neither is left alone.
            var b = Ui.All(f).OfType<IButtonControl>().FirstOrDefault(x => ((Control)x).Text == "Yes" || ((Control)x).Text == "OK");
            // Nine copies of one action: a test may call a single copy (Ok[0]) or put its own
            // first action ahead of them with Concat.
            if (b != null) b.PerformClick();
        }, 9).ToArray();

        /// <summary>One command through 001's WriteClass.</summary>
        internal static void Send(byte cmd, byte[] d)
        {
            // The true argument lets Activator use WriteClass's non-public constructor; each
            // command gets a fresh instance.
            object w = Activator.CreateInstance(typeof(data).Assembly.GetType("SOLLEVO._2RCS_Cfg.WriteClass"), true);
            // The overload is picked by its exact six parameter types. The answer lands in
            // data.resultReadPort, which callers then read, e.g. the version after 0x0A.
            w.GetType().GetMethod("WriteToPort", new[] { typeof(byte), typeof(byte[]), typeof(bool), typeof(int), typeof(bool), typeof(bool) })
                .Invoke(w, new object[] { cmd, d, false, 1, true, true });
        }

        [Fact]
        public void TestsShowStatisticsTestsAndBits()
        {
            Device.Start();
            data.user = 1;
            var f = new F_Test();
            var lw = Get<ListView>(f, "LW");
            Call(f, "b_stat_Click");
            Assert.Equal(19, lw.Items.Count);
            Call(f, "b_test_Click");
            Assert.Equal(22, lw.Items.Count);
            Assert.Equal("Ошибки не обнаружены!", Get<Label>(f, "L_message").Text);
            // Reading Handle creates the list's window although the form is never shown, so the
            // selection and double-click below act on a real control.
            Assert.NotEqual(IntPtr.Zero, lw.Handle);
            lw.Items[0].Selected = true;
            // The double-click opens a message; Ui.Run returns its text, which must start with
            // HWE.
            Assert.StartsWith("HWE", Ui.Run(() => Call(f, "LW_DoubleClick"))[0]);
        }

        [Fact]
        public void MemoryWritesAndReadsEeprom()
        {
            Device.Start();
            var f = new formMemory();
            Get<NumericUpDown>(f, "n_Adr").Value = 0x100;
            Get<NumericUpDown>(f, "n_Len").Value = 16;
            Call(f, "b_Read_Click");
            var hex = Get<TextBox>(f, "t_Hex");
            // The text is "address: bytes". Reading 16 bytes back shows the six written bytes
            // under an eight-digit address, followed by 00.
            hex.Text = "100: 1B 01 53 1B 00 FF";
            Assert.Contains("Запись памяти: Записано.", Ui.Run(() => Call(f, "b_Write_Click"), Ok));
            Call(f, "b_Read_Click");
            Assert.StartsWith("00000100: 1B 01 53 1B 00 FF 00", hex.Text);
        }

        [Fact]
        public void TimeIsReadAndSetFromThePcClock()
        {
            Device.Start();
            // Sets the device clock with a raw command, so the read-back below shows a year well
            // behind the PC clock.
            Send(0x02, new byte[] { 0x20, 1, 2, 3, 4, 5 });
            var t = new TimeSet();
            var reg = Get<TextBox>(t, "t_Reg");
            var razn = Get<Control>(t, "t_razn");
            Call(t, "b_ReRead_Click");
            Assert.Contains("2020", reg.Text);
            Assert.Contains("дней", razn.Text); // the PC clock is years ahead
            Assert.NotEqual(IntPtr.Zero, t.Handle); // the clock threads write through the window
            Call(t, "TimeSet_Shown");
            // Pumps the message loop for 1.5 s so the clock threads started by TimeSet_Shown can
            // write to the window; without it razn keeps its earlier text.
            for (DateTime end = DateTime.Now.AddSeconds(1.5); DateTime.Now < end; ) Application.DoEvents();
            string shown = razn.Text; // the difference while the clocks tick
            Call(t, "b_Ok_Click");
            // After b_Ok_Click copies the PC time, the closing handler runs with null sender and
            // args.
            Call(t, "TimeSet_FormClosing", null, null);
            Assert.Contains(DateTime.Now.Year.ToString(), reg.Text);
            Assert.Contains("дней", shown);
        }

        [Fact]
        public void GsmModemIsFoundQueriedCalledAndHungUpOverEthernet()
        {
            Device.Start();
            var g = new GSM_Form();
            var rt = Get<RichTextBox>(g, "rt");
            Assert.Contains(": Скорость определена: 115200", Ui.Run(() => Call(g, "SearchModemButton_Click"), Ok));
            Ui.Run(() => Call(g, "StatusButton_Click"), Ok);
            Assert.Contains("Регистрация в сети: есть.", rt.Text);
            Assert.Contains("Оператор: \"Stand-in\"", rt.Text);
            Get<MaskedTextBox>(g, "TelNumberTextBox").Text = "89000000001";
            Ui.Run(() => Call(g, "CallButton_Click"), Ok);
            // StatusConnect is static, so the main window's toolbar handler sees the same
            // connection state.
            Assert.True(GSM_Form.StatusConnect);
            object main = typeof(data).Assembly.GetType("SOLLEVO._2RCS_Cfg.mainForm").GetMethod("getInstance").Invoke(null, null);
            Ui.Run(() => Call(main, "tb_GSM_Click"), Ok); // the toolbar's GSM button hangs up while connected
            Assert.False(GSM_Form.StatusConnect);
        }

        /// <summary>An .rfw file as updateForm reads it: "FW", block exponent, LEN, CS16, CRC16, 13 bytes of version, blocks.</summary>
        [Fact]
        public void FirmwareIsUpdatedFromAnRfwFile()
        {
            Device.Start();
            string file = Path.Combine(Path.GetTempPath(), "dv-test.rfw");
            // A 24-byte header is followed by seven 153-byte blocks, all zero apart from the FW
            // mark, byte 2 and the version text at offset 11.
            byte[] fw = new byte[24 + 7 * 153];
            Encoding.ASCII.GetBytes("FW").CopyTo(fw, 0);
            fw[2] = 7;
            Encoding.ASCII.GetBytes("RCC 2.0").CopyTo(fw, 11);
            File.WriteAllBytes(file, fw);
            var u = new updateForm();
            // Once the dialog is up, the path goes straight into the private field, the key is
            // typed and the update started; Ok answers the windows that follow.
            var seen = Ui.Run(() => u.ShowDialog(), new Action<Form>[] { f =>
            {
                u.GetType().GetField("pathFW", Any).SetValue(u, file);
                Get<TextBox>(u, "key_textBox").Text = "01020304";
                Get<Button>(u, "fwMain_button").PerformClick();
            } }.Concat(Ok).ToArray());
            Assert.Contains(seen, s => s.Contains("Обновление ПО успешно завершено!"));
            // Command 0x0A with no payload reads back the version text now held by the device.
            Send(0x0A, null);
            Assert.Equal("RCC 2.0", Encoding.ASCII.GetString(data.resultReadPort));
            // resumed from block 10 of the 7: nothing left to write, the device (out of its loader) refuses the end
            u = new updateForm();
            seen = Ui.Run(() => u.ShowDialog(), f =>
            {
                u.GetType().GetField("pathFW", Any).SetValue(u, file);
                Get<TextBox>(u, "key_textBox").Text = "01020304";
                Get<RadioButton>(u, "blockFW_radioButton").Checked = true;
                Get<NumericUpDown>(u, "block_numericUpDown").Value = 10;
                Get<Button>(u, "fwMain_button").PerformClick();
            }, m => { Ok[0](m); new System.Threading.Thread(() => { Get<System.Threading.Thread>(u, "thReadfw").Join(); u.BeginInvoke(new Action(u.Close)); }).Start(); });
            Assert.Contains(seen, s => s.Contains("Не удалось произвести завершение процесса обновления ПО"));
        }

        [Fact]
        public void DriversListTheRegistrarsOwn()
        {
            _2RCS_DB.DBMClass dbc = MProTests.Db();
            Device.Driver(dbc, 40000, 200, "Драйвер Б"); // beside the registrar's own, a driver of a device id past 32767
            Device.Start(null, "40000:200");
            driversForm d = null;
            Ui.Run(() => d = new driversForm(dbc), Ok);
            var rows = Get<DataGridView>(d, "dataGridView1").Rows;
            // The grid's blank new-row line, present when AllowUserToAddRows is set, is left out
            // of the count.
            Assert.Equal(2, rows.Count - (Get<DataGridView>(d, "dataGridView1").AllowUserToAddRows ? 1 : 0));
            Assert.Equal("Драйвер регистратора RCX", rows[0].Cells[1].Value);
            Assert.Equal("Драйвер Б", rows[1].Cells[1].Value);
            Ui.Run(() => Call(d, "read_button_Click"), Ok); // read again: the same two, not four
            // A second read must replace the table's rows rather than append to them.
            Assert.Equal(2, Get<System.Data.DataSet>(d, "ds").Tables[0].Rows.Count);
        }

        /// <summary>makeCommand's frame read back by controlAnswer: 1B escaping, CRC16, the error byte.</summary>
        [Fact]
        public void FramesEscapeCheckCrcAndCarryErrorCodes()
        {
            // With encryption off, controlAnswer reads the bytes makeCommand laid out as they are.
            data.encryptionData = false;
            byte[] payload = { 0x1B, 0x01, 0x1B, 0x00, 0x53 };
            Func<byte, byte[]> frame = c =>
            {
                data.transactionCode = 0x10; data.needCalculationTransactionCode = false; // a fixed code, not a random one that may itself need escaping
                return (byte[])Protocol.GetMethod("makeCommand").Invoke(null, new object[] { c, (byte[])payload.Clone(), true, true });
            };
            Func<byte[], string> check = f =>
            {
                data.maskError.Clear();
                // maskError is cleared first, so the code read is this frame's. Its first entry
                // becomes codeError, which InterpretationError turns into text.
                byte[] r = (byte[])Protocol.GetMethod("controlAnswer").Invoke(null, new object[] { f, 0, 1 });
                data.codeError = data.maskError[0];
                return data.codeError == 0 ? BitConverter.ToString(r) : (string)Protocol.GetMethod("InterpretationError").Invoke(null, null);
            };
            byte[] ok = frame(0);
            // 16 + 5 + 2 = 23 bytes for this five-byte payload with its two 0x1B bytes and the
            // fixed transaction code.
            Assert.Equal(16 + payload.Length + 2, ok.Length);
            Assert.Equal("1B-01-1B-00-53", check(ok));
            // Flipping one bit of byte 8 spoils the CRC16, so an error text comes back in place of
            // the payload.
            ok[8] ^= 1;
            Assert.Equal("Ошибка CRC16 в ответе.", check(ok));
            // A frame carrying code 3 reads back as an interpreted error text, not as data.
            Assert.Contains("быть", check(frame(3)));
        }
    }
}
