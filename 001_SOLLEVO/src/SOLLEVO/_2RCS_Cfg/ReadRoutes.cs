/*
 * Splits one variant's identification records and frames, as read from a module, into three groups
 * (connect, disconnect, break) and checks them against reference maps. SeparateIdent and
 * SeparateFrames fill Ident_sect and the three private frame lists in parallel, using the counts
 * in Map_list[Variant]. GetAllVariant resets that state and rebuilds one pattern for the whole
 * variant. CopyAndDelete, Test1 and Test2 all start from the first remaining identification record
 * via GetIndexesPatternAndRoute. Test1 stores the matching map variant in _rightVariant, which
 * Test2 reads, so Test1 must succeed first. CopyAndDelete removes the entries it takes, so
 * repeated calls step from one route to the next.
 */
using System.Collections.Generic;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// для распределения идентификации и фреймов по маршрутам
    /// </summary>
    class ReadRoutes
    {

        /// <summary>
        /// Picks which entry of Frame_list, Map_list and Identification is read, so it must be set
        /// before SeparateFrames, SeparateIdent or GetAllVariant.
        /// </summary>
        public int Variant = 0;//прочитанный вариант
        /// <summary>
        /// Index 0 holds connect records, 1 disconnect, 2 break; going by the comparisons below,
        /// byte 0 of a record is the route, byte 1 the pattern and byte 2 an address. Entries line
        /// up by position with the frame lists.
        /// </summary>
        public List<List<byte[]>> Ident_sect = new List<List<byte[]>>() { new List<byte[]>(), new List<byte[]>(), new List<byte[]>() };//для глобальной идентификации
        /// <summary>
        /// Supplies the reference maps through GetMap, for Test1 and EqualsLocation.
        /// </summary>
        private PatternMain _patternMain = new PatternMain();
        /// <summary>
        /// Each entry is one 11-string packet; its position matches the record at the same position
        /// in Ident_sect[0] (disconnect and break work the same way).
        /// </summary>
        private List<string[]> _framesConnect = new List<string[]>();
        private List<string[]> _framesDisconnect = new List<string[]>();
        private List<string[]> _framesBreak = new List<string[]>();

        /// <summary>
        /// Set by Test1 to the index of the matching map variant and read by EqualsLocation; it
        /// stays 0 until Test1 finds a match.
        /// </summary>
        private int _rightVariant = 0;

        /// <summary>
        /// разделить фреймы прочитанные из модуля на маршруты и соединения, которые там закодировали
        /// </summary>
        public void SeparateFrames(SettClass _sett)
        {
            var frameByPackets = new List<string[]>();
            // Integer division drops a partial packet: 25 strings give 2 packets, and the last 3
            // strings are ignored.
            int packetsCount = _sett.Frame_list[Variant].Count / 11;

            int stringIndex = 0;
            for (int i = 0; i < packetsCount; i++)
            {
                var frPacket = new string[11];
                for (int u = 0; u < 11; u++)
                {
                    frPacket[u] = _sett.Frame_list[Variant][stringIndex];
                    stringIndex++;
                }
                frameByPackets.Add(frPacket);
            }

            
            // Packets are taken in order: first Map_list[Variant][0] connect packets, then [1]
            // disconnect, then [2] break. With counts {2,1,1}, packets 0–1 are connect, 2 is
            // disconnect and 3 is break. If the sum exceeds packetsCount, indexing throws. The
            // lists are appended to, not cleared.
            stringIndex = 0;
            for (int i = 0; i < _sett.Map_list[Variant][0]; i++)
            {
                _framesConnect.Add(frameByPackets[stringIndex]);
                stringIndex++;
            }

            for (int i = 0; i < _sett.Map_list[Variant][1]; i++)
            {
                _framesDisconnect.Add(frameByPackets[stringIndex]);
                stringIndex++;
            }
            
            for (int i = 0; i < _sett.Map_list[Variant][2]; i++)
            {
                _framesBreak.Add(frameByPackets[stringIndex]);
                stringIndex++;
            }
        }

        /// <summary>
        /// разделить идентификацию прочитанную из модуля на маршруты и соединения, где она была закодирована
        /// </summary>
        public void SeparateIdent(SettClass _sett)
        {
            // Uses the same layout as SeparateFrames, one record per packet in connect,
            // disconnect, break order. Records are appended, so a second call without clearing
            // duplicates them.
            int indexInIdent = 0;

            //замапить идентификацию отдельно под каждому маршруту
            for (int i = 0; i < _sett.Map_list[Variant][0]; i++)
            {
                Ident_sect[0].Add(_sett.Identification[Variant][indexInIdent]);
                indexInIdent++;
            }    
            for (int i = 0; i < _sett.Map_list[Variant][1]; i++)
            {
                Ident_sect[1].Add(_sett.Identification[Variant][indexInIdent]);
                indexInIdent++;
            }    
            for (int i = 0; i < _sett.Map_list[Variant][2]; i++)
            {
                Ident_sect[2].Add(_sett.Identification[Variant][indexInIdent]);
                indexInIdent++;
            }
        }

        /// <summary>
        /// найти карту с которой соотвествует маршруту и объединить фреймы в один шаблон
        /// </summary>
        public PatternSave CopyAndDelete()
        {
            // Both values come from the first remaining record: indexes[0] is its pattern byte,
            // indexes[1] its route byte.
            var indexes = GetIndexesPatternAndRoute();
            var firstNumberIndex_Route = indexes[1];//первый маршрут
            var firstIndex_Pattern = indexes[0];//первый шаблон

            var current_pattern = new PatternSave();//соединение фреймов маршрута

            //цикл по всем входимостям маршрута, если таковые остались
            current_pattern.mask.Add(new List<int>() { 0, 0, 0 });   //скопируем первый фрейм
            // Connect entries are taken from the front only while they match the route and
            // pattern, and the loop stops at the first one that doesn't.
            while (_framesConnect.Count > 0)
            {
                if (Ident_sect[0][0][1] == firstIndex_Pattern && Ident_sect[0][0][0] == firstNumberIndex_Route)
                {
                    current_pattern.frames.Add(_framesConnect[0]);
                    current_pattern.identificationLocal.Add(Ident_sect[0][0]);
                    // buff is the same list object as mask[0], so incrementing it updates the
                    // mask.
                    List<int> buff = current_pattern.mask[0];
                    buff[0] = buff[0] + 1;
                    Ident_sect[0].RemoveAt(0);
                    _framesConnect.RemoveAt(0);
                }
                else
                    break;
            }

            //цикл по всем выходимостям маршрута, если таковые остались
            while (_framesDisconnect.Count > 0)
            {
                // Disconnect entries are taken from the end of the list, so they are added to the
                // pattern in reverse stored order.
                int index = _framesDisconnect.Count;
                if (Ident_sect[1][index - 1][1] == firstIndex_Pattern && Ident_sect[1][index - 1][0] == firstNumberIndex_Route)
                {
                    current_pattern.frames.Add(_framesDisconnect[index - 1]);
                    current_pattern.identificationLocal.Add(Ident_sect[1][index - 1]);
                    List<int> buff = current_pattern.mask[0];
                    buff[1] = buff[1] + 1;
                    Ident_sect[1].RemoveAt(index - 1);
                    _framesDisconnect.RemoveAt(index - 1);
                }
                else
                    break;
            }

            //цикл по всем брэйкам маршрута
            while (_framesBreak.Count > 0)
            {
                // Break entries are also taken from the end of the list.
                int index = _framesBreak.Count;
                if (Ident_sect[2][index - 1][1] == firstIndex_Pattern && Ident_sect[2][index - 1][0] == firstNumberIndex_Route)
                {
                    current_pattern.frames.Add(_framesBreak[index - 1]);
                    current_pattern.identificationLocal.Add(Ident_sect[2][index - 1]);
                    // Each break adds a new zero row to mask, while all counts stay in mask[0].
                    // With 2 connects, 1 disconnect and 1 break matched, mask becomes
                    // [[2,1,1],[0,0,0]] and frames holds 4 packets.
                    current_pattern.mask.Add(new List<int>() { 0, 0, 0 });
                    List<int> buff = current_pattern.mask[0];
                    buff[2] = buff[2] + 1;
                    Ident_sect[2].RemoveAt(index - 1);
                    _framesBreak.RemoveAt(index - 1);
                }
                else
                    break;
            }

            // The entries taken are removed from Ident_sect and the frame lists, so the next call
            // starts from the next route.
            return current_pattern;
        }

        /// <summary>
        /// тест1 на соответствие идентификации и карт
        /// </summary>
        /// <returns></returns>
        public bool Test1()
        {
            // Whatever the local names say, the first variable holds the pattern byte and the
            // second the route byte. GetMap receives the pattern, and GetKartaLocal receives the
            // route and then the pattern, matching its comparisons.
            var indexes = GetIndexesPatternAndRoute();
            int first_NumberIndexRoute = indexes[0];
            int first_Index_Pattern = indexes[1];

            var map = _patternMain.GetMap(first_NumberIndexRoute);//получить карту патерна
            var karta_local = GetKartaLocal(Ident_sect, first_Index_Pattern, first_NumberIndexRoute);
            //если вариант патерна неверный, получим null на местностях карты
            if (map != null)
            {
                // The first variant whose arrays equal the local map wins, and its index is kept
                // for Test2. A null map, or no match, gives false.
                for (int i = 0; i < map.Count; i++)//перебираем в каждом варианте
                {
                    if (Equals2List(karta_local, map[i]))
                    {
                        _rightVariant = i;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// тест2 проверяет все местности
        /// </summary>
        /// <returns></returns>
        public bool Test2()
        {
            // The same crossed naming as in Test1: the first variable is the pattern byte and the
            // second the route byte.
            var indexes = GetIndexesPatternAndRoute();
            int first_NumberIndexRoute = indexes[0];
            int first_Index_Pattern = indexes[1];

            var karta_local = GetKartaLocal(Ident_sect, first_Index_Pattern, first_NumberIndexRoute);

            // EqualsLocation removes entries from the lists it receives, so it is given this
            // separate structure instead of Ident_sect.
            var copy_ident_sect = new List<List<byte[]>>();
            helper.CopyDoubleListToDoubleList(Ident_sect, copy_ident_sect);//получение копии листа

            return EqualsLocation(karta_local, copy_ident_sect, first_Index_Pattern, first_NumberIndexRoute);

        }

        /// <summary>
        /// Clears all state, splits the whole variant again, and returns one pattern with a single
        /// mask row of group counts and the frames in connect, disconnect, break order. It ignores
        /// routes and does not run Test1.
        /// </summary>
        public PatternSave GetAllVariant(SettClass _sett)
        {
            var pattern = new PatternSave();

            _framesConnect.Clear();
            _framesDisconnect.Clear();
            _framesBreak.Clear();
            Ident_sect.Clear();

            // Both SeparateIdent and SeparateFrames append, so fresh lists are needed to avoid
            // mixing in an earlier variant.
            Ident_sect = new List<List<byte[]>>() { new List<byte[]>(), new List<byte[]>(), new List<byte[]>() };

            //создание матрицы идентификации, всех фреймов
            SeparateIdent(_sett);
            //разделить фреймы на маршруты и соединения
            SeparateFrames(_sett);

            //скопируем всю карту в шаблон
            pattern.mask.Add(new List<int>() { 0, 0, 0 });
            // These counts equal Map_list[Variant][0..2], since SeparateFrames took exactly that
            // many packets per group.
            pattern.mask[0][0] = _framesConnect.Count;
            pattern.mask[0][1] = _framesDisconnect.Count;
            pattern.mask[0][2] = _framesBreak.Count;

            //цикл по всем входимостям маршрута
            for (int i = 0; i < _framesConnect.Count; i++)
                pattern.frames.Add(_framesConnect[i]);

            //цикл по всем выходимостям маршрута
            for (int i = 0; i < _framesDisconnect.Count; i++)
                pattern.frames.Add(_framesDisconnect[i]);

            //цикл по всем брэйкам маршрута
            for (int i = 0; i < _framesBreak.Count; i++)
                pattern.frames.Add(_framesBreak[i]);

            //зафиксирую идентификацию
            pattern.identificationLocal = _sett.Identification[Variant];
            return pattern;
        }

        /// <summary>
        /// выдает номер маршрута и шаблона следующего локального маршрута
        /// </summary>
        public int[] GetIndexesPatternAndRoute()
        {
            // Returns {pattern, route} from the first record of the first non-empty group,
            // checking connect, then disconnect, then break. A connect record {3,5,17} gives
            // {5,3}. If all groups are empty, it returns {0,0}.
            int numberPatternRoute = 0;//первый
            int route = 0;
            if (Ident_sect[0].Count != 0)
            {
                numberPatternRoute = Ident_sect[0][0][1];
                route = Ident_sect[0][0][0];
            }
            else if (Ident_sect[1].Count != 0)
            {
                numberPatternRoute = Ident_sect[1][0][1];
                route = Ident_sect[1][0][0];
            }
            else if (Ident_sect[2].Count != 0)
            {
                numberPatternRoute = Ident_sect[2][0][1];
                route = Ident_sect[2][0][0];
            }

            return new int[] { numberPatternRoute, route };
        }

        /// <summary>
        /// получить карту локального (!) маршрута
        /// </summary>
        /// <param name="ident_sect"></param>
        /// <param name="firstNumberIndex_Route"></param>
        /// <param name="firstIndex_Pattern"></param>
        /// <returns></returns>
        private List<byte[]> GetKartaLocal(List<List<byte[]>> ident_sect, int firstNumberIndex_Route, int firstIndex_Pattern)
        {
            // Builds one array per group: a count of the records whose byte 0 equals the first
            // argument and byte 1 the second, followed by a value from each such record. Connect
            // records {3,5,10}, {3,5,11} and {4,5,12}, with arguments 3 and 5, give [2,10,11]. The
            // counters are bytes, so 256 matches wrap to 0.
            byte quantityIncoit_local = 0;//количество входимостей
            for (int i = 0; i < ident_sect[0].Count; i++)
            {
                if (ident_sect[0][i][0] == firstNumberIndex_Route && ident_sect[0][i][1] == firstIndex_Pattern)
                    quantityIncoit_local++;
            }
            byte quantityDiscon_local = 0;//количество выходимостей
            for (int i = 0; i < ident_sect[1].Count; i++)
            {
                if (ident_sect[1][i][0] == firstNumberIndex_Route && ident_sect[1][i][1] == firstIndex_Pattern)
                    quantityDiscon_local++;
            }
            byte quantityBreak_local = 0;//количество брейков
            for (int i = 0; i < ident_sect[2].Count; i++)
            {
                if (ident_sect[2][i][0] == firstNumberIndex_Route && ident_sect[2][i][1] == firstIndex_Pattern)
                    quantityBreak_local++;
            }

            //заполнить карту локального маршрута
            var pathMap = new List<byte> { quantityIncoit_local };
            var pathMap1 = new List<byte> { quantityDiscon_local };

            var pathMap2 = new List<byte> { quantityBreak_local };

            for (int i = 0; i < ident_sect[0].Count; i++)
            {
                if (ident_sect[0][i][0] == firstNumberIndex_Route && ident_sect[0][i][1] == firstIndex_Pattern)
                    pathMap.Add(ident_sect[0][i][2]);
            }

            for (int i = 0; i < ident_sect[1].Count; i++)
            {
                if (ident_sect[1][i][0] == firstNumberIndex_Route && ident_sect[1][i][1] == firstIndex_Pattern)
                    pathMap1.Add(ident_sect[1][i][2]);
            }

            for (int i = 0; i < ident_sect[2].Count; i++)
            {
                if (ident_sect[2][i][0] == firstNumberIndex_Route && ident_sect[2][i][1] == firstIndex_Pattern)
                    pathMap2.Add(ident_sect[2][i][1]);
            }

            // The result always has three arrays, in connect, disconnect, break order, which is
            // the shape Equals2List and EqualsLocation index into.
            byte[] paths = pathMap.ToArray();
            byte[] path1 = pathMap1.ToArray();
            byte[] path2 = pathMap2.ToArray();

            var kartaLocal = new List<byte[]>() { paths, path1, path2 };
            return kartaLocal;
        }

        /// <summary>
        /// проверяет все ли адреса входящие в первый массив содержатся во втором
        /// </summary>
        /// <returns></returns>
        private bool Equals2List(List<byte[]> first, List<byte[]> second)
        {
            // Compares only as many arrays as first holds; second must have at least that many.
            // Any difference in length or in any byte gives false.
            for (int i = 0; i < first.Count; i++)
            {
                if (first[i].Length == second[i].Length)
                {
                    for (int u = 0; u < first[i].Length; u++)
                    {
                        if (first[i][u] != second[i][u])
                            return false;
                    }
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// проверяет соответствие всех местностей
        /// </summary>
        /// <param name="kartaLocal"></param>
        /// <param name="copy_ident_sect"></param>
        /// <param name="Index_Route"></param>
        /// <param name="Index_pattern"></param>
        /// <returns></returns>
        private bool EqualsLocation(List<byte[]> kartaLocal, List<List<byte[]>> copy_ident_sect, int Index_Route, int Index_pattern)
        {
            //получить фреймы карты
            List<List<byte[]>> kartaFrame = _patternMain.GetMap(Index_pattern);

            // Uses the variant that Test1 matched. If Test1 was not run or found no match, it uses
            // variant 0.
            List<byte[]> k = kartaFrame[_rightVariant];
            //замапим лист адресами
            var addresses = new List<int>();
            // Flattens every array except its leading count, skipping arrays whose count is 0.
            // {[2,10,11],[0],[1,7]} gives [10,11,7].
            for (int i = 0; i < k.Count; i++)
            {
                var locData = k[i];
                if (locData[0] == 0)//идентификация не ставилась
                    continue;

                for (int u = 1; u < locData.Length; u++)
                    addresses.Add(locData[u]);
            }
   
            // Only connect entries are also checked against the flattened addresses, walking them
            // from the start.
            int index_mask = 0;
            //сравнение карт
            for (int i = 0; i < kartaLocal[0][0]; i++)//входимости
            {
                // Connect entries are consumed from the front; each must match the route, the
                // pattern, the local map entry at position i+1 and the next flattened address.
                if (copy_ident_sect[0][0][0] != Index_Route || copy_ident_sect[0][0][1] != Index_pattern)
                    return false;

                if (copy_ident_sect[0][0][2] != kartaLocal[0][i + 1])
                    return false;

                if (copy_ident_sect[0][0][2] != addresses[index_mask])
                    return false;

                index_mask++;

                copy_ident_sect[0].RemoveAt(0);
            }

            // Disconnect entries are walked from the end of the list, against the local map in
            // reverse. With a count of 2, the last entry is compared to element 2 and the one
            // before it to element 1.
            int index = copy_ident_sect[1].Count - 1;
            for (int i = 0; i < kartaLocal[1][0]; i++)//выходимости
            {
                if (copy_ident_sect[1][index][0] != Index_Route || copy_ident_sect[1][index][1] != Index_pattern)
                    return false;

                if (copy_ident_sect[1][index][2] != kartaLocal[1][kartaLocal[1][0] - i])
                    return false;

                copy_ident_sect[1].RemoveAt(index);
                index--;
            }

            index = copy_ident_sect[2].Count - 1;
            // Break entries are walked from the end in the same way, except that it is byte 1 of
            // each record that is compared.
            for (int i = 0; i < kartaLocal[2][0]; i++)//брэйки
            {
                if (copy_ident_sect[2][index][0] != Index_Route || copy_ident_sect[2][index][1] != Index_pattern)
                    return false;

                if (copy_ident_sect[2][index][1] != kartaLocal[2][kartaLocal[2][0] - i])
                    return false;

                copy_ident_sect[2].RemoveAt(index);
                index--;
            }


            //Если 3 или 1 элемент в одном из списков остался этого, ели последовательность верно собрана, то этого не может быть
            for (int i = 0; i < 3; i++)
            {
                // After the groups are consumed from their expected ends, any record of this route
                // and pattern still present means its entries were not contiguous, so the check
                // fails.
                for (int u = 0; u < copy_ident_sect[i].Count; u++)
                {
                    if (copy_ident_sect[i][u][0] == Index_Route && copy_ident_sect[i][u][1] == Index_pattern)
                        return false;
                }
            }

            return true;

        }
    }
    
}
