/*
 * Loads the routes of one register (Regs found by id) through the XPO session and turns each route
 * into settings bytes. A route with HasFrames set returns its stored BString text parsed back to
 * bytes. Otherwise ReadTables walks its variants, rings and devices: each ring becomes an Adapter
 * chosen by template id, PatternMain produces frames, a mask and identification from that adapter,
 * and Translator.AddPattern collects them into a SettClass per variant. Translator.SetSettings
 * then yields the bytes. GetBStrings and SaveRoute write BString and HasFrames back and commit
 * through dbmClass. The _routes and _rings fields are overwritten by each call.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg.RoutesDB
{
    public class RoutesFromDB : HelperRoute
    {
        /// <summary>
        /// Holds the routes of the register loaded by the last public call.
        /// </summary>
        XPCollection<Routes> _routes;

        /// <summary>
        /// Holds the rings of the variant currently being processed in ReadTables.
        /// </summary>
        XPCollection<Ring> _rings;
        /// <summary>
        /// проставить флаги hasFrames для всех маршрутов конфигурации
        /// </summary>
        /// <param name="dbmClass"></param>
        /// <param name="regId"></param>
        /// <returns></returns>
        public bool GetBStrings(DBMClass dbmClass, int regId)
        {
            // Returns false if the register is not found or has no routes.
            var reg = dbmClass._MainSession.Query<Regs>().FirstOrDefault(r => r.Id == regId);

            if (reg == null)
                return false;

            _routes = reg.RoutesCollection;
            if (!_routes.Any())
                return false;

            foreach (var route in _routes)
            {
                // && binds tighter than ||, so routes that have both a BString and HasFrames, or
                // neither, are skipped. Only routes with exactly one of the two are rebuilt.
                if (route.BString == null && !route.HasFrames || route.BString != null && route.HasFrames)
                    continue;
                else if (route.BString == null || !route.HasFrames)    //если надо записать бстринги и записаны таблицы
                {
                    // A null result returns false before Commit, so earlier route changes in this
                    // call are not committed here.
                    var fromTables = ReadTables(route);
                    if (fromTables == null)
                        return false;

                    // The bytes are stored as ByteArrayToString text, which ReadBString later
                    // reads with transliteStringToHEX. HasFrames then makes GetRoute use this
                    // text.
                    route.BString = helper.ByteArrayToString(ReadTables(route).ToArray());
                    route.HasFrames = true;//после этого bstring будет существовать всегда
                }
            }
            // A single commit covers every route changed in the loop.
            dbmClass.Commit();

            return true;
        }

        /// <summary>
        /// прочитать один маршрут
        /// </summary>
        /// <param name="dbmClass"></param>
        /// <param name="routeIdx"></param>
        /// <param name="regId"></param>
        /// <returns></returns>
        public List<byte> GetRoute(DBMClass dbmClass, int routeIdx, int regId)
        {
            // Returns null if the register is missing, if it has no routes, or if no route has the
            // given Idx.
            var reg = dbmClass._MainSession.Query<Regs>().FirstOrDefault(r => r.Id == regId);

            if (reg == null)
                return null;

            _routes = reg.RoutesCollection;
            if (!_routes.Any())
                return null;

            var route = _routes.FirstOrDefault(i => i.Idx == routeIdx);

            if (route == null)
                return null;

            // Any exception while reading the stored text or building from the tables also becomes
            // null.
            try
            {
                if (route.HasFrames)
                    return ReadBString(route);//выдаем бстринг

                return ReadTables(route);//распаковываем маршрут и выдаем как настройки
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// прочитаь маршрут из таблиц бд, записать бстринги, выдать как настройки
        /// </summary>
        /// <param name="someRoute"></param>
        /// <returns></returns>
        private List < byte> ReadTables(Routes someRoute)
        {
            var translator = new Translator();
            var sett = new SettClass();

            // When the route has no variants, its stored BString is parsed instead, unless it is
            // an empty string.
            XPCollection<RouteVariants> routeVariants = GetRouteVariants(someRoute);//получаем варианты
            if (routeVariants == null)
            {
                if (someRoute.BString != "")
                {
                    var k = helper.transliteStringToHEX(someRoute.BString).ToList();
                    return k;
                }
                return null;
            }

            int numbVariants = routeVariants.Count();

            sett.addVariant(numbVariants);//надо добавить количество вариантов вручную

            for (int numbVariant = 0; numbVariant < numbVariants; numbVariant++)
            {
                // This template is used only to record that reopening is off for this variant.
                var current_pattern = new PatternSave()//готовим шаблон
                {
                    type = TypeNode.variant,
                    reOpenRoute = false
                };

                sett.ReOpenVariant[numbVariant] = current_pattern.reOpenRoute;

                _rings = routeVariants[numbVariant].Rings;
                // A variant without rings, or a ring without devices, makes the whole route return
                // null.
                if (!_rings.Any())
                    return null;


                // Each ring is added as its own pattern to the same variant index, in ring
                // collection order.
                for (int numbRing = 0; numbRing < _rings.Count(); numbRing++)//фрейм и карта локальных
                {
                    var ringDevicesCollection = _rings[numbRing].RingDevicesCollection.OrderBy(cd => cd.Index);
                    if (!ringDevicesCollection.Any())
                        return null;

                    //прочитать адаптер
                    var adapter = SetAdapter(_rings[numbRing]);

                    //сформировать фрейм и локальную идентификацию для каждого кольца главного маршрута
                    var pattern = new PatternSave();
                    var patternMain = new PatternMain();//создаем фрейм на основе адаптера
                    pattern.frames = patternMain.GetNewFrame(false, adapter);
                    pattern.mask = patternMain.GetMask(adapter);
                    pattern.identificationLocal = patternMain.GetIdentification(adapter);

                    //запись шаблона
                    translator.AddPattern(pattern.mask, pattern.frames, pattern.identificationLocal, ref sett, numbVariant);

                    //запись инкапсуляций
                    if (pattern.type == TypeNode.incaps || pattern.type == TypeNode.unknownIncaps)
                    {
                        sett.CodeIncaps[numbVariant] = pattern.codeIncaps;
                        sett.Incaps[numbVariant] = pattern.incapsBlock;
                    }
                   
                }
            }   //конец цикла по вариантам 

            // The channel number comes from the route itself, not from its variants or rings.
            sett.NumberChannel = someRoute.NChannel;

            // TypePattern.Routes tells the translator to produce route settings from everything
            // collected.
            List<byte> settAfterDBMT = translator.SetSettings(sett, TypePattern.Routes);
            return settAfterDBMT;
        }

        /// <summary>
        /// получаем настройки коммуникации из бстринга маршрута
        /// </summary>
        /// <param name="someRoute"></param>
        /// <returns></returns>
        private List<byte> ReadBString(Routes someRoute)
        {
            // Parses the stored text back into bytes, the counterpart of the ByteArrayToString
            // form written by GetBStrings.
            var k = helper.transliteStringToHEX(someRoute.BString).ToList();
            return k;
        }

        /// <summary>
        /// записать байтовый код в одну запись БД и присвоить ей HasFrames=true
        /// </summary>
        /// <param name="dbmClass"></param>
        /// <param name="routeIdx"></param>
        /// <param name="regId"></param>
        /// <param name="bstring"></param>
        /// <returns></returns>
        public bool SaveRoute(DBMClass dbmClass, int routeIdx, int regId, string bstring)
        {
            // Returns false if the register, its routes or the route with this Idx is missing.
            var reg = dbmClass._MainSession.Query<Regs>().FirstOrDefault(r => r.Id == regId);

            if (reg == null)
                return false;

            _routes = reg.RoutesCollection;
            if (!_routes.Any())
                return false;

            var route = _routes.FirstOrDefault(i => i.Idx == routeIdx);

            if (route == null)
                return false;

            route.BString = bstring;
            // With HasFrames set, GetRoute returns this text instead of rebuilding from the
            // tables.
            route.HasFrames = true;
            dbmClass.Commit();

            return true;
        }

        private XPCollection<RouteVariants> GetRouteVariants(Routes someRoute)
        {
            var routeVariants = someRoute.RouteVariantsCollection;

            // An empty collection becomes null, which makes ReadTables fall back to BString.
            if (!routeVariants.Any())//если вариантов нет то надо использовать бстринги
                return null;

            return routeVariants;
        }

        /// <summary>
        /// подготовка структуры адаптера
        /// </summary>
        /// <param name="ring"></param>
        /// <returns></returns>
        private Adapter SetAdapter(Ring ring)
        {
            // Selects the adapter builder from the ring's template id; only ids 9 and 7 are
            // handled, and any other id gives null.
            switch (ring.TemplateId.ID)
            {
                //Данные для ТУРБО-сигнала:
                case 9://Данные для модема EuroAlarm-10M v3 (по варианту с ЧАС):
                    return SetAdapter_Modem_ARGO_EU10Mv3(ring);
                //Данные для канала СЭ-РД
                case 7:
                    return SetAdapter_RMA4(ring);
                default:
                    return null;
            }
        }

        /// <summary>
        /// записать в адаптер данные из кольца маршрута для шаблона: 9-еврокритал
        /// </summary>
        /// <param name="ring"></param>
        /// <returns></returns>
        private Adapter SetAdapter_Modem_ARGO_EU10Mv3(Ring ring)
        {
            var adapter = new Adapter();
            adapter.ID = 1;

            // Devices are processed in Index order. Any device with no DeviceId makes the whole
            // adapter null, and int.Parse throws on non-numeric text.
            var ringDevices = ring.RingDevicesCollection.OrderBy(cd => cd.Index).ToList();
            for (int i = 0; i < ringDevices.Count; i++)
            {
                var device = ringDevices[i].DeviceId;
                if (device == null)
                    return null;

                // The first device provides the local net address and baud rate. Every later
                // device overwrites the remote IP, port and send settings, so with three devices
                // the third one's values remain.
                if (i == 0)
                {
                    adapter.EU_LocalNetAddress = int.Parse(device.Net_Address);
                    adapter.EU_LocalBaud = int.Parse(device.Speed);
                }
                else
                {
                    adapter.EU_IPAddressRemote = device.IP_Address;
                    adapter.EU_TCPPortRemote = device.TCP_Port;

                    adapter.EU_NeedSendSettings = ring.SendConnectionSettingsFlag;

                    if (adapter.EU_NeedSendSettings)
                    {
                        adapter.EU_SendSettingsBaud = int.Parse(device.Speed);
                        adapter.EU_SendSettingsFormat = device.Format + device.StopBit;
                    }
                }

            }
            return adapter;
        }

        /// <summary>
        /// записать в адаптер данные из кольца маршрута для шаблона: 7-рма4
        /// </summary>
        /// <param name="ring"></param>
        /// <returns></returns>
        private Adapter SetAdapter_RMA4(Ring ring)
        {
            var adapter = new Adapter();
            adapter.ID = 6;

            var ringDevices = ring.RingDevicesCollection.OrderBy(cd => cd.Index).ToList();

            // Collects every device's net address in Index order: devices with addresses "1", "4"
            // and "9" give [1,4,9].
            var list_address = new List<int>();
            for (int i = 0; i < ringDevices.Count; i++)
            {
                var device = ringDevices[i].DeviceId;
                if (device == null)
                    return null;

                list_address.Add(int.Parse(device.Net_Address));
                // The first device provides the local baud rate and format, and the last provides
                // the remote baud rate; with a single device, both come from that device.
                if (i == 0)
                {
                    adapter.RMA4_LocalBaud = int.Parse(device.Speed);
                    adapter.RMA4_Format = device.Format + device.StopBit;
                }

                if (i == ringDevices.Count - 1)
                {
                    adapter.RMA4_RemoteBaud = int.Parse(device.Speed);
                }
            }

            adapter.RMA4_Addresses = list_address.ToArray();
            // In the default unchecked context, the cast keeps the low 8 bits, so a timeout of 300
            // becomes 44.
            adapter.RMA4_TimeToOpenRoute = (byte)ring.Timeout;
            adapter.RMA4_UseIdentificator = ring.UsePacketIdentifierFlag;
            return adapter;
        }


    }
}
