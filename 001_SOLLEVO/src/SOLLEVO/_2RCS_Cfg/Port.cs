/*
 * Sends byte requests to a device over either a serial port or a TCP connection and collects its
 * replies into the shared static `data` fields. `Port` picks a transport in `getObject` from
 * `data.channal` and keeps it behind the private `IRead` interface. `Open` must succeed before
 * `Write`, because only a successful open creates `_writer`. `Write` drains stale input, sends the
 * buffer and raises `OnWrite`; `Read` then blocks until the expected number of framed answers
 * arrives. Results and error codes are left in `data.resultReadPort`, `data.dataListReadPort`,
 * `data.maskError` and `data.codeError`. Raw received chunks and completed answers are forwarded
 * to subscribers through `OnRead` and `getAnswerEvent`.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;

namespace SOLLEVO._2RCS_Cfg
{

    public class Port
    {

        /// <summary>
        /// The events start with empty delegates, so raising them needs no null check. Both
        /// transports raise `getAnswer` with the value 1 once per completed answer, and that value
        /// is passed on here unchanged.
        /// </summary>
        public event System.Action<int> getAnswerEvent = delegate { };
        public event System.EventHandler<ReadWriteArgs> OnWrite = delegate { };
        public event System.Action<byte[]> OnRead = delegate { };
        public event System.Action Closed = delegate { };

        /// <summary>
        /// Filled by the transport's `setReader` through `ref` and bound to that transport's
        /// stream. It is only assigned after a successful `Open`, so it belongs to whichever
        /// transport was opened last.
        /// </summary>
        private BinaryWriter _writer;

        /// <summary>
        /// Вызов события отпраки сообщения
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnWriteEvent(ReadWriteArgs e)
        {
            // Copying the delegate to a local before the check keeps the null test and the call on
            // the same instance, even if a handler is removed between them.
            EventHandler<ReadWriteArgs> handler = this.OnWrite;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// The active transport. It stays null until the first `Open` or `Write`, and every `Open`
        /// replaces it with a new instance.
        /// </summary>
        private IRead workObject;


        /// <summary>
        /// Проверка соединения 
        /// </summary>
        /// <returns></returns>
        public bool IsOpen() {
            // Before any transport has been created, the port counts as closed.
            if (workObject != null)            
            return workObject.IsOpen();

            return false;        
        }


        #region Открыть\Закрыть порт        
        /// <summary>
        /// Окрыть порт
        /// </summary>
        /// <returns></returns>
        public bool Open() {

            // Any open transport is closed before a new one is built, so one device connection is
            // not held twice.
            if (workObject != null && workObject.IsOpen())
                workObject.Close();

            // A new transport is created on each open, so `data.channal` and the port settings are
            // re-read every time.
            getObject();
            // Handlers are attached before the transport opens, so bytes arriving right after
            // opening reach subscribers. The transports' `readyBytes` has no default handler, and
            // calling it depends on this subscription.
            workObject.getAnswer += new System.Action<int>(workObject_getAnswer);
            workObject.readyBytes += new System.Action<byte[]>(workObject_readyBytes);

            if (workObject.Open())
            {
                // The reader and writer can only be built once the connection exists, because the
                // serial base stream and the TCP network stream are unavailable on a closed port.
                getReaderWriter();
                return true;
            }            

            return false;
        }

        /// <summary>
        /// Закрыть порт
        /// </summary>
        public void Close()
        {

            try
            {
                // Only `getAnswer` is detached here; the transport object itself is discarded at
                // the next `Open`.
                workObject.getAnswer -= new System.Action<int>(workObject_getAnswer);
                workObject.Close();
                // `Closed` is raised before the writer is closed, while `_writer` still refers to
                // the old stream.
                this.Closed();
                if (_writer != null)
                    _writer.Close();

            }
            catch (Exception)
            {
                //по идее ошибки отлавливаться не должны, но на всякий случай!
            }
        }
        #endregion

        #region IRead        
        /// <summary>
        /// Запрос на чтение
        /// </summary>
        public void Read(int countAnswer = 1)
        {                         
            // Blocks until the transport has collected `countAnswer` answers, times out, or is
            // stopped. Its outcome is read from the `data` fields, not from a return value.
            workObject.Read(countAnswer);
        }

        /// <summary>
        /// отправка байтов
        /// </summary>
        public bool Write(byte[] buffer, bool ASCII=false) {

            // The flag is set first because both transports choose between line-based text reading
            // and framed binary reading from it. For a serial port, it also decides how incoming
            // bytes are parsed.
            data.ASCII_request = ASCII;
            if (ASCII)
                data.resultReadPort_string = "";

            // `Write` may run before `Open`; creating the transport here lets the `IsOpen` check
            // below work.
            if (workObject == null)
                getObject();            
            // When the port is closed, `Open` is attempted. It builds a fresh transport and, on
            // success, a new `_writer`.
            if (!workObject.IsOpen())
                if (!Open())
                {
                    // 104 marks a failure to open or to send.
                    data.codeError = 104;
                    return false;
                }

            // Drains bytes left over from an earlier exchange, so the next `Read` only sees the
            // reply to this request.
            ClearBuffer();

            // A stop request raised during the drain cancels the send. The flag is consumed here
            // and code 300 is reported.
            if (data.stop) 
            {
                data.stop = false;
                data.codeError = 300;
                return false;
            }

            try
            {
                // A write failure on the stream becomes error 104 instead of an exception.
                _writer.Write(buffer);
            }
            catch (Exception)
            {
                data.codeError = 104;
                return false;
            }            

            // Subscribers only see buffers that were actually handed to the stream.
            OnWriteEvent(new ReadWriteArgs(buffer));
            data.codeError = 0;
            return true;
        }

        /// <summary>
        /// Передача принятых байтов подписчикам
        /// </summary>
        private void workObject_readyBytes(byte[] b)
        {
            OnRead(b);
        }
        
        private void workObject_getAnswer(int value) {
            getAnswerEvent(value);  
        }

        private int AvailableRead()
        {
            return workObject.AvailableRead();
        }

        private void DiscardBuffer()
        {
            workObject.DiscardBuffer();
        }

        private void ClearBuffer()
        {
            workObject.ClearBuffer();
        }
        #endregion

        #region Создать объекты

        /// <summary>
        /// Создать объект com или ethernet
        /// </summary>
        private void getObject()
        {
            // Only the exact string "com" selects the serial port; any other value, including
            // null, selects TCP.
            if (data.channal == "com")
                workObject = new ComPort();
            else
                workObject = new Ethernet();
        }   

        /// <summary>
        /// Создать reader и writer
        /// </summary>
        /// <returns></returns>
        private void getReaderWriter()
        {           
            // `setReader` replaces `_writer` through `ref` with a writer over the transport's
            // stream.
            if (data.channal == "com")
                workObject.setReader(ref _writer);
            else
                workObject.setReader(ref _writer);
        }

        #endregion           

        /// <summary>
        /// The contract shared by the serial and TCP transports. `Open`, then `setReader`, then
        /// `Read` is the order `Port` uses. `getAnswer` reports each completed answer, and
        /// `readyBytes` reports raw received chunks.
        /// </summary>
        private interface IRead
        {
            bool Open();
            bool IsOpen();
            void Close();            
            void Read(int countAnswer);
            int AvailableRead();
            void DiscardBuffer();
            void ClearBuffer();
            void setReader(ref BinaryWriter _writer);
            void initialisation();
            event System.Action<int> getAnswer;              
            event System.Action<byte[]> readyBytes;

        }

        #region IP

        /// <summary>
        /// Ethernet соединение
        /// </summary>
        private class Ethernet : IRead
        {
            public event System.Action<int> getAnswer = delegate { };
            /// <summary>
            /// No default handler is attached, so raising this relies on `Port.Open` having
            /// subscribed.
            /// </summary>
            public event System.Action<byte[]> readyBytes;

            /// <summary>
            /// Соединение с портом
            /// </summary>
            TcpClient _tcpClient;
            BinaryReader _reader;          

            public Ethernet()
            {
                initialisation();
            }

            ~Ethernet()
            {
                _tcpClient = null;                
            }
            public void initialisation()
            {                
                _tcpClient = new TcpClient();
            }
            public void setReader(ref BinaryWriter _writer)
            {
                // The reader and the writer share one `NetworkStream` and both use ASCII encoding
                // for any character data.
                _reader = new BinaryReader(_tcpClient.GetStream(), System.Text.Encoding.ASCII);
                _writer = new BinaryWriter(_tcpClient.GetStream(), System.Text.Encoding.ASCII);
            }
            #region Открыть\Закрыть порт

            /// <summary>
            /// Открыть порт
            /// </summary>
            /// <returns></returns>
            public bool Open()
            {
                // The main form singleton is used only to update its port-state labels. A null
                // instance just skips that.
                mainForm cfg = mainForm.getInstance();
                if (!IsOpen())
                {
                    try
                    {
                        // A new client is made on every connect, since a `TcpClient` cannot be
                        // reused once closed.
                        _tcpClient = new TcpClient();
                        // Blocking reads through `_reader` give up after 1000 ms without data,
                        // instead of hanging.
                        _tcpClient.ReceiveTimeout = 1000;
                        // A non-numeric `data.ethernetPort` makes `Int32.Parse` throw inside this
                        // try. That is reported as a failed open, like a refused connection.
                        _tcpClient.Connect(data.ip, Int32.Parse(data.ethernetPort));
                    }
                    catch (System.Exception)
                    {
                        if (cfg != null)
                            cfg.labelClosePorts();
                        return false;
                    }
                }
                if (cfg != null)
                    cfg.labelOpenPorts();

                return true;
            }

            /// <summary>
            /// Закрыть порт
            /// </summary>
            public void Close()
            {
                mainForm cfg = mainForm.getInstance();
                // если порт открыт то закрыть объект
                if (IsOpen())
                {
                    // The reader wraps the same stream and is closed after the client.
                    _tcpClient.Close();
                    _tcpClient = null;
                    _reader.Close();
                }

                if (cfg != null)
                    cfg.labelClosePorts();
            }

            #endregion

            #region IConnector members

           

            /// <summary>
            /// доступное количество byte в буфере 
            /// </summary>
            /// <returns></returns>
            public int AvailableRead()
            {
                // Counts the bytes already received and buffered by the socket, which can be read
                // without blocking.
                return _tcpClient.Available;
            }

            /// <summary>
            /// Доступность порта
            /// </summary>
            /// <returns></returns>
            public bool IsOpen()
            {
                // A client that never connected is closed (Mono does not fail the probe below on it).
                // A zero-byte send probes the socket without putting data on the wire. Winsock
                // error 10035, WSAEWOULDBLOCK, means the socket is busy, not disconnected, so it
                // still counts as open.
                if (_tcpClient == null || !_tcpClient.Connected) return false;
                try
                {
                    Byte[] tmp = new Byte[1];
                    _tcpClient.Client.Send(tmp, 0, SocketFlags.None);
                    return true;
                }
                catch (SocketException sockex)
                {
                    if (sockex.NativeErrorCode.Equals(10035))
                        return true;
                    else
                        return false;
                }
            }
           

            /// <summary>
            /// Чтение
            /// </summary>
            public void Read(int countAnswer)
            {
                // Parses replies by polling the socket. An answer starts at 0x1B 0x01 and ends at
                // 0x1B 0x00, and both markers are kept in the stored answer. Error codes: 300 on
                // user stop, 6 when the connection drops, 105 when nothing framed arrived, 106
                // when more answers arrived than expected. Text replies (data.ASCII_request, the
                // modem's AT lines) are read as lines, as ComPort does.
                if (data.ASCII_request) { read_ASCII(); return; }
                // Each inner list holds one answer, from its 0x1B 0x01 start marker to its 0x1B
                // 0x00 end marker. For example, the bytes 1B 01 05 1B 00 become the answer [1B 01
                // 05 1B 00]. The 0x1B before 00 is stored by the else branch, and the 00 is stored
                // when the end is detected.
                List<List<byte>> answersList = new List<List<byte>>(); //список ответов, где элемент - список байтов в одном ответе          

                
                // `begin` is true while an answer has started but not yet ended. It decides
                // between error 105 and 107 after the loop.
                bool begin = false;   
                byte[] arrForLRC = new byte[0];       
                // `previous_answers` holds the count from the previous outer pass, so a pass that
                // adds no answers ends the read.
                int copy_answers = 0, previous_answers = 0;
                byte[] dataForDES = new byte[0];
                byte[] answerTmp = new byte[0];               
                
                List<byte> listForRead;
                //если ответов нету или принятые не полностью
                while (copy_answers <= countAnswer)
                {
                    listForRead = new List<byte>();      //список принятых байтов     
                    DateTime enterTime = DateTime.Now;

                    List<byte> currentList=new List<byte>(); ;
                    //ожидание пока не придут все ответы либо истечет время
                    while (countAnswer == 1 ? (DateTime.Now - enterTime).TotalMilliseconds <= data.portTimeout * 1000 : true)
                    {
                        if (data.stop)
                        {
                            data.stop = false;
                            data.codeError = 300;                            
                            return;
                        }

                        if (!IsOpen())
                        {
                            data.codeError =(byte)6;
                            return;
                        }
                        // Once `countAnswer` answers are counted, no more bytes are taken from the
                        // socket, so extra bytes stay buffered.
                        while (copy_answers < countAnswer && AvailableRead() > 0)
                        {
                            int availableTmp = AvailableRead();
                            for (int index = 0; index < availableTmp; index++)
                            {
                                byte tmp = _reader.ReadByte();
                                currentList.Add(tmp);
                                listForRead.Add(tmp);
                                if (data.stop)
                                {
                                    data.stop = false;
                                    data.codeError = 300;
                                    
                                    return;
                                }
                                // A marker is two bytes long, so nothing can be matched until two
                                // bytes have arrived in this pass.
                                if (currentList.Count < 2) { continue; }

                                if (!begin)
                                {
                                    // Bytes before a start marker are not stored in any answer;
                                    // they still reach `OnRead` through `listForRead`.
                                    if (currentList[currentList.Count - 1] == 1 && currentList[currentList.Count - 2] == 0x1B)
                                    {
                                        answersList.Add(new List<byte>());
                                        answersList[answersList.Count - 1].Add(0x1B);
                                        answersList[answersList.Count - 1].Add(0x01);
                                        begin = true;
                                    }

                                    continue;
                                }

                                // The end test checks the last two received bytes. A 0x1B inside
                                // an answer is stored normally and only ends the answer when 0x00
                                // follows it.
                                if (currentList[currentList.Count - 1] == 0x00 && currentList[currentList.Count - 2] == 0x1B) //0x1b 0x00 - разделитель 0x1b 0x1b
                                {
                                    answersList[answersList.Count - 1].Add(0x00);                                    
                                    getAnswer(1);
                                    begin = false;                                                                        
                                    copy_answers++;

                                    if (answersList.Count == countAnswer)
                                    {
                                        break;
                                    }                                    
                                }
                                else answersList[answersList.Count - 1].Add(currentList[currentList.Count - 1]);
                            }
                            // Every received batch is reported raw, framed or not, before the next
                            // availability check.
                            readyBytes(listForRead.ToArray());
                            listForRead.Clear();
                        }
                        //постаралася снизить кол-во обращений к answerList[0] а,б? короче по максимуму придумать нечего :(
                        if (arrForLRC.Length == 0 && countAnswer > 1 && copy_answers > 0 && answersList.Count > 0) // и идет почти первоначальная инициализация
                        {
                            // In a read of several answers, the first completed answer is checked
                            // once, before the rest arrive. A one-byte result other than 0 or 100
                            // becomes the error code and ends the read early.
                            arrForLRC = answersList[0].ToArray();
                            dataForDES =
                                       ProtocolRCC.controlAnswer(arrForLRC, 1, countAnswer);// возвращает 1 если был гет трансфернадр если если нет гетканфиг или 0 если ошибка в сумме
                            if (dataForDES.Length == 1 && dataForDES[0] != 0 && dataForDES[0] != 100)
                            {
                                data.codeError = dataForDES[0];                                
                                return;
                            }
                        } 
                        
                        // The wait ends as soon as the expected number of answers is complete.
                        if (copy_answers == countAnswer)
                        {
                            break;
                        }
                                        
                    }

                    //новых ответов не пришло
                    if (previous_answers == copy_answers)
                    {
                        // A pass that completed no new answer ends the read, for example after a
                        // single-answer timeout. The code is then set to 105 or 107 below.
                        break;
                    }
                    previous_answers = copy_answers;
                   
                     // Results are rebuilt from scratch. Each answer k goes through
                     // `ProtocolRCC.controlAnswer(answer, k, countAnswer)`, and the decoded parts
                     // are concatenated into `data.resultReadPort`. `maskError` is cleared and
                     // then read at index k after each call, so the loop relies on `controlAnswer`
                     // having added entry k. The first nonzero entry becomes `data.codeError` and
                     // ends the read.
                     if (copy_answers == countAnswer)
                     {
                        data.resultReadPort = new byte[0];
                        data.maskError.Clear();
                        data.dataListReadPort.Clear();
                        data.codeError = 0;

                        for (int k = 0; k < countAnswer; k++)
                        {
                            //пробел между пакетами //не писать в конце
                            if (k != 0) helper.getTransCode();

                            //\запись в маску ошибки
                            answerTmp = ProtocolRCC.controlAnswer(
                                answersList[k].ToArray()
                                , k
                                , countAnswer);
                            data.dataListReadPort.Add(answerTmp);
                           
                            if (data.maskError[k] != 0)                                
                            {
                                data.codeError = data.maskError[k];
                                return;
                            }
                            data.resultReadPort = data.resultReadPort.Concat(data.dataListReadPort[k]).ToArray();
                        }  
                        return;
                     }                                             
                                       
                     // The equal case has already returned, so this catches more answers than
                     // requested and reports 106.
                     if (copy_answers >= countAnswer)
                     {
                        data.codeError = 106;                      
                        return;
                     }

                }
                // No answer and no started frame means nothing framed arrived (105). A frame that
                // started but never ended gives 107.
                if (answersList.Count == 0 && !begin)
                {                    
                    data.codeError = 105;
                }
                else if (begin)
                {
                    data.codeError = 107;
                }
            }
           

            /// <summary>
            /// As ComPort.read_ASCII: lines end in CR LF and go to ATcommand.testAnswers as text;
            /// error 1 when none is accepted within portTimeout seconds, 300 on stop.
            /// </summary>
            private void read_ASCII()
            {
                // The list always ends with the line currently being filled. A new empty list is
                // appended right after each CR LF pair.
                List<List<byte>> lines = new List<List<byte>> { new List<byte>() };
                DateTime enterTime = DateTime.Now;
                while ((DateTime.Now - enterTime).TotalMilliseconds <= data.portTimeout * 1000)
                {
                    if (data.stop) { data.stop = false; data.codeError = 300; return; }
                    // Polls every 50 ms, so the timeout is checked between polls, not while
                    // blocked on a read.
                    Thread.Sleep(50);
                    if (AvailableRead() == 0) continue;
                    // Only the bytes already buffered are read, so this call does not wait on the
                    // socket.
                    byte[] got = _reader.ReadBytes(AvailableRead());
                    readyBytes(got);
                    foreach (byte b in got)
                    {
                        lines[lines.Count - 1].Add(b);
                        if (b == 0x0A && lines[lines.Count - 1].Count > 1 && lines[lines.Count - 1][lines[lines.Count - 1].Count - 2] == 0x0D) lines.Add(new List<byte>());
                    }
                    // Every pass hands all lines received so far, including an unfinished last
                    // line, to `ATcommand.testAnswers` as text. The read ends as soon as it
                    // accepts them.
                    if (ATcommand.testAnswers(lines.Select(l => System.Text.Encoding.Default.GetString(l.ToArray())).ToList())) return;
                }
                data.codeError = 1;
            }

            /// <summary>
            /// Отчистка буффера
            /// </summary>
            public void DiscardBuffer()
            {
                //на всякий случай
                if (!Open())
                    return;

                // Reads and drops exactly the bytes buffered when the drain starts.
                readAllData();
            }

            private void readAllData()
            {
                // The count is taken once, so bytes arriving during the drain are left for the
                // next check in `ClearBuffer`.
                int allBytes = _tcpClient.Available;
                int tmp = 0;
                while (tmp != allBytes)
                {
                    if (data.stop)
                        return;
                    // Bytes are read one at a time so that a stop request can interrupt the drain
                    // between bytes.
                    _tcpClient.GetStream().ReadByte();
                    tmp++;
                }
            }

            public void ClearBuffer()
            {
                bool check = true;
                while (check)
                {
                    if (data.stop)
                        return;
                    // The buffer is treated as clear only after a quiet interval of `pausePacket`
                    // × 100 ms with no new bytes. With `pausePacket` at 2, the line must stay
                    // silent for 200 ms. If data keeps arriving, the loop keeps draining until a
                    // stop request.
                    Thread.Sleep(data.pausePacket * 100);
                    if (AvailableRead() > 0)
                        DiscardBuffer();
                    else check = false;
                }

            }
            
            #endregion
        }

        #endregion

        /// <summary>
        /// COM соединение 
        /// </summary>
        private class ComPort : IRead
        {

            /// <summary>
            /// Соединение с портом
            /// </summary>
            SerialPort _serial;
            BinaryReader _reader;
            /// <summary>
            /// Guards `answersList`, `recieveFullAnswers` and `listForRead`. These are written by
            /// the serial port's `DataReceived` thread and read by `Read` on the caller's thread.
            /// </summary>
            Object thisLock = new Object();
            /// <summary>
            /// Kept between `DataReceived` calls, so an answer whose bytes arrive in several events
            /// is still assembled as one answer.
            /// </summary>
            bool begin = false;
            /// <summary>
            /// Holds every byte received since the last `clearAll`. This lets a marker split across
            /// two events, such as 1B in one and 01 in the next, still be matched.
            /// </summary>
            List<byte> listForRead = new List<byte>();
            /// <summary>
            /// Number of completed answers, or complete text lines in ASCII mode, since the last
            /// `clearAll`. `Read` polls this count.
            /// </summary>
            int recieveFullAnswers = 0;
            List<List<byte>> answersList = new List<List<byte>>();     //список ответов, где элемент - список байтов в одном ответе
            /// <summary>
            /// A snapshot of the answers, filled under the lock, so decoding does not touch the
            /// list the receive thread keeps changing.
            /// </summary>
            List<List<byte>> copy_answersList = new List<List<byte>>();     //копия

            public event System.Action<int> getAnswer = delegate { };
            public event System.Action<byte[]> readyBytes;

            public ComPort() {
                initialisation();
            }

            /// <summary>
            /// Re-reads the port name, framing and baud rate from `data` each time it runs. A
            /// `portParity` value other than the three listed leaves the `SerialPort` defaults in
            /// place.
            /// </summary>
            public void initialisation()
            {                
                _serial = new SerialPort();
                _serial.PortName = data.portName;
                switch (data.portParity)
                {
                    case "8N1":
                        {
                            _serial.Parity = Parity.None;
                            _serial.DataBits = 8;
                            _serial.StopBits = StopBits.One;
                            break;
                        }
                    case "8E1":
                        {
                            _serial.Parity = Parity.Even;
                            _serial.DataBits = 8;
                            _serial.StopBits = StopBits.One;
                            break;
                        }
                    case "8O1":
                        {
                            _serial.Parity = Parity.Odd;
                            _serial.DataBits = 8;
                            _serial.StopBits = StopBits.One;
                            break;
                        }
                }
                _serial.BaudRate = data.portBaudrate;
            }

            /// <summary>
            /// Создать reader и writer
            /// </summary>
            /// <returns></returns>
            public void setReader(ref BinaryWriter _writer)
            {
                // Both wrap the serial base stream, which exists only after the port has been
                // opened.
                _reader = new BinaryReader(_serial.BaseStream, System.Text.Encoding.ASCII);
                _writer = new BinaryWriter(_serial.BaseStream, System.Text.Encoding.ASCII);
            }

            #region Открыть\Закрыть порт

            /// <summary>
            /// Открыть порт
            /// </summary>
            /// <returns></returns>
            public bool Open()
            {
                mainForm cfg = mainForm.getInstance();
                if (!IsOpen())
                {
                    try
                    {
                        // Settings are reloaded before every open, so changes in `data` apply at
                        // the next connection.
                        initialisation();
                        _serial.Open();
                        // The receive handler is attached only after a successful open. On
                        // failure, the removal below has nothing attached and does nothing.
                        _serial.DataReceived += new SerialDataReceivedEventHandler(_serial_DataReceived);
                    }
                    catch (System.Exception)
                    {
                        _serial.DataReceived -= new SerialDataReceivedEventHandler(_serial_DataReceived);
                        if (cfg != null)
                            cfg.labelClosePorts();
                        return false;
                    }
                }
                if (cfg != null)
                    cfg.labelOpenPorts();

                return true;                        
            }

            /// <summary>
            /// Закрыть порт
            /// </summary>
            public void Close()
            {
                mainForm cfg = mainForm.getInstance();
                // если порт открыт то закрыть объект
                if (IsOpen())
                {                                        
                // The handler is detached before closing, so no receive event runs against a
                // closed or discarded port.
                _serial.DataReceived -= new SerialDataReceivedEventHandler(_serial_DataReceived);
                _serial.Close();
                _serial = null;
                _reader.Close();
                }

                if (cfg != null)
                    cfg.labelClosePorts();

                if (_serial != null)
                    _serial.DataReceived -= new SerialDataReceivedEventHandler(_serial_DataReceived);                   
            }
            #endregion          

            #region IConnector members
            /// <summary>
            /// доступное количество byte в буфере 
            /// </summary>
            /// <returns></returns>
            public int AvailableRead()
            {
                // Counts the bytes waiting in the driver's receive buffer.
                return _serial.BytesToRead;
            }

            /// <summary>
            /// Чтение
            /// </summary>
            public void Read(int countAnswer)
            {
                // The mode was fixed by `Port.Write` setting `data.ASCII_request` for this
                // request.
                if (!data.ASCII_request)
                    read_BIN(countAnswer);
                else
                    read_ASCII();
               
            }

            /// <summary>
            /// Answers are assembled by `_serial_DataReceived` on the port's event thread. This
            /// method only waits for `recieveFullAnswers` to reach `countAnswer` and then decodes a
            /// copy of the answers. `ClearBuffer` resets the counters before each write, so the
            /// count covers only replies to the latest request.
            /// </summary>
            private void read_BIN(int countAnswer) {
                
                int aviableRead = 0;
                int current = 0;
                bool waitOk = true;

                while (current < countAnswer)
                {
                    current++;

                    int countConut = 0;                                     //счетчик повторов получения ответов
                    byte[] arrForLRC = new byte[0];                         //конец шары, типо data
                    byte[] dataForDES = new byte[0];                        //типо декодированное сообщение, откинутое 27

                    #region бесконечный
                    //бесконечный цикл, ждем ответов, при стопе выходим
                    if (data.stop)
                    {
                        data.stop = false;
                        data.codeError = 300;
                        return;
                    }
                    DateTime enterTime = DateTime.Now;
                    // As in the TCP read, only a single-answer read is time-limited, by
                    // `data.portTimeout` seconds. With several answers, the loop ends only once
                    // enough are counted, on stop, or when the first-answer check fails.
                    while (countAnswer == 1 ? (DateTime.Now - enterTime).TotalMilliseconds <= data.portTimeout * 1000 : true)
                    {
                        waitOk = true;

                        #region Проверка и останов чтения

                        if (data.stop)
                        {
                            data.stop = false;
                            data.codeError = 300;
                            return;
                        }

                        lock (thisLock)
                        {
                            // The completed-answer count is read under the lock because the
                            // receive thread increments it.
                            aviableRead = method(activity.returnValue_recieveFullAnswers);
                        }
                        //постаралася снизить кол-во обращений к answerList[0] а,б? короче по максимуму придумать нечего :(
                        if (arrForLRC.Length == 0 && countAnswer > 1 && aviableRead > 0 && answersList.Count > 0) // и идет почти первоначальная инициализация
                        {
                            // The first completed answer is checked before the rest have arrived.
                            // A one-byte result other than 0 or 100 becomes the error code.
                            // Clearing `waitOk` ends the wait early.
                            arrForLRC = answersList[0].ToArray();
                            dataForDES =
                                       ProtocolRCC.controlAnswer(arrForLRC, 1, countAnswer);// возвращает 1 если был гет трансфернадр если если нет гетканфиг или 0 если ошибка в сумме
                            if (dataForDES.Length == 1 && dataForDES[0] != 0 && dataForDES[0] != 100)
                            {
                                data.codeError = dataForDES[0];
                                waitOk = false;
                            }

                        }
                        // The loop polls every 10 ms until enough answers are complete.
                        if (aviableRead < countAnswer && waitOk)
                        {
                            Thread.Sleep(10);
                            continue;
                        }

                        #endregion

                        break;
                    }

                    #region проверка количества ответов
                    //проверяем количество ответов
                    if (countConut == method(activity.count_answerList))
                    {
                        //если число байтов не выросло
                        break;
                    }

                    // `countConut` starts at 0 on every pass, so the check above leaves the loop
                    // when `answersList` holds no bytes at all.
                    countConut = method(activity.count_answerList); // устанавливаем кол-во байт в ответах               

                    int returnedValue_recieveFullAnswers;

                    lock (thisLock)
                    {
                        returnedValue_recieveFullAnswers = method(activity.returnValue_recieveFullAnswers);
                    }
                    // All answers are present. They are copied under the lock and each answer k is
                    // decoded with `ProtocolRCC.controlAnswer(answer, k, countAnswer)`. The loop
                    // relies on that call having added `maskError` entry k; the first nonzero
                    // entry is reported as the error.
                    if (returnedValue_recieveFullAnswers == countAnswer)// формирование пакета с информацией и запихивние в буфер          
                    {
                        data.resultReadPort = new byte[0];
                        data.maskError.Clear(); //маска ошибки по пакетам                    
                        data.dataListReadPort.Clear(); //массив массивов данных
                        copy_answersList.Clear();
                        lock (thisLock)
                        {
                            method(activity.copy_answerList);
                            
                        }
                        data.codeError = 0;

                        for (int k = 0; k < countAnswer; k++)
                        {
                              //пробел между пакетами //не писать в конце
                              if (k != 0) helper.getTransCode();
                              
                              //плюс запись в маску ошибки
                              dataForDES = ProtocolRCC.controlAnswer(
                                  copy_answersList[k].ToArray()
                                  , k
                                  , countAnswer);
                              data.dataListReadPort.Add(dataForDES);

                              if (data.maskError[k] != 0)
                              {
                                  data.codeError = data.maskError[k];
                                  return;
                              }
                              data.resultReadPort = data.resultReadPort.Concat(data.dataListReadPort[k]).ToArray();
                        }                       
                        return;

                    }
                    else if (aviableRead >= countAnswer)
                    {                      
                        // More answers counted than requested is reported as 106.
                        data.codeError = 106;
                        return;
                    }

                    #endregion
                }
                #endregion
                // No completed answer and no started frame gives 105. A frame that started but
                // never ended gives 107, and `begin` is reset so the next read starts outside a
                // frame.
                if (aviableRead == 0 && !begin)
                {
                    data.codeError = 105;
                }
                else if (aviableRead == 0 && begin)
                {
                   data.codeError = 107;
                   begin = false;
                }
            }

            /// <summary>
            /// Lines are split by `dataReceived_ascii` on the event thread. Every 50 ms, this loop
            /// checks whether at least one full line exists and, if so, tests the text. It returns
            /// when `ATcommand.testAnswers` accepts the lines, and sets code 1 after
            /// `data.portTimeout` seconds.
            /// </summary>
            private void read_ASCII()
            {                
                int aviableRead = 0;
                DateTime enterTime = DateTime.Now;

                if (data.stop)
                {
                    data.stop = false;
                    data.codeError = 300;
                    return;
                }
                while ((DateTime.Now - enterTime).TotalMilliseconds <= data.portTimeout * 1000)
                {
                    #region Проверка и останов чтения

                    if (data.stop)
                    {
                        data.stop = false;
                        data.codeError = 300;                            
                        return;
                    }

                    #endregion
                    Thread.Sleep(50);

                    lock (thisLock)
                    {
                        aviableRead = method(activity.returnValue_recieveFullAnswers);
                    }
                    if (aviableRead > 0)
                    {
                        lock (thisLock)
                        {
                            // The copy includes the unfinished line being filled, so the test sees
                            // all the text received so far.
                            method(activity.copy_answerList);
                        }

                        //transformation in string
                        List<string> _copy_answersList = new List<string>();
                        for (int i = 0; i < copy_answersList.Count; i++)
                            _copy_answersList.Add(System.Text.Encoding.Default.GetString(copy_answersList[i].ToArray()));                      
                      
                        // Пакет EOT означает конец буфера ACK
                        if (ATcommand.testAnswers(_copy_answersList))
                        {
                            return;
                        }
                    }
                }
                data.codeError = 1;
            }

            /// <summary>
            /// Runs on the serial port's event thread, not the caller's. It parses with the same
            /// `data.ASCII_request` mode that `Read` uses.
            /// </summary>
            private void _serial_DataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                if (!data.ASCII_request)
                    dataReceived_bin();
                else
                    dataReceived_ascii();
            }

            /// <summary>
            /// Reads everything available, appends each answer byte through `method` under the
            /// lock, and counts an answer when 0x1B 0x00 arrives. Each batch of raw bytes is
            /// reported through `readyBytes`.
            /// </summary>
            private void dataReceived_bin()
            {
                int availableInPort = 0;
                List<byte> _listForRead = new List<byte>();
                while (AvailableRead() > 0)
                {
                    availableInPort = AvailableRead();
                    for (int index = 0; index < availableInPort; index++)
                    {
                        byte tmp = (byte)_serial.ReadByte();
                        listForRead.Add(tmp);
                        _listForRead.Add(tmp);

                        // The marker checks need the previous byte, which `listForRead` keeps even
                        // from an earlier event.
                        if (listForRead.Count <= 1) { continue; }
                        if (!begin)
                        {
                            // Outside a frame, bytes are ignored until 0x1B is followed by 0x01. A
                            // new answer list is then started with both marker bytes in it.
                            if (tmp == 1 && listForRead[listForRead.Count - 2] == 0x1B)
                            {
                                lock (thisLock)
                                {
                                    method(activity.addList_answerList);
                                    method(activity.addByte_answerList, 0x1b);
                                    method(activity.addByte_answerList, 0x01);
                                }
                                begin = true;
                            }
                            continue;
                        }
                        // Inside a frame, a 0x1B is stored like any other byte. Only a following
                        // 0x00 closes the answer and counts it as complete.
                        if (tmp == 0x00 && listForRead[listForRead.Count - 2] == 0x1B)
                        {
                            lock (thisLock)
                            {
                                method(activity.addByte_answerList, 0x00);
                                method(activity.add_recieveFullAnswers);
                            }
                            getAnswer(1);
                            begin = false;
                        }
                        else method(activity.addByte_answerList, tmp);
                    }
                    readyBytes(_listForRead.ToArray());
                    _listForRead.Clear();
                }
            }

            /// <summary>
            /// Splits incoming text into lines ending in CR LF; the CR and LF are kept in the line.
            /// Each completed line increments `recieveFullAnswers` and opens a new empty line, so
            /// the last list is always the line still being filled.
            /// </summary>
            private void dataReceived_ascii()
            {
                int availableInPort = 0;
                List<byte> _listForRead = new List<byte>();
                lock (thisLock)
                {
                    // An answer list must exist before bytes are appended, because
                    // `addByte_answerList` writes to the last list.
                    if (answersList.Count == 0)
                        method(activity.addList_answerList);
                }

                while (AvailableRead() > 0)
                {
                    availableInPort = AvailableRead();
                    for (int index = 0; index < availableInPort; index++)
                    {
                        byte tmp = (byte)_serial.ReadByte();
                        listForRead.Add(tmp);
                        _listForRead.Add(tmp);

                        // The CR can come from an earlier event, since `listForRead` persists
                        // until `clearAll`.
                        if (tmp == 0x0A && listForRead.Count > 1 && listForRead[listForRead.Count - 2] == 0x0D)
                        {
                            lock (thisLock)
                            {
                                method(activity.addByte_answerList, tmp);
                                method(activity.addList_answerList);
                                method(activity.add_recieveFullAnswers);
                            }
                        }
                        else
                        {
                            lock (thisLock)
                            {
                                method(activity.addByte_answerList, tmp);
                            }
                        }
                    }                        
                    readyBytes(_listForRead.ToArray());
                    _listForRead.Clear();
                }
            }

            /// <summary>
            /// Names the operations on the shared answer state, all of which go through `method`.
            /// </summary>
            private enum activity { clearAll, addList_answerList, addByte_answerList, copy_answerList, 
                                    count_answerList, add_recieveFullAnswers, returnValue_recieveFullAnswers};

            /// <summary>
            /// Single entry point to the shared answer lists and counter. `count_answerList`
            /// returns the total bytes over all answers, and `returnValue_recieveFullAnswers`
            /// returns the completed-answer count. Every other operation returns 0, and `b` is used
            /// only by `addByte_answerList`.
            /// </summary>
            private int method(activity _activity, byte b = 0) {
                switch (_activity)
                {
                    case activity.add_recieveFullAnswers:
                        recieveFullAnswers++;
                        break;
                    case activity.addByte_answerList:
                        // Appends to the newest answer, so `addList_answerList` must have run
                        // first; the callers ensure that.
                        answersList[answersList.Count - 1].Add(b);
                        break;
                    case activity.addList_answerList:
                        answersList.Add(new List<byte>());                          
                        break;
                    case activity.count_answerList:
                        // Sums the bytes of all stored answers, including any unfinished one.
                        int _count = 0;
                        for (int i = 0; i < answersList.Count; i++)                                             
                            _count += answersList[i].Count;
                        return _count;
                    case activity.clearAll:
                        // Resets everything the receive thread builds, including the byte history
                        // used for marker matching.
                        recieveFullAnswers = 0;
                        answersList.Clear();                      
                        listForRead.Clear(); 
                        break;
                    case activity.copy_answerList:
                        // Copies the shared answers into `copy_answersList`, which the read
                        // methods decode outside the lock.
                        for (int i = 0; i < answersList.Count; i++)
                            helper.CopyDoubleListToDoubleList(answersList, copy_answersList);                        
                        break;
                    case activity.returnValue_recieveFullAnswers:
                        return recieveFullAnswers;
                    default:
                        break;
                }
                return 0;
            }

            /// <summary>
            /// Доступность порта
            /// </summary>
            /// <returns></returns>
            public bool IsOpen()
            {
                // A port set to null by `Close` counts as closed.
                return (_serial != null && _serial.IsOpen);
            }           

            /// <summary>
            /// Отчистка буффера
            /// </summary>
            public void DiscardBuffer()
            {
                //на всякий случай
                if (!Open())
                    return;

                // Drops bytes still held by the driver; answers already parsed into `answersList`
                // are cleared separately by `ClearBuffer`.
                _serial.DiscardInBuffer();                
            }

            /// <summary>
            /// Called by `Port.Write` before each send. It discards unread driver input and resets
            /// the parsed answers and counters under the lock, so the next read starts from zero.
            /// </summary>
            public void ClearBuffer() {

                if (data.stop)
                    return;

                DiscardBuffer();
                lock (thisLock)
                {
                   
                    method(activity.clearAll);                    

                }
            }
            #endregion
        }
    }//класс
}//неймспейс
