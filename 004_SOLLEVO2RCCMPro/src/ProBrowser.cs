/*
 * Shows projects, the versions of the focused project and the registrars of the focused version in
 * three grids bound to XPO collections that all share dbc's main session. Focus drives the chain:
 * ProView_FocusedRowChanged filters versions by project and then calls VersView_FocusedRowChanged,
 * which filters registrars by version. Menu handlers create, delete, archive, copy and edit
 * projects and versions. They also start the external configurator and open other dialogs,
 * committing through dbc and reloading the collections. A registrar card can be dragged onto a
 * project card to move it into that project's status-1 version; its Id is kept in moved_RegId
 * between mouse-down and drop.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;

using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCC_MPro
{
    public partial class ProBrowser : Form
    {
        /// <summary>
        /// Supplies the shared session, commits, Get_Collection and Get_MaxId queries and version
        /// operations; it is also passed on to every child dialog opened from here.
        /// </summary>
        DBMClass dbc;
        /// <summary>
        /// Written in RegView_MouseDown and read in Progrid_DragDrop; it keeps the last dragged Id
        /// after the drop ends.
        /// </summary>
        private string moved_RegId;

        public ProBrowser(DBMClass _dbc)
        {
            InitializeComponent();
            // dbc is only stored here; sessions are not bound until Load, so no collection may be
            // loaded before the form loads.
            dbc = _dbc;
        }

        private void ProBrowser_Load(object sender, EventArgs e)
        {
            // All four collections use one session, so objects from Lookup, new objects and
            // dbc.Commit all refer to the same identity map; this must happen before the Load
            // calls below.
            c_Users.Session = c_Projects.Session = c_Vers.Session = c_Regs.Session = dbc._MainSession;
            // One sorting instance, by Id ascending, is shared by projects and registrars.
            SortingCollection sc = new SortingCollection();
            sc.Add(new SortProperty("Id", DevExpress.Xpo.DB.SortingDirection.Ascending));
            SortingCollection sv = new SortingCollection();
            // Versions are shown by Idx descending, newest first, replacing the designer's Id
            // ascending sort.
            sv.Add(new SortProperty("Idx", DevExpress.Xpo.DB.SortingDirection.Descending));
            c_Projects.Sorting = sc;
            c_Vers.Sorting = sv;
            c_Regs.Sorting = sc;
            // Users are loaded first so m_NewProj_Click can look up the owner by key.
            c_Users.Load();
            c_Projects.Load();
            c_Vers.Load();
            c_Regs.Load();
            ProView.CardCaptionFormat = "Проект: {1}";
            RegView.CardCaptionFormat = "Серийный номер: {1}";
        }


        //=================================================================================
        private void ProView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The Id column is not visible on the card but stays bound, so its value can be read
            // as the key for Lookup.
            object _id = ProView.GetRowCellValue(ProView.FocusedRowHandle, ProView.Columns["Id"]);
            Projects pt = (Projects)c_Projects.Lookup(_id);
            if (pt != null)
            {
                // The criteria text is built by concatenation; for project Id 7 it becomes
                // "Id_Proj=7", comparing the reference property to the key.
                CriteriaOperator crit = CriteriaOperator.Parse("Id_Proj=" + pt.Id.ToString());
                c_Vers.Criteria = crit;
            }
            // Called directly so the registrar list follows whatever version is focused after the
            // version list is refiltered.
            VersView_FocusedRowChanged(sender, e);
        }
        //================================================================================
        private void Progrid_DoubleClick(object sender, EventArgs e)
        {
            // The handler does nothing when no project card is focused. It is also used by the
            // "edit name/note" menu item.
            object _id = ProView.GetRowCellValue(ProView.FocusedRowHandle, ProView.Columns["Id"]);
            Projects ppr = (Projects)c_Projects.Lookup(_id);
            if (ppr == null) return;
            // The dialog is prefilled with the current name and note; the fields are read back
            // after it closes.
            F_ProEdit fe = new F_ProEdit();
            fe.ProName.Text = ppr.Name;
            fe.ProDesc.Text = ppr.Prim;
            fe.ShowDialog();
            if (fe.DialogResult == DialogResult.OK)
            {
                // Only a real change is saved and committed, so pressing OK without edits writes
                // nothing.
                if (fe.ProName.Text != ppr.Name || fe.ProDesc.Text != ppr.Prim)
                {
                    ppr.Name = fe.ProName.Text;
                    ppr.Prim = fe.ProDesc.Text;
                    ppr.Save();
                    dbc.Commit();
                }
            }
        }
        //================================================================================
        private void VersView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            object _id = VersView.GetRowCellValue(VersView.FocusedRowHandle, VersView.Columns["Id"]);
            Proj_Versions pv = (Proj_Versions)c_Vers.Lookup(_id);
            if (pv != null)
            {
                // For version Id 12 the filter is "Id_ProjVers=12".
                CriteriaOperator crit = CriteriaOperator.Parse("Id_ProjVers=" + pv.Id.ToString());
                c_Regs.Criteria = crit;
            }
            // With no version focused (a project without versions) no registrar is listed: Id is the key and never null.
            else c_Regs.Criteria = CriteriaOperator.Parse("Id is null");
        }
        //================================================================================
        private void m_NewProj_Click(object sender, EventArgs e)
        {
            // If an InputString form is already open the prompt is skipped and nn stays empty, so
            // the project gets an empty name.
            string nn=string.Empty;
            if (Application.OpenForms["InputString"] == null)
            {
                InputString In = new InputString();
                In.Text = "Задайте имя проекта";
                In.RezultValue.Text = "Новый проект";
                In.ShowDialog();
                if (In.DialogResult == DialogResult.OK) nn = In.RezultValue.Text;
                else return;
            }
            int M_i;
            // Keys are assigned by hand as the current maximum plus one; with a maximum of 5 the
            // new project gets Id 6.
            M_i = dbc.Get_MaxId(typeof(Projects), "Id", false) + 1;
            Projects npr = new Projects(dbc._MainSession);
            npr.Id = M_i;
            npr.Name = nn;
            // Owner is looked up by key in c_Users: the default user when set, otherwise a fixed
            // account key.
            if (dbc._DefUser == "") npr.Owner = (Users)c_Users.Lookup("Аргоадмин");
            else npr.Owner = (Users)c_Users.Lookup(dbc._DefUser);
            // The project is saved and committed before the first version refers to it, then
            // reloaded from the database.
            npr.Save();
            c_Projects.Add(npr);
            dbc.Commit();
            npr.Reload();
            // Status with Id 1 is the state the other handlers treat as working (configurator,
            // drag target, copy check); cstatus[0] requires that row to exist.
            XPCollection cstatus = dbc.Get_Collection(typeof(Status),"Id","1");
            // The version gets its own maximum-plus-one Id and Idx 1, making it version 1 of the
            // new project.
            M_i = dbc.Get_MaxId(typeof(Proj_Versions), "Id", false) + 1;
            Proj_Versions nv = new Proj_Versions(dbc._MainSession);
            nv.Id = M_i;
            nv.Idx = 1;
            nv.Id_Proj = npr;
            nv.Date_Create = DateTime.Now;
            nv.Date_LastUpdate = DateTime.Now;
            nv.Status = (Status)cstatus[0];
            nv.Save();
            c_Vers.Add(nv);
            dbc.Commit();
            // Both new objects were added to the collections, but a full reload reapplies filters
            // and sorting.
            ReLoadAll();
        }
        //=================================================================================
        private void ReLoadAll()
        {
            // Criteria are kept, so each grid still shows the same project or version filter after
            // reload.
            c_Projects.Reload();
            c_Vers.Reload();
            c_Regs.Reload();
        }

        //=================================================================================
        private void m_DelProj_Click(object sender, EventArgs e)
        {
            object _id = ProView.GetRowCellValue(ProView.FocusedRowHandle, ProView.Columns["Id"]);
            Projects pt = (Projects)c_Projects.Lookup(_id);
            if (pt == null) return;
            if (MessageBox.Show("Удалить выбранный проект <" + pt.Name + ">?", "Удаление проекта", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Before the project is deleted, each registrar of each version is detached: DB
                // rows stop pointing at its timetables, and its timetables and reset-device rows
                // are deleted.
                XPCollection versions =  dbc.Get_Collection(typeof(Proj_Versions), "Id_Proj", pt.Id.ToString());
                foreach (Proj_Versions vers in versions)
                {
                    XPCollection regs =  dbc.Get_Collection(typeof(Regs), "Id_ProjVers", vers.Id.ToString());
                    foreach (Regs pr in regs)
                    {
                        XPCollection opr = dbc.Get_Collection(typeof(TimeTable), "Reg_Id", pr.Id.ToString());
                        foreach (TimeTable tt in opr)
                        {
                            XPCollection db = dbc.Get_Collection(typeof(DB), "Id_Table_opr", tt.Id.ToString());
                            foreach (DB dd in db)
                                dd.Id_Table_opr = null;
                        }
                        // Deleting the whole timetable collection happens only after all DB rows
                        // that referenced those timetables have been cleared.
                        dbc._MainSession.Delete(opr);
                        XPCollection reset_dev = dbc.Get_Collection(typeof(ResetCommDevices), "Reg_Id", pr.Id.ToString());
                        dbc._MainSession.Delete(reset_dev);
                        // Device rows are kept but lose their point and route references.
                        XPCollection dev = dbc.Get_Collection(typeof(F_devices), "Reg_Id", pr.Id.ToString());
                        foreach (F_devices dv in dev)
                        {
                            if (dv.Id_Point != null) dv.Id_Point = null;
                            if (dv.Rout_Id != null) dv.Rout_Id = null;
                        }
                        pr.Id_Point = null;
                        // Commits once per registrar, so a failure partway leaves earlier
                        // registrars already detached.
                        dbc.Commit();
                    }
                }
                pt.Delete();
                dbc.Commit();
                // The identity map is dropped so the reloads below read fresh objects instead of
                // cached ones for deleted rows.
                dbc._MainSession.DropIdentityMap();
                c_Projects.Reload();
                c_Vers.Reload();
                c_Regs.Reload();
            }
        }
         //=================================================================================
        private void m_StartCfg_Click(object sender, EventArgs e)
        {
            object _id = VersView.GetRowCellValue(VersView.FocusedRowHandle, VersView.Columns["Id"]);
            Proj_Versions pv = (Proj_Versions)c_Vers.Lookup(_id);
            if (pv == null) return;
            // Any status other than 1 needs confirmation before opening.
            if (pv.Status.Id != 1)
                if (MessageBox.Show("ВЫбранная версия имеет статус только для чтения. Все равно открыть?", "Запуск конфигуратора", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // A relative name, so File.Exists and Process.Start resolve it against the current
            // working directory.
            string cfg = "SOLLEVO.2RCS_Cfg.exe";
            // Arguments take the form "PVersId=12 UserName=" followed by the default user; an
            // empty default user leaves UserName with no value.
            if (File.Exists(cfg))
                Process.Start(cfg, "PVersId=" + pv.Id.ToString()+ " UserName="+dbc._DefUser);
            else MessageBox.Show("Не удалось найти исполняемый файл конфигуратора " + cfg, "Запуск конфигуратора");
        }

        //=================================================================================
        private void m_MapComp_Click(object sender, EventArgs e)
        {
            // The focused registrar is read before its criteria are cleared, while the grid still
            // shows its card.
            object _id = RegView.GetRowCellValue(RegView.FocusedRowHandle, RegView.Columns["Id"]);
            Regs pr = (Regs)c_Regs.Lookup(_id);
            CriteriaOperator f;
            // Both filters are saved and cleared so the collections hold every version and
            // registrar of every project; finally restores them even if tree building throws.
            f = c_Regs.Criteria;
            CriteriaOperator v;
            v = c_Vers.Criteria;
            c_Regs.Criteria = null;
            c_Vers.Criteria = null;
            F_MapCompare rr = new F_MapCompare(dbc);
            try
            {
                // The same tree is built twice, once for each side of the comparison dialog.
                for (int k = 0; k < 2; k++)
                {
                    TreeView T;
                    if (k == 0) T = rr.T_Left; else T = rr.T_Right;
                    foreach (Projects prj in c_Projects)
                    {
                        TreeNode node1 = new TreeNode();
                        node1.Text = prj.Name;
                        node1.ForeColor = Color.Blue;
                        // Node names use prefixes P_, V_ and R_ plus the Id, so parents are found
                        // by name: version 12 of project 3 hangs under Nodes["P_3"] as "V_12".
                        node1.Name = "P_" + prj.Id.ToString();
                        T.Nodes.Add(node1);
                    }
                    foreach (Proj_Versions vv in c_Vers)
                    {
                        // Versions without a project and registrars without a version or project
                        // are skipped, because their parent node would not exist.
                        if (vv.Id_Proj == null) continue;
                        TreeNode node2 = new TreeNode();
                        node2.ForeColor = Color.Green;
                        node2.Name = "V_" + vv.Id.ToString();
                        node2.Text = "Версия " + vv.Idx.ToString() + " (" + vv.Status.Name + ")";
                        TreeNode node = T.Nodes["P_" + vv.Id_Proj.Id.ToString()];
                        node.Nodes.Add(node2);
                    }
                    foreach (Regs rp in c_Regs)
                    {
                        if (rp.Id_ProjVers == null || rp.Id_ProjVers.Id_Proj == null) continue;
                        TreeNode node3 = new TreeNode();
                        node3.ForeColor = Color.Black;
                        node3.Name = "R_" + rp.Id.ToString();
                        node3.Text = "Регистратор с/н: "+rp.SN.ToString();
                        TreeNode node = T.Nodes["P_"+rp.Id_ProjVers.Id_Proj.Id.ToString()].Nodes["V_"+rp.Id_ProjVers.Id.ToString()];
                        node.Nodes.Add(node3);
                    }
                }
                // Preselects the focused registrar on the left when a registrar card is
                // focused.
                if (pr != null)
                    rr.T_Left.SelectedNode = rr.T_Left.Nodes["P_" + pr.Id_ProjVers.Id_Proj.Id.ToString()].Nodes["V_" + pr.Id_ProjVers.Id.ToString()].Nodes["R_" + pr.Id.ToString()];
                // The right tree starts on the first project node, which requires at least one
                // project in c_Projects.
                rr.T_Right.SelectedNode = rr.T_Right.Nodes[0];
                rr.ShowDialog();
            }
            finally
            {
                c_Vers.Criteria = v;
                c_Regs.Criteria = f;
            }
        }

        private void RegView_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Card.ViewInfo.CardHitInfo hitInfo = RegView.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // Only a left press on a card starts a drag; presses on captions or empty space do
            // nothing.
            if (e.Button == MouseButtons.Left && hitInfo.HitTest == DevExpress.XtraGrid.Views.Card.ViewInfo.CardHitTest.Card)  
            {
                moved_RegId = RegView.GetRowCellValue(hitInfo.RowHandle, RegView.Columns["Id"]).ToString();
                // The Id string is the drag payload, but the drop handler reads moved_RegId
                // instead of the dragged data.
                Regsgrid.DoDragDrop(moved_RegId, DragDropEffects.Move);
            }
        }

        private void Progrid_DragOver(object sender, DragEventArgs e)
        {
            // Any drag over the project grid is accepted as a move; checks happen on drop.
            e.Effect = DragDropEffects.Move;
        }

        private void Progrid_DragDrop(object sender, DragEventArgs e)
        {
            // Drop coordinates come in screen space and are converted to grid client space before
            // hit testing.
            Point p = Progrid.PointToClient(new Point(e.X, e.Y));
            DevExpress.XtraGrid.Views.Card.ViewInfo.CardHitInfo hitInfo = ProView.CalcHitInfo(p);
            // A drop outside any card only reports the coordinates and hit-test result.
            if (!hitInfo.InCard)
            {
                MessageBox.Show("X=" + e.X.ToString() + " Y=" + e.Y.ToString()+"  "+hitInfo.HitTest.ToString());
            }
            else
            {
                String _Target_Id = ProView.GetRowCellValue(hitInfo.RowHandle, ProView.Columns["Id"]).ToString();
                int Target_Id = Convert.ToInt32(_Target_Id);
                // The target project is queried again by Id and exactly one match is required.
                XPCollection scoll = dbc.Get_Collection(typeof(Projects), "Id", Target_Id.ToString());
                Projects ptarget=null;
                if (scoll.Count != 1) MessageBox.Show("Неправильно определен целевой проект");
                else
                {
                    ptarget = (Projects)scoll[0];
                    // The target must have exactly one version with status 1; zero or several both
                    // stop the move.
                    XPCollection vcoll = dbc.Get_Collection(typeof(Proj_Versions), "Id_Proj=" + ptarget.Id.ToString()+"and Status=1");
                    Proj_Versions v = null;
                    if (vcoll.Count != 1) MessageBox.Show("У целевого проекта нет рабочей версии");
                    else
                    {
                        v = (Proj_Versions)vcoll[0];
                        XPCollection rcoll = dbc.Get_Collection(typeof(Regs), "Id", moved_RegId);
                        Regs reg = null;
                        if (rcoll.Count != 1) MessageBox.Show("Неправильно определен переносимый регистратор");
                        else
                        {
                            reg = (Regs)rcoll[0];
                            // A registrar is not moved to another version of its own project.
                            if (reg.Id_ProjVers.Id_Proj == v.Id_Proj) MessageBox.Show("Нельзя перенести регистратор внутри одного проекта");
                            else
                            {
                                // A registrar with the same serial number already in the target
                                // working version blocks the move.
                                XPCollection rscoll = dbc.Get_Collection(typeof(Regs), "Id_ProjVers=" + v.Id.ToString()+"and SN="+reg.SN.ToString());
                                if(rscoll.Count>0)MessageBox.Show("В целевом проекте уже есть регистратор с таким серийным номером");
                                else
                                {
                                    if (MessageBox.Show("Перенести регистратор с с/н " + reg.SN.ToString() + " в проект <" + ptarget.Name + ">?", "Перенос регистратора", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                                    // The move only reassigns the version reference; the target
                                    // version's modification date is stamped and committed in one
                                    // step.
                                    reg.Id_ProjVers = v;
                                    v.Date_LastUpdate = DateTime.Now;
                                    dbc.Commit();
                                    // Focusing the target card lets ProView_FocusedRowChanged show
                                    // its versions and the moved registrar.
                                    ProView.FocusedRowHandle = hitInfo.RowHandle;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void m_VersToArc_Click(object sender, EventArgs e)
        {
            object _id = VersView.GetRowCellValue(VersView.FocusedRowHandle, VersView.Columns["Id"]);
            Proj_Versions pv = (Proj_Versions)c_Vers.Lookup(_id);
            if (pv == null) return;
            // Status 2 is the archived state; archiving again is refused.
            if (pv.Status.Id == 2)
            {
                MessageBox.Show("Текущая версия уже имеет статус архивной");
                return;
            }
            // A version with no registrars cannot be archived.
            XPCollection COLL_r = dbc.Get_Collection(typeof(Regs), "Id_ProjVers", pv.Id.ToString());
            if (COLL_r.Count == 0)
            {
                MessageBox.Show("В текущей версии нет регистраторов");
                return;
            }
            // Despite its name, the flag becomes true when at least one registrar has IsCompil
            // false, and then asks for confirmation.
            bool pr_act_map = false;
            foreach (Regs R in COLL_r)
            {
                if (!R.IsCompil) pr_act_map = true;
            }
            if (pr_act_map)
            {
                if ( MessageBox.Show("В версии есть регистраторы с НЕ актуальным мапом. Все равно продолжить?", "Архивирование версии проекта", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            }
            // MakeVersRO reports success as a bool; only a message is shown and no collection is
            // reloaded here.
            if (dbc.MakeVersRO(pv))             
                MessageBox.Show("Версия помечена как архивная.");
            else
                MessageBox.Show("Не получилось сделать версию архивной.");
        }

        private void m_Pro_Users_Click(object sender, EventArgs e)
        {
            object _id = ProView.GetRowCellValue(ProView.FocusedRowHandle, ProView.Columns["Id"]);
            Projects pt = (Projects)c_Projects.Lookup(_id);
            // pt is passed as found and is null when no project card is focused.
            F_Proj_Users FU = new F_Proj_Users(dbc, pt);
            FU.ShowDialog();
        }

        private void m_CopyVersInWork_Click(object sender, EventArgs e)
        {
            object _id = VersView.GetRowCellValue(VersView.FocusedRowHandle, VersView.Columns["Id"]);
            if (_id == null) return;
            // c_Vers is filtered to the focused project, so only that project's versions are
            // checked for status 1.
            foreach (Proj_Versions pv in c_Vers)
            {
                if (pv.Status.Id == 1)
                {
                    MessageBox.Show("В проекте уже есть версии со статусом <В работе>. Сначала переведите их в архивное состояние.");
                    return;
                }
            }
            Proj_Versions cv = (Proj_Versions)c_Vers.Lookup(_id);
            if (cv == null)
            {
                MessageBox.Show("Возникли проблемы в определении версии.");
                return;
            }

            if (MessageBox.Show("Скопировать текущую версию и сделать ее рабочей?", "Копирование версии проекта", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The second argument is passed as null; false means the copy was created only in
            // part.
            if (dbc.CopyVersInWork(cv, null))
                MessageBox.Show("Новая версия создана без ошибок в полном объеме.");
            else
                MessageBox.Show("Возникли проблемы в создании новой версии. Версия создана в неполном объеме.");
            // Only versions are reloaded, so the new version appears in the list.
            c_Vers.Reload();
        }

        private void m_DelVers_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Удалить текущую версию?", "Удаление версии проекта", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The confirmation comes before the lookup; nothing is deleted if no version is focused.
            object _id = VersView.GetRowCellValue(VersView.FocusedRowHandle, VersView.Columns["Id"]);
            Proj_Versions vers = (Proj_Versions)c_Vers.Lookup(_id);
            if (vers == null) return;
            XPCollection regs = dbc.Get_Collection(typeof(Regs), "Id_ProjVers", vers.Id.ToString());
            foreach (Regs pr in regs)
            {
                // Here DB rows are found by registrar directly and their timetable references
                // cleared before the timetables are deleted.
                XPCollection opr = dbc.Get_Collection(typeof(DB), "Reg_Id", pr.Id.ToString());
                foreach (DB dd in opr)
                    if (dd.Id_Table_opr != null) dd.Id_Table_opr = null;
                XPCollection tt = dbc.Get_Collection(typeof(TimeTable), "Reg_Id", pr.Id.ToString());
                dbc._MainSession.Delete(tt);
                XPCollection dev = dbc.Get_Collection(typeof(F_devices), "Reg_Id", pr.Id.ToString());
                foreach (F_devices dv in dev)
                {
                    if (dv.Id_Point != null) dv.Id_Point = null;
                    if (dv.Rout_Id != null) dv.Rout_Id = null;
                }
                pr.Id_Point = null;
                // Commits once per registrar, as in project deletion.
                dbc.Commit();
            }
            vers.Delete();
            dbc.Commit();
            // Cached objects are dropped before reloading so the deleted version and its links are
            // not shown from memory.
            dbc._MainSession.DropIdentityMap();
            c_Projects.Reload();
            c_Vers.Reload();
            c_Regs.Reload();
        }
        //=================================================================================
        private void m_ExpImpPro_Click(object sender, EventArgs e)
        {
        object _id=ProView.GetRowCellValue(ProView.FocusedRowHandle,ProView.Columns["Id"]);
        Projects p = (Projects)c_Projects.Lookup(_id);
        // p is null when no project card is focused; the dialog receives it as found.
        F_ExpImp f = new F_ExpImp(dbc,p);
        f.ShowDialog();
        }

        //=================================================================================
        private void Versgrid_DoubleClick(object sender, EventArgs e)
        {
        // Also bound to the version menu's edit item; nothing happens when no version is focused.
        object _id=VersView.GetRowCellValue(VersView.FocusedRowHandle,VersView.Columns["Id"]);
        Proj_Versions pv = (Proj_Versions)c_Vers.Lookup(_id);
        if (pv == null) return;
        F_VersEdit fe = new F_VersEdit();
        fe.memoEdit1.Text = pv.Prim;
        fe.ShowDialog();
        if (fe.DialogResult == DialogResult.OK)
        {
            // The note is saved and committed only if the text actually changed.
            if (fe.memoEdit1.Text != pv.Prim)
            {
                pv.Prim = fe.memoEdit1.Text;
                pv.Save();
                dbc.Commit();
            }
        }
        }

}
}
