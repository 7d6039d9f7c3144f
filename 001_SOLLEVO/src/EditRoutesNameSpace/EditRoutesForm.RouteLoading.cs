/*
 * Turns stored route descriptions into editable tables on the route-editing form and keeps the
 * user's edits in per-variant string lists. A routesWork instance is built with the form's
 * controls, subscribes to the form's reOpenVariantChanged event and calls loadFrom at once. In
 * edit mode loadFrom reads the route bytes from the database through RoutesDB.RoutesFromDB,
 * converts them with Translator into a SettClass and takes over its lists; otherwise it creates
 * one empty variant. frame_list, map_list, incaps, codeIncaps, identification and reOpenVariant
 * are parallel lists indexed by variant, and the selected tab of tabControl1 picks the variant.
 * Cell editing runs in two steps: cellEditStarting attaches key filters or combo boxes, and
 * CellEditFinishing normalizes the text, writes it into frame_list at the index from getNumObject
 * and redraws.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Drawing;
using DevExpress.XtraTab;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;
using RoutesDB = SOLLEVO._2RCS_Cfg.RoutesDB;
#endregion
namespace EditRoutesNameSpace
{
    /// <summary>
    /// Класс формы для редактирования
    /// </summary>
    public partial class EditRoutesForm 
    {

        private abstract partial class commonObject
        {
            #region Общие методы
            /// <summary>
            /// Событие, пропускающее только шестнадцатеричные символы (не более двух).
            ///</summary>
            /// <param name="sender">Объект.
            ///</param>        
            /// <param name="e">Параметры объекта.
            ///</param>
            #region Управление вводом
            public void tb_Only2hexbyte_KeyPress(object sender, KeyPressEventArgs e)
            {
                // The cast throws if the handler is attached to anything other than a TextBox.
                TextBox tb=(TextBox)sender;
                string value = tb.Text;
                // Digits, '.', and the letters A–F in either case pass straight through to the
                // length check below; any other key goes through the Ctrl and BackSpace exceptions
                // first.
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar!='.' && (e.KeyChar !='A' && e.KeyChar != 'a') && (e.KeyChar != 'B' && e.KeyChar != 'b') && (e.KeyChar != 'C' && e.KeyChar != 'c') && (e.KeyChar != 'D' && e.KeyChar != 'd') && (e.KeyChar != 'E' && e.KeyChar != 'e') && (e.KeyChar != 'F' && e.KeyChar != 'f'))
                {
                    // Ctrl+C and Ctrl+V arrive as control characters, the letter code minus 64 (3
                    // and 22), and returning without setting Handled lets copy and paste go
                    // through.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if ((e.KeyChar == (char)('C') - (char)64) || (e.KeyChar == (char)('V') - (char)64)) return;
                    }
                    if (e.KeyChar != 8) // и не стоит BackSpace
                    {
                        // Setting Handled stops the TextBox from inserting the rejected character.
                        e.Handled = true;
                        return;
                    }
                }
                // This caps typed input at two characters unless part of the text is selected,
                // because typing then replaces the selection. For example, with "1F" in the box,
                // typing "a" is blocked, but with "F" selected it gives "1a"; BackSpace is never
                // blocked.
                if (value.Length >= 2 && e.KeyChar != 8 && tb.SelectionLength==0)
                {
                    e.Handled = true; //если введено 2 символа - ничего не добавляется в тексте
                }
            }
            /// <summary>
            /// Same character filter as tb_Only2hexbyte_KeyPress, but with no limit on length.
            /// </summary>
            public void tb_hexOnly_KeyPress(object sender, KeyPressEventArgs e)
            {
                TextBox tb = (TextBox)sender;
                string value = tb.Text;
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && (e.KeyChar != 'A' && e.KeyChar != 'a') && (e.KeyChar != 'B' && e.KeyChar != 'b') && (e.KeyChar != 'C' && e.KeyChar != 'c') && (e.KeyChar != 'D' && e.KeyChar != 'd') && (e.KeyChar != 'E' && e.KeyChar != 'e') && (e.KeyChar != 'F' && e.KeyChar != 'f'))
                {
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if ((e.KeyChar == (char)('C') - (char)64) || (e.KeyChar == (char)('V') - (char)64)) return;
                    }
                    if (e.KeyChar != 8) // и не стоит BackSpace
                    {
                        e.Handled = true;
                    }
                }
            }
            #endregion
            
            /// <summary>
            /// Функция, проверяющая возможно ли перетащить строку
            /// </summary>
            /// <param name="sender">Объект
            /// </param>
            /// <param name="e">Параметры объекта
            /// </param>
            public virtual void dataTreeListView1_ModelCanDrop(object sender, ModelDropEventArgs e)
            {
                // Dropping above or below a row is allowed as a move. Dropping onto a row or onto
                // empty background is refused, and DropTargetLocation.None leaves Effect as it
                // was.
                switch (e.DropTargetLocation)
                {
                    case DropTargetLocation.None://null
                        break;
                    case DropTargetLocation.AboveItem://вверх на элементе
                        e.Effect = DragDropEffects.Move;
                        break;
                    case DropTargetLocation.BelowItem://вниз на элементе
                        e.Effect = DragDropEffects.Move;
                        break;
                    case DropTargetLocation.Background://Закончил кидание в пустом месте
                        e.Effect = DragDropEffects.None;
                        break;
                    case DropTargetLocation.Item://перетаскивание на элемент
                        e.Handled = false;
                        e.Effect = DragDropEffects.None;
                        break;
                }            
            }

            /// <summary>
            /// Перевод значения формата в единицы передачи
            ///</summary>
            ///<param name="indexUART">Инфа о UART
            ///</param>
            public string[] baudFormat(int indexUART)
            {
                // The shared Map object supplies the raw per-channel parameter bytes.
                Map x = Map.GetInstance();
                string baud = "";
                string format = "";
                // UART indexes 3 and 4 always report 19200 and 8N1 without reading any parameter
                // byte.
                if (indexUART == 3 || indexUART == 4)
                {
                    baud = "19200";
                    format = "8N1";
                    return new string[] { baud, format };
                }
                else
                {
                    // A BitArray built from a byte has bit 0 as its least significant bit. Bits
                    // 0–3 go to getBaud, and bits 4–6 plus bit 7 go to getFormat. For example,
                    // 0x25 (0010 0101) gives baud bits 1,0,1,0, format bits 0,1,0 and a bit 7 of
                    // 0.
                    BitArray off_3_3_ParChanelBits = new BitArray(new byte[] { x.off_3_3_ParChanel[indexUART] });
                    BitArray baudA = new BitArray(8);
                    BitArray form = new BitArray(8);
                    BitArray number = new BitArray(8);
                    baudA[0] = off_3_3_ParChanelBits[0];
                    baudA[1] = off_3_3_ParChanelBits[1];
                    baudA[2] = off_3_3_ParChanelBits[2];
                    baudA[3] = off_3_3_ParChanelBits[3];
                    form[0] = off_3_3_ParChanelBits[4];
                    form[1] = off_3_3_ParChanelBits[5];
                    form[2] = off_3_3_ParChanelBits[6];
                    number[0] = off_3_3_ParChanelBits[7];
                    baud = getBaud(baudA);
                    format = getFormat(form, number);
                    // The result is ordered {baud, format}; translateFrames adds the same two
                    // values in the opposite order.
                    return new string[] { baud, format };
                }
            }
            /// <summary>
            /// Метод заполнения дерева списком маршрутов
            /// </summary>
            /// <param name="dt">Дерево
            /// </param>
            /// <param name="tb">Табл. контроллер
            /// </param>
            /// <param name="dataNode">Массив узлов
            /// </param>
            public bool fill(DataTreeListView dt, TabControl tb, List<Node> dataNode)
            {
                // Returns false as soon as any child row has some but not all of the nine checked
                // columns filled. With zero tabs or no nodes the loops do nothing and the result
                // is true.
                for (int i = 0; i < tb.TabCount; i++)
                {
                    for (int j = 0; j < dataNode.Count; j++)
                    {
                        // The counter is reset for every child row, so each row is judged on its
                        // own; at most 9 checks run, so a byte cannot overflow.
                        byte count = 0;
                        for (int k = 0; k < dataNode[j].Children.Count; k++)
                        {
                            if (dataNode[j].Children[k].Column1.ToString() != "") count++;
                            if (dataNode[j].Children[k].Column2.ToString() != "") count++;
                            if (dataNode[j].Children[k].Column3.ToString() != "") count++;
                            if (dataNode[j].Children[k].Column4.ToString() != "") count++;
                            if (dataNode[j].Children[k].Column5.ToString() != "") count++;
                            if (dataNode[j].Children[k].Column6.ToString() != "") count++;
                            if (dataNode[j].Children[k].Column8.ToString() != "") count++;
                            if (dataNode[j].Children[k].Column8.ToString() != "") count++;
                            if (dataNode[j].Children[k].Column8.ToString() != "") count++;
                            // A count of 0 means an empty row and 9 means a full one; anything in
                            // between is treated as an incomplete row.
                            if (count != 0 && count != 9) return false;
                            count = 0;
                        }
                    }
                }
                return true;
            }
            /// <summary>
            /// Метод, переводящий фреймы из DataBase формат, в форму.
            /// </summary>
            /// <param name="x">Фреймы.
            /// </param>
            /// <param name="name">Имя объекта.
            /// </param>
            public virtual List<List<string>> translateFrames(List<List<byte>> x, nameObject name)
            {
                // Each input frame becomes one list of strings, in this order: format, baud, bytes
                // 3–4 ×100, interval, bytes 5–6 ×100, repeats, byte 8 as hex or "", byte 9, two
                // request strings, and an extra "" for delivery and route. Every frame must have
                // at least ten bytes.
                List<List<string>> answer = new List<List<string>>();
                for (int i = 0; i < x.Count; i++)
                {
                    answer.Add(new List<string>());
                    List<byte> currentFrame = x[i];
                    byte fd = currentFrame[0];
                    // Byte 0 uses the same bit layout as the channel parameter byte in baudFormat:
                    // bits 0–3 are the baud code, bits 4–6 the format code, and bit 7 a format
                    // modifier.
                    BitArray fdB = new BitArray(new byte[] { fd });
                    BitArray baudS = new BitArray(8);
                    BitArray format = new BitArray(8);
                    BitArray number = new BitArray(8);
                    baudS[0] = fdB[0];
                    baudS[1] = fdB[1];
                    baudS[2] = fdB[2];
                    baudS[3] = fdB[3];
                    format[0] = fdB[4];
                    format[1] = fdB[5];
                    format[2] = fdB[6];
                    number[0] = fdB[7];
                    answer[i].Add(getFormat(format, number));
                    answer[i].Add(getBaud(baudS));
                    // Bytes 3–4 form a ushort in machine byte order, scaled by 100 for display.
                    // The multiply is done in int, so a stored 700 shows as 70000.
                    byte[] TTghb = new byte[] { currentFrame[3], currentFrame[4] };
                    ushort TTkk = BitConverter.ToUInt16(TTghb, 0);
                    answer[i].Add((TTkk * 100).ToString());
                    byte WzeDop = currentFrame[7];
                    // Byte 7 packs three fields: bits 0–4 are the repeat count, bit 5 says whether
                    // byte 8 is present, and bits 6–7 are the interval code decoded by
                    // getInterval. For example, 0x65 (0110 0101) gives repeat bits 1,0,1,0,0, a
                    // flag of 1 and interval bits 1,0.
                    BitArray WzeDopB = new BitArray(new byte[] { WzeDop });
                    BitArray rep = new BitArray(8);
                    BitArray sp = new BitArray(8);
                    BitArray B01 = new BitArray(8);
                    rep[0] = WzeDopB[0];
                    rep[1] = WzeDopB[1];
                    rep[2] = WzeDopB[2];
                    rep[3] = WzeDopB[3];
                    rep[4] = WzeDopB[4];
                    sp[0] = WzeDopB[5];
                    B01[0] = WzeDopB[6];
                    B01[1] = WzeDopB[7];
                    byte repeats = helper.BitArrayToByte(rep);
                    byte Tinterval = getInterval(B01);
                    bool bit = sp[0];
                    answer[i].Add(Tinterval.ToString());
                    // Bytes 5–6 are scaled the same way as bytes 3–4.
                    byte[] TTkhb = new byte[] { currentFrame[5], currentFrame[6] };
                    ushort TTk = BitConverter.ToUInt16(TTkhb, 0);
                    answer[i].Add((TTk * 100).ToString());
                    answer[i].Add(repeats.ToString());
                    // When the flag is set, BitConverter.ToString renders byte 8 as two uppercase
                    // hex digits, for example 0x0A as "0A"; otherwise the column is left empty.
                    if (bit)
                    {
                        byte[] ind1 = new byte[] { currentFrame[8] };
                        string ind = BitConverter.ToString(ind1);
                        answer[i].Add(ind);
                    }
                    else answer[i].Add("");
                    answer[i].Add(currentFrame[9].ToString());
                    // getRequest receives the whole frame, so bytes 1–2, which are not read here,
                    // are left to it.
                    string[] check_request = getRequest(currentFrame);
                    answer[i].Add(check_request[0]);
                    answer[i].Add(check_request[1]);
                    // Route and delivery frames get an 11th, empty entry; getDescrFrames later
                    // overwrites this slot (index 10) with a comment.
                    if (name == nameObject.delivery || name == nameObject.route) answer[i].Add("");
                }
                return answer;
            }
            #endregion
        }

        /// <summary>
        /// Класс для работы с маршрутом. Наследует commonObject
        /// </summary>
        private partial class routesWork : commonObject
        {
            /// <summary>
            /// The database handle and region id are passed to RoutesFromDB.GetRoute when an
            /// existing route is loaded.
            /// </summary>
            private SOLLEVO._2RCS_DB.DBMClass _dbmClass;
            private int _regId;
            private bool edit;
            /// <summary>
            /// Top-level tree nodes; getNumObject needs at least two of them to map a row to a list
            /// index.
            /// </summary>
            private List<Node> dataNode;
            private XtraTabControl _xtra;
            private EditRoutesForm _editRoutes;
            private DataTreeListView dataTreeListView1;
            private CheckBox checkBox1;
            private CheckBox reOpenVariant_checkBox;
            private TabControl tabControl1;
            private ContextMenuStrip contextMenuStrip1;
            private byte numChannal = 0;
            /// <summary>
            /// Route number used to fetch the description from the database and to index
            /// _map.routes_List.
            /// </summary>
            private int indexOfRoute = 0;
            private bool addPage = false;
            /// <summary>
            /// Предыдущий индекс таб. котроллера маршрута
            /// </summary>
            private int previousIndex = 0;
            /// <summary>
            /// Стандартная маска для отображения данных
            /// </summary>
            public List<Int32> cdb = new List<Int32>() { 0, 0, 0 };
            /// <summary>
            /// ComboBox для работы в дереве
            /// </summary>
            private ComboBox cbx = new ComboBox();
            #region Variables
            /// <summary>
            /// Shared Map instance; getIncaps reads the variant count of the current route from its
            /// routes_List.
            /// </summary>
            private Map _map = Map.GetInstance();
            #endregion

            #region list
            /// <summary>
            /// Листы строк с кадрами
            /// </summary>
            private List<List<string>> frame_list = new List<List<string>>();
            /// <summary>
            /// Листы с данными о количестве выдаваемых кадров
            /// </summary>
            private List<List<Int32>> map_list = new List<List<Int32>>();
            /// <summary>
            /// Фрэймы инкапсуляции
            /// </summary>
            private List<List<byte>> incaps=new List<List<byte>>();
            /// <summary>
            /// Фрэймы для идентификации
            /// </summary>
            private List<List<byte[]>> identification = new List<List<byte[]>> { };
            /// <summary>
            /// Код текущей инкапсуляции
            /// </summary>
            private List<Int32> codeIncaps = new List<Int32>();
            /// <summary>
            /// Разрешить переоткрывать варианты
            /// </summary>
            private List<bool> reOpenVariant = new List<bool>();
            #endregion
            /// <summary>
            /// Ссылка на класс кадров
            /// </summary>
            private PatternMain _patternMain = new PatternMain();
            private PatternView _patternView=null;
            /// <summary>
            /// All controls are stored before loadFrom runs, because loading fills the tree, the
            /// tabs and the reOpenVariant checkbox. The event subscription is made first, so the
            /// handler is already attached during loading.
            /// </summary>
            public routesWork(CheckBox reOpenVariant_checkBox, EditRoutesForm _editRoutes, ref PatternView _patternView, bool edit, byte indexChannal, int numberOfRoute, DataTreeListView dataTreeListView1, CheckBox checkBox1, TabControl tabControl1, ContextMenuStrip contextMenuStrip1, SOLLEVO._2RCS_DB.DBMClass dbmClass, int regId)
            {
                _dbmClass = dbmClass;
                _regId = regId;
                this.reOpenVariant_checkBox=reOpenVariant_checkBox;
                this._editRoutes = _editRoutes;
                this.edit = edit;
                indexOfRoute = numberOfRoute;
                numChannal = indexChannal;
                this.dataTreeListView1 = dataTreeListView1;
                this.checkBox1 = checkBox1;
                this.tabControl1 = tabControl1;
                this.contextMenuStrip1 = contextMenuStrip1;
                this._patternView = _patternView;
                // The XtraTabControl is taken from the pattern view once and kept in _xtra.
                _xtra=_patternView.GetXtraTabControl();
                if(!edit)numberOfRoute = _map.routes_List.Count;               
                _editRoutes.reOpenVariantChanged+=new Action<bool>(_editRoutes_reOpenVariantChanged);
                loadFrom();                
            }

        

            /// <summary>
            /// Stores the checkbox state for the variant whose tab is selected; reOpenVariant must
            /// already hold an entry at that tab index.
            /// </summary>
            void _editRoutes_reOpenVariantChanged(bool reOpenVariantChanged)
            {
                reOpenVariant[tabControl1.SelectedIndex] = reOpenVariantChanged;
            }

            /// <summary>
            /// Метод, определяющий - создавать новый маршрут или загружать из базы.
            /// </summary>
            public override void loadFrom()
            {
                // If loading fails the method returns before ExpandAll and recount, so the tree
                // keeps whatever createTree or createForm had built so far.
                if(edit)
                {
                    if (!loadRoutesFromMap())
                    {
                        MessageBox.Show("Не удалось загрузить маршрут для редактирования!");
                        return;
                    }

                }
                else
                {
                    // A new route starts with exactly one variant, and each parallel list gets one
                    // entry so that index 0 is valid in all of them.
                    frame_list.Add(new List<string>());
                    // map_list holds the cdb list object itself rather than a copy, so a change
                    // made through either reference is seen in both.
                    map_list.Add(cdb);
                    incaps.Add(new List<byte>());
                    codeIncaps.Add(0);
                    reOpenVariant.Add(reOpenVariant_checkBox.Checked);
                    createTree(0);
                    identification.Add(new List<byte[]>());
                }
                dataTreeListView1.ExpandAll();
                recount();
            }

            #region Загрузка из карты.
            /// <summary>
            /// Метод, загружающий информацию о маршруте из базы.
            /// </summary>
            public bool loadRoutesFromMap()
            {
                // The description comes back as a flat byte list for this route and region; a null
                // result or a failed conversion both show the same error and return false.
                SettClass set = new SettClass();
                Translator tr = new Translator();
                RoutesDB.RoutesFromDB _rdb = new RoutesDB.RoutesFromDB();
                List<byte> description = _rdb.GetRoute(_dbmClass, indexOfRoute, _regId);                
                if (description == null)
                {
                    MessageBox.Show("Во время чтения маршрутов произошла ошибка.");
                    return false;
                }
                set = tr.ByteArrayToFrameList(set, description, TypePattern.Routes);
                if (set == null)
                {
                    MessageBox.Show("Во время чтения маршрутов произошла ошибка.");
                    return false;
                }
                // The lists are taken over from the SettClass object, replacing the empty ones
                // created at field initialization.
                frame_list = set.Frame_list;
                map_list = set.Map_list;
                identification = set.Identification;
                numChannal = (byte)set.NumberChannel;
                incaps = set.Incaps;
                codeIncaps = set.CodeIncaps;
                reOpenVariant=set.ReOpenVariant;
                // The handler is detached while the checkbox is set from the first variant's flag
                // and reattached afterwards. This way any reOpenVariantChanged raised by that
                // assignment does not write back into reOpenVariant during loading.
                _editRoutes.reOpenVariantChanged-= new Action<bool>(_editRoutes_reOpenVariantChanged);
                reOpenVariant_checkBox.Checked = reOpenVariant[0];
                _editRoutes.reOpenVariantChanged+=new Action<bool>(_editRoutes_reOpenVariantChanged);
                // createForm builds the first tab's tree and adds the other variant tabs. Only
                // then are the encapsulation block and the pattern page for the selected tab
                // shown.
                createForm(description);
                readIncaps(tabControl1.SelectedIndex);
                _patternView.SelectPage_Incaps(codeIncaps[tabControl1.SelectedIndex]);
                return true;
            }
            /// <summary>
            /// Функция, читающая интересующий блок инкапсуляции, и возвращающая номер его страницы в ListIncaps().
            /// </summary>
            /// <param name="descrRoute">Фрэйм, в котором находится требуемый блок.
            /// </param>
            private Int32 getIncaps(List<byte> descrRoute) 
            {
                // Each variant owns an 8-byte record starting at offset 2, whose first byte is the
                // encapsulation code. With two variants the codes are read from offsets 2 and 10.
                int countInc = 2;
                int countMap = _map.routes_List[indexOfRoute][0];
                for (int i = 0; i < countMap; i++)
                {
                    // Codes are appended, so codeIncaps is expected to be empty before this call.
                    codeIncaps.Add(descrRoute[countInc]);                    
                    countInc += 8;
                }
                incaps = PatternMain.Incapsulation.Get_All_DescriptionsIncaps(descrRoute,codeIncaps);
                // When the descriptions cannot be read, each variant gets an empty encapsulation
                // list and page 0 is returned, so later per-variant indexing still works.
                if (incaps == null)
                {
                    incaps = new List<List<byte>>(); 
                    MessageBox.Show("Ошибка в описании блоков инкапсуляции");
                    for (int i = 0; i < countMap; i++) incaps.Add(new List<byte>());
                    return 0;
                }
                else
                {
                    // The last list returned holds the page index as a 4-byte int in machine byte
                    // order. It is removed so that only per-variant blocks remain in incaps.
                    int incapsIndex = BitConverter.ToInt32(incaps[incaps.Count-1].ToArray(), 0);
                    incaps.RemoveAt(incaps.Count-1);
                    return incapsIndex;
                }
            }

            private Int32 getCountFrames(List<byte> descrRoute)
            {
                List<Int32> answer = new List<Int32>();
                // Offsets 7, 8 and 9 (record bytes 5–7) of each 8-byte variant record hold frame
                // numbers, and 255 marks an unused field.
                int index = 7;
                for (int i = 0; i < descrRoute[0]; i++)
                {

                    for (int j = index; j <= index + 2; j++)
                    {
                        if (descrRoute[j] != 255) answer.Add(descrRoute[j]);
                    }
                    index += 8;
                }
                // If no variant has a used field, the result is -1. For example, one variant with
                // bytes 3, 5 and 255 gives 5.
                if (answer.Count == 0) answer.Add(-1);
                return Enumerable.Max(answer);
            }

            /// <summary>
            /// Функция, инициализирующая адреса кадров в списке
            /// </summary>
            /// <param name="descrRoute">Описание маршрута
            /// </param>
            private bool readMapList(List<byte> descrRoute)
            {
                try
                {
                    // Offsets 7, 8 and 9 of each record are the last frame numbers of three
                    // consecutive groups. currentAddress runs across all variants, so each value
                    // is turned into a count of frames beyond what was already counted.
                    int currentAddress = 0;
                    int indexPort = 7;
                    int indexEnd = 8;
                    int indexTime = 9;
                    for (int j = 0; j < descrRoute[0]; j++)
                    {
                        int[] counter = new int[3];
                        counter[0] = 0;
                        int ind = 0;
                        // Example: starting at 0, port=1, end=3 and time=3 give counts {2, 2, 0}.
                        // A second group is counted only when end differs from port, and a third
                        // only when time differs from end.
                        if (descrRoute[indexPort] != 255)
                        {
                            ind = descrRoute[indexPort] + 1;
                            counter[0] = ind - currentAddress;
                        }
                        currentAddress += counter[0];
                        counter[1] = 0;
                        int end = 0;
                        if (descrRoute[indexEnd] != descrRoute[indexPort])
                        {
                            end = descrRoute[indexEnd] + 1;
                            counter[1] = end - currentAddress;
                        }
                        currentAddress += counter[1];
                        counter[2] = 0;
                        int time = 0;
                        if (descrRoute[indexTime] != descrRoute[indexEnd])
                        {
                            time = descrRoute[indexTime] + 1;
                            counter[2] = time - currentAddress;
                        }
                        currentAddress += counter[2];
                        // map_list[j] must already exist, because values are appended to it rather
                        // than creating the entry; any exception, such as a short description,
                        // makes the method return false.
                        map_list[j].Add(counter[0]);
                        indexPort += 8;
                        map_list[j].Add(counter[1]);
                        indexEnd += 8;
                        map_list[j].Add(counter[2]);
                        indexTime += 8;
                    }                    
                    return true;
                }
                catch { return false; }
            }

            /// <summary>
            /// Функция, считывающая адреса кадров в маршруте
            /// </summary>
            /// <param name="descrRoute">Описание маршрута
            /// </param>
            /// <param name="maxNumber">Максимальный номер кадра
            /// </param>
            private List<Int32> getAddresses(List<byte> descrRoute, int maxNumber)
            {
                List<Int32> answer = new List<int>();
                try
                {
                    // The 4-byte frame address table follows the 2-byte header and the 8-byte
                    // variant records. With two variants it starts at offset 18, and entry i sits
                    // at 18 + 4i.
                    int count = 2 + 8 * descrRoute[0];
                    for (int i = 0; i < maxNumber; i++)
                        answer.Add(BitConverter.ToInt32(new byte[] { descrRoute[count + 4 * i], descrRoute[count + 1 + 4 * i],descrRoute[count + 2 + 4 * i],descrRoute[count + 3 + 4 * i]}, 0));
                    return answer;
                }
                catch 
                { 
                   return new List<Int32>();
                }
            }
            /// <summary>
            /// Функция, возвращающая длины кадров в маршруте.
            /// </summary>
            /// <param name="descrRoute">Массив байт описания маршрута.</param>
            /// <param name="addresses">Массив адресов начала кадров (он же массив позиций начала кадров (напр. {0, 2, 2, 4, 6, 6})).</param>
            /// <param name="countFrames">Количество кадров.</param>
            /// <param name="lastAddressIncaps">Адрес конце блока инкапсуляции</param>
            /// <returns>Возвращает список длин кадров (напр. {2, 0, 2, 2, 0, 2}).</returns>
            private List<Int32> getLenghtsFrames(List<byte> descrRoute, List<Int32> addresses ,int countFrames, int lastAddressIncaps)
            {
                try
                {
                    List<Int32> answer = new List<int>();
                    // descrRoute.Count is appended as a sentinel so the last frame's length runs
                    // to the end of the description. It is removed again before returning, so on
                    // success the caller's list is unchanged. For example, addresses {0,2,2,4}
                    // with 6 bytes give lengths {2,0,2,2}.
                    addresses.Add(descrRoute.Count);
                    int ind = addresses.Count - 1;
                    for (int i = 0; i < countFrames; i++)
                        answer.Add(addresses[i + 1] - addresses[i]);
                    addresses.RemoveAt(ind);
                    return answer;
                }
                catch 
                { 
                   return new List<Int32>();
                }
            }
            /// <summary>
            /// Функция, вычисляющая адреса кадров, а затем читает из описания кадры (аля 2*undefined).
            /// Сами же начала кадров записываются в соответствующие таблицы + адреса.
            /// </summary>
            /// <param name="descrRoute">Массив байт описания маршрута.</param>
            /// <param name="addresses">Массив адресов начала кадров (он же массив позиций начала кадров (напр. {0, 2, 2, 4, 6, 6})).</param>
            /// <param name="lengths">Массив длин кадров (напр. {2, 0, 2, 2, 0, 2}).</param>
            private void getDescrFrames(List<byte> descrRoute, List<Int32> addresses ,List<Int32> lengths)
            {
                // Each frame is sliced out of the description by its start address and length; a
                // zero length produces an empty frame.
                List<List<byte>> incapsFrames = new List<List<byte>>();
                for (int i = 0; i < addresses.Count; i++)
                {
                    incapsFrames.Add(new List<byte>());
                    for (int j = addresses[i]; j < addresses[i] + lengths[i]; j++)
                        incapsFrames[i].Add(descrRoute[j]);
                }
                // getIdent must run before translation, because it strips the identification
                // prefix and leaves each frame starting with its own parameter byte.
                getIdent(ref incapsFrames);
                List<List<string>> frameString = translateFrames(incapsFrames, nameObject.route);
                List<byte[]> ident = new List<byte[]>();
                // Flattening identification in variant order gives one entry per frame in the same
                // order as frameString, so ident[i] belongs to frame i.
                for (int i = 0; i < identification.Count; i++)
                {
                    for (int j = 0; j < identification[i].Count; j++) ident.Add(identification[i][j]);
                }
                // Slot 10, the empty slot added for routes, is replaced by a comment built from
                // the first request string and the frame's identification bytes.
                for (int i=0; i<frameString.Count; i++)
                    frameString[i][10] = _patternMain.GetComment(frameString[i][8], ident[i]);
                // Frames are shared out to variants in order by the sum of their three map_list
                // counts. For example, {2,2,0} and {1,0,1} give frames 0–3 to variant 0 and frames
                // 4–5 to variant 1.
                int sum = 0;
                int count = 0;
                for (int i = 0; i < map_list.Count; i++)
                {
                    // frame_list is expected to be empty here, so that the list added on pass i
                    // lands at index i.
                    frame_list.Add(new List<string>());
                    int M = map_list[i][0] + map_list[i][1] + map_list[i][2];
                    count = sum + M;
                    for (int j = sum; j < count; j++) addToFrameList(frameString, i, j);
                    sum = count;
                }
            }
            /// <summary>
            /// Функция, считывающая (при наличии в кадре скн) номера скн с каждого кадра
            /// в текущей вкладке + запись их в table адреса + номера + кол-во.
            /// </summary>
            /// <param name="frames">Массив байт фреймов.
            /// </param>
            private void getIdent(ref List<List<byte>> frames)
            {
                List<byte[]> ident = new List<byte[]>();
                int i = 0;
                while(i < frames.Count)
                {
                    // A frame carries identification bytes only when bits 4, 5 and 6 of byte 0 are
                    // all set; otherwise null is recorded, so ident keeps one entry per frame.
                    BitArray spareFirst = new BitArray(new byte[]{frames[i][0]});
                    if (!spareFirst[4] || !spareFirst[5] || !spareFirst[6])
                    {
                        ident.Add(null);
                    }
                    else
                    {
                        // The identification count is 5 bits long: bits 0–3 of byte 0 form its low
                        // bits and bit 7 forms bit 4. For example, 0x72 gives bits 0,1,0,0,0 and
                        // the two bytes that follow are taken.
                        BitArray spareB = new BitArray(new byte[] { 0 });
                        spareB[0] = spareFirst[0];
                        spareB[1] = spareFirst[1];
                        spareB[2] = spareFirst[2];
                        spareB[3] = spareFirst[3];
                        spareB[4] = spareFirst[7];
                        byte countSkn = helper.BitArrayToByte(spareB);               
                        byte[] cur = new byte[countSkn];                     
                        for (int j = 0; j < countSkn; j++) cur[j] = frames[i][j+1];                        
                        ident.Add(cur);                        
                        // Byte 0 and the identification bytes are removed from the front of the
                        // frame, so the next byte becomes the frame's parameter byte for
                        // translateFrames.
                        frames[i].RemoveAt(0);                        
                        for(int k = 0; k < countSkn;k++) frames[i].RemoveAt(0); 
                    }                    
                    i++;                    
                }

                // Identification entries are grouped into per-variant lists using the same
                // map_list sums as getDescrFrames, and appended after any lists already present.
                List<int> counters = new List<int>();
                for (int k = 0; k < map_list.Count; k++)
                    counters.Add(map_list[k][0] + map_list[k][1] + map_list[k][2]);
                int index = 0;
                for (int h = 0; h < counters.Count; h++)
                {
                    identification.Add(new List<byte[]>());
                    for (int g = 0; g < counters[h]; g++)
                    {
                        identification[identification.Count - 1].Add(ident[index]);
                    
                        index++;
                    }
                }
            }
            /// <summary>
            /// Функция, создающая форму для загрузки инф-ции из КВ, согласно ее вариантам.
            /// </summary>
            /// <param name="descrRoute">Описание маршрута.
            /// </param>
            private void createForm(List<byte> descrRoute)
            {
                // Only the first tab's tree is built and filled here; the other variants get bare
                // tabs.
                createTree(0);
                readFromFrameList(tabControl1.SelectedIndex);               
                // One tab already exists, so descrRoute[0] - 1 tabs are added, each named after
                // the resulting tab count. With three variants this adds "Вариант 2" and "Вариант
                // 3"; with a count of 0 or 1 nothing is added.
                for (int i = 0; i < descrRoute[0] - 1; i++)
                    tabControl1.TabPages.Add("Вариант "+(tabControl1.TabPages.Count+1));
            }

            /// <summary>
            /// Функция, переводящая массив байт фреймов в массив строк фремов.
            /// </summary>
            /// <param name="framesString">Строки фремов.
            /// </param>
            /// <param name="numVar">Номер варианта.
            /// </param>
            /// <param name="numFr">Номер кадра.
            /// </param>
            private bool addToFrameList(List<List<string>> framesString,int numVar, int numFr)
            {
                try
                {
                    // Copies the first 12 strings of frame numFr into variant numVar. If that
                    // frame has fewer entries, the exception is caught and false is returned, and
                    // the strings already copied stay in frame_list.
                    for (int j = 0; j < 12; j++)
                        frame_list[numVar].Add(framesString[numFr][j]);
                }
                catch { return false; }
                return true;
            }
            /// <summary>
            /// Событие, происходящее перед открытием ячейки для редактирования.
            /// </summary>
            /// <param name="sender">Объект.
            /// </param>
            /// <param name="e">Параметры объекта.
            ///</param>
            public override void cellEditStarting(Object sender, CellEditEventArgs e)
            {
                // The list index comes from the selected row and the edited column; it is used
                // below to preselect the current value in the combo boxes.
                int numRow = dataTreeListView1.SelectedIndex;
                int numCol = e.Column.Index;
                int numObj = getNumObject(numRow, numCol);
                #region Проверка на запрет раскрытия ячеек
                // Connect, Disconnect and Break rows and the first column are never editable.
                if (e.ListViewItem.Text == "Connect" || e.ListViewItem.Text == "Disconnect" || e.ListViewItem.Text == "Break" || e.Column.Index == 0)
                {
                    e.Cancel = true; 
                }
                else
                {
                #endregion
                
                    // Key filters are attached to the TextBox editor each time editing starts; the
                    // casts throw if the editor is not a TextBox.
                    if(e.Column.Index==3 || e.Column.Index==5 || e.Column.Index == 6 || e.Column.Index==8)
                    {
                        TextBox tb=(TextBox)e.Control;
                        tb.KeyPress += new KeyPressEventHandler(tb_numbersOnly_KeyPress);
                    }

                    if(e.Column.Index==7)
                    {
                        TextBox tb = (TextBox)e.Control;
                        tb.KeyPress += new KeyPressEventHandler(tb_Only2hexbyte_KeyPress);
                    }

                    // Columns 9 and 10 accept only hex characters while checkBox1 is checked, and
                    // any text otherwise.
                    if ((e.Column.Index == 9 || e.Column.Index == 10) && checkBox1.Checked)
                    {
                        TextBox tb = (TextBox)e.Control;
                        tb.KeyPress += new KeyPressEventHandler(tb_hexOnly_KeyPress);
                    }

                    #region Поведение ComboBox
                    // A drop-down list sized to the cell replaces the default editor for columns
                    // 1, 2 and 4, and its current value is looked up from frame_list.
                    ComboBox x = new ComboBox();
                    x.Bounds = e.CellBounds;
                    x.Font = ((ObjectListView)sender).Font;
                    x.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (e.Column == dataTreeListView1.Columns[1])
                    {
                        x.Items.AddRange(new object[] { "8N1", "8O1", "8E1", "8S1", "8M1", "7O1", "7E1", "8N2", "8O2", "8E2", "8S2", "8M2", "7O2", "7E2" });
                        x.SelectedIndex = getNumberOfFormat(frame_list[tabControl1.SelectedIndex][numObj]);
                        e.Control = x;
                        // Keeping the combo box in cbx lets CellEditFinishing tell a combo edit
                        // from a text edit by reference.
                        cbx = x;
                    }
                    else
                        if (e.Column == dataTreeListView1.Columns[2])
                        {
                            x.Items.AddRange(new object[] { "300", "600", "1200", "2400", "4800", "9600", "19200", "28800", "38400", "57600", "115200", "230400", "460800", "921600", "1843200","3686400" });
                            x.SelectedIndex = getNumberOfBaud(frame_list[tabControl1.SelectedIndex][numObj]);
                            e.Control = x;
                            cbx = x;
                        }
                        else
                            if (e.Column == dataTreeListView1.Columns[4])
                            {
                                x.Items.AddRange(new object[] { "0", "10", "50", "100" });
                                x.SelectedIndex = getNumberOfInterval(frame_list[tabControl1.SelectedIndex][numObj]);
                                e.Control = x;
                                cbx = x;
                            }
                            #endregion
                }
            }
            /// <summary>
            /// Событие, происходящее после изменения содержания ячейки.
            /// </summary>
            /// <param name="sender">Объект.
            /// </param>
            /// <param name="e">Параметры объекта.
            ///</param>
            public override void CellEditFinishing(Object sender, CellEditEventArgs e)
            {
                // Cancelled edits, including those refused in cellEditStarting, leave frame_list
                // untouched.
                if (e.Cancel) return;
                int numRow = dataTreeListView1.SelectedIndex;
                int numCol = e.Column.Index;
                string newValue = "";
                #region Определение нового значения
                // A combo edit takes the selected item's text as is, without the column-specific
                // checks below.
                if (e.Control == cbx) newValue = cbx.SelectedItem.ToString();
                else
                {                    
                    // Columns 3 and 5 go through getTimePause and fall back to "100" if the text
                    // is not an integer. For example, "abc" is stored as "100".
                    if (numCol == 3 || numCol == 5)
                    {
                        try
                        {
                            int newValueInt = Convert.ToInt32(e.NewValue);
                            newValue = getTimePause(newValueInt).ToString();
                        }
                        catch { newValue = "100"; }
                    }
                    else
                        if (numCol == 6)
                        {
                            try
                            {
                                int newValueInt = Convert.ToInt32(e.NewValue);
                                newValue = getRep(newValueInt).ToString();
                            }
                            catch { newValue = "1"; }
                        }
                        else
                            if (numCol == 8)
                            {
                                try
                                {
                                    int newValueInt = Convert.ToInt32(e.NewValue);
                                    newValue = getBreak(newValueInt).ToString();
                                }
                                catch { newValue = "1"; }
                            }
                            else
                                if (numCol == 7)
                                {
                                    // An empty value in column 7 stays empty. Otherwise the text
                                    // must convert to exactly one byte, and anything else becomes
                                    // "FF".
                                    if (e.NewValue.ToString() != "")
                                    {
                                        try
                                        {
                                            byte[] _ = helper.transliteStringToHEX(e.NewValue.ToString());
                                            // A null conversion result is treated the same as a
                                            // multi-byte one.
                                            if (_ == null) newValue = "FF";
                                            else
                                                if (_.Length == 1)
                                                {
                                                    // Column 7 is parsed as a hex byte. A value
                                                    // outside 00–FF becomes FF.
                                                    int x = Convert.ToInt32(e.NewValue.ToString(), 16);
                                                    if (x < 0 || x > 255) newValue = "FF";
                                                    else newValue = e.NewValue.ToString();
                                                }
                                                else newValue = "FF";
                                        }
                                        catch { newValue = "FF"; }
                                    }
                                    else newValue = "";
                                }
                                else
                                    if((numCol == 9 || numCol == 10) && checkBox1.Checked)
                                    {
                                        try
                                        {
                                            byte[] _ = helper.transliteStringToHEX(e.NewValue.ToString());
                                            if (_ == null) newValue = "";
                                            else newValue = e.NewValue.ToString();
                                        }
                                        catch { newValue = "FF"; }
                                    }
                                    else newValue = e.NewValue.ToString();
                }
                #endregion
                // The normalized value is written for the selected row and column, then recount
                // runs on the updated list.
                changeValue(numRow, numCol, newValue);
                recount();
            }
            /// <summary>
            /// Функция, меняющая значения в списке в соответствии с переданными параметрами
            /// </summary>
            /// <param name="numRow">Номер строки
            /// </param>
            /// <param name="numCol">Номер столбца
            /// </param>
            /// <param name="valueNew">Новое значение
            /// </param>
            private void changeValue(int numRow, int numCol, string valueNew)
            {
                // Any failure, such as a list index outside the variant's list, shows a generic
                // error. If the failure happens before the assignment, the stored value is left
                // unchanged.
                try
                {
                    int obj = getNumObject(numRow, numCol);
                    frame_list[tabControl1.SelectedIndex][obj] = valueNew;
                    // The tree is rebuilt from frame_list so the grid shows the stored, normalized
                    // value rather than the raw text.
                    readFromFrameList(tabControl1.SelectedIndex);
                }
                catch { MessageBox.Show("Ошибка компонента"); }
            }
            /// <summary>
            /// Функция, возвращающая индекс объекта в списке
            /// </summary>
            /// <param name="numRow">Номер строки
            /// </param>
            /// <param name="numCol">Номер столбца
            /// </param>
            private int getNumObject(int numRow, int numCol)
            {
                // Each grid row has 11 consecutive entries in the variant's flat list, and column
                // 1 maps to offset 0. Rows are shifted past the header rows: 1 before the first
                // group, 2 before the second and 3 after it.
                int number = 0;
                int count1 = 1 + dataNode[0].Children.Count;
                int count2 = 1 + count1 + dataNode[1].Children.Count;
                // Example: with 2 children in each of the first two nodes, count1 is 3 and count2
                // is 6. Row 1 col 1 gives 0, row 4 col 2 gives 23 and row 7 col 1 gives 44; row 6
                // still uses the middle formula.
                if (numRow < count1)
                    number = 11 * (numRow - 1) + (numCol - 1);
                else
                    if (numRow >= count1 && numRow <= count2)
                        number = 11 * (numRow - 2) + (numCol - 1);
                    else
                        if (numRow > count2)
                            number = 11 * (numRow - 3) + (numCol - 1);
                return number;
            }
            #endregion
        }
    }
}
