/*
 * Keeps the serial and Ethernet connection settings in an XML file and moves them between that
 * file and the shared fields of data. CreateSettings writes a fresh file with defaults.
 * ReadSettings loads a file and copies each recognised Port and Ethernet value into data,
 * substituting defaults for empty or unparsable numbers. SaveSettings reloads the file and writes
 * the current data values back into the elements that already exist. LoadXml is the loading step
 * shared by the other two and turns any load exception into a false result.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;

namespace SOLLEVO._2RCS_Cfg
{
    class xml
    {
        /// <summary>
        /// Загрузка XML
        /// </summary>
        /// <param name="nameXml">Имя файла XML</param>
        /// <param name="x">Возвращаемая структура XML</param>
        /// <returns>Успешность операции</returns>
        public bool LoadXml(string nameXml, XmlDocument x)
        {
            try
            {
                // Clearing the resolver stops Load from fetching external resources, such as a DTD
                // or external entities, that the file refers to.
                x.XmlResolver = null;
                x.Load(nameXml);
                return true;
            }
            catch
            {
                // Any failure, such as a missing file or malformed XML, is reported only as false;
                // the caller gets no exception or message.
                return false;
            }
        }
        /// <summary>
        /// Создание пустого XML c настройками по умолчанию
        /// </summary>
        public bool CreateSettings(string pathToXml)
        {
            // The writer creates or overwrites the file with just an empty Settings root. It must
            // be closed before doc.Load so the content is flushed to disk and the file is
            // released.
            XmlTextWriter w = new XmlTextWriter(pathToXml, Encoding.UTF8);
            w.WriteStartDocument();
            w.WriteStartElement("Settings");
            w.WriteEndElement();
            w.Close();
            XmlDocument doc = new XmlDocument();
            doc.Load(pathToXml);
            System.Xml.XmlNode x1 = doc.CreateElement("Port");
            doc.DocumentElement.AppendChild(x1);
            System.Xml.XmlNode x1name = doc.CreateElement("comPortName");
            // Only the first name returned is considered. If the array is empty or that name does
            // not contain "COM", comPortName stays empty, and ReadSettings later turns that into
            // COM1; for example, {"COM3","COM7"} stores COM3.
            string[] names = System.IO.Ports.SerialPort.GetPortNames();
            if(names.Length > 0 && names[0].IndexOf("COM") > -1)
                x1name.InnerText = names[0];
            x1.AppendChild(x1name);
            System.Xml.XmlNode x1lanes = doc.CreateElement("comPortBaudrate");
            // The defaults written here match the fallbacks used in ReadSettings: 57600, 8N1, 5
            // and 255.
            x1lanes.InnerText = "57600";
            x1.AppendChild(x1lanes);
            System.Xml.XmlNode x1parity = doc.CreateElement("comPortParity");
            x1parity.InnerText = "8N1";
            x1.AppendChild(x1parity);
            System.Xml.XmlNode x1timeout = doc.CreateElement("timeout");
            x1timeout.InnerText = "5";
            x1.AppendChild(x1timeout);
            System.Xml.XmlNode x1abonent = doc.CreateElement("abonent");
            x1abonent.InnerText = "255";
            x1.AppendChild(x1abonent);
            System.Xml.XmlNode x2 = doc.CreateElement("Ethernet");
            doc.DocumentElement.AppendChild(x2);
            // pattern is left empty, and ReadSettings copies it into data.ip as is, with no
            // default.
            System.Xml.XmlNode x2name = doc.CreateElement("pattern");
            x2.AppendChild(x2name);
            System.Xml.XmlNode x2lanes = doc.CreateElement("eth_baudrate");
            x2lanes.InnerText = "5000";
            x2.AppendChild(x2lanes);
            // Nothing here is wrapped in try, so I/O or XML errors propagate to the caller; true
            // is returned only after every step has succeeded.
            doc.Save(pathToXml);
            return true;
        }
        /// <summary>
        /// Загрузка настроек в формат
        /// </summary>
        public bool ReadSettings(string pathToXml, XmlDocument xdSett)
        {
            try
            {
                // LoadXml replaces whatever xdSett already held with the file's content.
                if (!LoadXml(pathToXml, xdSett))
                    return false;
                // GetElementsByTagName matches Settings elements at any depth, so each one found
                // is processed and a later one can overwrite values set by an earlier one.
                System.Xml.XmlNodeList nodetable = xdSett.GetElementsByTagName("Settings");
                foreach (XmlNode nd in nodetable)
                {
                    for (int i = 0; i < nd.ChildNodes.Count; i++)
                    {
                        if (nd.ChildNodes[i].Name == "Port")
                        {
                            XmlNode node = nd.ChildNodes[i];
                            // Every child is cast to XmlElement, so a comment or text node inside
                            // Port throws InvalidCastException. The outer catch turns that into a
                            // message and false, and values already copied into data stay.
                            foreach (XmlElement xn in node)
                            {
                                if (xn.Name == "comPortName")
                                {
                                    // An element missing from the file leaves the matching data
                                    // field untouched; an empty one falls back to COM1.
                                    if (xn.InnerText != "")
                                        data.portName = xn.InnerText;
                                    else
                                        data.portName = "COM1";
                                }
                                else if (xn.Name == "comPortBaudrate")
                                {
                                    try
                                    {
                                        // Empty text and text Convert.ToInt32 cannot parse both
                                        // give 57600; for example, "abc" throws FormatException
                                        // and lands in the catch.
                                        if (xn.InnerText != "")
                                            data.portBaudrate = Convert.ToInt32(xn.InnerText);
                                        else
                                            data.portBaudrate = 57600;
                                    }
                                    catch
                                    {
                                        data.portBaudrate = 57600;
                                    }
                                }
                                else if (xn.Name == "comPortParity")
                                {
                                    // Parity text is stored as given, with no check of its form;
                                    // empty text gives 8N1.
                                    if (xn.InnerText != "")
                                        data.portParity = xn.InnerText;
                                    else
                                        data.portParity = "8N1";
                                }
                                else if (xn.Name == "timeout")
                                {
                                    try
                                    {
                                        if (xn.InnerText != "")
                                            data.portTimeout = Convert.ToInt32(xn.InnerText);
                                        else
                                            data.portTimeout = 5;
                                    }
                                    catch
                                    {
                                        data.portTimeout = 5;
                                    }
                                }
                                else if (xn.Name == "abonent")
                                {
                                    try
                                    {
                                        // Convert.ToByte accepts only 0 to 255, so "300" throws
                                        // OverflowException and abonent falls back to 255, the
                                        // same as for empty text.
                                        if (xn.InnerText != "")
                                            data.abonent = Convert.ToByte(xn.InnerText);
                                        else
                                            data.abonent = 255;
                                    }
                                    catch
                                    {
                                        data.abonent = 255;
                                    }
                                }
                            }
                        }
                        else if (nd.ChildNodes[i].Name == "Ethernet")
                        {
                            XmlNode node = nd.ChildNodes[i];
                            foreach (XmlElement xn in node)
                            {
                                if (xn.Name == "pattern")
                                {
                                    // Ethernet values are copied verbatim, including empty text,
                                    // with no defaults.
                                    data.ip = xn.InnerText;
                                }
                                else if (xn.Name == "eth_baudrate")
                                {
                                    data.ethernetPort = xn.InnerText;
                                }

                            }


                        }

                    }
                }
                return true;
            }
            catch
            {
                // Exceptions raised inside the loop show this message box before returning false;
                // a load failure returns false earlier, without it.
                MessageBox.Show("Ошибка загрузки Settings");
                return false;
            }
        }
        /// <summary>
        /// Запись настроек в XML
        /// </summary>
        public bool SaveSettings(string pathToXml, XmlDocument xdSett)
        {
            try
            {
                // The file is reloaded from disk first, so unsaved edits in xdSett are discarded.
                // Only elements already present in the file get updated; none are created.
                if (!LoadXml(pathToXml, xdSett))
                    return false;
                System.Xml.XmlNodeList nodetable = xdSett.GetElementsByTagName("Settings");
                foreach (XmlNode nd in nodetable)
                {
                    for (int i = 0; i < nd.ChildNodes.Count; i++)
                    {
                        if (nd.ChildNodes[i].Name == "Port")
                        {
                            XmlNode node = nd.ChildNodes[i];
                            foreach (XmlElement xn in node)
                            {
                                // Only recognised names are written; other child elements keep
                                // their text.
                                if (xn.Name == "comPortName")
                                    xn.InnerText = data.portName;
                                else if (xn.Name == "comPortBaudrate")
                                    xn.InnerText = data.portBaudrate.ToString();
                                else if (xn.Name == "comPortParity")
                                    xn.InnerText = data.portParity;
                                else if (xn.Name == "timeout")
                                    xn.InnerText = data.portTimeout.ToString();
                                else if (xn.Name == "abonent")
                                    xn.InnerText = data.abonent.ToString();
                            }
                        }
                        if (nd.ChildNodes[i].Name == "Ethernet")
                        {
                            XmlNode node = nd.ChildNodes[i];
                            foreach (XmlElement xn in node)
                            {
                                if (xn.Name == "pattern")
                                {
                                    xn.InnerText = data.ip;
                                }
                                else if (xn.Name == "eth_baudrate")
                                {
                                    xn.InnerText = data.ethernetPort;
                                }

                            }


                        }
                    }
                }
                // Saves to the same path it loaded from. On any exception the method returns false
                // without a message, unlike ReadSettings.
                xdSett.Save(pathToXml);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
