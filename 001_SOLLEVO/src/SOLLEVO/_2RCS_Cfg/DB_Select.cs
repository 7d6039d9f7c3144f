/*
 * Shows a tree of configuration objects for the caller form and hands back the Tag of the chosen
 * node through fs.ReturnSelect. The constructor stores the selection mode and any current value,
 * then checks one radio button from fs.SortBD. The radio handlers save the grouping mode and call
 * CreateTree, which builds either a channel- or type-grouped tree of databases with the byte
 * layout of their records, or a flat list of memory buffers. AfterSelect enables OK only on nodes
 * the mode accepts, and the OK click stores the Tag before the form closes with OK.
 */
using System;
using System.Windows.Forms;
using SOLLEVO._2RCS_DB;
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class DB_Select : Form
    {
        /// <summary>
        /// Caller form: it supplies the database tables, the data context used for queries and the
        /// grouping mode, and it receives the selection in ReturnSelect.
        /// </summary>
        F_SetConfig fs;
        /// <summary>
        /// Selection mode: 10 picks a database, 11 a buffer, and 20, 30 and 104 a byte offset
        /// inside a database record. Any other value builds no tree.
        /// </summary>
        private int TypeSelect;
        /// <summary>
        /// True when the caller passed a current value that CreateTree should find and preselect.
        /// </summary>
        private bool NeedFound = false;
        private int BD_N;
        private int BD_Off;

        public DB_Select(F_SetConfig _fs, int _TypeSelect, int _BD_N = 0, int _BD_Off = 0)
        {
            InitializeComponent();
            C_FormSaver.RestoreForm(this);
            fs = _fs;
            TypeSelect = _TypeSelect;
            // Default result, so closing by Cancel, by the title bar or by any path other than
            // b_Ok reports Cancel. b_Ok's own OK result replaces it.
            DialogResult = DialogResult.Cancel;
            BD_N = _BD_N;
            BD_Off = _BD_Off;
            // Offset modes need both values nonzero, so offset 0, the first header byte, is never
            // preselected. Mode 10 needs only the database Id, and mode 11 never preselects.
            if (TypeSelect > 11)
                NeedFound = (BD_N != 0) & (BD_Off != 0);
            if (TypeSelect == 10)
                NeedFound = (BD_N != 0);
            // This must follow the assignments above, because checking a radio button fires its
            // CheckedChanged handler, which builds the tree. If SortBD is neither 0 nor 1, no
            // button is checked and the tree stays empty until the user picks one.
            r_Chanel.Checked = fs.SortBD == 0;
            r_Type.Checked = fs.SortBD == 1;
        }

        private void DB_Select_Load(object sender, EventArgs e)
        {

        }

        private void CreateTree()
        {
            TreeNode Node;
            TreeNode NodeBD;
            TreeNode NodeData, NodeDev, NodePar;
            TreeNode foundNode = null;
            SelectTree.Nodes.Clear();
            // Labels for header fields by position. Header field i is one byte at offset i.
            string[] DataTag = { "Год", "Месяц", "День", "Час", "Минуты", "Секунды" };
            string DevData;
            int n = 0;
            switch (TypeSelect)
            {
                case 10: //Пишем в архиы
                case 20: //Архиные за период
                case 30: //Периодические
                case 104: //Периодические с Q
                    // ln is the running byte offset inside the current database record and
                    // restarts at 0 for each database.
                    int ln = 0;
                    int sn = 0;
                    if (r_Chanel.Checked)
                    {
                        for (int i = 1; i < 6; i++)
                        {
                            Node = new TreeNode();
                            Node.Name = "CH_" + i.ToString();
                            Node.Text = "Канал №" + i.ToString();
                            SelectTree.Nodes.Add(Node);
                        }
                    }
                    else
                    {
                        for (int i = 1; i < 4; i++)
                        {
                            Node = new TreeNode();
                            Node.Name = "T_" + i.ToString();
                            switch (i)
                            {
                                case 1:
                                    Node.Text = "Периодические";
                                    break;
                                case 2:
                                    Node.Text = "Периодические по изменениям";
                                    break;
                                case 3:
                                    Node.Text = "Архивные";
                                    break;
                            }
                            SelectTree.Nodes.Add(Node);
                        }
                    }
                    foreach (DB db in fs.T_DB)
                    {
                        ln = 0;
                        // Type 3 databases are left out, so group T_3 is created but stays empty.
                        if (db.Type_db != 3)
                        {
                            NodeBD = new TreeNode();
                            NodeBD.Name = "BD" + db.Id.ToString();
                            NodeBD.Text = "База №" + db.Idx.ToString();
                            NodeBD.Tag = db.Id.ToString();
                            if (NeedFound && TypeSelect == 10)
                            { if (db.Id == BD_N) foundNode = NodeBD; }
                            // The group node has to exist: NChanal must be 1 to 5 and Type_db 1 to
                            // 3, matching the names built above.
                            if (r_Chanel.Checked)
                                NodeData = SelectTree.Nodes.Find("CH_" + db.NChanal.ToString(), false)[0];
                            else
                            {
                                NodeData = SelectTree.Nodes.Find("T_" + db.Type_db.ToString(), false)[0];
                            }
                            NodeData.Nodes.Add(NodeBD);
                            NodeDev = new TreeNode();
                            NodeDev.Name = "HEAD" + db.Id.ToString();
                            NodeDev.Text = "Заголовок";
                            NodeBD.Nodes.Add(NodeDev);
                            // DataTag has six labels, so this loop holds for LenHead up to 6.
                            // Offsets run in order: header bytes, then a status byte for types
                            // below 3, then for each selected parameter a quality byte and its
                            // value. Example: LenHead 3, type 1 and one parameter of length 4 give
                            // header 0–2, status 3, quality 4 and value 5–8, and ln ends at 9.
                            for (int i = 0; i < db.LenHead; i++)
                            {
                                NodePar = new TreeNode();
                                NodePar.Name = "ZF" + i.ToString();
                                NodePar.Text = DataTag[i] + " (см:" + ln.ToString() + " дл:1)";
                                // Tag format read back by the caller: modes 10 and 20 get
                                // "Id|offset", and modes 30 and 104 add "/length_typecode", fixed
                                // at 1_2 for header bytes and 1_0 for status and quality bytes.
                                if (TypeSelect < 30)
                                    NodePar.Tag = db.Id.ToString() + "|" + ln.ToString();
                                else
                                    NodePar.Tag = db.Id.ToString() + "|" + ln.ToString() + "/1_2";
                                NodeDev.Nodes.Add(NodePar);
                                if (NeedFound && (TypeSelect > 11))
                                {
                                    // This compares db.Id, as the status-byte branch does.
                                    if ((db.Id == BD_N) & (ln == BD_Off))
                                        foundNode = NodePar;
                                }
                                ln += 1;
                            }
                            if (db.Type_db < 3)
                            {
                                NodePar = new TreeNode();
                                // A name starting with Z marks a selectable offset leaf, and
                                // SelectTree_AfterSelect tests that first letter.
                                NodePar.Name = "ZSR_" + NodeBD.Name;
                                NodePar.Text = "Статус регистратора (см:" + ln.ToString() + " дл:1)";
                                if (TypeSelect < 30)
                                    NodePar.Tag = db.Id.ToString() + "|" + ln.ToString();
                                else
                                    NodePar.Tag = db.Id.ToString() + "|" + ln.ToString() + "/1_0";
                                NodeDev.Nodes.Add(NodePar);
                                if (NeedFound && (TypeSelect > 11))
                                {
                                    if ((db.Id == BD_N) & (ln == BD_Off))
                                        foundNode = NodePar;
                                }
                                ln += 1;
                            }
                            // Logical devices linked to this database. Each one is looked up
                            // through the fs tables to its device entry, whose FName prefixes the
                            // node text.
                            XPCollection DevInBDeck = fs.dbc.Get_Collection(typeof(DB_In_LogDev), "Id_DB", db.Id.ToString());
                            int number = 0;

                            foreach (DB_In_LogDev idb in DevInBDeck)
                            {
                                L_Devices lDevices = (L_Devices)fs.T_L_Devices.Lookup(idb.Id_LD.Id);
                                F_devices FDevices = (F_devices)fs.T_F_Devices.Lookup(lDevices.Id_F.Id);

                                DevData = FDevices.FName;
                                LDevices Device = lDevices.L_Id;
                                // NodeDev is reused: it held the header node above and now holds
                                // each device node, tagged with its 1-based position within the
                                // database.
                                NodeDev = new TreeNode();
                                NodeDev.Name = "LD" + db.Id.ToString() + "_" + lDevices.Id.ToString();
                                NodeDev.Text = DevData + lDevices.L_Id.Name;
                                NodeDev.Tag = (number + 1).ToString();
                                NodeBD.Nodes.Add(NodeDev);

                                XPCollection Par = fs.dbc.Get_Collection(typeof(L_Parameters), "Id_L", lDevices.Id.ToString());

                                foreach (L_Parameters lpars in Par)
                                {
                                    // Only parameters marked IsSelect take space in the record.
                                    // Unselected ones add no nodes and no offset.
                                    if (lpars.IsSelect)
                                    {
                                        NodePar = new TreeNode();
                                        // Parameter nodes start with P and cannot be chosen
                                        // themselves. Their Z children carry the offsets.
                                        NodePar.Name = "P" + lpars.Id.ToString() + "_" + NodeBD.Name;
                                        NodePar.Text = lpars.ID_Par.Name;
                                        NodeDev.Nodes.Add(NodePar);
                                        // In mode 104 the quality byte gets no node, yet ln still
                                        // advances past it below, so value offsets match the other
                                        // modes.
                                        if (TypeSelect != 104)
                                        {
                                            Node = new TreeNode();
                                            Node.Name = "ZPBQ" + lpars.Id.ToString() + "_" + NodeBD.Name;
                                            Node.Text = "Байт качества (см:" + ln.ToString() + " дл:1)";
                                            if (TypeSelect < 30)
                                                Node.Tag = db.Id.ToString() + "|" + ln.ToString();
                                            else
                                                Node.Tag = db.Id.ToString() + "|" + ln.ToString() + "/1_0";
                                            NodePar.Nodes.Add(Node);
                                            if (NeedFound && (TypeSelect > 11))
                                            {
                                                if ((db.Id == BD_N) & (ln == BD_Off))
                                                    foundNode = Node;
                                            }
                                        }
                                        ln += 1;
                                        Node = new TreeNode();
                                        Node.Name = "ZP" + lpars.Id.ToString() + "_" + NodeBD.Name;
                                        Node.Text = "Значение (см:" + ln.ToString() + " дл:" + lpars.ID_Par.Len.ToString() + ")";
                                        if (TypeSelect < 30)
                                            Node.Tag = db.Id.ToString() + "|" + ln.ToString();
                                        else
                                            Node.Tag = db.Id.ToString() + "|" + ln.ToString() + "/" +
                                                lpars.ID_Par.Len.ToString() + "_" + lpars.ID_Par.Id_Type.id_type.ToString();
                                        NodePar.Nodes.Add(Node);
                                        if (NeedFound && (TypeSelect > 11))
                                        {
                                            if ((db.Id == BD_N) & (ln == BD_Off))
                                                foundNode = Node;
                                        }
                                        // Advances by the value's length: a parameter of Len 4 at
                                        // offset 5 moves ln to 9.
                                        ln += lpars.ID_Par.Len;
                                    }
                                }
                                number += 1;
                            }
                        }
                        n += 1;
                    }
                    break;
                case 11: //Буфера отдаваемые в ХМИ
                    // Mode 11 lists every object whose Type_Obj is BDEV as a top-level node. The
                    // Tag is the start address in hexadecimal, so 256 returns "100".
                    foreach (ObjInMem dr in fs.dbc.Get_Collection(typeof(ObjInMem), "Type_Obj", "BDEV"))
                    {
                        Node = new TreeNode();

                        Node.Name = "Buf" + n.ToString();
                        Node.Text = dr.Name_Obj + " (" + dr.BegAdr_Obj.ToString() + ")";
                        Node.Tag = dr.BegAdr_Obj.ToString("X");
                        SelectTree.Nodes.Add(Node);
                        n += 1;
                    }
                    break;
            }
            // Setting SelectedNode fires AfterSelect, which enables OK for the preselected node,
            // and ExpandAll makes it visible. If several nodes match, the last one built wins.
            if (foundNode != null)
            {
                SelectTree.ExpandAll();
                SelectTree.SelectedNode = foundNode;
                SelectTree.SelectedNode.TreeView.Focus();
            }
        }

        private void SelectTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (TypeSelect)
            {
                case 10: //Пишем в архиы
                    // Level 1 nodes are the database nodes under a channel or type group.
                    b_Ok.Enabled = (SelectTree.SelectedNode.Level == 1);
                    break;
                case 11: //Буфера отдаваемые в ХМИ
                    // Level 0 nodes are the buffer nodes.
                    b_Ok.Enabled = (SelectTree.SelectedNode.Level == 0);
                    break;
                case 20: //Архиные за период
                case 30: //Периодические
                case 104: //Периодические с Q
                    // Accepts ZF, ZSR_, ZPBQ and ZP leaves. Group, database, device and parameter
                    // nodes keep OK disabled.
                    b_Ok.Enabled = (SelectTree.SelectedNode.Name.Substring(0,1) == "Z");
                    break;
            }
        }

        private void b_Ok_Click(object sender, EventArgs e)
        {
            // Runs before the form closes with OK, and the caller reads the Tag string from
            // fs.ReturnSelect.
            fs.ReturnSelect = SelectTree.SelectedNode.Tag.ToString();
        }

        private void r_Chanel_CheckedChanged(object sender, EventArgs e)
        {
            if (r_Chanel.Checked)
            {
                // Stores the grouping on fs, and the constructor checks the matching button from
                // it when the dialog opens again.
                fs.SortBD = 0;
                CreateTree();
            }
        }

        private void r_Type_CheckedChanged(object sender, EventArgs e)
        {
            if (r_Type.Checked)
            {
                fs.SortBD = 1;
                CreateTree();
            }
        }

        private void b_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DB_Select_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pairs with C_FormSaver.RestoreForm in the constructor.
            C_FormSaver.SaveForm(this);
        }
    }
}
