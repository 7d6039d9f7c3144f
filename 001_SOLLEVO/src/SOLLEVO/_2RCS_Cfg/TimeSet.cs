/*
 * Shows the recorder's clock beside the computer clock and writes the computer time into the
 * recorder. Two threads started on Shown refresh the fields once a second: one reads the recorder
 * through the shared _writeClass, the other reads DateTime.Now. Each port request, and the reads
 * of data.codeError and data.resultReadPort that follow it, happen under _portLock. Setting the
 * time aborts the recorder thread, sends six date and time bytes, re-reads the recorder on the UI
 * thread and then starts a new polling thread. Closing the form aborts both threads.
 */
using System;
using System.Windows.Forms;

using System.Linq;

using System.Threading;


namespace SOLLEVO._2RCS_Cfg
{
    public partial class TimeSet : Form
    {
        /// <summary>
        /// Port access shared by the polling thread and the UI handlers; each call's outcome is
        /// read afterwards from the shared data fields.
        /// </summary>
        WriteClass _writeClass;

        Thread _threadReadingRCC;
        Thread _threadReadingComp;

        /// <summary>
        /// Held across a request and the reads of its result, so another exchange cannot overwrite
        /// data.resultReadPort before it is read.
        /// </summary>
        private readonly object _portLock = new object();


        public TimeSet()
        {
            InitializeComponent();

            _writeClass = new WriteClass();
            _threadReadingRCC = new Thread(GetTimeRCC);
            _threadReadingComp = new Thread(GetTimeComp);
        }

        /// <summary>
        /// Reads the recorder once on the UI thread, fills all three fields and enables b_Ok. The
        /// button is hidden, but b_Ok_Click calls this after a successful write.
        /// </summary>
        private void b_ReRead_Click(object sender, EventArgs e)
        {
            Cursor c = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            byte[] p;
            lock (_portLock)
            {
                _writeClass.WriteToPort(1, true, 1);

                // Any nonzero code is a failure; 105 gets its own message, the rest the protocol's
                // interpretation.
                if (data.codeError != 0)
                {
                    if (data.codeError == 105)
                        MessageBox.Show("Прибор не отвечает на запрос программы");
                    else
                        MessageBox.Show(ProtocolRCC.InterpretationError());

                    this.Cursor = c;
                    return;
                }

                this.Cursor = c;

                p = data.resultReadPort;
            }
            // The reply must be exactly six bytes; otherwise the fields are left unchanged.
            if (p.Length != 6)
            {
                MessageBox.Show("Полученые данные некорректны (длина записи не совпадает с ожидаемой)");
                this.Cursor = c;
                return;
            }

            // Each byte is decoded by mainForm.BCDArrayToInt, and 2000 is added to the first, so a
            // decoded 7 gives 2007. Convert.ToDateTime then parses the joined string under the
            // current culture and throws if it cannot.
            int year = 2000;
            string day = (year + mainForm.BCDArrayToInt(new byte[] { p[0] })).ToString();
            string month = mainForm.BCDArrayToInt(new byte[] { p[1] }).ToString();
            string workWithSensor = mainForm.BCDArrayToInt(new byte[] { p[2] }).ToString();
            string hour = mainForm.BCDArrayToInt(new byte[] { p[3] }).ToString();
            string minute = mainForm.BCDArrayToInt(new byte[] { p[4] }).ToString();
            string second = mainForm.BCDArrayToInt(new byte[] { p[5] }).ToString();

            DateTime reg = Convert.ToDateTime(day + "/" + month + "/" + workWithSensor + " " + hour + ":" + minute + ":" + second);
            DateTime comp = DateTime.Now;
            TimeSpan razn =  comp - reg;

            t_Comp.Text = comp.ToShortDateString() + " " + comp.ToLongTimeString();
            t_Reg.Text = reg.ToShortDateString() + " " + reg.ToLongTimeString();

            // Only nonzero parts are appended, so 1 day, 0 hours, 5 minutes and 3 seconds give
            // "1дней 5мин 3сек", and equal clocks leave the field empty.
            t_razn.Text = string.Empty;
            if (razn.Days != 0) t_razn.Text += razn.Days.ToString() + "дней";
            if (razn.Hours != 0) t_razn.Text += " " + razn.Hours.ToString() + "часов";
            if (razn.Minutes != 0) t_razn.Text += " " + razn.Minutes.ToString() + "мин";
            if (razn.Seconds != 0) t_razn.Text += " " + razn.Seconds.ToString() + "сек";
            b_Ok.Enabled = true;
        }

        private void TimeSet_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The polling thread is aborted and joined first, so it is not using the port when the
        /// write, which does not take _portLock, is sent.
        /// </summary>
        private void b_Ok_Click(object sender, EventArgs e)
        {
            _threadReadingRCC.Abort();
            _threadReadingRCC.Join();

            Cursor c = this.Cursor;
            this.Cursor = Cursors.WaitCursor;


            DateTime now = DateTime.Now;

            byte[] message;

            // The bytes go year minus 2000, month, day, hour, minute, second, each the first byte
            // from mainForm.IntToBCDArray.
            byte[] year = { mainForm.IntToBCDArray(now.Year - 2000)[0] };
            message = year;

            byte[] month = { mainForm.IntToBCDArray(now.Month)[0] };
            message = year.Concat(month).ToArray();

            byte[] day = { mainForm.IntToBCDArray(now.Day)[0] };
            message = message.Concat(day).ToArray();

            byte[] hour = { mainForm.IntToBCDArray(now.Hour)[0] };
            message = message.Concat(hour).ToArray();

            byte[] minute = { mainForm.IntToBCDArray(now.Minute)[0] };
            message = message.Concat(minute).ToArray();

            byte[] second = { mainForm.IntToBCDArray(now.Second)[0] };
            message = message.Concat(second).ToArray();

            _writeClass.WriteToPort(0x02, message, true, 1, true, true);


            // Reads succeed on code 0, but this write succeeds only on code 100.
            if (data.codeError != 100)
            {
                this.Cursor = c;
                MessageBox.Show(ProtocolRCC.InterpretationError());
                return;
            }

            else
            {

                this.Cursor = c;
                b_ReRead_Click(sender, e);


                // A new Thread is needed because an aborted Thread object cannot be started again.
                _threadReadingRCC = new Thread(GetTimeRCC);
                _threadReadingRCC.Start();
            }
        }

        /// <summary>
        /// Started here, not in the constructor, because both threads call Invoke, which needs the
        /// form's window handle.
        /// </summary>
        private void TimeSet_Shown(object sender, EventArgs e)
        {
            _threadReadingRCC.Start();
            _threadReadingComp.Start();
        }

        /// <summary>
        /// Abort, or any exception such as Invoke on a closed form, ends this loop through the
        /// catch.
        /// </summary>
        private void GetTimeComp()
        {
            DateTime comp;

            while (true)
            {
                try
                {
                    comp = DateTime.Now;
                    this.Invoke(new Action<string>((s7) => { t_Comp.Text = s7; }), (comp.ToShortDateString() + "  " + comp.ToLongTimeString()));
                }
                catch
                {
                    return;
                }

                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Polls the recorder once a second and shows its time in t_Reg. A device error (after a
        /// message box), a reply that is not six bytes, or a parse or Invoke failure ends the
        /// thread, and only b_Ok_Click starts a new one.
        /// </summary>
        private void GetTimeRCC()
        {
            byte[] result;
            string year, month, workWithSensor, hours, minutes, seconds;

            DateTime resultDT;

            while (true)
            {
                try
                {
                    lock (_portLock)
                    {
                        _writeClass.WriteToPort(1, true, 1);

                        if (data.codeError != 0)
                        {
                            MessageBox.Show(ProtocolRCC.InterpretationError());
                            return;
                        }


                        result = data.resultReadPort;
                    }
                    if (result.Length != 6) return;

                    int year2000 = 2000;
                    year = (year2000 + mainForm.BCDArrayToInt(new byte[] { result[0] })).ToString();
                    month = mainForm.BCDArrayToInt(new byte[] { result[1] }).ToString();
                    workWithSensor = mainForm.BCDArrayToInt(new byte[] { result[2] }).ToString();
                    hours = mainForm.BCDArrayToInt(new byte[] { result[3] }).ToString();
                    minutes = mainForm.BCDArrayToInt(new byte[] { result[4] }).ToString();
                    seconds = mainForm.BCDArrayToInt(new byte[] { result[5] }).ToString();


                    resultDT = Convert.ToDateTime(year + "/" + month + "/" + workWithSensor + " " + hours + ":" + minutes + ":" + seconds);
                    this.Invoke(new Action<string>((s7) => { t_Reg.Text = s7; }), (resultDT.ToShortDateString() + "  " + resultDT.ToLongTimeString()));
                }
                catch
                {
                    return;
                }

                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Stops both loops so they no longer call Invoke on the closing form.
        /// </summary>
        private void TimeSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            _threadReadingRCC.Abort();
            _threadReadingComp.Abort();
        }
    }
}
