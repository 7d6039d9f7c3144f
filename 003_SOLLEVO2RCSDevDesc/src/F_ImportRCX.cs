/*
 * Imports a fixed-width text listing of RCX recorder databases into the shared driver-description
 * dataset that belongs to the F_DescDRV form passed to the constructor. Opening a file parses each
 * line into a BASFile row. The user can then create RCXGroup rows and tick BASFile rows into the
 * selected group, and each tick is stored as a RecInGroup link row. Running the import finds or
 * creates the single device row, then walks BASFile in file order, opening a new LDevices row
 * whenever the database index changes and adding one LParams row per line under it. Ids come from
 * fdd.NewIdGen, and most inserts are accepted right away, so the dataset keeps no pending
 * additions from this form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace SOLLEVO._2RCS_DevDesc
{
    public partial class F_ImportRCX : Form
    {
        /// <summary>
        /// Owner of DS_DescDRV, the id generator, the device grid and the hex helper; every table
        /// this form reads or writes belongs to it.
        /// </summary>
        private F_DescDrv fdd;

        /// <summary>
        /// fdd must be set before Load runs, because Load rebinds both grids to its tables.
        /// </summary>
        public F_ImportRCX(F_DescDrv _fdd)
        {
            InitializeComponent();
            fdd = _fdd;
        }

        private void b_OpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog op_f = new OpenFileDialog();
            op_f.Filter = "bas files (*.bas)|*.bas|All files (*.*)|*.*";
            op_f.DefaultExt = "bas";
            op_f.InitialDirectory = Environment.CurrentDirectory;
            if (op_f.ShowDialog() != DialogResult.OK)
                return;
            t_BASfile.Text = op_f.FileName;
            System.IO.StreamReader sr;

            // Code page 866 is the DOS Cyrillic encoding; without the tick the reader uses
            // StreamReader's default, UTF-8 with byte-order-mark detection.
            if (ch_DOS.Checked)
                sr = new System.IO.StreamReader(t_BASfile.Text,System.Text.Encoding.GetEncoding(866));
            else
                sr = new System.IO.StreamReader(t_BASfile.Text);
            string line;
            string[] pline;
            // Clearing first makes a second open replace the previous listing instead of appending
            // to it.
            fdd.DS_DescDRV.Tables["BASFile"].Clear();
            while ((line = sr.ReadLine()) != null)
            {
                 pline = ParserLine(line);
                DataRow row = fdd.DS_DescDRV.Tables["BASFile"].NewRow();
                int id = fdd.NewIdGen("BASFile","Id");
                row["id"] = id;
                row["STRRec"] = pline[0];
                row["Idx_BD"] = pline[1];
                row["Offset"] = pline[2];
                row["TypePar"] = pline[3];
                fdd.DS_DescDRV.Tables["BASFile"].Rows.Add(row);
                // Accepting after each add leaves every imported row Unchanged.
                fdd.DS_DescDRV.Tables["BASFile"].AcceptChanges();
            }
            sr.Close();

        }

       

        /// <summary>
        /// Splits a line by fixed columns: 61 characters of name (0–60), 1 character of database
        /// index (61), 5 of offset (62–66) and 3 of type (67–69), each trimmed. A line of any other
        /// length, a blank one included, leaves all four entries null.
        /// </summary>
        private string[] ParserLine(string Line)
        {
            string[] Rets =  new string[4];
            if (Line.Length == 70)
            {
                Rets[0] = Line.Substring(0, 61).Trim();
                Rets[1] = Line.Substring(61, 1).Trim();
                Rets[2] = Line.Substring(62, 5).Trim();
                Rets[3] = Line.Substring(67, 3).Trim();
            }

            return Rets;
        }

        /// <summary>
        /// Adds a group under a default name, which the user then edits in the grid's name column.
        /// </summary>
        private void InsGroup_Click(object sender, EventArgs e)
        {
            DataRow row = fdd.DS_DescDRV.Tables["RCXGroup"].NewRow();
            int id = fdd.NewIdGen("RCXGroup", "Id");
            row["id"] = id;
            row["Name"] = "Новая группа";
            fdd.DS_DescDRV.Tables["RCXGroup"].Rows.Add(row);
            fdd.DS_DescDRV.Tables["RCXGroup"].AcceptChanges();
        }

        private void F_ImportRCX_Load(object sender, EventArgs e)
        {
            // Replaces the designer's bindings to the form's own DS_Devices with fdd's tables, so
            // group and link edits land in the shared dataset.
            G_Groups.DataSource = fdd.DS_DescDRV.Tables["RCXGroup"];
            G_Bas.DataSource = fdd.DS_DescDRV.Tables["BASFile"];
            // Fills the checkboxes for the group selected on opening; this is skipped when there
            // are no groups, because the handler reads the current group row.
            if (G_Groups.RowCount > 0)
                G_Groups_SelectionChanged(sender, e);
        }

        private void DelGroup_Click(object sender, EventArgs e)
        {
            DataRow row = fdd.GetCurrentRow(G_Groups);
            // The row is only marked Deleted; no AcceptChanges follows here, so it stays in the
            // table in that state.
            if (MessageBox.Show("Вы действительно хотите группу <" + row["Name"] + ">?", "Удаление группы", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand)==DialogResult.OK)
                row.Delete();
        }

        /// <summary>
        /// Keeps RecInGroup in step with the InGroup checkbox column (index 0). Ticking a BASFile
        /// row adds a Bas_Id/Group_Id link for the current group, and unticking removes it. Other
        /// columns, and edits while either grid is empty, are ignored.
        /// </summary>
        private void G_Bas_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (G_Bas.RowCount > 0 && e.ColumnIndex == 0 && G_Groups.RowCount>0)
            {
                DataRow rowGroup = fdd.GetCurrentRow(G_Groups);
                ushort idGr = ushort.Parse(rowGroup["Id"].ToString());
                DataRow rowBD = fdd.GetCurrentRow(G_Bas);
                ushort idBD = ushort.Parse(rowBD["Id"].ToString());
                // Existing links for this pair. The checks below never add a second one, so
                // ticking a row that is already linked adds nothing.
                DataRow[] rows = fdd.DS_DescDRV.Tables["RecInGroup"].Select("Bas_Id=" + idBD.ToString() + " AND Group_Id=" + idGr.ToString());
                // The cell value is read back as text ("True"/"False") and parsed.
                if (bool.Parse((sender as DataGridView)[e.ColumnIndex, e.RowIndex].Value.ToString()))
                {
                    if (rows.Length==0)
                    {
                        DataRow row = fdd.DS_DescDRV.Tables["RecInGroup"].NewRow();
                        row["Bas_Id"] = idBD;
                        row["Group_Id"] = idGr;
                        fdd.DS_DescDRV.Tables["RecInGroup"].Rows.Add(row);
                        fdd.DS_DescDRV.Tables["RecInGroup"].AcceptChanges();
                    }
                }
                else
                    if (rows.Length == 1)
                    {
                        rows[0].Delete();
                        fdd.DS_DescDRV.Tables["RecInGroup"].AcceptChanges();
                    }
            }
        }

        /// <summary>
        /// Rebuilds the checkbox column from RecInGroup for the newly selected group: a BASFile row
        /// is ticked only when exactly one link to this group exists.
        /// </summary>
        private void G_Groups_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow row = fdd.GetCurrentRow(G_Groups);
                string Id = row["Id"].ToString();
                // Detached so that setting the checkboxes below is not taken as a user tick, which
                // would add or delete links.
                G_Bas.CellValueChanged -= G_Bas_CellValueChanged;
                foreach (DataGridViewRow rowBas in G_Bas.Rows)
                {
                    DataRow[] eRow = fdd.DS_DescDRV.Tables["RecInGroup"].Select("Bas_Id=" + rowBas.Cells["idDataGridViewTextBoxColumn1"].Value.ToString() + " AND Group_Id=" + Id);
                    if (eRow.Length == 1)
                        rowBas.Cells["InGroup"].Value = true;
                    else
                        rowBas.Cells["InGroup"].Value = false;
                }
            }
            finally
            {
                // Reattached in finally so the handler comes back even if filling the column
                // throws.
                G_Bas.CellValueChanged += G_Bas_CellValueChanged;
            }
        }

        private void b_Run_Click(object sender, EventArgs e)
        {
            DataRow RCX = null;
            // Only one RCX device may exist. When Devices already has rows, the user must confirm,
            // and the drivers then go to the device selected in fdd.G_Dev; answering No returns
            // without any change.
            if (fdd.DS_DescDRV.Tables["Devices"].Rows.Count!=0)
            {
                if (MessageBox.Show("Не может быть более 1 регистратора RCX. Импортировать драйверы на текущее физическое устройство?", "Импорт описания регистратора RCX", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                RCX = fdd.GetCurrentRow(fdd.G_Dev);
                
            }
            int Id;
            if (RCX == null)
            {
                // No device yet: a new one is created with TypeDevice 2, zero defaults, and a name
                // that carries the current date and time.
                RCX = fdd.DS_DescDRV.Tables["Devices"].NewRow();
                Id = fdd.NewIdGen("Devices", "Id");
                RCX["id"] = Id;
                RCX["Name"] = "Импорт из файла " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                RCX["TypeDevice"] = 2;
                RCX["Def_TimeOut"] = 0;
                RCX["Def_NumTry"] = 0;
                RCX["Def_Speed"] = 0;
                RCX["Def_Format"] = 0;
                RCX["Def_Stop"] = 1;
                RCX["IsUse"] = 1;
                fdd.DS_DescDRV.Tables["Devices"].Rows.Add(RCX);
                fdd.DS_DescDRV.Tables["Devices"].AcceptChanges();
                //сетевой адрес
                RCX = fdd.DS_DescDRV.Tables["Params"].NewRow();
                RCX["id"] = fdd.NewIdGen("Params", "Id");
                RCX["id_dev"] = Id;
                RCX["Name"] = "Сетевой адрес";
                RCX["Len"] = 1;
                RCX["Offset"] = 0;
                RCX["TypePar"] = 0;
                RCX["InName"] = true;
                RCX["Obj_Vol"] = 0;
                fdd.DS_DescDRV.Tables["Params"].Rows.Add(RCX);
                //пароль
                RCX = fdd.DS_DescDRV.Tables["Params"].NewRow();
                RCX["id"] = fdd.NewIdGen("Params", "Id");
                RCX["id_dev"] = Id;
                RCX["Name"] = "Пароль";
                RCX["Len"] = 7;
                RCX["Offset"] = 1;
                RCX["TypePar"] = 3;
                RCX["InName"] = false;
                RCX["Obj_Vol"] = 0;
                fdd.DS_DescDRV.Tables["Params"].Rows.Add(RCX);
                fdd.DS_DescDRV.Tables["Params"].AcceptChanges();
            }
            else
                Id = int.Parse(RCX["Id"].ToString());

            DataRow rowLD;
            // DevOld and IdxBdOld hold the database index and archive index of the last logical
            // device opened, and a change in them marks where a new one starts. newid carries that
            // device's id across iterations, so each LParams row attaches to the most recent one.
            string IdxBdOld = string.Empty;
            string DevOld = string.Empty;
            string IdDev = string.Empty;
            string IdxDev = string.Empty;
            int newid = 0;
            string pgrow = string.Empty;
            string name=string.Empty;
            byte[] hx = new byte[2];
            ushort id_dp, id_sp;
            if (c_RunByBas.Checked)
            {
                foreach (DataRow rowBas in fdd.DS_DescDRV.Tables["BASFile"].Rows)
                {
                    // Rows with an empty name string are skipped.
                    if (rowBas["STRRec"].ToString().Length == 0)
                        continue;
                    IdDev = rowBas["Idx_BD"].ToString();
                    // Takes the name after the first '/'. With no '/', IndexOf gives -1, so the
                    // whole string is kept.
                    name = rowBas["STRRec"].ToString().Substring(rowBas["STRRec"].ToString().IndexOf("/")+1);
                    // Archive (D) records carry an extra segment. For example, "D1/007/Temp" gives
                    // IdxDev "7" (ushort.Parse drops the leading zeros) and the name "Temp".
                    if (rowBas["STRRec"].ToString().Substring(0, 1) == "D")
                    {
                        IdxDev = rowBas["STRRec"].ToString().Substring(rowBas["STRRec"].ToString().IndexOf("/") + 1);
                        IdxDev = ushort.Parse(IdxDev.Substring(0, IdxDev.IndexOf("/"))).ToString();
                        name = name.Substring(name.IndexOf("/") + 1);
                    }
                    else
                    {
                        // For other kinds, a second '/' is stripped as well, so "A1/x/Flow"
                        // becomes "Flow".
                        if (name.IndexOf("/") > 0)
                            name =name.Substring(name.IndexOf("/") + 1);
                    }

                    // && binds tighter than ||. A new logical device starts when Idx_BD differs
                    // from the previous row's, or on a D row whose archive index changed within
                    // the same Idx_BD. This relies on a database's lines being consecutive: an
                    // Idx_BD that reappears later gets a second device.
                    if (IdDev != DevOld || IdDev == DevOld && rowBas["STRRec"].ToString().Substring(0, 1) == "D" && IdxBdOld != IdxDev)
                    {
                        pgrow = string.Empty;
                        // The first letter picks the kind label for the device name; an unknown
                        // letter leaves only " база №".
                        switch (rowBas["STRRec"].ToString().Substring(0, 1))
                        {
                            case "A": 
                                pgrow = "Периодическая";
                                break;
                            case "B":
                                pgrow = "Аварийная";
                                break;
                            case "C":
                                pgrow = "Журнал";
                                break;
                            case "D":
                                pgrow = "Архивная";
                                break;
                            case "E":
                                pgrow = "Пер. по изменению";
                                break;
                        }
                        pgrow += " база №";
                        rowLD = fdd.DS_DescDRV.Tables["LDevices"].NewRow();
                        newid = fdd.NewIdGen("LDevices","Id");
                        rowLD["id"] = newid;
                        // One above the highest cod among this device's logical devices, so
                        // existing 1 and 3 give 4. With none, Max returns null, Convert.ToByte
                        // turns that into 0, and the first cod is 1.
                        rowLD["cod"] = Convert.ToByte(fdd.DS_DescDRV.Tables["LDevices"].Select("id_Dev=" + Id.ToString()).AsEnumerable().Max(row => row["cod"])) + 1;
                        rowLD["Name"] = pgrow + rowBas["Idx_BD"];
                        rowLD["Rcx_IdxDev"] = 0;
                        if (rowBas["STRRec"].ToString().Substring(0, 1) == "D")
                        {
                            rowLD["Name"] += " (" + IdxDev+")";
                            rowLD["Rcx_IdxDev"] = ushort.Parse(IdxDev);
                        }
                        rowLD["id_dev"] = Id;
                        // Letters A..E map to 1..5; any other letter gives 0.
                        rowLD["Rcx_TypeBD"] = "ABCDE".IndexOf(rowBas["STRRec"].ToString().Substring(0, 1)) + 1;
                        // The second character of the name field is stored as the database index
                        // inside its kind.
                        rowLD["Rcx_IdxBD"] = rowBas["STRRec"].ToString().Substring(1, 1);
                        fdd.DS_DescDRV.Tables["LDevices"].Rows.Add(rowLD);
                        fdd.DS_DescDRV.Tables["LDevices"].AcceptChanges();
                        DevOld = IdDev;
                        IdxBdOld = IdxDev;
                        //Добавить параметры для БД
                        //Дата/время
                        rowLD = fdd.DS_DescDRV.Tables["DopParams"].NewRow();
                        id_dp = fdd.NewIdGen("DopParams", "Id");
                        rowLD["id"] = id_dp;
                        rowLD["id_LD"] = newid;
                        rowLD["Name"] = "Флаг установки даты/времени";
                        rowLD["TypePar"] = 7;
                        rowLD["Offset"] = 0;
                        rowLD["Len"] = 1;
                        fdd.DS_DescDRV.Tables["DopParams"].Rows.Add(rowLD);
                        fdd.DS_DescDRV.Tables["DopParams"].AcceptChanges();
                        rowLD = fdd.DS_DescDRV.Tables["DopSubParams"].NewRow();
                         id_sp = fdd.NewIdGen("DopSubParams", "Id");
                        rowLD["id"] = id_sp;
                        rowLD["id_P"] = id_dp;
                        rowLD["Name"] = "Способ установки";
                        rowLD["ValCount"] = 2;
                        rowLD["Bit_B"] = 0;
                        rowLD["Bit_E"] = 0;
                        fdd.DS_DescDRV.Tables["DopSubParams"].Rows.Add(rowLD);
                        fdd.DS_DescDRV.Tables["DopSubParams"].AcceptChanges();
                        rowLD = fdd.DS_DescDRV.Tables["DopSubValue"].NewRow();
                        rowLD["id"] = 0;
                        rowLD["id_SP"] = id_sp;
                        rowLD["SValue"] = "не устанавливать";
                        fdd.DS_DescDRV.Tables["DopSubValue"].Rows.Add(rowLD);
                        fdd.DS_DescDRV.Tables["DopSubValue"].AcceptChanges();

                        rowLD = fdd.DS_DescDRV.Tables["DopSubValue"].NewRow();
                        rowLD["id"] = 1;
                        rowLD["id_SP"] = id_sp;
                        rowLD["SValue"] = "устанавливать";
                        fdd.DS_DescDRV.Tables["DopSubValue"].Rows.Add(rowLD);
                        fdd.DS_DescDRV.Tables["DopSubValue"].AcceptChanges();
                        //количество записей
                        rowLD = fdd.DS_DescDRV.Tables["DopParams"].NewRow();
                        id_dp = fdd.NewIdGen("DopParams", "Id");
                        rowLD["id"] = id_dp;
                        rowLD["id_LD"] = newid;
                        rowLD["Name"] = "Макс.записей для чтения в пустую базу(1...8192)";
                        rowLD["TypePar"] = 0;
                        rowLD["Offset"] = 1;
                        rowLD["Len"] = 2;
                        fdd.DS_DescDRV.Tables["DopParams"].Rows.Add(rowLD);
                        fdd.DS_DescDRV.Tables["DopParams"].AcceptChanges();

                    }
                    //добавление параметра
                    rowLD = fdd.DS_DescDRV.Tables["LParams"].NewRow();
                    rowLD["id"] = fdd.NewIdGen("LParams", "Id");
                    rowLD["id_LD"] = newid;
                    rowLD["Name"] =  name;
                    // Maps the type field. "4" gives Id_Type 2, with Len and Rcx_Len "4" and
                    // Rcx_Type "0". "42" gives Id_Type 0 and Len 2. "82" gives Id_Type 4 and Len
                    // 4, and "86" gives Id_Type 5 and Len 8. Any other code, such as "12", gives
                    // Id_Type 1 with Len taken from its second digit.
                    if (rowBas["TypePar"].ToString().Trim().Length == 1)
                    {
                        rowLD["Id_Type"] = 2;
                        rowLD["Len"] = rowBas["TypePar"].ToString().Trim();
                        rowLD["Rcx_Len"] = rowBas["TypePar"].ToString().Trim();
                        rowLD["Rcx_Type"] = "0";
                    }
                    else
                    {
                        rowLD["Len"] = rowBas["TypePar"].ToString().Trim().Substring(1, 1);
                        if (rowBas["TypePar"].ToString().Trim().Substring(0, 1) == "4")
                            rowLD["Id_Type"] = 0;
                        else
                            if (rowBas["TypePar"].ToString().Trim().Substring(0, 1) == "8")
                            {
                                if (int.Parse(rowBas["TypePar"].ToString().Trim().Substring(1, 1)) < 5)
                                {
                                    rowLD["Id_Type"] = 4;
                                    rowLD["Len"] = 4;
                                }
                                else
                                {
                                    rowLD["Id_Type"] = 5;
                                    rowLD["Len"] = 8;
                                }
                            }
                            else
                                rowLD["Id_Type"] = 1;
                        rowLD["Rcx_Type"] = rowBas["TypePar"].ToString().Trim().Substring(0, 1);
                        rowLD["Rcx_Len"] = rowBas["TypePar"].ToString().Trim().Substring(1, 1);
                    }
                    hx = fdd.HexStringToBytes(rowBas["Offset"].ToString().Trim());
                    // ToUInt16 needs two bytes, so a one-byte result is zero-padded: {0x1A}
                    // becomes {0x1A, 0x00}, which reads as 26 on a little-endian machine.
                    if (hx.Length == 1) Array.Resize(ref hx, 2);
                    rowLD["Rcx_offset"] = BitConverter.ToUInt16(hx,0);
                    rowLD["ValType"] = 0;
                    rowLD["CalcType"] = 0;
                    rowLD["EI_Code"] = 1;
                    fdd.DS_DescDRV.Tables["LParams"].Rows.Add(rowLD);
                    fdd.DS_DescDRV.Tables["LParams"].AcceptChanges();


                }
            }
            // The form closes after the button whether or not the database pass ran.
            Close();
        }

        
    }
}
