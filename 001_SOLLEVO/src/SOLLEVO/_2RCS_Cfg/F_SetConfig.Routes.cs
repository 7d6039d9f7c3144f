/*
 * Handles the route part of the configuration form. treeList_SomeRoute is a two-level tree:
 * top-level "Вариант N" variant nodes, each holding route and incaps pattern nodes, and every
 * node's Tag carries a PatternSave. The button handlers edit that tree through a shared
 * _patternView, whose change events are detached and reattached around each swap. SaveRoute
 * serializes the whole tree into _sett via Translator and stores it through RoutesFromDB; open and
 * close send commands through a readWriteMemory dialog and read the replies from the shared data
 * object. TreeMap drag-and-drop moves "F" device nodes between routes of one channel and commits
 * the change to dbc, and CreateTreeRP builds the separate tree_RP hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.Xpo;
using SOLLEVO._2RCS_DB;
using SOLLEVO._2RCS_Cfg.RoutesDB;
using DevExpress.XtraTreeList.Nodes;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        //Добавить вариант
        private void AddVariantButton_Click(object sender, EventArgs e)
        {
            // The new variant is numbered one past the current count, so with 2 variants it
            // becomes "Вариант 3". This matches the numbering that RecountVariant keeps and that
            // GetIndexSelected_Variant parses back.
            int i = treeList_SomeRoute.Nodes.Count + 1;

            treeList_SomeRoute.BeginUnboundLoad();
            TreeListNode node = treeList_SomeRoute.AppendNode(new object[] { "Вариант " + i.ToString() }, null);
            PatternSave pattern_variant = new PatternSave();
            pattern_variant.type = TypeNode.variant;
            pattern_variant.reOpenRoute = false;
            node.Tag = pattern_variant;

            // The new node is the last top-level node, so its index is Count - 1, and focusing it
            // makes it the selected variant for later handlers.
            int indexVariant = treeList_SomeRoute.Nodes.Count - 1;

            treeList_SomeRoute.SetFocusedNode(treeList_SomeRoute.Nodes[indexVariant]);

            treeList_SomeRoute.EndUnboundLoad();
        }

        //Удалить вариант
        private void RemoveVariantButton_Click(object sender, EventArgs e)
        {
            // The index comes from the digits in the focused variant's caption, so the captions
            // must match node positions before this removal.
            int index = GetIndexSelected_Variant();
            treeList_SomeRoute.Nodes.RemoveAt(index);

            // After a removal the remaining captions would skip a number (for example 1, 3), which
            // would make GetIndexSelected_Variant return wrong indexes, so every variant is
            // renamed by its position.
            RecountVariant();
        }

        private void RecountVariant()
        {
            treeList_SomeRoute.BeginUnboundLoad();

            //Пересчитать нумерацию вариантов
            int count = treeList_SomeRoute.Nodes.Count;
            for (int i = 0; i < count; i++)
            {
                TreeListNode node = treeList_SomeRoute.Nodes[i];

                node.SetValue(0, "Вариант " + (i+1));
            }

            treeList_SomeRoute.EndUnboundLoad();
        }

        //Добавить шаблон
        private void AddPatternButton_Click(object sender, EventArgs e)
        {
            // The handler is detached from the current pattern view before that view is replaced,
            // so the old view no longer raises Change_Routes_Event into this form.
            _patternView.Change_Routes_Event -= new Action(Change_Routes_Event);

            int indexVariant = GetIndexSelected_Variant();

            // The old view is kept so that a cancelled selection can restore it and reattach the
            // handler.
            PatternView patternViewTmp = _patternView;

            _patternView = new PatternView();
            SelectionPattern_Form form = new SelectionPattern_Form(TypePattern.Routes, _patternView);
            form.ShowDialog();
            if (form.Cansel)
            {
                _patternView = patternViewTmp;
                _patternView.Change_Routes_Event += new Action(Change_Routes_Event);
                return;
            }

            // Everything below assumes the user confirmed a pattern in the selection dialog.
            _patternView.IpAddressSetNormal();

            // An incaps node is kept as the last child of its variant, so here it is taken out and
            // appended again after the new route node.
            bool isExistIncaps = IsExistIncaps(indexVariant);
            PatternSave patternTmp = null;
            string patternNameTmp = "";

            if (isExistIncaps)
            { //Необходимо сохранить узел с неисправностями и добавить его в конец. Событие на нажатии и изменении выбранного элемента - убрать
                // Reading the last child as the incaps node relies on the rule that it is kept
                // last.
                TreeListNode nodeOldVariant = treeList_SomeRoute.Nodes[indexVariant];
                TreeListNode nodeOldRoute = nodeOldVariant.Nodes[nodeOldVariant.Nodes.Count - 1];
                patternTmp = nodeOldRoute.Tag as PatternSave;
                patternNameTmp = nodeOldRoute.GetValue(0) as string;

                // Focus-change handling is switched off while the node is removed, so that
                // TreeList1_FocusedNodeChanged does not run for a focus shift caused by the
                // removal itself.
                treeList_SomeRoute.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(TreeList1_FocusedNodeChanged);
                treeList_SomeRoute.Nodes.Remove(nodeOldRoute);
                treeList_SomeRoute.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(TreeList1_FocusedNodeChanged);
            }

            var pattern = new PatternSave();
            var pm = new PatternMain();
            // The adapter filled from the pattern view is the single source for the frames, mask,
            // identification and generated name of the new pattern.
            var adapter = _patternView.SetAdapter(new Adapter());
            pattern.frames = pm.GetNewFrame(false, adapter);
            pattern.mask = pm.GetMask(adapter);
            pattern.identificationLocal = pm.GetIdentification(adapter);


            // The element at index 8 of each frame is collected and passed with adapter.ID to
            // build the caption of the new node.
            var commandsList = new List<string>();
            for (int i = 0; i < pattern.frames.Count; i++)
                commandsList.Add(pattern.frames[i][8]);
            string name = pm.GetDescription_newPattern(commandsList, adapter.ID);

            pattern.type = TypeNode.route;

            TreeListNode nodeRoute = treeList_SomeRoute.AppendNode(new object[] { name }, treeList_SomeRoute.Nodes[indexVariant]);
            nodeRoute.Tag = pattern;

            DevExpress.XtraTab.XtraTabControl a = _patternView.GetXtraTabControl();

            // panel12 holds at most the tab control of the current pattern view, so any previous
            // one is removed first.
            if (panel12.Controls.Count != 0)
                panel12.Controls.Clear();
            panel12.Controls.Add(a);


            if (isExistIncaps)
            {
                TreeListNode nodeIncaps = treeList_SomeRoute.AppendNode(new object[] { patternNameTmp }, treeList_SomeRoute.Nodes[indexVariant]);
                nodeIncaps.Tag = patternTmp;
            }

            treeList_SomeRoute.EndUnboundLoad();

            // Worked example: a variant with children [R1, I] becomes [R1, R2, I] after the add,
            // Count - 1 = 2 is decremented to 1, and focus lands on the new R2 rather than on the
            // re-added incaps node.
            int newIndexSelectedVariant = GetIndexSelected_Variant();
            int indexLastPatternInVariant = treeList_SomeRoute.Nodes[newIndexSelectedVariant].Nodes.Count - 1;
            if (isExistIncaps)
                indexLastPatternInVariant--;

            treeList_SomeRoute.SetFocusedNode(treeList_SomeRoute.Nodes[newIndexSelectedVariant].Nodes[indexLastPatternInVariant]);

            // The handler is attached to the new pattern view only after the tree and panel are
            // updated.
            _patternView.Change_Routes_Event += new Action(Change_Routes_Event);
        }

        //Удалить шаблон
        private void RemovePatternButton_Click(object sender, EventArgs e)
        {
            TreeListNode node = treeList_SomeRoute.FocusedNode;
            treeList_SomeRoute.Nodes.Remove(node);
        }

        /// <summary>
        /// Scans the children of the given variant and reports whether any Tag has type incaps or
        /// unknownIncaps. Every child must carry a PatternSave Tag for the type check to work.
        /// </summary>
        private bool IsExistIncaps(int indexSelectedVariant)
        {
            int count = treeList_SomeRoute.Nodes[indexSelectedVariant].Nodes.Count;
            for (int i = 0; i < count; i++)
            {
                TreeListNode node = treeList_SomeRoute.Nodes[indexSelectedVariant].Nodes[i];

                PatternSave pt = node.Tag as PatternSave;
                if (pt.type == TypeNode.incaps || 
                    pt.type == TypeNode.unknownIncaps)
                    return true;
            }
            return false;
        }

        //Добавить неисправности
        private void AddIncapsButton_Click(object sender, EventArgs e)
        {
            // The same swap is used as for routes: detach from the old view, open the selection
            // dialog with a fresh view, and restore the old view on cancel.
            _patternView.Change_Incaps_Event -= new Action(Change_Incaps_Event);

            PatternView patternViewTmp = _patternView;

            _patternView = new PatternView();
            SelectionPattern_Form form = new SelectionPattern_Form(TypePattern.Incaps, _patternView);
            form.ShowDialog();
            if (form.Cansel)
            {
                _patternView = patternViewTmp;
                _patternView.Change_Incaps_Event += new Action(Change_Incaps_Event);
                return;
            }

            int indexVariant = GetIndexSelected_Variant();

            PatternSave pattern = new PatternSave();
            var pm = new PatternMain();
            var adapter = _patternView.SetAdapter(new Adapter());
            pattern.frames = pm.GetNewFrame(false, adapter);
            pattern.mask = pm.GetMask(adapter);
            pattern.identificationLocal = pm.GetIdentification(adapter);
            // Unlike a route pattern, an incaps pattern also stores its description block and
            // code, which SaveRoute copies into _sett per variant.
            pattern.incapsBlock = pm.GetDescription_Incaps(adapter);
            pattern.codeIncaps = pm.GetCodeIncaps(adapter);
            var commandsList = new List<string>();
            for (int i = 0; i < pattern.frames.Count; i++)
                commandsList.Add(pattern.frames[i][8]);
            string name = pm.GetDescription_newPattern(commandsList, adapter.ID);

            // The incaps node is appended last in the variant, which keeps the ordering that
            // AddPatternButton_Click and RemoveIncapsButton_Click depend on.
            TreeListNode node = treeList_SomeRoute.AppendNode(new object[] { name }, treeList_SomeRoute.Nodes[indexVariant]);
            pattern.type = TypeNode.incaps;
            node.Tag = pattern;

            if (panel12.Controls.Count != 0)
                panel12.Controls.Clear();
            panel12.Controls.Add(_patternView.GetXtraTabControl());


            treeList_SomeRoute.EndUnboundLoad();

            // The freshly appended incaps node is the last child, so it gets the focus.
            int indexLastIncapsInVariant = treeList_SomeRoute.Nodes[indexVariant].Nodes.Count - 1;

            treeList_SomeRoute.SetFocusedNode(treeList_SomeRoute.Nodes[indexVariant].Nodes[indexLastIncapsInVariant]);

            _patternView.Change_Incaps_Event += new Action(Change_Incaps_Event);

        }

        //Удалить неисправности
        private void RemoveIncapsButton_Click(object sender, EventArgs e)
        {
            int indexVariant = GetIndexSelected_Variant();
            // The last child of the selected variant is removed on the rule that the incaps node
            // is kept last.
            int index = treeList_SomeRoute.Nodes[indexVariant].Nodes.Count - 1;
            TreeListNode node = treeList_SomeRoute.Nodes[indexVariant].Nodes[index];
            treeList_SomeRoute.Nodes.Remove(node);
            
            // Only one incaps node is handled per variant, so after the removal the buttons switch
            // back to allow adding one.
            RemoveIncapsButton.Enabled = false;
            AddIncapsButton.Enabled = true;
        }

        private void ShowFramesButton_Click(object sender, EventArgs e)
        {
            // The Map singleton's routes_List is copied before the save and editor run, and copied
            // back at the end, so the work done in between does not leave it changed.
            Map a = Map.GetInstance();
            List<List<byte>> temp = new List<List<byte>>();
            helper.CopyDoubleListToDoubleList(a.routes_List, temp);

            // The current tree is written to the database first so that the editor form loads the
            // current route state.
            SaveRoute();

            int indexVariant = GetIndexSelected_Variant();

            EditRoutesNameSpace.EditRoutesForm EditRoutesForm = new EditRoutesNameSpace.EditRoutesForm(dbc, RegId, chanel, _indexSelectedRoute, indexVariant);
            EditRoutesForm.ShowDialog();

            // After the editor closes, the route is reloaded from the database into _sett with
            // variant index 0.
            _routeInside.SelectRoute(dbc, RegId, _indexSelectedRoute, ref _sett, 0);

            // Only the first variant is checked here when deciding whether adding an incaps stays
            // enabled.
            if (IsExistIncaps(0))
                AddIncapsButton.Enabled = false;
        
            helper.CopyDoubleListToDoubleList(temp, a.routes_List);
        }

        /// <summary>
        /// Rebuilds _sett from the tree and writes the serialized route for _indexSelectedRoute and
        /// RegId to the database.
        /// </summary>
        private void SaveRoute()
        {
            // A pending global error flag skips exactly one save and is cleared, so the next call
            // saves normally.
            if (data.globalError)
            {
                data.globalError = false;
                return;
            }
            
            chanel = (byte)GetChanelNom(TreeMap.SelectedNode);
                     
            // _sett is reset and then sized to the variant count, so that the arrays indexed by
            // variant below have one slot per variant.
            _sett.noll();

            Translator ta = new Translator();

            int countVariants = treeList_SomeRoute.Nodes.Count;
            _sett.addVariant(countVariants);

            // Patterns are added in tree order with the variant index i, so the order of children
            // in a variant becomes the order of patterns in the saved settings.
            for (int i = 0; i < countVariants; i++)
            {
                PatternSave pattern = treeList_SomeRoute.Nodes[i].Tag as PatternSave;
                _sett.ReOpenVariant[i] = pattern.reOpenRoute;

                int countPatterns = treeList_SomeRoute.Nodes[i].Nodes.Count;
                for (int j = 0; j < countPatterns; j++)
                {
                    TreeListNode node = treeList_SomeRoute.Nodes[i].Nodes[j];
                    PatternSave pt = node.Tag as PatternSave;
                    ta.AddPattern(pt.mask, pt.frames, pt.identificationLocal, ref _sett, i);

                    // For a variant with an incaps node, its code and description block are stored
                    // in the per-variant arrays.
                    if (pt.type == TypeNode.incaps ||
                        pt.type == TypeNode.unknownIncaps)
                    {
                        _sett.CodeIncaps[i] = pt.codeIncaps;
                        _sett.Incaps[i] = pt.incapsBlock;
                    }
                }                
            }

            // The channel number is stored zero-based, so channel 1 from the tree becomes 0.
            _sett.NumberChannel = (int)(chanel - 1);
            List<byte> settings = ta.SetSettings(_sett, TypePattern.Routes);

            RoutesFromDB a = new RoutesFromDB();

            // The settings bytes are turned into a string by helper.ByteArrayToString before
            // storing, and on success the T_Routes collection is reloaded so later lookups see the
            // new data.
            string buff = helper.ByteArrayToString(settings.ToArray());
            if (a.SaveRoute(dbc, _indexSelectedRoute, RegId, buff))
                T_Routes.Reload(); //Обновить XPCollection
            else
                MessageBox.Show("Произошла ошибка при сохранении маршрута в базу данных.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs before TreeMap changes its selection, so edits to the route now shown are saved
        /// before another node replaces it.
        /// </summary>
        private void TreeMap_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode focusedNode = TreeMap.SelectedNode;
            if (focusedNode != null)
                if (focusedNode.Text.IndexOf("Маршрут") > -1) //Сохранение выбранного в данный момент конфига
                {
                    SaveRoute();
                }
        }

        //Выбранный индекс варианта
        private int GetIndexSelected_Variant()
        {
            // Works from the variant caption rather than the node position: if a pattern node is
            // focused its parent is used, the digits are gathered, and one is subtracted. Worked
            // example: "Вариант 3" gives "3", so the index is 2.
            int indexSelectedVariant = 0;

            string s = "";
            string numberRoute = "";

            if (treeList_SomeRoute.FocusedNode.ParentNode != null)
                s = treeList_SomeRoute.FocusedNode.ParentNode.GetDisplayText(0);
            else
                s = treeList_SomeRoute.FocusedNode.GetDisplayText(0);

            char[] c = s.ToCharArray();
            foreach (char z in c)
                if (Char.IsDigit(z))
                    numberRoute += z;

            // Convert.ToInt32 throws if no digits were found, so every variant caption must
            // contain its number.
            indexSelectedVariant = Convert.ToInt32(numberRoute) - 1;

            return indexSelectedVariant;
        }

        /// <summary>
        /// Rebuilds treeList_SomeRoute from a Tree of node names and Tags for the route selected in
        /// TreeMap, whose text becomes the column caption.
        /// </summary>
        private void RouteInside_createTreeEvent(Tree _tree)
        {
            treeList_SomeRoute.Columns[0].Caption = TreeMap.SelectedNode.Text;

            treeList_SomeRoute.BeginUnboundLoad();
            treeList_SomeRoute.ClearNodes();
            int countVariants = _tree.NameNodes.Count;

            // A route with no variants gets a single empty "Вариант 1", and _sett is sized to
            // match, so that SaveRoute and the index lookups have a variant to work with.
            if (countVariants == 0)
            {
                TreeListNode node = treeList_SomeRoute.AppendNode(new object[] { "Вариант 1" }, null); //Создание варианта №1
                PatternSave variant = new PatternSave();
                variant.type = TypeNode.variant;
                variant.reOpenRoute = false;

                _sett.addVariant(1);

                DevExpress.XtraTab.XtraTabControl a = _patternView.GetXtraTabControl();
                // Tab index 5 is selected as the starting page of the pattern view.
                a.SelectedTabPageIndex = 5; //на вкладку напольного дорожного светофора
                if (panel12.Controls.Count == 0)
                    panel12.Controls.Add(a);

                node.Tag = variant;

                // This early exit also ends the unbound load started above.
                treeList_SomeRoute.EndUnboundLoad();
                return;
            }

            for (int i = 0; i < countVariants; i++)
            {
                TreeListNode nodeVariant = treeList_SomeRoute.AppendNode(new object[] { "Вариант " + (i + 1) }, null);
                PatternSave variant = new PatternSave();
                variant.type = TypeNode.variant;
                // The re-open flag per variant is taken from _sett, which must already hold at
                // least as many entries as _tree has variants.
                variant.reOpenRoute = _sett.ReOpenVariant[i];
                nodeVariant.Tag = variant;

                int countPatterns = _tree.NameNodes[i].Count;
                for (int j = 0; j < countPatterns; j++)
                {
                    TreeListNode node = treeList_SomeRoute.AppendNode(new object[] { _tree.NameNodes[i][j] }, nodeVariant);
                    node.Tag = _tree.Tags[i][j];
                }
            }

            treeList_SomeRoute.ExpandAll();

            treeList_SomeRoute.EndUnboundLoad();

            // The focus handler is called directly with null arguments to refresh the dependent
            // controls for the rebuilt tree.
            TreeList1_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// Expert mode adds or removes the " (режим эксперта)" suffix in the title and shows or
        /// hides ShowFramesButton, based on data.ExpertMode.
        /// </summary>
        public void ExpertMode()
        {
            string modeExpert = " (режим эксперта)";
            if (!data.ExpertMode)
            {
                this.Text = this.Text.Replace(modeExpert, string.Empty);
                ShowFramesButton.Visible = false;
            }
            else
            {
                this.Text += modeExpert;
                ShowFramesButton.Visible = true;
            }
        }
        
        private void F_SetConfig_Shown(object sender, EventArgs e)
        {
            ExpertMode();
        }

        private void F_SetConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+N calls helper.expertMode.
            if (e.Control && e.Alt && e.KeyCode == Keys.N) //вкл/выкл режима эксперта
                helper.expertMode();
        }

        private void OpenRouteButton_Click(object sender, EventArgs e)
        {
            // The node name carries a two-character prefix before the numeric key, so "M_12" looks
            // up route 12.
            int rout = int.Parse(TreeMap.SelectedNode.Name.Substring(2));
            SOLLEVO._2RCS_DB.Routes r = T_Routes.Lookup(rout) as SOLLEVO._2RCS_DB.Routes;
            if (r == null)
            {
                MessageBox.Show("Маршрут не найден");
                return;
            }

            // The route index and channel are passed to the dialog through the shared data object
            // rather than through parameters.
            data.indexRoute = r.Idx;
            data.indexChannel = (byte)GetChanelNom(TreeMap.SelectedNode);

            readWriteMemory fd = new readWriteMemory(activity.openRoute, "Открытие " + treeList_SomeRoute.Columns[0].Caption, null);
            fd.ShowDialog();

            // The dialog reports transport or protocol failures through data.codeError, which is
            // checked before any reply is read.
            if (data.codeError != 0)
            {
                MessageBox.Show(ProtocolRCC.InterpretationError(), "Ошибка");
                return;
            }

            // Two replies are expected, and the second holds the result of the open.
            if (data.dataListReadPort.Count == 1)
            {
                MessageBox.Show("Получен только 1 из 2 ответов регистратора.", "Ошибка");
                return;
            }
            
            // A second reply of a single byte is an error code, which is stored in data.codeError
            // so that InterpretationError can describe it.
            if (data.dataListReadPort[1].Length == 1)
            {
                data.codeError = data.dataListReadPort[1][0];
                MessageBox.Show(ProtocolRCC.InterpretationError(), "Ошибка");
                return;
            }

            // A full reply holds status, the zero-based index of the variant that succeeded, and
            // the frame index where opening stopped. Worked example: reply [0, 1, x] reports
            // success with variant 2.
            byte status = data.dataListReadPort[1][0];
            byte n = data.dataListReadPort[1][1];
            byte frame = data.dataListReadPort[1][2];
            data.IndexSuccessVariant = n;

            if (status != 0)
                MessageBox.Show("Код ошибки - " + status.ToString() + "\n" +
                                "Индекс фрейма, на котором маршрут не открылся - " + frame + ".",
                                "Ошибка открытия маршрута", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("Маршрут успешно открыт. Номер успешно выполненного варианта - " + (n + 1), "Результат открытия маршрута", 
                                                                                            MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void CloseRouteButton_Click(object sender, EventArgs e)
        {
            // The same prefix-stripping lookup and shared-data hand-off are used as for opening,
            // but with the closeRoute activity.
            int rout = int.Parse(TreeMap.SelectedNode.Name.Substring(2));
            SOLLEVO._2RCS_DB.Routes r = T_Routes.Lookup(rout) as SOLLEVO._2RCS_DB.Routes;
            if (r == null)
            {
                MessageBox.Show("Внутренняя ошибка конфигуратора.");
                return;
            }

            data.indexRoute = r.Idx;
            data.indexChannel = (byte)GetChanelNom(TreeMap.SelectedNode);

            readWriteMemory fd = new readWriteMemory(activity.closeRoute, "Закрытие " + treeList_SomeRoute.Columns[0].Caption, null);
            fd.ShowDialog();

            if (data.codeError != 0)
            {
                MessageBox.Show(ProtocolRCC.InterpretationError(), "Ошибка");
                return;
            }

            // As with opening, reply two is read only after checking that two replies came back.
            if (data.dataListReadPort.Count == 1)
            {
                MessageBox.Show("Получен только 1 из 2 ответов регистратора.", "Ошибка");
                return;
            }
            if (data.dataListReadPort[1].Length == 1)
            {
                data.codeError = data.dataListReadPort[1][0];
                MessageBox.Show(ProtocolRCC.InterpretationError(), "Ошибка");
                return;
            }

            MessageBox.Show("Маршрут успешно закрыт.");
        }

        private void F_SetConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // notifyClosed is called so that whatever is listening learns the form has closed.
            notifyClosed();
        }

        //Событие перенесения техустройств из одного маршрута в другой
        private void TreeMap_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only nodes of type "F" can be dragged, and their channel is recorded so that
            // drag-over and drop can refuse targets in another channel.
            DefNodeType = GetNodeType(e.Item as TreeNode);
            if (DefNodeType == "F")
            {
                Old_Chanel = GetChanelNom(e.Item as TreeNode);
                // The parent route id is read after DoDragDrop returns; -1 marks a device whose
                // parent is not a route node.
                DoDragDrop(e.Item, DragDropEffects.All);

                if (GetNodeType((e.Item as TreeNode).Parent) == "M")
                    Old_Rout = int.Parse((e.Item as TreeNode).Parent.Name.Substring(2));
                else
                    Old_Rout = -1;
            }
            else
                DoDragDrop(e.Item, DragDropEffects.None);
        }

        private void TreeMap_DragEnter(object sender, DragEventArgs e)
        {
            // # Set OK Drag Effects.
            e.Effect = DragDropEffects.Move;
        }

        private void TreeMap_DragDrop(object sender, DragEventArgs e)
        {
            // A drop is only handled on a channel node "C" or a route node "M" that lies in the
            // same channel as the dragged device.
            DefNodeType = GetNodeType(GetHoveringNode(e.X, e.Y));
            if (DefNodeType == "C" || DefNodeType == "M")
            {
                if (GetChanelNom(GetHoveringNode(e.X, e.Y)) != Old_Chanel)
                {
                    MessageBox.Show("Перетаскиванием физическое устройство можно переносить только внутри одного канала.", "Ошибка");
                    return;
                }

                // # Get The dropping Node.
                TreeNode oobj = GetHoveringNode(e.X, e.Y);

                if (oobj != null)
                {
                    // # Get The Drag & Drop Objects.
                    // # Target = oobj, Source = Data.
                    TreeNode source = e.Data.GetData(typeof(TreeNode)) as TreeNode;

                    int rout = 0;
                    SOLLEVO._2RCS_DB.Routes newRout = null;
                    // On a route target the route record is looked up; on a channel target newRout
                    // stays null, so the device's route link is cleared.
                    if (DefNodeType == "M")
                    {
                        rout = ushort.Parse(oobj.Name.Substring(2));
                        newRout = T_Routes.Lookup(rout) as SOLLEVO._2RCS_DB.Routes;
                        if (newRout == null)
                        {
                            MessageBox.Show("Не найден идентификатор конечного маршрута", "Ошибка");
                            return;
                        }
                    }

                    // The dragged node's name, minus its two-character prefix, is the device key
                    // in T_F_Devices.
                    int drag_id = ushort.Parse(source.Name.Substring(2));
                    SOLLEVO._2RCS_DB.F_devices device = T_F_Devices.Lookup(drag_id) as SOLLEVO._2RCS_DB.F_devices;

                    if (device == null)
                    {
                        MessageBox.Show("Не найден идентификатор переносимого объекта", "Ошибка");
                        return;
                    }

                    // The device is rebound and flagged for redrawing, and the change is committed
                    // before the tree nodes are moved.
                    device.Rout_Id = newRout;
                    device.ToRedraw = true;

                    dbc.Commit();

                    if (source != null)
                    {
                        // The node is detached from its old parent before being added under the
                        // drop target, so it appears only once in the tree.
                        source.Remove();
                        oobj.Nodes.Add(source);
                    }
                }
            }
        }

        private void TreeMap_DragOver(object sender, DragEventArgs e)
        {
            // # Get The Node Under Mouse.
            TreeNode oobj = GetHoveringNode(e.X, e.Y);

            // # Check for  Drop Target & Drop Sourther are Not the Same.
            TreeNode source = e.Data.GetData(typeof(TreeNode)) as TreeNode;

            DefNodeType = GetNodeType(oobj);
            // The drop cursor is shown only over an existing node that is not the dragged one, is
            // in the recorded channel and is a channel or route node, matching the checks in
            // TreeMap_DragDrop.
            if ((oobj != null) && (oobj != source) && (GetChanelNom(oobj) == Old_Chanel) && (DefNodeType == "C" || DefNodeType == "M"))
            {
                e.Effect = DragDropEffects.All;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private TreeNode GetHoveringNode(int screen_x, int screen_y)
        {
            // Drag events give screen coordinates, so they are converted to TreeMap client
            // coordinates before the hit test.
            Point pt = TreeMap.PointToClient(new Point(screen_x, screen_y));

            TreeViewHitTestInfo info = TreeMap.HitTest(pt);
            return info.Node;
        }

        private void gridView1_RowStyle(Object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Only non-negative row handles are styled, so DevExpress group and special rows,
            // which have negative handles, are skipped.
            if (e.RowHandle >= 0)
            {
                // The Flag column's display text is read as a byte: 0 is red, 1 blue, 2 aqua, and
                // any other value keeps the default color.
                switch (Convert.ToByte(View.GetRowCellDisplayText(e.RowHandle, View.Columns.ColumnByFieldName("Flag"))))
                {
                    case 0:
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                        break;
                    case 1:
                        e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        break;
                    case 2:
                        e.Appearance.ForeColor = System.Drawing.Color.Aqua;
                        break;
                }
            }
        }

        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The search button only shows a message.
            MessageBox.Show("поиск");
        }

        private void cb_Vid_Dev_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CreateTreeRP() //Дерево типа Канал-МаршрутПоУмолчанию-Маршрут-Техустройство-Логическое устройство-БД
        {
            // Node names use prefixes P_, F_, L_ and D_ with the record id, and these names are
            // what Nodes.Find matches on below.
            tree_RP.Nodes.Clear();
            TreeNode N;
            N = new TreeNode();
            // "P_0" is the bucket for devices with no reference point, and it is also the node
            // selected at the end.
            N.Name = "P_" + 0;
            N.Text = "Не привязанные к ТУ устройства";
            tree_RP.Nodes.Add(N);
            TreeNode P;
            TreeNode F;
            TreeNode L;
            TreeNode D;
            TreeNode[] obj;
            ushort p_ID;
            ushort p_Pr_ID;


            foreach (RefPoint rp in T_RefPoint)
            {
                p_Pr_ID = (ushort)rp.Id_Parent;
                N = new TreeNode();
                N.Name = "P_" + rp.Id.ToString();
                N.Text = rp.Name;

                // Points with parent 0 are top-level; others are placed under the node found by
                // their parent's id, so parents must be enumerated before their children.
                if (p_Pr_ID == 0) tree_RP.Nodes.Add(N);
                else
                {
                    obj = tree_RP.Nodes.Find("P_" + rp.Id_Parent.ToString(), true);
                    // If the parent is not found exactly once, building stops at once, which also
                    // skips the final expand and selection.
                    if (obj.Length != 1) return;
                    P = obj[0];
                    P.Nodes.Add(N);
                }
            }

            foreach (F_devices o in T_F_Devices)
            {
                F = new TreeNode();
                F.Name = "F_" + o.Id.ToString();
                F.Text = o.FName;

                p_ID = 0;
                // A device without a point goes under "P_0"; otherwise its point is looked up to
                // find the node name.
                if (o.Id_Point != null)
                {
                    RefPoint r = T_RefPoint.Lookup(o.Id_Point.Id) as RefPoint;
                    p_ID = (ushort)r.Id;
                }
                obj = tree_RP.Nodes.Find("P_" + p_ID.ToString(), true);
                if (obj.Length != 1) return;
                P = obj[0];
                
                F.ForeColor = System.Drawing.Color.DodgerBlue;
                P.Nodes.Add(F);

                // All logical devices are scanned for each physical device, and those whose Id_F
                // is this device are added as its children.
                foreach (L_Devices l in T_L_Devices)
                {
                    if (l.Id_F == o)
                    {
                        L = new TreeNode();
                        L.Name = "L_" + l.Id.ToString();
                        L.Text = l.L_Id.Name;
                        L.ForeColor = System.Drawing.Color.Purple;
                        F.Nodes.Add(L);
                        // The database entries of each logical device are loaded by filtering
                        // DB_In_LogDev on Id_LD and shown as "База №" plus their index.
                        XPCollection Tin_logic = dbc.Get_Collection(typeof(DB_In_LogDev), "Id_LD", l.Id.ToString());

                        foreach (DB_In_LogDev DIL in Tin_logic)
                        {
                            D = new TreeNode();
                            D.Name = "D_" + DIL.Id_DB.Id.ToString();
                            D.Text = "База №" + DIL.Id_DB.Idx.ToString();
                            D.ForeColor = System.Drawing.Color.Brown;
                            L.Nodes.Add(D);
                        }
                    }
                }
            }
            tree_RP.ExpandAll();
            // "P_0" always exists because it is added first, so obj[0] is available here.
            obj = tree_RP.Nodes.Find("P_0", true);
            tree_RP.SelectedNode = obj[0];
        }
    }
}
