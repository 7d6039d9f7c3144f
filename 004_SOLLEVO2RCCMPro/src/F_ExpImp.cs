/*
 * Moves one project version between the connected database and an external database the user
 * picks. The constructor stores the given connection and current project, and Load fills the left
 * panel and T_Left from that connection. The select button opens the second connection and fills
 * T_Right. Both trees name their nodes "P_<id>" for projects, "V_<id>" for versions and "P_0" for
 * a new project. Export and import parse these names back to find the source version and the
 * target project.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLLEVO._2RCS_DB;
using DevExpress.Xpo;

namespace SOLLEVO._2RCC_MPro
    {
    public partial class F_ExpImp : Form
        {
        /// <summary>
        /// Connection passed in by the caller. It fills the left group and T_Left, is the source
        /// for exports and is the target for imports.
        /// </summary>
        DBMClass dbc_in;
        /// <summary>
        /// Second connection, set up and opened in b_Db_out_select_Click. Its data goes to the
        /// right group and T_Right.
        /// </summary>
        DBMClass dbc_out;

        /// <summary>
        /// Project that the left tree selects when the form loads.
        /// </summary>
        Projects curPro;

        public F_ExpImp(DBMClass _dbc, Projects _curPro)
            {
            InitializeComponent();
            dbc_in = _dbc;
            dbc_out = new DBMClass(false);
            curPro = _curPro;
            }

        private void F_ExpImp_Load(object sender, EventArgs e)
            {
            dbc_TypeDB.Text = dbc_in._DBType;
            dbc_dbname.Text = dbc_in._InitialCatalog;

            // Export is the default operation. The run button caption is set in
            // radioGroup1_SelectedIndexChanged when this index changes.
            rg_OperSelector.SelectedIndex = 0;

            dbc_serv_label.Visible = dbc_serv.Visible = dbc_in._DBType != "MSACCESS" ? true : false;               // Сервер только актуальен для MSSQL
            if (dbc_in._DBType != "MSACCESS") dbc_serv.Text = dbc_in._DataSource;         

            // Passing a non-null project makes CreateTree draw into T_Left and select that
            // project's node.
            CreateTree(dbc_in, curPro);
            }

        private void b_Db_out_select_Click(object sender, EventArgs e)
            {
            dbc_out.SettingConnection();
            if (dbc_out.Connect2DB(false))                                  // Подключаемся к внешней БД, если получилось, то покажем данные и селектор операций
                {
                out_TypeDB.Text = dbc_out._DBType;
                out_dbname.Text = dbc_out._InitialCatalog;
                out_TypeDB.Visible = out_dbname.Visible = out_lab2.Visible = out_lab1.Visible = true;

                out_serv.Visible = out_lab3.Visible = dbc_out._DBType != "MSACCESS" ? true : false;           // Сервер только актуальен для MSSQL
                if (dbc_out._DBType != "MSACCESS") out_serv.Text = dbc_out._DataSource;
                
                // The run button becomes visible only here, so no export or import can start until
                // an external connection succeeds.
                b_RunOper.Visible = true;

                // A null project makes CreateTree draw into T_Right and select its first node.
                CreateTree(dbc_out, null);
                }
            else
                {
                // On failure every external field and the run button are hidden again, so controls
                // from an earlier successful connection do not stay usable.
                out_serv.Visible = out_lab3.Visible = out_TypeDB.Visible = out_dbname.Visible = out_lab2.Visible = out_lab1.Visible = b_RunOper.Visible = false;
                MessageBox.Show("Не получилось подключиться к внешней базе данных.", "Экспорт/импорт проектов");
                }
            }

        /// <summary>
        /// Builds a project/version tree for one connection. The target view is T_Left when cPro is
        /// given and T_Right when it is null, so callers pick the side through that argument.
        /// </summary>
        private void CreateTree(DBMClass cdbc, Projects cPro)
            {
            XPCollection Pros = new XPCollection(cdbc._MainSession, typeof(Projects));
            XPCollection Vers = new XPCollection(cdbc._MainSession, typeof(Proj_Versions));

            TreeNode ftn, n1;
            TreeView curTree;
            
            if (cPro != null) curTree = T_Left; else curTree = T_Right;

            curTree.Nodes.Clear();
            // Projects are added first so that each version can find its parent by node key. The
            // key "P_" + Id is what the export and import methods parse back, e.g. "P_7" gives
            // project 7.
            foreach (Projects curP in Pros)
                {
                ftn = new TreeNode();
                ftn.Text = curP.Name;
                ftn.ForeColor = System.Drawing.Color.Blue;
                ftn.Name = "P_" + curP.Id;
                curTree.Nodes.Add(ftn);
                }
            foreach (Proj_Versions curV in Vers)
                {
                // Versions without a project have no parent node and are left out of the tree.
                if (curV.Id_Proj == null) continue;
                ftn = new TreeNode();
                ftn.ForeColor = System.Drawing.Color.Green;
                ftn.Name = "V_" + curV.Id;
                ftn.Text = "Версия " + curV.Idx + " (" + curV.Status.Name + ")";
                n1 = curTree.Nodes["P_" + curV.Id_Proj.Id];
                n1.Nodes.Add(ftn);
                }
            curTree.ExpandAll();

            // Добавим опцию для экспорта версии в новый проект
            ftn = new TreeNode();
            ftn.Text = "Создать новый проект для операции";
            ftn.ForeColor = System.Drawing.Color.Blue;
            // Its id parses to 0, which fails the tg_idPro > 0 test in the export and import
            // methods and makes them create a new project.
            ftn.Name = "P_0";
            // This node is added after all projects, so it is T_Right.Nodes[0] only when the
            // external database has no projects.
            curTree.Nodes.Add(ftn);

            // Установим выделенный узел
            if (cPro != null) T_Left.SelectedNode = T_Left.Nodes["P_" + cPro.Id];       // Выделяем проект в слева (т.к. это текущий проект)
            else T_Right.SelectedNode = T_Right.Nodes[0];                               // Выделяем первый созданный проект в справа
            }

        /// <summary>
        /// Only changes the run button caption. b_RunOper_Click reads SelectedIndex again by
        /// itself.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (rg_OperSelector.SelectedIndex == 0) b_RunOper.Text = "Выполнить экспорт";
            else b_RunOper.Text = "Выполнить импорт";
            }

        private void b_RunOper_Click(object sender, EventArgs e)
            {
            // Index 0 copies from the left tree to the right one, and any other index copies from
            // right to left.
            if (rg_OperSelector.SelectedIndex == 0) ExportProject();
            else ImportProject();
            }

        /// <summary>
        /// Copies the version selected in T_Right, read through dbc_out, into a project of the
        /// connection behind T_Left.
        /// </summary>
        private void ImportProject()
            {
            bool isPro;
            int idV;
            XPCollection srcVCol;
            Proj_Versions srcVers;
            Projects srcPro;
            int tg_idPro;
            Projects curPro;
            XPCollection curCol;

            // Node names start with "P" for projects and "V" for versions, and only a version can
            // be imported.
            isPro = T_Right.SelectedNode.Name.Substring(0, 1) == "P";
            if (T_Right.SelectedNode != null && !isPro)
                {
                // Работаем только с версиями
                if (int.TryParse(T_Right.SelectedNode.Name.Substring(2), out idV))
                    {
                    // Получим исходную версию
                    srcVCol = new XPCollection();
                    srcVCol.Session = dbc_out._MainSession;
                    // Substring(2) strips the "V_" prefix, e.g. "V_15" gives 15, and the version
                    // is looked up in the external database. Anything other than exactly one match
                    // ends the method without a message.
                    srcVCol = dbc_out.Get_Collection(typeof(Proj_Versions), "Id", idV.ToString());
                    if (srcVCol.Count != 1) return;
                    srcVers = (Proj_Versions)srcVCol[0];
                    // The source project supplies the name when a new target project has to be
                    // created.
                    srcPro = srcVers.Id_Proj;

                    // Получим целевой проект. Если он = 0, то создаем новый
                    tg_idPro = int.Parse(T_Left.SelectedNode.Name.Substring(2));
                    curCol = new XPCollection();
                    curCol.Session = dbc_in._MainSession;
                    // The left node may be a project, either existing or "P_0", or a version. For
                    // a version, that version's own project becomes the target, and the parsed id
                    // is looked up in the matching table.
                    if (T_Left.SelectedNode.Name.Substring(0, 1) == "P")        // В левой части выделен проект!
                        {
                        if (tg_idPro > 0)                                       // Конкретный проект
                            {
                            curCol = dbc_in.Get_Collection(typeof(Projects), "Id", tg_idPro.ToString());
                            if (curCol.Count != 1) return;
                            curPro = (Projects)curCol[0];
                            }
                        else                                                    // новый проект
                            {
                            // The new project gets the source project's name and a description
                            // ending with today's short date.
                            curPro = dbc_in.Create_Project(srcPro.Name, "Импорт проекта из внешней базы " + DateTime.Now.ToShortDateString());
                            if (curPro == null) {MessageBox.Show("Возникли проблемы с созданием проекта в целевой БД.", "Импорт проекта"); return;}
                            }
                        }
                    else                                                        // Да, это версия в левой части
                        {
                        curCol = dbc_in.Get_Collection(typeof(Proj_Versions), "Id", tg_idPro.ToString());
                        if (curCol.Count != 1) return;
                        curPro = ((Proj_Versions)curCol[0]).Id_Proj;
                        }

                    // Проверим, что в выбранном проекте нет версий со статусом <В работе>
                    curCol = dbc_in.Get_Collection(typeof(Proj_Versions), "Id_Proj", curPro.Id.ToString());
                    // Runs against the chosen target project, including one just created. The
                    // first version with Status.Id 1 stops the import before the user is asked to
                    // confirm.
                    foreach (Proj_Versions curV in curCol)
                        {
                        if (curV.Status.Id == 1)
                            {MessageBox.Show("В проекте уже есть версии со статусом <В работе>. Сначала переведите их в архивное состояние."); return;}
                        }

                    // Отрработаем вопрос копирования версии проекта
                    if (MessageBox.Show("Скопировать выбранную версию из внешней БД и сделать ее рабочей в выбранном проекте внутренней БД?", "Копирование версии проекта", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                    // CopyVersInWork on the internal connection does the copy. Its true or false
                    // result only decides which of the two messages is shown.
                    if (dbc_in.CopyVersInWork(srcVers, curPro)) MessageBox.Show("Новая версия создана без ошибок в полном объеме.");
                    else MessageBox.Show("Возникли проблемы в создании новой версии. Версия создана в неполном объеме.");
                    }
                else MessageBox.Show("Возникли проблемы с определением версии во внешней БД.", "Импорт проекта");
                }
            else MessageBox.Show("Необходимо выбрать для импортирования конкретную версию во внешней БД.", "Импорт проекта");
            }

        /// <summary>
        /// Same steps as ImportProject with the sides swapped. The source version comes from T_Left
        /// through dbc_in and the target from T_Right through dbc_out. When "P_0" is chosen, the
        /// new project is created in the external database.
        /// </summary>
        private void ExportProject()                // Этот метод скопирован из Импорта с изменением локаций.
            {
            bool isPro;
            int idV;
            XPCollection srcVCol;
            Proj_Versions srcVers;
            Projects srcPro;
            int tg_idPro;
            Projects curPro;
            XPCollection curCol;

            isPro = T_Left.SelectedNode.Name.Substring(0, 1) == "P";
            if (T_Left.SelectedNode != null && !isPro)
                {
                // Работаем только с версиями
                if (int.TryParse(T_Left.SelectedNode.Name.Substring(2), out idV))
                    {
                    // Получим исходную версию
                    srcVCol = new XPCollection();
                    srcVCol.Session = dbc_in._MainSession;
                    // For example, "V_15" on the left gives version 15 of the current database.
                    // Zero or several matches end the method without a message.
                    srcVCol = dbc_in.Get_Collection(typeof(Proj_Versions), "Id", idV.ToString());
                    if (srcVCol.Count != 1) return;
                    srcVers = (Proj_Versions)srcVCol[0];
                    srcPro = srcVers.Id_Proj;

                    // Получим целевой проект. Если он = 0, то создаем новый
                    tg_idPro = int.Parse(T_Right.SelectedNode.Name.Substring(2));
                    curCol = new XPCollection();
                    curCol.Session = dbc_out._MainSession;
                    if (T_Right.SelectedNode.Name.Substring(0, 1) == "P")        // В правой части выделен проект!
                        {
                        if (tg_idPro > 0)                                       // Конкретный проект
                            {
                            curCol = dbc_out.Get_Collection(typeof(Projects), "Id", tg_idPro.ToString());
                            if (curCol.Count != 1) return;
                            curPro = (Projects)curCol[0];
                            }
                        else                                                    // новый проект
                            {
                            curPro = dbc_out.Create_Project(srcPro.Name, "Импорт проекта из внешней базы " + DateTime.Now.ToShortDateString());
                            if (curPro == null) { MessageBox.Show("Возникли проблемы с созданием проекта в целевой БД.", "Импорт проекта"); return; }
                            }
                        }
                    else                                                        // Да, это версия в правой части
                        {
                        curCol = dbc_out.Get_Collection(typeof(Proj_Versions), "Id", tg_idPro.ToString());
                        if (curCol.Count != 1) return;
                        // A version node on the right makes that version's project the target.
                        curPro = ((Proj_Versions)curCol[0]).Id_Proj;
                        }

                    // Проверим, что в выбранном проекте нет версий со статусом <В работе>
                    curCol = dbc_out.Get_Collection(typeof(Proj_Versions), "Id_Proj", curPro.Id.ToString());
                    foreach (Proj_Versions curV in curCol)
                        {
                        // Same status check as in ImportProject, applied to the external target
                        // project.
                        if (curV.Status.Id == 1)
                            { MessageBox.Show("В проекте уже есть версии со статусом <В работе>. Сначала переведите их в архивное состояние."); return; }
                        }

                    // Отрработаем вопрос копирования версии проекта
                    if (MessageBox.Show("Скопировать выбранную версию из внешней БД и сделать ее рабочей в выбранном проекте внутренней БД?", "Копирование версии проекта", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                    // The copy runs through the external connection, which is handed srcVers as
                    // loaded from the internal session.
                    if (dbc_out.CopyVersInWork(srcVers, curPro)) MessageBox.Show("Новая версия создана без ошибок в полном объеме.");
                    else MessageBox.Show("Возникли проблемы в создании новой версии. Версия создана в неполном объеме.");
                    }
                else MessageBox.Show("Возникли проблемы с определением версии в текущей БД.", "Импорт проекта");
                }
            else MessageBox.Show("Необходимо выбрать для импортирования конкретную версию во внешней БД.", "Импорт проекта");
            }
        }
    }
