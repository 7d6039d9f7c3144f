/*
 * Converts route and initialization settings between the string lists kept in SettClass and
 * compact byte descriptions, and keeps frame cross-references consistent when frames or patterns
 * are added, removed or moved. Translator picks a nested translator by TypePattern. Route handles
 * a header of per-variant section ends and encapsulation codes, an address table, encapsulation
 * blocks, and frame descriptions with identifiers. Init handles a simpler layout without
 * identifiers or blocks, and Delivery returns the settings unchanged and encodes nothing. In route
 * lists each frame is 11 strings, and field 7 holds another frame's number, with "255" meaning
 * none; the editing methods change SettClass through ref and use Map_list's three per-variant
 * section counts to decide how far each reference shifts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Holds no state of its own. Every call builds a fresh nested translator, and the editing
    /// methods change only the SettClass and lists passed in, in place.
    /// </summary>
    public class Translator
    {
        /// <summary>
        /// Decodes description into list_settings and returns that object, or null when decoding
        /// fails. The Route path appends to the lists already in list_settings, so it needs a fresh
        /// instance with empty lists. Any TypePattern other than Routes and Delivery falls through
        /// to the initialization layout.
        /// </summary>
        public SettClass ByteArrayToFrameList(SettClass list_settings, List<byte> description, TypePattern typePattern)
        {
            switch (typePattern)
            {
                case TypePattern.Routes:
                    Route route = new Route(list_settings, description);
                    return route.GetSettings();
                case TypePattern.Delivery:
                    Delivery delivery = new Delivery(list_settings, description);
                    // For deliveries, list_settings comes back exactly as given, and description
                    // is never read.
                    return delivery.getSettings();
                default:
                    Init init = new Init(list_settings, description);
                    return init.GetSettings();
            }

        }

        /// <summary>
        /// Encodes list_settings into a byte description in the layout chosen by typePattern. No
        /// source bytes are needed, so each constructor gets null for the description. The Delivery
        /// case yields null.
        /// </summary>
        public List<byte> SetSettings(SettClass list_settings, TypePattern typePattern)
        {
            switch (typePattern)
            {
                case TypePattern.Routes:
                    // Из списка list_settings формируем список байт (для аргумента setDevice.Description - здесь читаем NumberChannel)
                    Route route = new Route(list_settings, null);
                    // Route.SetSettings reads its argument, while CreateDescriptionsOfFrames reads
                    // the field set by the constructor; here both hold the same object.
                    return route.SetSettings(list_settings);
                case TypePattern.Delivery:
                    Delivery delivery = new Delivery(list_settings, null);
                    return delivery.setSettings();
                default:
                    // Формируем список байт из списка list_settings. Ошибки не выдаем!
                    Init init = new Init(list_settings, null);
                    return init.SetSettings();
            }
        }

        /// <summary>
        /// Merges a pasted pattern into variant indexVariant. frames holds the pasted frames as
        /// 11-string arrays, ordered section by section. mask[0] gives how many of them go into
        /// each of the three sections. identificationLocal holds one identifier per pasted frame in
        /// the same order. References are rewritten first, identifiers merged second, and only then
        /// are the frame strings rebuilt and the section counts grown.
        /// </summary>
        public void AddPattern(List<List<int>> mask, List<string[]> frames, List<byte[]> identificationLocal, ref SettClass _sett, int indexVariant)
        {
            int varRoute = indexVariant;
            // RecalcBreak and AddIdentification both read the old Map_list counts, and RecalcBreak
            // rewrites field 7 inside the arrays in frames. Both must therefore run before the
            // strings are copied below and before Map_list is enlarged at the end.
            RecalcBreak(WhatHappend.addPattern,mask[0], frames, ref _sett, indexVariant);
            AddIdentification(identificationLocal, mask, indexVariant, ref _sett);

            // The existing frames are cut into three flat string runs and the pasted arrays
            // gathered into three more, so the six groups can be concatenated into one flat list.
            List<string> framesValidPaste = new List<string>();
            List<string> framesLoseCommunPaste = new List<string>();
            List<string> framesLoseCommunUp = new List<string>();
            List<string> pasteFramesIgnorDown = new List<string>();
            List<string> pasteFramesCollectionUp = new List<string>();
            List<string> pasteFramesSubscriberDown = new List<string>();
 
            // Разбиваем исходные данные на три групы (понятные, потерянные связи-нисходящие, потерянные связи-восходящие)
            int temp = 0;
            // Each frame occupies 11 consecutive strings, so section n spans 11 *
            // Map_list[varRoute][n] entries. Any strings past the three sections are not copied
            // and disappear when the list is rebuilt.
            for (int i = 0; i < 11 * _sett.Map_list[varRoute][0]; i++)
            {
                framesValidPaste.Add(_sett.Frame_list[varRoute][temp]);
                temp++;
            }
            for (int i = 0; i < 11 * _sett.Map_list[varRoute][1]; i++)
            { 
                framesLoseCommunPaste.Add(_sett.Frame_list[varRoute][temp]);
                temp++;
            }
            for (int i = 0; i < 11 * _sett.Map_list[varRoute][2]; i++)
            {
                framesLoseCommunUp.Add(_sett.Frame_list[varRoute][temp]);
                temp++;
            }

            // Разбиваем вставляемые данные на три групы (понятные, потерянные связи-нисходящие, потерянные связи-восходящие)
            int index = 0;
            // Pasted frames are whole arrays, so these loops count frames, not strings. index runs
            // on across all three loops, so frames must hold at least mask[0][0] + mask[0][1] +
            // mask[0][2] arrays in section order.
            for (int i = 0; i < mask[0][0]; i++)
            {
                pasteFramesIgnorDown = pasteFramesIgnorDown.Concat(frames[index]).ToList();
                index++;
            }
            for (int i = 0; i < mask[0][1]; i++)
            {
                pasteFramesCollectionUp = pasteFramesCollectionUp.Concat(frames[index]).ToList();
                index++;
            }
            for (int i = 0; i < mask[0][2]; i++)
            {
                pasteFramesSubscriberDown = pasteFramesSubscriberDown.Concat(frames[index]).ToList();
                index++;
            }

            // Формируем новый список
            _sett.Frame_list[varRoute].Clear();
            List<string> frame_list = new List<string>();

            // Pasted frames follow the existing first section but come before the existing second
            // and third sections. With Map [2,1,1] and mask [1,1,1] the result is e0 e0 p0 p1 e1
            // p2 e2, which is exactly the shift RecalcBreak applied to the references.
            frame_list = frame_list.Concat(framesValidPaste).ToList();
            frame_list = frame_list.Concat(pasteFramesIgnorDown).ToList();
            frame_list = frame_list.Concat(pasteFramesCollectionUp).ToList();
            frame_list = frame_list.Concat(framesLoseCommunPaste).ToList();
            frame_list = frame_list.Concat(pasteFramesSubscriberDown).ToList();
            frame_list = frame_list.Concat(framesLoseCommunUp).ToList();

            // Корректируем карту вариантов
            _sett.Map_list[varRoute][0] = _sett.Map_list[varRoute][0] + mask[0][0];
            _sett.Map_list[varRoute][1] = _sett.Map_list[varRoute][1] + mask[0][1];
            _sett.Map_list[varRoute][2] = _sett.Map_list[varRoute][2] + mask[0][2];

            // Вносим изменения в список settings
            _sett.Frame_list[varRoute] = frame_list;    
        }

        /// <summary>
        /// Dispatches the reference recalculation for one kind of edit to Frame_list[indexVariant].
        /// The meaning of mask depends on the case. For the two add cases it holds section counts
        /// of the inserted frames. For removeFrame it holds the removed number, for transferFrame
        /// the old and new number, and for removePattern the removed numbers. Any other value
        /// changes nothing.
        /// </summary>
        public void RecalcBreak(WhatHappend whatHappend, List<int> mask, List<string[]> frames, ref SettClass settClass, int indexVariant)
        {
            switch (whatHappend)
            {
                case WhatHappend.addPattern:
                    AddPattern_RecalculationBreak(mask, frames, indexVariant, ref settClass);
                    break;
                case WhatHappend.addNewFrame:
                    AddNewFrame_RecalculationBreak(mask, frames, indexVariant, ref settClass);
                    break;
                case WhatHappend.removeFrame:
                    RemoveFrame(mask, indexVariant, ref settClass);
                    break;
                case WhatHappend.transferFrame:
                    TransferFrame(mask, indexVariant, ref settClass);
                    break;
                case WhatHappend.removePattern:
                    RemovePattern(mask, indexVariant, ref settClass);
                    break;
            }
        }

        #region Перерасчет разрывов каналов связи

        /// <summary>
        /// Shifts references for a pattern insert made by AddPattern. References are one-based
        /// frame numbers stored as strings at position 7 of each 11-string frame. Existing
        /// references grow by the pasted frames placed before their section. Pasted references grow
        /// by the existing frames placed before theirs. Pattern sections 1 and 2 both get Map0 as
        /// their offset.
        /// </summary>
        private void AddPattern_RecalculationBreak(List<int> mask, List<string[]> frames, int indexVariant, ref SettClass settClass)
        {
            int varRoute = indexVariant;    // Вариант маршрута
            int reAddressingFramesIgnorDown = settClass.Map_list[indexVariant][0];
            int reAddressingFramesDown = 0;
            int reAddressingFramesLoseCommunPaste = settClass.Map_list[indexVariant][0];
            // With Map [2,1,1] and mask [1,1,1], an existing reference to 3 is in section 2 and
            // becomes 5, and one to 4 becomes 7. A pasted reference to 3 is in pattern section 3
            // and becomes 6, that is 3 + 2 + 1.
            int reAddressingFramesCollectionUp = mask[0] + mask[1];
            int reAddressingFramesLoseCommunUp = settClass.Map_list[indexVariant][0] + settClass.Map_list[indexVariant][1];
            int reAddressingFramesSubscriberDown = mask[0] + mask[1] + mask[2];

            // Starting at 7 and stepping by 11 visits field 7 of every existing frame. Int32.Parse
            // throws on any non-numeric value found there.
            for (int i = 7; i < settClass.Frame_list[varRoute].Count; i += 11)
            {
                if (settClass.Frame_list[varRoute][i] != "255")
                {
                    int tmp = Int32.Parse(settClass.Frame_list[varRoute][i]);
                    // Section is judged against the current, not yet enlarged, Map_list, which is
                    // why AddPattern updates the map last.
                    switch (Section(tmp, indexVariant, ref settClass))
                    {
                        case (1):
                            tmp += reAddressingFramesDown;
                            break;
                        case (2):
                            tmp += reAddressingFramesCollectionUp;
                            break;
                        case (3):
                            tmp += reAddressingFramesSubscriberDown;
                            break;
                    }
                    settClass.Frame_list[varRoute][i] = tmp.ToString();
                }
            }
            // The pasted arrays are changed in place, so AddPattern sees the new numbers when it
            // concatenates them. Each array needs at least 8 entries.
            for (int i = 0; i < frames.Count; i++)
            {
                if (frames[i][7] != "255")
                {
                    int tmp = Int32.Parse(frames[i][7]);
                    // Pasted references point inside the pattern, so their section is judged by
                    // the pasted counts in mask rather than by Map_list.
                    switch (SectionPattern(tmp, mask))
                    {
                        case (1):
                            tmp += reAddressingFramesIgnorDown;
                            break;
                        case (2):
                            tmp += reAddressingFramesLoseCommunPaste;
                            break;
                        case (3):
                            tmp += reAddressingFramesLoseCommunUp;
                            break;
                    }
                    frames[i][7] = tmp.ToString();  
                }
            }
        }

        /// <summary>
        /// Shifts references for an insert of new frames using the same field-7 walk, but with
        /// other offsets. Existing references in section 2 grow by mask[0] and those in section 3
        /// by mask[0] + mask[1]. References in frames grow by Map0, Map0 + Map1 or Map0 + Map1 +
        /// Map2, depending on their pattern section. Example: with Map [2,1,1] and mask [1,1,0],
        /// existing 3 becomes 4 and existing 4 becomes 6.
        /// </summary>
        private void AddNewFrame_RecalculationBreak(List<int> mask, List<string[]> frames, int indexVariant, ref SettClass settClass)
        {
            int varRoute = indexVariant;    // Вариант маршрута
            int reAddressingFramesIgnorDown = settClass.Map_list[indexVariant][0];
            int reAddressingFramesDown = 0;
            int reAddressingFramesLoseCommunPaste = settClass.Map_list[indexVariant][0] + settClass.Map_list[indexVariant][1];
            int reAddressingFramesCollectionUp = mask[0];
            int reAddressingFramesLoseCommunUp = settClass.Map_list[indexVariant][0] + settClass.Map_list[indexVariant][1] + settClass.Map_list[indexVariant][2];
            int reAddressingFramesSubscriberDown = mask[0] + mask[1];

            for (int i = 7; i < settClass.Frame_list[varRoute].Count; i += 11)
            {
                if (settClass.Frame_list[varRoute][i] != "255")
                {
                    int tmp = Int32.Parse(settClass.Frame_list[varRoute][i]);
                    switch (Section(tmp, indexVariant, ref settClass))
                    {
                        case (1):
                            tmp += reAddressingFramesDown;
                            break;
                        case (2):
                            tmp += reAddressingFramesCollectionUp;
                            break;
                        case (3):
                            tmp += reAddressingFramesSubscriberDown;
                            break;
                    }
                    settClass.Frame_list[varRoute][i] = tmp.ToString();
                }
            }
            for (int i = 0; i < frames.Count; i++)
            {
                if (frames[i][7] != "255")
                {
                    int tmp = Int32.Parse(frames[i][7]);
                    switch (SectionPattern(tmp, mask))
                    {
                        case (1):
                            tmp += reAddressingFramesIgnorDown;
                            break;
                        case (2):
                            tmp += reAddressingFramesLoseCommunPaste;
                            break;
                        case (3):
                            tmp += reAddressingFramesLoseCommunUp;
                            break;
                    }
                    frames[i][7] = tmp.ToString();
                }
            }
        }

        /// <summary>
        /// Handles deletion of frame mask[0]. References to it become "255", and higher references
        /// drop by one so they keep pointing at the same frames. Example: deleting 3 turns 3 into
        /// 255 and 5 into 4, and leaves 2 and 255 as they are.
        /// </summary>
        private void RemoveFrame(List<int> mask, int indexVariant, ref SettClass settClass)
        {
            int remotedFrame = mask[0];
            int varRoute = indexVariant;    // Вариант маршрута
            for (int i = 7; i < settClass.Frame_list[varRoute].Count; i += 11)
            {
                // Convert.ToInt32 throws on a non-numeric field. The "255" marker parses to 255
                // and is left unchanged by the test below.
                int temp = Convert.ToInt32(settClass.Frame_list[varRoute][i]);
                if (temp == remotedFrame)
                    settClass.Frame_list[varRoute][i] = "255";
                else if (temp > remotedFrame && temp != 255)
                {
                    temp--;
                    settClass.Frame_list[varRoute][i] = temp.ToString();
                }
            }
        }

        /// <summary>
        /// Handles deletion of several frames whose numbers are listed in mask. References to any
        /// listed number become "255". Every other reference drops by the count of listed numbers
        /// not above it. Example: mask [2,5] turns 2 and 5 into 255, 4 into 3 and 7 into 5, and
        /// leaves 1 alone.
        /// </summary>
        private void RemovePattern(List<int> mask, int indexVariant, ref SettClass settClass)
        {
            int varRoute = indexVariant;    // Вариант маршрута
            for (int i = 7; i < settClass.Frame_list[varRoute].Count; i += 11)
            {
                int temp = Convert.ToInt32(settClass.Frame_list[varRoute][i]);
                if (temp == 255)
                    continue;
                // Работа с вхождениями карты
                for (int j = 0; j < mask.Count; j++)
                {
                    // Setting temp to 255 as well lets the check after this loop skip the
                    // renumbering for the frame just cleared.
                    if (temp == mask[j])
                    {
                        settClass.Frame_list[varRoute][i] = "255";
                        temp = 255;
                        break;
                    }
                }
                if (temp == 255)
                    continue;

                // Когда кадр после вырезанных вариантов
                int count = 0;
                // A listed value equal to temp cannot reach this point, so only smaller listed
                // numbers are counted. A number listed twice is counted twice.
                for (int j = 0; j < mask.Count; j++)
                {
                    if (temp < mask[j])
                        continue;
                    count++;
                }
                settClass.Frame_list[varRoute][i] = (temp - count).ToString();
            }
        }

        /// <summary>
        /// Moves frame previousNumber to position newNumber, like moving one row in a list.
        /// References to the old number receive the new one. References to every number passed over
        /// shift one step toward the vacated place.
        /// </summary>
        private void TransferFrame(List<int> mask, int indexVariant, ref SettClass settClass)
        {
            int varRoute = indexVariant;
            int previousNumber = mask[0];           // Предыдущий адрес
            int newNumber = mask[1];                // Новый адрес
            // ChangeNumber returns the one-based positions of the frames it rewrote. Later calls
            // receive the growing list as positions to skip, so a reference already moved is not
            // moved a second time. When both numbers are equal, only this call runs and writes the
            // same value back.
            List<int> listResult = ChangeNumber(previousNumber, newNumber, null, indexVariant, ref settClass);
            List<int> forbiddenNumbers = new List<int>();
            // Example: moving 2 to 4 first rewrites 2 as 4, then 3 as 2, then 4 as 3, skipping the
            // frames that just received 4. Old 3 and 4 therefore end as 2 and 3.
            if (previousNumber < newNumber)
            {
                for (int i = 0; i < newNumber - previousNumber; i++)
                    forbiddenNumbers.Add(previousNumber + i + 1);
                foreach (int item in forbiddenNumbers)
                {
                    listResult = listResult.Concat(ChangeNumber(item, item - 1, listResult, indexVariant, ref settClass)).ToList();
                    listResult.Sort();
                }
            }
            else if(previousNumber > newNumber)
            {
                // Example: moving 5 to 2 first rewrites 5 as 2, then 2 as 3, 3 as 4 and 4 as 5.
                // Each step skips every frame changed by an earlier step.
                for (int i = 0; i < previousNumber - newNumber; i++)
                    forbiddenNumbers.Add(newNumber + i);
                foreach (int item in forbiddenNumbers)
                {
                    listResult = listResult.Concat(ChangeNumber(item, item + 1, listResult, indexVariant, ref settClass)).ToList();
                    listResult.Sort();
                }
            }
        }

        /// <summary>
        /// Returns which section of variant indexVariant a one-based frame number falls in. Numbers
        /// up to Map0 give 1, numbers above Map0 up to Map0 + Map1 give 2, and anything higher
        /// gives 3, including numbers past the variant's end. Example: Map [2,1,1] gives 1 for 2, 2
        /// for 3 and 3 for 4.
        /// </summary>
        private int Section(int numRow, int indexVariant, ref SettClass settClass)
        {
            int countFramesIgnorDown = settClass.Map_list[indexVariant][0];
            int countFramesLoseCommunPaste = countFramesIgnorDown + settClass.Map_list[indexVariant][1];
            int result = 1;
            if (numRow > countFramesIgnorDown && numRow <= countFramesLoseCommunPaste)
                result = 2;
            else if (numRow > countFramesLoseCommunPaste)
                result = 3;
            return result;
        }

        /// <summary>
        /// Makes the same split for numbers inside a pasted pattern, using the mask counts, but
        /// here the lower bound of section 2 is inclusive. With mask [1,1,1], only 0 gives 1, while
        /// 1 and 2 give 2 and 3 gives 3.
        /// </summary>
        private int SectionPattern(int numRow, List<int> mask)
        {
            int countFramesIgnorDown = mask[0];
            int countFramesLoseCommunPaste = countFramesIgnorDown + mask[1];
            int result = 1;
            if (numRow >= countFramesIgnorDown && numRow <= countFramesLoseCommunPaste)
                result = 2;
            else if (numRow > countFramesLoseCommunPaste)
                result = 3;
            return result;
        }

        /// <summary>
        /// Перерасчет идентификаторов
        /// </summary>
        private void AddIdentification(List<byte[]> identificationLocal, List<List<int>> mask, int indexVariant, ref SettClass settClass)
        {
            // Rebuilds Identification[indexVariant] in the same interleaved order AddPattern uses
            // for frames, so identifier n still belongs to frame n. The order is: existing first
            // section, pasted first and second sections, existing second section, pasted third
            // section, existing third section.
            List<byte[]> itogFirst = new List<byte[]>();
            List<byte[]> itogMiddle = new List<byte[]>();
            List<byte[]> itogLast = new List<byte[]>();
            List<byte[]> tempFirst = new List<byte[]>();
            List<byte[]> tempMiddle = new List<byte[]>();
            List<byte[]> tempLast = new List<byte[]>();
            
            int indVar = indexVariant;
            // All pasted identifiers get a first byte one above the largest first byte already in
            // the variant. This changes the arrays in identificationLocal in place. If the variant
            // has no identifiers, they keep their own value. In an unchecked context the byte cast
            // turns a maximum of 255 into 0.
            int maxIndex = -1;
            for (int i = 0; i < settClass.Identification[indVar].Count; i++)
            {
                byte[] id = settClass.Identification[indVar][i];
                if (id[0] > maxIndex)
                    maxIndex = id[0];
            }
            if (maxIndex != -1)
            {
                for(int i=0; i<identificationLocal.Count; i++)
                    identificationLocal[i][0] = (byte)(maxIndex + 1);
            }

            int index = 0;
            // Identification must hold at least as many entries as the old Map_list counts add up
            // to. AddPattern calls this before enlarging Map_list, so the old counts still
            // describe the stored list.
            for (int i = 0; i < settClass.Map_list[indVar][0]; i++)
            {
                itogFirst.Add(settClass.Identification[indVar][index]);
                index++;
            }
            for (int i = 0; i < settClass.Map_list[indVar][1]; i++)
            {
                itogMiddle.Add(settClass.Identification[indVar][index]);
                index++;
            }
            for (int i = 0; i < settClass.Map_list[indVar][2]; i++)
            {
                
                itogLast.Add(settClass.Identification[indVar][index]);
                index++;
            }

            index = 0;
            // identificationLocal is split by mask[0], so it needs one entry per pasted frame, in
            // section order.
            for (int i = 0; i < mask[0][0]; i++)
            {
                tempFirst.Add(identificationLocal[index]);
                index++;
            }
            for (int i = 0; i < mask[0][1]; i++)
            {
                tempMiddle.Add(identificationLocal[index]);
                index++;
            }
            for (int i = 0; i < mask[0][2]; i++)
            {
                tempLast.Add(identificationLocal[index]);
                index++;
            }

            settClass.Identification[indVar].Clear();
            for (int i = 0; i < itogFirst.Count; i++ )
                settClass.Identification[indVar].Add(itogFirst[i]);
            for (int i = 0; i < tempFirst.Count; i++)
                settClass.Identification[indVar].Add(tempFirst[i]);
            for (int i = 0; i < tempMiddle.Count; i++)
                settClass.Identification[indVar].Add(tempMiddle[i]);
            for (int i = 0; i < itogMiddle.Count; i++)
                settClass.Identification[indVar].Add(itogMiddle[i]);
            for(int i=0; i < tempLast.Count; i++)
                settClass.Identification[indVar].Add(tempLast[i]);
            for (int i = 0; i < itogLast.Count; i++)
                settClass.Identification[indVar].Add(itogLast[i]);
        }

        /// <summary>
        /// Rewrites every field-7 reference equal to previousNumber as newNumber and returns the
        /// one-based positions of the frames it rewrote. Frames whose position appears in
        /// forbiddenNumbers are left alone, and a null list skips nothing. Unlike the other walks,
        /// this one compares a "255" field like any other number.
        /// </summary>
        private List<int> ChangeNumber(int previousNumber, int newNumber, List<int> forbiddenNumbers, int indexVariant, ref SettClass settClass)
        {
            int indVar = indexVariant;
            List<int> resultNumber = new List<int>();
            int tempIndex = 0;
            for (int i = 7; i < settClass.Frame_list[indVar].Count; i += 11)
            {
                // tempIndex counts frames from 1 before the skip test, so positions stay aligned
                // even when frames are skipped.
                tempIndex++;
                bool flug = false;
                if (forbiddenNumbers != null)
                {
                    foreach (int item in forbiddenNumbers)
                        if (tempIndex == item)
                        {
                            flug = true;
                            break;
                        }
                    if (flug)
                    {
                        continue;
                    }
                }

                int temp = Convert.ToInt32(settClass.Frame_list[indVar][i]);
                if (temp == previousNumber)
                {
                    settClass.Frame_list[indVar][i] = newNumber.ToString();
                    resultNumber.Add(tempIndex);
                }
            }
            return resultNumber;
        }

        #endregion

        #region Вложенные классы

        /// <summary>
        /// Трансляция маршрутов.
        /// </summary>
        private class Route : HelperRoute
        {
            /// <summary>
            /// Settings being read or written. The constructor replaces this default with the
            /// caller's object, which the decoding methods fill in place.
            /// </summary>
            private SettClass list_settings = new SettClass();
            /// <summary>
            /// Raw route description being decoded; it is null when encoding.
            /// </summary>
            private List<byte> description = new List<byte>();

            public Route(SettClass list_settings, List<byte> description)
            {
                this.list_settings = list_settings;
                this.description = description;
            }

            /// <summary>
            /// Decodes a route description. Byte 0 is the number of variants and byte 1 the channel
            /// number. Then come 8 bytes per variant: an encapsulation code with bit 7 as the
            /// reopen flag, a 4-byte block address, and three bytes giving the zero-based index of
            /// the last frame in each section. A table of 4-byte frame addresses follows, then the
            /// blocks and the frame descriptions. Any exception shows a message and yields null.
            /// </summary>
            public SettClass GetSettings()
            {
                try
                {
                    int countVariants = description[0];
                    // ReadMapList writes Map_list[i] starting from index 0, so these new lists
                    // line up with the variants only when Map_list starts empty.
                    for (int i = 0; i < countVariants; i++)
                        list_settings.Map_list.Add(new List<int>());
                    list_settings.NumberChannel = description[1]; // Временно для [1] - Теперь NumberChannel. При этом, GetIncaps вносит описание в Incaps_list и Incaps
                    int lastAddrIncaps = GetIncaps(description);           // [2...8, 9...15, 16...22]
                    int countFrames = GetCountFrames(description);         // [3...9, 11...17, 19...25]
                    // The largest last-frame index is zero-based, so adding one gives the frame
                    // count. With no frames at all, GetCountFrames returns -1 and the count
                    // becomes 0.
                    countFrames++;
                    if (!ReadMapList(description))
                        return null;                    // Запись в карту (здесь используем значения из [3...9, 11...17, 19...25]
                    // GetAddresses, GetLenghtsFrames and GetDescrFrames must run in this order.
                    // GetDescrFrames also needs Map_list already filled, so it can split frames
                    // and identifiers by variant.
                    List<int> addresses = GetAddresses(description, countFrames);
                    List<int> lengths =
                        GetLenghtsFrames(description, addresses, countFrames, lastAddrIncaps);
                    GetDescrFrames(description, addresses, lengths);
                }
                catch
                {
                    // Lists already appended to the caller's settings stay there. Setting the
                    // field to null does not reach the caller's reference; only the null return
                    // does.
                    MessageBox.Show("Произошла внутренняя ошибка конфигуратора!");
                    list_settings = null;
                    return null;
                }
                return list_settings;
            }

            /// <summary>
            /// Encodes the settings into the layout GetSettings reads. Each variant header gets
            /// four zero bytes as a placeholder for its encapsulation address.
            /// CreateDescriptionsOfFrames fills these in once the block positions are known.
            /// </summary>
            public List<byte> SetSettings(SettClass list_settings)
            {
                List<byte> descriptionRoute = new List<byte>();
                int countVariant = list_settings.Map_list.Count;
                descriptionRoute.Add((byte)countVariant);
                descriptionRoute.Add((byte)list_settings.NumberChannel);
                // indexFrame runs across all variants, so each stored byte is the zero-based index
                // of a section's last frame, counted from the first variant. An empty first
                // section stores 255, and an empty later section repeats the byte before it;
                // ReadMapList reads both as zero. Example: maps [2,0,1] and [0,1,0] give 1, 1, 2
                // and 255, 3, 3.
                int indexFrame = -1;
                for (int i = 0; i < countVariant; i++)
                {
                    // Bit 7 of the code byte is overwritten by the reopen flag, so an
                    // encapsulation code survives the round trip only within bits 0 to 6.
                    BitArray barr = new BitArray(new byte[] {(byte)list_settings.CodeIncaps[i]});
                    barr[7] = list_settings.ReOpenVariant[i];
                    descriptionRoute.Add(helper.BitArrayToByte(barr));
                    descriptionRoute.Add(0);
                    descriptionRoute.Add(0);
                    descriptionRoute.Add(0);
                    descriptionRoute.Add(0);
                    if (list_settings.Map_list[i][0] != 0)
                    {
                        indexFrame += list_settings.Map_list[i][0];
                        // The byte cast keeps only the low 8 bits, and a stored 255 reads back as
                        // an empty section. Frame indices must therefore stay below 255 for the
                        // map to decode correctly.
                        descriptionRoute.Add((byte)indexFrame);
                    }
                    else
                        descriptionRoute.Add(255);
                    if (list_settings.Map_list[i][1] != 0)
                    {
                        indexFrame += list_settings.Map_list[i][1];
                        descriptionRoute.Add((byte)indexFrame);
                    }
                    else
                        descriptionRoute.Add(descriptionRoute[descriptionRoute.Count - 1]);
                    if (list_settings.Map_list[i][2] != 0)
                    {
                        indexFrame += list_settings.Map_list[i][2];
                        descriptionRoute.Add((byte)indexFrame);
                    }
                    else
                        descriptionRoute.Add(descriptionRoute[descriptionRoute.Count - 1]);
                }

                int countAllFrames = 0;     // Общее количество кадров
                for (int i = 0; i < list_settings.Map_list.Count; i++)
                {
                    countAllFrames += list_settings.Map_list[i][0];
                    countAllFrames += list_settings.Map_list[i][1];
                    countAllFrames += list_settings.Map_list[i][2];
                }

                // Здесь 'cf' - означает сумму колличества кадров во всех вариантах, 'startPoint' - стартовая позиция кадров
                int startPoint = descriptionRoute.Count + (countAllFrames * 4);
                // With one variant the header is 10 bytes, so three frames place the first
                // description at 10 + 12 = 22. Encapsulation blocks are not yet counted at this
                // point.
                descriptionRoute = CreateDescriptionsOfFrames(descriptionRoute, countAllFrames, startPoint, list_settings.Identification);
                
                return descriptionRoute;
            }

            /// <summary>
            /// Builds the address table, the encapsulation blocks and the frame descriptions, then
            /// appends them to descriptionRoute. Each frame becomes a flag byte, three identifier
            /// bytes and twelve fixed bytes. Request and answer data follow when their length bytes
            /// are nonzero. Fields come from the 11-string layout: 0 format, 1 baud, 2 and 4 times,
            /// 3 control interval, 5 option bits, 6 end byte, 7 frame reference, 8 and 9 request
            /// and answer.
            /// </summary>
            private List<byte> CreateDescriptionsOfFrames(List<byte> descriptionRoute, int cf, int startPoint, List<List<byte[]>> identification)
            {
                List<byte> mainDescr = new List<byte>();
                List<int> addresses = new List<int>();
                int countMaps = 0;
                int length = 4;

                for (int i = 0; i < list_settings.Frame_list.Count; i++)
                {
                    countMaps = list_settings.Frame_list[i].Count / 11;
                    for (int j = 0; j < countMaps; j++)
                    {
                        // Setting bits 0, 1, 4, 5 and 6 gives 0x73. GetIdent reads bits 4 to 6 all
                        // set as the identifier mark, and bits 0 to 3 plus bit 7 as its length,
                        // here 3, which matches the three bytes written next.
                        BitArray b = new BitArray(new byte[] {0});
                        b[4] = true; // Формат имеет идентификатор
                        b[5] = true;
                        b[6] = true;

                        b[0] = true;
                        b[1] = true; // Адрес установлен 
                        byte bCr = helper.BitArrayToByte(b);

                        mainDescr.Add((byte)bCr);

                        // Identification needs an entry for every frame of every variant. A null
                        // entry, as GetIdent stores for unmarked frames, is written as three zero
                        // bytes under the same flag byte, and only the first three bytes of any
                        // identifier are written.
                        if (identification[i][j] != null)
                        {
                            byte[] _tmp = identification[i][j];
                            mainDescr.Add(_tmp[0]);
                            mainDescr.Add(_tmp[1]);
                            mainDescr.Add(_tmp[2]);
                            length = 4;
                        }
                        else
                        {
                            mainDescr.Add(0);
                            mainDescr.Add(0);
                            mainDescr.Add(0);
                            length = 4;
                        }

                        byte bspeed = GetBaud(list_settings.Frame_list[i][11*j + 1]); // Бит скорости 2

                        byte[] bformstop = GetFormatStopBit(list_settings.Frame_list[i][11 * j + 0]); // 1 или 2 Стоп бита

                        b = new BitArray(new byte[] { bspeed });

                        BitArray barr1 = new BitArray(new byte[] { bformstop[0] });

                        // Byte 0 packs the low four bits of the baud code with the three low bits
                        // of the first format byte. Bit 7 is set when the second format byte is
                        // nonzero. TranslateFrames splits the byte back the same way.
                        BitArray bitOut = new BitArray(new byte[] { 0 });
                        bitOut[0] = b[0];
                        bitOut[1] = b[1];
                        bitOut[2] = b[2];
                        bitOut[3] = b[3];
                        bitOut[4] = barr1[0];
                        bitOut[5] = barr1[1];
                        bitOut[6] = barr1[2];
                        if (bformstop[1] == 0) bitOut[7] = false;
                        else bitOut[7] = true;
                        mainDescr.Add(helper.BitArrayToByte(bitOut)); // 0

                        mainDescr.Add(0); // 1
                        mainDescr.Add(0); // 2

                        // Значения в сотнях миллисекунд
                        byte[] bIntervalMore = System.BitConverter.GetBytes(Convert.ToInt32(list_settings.Frame_list[i][11 * j + 2]) / 100);
                        // The millisecond value is divided by 100, and only the first two bytes of
                        // the Int32 are kept, which are the low bytes on a little-endian machine.
                        // So 1500 becomes 15, and values from 6553600 on lose their high part.
                        Array.Resize<byte>(ref bIntervalMore, 2);
                        mainDescr.AddRange(bIntervalMore); // 3, 4

                        byte[] bWaitingDataTransmit = System.BitConverter.GetBytes(Convert.ToInt32(list_settings.Frame_list[i][11 * j + 4]) / 100);
                        Array.Resize<byte>(ref bWaitingDataTransmit, 2);
                        mainDescr.AddRange(bWaitingDataTransmit); // 5, 6

                        b = new BitArray(new byte[] { Convert.ToByte(list_settings.Frame_list[i][11 * j + 5]) });
                        // Чтение байта с чебованиями к интересующим нас опциям
                        bool bExistEndMes = GetExistEndOgr(list_settings.Frame_list[i][11 * j + 6]);
                        BitArray bControlInterval = GetControlInterval(Convert.ToByte(list_settings.Frame_list[i][11 * j + 3]));

                        // Byte 7 takes the five option bits from field 5, bit 5 from whether field
                        // 6 holds an end byte, and bits 6 and 7 from the control interval code.
                        // TranslateFrames reads the same bits back.
                        BitArray barr = new BitArray(new byte[] { 0 });
                        barr[0] = b[0];  // Косвенный канал
                        barr[1] = b[1];  // Прозрачность
                        barr[2] = b[2];  // Видеоконтрольный канал
                        barr[3] = b[3];  // Обратнй запрос
                        barr[4] = b[4];  // Осчитывание данных ведомого устройства
                        barr[5] = bExistEndMes;  // Задержка длины запроса
                        barr[6] = bControlInterval[0];
                        barr[7] = bControlInterval[1];

                        mainDescr.Add(helper.BitArrayToByte(barr)); // 7

                        // The end byte is written only when field 6 holds one. Otherwise byte 8 is
                        // 0 and bit 5 above is clear.
                        if (bExistEndMes)
                        {
                            byte[] _tmp = GetRequest(list_settings.Frame_list[i][11*j + 6], true);
                            mainDescr.Add(_tmp[0]);         // 8
                        }
                        else
                            mainDescr.Add(0);          // 8

                        // Field 7 is the frame reference maintained by the recalculation methods.
                        // Convert.ToByte throws for values above 255.
                        mainDescr.Add(Convert.ToByte(list_settings.Frame_list[i][11*j + 7]));       // 9

                        string lengthReply = list_settings.Frame_list[i][11*j + 8];
                        string lenStop = list_settings.Frame_list[i][11*j + 9];

                        // Entries 0 and 1 of the result supply the request and answer length
                        // bytes. Entries 2 and 3 hold the data appended after them, each only when
                        // its length byte is nonzero.
                        List<List<byte>> _requestLength = RequestAnswerLength(list_settings.Frame_list[i][11*j + 8], list_settings.Frame_list[i][11*j + 9]);
                        mainDescr.Add(_requestLength[0][0]); // 10
                        mainDescr.Add(_requestLength[1][0]); // 11

                        // length already counts the flag byte and the three identifier bytes. A
                        // frame without extra data therefore takes 16 bytes, and the next address
                        // moves on by that much.
                        length += 12;
                        if (_requestLength[0][0] != 0)
                        {
                            for (int m = 0; m < _requestLength[2].Count; m++)
                            {
                                mainDescr.Add(_requestLength[2][m]);
                                length++;
                            }
                        }
                        if (_requestLength[1][0] != 0)
                        {
                            for (int m = 0; m < _requestLength[3].Count; m++)
                            {
                                mainDescr.Add(_requestLength[3][m]);
                                length++;
                            }
                        }

                        addresses.Add(startPoint);
                        startPoint += length;
                    }
                }

                // Кадры располагаются после блоков инкапсуляции
                int lengthIncaps = 0;
                // Every frame address shifts past all encapsulation blocks, because the blocks sit
                // between the address table and the frame descriptions. Example: addresses 22, 38
                // and 54 with one 5-byte block become 27, 43 and 59.
                for (int i = 0; i < list_settings.Incaps.Count; i++)
                    lengthIncaps += list_settings.Incaps[i].Count;

                byte[] pushHead = new byte[]{};
                for (int i = 0; i < addresses.Count; i++)
                {
                    addresses[i] += lengthIncaps;
                    byte[] tmp = System.BitConverter.GetBytes(addresses[i]);
                    pushHead = pushHead.Concat(tmp).ToArray();
                }

                // Блоки инкапсуляции и их адреса в описании вариантов
                List<byte[]> addressesIncaps = new List<byte[]>();
                byte[] addressIncaps = new byte[] { };
                // offsetIncaps starts at 3, the first address byte after variant 0's code byte. It
                // advances 8 per variant whether or not that variant has a block.
                int offsetIncaps = 3;
                for (int i = 0; i < list_settings.Frame_list.Count; i++)
                {
                    if (list_settings.CodeIncaps[i] != 0)
                    {
                        // pushHead already holds the address table and any earlier blocks, so
                        // adding the header length gives this block's absolute offset. In the
                        // example above the block lands at 12 + 10 = 22.
                        addressIncaps = System.BitConverter.GetBytes(pushHead.Length + descriptionRoute.Count);
                        addressesIncaps.Add(addressIncaps);
                        pushHead = pushHead.Concat(list_settings.Incaps[i]).ToArray();
                        descriptionRoute[offsetIncaps] = addressIncaps[0];
                        descriptionRoute[offsetIncaps + 1] = addressIncaps[1];
                        descriptionRoute[offsetIncaps + 2] = addressIncaps[2];
                        descriptionRoute[offsetIncaps + 3] = addressIncaps[3];
                    }
                    offsetIncaps += 8;
                }

                // The final order is header, frame address table, encapsulation blocks, frame
                // descriptions.
                descriptionRoute.AddRange(pushHead);
                descriptionRoute = descriptionRoute.Concat(mainDescr).ToList();
                return descriptionRoute;
            }

            /// <summary>
            /// Читает параметры инкапсуляции. Возвращает адрес, записанный в конце описаний инкапсуляции.
            /// </summary>
            private int GetIncaps(List<byte> descrRoute)
            {
                // Декодирование первого байта - параметры инкапсуляции. Запись в incaps_list и incaps

                int offset = 2;
                // Code bytes sit at offset 2 and every 8 bytes after it. Bit 7 is split off as the
                // reopen flag, and the remaining bits are kept as the code. The variant count is
                // read from the description field, which is the same list as descrRoute when
                // called from GetSettings.
                int countVariants = description[0];
                for (int i = 0; i < countVariants; i++)
                {
                    byte _tmp = descrRoute[offset];
                    BitArray barr = new BitArray(new byte[] { _tmp });
                    list_settings.ReOpenVariant.Add(barr[7]);
                    barr[7] = false;
                    list_settings.CodeIncaps.Add(helper.BitArrayToByte(barr));
                    offset += 8;
                }

                // The last entry of the returned list is read as a 4-byte address and then
                // removed, leaving only the blocks themselves in Incaps.
                list_settings.Incaps = PatternMain.Incapsulation.Get_All_DescriptionsIncaps(descrRoute, list_settings.CodeIncaps);

                // On failure, one empty block per variant keeps Incaps indexable by variant, and 0
                // is returned as the address.
                if (list_settings.Incaps == null)
                {
                    list_settings.Incaps = new List<List<byte>>();
                    MessageBox.Show("Ошибка в описании блоков инкапсуляции");
                    for (int i = 0; i < countVariants; i++)
                        list_settings.Incaps.Add(new List<byte>());
                    return 0;
                }
                else
                {
                    int _addressIncaps = BitConverter.ToInt32(list_settings.Incaps[
                        list_settings.Incaps.Count - 1].ToArray(), 0);
                    list_settings.Incaps.RemoveAt(list_settings.Incaps.Count - 1);
                    return _addressIncaps;
                }
            }

            /// <summary>
            /// Возвращает наибольший индекс кадра в карте.
            /// </summary>
            private int GetCountFrames(List<byte> descrRoute)
            {
                List<int> numberIndexFrames = new List<int>();
                 
                // The section-end bytes of variant i sit at 7 + 8i through 9 + 8i, and 255 entries
                // are ignored. Example: 1, 1, 2 and 255, 3, 3 give 3.
                int start = 7;

                // Читаем индексы последних кадров в карте
                for (int i = 0; i < descrRoute[0]; i++, start += 8)
                {
                    for (int j = start; j <= start + 2; j++)
                    {
                        if (descrRoute[j] != 255)
                            numberIndexFrames.Add(descrRoute[j]);
                    }
                }
                // When every section is empty the result is -1, so the caller's frame count
                // becomes 0.
                if (numberIndexFrames.Count == 0)
                    numberIndexFrames.Add(-1);
                return numberIndexFrames.Max();
            }

            /// <summary>
            /// Записывает список карт кадров.
            /// </summary>
            private bool ReadMapList(List<byte> descrRoute)
            {
                try
                {
                    // end counts the frames already assigned across all variants, so a stored
                    // index i closing a section gives i + 1 - end frames. A first byte of 255, or
                    // a middle or last byte equal to the byte before it, marks an empty section.
                    // Example: 1, 1, 2 then 255, 3, 3 give [2,0,1] and [0,1,0].
                    int end = 0;
                    int first = 7;
                    int middle = 7 + 1;
                    int last = 7 + 2;

                    for (int i = 0; i < descrRoute[0]; i++)
                    {
                        int[] _tmp = new int[3];
                        int start = 0;
                        _tmp[0] = 0;
                        if (descrRoute[first] != 255)
                        {
                            start = descrRoute[first] + 1;
                            _tmp[0] = start - end;
                        }
                        end += _tmp[0];

                        int end1 = 0;
                        _tmp[1] = 0;
                        if (descrRoute[middle] != descrRoute[first])
                        {
                            end1 = descrRoute[middle] + 1;
                            _tmp[1] = end1 - end;
                        }
                        end += _tmp[1];

                        int end2 = 0;
                        _tmp[2] = 0;
                        if (descrRoute[last] != descrRoute[middle])
                        {
                            end2 = descrRoute[last] + 1;
                            _tmp[2] = end2 - end;
                        }
                        end += _tmp[2];

                        list_settings.Map_list[i].Add(_tmp[0]);
                        first += 8;
                        list_settings.Map_list[i].Add(_tmp[1]);
                        middle += 8;
                        list_settings.Map_list[i].Add(_tmp[2]);
                        last += 8;
                    }
                    return true;
                }
                catch
                {
                    // An index past the end of descrRoute or Map_list lands here and reports
                    // false, which GetSettings turns into null.
                    return false;
                }
            }

            /// <summary>
            /// Reads maxNumber 4-byte frame addresses from the table that follows the 8-byte
            /// variant headers. If the table runs past the end of descrRoute, an empty list comes
            /// back instead.
            /// </summary>
            private List<int> GetAddresses(List<byte> descrRoute, int maxNumber)
            {
                List<int> addresses = new List<int>();
                try
                {
                    // With 2 variants the table starts at 2 + 16 = 18.
                    int offset = 2 + 8 * descrRoute[0];
                    for (int i = 0; i < maxNumber; i++)
                        addresses.Add(BitConverter.ToInt32(
                            new[]
                                {
                                    descrRoute[offset + (4 * i)], descrRoute[offset + 1 + (4 * i)], descrRoute[offset + 2 + (4 * i)],
                                    descrRoute[offset + 3 + (4 * i)]
                                }
                                , 0));
                }
                catch
                {
                    
                    return new List<int>();
                }

                return addresses;
            }

            /// <summary>
            /// Each frame's length is the distance to the next address, and the end of the
            /// description closes the last frame. Frames must therefore be stored in address order
            /// with nothing after the last one. The end marker is removed again, so addresses
            /// returns to the caller unchanged. Example: addresses 22, 38, 54 in a 70-byte
            /// description give 16, 16, 16. An index error gives an empty list.
            /// </summary>
            private List<int> GetLenghtsFrames(List<byte> descrRoute, List<int> addresses,
                                               int countFrames, int lastAddressIncaps)
            {
                try
                {
                    List<int> _lengths = new List<int>();
                    addresses.Add(descrRoute.Count);
                    int _indexEnd = addresses.Count - 1;
                    for (int i = 0; i < countFrames; i++)
                        _lengths.Add(addresses[i + 1] - addresses[i]);
                    addresses.RemoveAt(_indexEnd);
                    return _lengths;
                }
                catch
                {
                    return new List<int>();
                }
            }

            /// <summary>
            /// Декодирует и записывает описание набора кадров
            /// </summary>
            private void GetDescrFrames(List<byte> descrRoute,
                                        List<int> addresses, List<int> lengths)
            {
                // Cuts each frame's bytes out by address and length. GetIdent must run next, so
                // that TranslateFrames sees the format and baud byte first.
                List<List<byte>> framesByte = new List<List<byte>>();
                for (int i = 0; i < addresses.Count; i++)
                {
                    framesByte.Add(new List<byte>());
                    for (int j = addresses[i]; j < addresses[i] + lengths[i]; j++)
                        framesByte[i].Add(descrRoute[j]);
                }
                GetIdent(ref framesByte);
                List<List<string>> framesString = TranslateFrames(framesByte);

                // Identifiers are flattened across variants, so entry i is paired with decoded
                // frame i, in address-table order, when building the comment in field 10.
                List<byte[]> identifiers = new List<byte[]>();
                for (int i = 0; i < list_settings.Identification.Count; i++)
                    for (int j = 0; j < list_settings.Identification[i].Count; j++)
                        identifiers.Add(list_settings.Identification[i][j]);

                PatternView patternView = new PatternView();
                PatternMain patternMain = new PatternMain();
                for(int i=0; i < framesString.Count; i++)
                    framesString[i][10] = patternMain.GetComment(framesString[i][8], identifiers[i]);

                int indexStart = 0;
                int indexEnd = 0;
                // Frames are dealt out to variants in order, each variant taking the sum of its
                // three section counts.
                for (int i = 0; i < list_settings.Map_list.Count; i++)
                {
                    list_settings.Frame_list.Add(new List<string>());
                    int j = list_settings.Map_list[i][0] + list_settings.Map_list[i][1] + list_settings.Map_list[i][2];
                    indexEnd = indexStart + j;
                    for (int k = indexStart; k < indexEnd; k++)
                        AddToFrameList(framesString, i, k);
                    indexStart = indexEnd;
                }
            }

            /// <summary>
            /// Вспомогательный метод. Добавляет кадр в list_settings.Frame_list
            /// </summary>
            private bool AddToFrameList(List<List<string>> framesString, int numVar, int numFr)
            {
                // Appends up to twelve strings of frame numFr to variant numVar. Any exception,
                // such as a row with fewer entries, stops the copy and returns false. Strings
                // appended before that point stay in the list.
                try
                {
                    for (int i = 0; i < 12; i++)    // Почему:  т.к. номер кадра где-то надо добавить! // Почему 12: смотри TranslateFrames
                        list_settings.Frame_list[numVar].Add(framesString[numFr][i]);
                }
                catch{return false;}
                return true;
            }

            /// <summary>
            /// Группа методов, декодирующих байтовые описания кадров
            /// </summary>
            /// <param name="frames">список списков бинарных кадров</param>
            private void GetIdent(ref List<List<byte>> frames)
            {
                // For each frame, byte 0 with bits 4, 5 and 6 set marks an identifier. Its length
                // is bits 0 to 3 with bit 7 as a fifth bit, so 0x73 gives 3. Those bytes are
                // copied out and the header removed, so byte 0 becomes the format byte. Without
                // the mark, null is stored and the frame is kept whole.
                List <byte[]> _ident = new List<byte[]>();
                for (int i = 0; i < frames.Count; i++)
                {
                    byte[] _tmp = new byte[] { frames[i][0] };
                    BitArray b = new BitArray(_tmp);

                    if (!b[4] || !b[5] || !b[6])
                    {
                        _ident.Add(null);
                    }
                    else
                    {
                        _tmp = new byte[] { 0 };
                        BitArray c = new BitArray(_tmp);
                        c[0] = b[0];
                        c[1] = b[1];
                        c[2] = b[2];
                        c[3] = b[3];
                        c[4] = b[7];
                        byte length = helper.BitArrayToByte(c);
                        byte[] identif = new byte[length];
                        for (int j = 0; j < length; j++)
                            identif[j] = frames[i][j + 1];
                        _ident.Add(identif);

                        frames[i].RemoveAt(0);
                        for (int j = 0; j < length; j++)
                            frames[i].RemoveAt(0);
                    }
                }
                // Identifiers are grouped by variant using the section totals from Map_list, so
                // ReadMapList must already have run. If there are fewer frames than the totals,
                // _ident runs out and throws.
                List<int> countFramesInVars = new List<int>();
                for (int i = 0; i < list_settings.Map_list.Count; i++)
                    countFramesInVars.Add(list_settings.Map_list[i][0] + list_settings.Map_list[i][1] + list_settings.Map_list[i][2]);
                int pointCount = 0;
                
                for (int i = 0; i < countFramesInVars.Count; i++)
                {
                    list_settings.Identification.Add(new List<byte[]>());
                    for (int j = 0; j < countFramesInVars[i]; j++)
                    {
                        list_settings.Identification[list_settings.Identification.Count - 1].Add(_ident[pointCount]);
                        pointCount++;
                    }
                }
            }

            /// <summary>
            /// Turns each frame's fixed bytes into 11 strings, in the order
            /// CreateDescriptionsOfFrames reads them back: format, baud, the bytes 3-4 time,
            /// control interval code, the bytes 5-6 time, option bits, end byte in hex or empty,
            /// frame reference, the two GetRequest strings, and an empty comment.
            /// </summary>
            private List<List<string>> TranslateFrames(List<List<byte>> x)
            {
                List<List<string>> OneAdress1 = new List<List<string>>();
                for (int am = 0; am < x.Count; am++)
                {
                    OneAdress1.Add(new List<string>());
                    List<byte> oneAdress = x[am];
                    byte[] temp = new byte[1];
                    temp[0] = oneAdress[0];

                    int interval;

                    // Вычленяем из первого байта данные по baud - element5, _bitsFormSend - element6
                    BitArray barr = new BitArray(temp);
                    BitArray element5 = new BitArray(new byte[] { 0 });
                    BitArray element6 = new BitArray(new byte[] { 0 });
                    BitArray element7 = new BitArray(new byte[] { 0 });
                    element5[0] = barr[0];
                    element5[1] = barr[1];
                    element5[2] = barr[2];
                    element5[3] = barr[3];
                    element6[0] = barr[4];
                    element6[1] = barr[5];
                    element6[2] = barr[6];
                    element7[0] = barr[7];

                    OneAdress1[am].Add(GetFormat(element6, element7));
                    OneAdress1[am].Add(GetBaud(element5));

                    // Вычисляем интервал - третий байт
                    temp = new byte[2];
                    temp[0] = oneAdress[3];
                    temp[1] = oneAdress[4];
                    // Times are stored in hundreds of milliseconds, so bytes 0A 00 on a
                    // little-endian machine give 10, which becomes "1000".
                    interval = BitConverter.ToUInt16(temp, 0);
                    interval *= 100;
                    OneAdress1[am].Add(interval.ToString());

                    // Byte 7 holds the option bits in bits 0 to 4, the end-byte flag in bit 5, and
                    // the control interval code in bits 6 and 7.
                    byte tempByte = oneAdress[7];
                    temp = new byte[1];
                    temp[0] = tempByte;
                    BitArray tempBArr = new BitArray(temp);
                    temp = new byte[1];
                    BitArray tempBArr1 = new BitArray(temp);
                    temp = new byte[1];
                    BitArray tempBArr2 = new BitArray(temp);
                    temp = new byte[1];
                    BitArray tempBArr3 = new BitArray(temp);
                    tempBArr1[0] = tempBArr[0];
                    tempBArr1[1] = tempBArr[1];
                    tempBArr1[2] = tempBArr[2];
                    tempBArr1[3] = tempBArr[3];
                    tempBArr1[4] = tempBArr[4];
                    tempBArr2[0] = tempBArr[5];
                    tempBArr3[0] = tempBArr[6];
                    tempBArr3[1] = tempBArr[7];
                    byte setting1 = helper.BitArrayToByte(tempBArr1);
                    byte setting2 = GetInterval(tempBArr3);
                    bool boolCheck = tempBArr2[0];

                    OneAdress1[am].Add(setting2.ToString());

                    // Вычисляем интервал большего номера
                    temp = new byte[2];
                    temp[0] = oneAdress[5];
                    temp[1] = oneAdress[6];
                    interval = BitConverter.ToUInt16(temp, 0);
                    interval *= 100;
                    OneAdress1[am].Add(interval.ToString());

                    OneAdress1[am].Add(setting1.ToString());

                    // Byte 8 counts only when the flag is set. BitConverter.ToString writes it as
                    // two hex digits, so 13 gives "0D".
                    if (boolCheck)
                    {
                        temp = new byte[1];
                        temp[0] = oneAdress[8];
                        string hex = BitConverter.ToString(temp);
                        OneAdress1[am].Add(hex);
                    }
                    else
                        OneAdress1[am].Add("");

                    // Byte 9 is the referenced frame number, 255 for none; the recalculation
                    // methods later shift it as frames move.
                    OneAdress1[am].Add(oneAdress[9].ToString());

                    // The two strings returned here become fields 8 and 9, which
                    // RequestAnswerLength turns back into length bytes and data when encoding.
                    string [] rn = GetRequest(oneAdress);
                    OneAdress1[am].Add(rn[0]);
                    OneAdress1[am].Add(rn[1]);
                    OneAdress1[am].Add("");
                }

                return OneAdress1;
            }
        }

        /// <summary>
        /// Трансляция доставок.
        /// </summary>
        private class Delivery
        {
            private SettClass list_settings = new SettClass();
            private List<byte> description = new List<byte>();

            public Delivery(SettClass list_settings, List<byte> description)
            {
                this.list_settings = list_settings;
                this.description = description;
            }

            /// <summary>
            /// Returns the settings given to the constructor without reading the description.
            /// </summary>
            public SettClass getSettings()
            {
                return list_settings;
            }

            /// <summary>
            /// Returns null, which Translator.SetSettings passes on for deliveries.
            /// </summary>
            public List<byte> setSettings()
            {
                return null;
            }
        }

        /// <summary>
        /// Трансляция инициализации.
        /// </summary>
        private class Init : HelperRoute
        {
            /// <summary>
            /// Основной список кадров по вариантам.
            /// Он заполняется при декодировании...
            /// Затем вносится список в list_settings.frame_list.
            /// </summary>
            private List<List<string>> _frameList = new List<List<string>>();
            /// <summary>
            /// Number of frames in each variant. GetCountFrames fills it and GetDescrFrames uses it
            /// to deal frames out, so GetCountFrames must run first.
            /// </summary>
            private List<int> _countFramesInVarsList = new List<int>();
            /// <summary>
            /// Settings object from the caller; decoding replaces its Frame_list.
            /// </summary>
            private SettClass _listSettings = new SettClass();
            private List<byte> _description = new List<byte>();

            public Init(SettClass list_settings, List<byte> description)
            {
                _listSettings = list_settings;
                _description = description;
            }

            /// <summary>
            /// Decodes an initialization description. Byte 0 is the number of variants. Then comes
            /// one byte per variant with the zero-based index of its last frame, counted across
            /// variants, or 255 when the variant is empty. A 4-byte address per frame follows, then
            /// the frame descriptions. Returns the caller's settings with Frame_list replaced.
            /// </summary>
            public SettClass GetSettings()
            {
                if (LoadInitFromMap())
                    return _listSettings;
                else
                    return null;
            }

            /// <summary>
            /// Init lists hold 12 strings per frame, so the frame count is the list length divided
            /// by 12, and an empty variant stores 255. Example: variants of 24 and 0 strings give
            /// the bytes 2, 1, 255.
            /// </summary>
            public List<byte> SetSettings()
            {
                List<byte> descriptionInit = new List<byte>();
                // 0-й байт - количество вариантов в MAP_FRAM()
                descriptionInit.Add((byte)_listSettings.Frame_list.Count);
                int countFrames = 0;
                for (int i = 0; i < _listSettings.Frame_list.Count; i++)
                {
                    if (_listSettings.Frame_list[i].Count != 0)
                    {
                        countFrames += (_listSettings.Frame_list[i].Count / 12);
                        descriptionInit.Add((byte)(countFrames - 1));
                    }
                    else
                        descriptionInit.Add(255);
                }

                // Получаем addressBase
                int addressBase = 1 + _listSettings.Frame_list.Count + (4 * countFrames);   
                // addressBase skips the count byte, one byte per variant and 4 bytes per frame.
                // For the example above that is 1 + 2 + 8 = 11.
                descriptionInit = CreateDescriptionsOfFramesInit(_listSettings.Frame_list, descriptionInit, countFrames, addressBase, _listSettings.NumberChannel);
                return descriptionInit;
            }

            /// <summary>
            /// Writes a 4-byte address per frame, then each frame's 12 fixed bytes and any request
            /// and answer data. Init frames have no identifier header and no encapsulation blocks,
            /// so the addresses need no later shift. Fields come from the 12-string layout: 1 baud,
            /// 2 format, 3 and 4 one-byte times, 5 and 7 two-byte times, 6 control interval, 8
            /// option bits, 9 end byte, 10 and 11 request and answer. Field 0 is not written.
            /// </summary>
            private List<byte> CreateDescriptionsOfFramesInit(List<List<string>> frame_list, List<byte> descriptionRoute, int cf, int startPoint, int indexUART)
            {
                List<byte> mainDescr = new List<byte>();
                List<int> addresses = new List<int>();
                int countMaps = 0;
                int length = 0;
                for (int i = 0; i < frame_list.Count; i++)
                {
                    countMaps = frame_list[i].Count / 12;   // В описании 12 байт
                    for (int j = 0; j < countMaps; j++)
                    {
                        byte bspeed = GetBaud(frame_list[i][12 * j + 1]); // Бит скорости

                        byte[] bformstop = GetFormatStopBit(frame_list[i][12 * j + 2]); // 1 или 2 Стоп бита

                        BitArray b = new BitArray(new byte[] {bspeed});


                        BitArray barr1 = new BitArray(new byte[] { bformstop[0] });

                        BitArray bitOut = new BitArray(new byte[] { 0 });
                        bitOut[0] = b[0];
                        bitOut[1] = b[1];
                        bitOut[2] = b[2];
                        bitOut[3] = b[3];
                        bitOut[4] = barr1[0];
                        bitOut[5] = barr1[1];
                        bitOut[6] = barr1[2];
                        if (bformstop[1] == 0) bitOut[7] = false;
                        else bitOut[7] = true;
                        mainDescr.Add(helper.BitArrayToByte(bitOut)); // 0


                        // Период прерывания в сотнях миллисекунд
                        string s1 = frame_list[i][12*j + 3];            // счет в интервалах 0,1сек
                        // Dividing by 100 and casting to byte keeps only the low 8 bits, so these
                        // two times hold correctly only up to 25500 ms. For example, 2500 becomes
                        // 25.
                        int numInt = Convert.ToInt32(s1) / 100;
                        byte bPeriodInterr = (byte)numInt;
                        mainDescr.Add(bPeriodInterr); // 1

                         // Задержка ответа подчиненного в сотнях миллисекунд
                        int waitingDataRespond = Convert.ToInt32(frame_list[i][12 * j + 4]) / 100;
                        byte bWaitingDataRespond = (byte)waitingDataRespond;
                        mainDescr.Add(bWaitingDataRespond); //2

                        // IntervalMore
                        byte[] bIntervalMore = BitConverter.GetBytes(Convert.ToInt32(frame_list[i][12 * j + 5]) / 100);
                        Array.Resize<byte>(ref bIntervalMore, 2);
                        mainDescr.AddRange(bIntervalMore); // 3,4
      
                        // WaitingDataTransmit
                        byte[] bWaitingDataTransmit = BitConverter.GetBytes(Convert.ToInt32(frame_list[i][12 * j + 7]) / 100);
                        Array.Resize<byte>(ref bWaitingDataTransmit, 2);
                        mainDescr.AddRange(bWaitingDataTransmit); // 5,6

                        b = new BitArray(new byte[] { Convert.ToByte(frame_list[i][12 * j + 8]) });
                        // Чтение байта с чебованиями к интересующим нас опциям
                        bool bExistEndMes = GetExistEndOgr(frame_list[i][12 * j + 9]);
                        BitArray bControlInterval = GetControlInterval(Convert.ToByte(frame_list[i][12 * j + 6]));
                        BitArray barr = new BitArray(new byte[] { 0 });
                        barr[0] = b[0];  // Косвенный канал
                        barr[1] = b[1];  // Прозрачность
                        barr[2] = b[2];  // Видеоконтрольный канал
                        barr[3] = b[3];  // Обратнй запрос
                        barr[4] = b[4];  // Осчитывание данных ведомого устройства
                        barr[5] = bExistEndMes;  // Задержка длины запроса
                        barr[6] = bControlInterval[0];
                        barr[7] = bControlInterval[1];

                        mainDescr.Add(helper.BitArrayToByte(barr)); // 7

                        if (bExistEndMes)
                        {
                            byte[] _tmp = GetRequest(frame_list[i][12*j + 9], true);
                            mainDescr.Add(_tmp[0]);         // 8
                        }
                        else
                            mainDescr.Add(0);          // 8

                        mainDescr.Add(0);                  // 9   - он нулевой по инициализации. Поэтому расширения нет!! 0-невозможен; 1-доступен.

                        string lengthReply = frame_list[i][12 * j + 10];
                        string lenStop = frame_list[i][12 * j + 11];

                        List<List<byte>> _requestLength = RequestAnswerLength(frame_list[i][12 * j + 10], frame_list[i][12 * j + 11]);
                        mainDescr.Add(_requestLength[0][0]); // 10
                        mainDescr.Add(_requestLength[1][0]); // 11

                        // length restarts at 12 for each frame, because init frames carry no
                        // identifier bytes.
                        length = 12;
                        if (_requestLength[0][0] != 0)
                        {
                            for (int m = 0; m < _requestLength[2].Count; m++)
                            {
                                mainDescr.Add(_requestLength[2][m]);
                                length++;
                            }
                        }
                        if (_requestLength[1][0] != 0)
                        {
                            for (int m = 0; m < _requestLength[3].Count; m++)
                            {
                                mainDescr.Add(_requestLength[3][m]);
                                length++;
                            }
                        }

                        addresses.Add(startPoint);
                        startPoint += length;
                    }
                }
                byte[] pushHead = new byte[] { };
                for (int i = 0; i < addresses.Count; i++)
                {
                    byte[] tmp = System.BitConverter.GetBytes(addresses[i]);
                    pushHead = pushHead.Concat(tmp).ToArray();
                }

                descriptionRoute.AddRange(pushHead);
                descriptionRoute = descriptionRoute.Concat(mainDescr).ToList();
                return descriptionRoute;
            }

            /// <summary>
            /// GetCountFrames must run first because it fills _countFramesInVarsList, which
            /// GetDescrFrames uses. Its zero-based maximum plus one gives the frame count.
            /// Exceptions are not caught in this method and reach the caller.
            /// </summary>
            private bool LoadInitFromMap()
            {
                int countVariants = _description[0];
                int countFrames = GetCountFrames();
                countFrames++;
                List<int> addresses = GetAddresses(countFrames);
                List<int> lengths = GetLenghtsFrames(addresses, countFrames);
                GetDescrFrames(addresses, lengths, countVariants);
                _listSettings.Frame_list = _frameList;
                return true;
            }
            
            /// <summary>
            /// Читаем индексы последних кадров в карте и записываем количество кадров для каждого варианта в _countFramesInVarsList
            /// </summary>
            private int GetCountFrames()
            {
                // Starting tmp with -1 makes an all-empty map return -1, so the caller's count
                // becomes 0. A variant's frame count is its stored index plus one, minus the
                // frames already counted. Example: the bytes 1, 255, 4 give 2, 0 and 3 frames and
                // return 4.
                List<int> tmp = new List<int> { -1 };
                int countVariants = _description[0];

                int findLast = 0;
                for (int i = 0; i < countVariants;i++)
                {
                    if (_description[i + 1] != 255)
                    {
                        _countFramesInVarsList.Add(_description[i + 1] + 1 - findLast);
                        findLast += _countFramesInVarsList[_countFramesInVarsList.Count - 1];
                        tmp.Add(_description[i + 1]);
                    }
                    else
                        _countFramesInVarsList.Add(0);
                }
                return tmp.Max();
            }

            /// <summary>
            /// Читает адреса описаний кадров.
            /// </summary>
            /// <param name="countFrames">Количество кадров на самом деле</param>
            /// <returns></returns>
            private List<int> GetAddresses(int countFrames)
            {
                List<int> addresses = new List<int>();
                try
                {
                    // The address table begins right after the count byte and one byte per
                    // variant, for example at 3 when there are two variants. Reading past the end
                    // returns an empty list.
                    int offset = _description[0] + 1;
                    for (int i = 0; i < countFrames; i++)
                        addresses.Add(BitConverter.ToInt32(
                            new[]
                                {_description[offset + (4*i)], _description[offset + 1 + (4*i)], _description[offset + 2 + (4*i)],_description[offset + 3 + (4*i)]}
                                , 0));
                }
                catch
                {
                    return new List<int>();
                }

                return addresses;
            }

            /// <summary>
            /// Uses the same end-marker scheme as the route reader. The description length closes
            /// the last frame, and the marker is removed before returning.
            /// </summary>
            private List<int> GetLenghtsFrames(List<int> addresses, int countFrames)
            {
                try
                {
                    List<int> _lengths = new List<int>();
                    addresses.Add(_description.Count);
                    int _indexEnd = addresses.Count - 1;
                    for (int i = 0; i < countFrames; i++)
                        _lengths.Add(addresses[i + 1] - addresses[i]);
                    addresses.RemoveAt(_indexEnd);
                    return _lengths;
                }
                catch
                {
                    return new List<int>();
                }
            }

            /// <summary>
            /// Декодирует и записывает описание набора кадров
            /// </summary>
            private void GetDescrFrames(List<int> addresses, List<int> lengths, int countVar)
            {
                // Frames are dealt out according to _countFramesInVarsList. If a copy fails the
                // loop stops, and the partly filled _frameList still becomes Frame_list in
                // LoadInitFromMap.
                List<List<byte>> framesByte = new List<List<byte>>();
                for (int i = 0; i < addresses.Count; i++)
                {
                    framesByte.Add(new List<byte>());
                    for (int j = addresses[i]; j < addresses[i] + lengths[i]; j++)
                        framesByte[i].Add(_description[j]);
                }
                List<List<string>> framesString = TranslateFrames(framesByte);


                int findFirst = 0;
                int findEnd = 0;
                for (int i = 0; i < countVar; i++)
                {
                    _frameList.Add(new List<string>());
                    int countFramesVarInit = _countFramesInVarsList[i];
                    findEnd = findFirst + countFramesVarInit;    // Конец записи кадров для данного варианта

                    for (int j = findFirst; j < findEnd; j++)
                    {
                        if (!AddToFrameList(framesString, i, j))
                            return;
                    }
                    findFirst = findEnd;                                // Первый кадр для следующего варианта
                }
            }

            /// <summary>
            /// При декодировании помогает обавлять кадры в общий список кадров по вариантам
            /// </summary>
            private bool AddToFrameList(List<List<string>> framesString, int numVar, int numFr)
            {
                // Twelve strings per frame match the rows built by TranslateFrames below. A
                // failure shows a message and returns false.
                try
                {
                    for (int i = 0; i < 12; i++)    // Почему:  т.к. номер кадра где-то надо добавить! // Почему 12: смотри TranslateFrames
                        _frameList[numVar].Add(framesString[numFr][i]);
                }
                catch
                {
                    MessageBox.Show(" Внутренняя ошибка конфигуратора");
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Turns each frame's fixed bytes into 12 strings. They are: a constant "0" start
            /// frame, baud, format, byte 1 and byte 2 each times 100, the bytes 3-4 time, control
            /// interval code, the bytes 5-6 time, option bits, end byte in hex or empty, and the
            /// two GetRequest strings. Baud comes before format here, the reverse of the route
            /// rows. Byte 9 is not read; the encoder always writes it as 0.
            /// </summary>
            public List<List<string>> TranslateFrames(List<List<byte>> x)
            {
                List<List<string>> OneAdress1 = new List<List<string>>();
                for (int am = 0; am < x.Count; am++)
                {
                    OneAdress1.Add(new List<string>());
                    OneAdress1[am].Add("0");    // Здесь 'которым кадром начинать' - нулевой кадр! при инициализации он всегда нулевой!
                    List<byte> oneAdress = x[am];
                    byte[] temp = new byte[1];
                    temp[0] = oneAdress[0];

                    int interval;

                    // Вычленяем из первого байта данные по baud - element5, _bitsFormSend - element6
                    BitArray barr = new BitArray(temp);
                    BitArray element5 = new BitArray(new byte[] { 0 });
                    BitArray element6 = new BitArray(new byte[] { 0 });
                    BitArray element7 = new BitArray(new byte[] { 0 });
                    element5[0] = barr[0];
                    element5[1] = barr[1];
                    element5[2] = barr[2];
                    element5[3] = barr[3];
                    element6[0] = barr[4];
                    element6[1] = barr[5];
                    element6[2] = barr[6];
                    element7[0] = barr[7];

                    
                    OneAdress1[am].Add(GetBaud(element5));
                    OneAdress1[am].Add(GetFormat(element6, element7));
                    // Bytes 1 and 2 hold one-byte times in hundreds of milliseconds, so a stored
                    // 25 becomes "2500".
                    OneAdress1[am].Add((oneAdress[1] * 100).ToString());
                    OneAdress1[am].Add((oneAdress[2] * 100).ToString());

                    // Вычисляем интервал
                    temp = new byte[2];
                    temp[0] = oneAdress[3];
                    temp[1] = oneAdress[4];
                    interval = BitConverter.ToUInt16(temp, 0);
                    interval *= 100;
                    OneAdress1[am].Add(interval.ToString());

                    byte tempByte = oneAdress[7];
                    temp = new byte[1];
                    temp[0] = tempByte;
                    BitArray tempBArr = new BitArray(temp);
                    temp = new byte[1];
                    BitArray tempBArr1 = new BitArray(temp);
                    temp = new byte[1];
                    BitArray tempBArr2 = new BitArray(temp);
                    temp = new byte[1];
                    BitArray tempBArr3 = new BitArray(temp);
                    tempBArr1[0] = tempBArr[0];
                    tempBArr1[1] = tempBArr[1];
                    tempBArr1[2] = tempBArr[2];
                    tempBArr1[3] = tempBArr[3];
                    tempBArr1[4] = tempBArr[4];
                    tempBArr2[0] = tempBArr[5];
                    tempBArr3[0] = tempBArr[6];
                    tempBArr3[1] = tempBArr[7];
                    byte setting1 = helper.BitArrayToByte(tempBArr1);
                    byte setting2 = GetInterval(tempBArr3);
                    bool boolCheck = tempBArr2[0];
                    OneAdress1[am].Add(setting2.ToString());

                    // Вычисляем интервал большего номера
                    temp = new byte[2];
                    temp[0] = oneAdress[5];
                    temp[1] = oneAdress[6];
                    interval = BitConverter.ToUInt16(temp, 0);
                    interval *= 100;
                    OneAdress1[am].Add(interval.ToString());

                    OneAdress1[am].Add(setting1.ToString());

                    if (boolCheck)
                    {
                        temp = new byte[1];
                        temp[0] = oneAdress[8];
                        string hex = BitConverter.ToString(temp);
                        OneAdress1[am].Add(hex);
                    }
                    else
                        OneAdress1[am].Add("");

                    string[] rn = GetRequest(oneAdress);
                    OneAdress1[am].Add(rn[0]);
                    OneAdress1[am].Add(rn[1]);
                }
                return OneAdress1;
            }
        }
        #endregion
    }
}
