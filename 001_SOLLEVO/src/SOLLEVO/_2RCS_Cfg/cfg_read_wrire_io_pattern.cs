/*
 * Plain data containers for channel, pattern and adapter settings, with no logic beyond list
 * upkeep. SettClass keeps six per-variant lists side by side, so entry i in each list describes
 * the same variant. noll empties them all together, and addVariant extends them all together.
 * PatternSave groups one pattern's frames, masks, identifiers and encapsulation settings. Adapter
 * carries connection parameters for several device families, and most fields start with defaults.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SOLLEVO._2RCS_Cfg
{
    public class PatternSave
    {
        public TypeNode type;
        public List<string[]> frames = new List<string[]>();
        public List<List<int>> mask = new List<List<int>>();
        public List<byte[]> identificationLocal = new List<byte[]>();
        public bool reOpenRoute = false;
        public List<byte> incapsBlock = new List<byte>();
        public int codeIncaps = 0;
    }

    public class SettClass
    {
        public int IndexDB = 0;
        public int NumberChannel = 0;


        /// <summary>
        /// Frame_list, Map_list, Incaps, CodeIncaps, ReOpenVariant and Identification must keep
        /// equal lengths, because index i in each belongs to variant i; add or remove entries
        /// through addVariant and noll rather than through one list alone.
        /// </summary>
        public List<List<string>> Frame_list = new List<List<string>>();
        public List<List<int>> Map_list = new List<List<int>>();
        //Список инкапсуляций
        public List<List<byte>> Incaps = new List<List<byte>>();
        //Кодирование инкапсуляций
        public List<int> CodeIncaps = new List<int>();
        //Битовая маска reOpenVariant
        public List<bool> ReOpenVariant = new List<bool>();
        //Идентификатор
        public List<List<byte[]>> Identification = new List<List<byte[]>>();

        //Очистить
        public void noll()
        {
            // Clearing every list together keeps them aligned, since no variant survives in one
            // list only.
            Frame_list.Clear();
            Map_list.Clear();
            Incaps.Clear();
            CodeIncaps.Clear();
            ReOpenVariant.Clear();
            Identification.Clear();

            // IndexDB is left unchanged here; only NumberChannel is reset.
            NumberChannel = 0;
        }
        //Добавить элемент в список (c начальными значениями)
        public void addVariant(int countVariants = 1)
        {
            // With two variants already present, addVariant(3) leaves every list at five entries;
            // a count of zero or less adds nothing.
            for (int i = 0; i < countVariants; i++)
            {
                Frame_list.Add(new List<string>());
                // Each new variant's map starts as three zeros, while its other entries start
                // empty, zero or false.
                Map_list.Add(new List<int> { 0, 0, 0 });
                Incaps.Add(new List<byte>());
                CodeIncaps.Add(0);
                ReOpenVariant.Add(false);
                Identification.Add(new List<byte[]>());

            }
        }
    }

    /// <summary>
    /// Класс адептера (рабочий контейнер)
    /// </summary>
    public class Adapter
    {
        public int ID = 0;
        public long PLC_IV_AddressBase { get; set; }
        public long PLC_IV_AddressRemote { get; set; }
        public int PLC_IV_BaudLocal { get; set; }
        public int PLC_IV_BaudRemote { get; set; }
        public string PLC_IV_Format { get; set; }
        public bool PLC_IV_Ident { get; set; }
        public bool PLC_IV_NZIF { get; set; }
        public int NK4_Address { get; set; }
        public int NK4_Baud { get; set; }
        public int NK4_Channal { get; set; }
        public string NK4_Timeout { get; set; }

        /// <summary>
        /// 4294967295 equals 2^32 - 1, which exceeds the int range, hence the long field.
        /// </summary>
        public long EU_LocalNetAddress = 4294967295;
        public int EU_LocalBaud = 9600;
        public string EU_IPAddressRemote = "127.0.0.1";
        public int EU_TCPPortRemote = 5000;
        public int EU_SendSettingsBaud = 19200;
        public string EU_SendSettingsFormat = "8N1";
        public bool EU_NeedSendSettings = false;
        public bool ASCII = false;

        public int Mercury225_NetAddress = 0;
        public int Mercury225_Timeout = 0;

        public string GPRS_SIM900_GPRS_IPAddress = "127.0.0.1";
        public int GPRS_SIM900_GPRS_TCPPort = 5000;
        public string GPRS_SIM900_APN = "";
        public string GPRS_SIM900_Login = "";
        public string GPRS_SIM900_Password = "";
        public int GPRS_SIM900_Serial = 0;
        /// <summary>
        /// The GPRS baud is stored as text, unlike the integer baud fields of the other device
        /// families.
        /// </summary>
        public string GPRS_SIM900_Baud = "57600";
        public string GPRS_SIM900_Format = "8N1";

        /// <summary>
        /// Starts as an empty array, so it can be read or iterated before any address is set.
        /// </summary>
        public int[] RMA4_Addresses = new int[0];
        public int RMA4_LocalBaud = 9600;
        public string RMA4_Format = "8N1";
        public int RMA4_RemoteBaud = 9600;
        public byte RMA4_TimeToOpenRoute = 30;
        public bool RMA4_UseIdentificator = true;
    }
}
