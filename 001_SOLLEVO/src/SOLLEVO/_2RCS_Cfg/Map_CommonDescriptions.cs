/*
 * Declares the serializer object for each description block and the record lists that
 * CreateDescriptions passes to them; each record is a List<byte> of raw bytes. The lists are
 * public and filled by other code, except that readValueModBus can also fill the three ModBus
 * lists. ClearLists empties them before a new configuration is loaded.
 */
using System.Collections.Generic;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    sealed partial class Map
    {

        #region Внешний интерфейс
        public Phis_Log_DB_TT _phis_log_db_tt = new Phis_Log_DB_TT();

        public InitializationUart _uart = new InitializationUart();

        public RouteClass _route = new RouteClass();

        public routeClass_old _route2 = new routeClass_old();

        public ResetCD ResetCommDev = new ResetCD();

        public ASCIIZ_Class _asciiz = new ASCIIZ_Class();

        public TAT_Class _tat = new TAT_Class();

        public MEK104_Class _m104 = new MEK104_Class();

        public DeliveryClass _deliveryClass = new DeliveryClass();

        #endregion

        #region физ,лог устройства,базы данных, таблицы врем, лог-ка опроса

        public List<List<byte>> physicalDevises_List    = new List<List<byte>>();
        public List<List<byte>> logicalDevises_List     = new List<List<byte>>();
        public List<List<byte>> DataBases_List          = new List<List<byte>>();
        public List<List<byte>> tableTime_List          = new List<List<byte>>();


        #endregion
 
        #region Маршруты

        public List<List<byte>> routes_List             = new List<List<byte>>();

        #endregion

        #region Индивидуальная инициализация портов UART

        /// <summary>
        /// Five sub-lists; CreateDescriptions uses indexes 0–4 for UART 1–5. ClearLists indexes
        /// them directly, so the count must stay five.
        /// </summary>
        public List<List<byte>> initialization_UART_List    = new List<List<byte>>{new List<byte>(), new List<byte>(), new List<byte>(), new List<byte>(), new List<byte>() };

        #endregion

        #region Доставка сообщений

        public List<List<byte>> delivery_List = new List<List<byte>>();

        #endregion

        #region Сброс коммуникационных устройств

        /// <summary>
        /// Also five sub-lists, passed as a whole to ResetCommDev.ArraysToMap to build the port I/O
        /// block.
        /// </summary>
        public List<List<byte>> ResetCommDevices_List = new List<List<byte>>
            { new List<byte>(), new List<byte>(), new List<byte>(), new List<byte>(), new List<byte>() };

        #endregion


        // для ModBus
        public List<List<byte>> ModBus_LogCeel      = new List<List<byte>>();
        /// <summary>
        /// Records are 6 bytes here and 15 bytes in ModBus_RegInput (5 in ModBus_LogCeel);
        /// readValueModBus splits a dump by these sizes.
        /// </summary>
        public List<List<byte>> ModBus_DiscInput    = new List<List<byte>>();
        public List<List<byte>> ModBus_RegInput     = new List<List<byte>>();

        public List<List<byte>> MEK104Groups = new List<List<byte>>();

    }
}
