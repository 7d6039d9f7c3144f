/*
 * Holds program-wide state as static fields, plus static helpers for a device link over a COM port
 * or Ethernet and a GSM modem driven by AT commands. Connection settings, passwords, flags and the
 * latest port results live in data, so every form reads and writes the same values without passing
 * them around. ATcommand keeps the last AT command sent in request. testAnswers then checks
 * received lines against that command and records the outcome in data.resultReadPort_string and
 * data.codeError. messages appends colored text to a RichTextBox log, and tagTree pairs a TypeNode
 * value with an index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Every member is static, so there is one copy for the whole process. A value written by one
    /// form is what every other form reads next, and nothing here resets a field except an explicit
    /// assignment.
    /// </summary>
    public class data
    {
        #region Опрос
        public static byte IndexSuccessVariant = 0;
        #endregion 
        #region GSM_COMPASITION
        /// <summary>
        /// Array fields here start empty rather than null, so reading Length or looping over them
        /// before the first assignment yields nothing instead of throwing.
        /// </summary>
        public static byte[] cmap = new byte[0];
        public static string phoneNumber = "";
        public static string infoGSM = "";
        public static bool ASCII_request = false;
        #endregion
        #region для режима на запись в RCR
        public static int indexCurrentChannal = 0;
        #endregion        
        public static bool globalError = false;                         
        public static bool readOnlyVersion = false;
        public static bool correctUser = true;
        public static int indexRoute = 0;
        public static int indexChannel = 0;
        /// <summary>
        /// Index of the last channel: the device has five (UART 1-5, indexes 0..4), as the
        /// initialization and reset lists of Map hold.
        /// </summary>
        public static int count = 4;
        /// <summary>
        /// Starts at -1, below any 0-based index, so no channel counts as selected until a value is
        /// assigned.
        /// </summary>
        public static int selectChannel = -1;
        public static bool old_route = false;
        public static int netAddress = 0;
        public static int addressDataToWrite = 0;
        public static byte[] arrayDataToWrite = new byte[0];
        public static int[] banks_IREF = new int[0];
        public static bool changeAddress = true;
        public static string textError = "Неизвестная ошибка";
        public static byte countTryToConnect = 3;
        public static bool ExpertMode = false;
        public static int countRecordDebugBuffer = 0;
        public static int lenRecordDebugBuffer = 0;       
        public static string passNew = "";
        public static int levelChangePass = 0;
        public static bool forbiddenChangeWorkMode = false;        
        public static string dateTimeLastConfig = "";        
        public static byte pausePacket = 1;
        public static bool packetCommand = true;
        public static string asciiZ = "";
        public static int workModeRCC = -1;
        public static bool autoRestart = false;
        public static bool autoTech = false;
        public static bool autoMemory = false;        
        public static bool writing = false;        
        public static bool stop = false;        
        public static int user = 0;   
        /// <summary>
        /// The current passwords start equal to their default copies. Because they are separate
        /// fields, assigning a new passUser or passAdmin leaves the defaults unchanged.
        /// </summary>
        public static string passUser = "00000000";
        public static string passAdmin = "01010101";
        public static string passUserDefault = "00000000";
        public static string passAdminDefault = "01010101";        
        public static bool firstStart=true;
        #region пароль-шифрование
        public static bool encryptionData = false;
        public static byte transactionCode = 0;
        public static bool needCalculationTransactionCode = true;
        public static int block = 1006;
        #endregion
        public static bool openClosePort = false;
        /// <summary>
        /// Per the Port summary below, channal decides which group of settings is used: portName,
        /// portBaudrate, portParity and portTimeout for COM, or ip and ethernetPort for Ethernet.
        /// </summary>
        public static string channal="com";
        public static string ip = "192.168.0.1";
        public static string ethernetPort = "5000";
        public static string portName = "COM1";
        public static int portBaudrate = 57600;
        public static string portParity = "8N1";// стоповых бит + количество бит в байте + бит четности(N - Нет,O - Чет,E - Нечет,M - Маркер,S - Пробел)
        public static int portTimeout = 5;
        public static byte abonent = 255;
        public static bool access = true;
        public static string rccVersion = "";

        public static List<int> maskError = new List<int>();
        #region Данные получаемые из порта
        /// <summary>
        /// resultReadPort holds raw bytes and resultReadPort_string the text form. testAnswers
        /// writes only the string form, and it sets codeError at the same time.
        /// </summary>
        public static byte[] resultReadPort = new byte[0];
        public static string resultReadPort_string = "";
        public static List<byte[]> dataListReadPort = new List<byte[]>();
        #endregion
        /// <summary>
        /// testAnswers sets 0 for an accepted reply and 2 for a modem error reply. It leaves this
        /// value untouched whenever it returns false.
        /// </summary>
        public static int codeError = 0;
        public static byte[] TAT = new byte[0];
        public static UInt16 SerialNum = 0;
        public static byte[] M104 = new byte[0];
        public static byte[] TempArrayForDifferent = new byte[0];
        public static bool TempNeedAccess = false;
        public static byte TempCommand = 0x60;
        /// <summary>
        /// Not initialized explicitly, so it holds the enum's zero value until assigned.
        /// </summary>
        public static TypeMemory _typeMemory;
        /// <summary>
        /// Port picks COM or Ethernet from data.channal each time it opens, so one object serves
        /// both and exists before anything subscribes to it.
        /// </summary>
        public static Port port = new Port();
    }

    /// <summary>
    /// Carries a node type and an index. A new instance starts as channal with index 0.
    /// </summary>
    public class tagTree
    {
        public TypeNode _TypeNode = TypeNode.channal;
        public int index = 0;
    }

    /// <summary>
    /// Most commands end in CR LF. The exceptions are call, a prefix that the dial request extends,
    /// and commandMode, sent bare.
    /// </summary>
    public static class ATcommand
    {
        /// <summary>
        /// Starts empty, which matches no command, so testAnswers returns false until the command
        /// actually sent is stored here.
        /// </summary>
        public static string request = "";
        public static string CREG = "AT+CREG?\r\n";
        public static string CSQ = "AT+CSQ\r\n";
        public static string opSoS = "AT+CSPN?\r\n";
        public static string call = "ATD";
        public static string commandMode = "+++";
        public static string endCall = "ATH0\r\n";
        public static string AT = "AT\r\n";
        public static string reason = "AT+CEER\r\n";
        /// <summary>
        /// Picks a branch by comparing request with the command strings, then walks answers from
        /// the first line. It returns true at the first line that is a success or error reply for
        /// that command. It returns false on an empty list, when no line matches, or when request
        /// is not a known command, and it leaves data untouched in those cases.
        /// </summary>
        public static bool testAnswers(List<string> answers)
        {
            if (request == CREG)
            {
                for (int index = 0; index < answers.Count; index++)
                {
                    // Each success branch checks its success marker before ERROR, so a line
                    // containing both counts as success. Requiring CR LF means an unfinished line
                    // is skipped until it arrives complete.
                    if (answers[index].IndexOf("+CREG:") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = answers[index];
                        data.codeError = 0;//ответ правильный
                        return true;
                    }
                    if (answers[index].IndexOf("ERROR") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = "ERROR";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                }                
            }
            else if (request == CSQ)
            {
                for (int index = 0; index < answers.Count; index++)
                {
                    // Example: request CSQ with answers {"AT+CSQ\r\n", "+CSQ: 20,0\r\n"}. The
                    // echoed first line lacks "+CSQ:" with the colon, so it is skipped. The second
                    // line is stored whole, and codeError becomes 0.
                    if (answers[index].IndexOf("+CSQ:") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = answers[index];
                        data.codeError = 0;//ответ правильный
                        return true;
                    }
                    if (answers[index].IndexOf("ERROR") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = "ERROR";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                }
            }
            else if (request.IndexOf(call) > -1)
            {
                for (int index = 0; index < answers.Count; index++)
                {
                    // CONNECT is the only reply in this branch that needs CR LF to count.
                    if (answers[index].IndexOf("CONNECT") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = answers[index];
                        data.codeError = 0;//ответ правильный
                        return true;
                    }
                    // The four failure replies in this branch need no CR LF, so a fragment such as
                    // BUSY without a line end already ends as a failure. All four set codeError 2,
                    // but each keeps its own text in resultReadPort_string.
                    if (answers[index].IndexOf("ERROR") > -1)
                    {
                        data.resultReadPort_string = "ERROR";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                    if (answers[index].IndexOf("NO ANSWER") > -1)
                    {
                        data.resultReadPort_string = "NO ANSWER";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                    if (answers[index].IndexOf("NO CARRIER") > -1)
                    {
                        data.resultReadPort_string = "NO CARRIER";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                    if (answers[index].IndexOf("BUSY") > -1)
                    {
                        data.resultReadPort_string = "BUSY";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                }
            }
            else if (request == commandMode)
            {
                for (int index = 0; index < answers.Count; index++)
                {
                    // OK is found by substring, so any CR LF-terminated line containing OK is
                    // accepted as the reply to +++.
                    if (answers[index].IndexOf("OK") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = answers[index];
                        data.codeError = 0;//ответ правильный
                        return true;
                    }
                    if (answers[index].IndexOf("ERROR") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = "ERROR";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                }
            }
            else if (request == endCall)
            {
                for (int index = 0; index < answers.Count; index++)
                {
                    if (answers[index].IndexOf("OK") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = answers[index];
                        data.codeError = 0;//ответ правильный
                        return true;
                    }
                    if (answers[index].IndexOf("ERROR") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = "ERROR";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                }
            }
            else if (request == opSoS)
            {
                for (int index = 0; index < answers.Count; index++)
                {
                    if (answers[index].IndexOf("+CSPN:") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = answers[index];
                        data.codeError = 0;//ответ правильный
                        return true;
                    }
                    if (answers[index].IndexOf("ERROR") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = "ERROR";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                }
            }
            else if (request == AT)
            {
                for (int index = 0; index < answers.Count; index++)
                {
                    if (answers[index].IndexOf("OK") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = answers[index];
                        data.codeError = 0;//ответ правильный
                        return true;
                    }
                    if (answers[index].IndexOf("ERROR") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = "ERROR";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                }
            }
            // This is a separate if, not another else if, so it is tested even after an earlier
            // branch ran without a match. reason equals none of the earlier strings and does not
            // contain ATD, so at most one branch handles a request.
            if (request == reason)
            {
                for (int index = 0; index < answers.Count; index++)
                {
                    if (answers[index].IndexOf("+CEER:") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        // Edits the list entry in place, so the caller's list changes too. For
                        // example "+CEER: text\r\n" becomes ": text", with the colon and space
                        // kept.
                        answers[index] = answers[index].Replace("+CEER", string.Empty);
                        answers[index] = answers[index].Replace("\r\n", string.Empty);
                        data.resultReadPort_string = answers[index];
                        data.codeError = 0;//ответ правильный
                        return true;
                    }
                    if (answers[index].IndexOf("ERROR") > -1 && answers[index].IndexOf("\r\n") > -1)
                    {
                        data.resultReadPort_string = "ERROR";
                        data.codeError = 2;//пришло сообщение об ошибке
                        return true;
                    }
                }
            }
            // Reached when no line matched yet; data.codeError and resultReadPort_string keep
            // their previous values.
            return false;
        }

    }

    /// <summary>
    /// The four methods differ only in color. Each appends at the end, colors exactly the appended
    /// range, then moves the caret to the end and scrolls so the newest text is visible.
    /// </summary>
    static class messages
    {
        public static void richTextColorRed(string textToSelect, RichTextBox rt)
        {
            // start is read before appending and end after, so end - start is the length just
            // added; an empty string selects and colors nothing.
            int start = rt.TextLength;
            rt.AppendText(textToSelect);
            int end = rt.TextLength;
            rt.Select(start, end - start);
            rt.SelectionColor = System.Drawing.Color.Red;
            // Moving the caret to the end collapses the selection, so ScrollToCaret brings the
            // last line into view.
            rt.SelectionStart = rt.Text.Length;
            rt.ScrollToCaret();
        }
        public static void richTextColorBlack(string textToSelect, RichTextBox rt)
        {
            int start = rt.TextLength;
            rt.AppendText(textToSelect);
            int end = rt.TextLength;
            rt.Select(start, end - start);
            rt.SelectionColor = System.Drawing.Color.Black;
            rt.SelectionStart = rt.Text.Length;
            rt.ScrollToCaret();
        }
        public static void richTextColorGreen(string textToSelect, RichTextBox rt)
        {
            int start = rt.TextLength;
            rt.AppendText(textToSelect);
            int end = rt.TextLength;
            rt.Select(start, end - start);
            rt.SelectionColor = System.Drawing.Color.Green;
            rt.SelectionStart = rt.Text.Length;
            rt.ScrollToCaret();
        }
        public static void richTextColorBlue(string textToSelect, RichTextBox rt)
        {
            int start = rt.TextLength;
            rt.AppendText(textToSelect);
            int end = rt.TextLength;
            rt.Select(start, end - start);
            rt.SelectionColor = System.Drawing.Color.Blue;
            rt.SelectionStart = rt.TextLength;
            rt.ScrollToCaret(); 
        }        
    }
}
