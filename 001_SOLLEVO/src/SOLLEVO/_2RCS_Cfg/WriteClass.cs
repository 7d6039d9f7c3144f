using System.Text;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// One request to the device through data.port and the reading of its answers. The outcome
    /// is left in data.codeError: 0 when data came back, 100 when the device answered without
    /// data, the device's own error code (1..8), 201 when access was refused, or the port's codes
    /// (104 no connection, 105 no answer, 106/107 wrong answers, 300 stopped). On 0 the data are
    /// in data.resultReadPort (all answers joined) and data.dataListReadPort (one per answer).
    /// </summary>
    class WriteClass
    {
        /// <summary>
        /// Sends a text line (an AT command of the GSM modem) and waits for the reply lines, which
        /// ATcommand.testAnswers judges: 0 accepted, 2 modem error, 1 no reply, 300 stopped.
        /// </summary>
        public void WriteToPort(string request)
        {
            if (data.port.Write(Encoding.ASCII.GetBytes(request), true))
                data.port.Read(1);
        }

        /// <summary>
        /// A command without data. countAnswer 0 sends without waiting for an answer.
        /// </summary>
        public void WriteToPort(byte command, bool needAccess, int countAnswer)
        {
            WriteToPort(command, null, needAccess, countAnswer);
        }

        /// <summary>
        /// Команда с данными
        /// </summary>
        /// <param name="command">Код команды</param>
        /// <param name="dat">Данные (null - без данных)</param>
        /// <param name="needAccess">Сначала запросить доступ (команда A1h с уровнем data.user)</param>
        /// <param name="countAnswer">Количество ожидаемых ответов</param>
        /// <param name="needReadAnswer">Читать ответ</param>
        /// <param name="needAnswer">Регистратор должен ответить (иначе пакет 1B 02)</param>
        public void WriteToPort(byte command, byte[] dat, bool needAccess, int countAnswer = 1, bool needReadAnswer = true, bool needAnswer = true)
        {
            if (needAccess)
            {
                exchange(0xA1, new byte[] { (byte)data.user }, 1, true, true);
                if (data.codeError != 0 && data.codeError != 100)
                {
                    // A refusal by the device becomes 201; port errors keep their own code.
                    if (data.codeError < 100) data.codeError = 201;
                    return;
                }
            }
            exchange(command, dat, countAnswer, needReadAnswer, needAnswer);
        }

        /// <summary>
        /// The frame is built once and sent again, up to data.countTryToConnect times in all,
        /// while the port can't be opened (104) or nothing answers (105).
        /// </summary>
        void exchange(byte command, byte[] dat, int countAnswer, bool needReadAnswer, bool needAnswer)
        {
            byte[] frame = ProtocolRCC.makeCommand(command, dat, dat != null, needAnswer);
            int tries = 0;
            do
            {
                if (data.port.Write(frame) && needReadAnswer && needAnswer && countAnswer > 0)
                    data.port.Read(countAnswer);
            }
            while ((data.codeError == 104 || data.codeError == 105) && ++tries < data.countTryToConnect);
        }
    }
}
