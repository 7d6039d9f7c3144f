/*
 * Edits a device description kept in one typed DataSet, DS_DescDRV, which is loaded from and saved
 * to XML. Physical devices (Devices) own setup parameters (Params, then SubParams, then SubValue)
 * and logical devices (LDevices). Logical devices own returned values (LParams) and specific
 * parameters (DopParams, then DopSubParams, then DopSubValue). Child rows point to their parent
 * through Id_Dev, Id_P, Id_LD and Id_SP. Selecting a row sets the RowFilter on the child table's
 * DefaultView and rebinds the child grid, and this cascades down the chain. Insert and copy
 * handlers take fresh ids from NewIdGen, whose direction depends on isRCX.
 */
using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;

namespace SOLLEVO._2RCS_DevDesc
{
    public partial class F_DescDrv : Form
    {
        /// <summary>
        /// True when the program got a command-line argument. It switches the file names, the
        /// TypeDevice default, NewIdGen's id direction and ChangeID's direction.
        /// </summary>
        bool isRCX;
        /// <summary>
        /// File read on load: devices.xml next to the executable, or the argument when that file
        /// exists. Otherwise it stays null, and F_DescDrv_Load builds a fresh set because
        /// File.Exists returns false for null.
        /// </summary>
        string path;
        /// <summary>
        /// Caption from the designer, kept so that later captions can append a file name to it.
        /// </summary>
        string FormText;
        /// <summary>
        /// Target of the plain save. It starts as path and is replaced by each opened or saved-as
        /// file.
        /// </summary>
        string DefXML = "";
        public F_DescDrv(string[] args)
        {
            InitializeComponent();
            // Any argument puts the form in RCX mode, even one naming a missing file.
            isRCX = args.Length == 0 ? false : true;
            if (!isRCX)
                path=Application.StartupPath+"\\devices.xml";
            else
            {
                if (File.Exists(args[0]))
                    path=args[0];
            }
            // Read after InitializeComponent, so it holds the designer caption.
            FormText = this.Text;
            DefXML = path;
        }
        
        private void m_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_CreateNew_Click(object sender, EventArgs e)
        {
            // With no Params rows nothing happens. Otherwise the user must confirm before every
            // table is cleared and refilled.
            if (DS_DescDRV.Tables["Params"].Rows.Count > 0)
            {
                if (MessageBox.Show("Все изменения в открытом документе будут потеряны! Продолжить?", "Создание нового описания", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                    CreateNewDataSet();
                else return;
                // Reached only after OK, because Cancel returned above. It refills the reference
                // tables that Clear emptied.
                Createreferencebook();
            }
        }

        /// <summary>
        /// Adds an Id/Name row to a reference table. AcceptChanges marks the row unchanged at once,
        /// so reference rows never count as pending edits.
        /// </summary>
        private void AddRow(string TablSpr, byte Id, string Name)
        {
            DataRow dr = DS_DescDRV.Tables[TablSpr].NewRow();
            dr["Id"] = Id;
            dr["Name"] = Name;
            DS_DescDRV.Tables[TablSpr].Rows.Add(dr);
            DS_DescDRV.Tables[TablSpr].AcceptChanges();
        }

        /// <summary>
        /// Adds a unit. Id is the unit's own key, Id_VT is the ValType it belongs to, and Code is
        /// its position inside that type.
        /// </summary>
        private void AddEI(byte Id, byte Id_VT, byte Code, string Name)
        {
            DataRow dr = DS_DescDRV.Tables["EI"].NewRow();
            dr["Id"] = Id;
            dr["Id_VT"] = Id_VT;
            dr["Code"] = Code;
            dr["Name"] = Name;
            DS_DescDRV.Tables["EI"].Rows.Add(dr);
            DS_DescDRV.Tables["EI"].AcceptChanges();
        }

        /// <summary>
        /// Adds a ParamType row. The grids display EnName and store id_type.
        /// </summary>
        private void AddType(byte Id, string En, string Rus, byte io)
        {
            DataRow dr = DS_DescDRV.Tables["ParamType"].NewRow();
            dr["id_type"] = Id;
            dr["EnName"] = En;
            dr["RusName"] = Rus;
            dr["InOut"] = io;
            DS_DescDRV.Tables["ParamType"].Rows.Add(dr);
            DS_DescDRV.Tables["ParamType"].AcceptChanges();
        }

        private void CreateNewDataSet()
        {
            // Clear empties every table of the set, reference tables included, before the eight
            // data types are added again.
            DS_DescDRV.Clear();

            //Типы(id,type)
            AddType(0, "UBIN", "Двоичное беззнаковое число длиной от 1 до 8 байт", 2);
            AddType(1, "BIN", "Двоичное число со знаком длиной от 1 до 8 байт", 2);
            AddType(2, "BCD", "BCD-число длиной от 1 до 8 байт", 2);
            AddType(3, "HEX", "HEX-число длиной от 1 до 8 байт", 2);
            AddType(4, "Float", "Float-число обычной точности по IEEE754 – 4 байта", 2);
            AddType(5, "Double", "Float-число двойной точности по IEEE754 – 8 байт", 2);
            AddType(6, "ASCII", "ASCII-строка длиной от 1 до 32 байт", 2);
            // Id 7 (Bit) is the type the selection handlers compare with "7" to decide whether to
            // show the bit-detail panels.
            AddType(7, "Bit", "Битовая маска. 1 байт", 2);
        }

        private void Createreferencebook()
        {
            // Each reference block runs only when its table is empty, so tables read from a file
            // are kept as they are.
            if (DS_DescDRV.Tables["CalcType"].Rows.Count == 0)
            {
                //вычислимые характеристики
                AddRow("CalcType", 0, "Абстрактные");
                AddRow("CalcType", 1, "Текущие");
                AddRow("CalcType", 2, "Интегральные (накопленные)");
                AddRow("CalcType", 3, "Дифференциальные (приращения)");
                AddRow("CalcType", 4, "Средние");
                AddRow("CalcType", 5, "Неопределенный");

                //физические типы; величины
                AddRow("ValType", 0, "Неопределенный");
                AddRow("ValType", 1, "Счетный");
                AddRow("ValType", 2, "Энергия");
                AddRow("ValType", 3, "Объем");
                AddRow("ValType", 4, "Вес");
                AddRow("ValType", 5, "Температура");
                AddRow("ValType", 6, "Расход");
                AddRow("ValType", 7, "Давление");
                AddRow("ValType", 8, "Мощность");
                AddRow("ValType", 9, "Плотность");
                AddRow("ValType", 10, "Ток");
                AddRow("ValType", 11, "Напряжение");
                AddRow("ValType", 12, "Энергия потерь");
                AddRow("ValType", 13, "Частота");
                AddRow("ValType", 14, "Время");
                AddRow("ValType", 15, "Теплота сгорания");
                AddRow("ValType", 16, "Усиление");
                AddRow("ValType", 17, "Смешанный тип");
                AddRow("ValType", 18, "Энтальпия");
                //Выстовляем значения по умолчанию для всех регистров
                foreach (DataRow dr in DS_DescDRV.Tables["LParams"].Rows)
                {
                    // Existing value rows get calculation type 1 and value type 0. This happens
                    // only in the pass that fills an empty CalcType table.
                    dr["CalcType"] = 1;
                    dr["ValType"] = 0;
                    DS_DescDRV.Tables["LParams"].AcceptChanges();
                }
                
  
            }

            //Виды устройств
            if (DS_DescDRV.Tables["Vid_dev"].Rows.Count == 0)
            {
                // Kinds start at 1, the kind that F_DescDrv_Load, InsDev and G_Dev_CellEnter give
                // devices that lack one.
                AddRow("Vid_dev", 1, "Электросчетчик");
                AddRow("Vid_dev", 2, "Водосчетчик");
                AddRow("Vid_dev", 3, "Теплосчетчик");
                AddRow("Vid_dev", 4, "Регистратор");
                AddRow("Vid_dev", 5, "Другое");
            }


            //Единицы измерения
            if (DS_DescDRV.Tables["EI"].Rows.Count == 0)
            {
                // i is pre-incremented, so unit ids run from 1 to 82 in listing order; for
                // example, "кг" is the 20th call and gets Id 20. Id_VT matches the ValType ids
                // above (4 is weight), and Code counts from 0 within each type.
                byte i = 0;
                // Id 1 is the EI_Code that F_DescDrv_Load writes into value rows that have no
                // unit.
                AddEI(++i, 0, 0, "Нет");
                AddEI(++i, 1, 0, "Нет");
                AddEI(++i, 2, 0, "Дж");
                AddEI(++i, 2, 1, "КДж");
                AddEI(++i, 2, 2, "МДж");
                AddEI(++i, 2, 3, "ГДж");
                AddEI(++i, 2, 4, "Кал");
                AddEI(++i, 2, 5, "ККал");
                AddEI(++i, 2, 6, "МКал");
                AddEI(++i, 2, 7, "ГКал");
                AddEI(++i, 2, 8, "Втч");
                AddEI(++i, 2, 9, "КВтч");
                AddEI(++i, 2, 10, "ГВтч");
                AddEI(++i, 2, 11, "Варч");
                AddEI(++i, 2, 12, "КВарч");
                AddEI(++i, 2, 13, "МВарч");
                AddEI(++i, 2, 14, "ГВарч");
                AddEI(++i, 3, 0, "куб.м");
                AddEI(++i, 3, 1, "л");
                AddEI(++i, 4, 0, "кг");
                AddEI(++i, 4, 1, "т");
                AddEI(++i, 5, 0, "град.С");
                AddEI(++i, 6, 0, "куб.м/c");
                AddEI(++i, 6, 1, "куб.м/ч");
                AddEI(++i, 6, 2, "л/ч");
                AddEI(++i, 6, 3, "т/ч");
                AddEI(++i, 6, 4, "кг/ч");
                AddEI(++i, 6, 5, "т/с");
                AddEI(++i, 6, 6, "кг/с");
                AddEI(++i, 6, 7, "ГКал/ч");
                AddEI(++i, 6, 8, "ГДж/ч");
                AddEI(++i, 6, 9, "кг/мин");
                AddEI(++i, 6, 10, "л/мин");
                AddEI(++i, 7, 0, "Па");
                AddEI(++i, 7, 1, "КПа");
                AddEI(++i, 7, 2, "МПа");
                AddEI(++i, 7, 3, "атм.");
                AddEI(++i, 7, 4, "кг/см2");
                AddEI(++i, 7, 5, "Bar");
                AddEI(++i, 8, 0, "Вт");
                AddEI(++i, 8, 1, "КВт");
                AddEI(++i, 8, 2, "Мвт");
                AddEI(++i, 8, 3, "ГВт");
                AddEI(++i, 8, 4, "Вар");
                AddEI(++i, 8, 5, "КВар");
                AddEI(++i, 8, 6, "МВар");
                AddEI(++i, 8, 7, "ГВар");
                AddEI(++i, 8, 8, "ВА");
                AddEI(++i, 8, 9, "Bar");
                AddEI(++i, 8, 10, "КВА");
                AddEI(++i, 8, 11, "МВА");
                AddEI(++i, 8, 12, "ГВА");
                AddEI(++i, 8, 13, "ГДж/ч");
                AddEI(++i, 9, 0, "кг/куб.м");
                AddEI(++i, 9, 1, "т/куб.м");
                AddEI(++i, 10, 0, "А");
                AddEI(++i, 10, 1, "кА");
                AddEI(++i, 10, 2, "мА");
                AddEI(++i, 10, 3, "мкА");
                AddEI(++i, 11, 0, "В");
                AddEI(++i, 11, 1, "кВ");
                AddEI(++i, 11, 2, "мВ");
                AddEI(++i, 12, 0, "A^2*ч");
                AddEI(++i, 13, 0, "Гц");
                AddEI(++i, 13, 1, "кГц");
                AddEI(++i, 13, 2, "мГц");
                AddEI(++i, 14, 0, "сек");
                AddEI(++i, 14, 1, "мин");
                AddEI(++i, 14, 2, "час");
                AddEI(++i, 14, 3, "сут");
                AddEI(++i, 15, 0, "Дж/куб.м");
                AddEI(++i, 15, 1, "кДж/куб.м");
                AddEI(++i, 15, 2, "МДж/куб.м");
                AddEI(++i, 15, 3, "ГДж/куб.м");
                AddEI(++i, 15, 4, "кал/куб.м");
                AddEI(++i, 15, 5, "ккал/куб.м");
                AddEI(++i, 15, 6, "Мкал/куб.м");
                AddEI(++i, 15, 7, "Гкал/куб.м");
                AddEI(++i, 16, 0, "dB");
                AddEI(++i, 17, 0, "кВт/кВар");
                AddEI(++i, 18, 0, "кДж/кг");
                AddEI(++i, 18, 1, "Дж/кг");
            }
  
            
           
  
        }

        private void F_DescDrv_Load(object sender, EventArgs e)
        {
            
            // A missing file, or a null path, builds a new set with every reference table instead
            // of reading one.
            if (File.Exists(path))
                DS_DescDRV.ReadXml(path);
            else
            {
                CreateNewDataSet();
                Createreferencebook();
                
            }
            // RCX mode gets its own caption and shows the RCX import menu item together with its
            // separator.
            if (isRCX)
                this.Text = "Структура подключенных регистраторов RCX (файл: " + Path.GetFileName(path) + ")";
            else
                this.Text =this.FormText+ " файл:" + Path.GetFileName(path);
            toolStripMenuItem2.Visible = isRCX;
            m_ImportRCX.Visible = isRCX;
            
            foreach (DataRow drD in DS_DescDRV.Tables["Devices"].Rows) 
            {
                // An empty cell holds DBNull, not null. DBNull's ToString is empty, so the second
                // test is the one that catches it.
                if (drD["Vid_dev"] == null || drD["Vid_dev"].ToString() == "")
                {
                    drD["Vid_dev"] = 1;
                    DS_DescDRV.Tables["Devices"].AcceptChanges();
                }

                // TypeDevice follows the mode: 1 normally and 2 in RCX mode, the same as InsDev.
                if (drD["TypeDevice"]==null || drD["TypeDevice"].ToString() == "")
                {
                    if(!isRCX)
                        drD["TypeDevice"] = 1;
                    else
                        drD["TypeDevice"] = 2;

                    DS_DescDRV.Tables["Devices"].AcceptChanges();
                }
            }

            // AttrType is defaulted only when the AttrType reference table has rows for the combo
            // column to show.
            if (DS_DescDRV.Tables["AttrType"].Rows.Count > 0)
            {
                foreach (DataRow drP in DS_DescDRV.Tables["Params"].Rows)
                {
                    if (drP["AttrType"] == null || drP["AttrType"].ToString() == "")
                    {
                        drP["AttrType"] = 1;
                        DS_DescDRV.Tables["Params"].AcceptChanges();
                    }

                }

            }
            foreach (DataRow dr in DS_DescDRV.Tables["LParams"].Rows)
            {
                // Unit 1 is the first unit that Createreferencebook adds.
                if (dr["EI_Code"] == null || dr["EI_Code"].ToString() == "")
                {
                    dr["EI_Code"] = 1;
                    DS_DescDRV.Tables["LParams"].AcceptChanges();
                }
            }
            
            // The selected tab decides which child grid G_Dev_SelectionChanged filters, so the
            // form opens on the setup tab.
            TCParams.SelectedTab = T_InParams;
            // Column 1 is the device name.
            G_Dev.Sort(G_Dev.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
            G_LogDev.Columns[0].Visible=false;
            // The designer marks every logical-device column read-only. This unlocks the grid and
            // then opens the code (2) and name (3) columns for editing.
            G_LogDev.ReadOnly = false;
            G_LogDev.Columns[2].ReadOnly = false;
            G_LogDev.Columns[3].ReadOnly = false;
            G_SpecParams.Columns[0].Visible = false;
        }

        private void m_Save_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
            saveFileDialog1.DefaultExt = "xml";
            saveFileDialog1.InitialDirectory = Environment.CurrentDirectory+ "\\devices";
            // Cancelling keeps the previous DefXML, so the set is still written to the last used
            // file if there is one.
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                DefXML = saveFileDialog1.FileName;
            if (string.IsNullOrEmpty(DefXML))
            {
                MessageBox.Show("Не указано имя файла. Данные не сохранены.", "Сохранение описания устройств");
                return;
            }

            // WriteXml with only a file name writes the data without the schema.
            DS_DescDRV.WriteXml(DefXML);
        }

        private void m_Open_Click(object sender, EventArgs e)
        {
            // The set is cleared before the dialog opens, so Cancel leaves it empty.
            DS_DescDRV.Clear();
            openFileDialog1.Filter = "xml files (*.xml)|*.xml";
            openFileDialog1.DefaultExt = "xml";
            //открываем файл из той папки, где была программа
            openFileDialog1.InitialDirectory = Environment.CurrentDirectory;
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            DefXML = openFileDialog1.FileName;
            this.Text = this.FormText + " файл:" + Path.GetFileName(DefXML);
            // Unlike F_DescDrv_Load, this does not rebuild any reference table that the file
            // lacks.
            DS_DescDRV.ReadXml(DefXML);
        }

        /// <summary>
        /// The new id comes from NewIdGen over the whole SubParams table, not just the current
        /// parameter's rows.
        /// </summary>
        private void InsSub_Click(object sender, EventArgs e)
        {
            DataRow param = GetCurrentRow(G_Params);
            DataRow dr = DS_DescDRV.Tables["SubParams"].NewRow();
            dr["id"] = NewIdGen("SubParams");
            // Links the new row to the selected setup parameter. The SubParams filter set by
            // G_Params_SelectionChanged keeps it in view.
            dr["id_p"] = param["id"];
            DS_DescDRV.Tables["SubParams"].Rows.Add(dr);
        }

        private void InsPar_Click(object sender, EventArgs e)
        {
            DataRow dev = GetCurrentRow(G_Dev);
            DataRow dr = DS_DescDRV.Tables["Params"].NewRow();
            // AttrType 1 is the same default that F_DescDrv_Load gives rows without one.
            dr["id"] = NewIdGen("Params");
            dr["id_dev"] = dev["id"];
            dr["AttrType"] = 1;
            DS_DescDRV.Tables["Params"].Rows.Add(dr);
        }

        private void DelPar_Click(object sender, EventArgs e)
        {
            
            DataRow drP = GetCurrentRow(G_Params);
            // Delete marks the row as deleted, which hides it from the filtered view. WriteXml
            // without DiffGram leaves deleted rows out.
            if (MessageBox.Show("Вы действительно хотите удалить параметр <" + drP["Name"] + ">?", "Удаление параметра", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                drP.Delete();
        }

        private void DelSub_Click(object sender, EventArgs e)
        {
            DataRow drS = GetCurrentRow(G_SubParams);
            if (MessageBox.Show("Вы действительно хотите удалить параметр <" + drS["Name"] + ">?", "Удаление параметра", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                drS.Delete();
        }

        ///Глобальный счетчик для уникальных id
        /// <summary>
        /// Глобальный счетчик для уникальных id во всех подчиненных таблицах
        /// </summary>
        /// <param name="TableName">Таблица, в которую помещается именно уникальная строка с максимальным id</param>
        /// <returns></returns>
        public UInt16 NewIdGen(string TableName,string FieldName="Id")
        {
            // Ids are unique per table, not per parent. In normal mode the result is the largest
            // Id plus one, so ids {3, 7} give 8. In RCX mode ids count down from the smallest, so
            // {3, 7} give 2, and a smallest Id of 0 becomes 65535. FieldName picks the column that
            // is compared.
            UInt16 Id = 0;
                if (!isRCX)
                {
                    Id = (UInt16)(Convert.ToUInt16(DS_DescDRV.Tables[TableName].AsEnumerable().Max(row => row[FieldName])) + 1);
                }
                else
                {
                     Id = Convert.ToUInt16(DS_DescDRV.Tables[TableName].AsEnumerable().Min(row => row[FieldName]));
                     if (Id == 0) Id = UInt16.MaxValue; else Id--;
        
               }
            return Id;
        }

        

        private void InsDev_Click(object sender, EventArgs e)
        {
                // A new device gets defaults that other handlers read later: one stop bit, kind 1,
                // and a TypeDevice set by mode. Unlike most insert handlers, this one commits the
                // row at once with AcceptChanges.
                DataRow dr = DS_DescDRV.Tables["Devices"].NewRow();
                int NewId = NewIdGen("Devices");
                dr["id"] = NewId;
                dr["Name"] = "Новое устройство";

                if (!isRCX)
                    dr["TypeDevice"]=1;
                else
                    dr["TypeDevice"]=2;
                dr["Def_Stop"] = 1;
                dr["Vid_dev"] = 1;
                DS_DescDRV.Tables["Devices"].Rows.Add(dr);
                DS_DescDRV.Tables["Devices"].AcceptChanges();
            
        }

        private void DelDev_Click(object sender, EventArgs e)
        {
            
            DataRow drD = GetCurrentRow(G_Dev);
            if (MessageBox.Show("Вы действительно хотите удалить устройство <" + drD["Name"] + ">?", "Удаление устройства", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                drD.Delete();
        }

        private void G_Dev_SelectionChanged(object sender, EventArgs e)
        {
            // Only the grid on the visible tab is refiltered. TCParams_SelectedIndexChanged_1
            // calls this again on a tab switch, so the other tab catches up then.
            DataRow dev = GetCurrentRow(G_Dev);
            if (dev == null) return;
            if (TCParams.SelectedTab == T_InParams)
            {
                // The filter is set on the table's single DefaultView, and the grid is rebound to
                // that view instead of the designer's BS_DSDescDRV binding. Device 12, for
                // example, gives "id_dev=12".
                DS_DescDRV.Tables["Params"].DefaultView.RowFilter = "id_dev=" + dev["id"];
                G_Params.DataSource = DS_DescDRV.Tables["Params"].DefaultView;
                // Called directly so the bit panel follows the new parameter list at once.
                G_Params_SelectionChanged(sender,e);
            }
            else
            {
                DS_DescDRV.Tables["LDevices"].DefaultView.RowFilter = "id_dev=" + dev["id"];
                G_LogDev.DataSource = DS_DescDRV.Tables["LDevices"].DefaultView;
                // Cascades on to the LParams and DopParams lists of the first logical device.
                G_LogDev_SelectionChanged(sender, e);
            }
        }

        private void G_Params_SelectionChanged(object sender, EventArgs e)
        {
            DataRow dr = GetCurrentRow(G_Params);
            // "7" is the Bit type id, and only bit-mask parameters get sub-fields. With no current
            // row the panel is hidden.
            if (dr != null && dr["TypePar"].ToString() == "7")
            {
                GB_Sub.Visible = true;
                DS_DescDRV.Tables["SubParams"].DefaultView.RowFilter = "id_p=" + dr["id"];
                G_SubParams.DataSource = DS_DescDRV.Tables["SubParams"].DefaultView;
                G_SubParams.Columns[0].Visible = false;
            }
            else
                GB_Sub.Visible = false;
        }

        private void InsSubVal_Click(object sender, EventArgs e)
        {
            DataRow drSP = GetCurrentRow(G_SubParams);
            // ValCount caps how many values a bit field may list. With ValCount 3 and three rows
            // shown, 3 < 4 holds and the insert is refused.
            int cnt= Int32.Parse(drSP["ValCount"].ToString()); 
            int cnt1=G_SubVal.Rows.Count;
            if (cnt < cnt1 + 1)
            {
                MessageBox.Show("Число значений не может превышать указанного количества.");
                return;
            }
            DataRow dr = DS_DescDRV.Tables["SubValue"].NewRow();
            // The id is the count of values visible for this sub-field, so values are numbered 0,
            // 1, 2 within each sub-field; with two shown, the new one gets 2.
            dr["id"] = Convert.ToInt16(DS_DescDRV.Tables["SubValue"].DefaultView.Count);
            dr["id_SP"] = drSP["id"];
            DS_DescDRV.Tables["SubValue"].Rows.Add(dr);
        }

        private void DelSubVal_Click(object sender, EventArgs e)
        {
            
            DataRow drV = GetCurrentRow(G_SubVal);
            if (MessageBox.Show("Вы действительно хотите удалить значение <" + drV["Name"] + ">?", "Удаление значения", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                drV.Delete();
        }

        private void G_SubParams_SelectionChanged(object sender, EventArgs e)
        {
            DataRow drSP = GetCurrentRow(G_SubParams);
            if (drSP == null) return;
            // Shows only the values of the selected sub-field. With no selection, the previous
            // filter stays.
            DS_DescDRV.Tables["SubValue"].DefaultView.RowFilter = "id_SP=" + drSP["id"];
            G_SubVal.DataSource = DS_DescDRV.Tables["SubValue"].DefaultView;
        }

        private void m_SaveAs_Click(object sender, EventArgs e)
        {
            // This local hides the field, so a save as working copy does not change where the
            // plain save writes.
            string DefXML;
            if (!isRCX)
                DefXML = "devices.xml";
            else
                DefXML="rcx_dev.xml";

            if (MessageBox.Show("Сохранить текущий набор параметров как рабочий?", "Сохранение описания устройств", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                string Path = Application.StartupPath + "\\";
                // Keeps one backup: any earlier backup is deleted, then the current file is
                // renamed with a leading "~", for example devices.xml to ~devices.xml. File.Delete
                // does nothing when the file is absent.
                if (File.Exists(Path + DefXML))
                {
                    File.Delete(Path + "~" + DefXML);
                    File.Move(Path + DefXML, Path + "~" + DefXML);
                }
                DS_DescDRV.WriteXml(Path + DefXML);
            }
        }

        private void InsLogDev_Click(object sender, EventArgs e)
        {
            DataRow dev = GetCurrentRow(G_Dev);
            DataRow dr = DS_DescDRV.Tables["LDevices"].NewRow();
            dr["id"] = NewIdGen("LDevices");
            // Cod is numbered per physical device: the largest Cod among that device's logical
            // devices plus one, so codes 1, 2, 5 give 6. The id, by contrast, comes from NewIdGen
            // over the whole table.
            dr["cod"] = Convert.ToByte(DS_DescDRV.Tables["LDevices"].Select("id_Dev=" +dev["id"].ToString()).AsEnumerable().Max(row => row["cod"])) + 1;
            dr["id_dev"] = dev["id"];
            DS_DescDRV.Tables["LDevices"].Rows.Add(dr);

        }

        private void DelLogDev_Click(object sender, EventArgs e)
        {
            
            DataRow drD = GetCurrentRow(G_LogDev);
            if (MessageBox.Show("Вы действительно хотите удалить логическое устройство <" + drD["Name"] + ">?", "Удаление логического устройства", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                 drD.Delete();
        }

        private void InsLogParams_Click(object sender, EventArgs e)
        {
            DataRow dev = GetCurrentRow(G_LogDev);
            DataRow dr = DS_DescDRV.Tables["LParams"].NewRow();
            dr["id"] = NewIdGen("LParams");
            // Idx is the row's position inside its logical device: the largest Idx there plus one.
            dr["idx"] = Convert.ToInt16(DS_DescDRV.Tables["LParams"].Select("id_LD=" + dev["id"].ToString()).AsEnumerable().Max(row => row["Idx"])) + 1;
            dr["id_LD"] = dev["id"];
            DS_DescDRV.Tables["LParams"].Rows.Add(dr);
            DS_DescDRV.Tables["LParams"].AcceptChanges();
        }

        private void DelLogParams_Click(object sender, EventArgs e)
        {
            DataRow param = GetCurrentRow(G_LParams);
            if (MessageBox.Show("Вы действительно хотите удалить параметр <" + param["Name"] + ">?", "Удаление параметра", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                param.Delete();
            // This runs whether or not the user confirmed, so it also commits any other pending
            // LParams edits.
            DS_DescDRV.Tables["LParams"].AcceptChanges();
        }

        private void G_LogDev_SelectionChanged(object sender, EventArgs e)
        {
            //показываем список параметров
            DataRow dev = GetCurrentRow(G_LogDev);
            if (dev == null)
            {
                // With no logical device selected, both child lists are filtered on -1. No UInt16
                // id from NewIdGen can equal -1, so the lists come up empty instead of keeping the
                // previous device's rows.
                DS_DescDRV.Tables["LParams"].DefaultView.RowFilter = "id_ld=-1";
                DS_DescDRV.Tables["DopParams"].DefaultView.RowFilter = "id_ld=-1";
            }
            else
            {
                DS_DescDRV.Tables["LParams"].DefaultView.RowFilter = "id_ld=" + dev["id"];
                DS_DescDRV.Tables["DopParams"].DefaultView.RowFilter = "id_ld=" + dev["id"];
            }
            G_LParams.DataSource = DS_DescDRV.Tables["LParams"].DefaultView;
            G_SpecParams.DataSource = DS_DescDRV.Tables["DopParams"].DefaultView;
            G_LParams.Columns[0].Visible = false;
            G_SpecParams.Columns[0].Visible = false;

            // This only hides the bit panel when there are no specific parameters. When there are
            // some, G_SpecParams_SelectionChanged decides.
            if (DS_DescDRV.Tables["DopParams"].DefaultView.Count == 0) gb_SpecSub.Visible = false;
        }

        private void TCParams_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Switching tabs re-runs the device selection, so the newly shown tab's grid is
            // filtered for the current device.
            G_Dev_SelectionChanged(sender,e);
        }

        private void G_SpecParams_SelectionChanged(object sender, EventArgs e)
        {
            DataRow dr = GetCurrentRow(G_SpecParams);
            if (dr == null) return;
            // Uses the same Bit test as G_Params_SelectionChanged, but here it cascades one level
            // further, to the value list.
            if (dr["TypePar"].ToString() == "7")
            {
                gb_SpecSub.Visible = true;
                DS_DescDRV.Tables["DopSubParams"].DefaultView.RowFilter = "id_p=" + dr["id"];
                G_SpecSub.DataSource = DS_DescDRV.Tables["DopSubParams"].DefaultView;
                G_SpecSub.Columns[0].Visible = false;
                G_SpecSub_SelectionChanged(sender,e);
            }
            else
                gb_SpecSub.Visible = false;
        }

        private void G_SpecSub_SelectionChanged(object sender, EventArgs e)
        {
            DataRow drSP = GetCurrentRow(G_SpecSub);
            if (drSP == null) return;
            // Shows the values of the selected specific sub-field. With no selection, the previous
            // filter stays.
            DS_DescDRV.Tables["DopSubValue"].DefaultView.RowFilter = "id_SP=" + drSP["id"];
            G_SpecVal.DataSource = DS_DescDRV.Tables["DopSubValue"].DefaultView;
            G_SpecVal.Columns[0].Visible = false;
            
        }

        private void InsSpec_Click(object sender, EventArgs e)
        {
            DataRow logdev = GetCurrentRow(G_LogDev);
            DataRow dr = DS_DescDRV.Tables["DopParams"].NewRow();
            dr["id"] = NewIdGen("DopParams");
            // Links the row to the selected logical device, the same Id_LD that the DopParams
            // filter uses.
            dr["id_ld"] = logdev["id"];
            DS_DescDRV.Tables["DopParams"].Rows.Add(dr);
        }

        private void DelSpec_Click(object sender, EventArgs e)
        {
            DataRow dr = GetCurrentRow(G_SpecParams);
            if (MessageBox.Show("Вы действительно хотите удалить параметр <" + dr["Name"] + ">?", "Удаление параметра", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                dr.Delete();
        }

        private void InsSpecSub_Click(object sender, EventArgs e)
        {
            DataRow dr = GetCurrentRow(G_SpecParams);
            DataRow drnew = DS_DescDRV.Tables["DopSubParams"].NewRow();
            drnew["id"] =NewIdGen("DopSubParams");
            // Links the new sub-field to the selected specific parameter, whose filter keeps it
            // visible.
            drnew["id_p"] = dr["id"];
            DS_DescDRV.Tables["DopSubParams"].Rows.Add(drnew);
        }

        private void DelSpecSub_Click(object sender, EventArgs e)
        {
            DataRow dr = GetCurrentRow(G_SpecSub);
            if (MessageBox.Show("Вы действительно хотите удалить параметр <" + dr["Name"] + ">?", "Удаление параметра", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                dr.Delete();
        }

        private void InsSpecVal_Click(object sender, EventArgs e)
        {
            DataRow drSP = GetCurrentRow(G_SpecSub);
            // Applies the same ValCount cap as InsSubVal.
            int cnt = Int32.Parse(drSP["ValCount"].ToString());
            int cnt1 =G_SpecVal.Rows.Count;
            if (cnt < cnt1 + 1)
            {
                MessageBox.Show("Число значений не может превышать указанного количества.");
                return;
            }
            DataRow dr = DS_DescDRV.Tables["DopSubValue"].NewRow();
            // Unlike InsSubVal, the id is the largest Id among this sub-field's values plus one,
            // so values 0, 1, 4 give 5.
            dr["id"] = Convert.ToInt16(DS_DescDRV.Tables["DopSubValue"].Select("id_sp=" + drSP["id"].ToString()).AsEnumerable().Max(row => row["Id"])) + 1;
            dr["id_sp"] = drSP["id"];
            DS_DescDRV.Tables["DopSubValue"].Rows.Add(dr);
        }

        private void DelSpecVal_Click(object sender, EventArgs e)
        {
            DataRow dr = GetCurrentRow(G_SpecVal);
            if (MessageBox.Show("Вы действительно хотите удалить значение <" + dr["Name"] + ">?", "Удаление значения", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                dr.Delete();
        }

        private void b_CopyAllLogParams_Click(object sender, EventArgs e)
        {
            // Does nothing on an empty list. After confirmation, CopyLogParams copies into the
            // same logical device.
            if (G_LParams.RowCount == 0) return;
            DataRow dr = GetCurrentRow(G_LParams);
            if (MessageBox.Show("Копировать все параметры?", "Копирование параметров", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                CopyLogParams(true);
        }

        private void b_CopySelectedLogParams_Click(object sender, EventArgs e)
        {
            if (G_LParams.RowCount == 0) return;
            DataRow dr = GetCurrentRow(G_LParams);
            if (MessageBox.Show("Копировать выделенные параметры?", "Копирование параметров", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                CopyLogParams(false);
        }

        /// <summary>
        /// Копирование параметров в то же лог.устройство
        /// </summary>
        /// <param name="All">Если true, то копируются все параметры, если false, то - только выделенные</param>
        ///
        private void CopyLogParams(bool All)
        {
            if (G_LogDev.RowCount == 0) return;
            DataRow ld = GetCurrentRow(G_LogDev);
            string ID = ld["Id"].ToString();
            // Ids are gathered first and copied afterwards, so the copies added to the same
            // logical device are not visited themselves.
            UInt16[] Ids = new UInt16[]{};
            foreach (DataGridViewRow dgr in G_LParams.Rows)
            {
                // dgr.Selected is whole-row selection. With All false, only rows selected as rows
                // are copied.
                if ((All) || (!All && dgr.Selected)) Ids = Ids.Concat(new UInt16[] { UInt16.Parse(((DataRowView)dgr.DataBoundItem)["Id"].ToString()) }).ToArray<UInt16>();
            };

            foreach (UInt16 Id in Ids)
                CopyOneLogParam(Id, ID, ID, NewIdGen("LParams"));
            

        }

        private void CopyOneLogParam(UInt16 IdPar,string Id_LD_old,string Id_LD_new,UInt16 new_Id)
        {
            // The source row is found by id and logical device. Anything other than exactly one
            // match shows an error and copies nothing.
            DataRow[] Params = DS_DescDRV.Tables["LParams"].Select("id=" + IdPar+"AND Id_LD="+Id_LD_old);
            if (Params.Length!=1)
            {
                MessageBox.Show("Ошибка идентификации параметра "+IdPar.ToString(),"Ошибка");
                return;
            }
            DataRow dr = DS_DescDRV.Tables["LParams"].NewRow();
            dr["Id"] = new_Id;
            dr["Id_LD"] = UInt16.Parse(Id_LD_new);
            dr["Id_Type"] = Params[0]["Id_Type"];
            // The copy goes to the end of the target device, at its largest Idx plus one.
            dr["Idx"] = Convert.ToInt16(DS_DescDRV.Tables["LParams"].Select("id_LD=" + Id_LD_new).AsEnumerable().Max(row => row["Idx"])) + 1;
            dr["Len"] = Params[0]["Len"];
            dr["Name"] = Params[0]["Name"];
            dr["CalcType"] = Params[0]["CalcType"];
            dr["ValType"] = Params[0]["ValType"];
            dr["EI_Code"] = Params[0]["EI_Code"];
            dr["Mult"] = Params[0]["Mult"];
            DS_DescDRV.Tables["LParams"].Rows.Add(dr);
            DS_DescDRV.Tables["LParams"].AcceptChanges();
        }

        /// <summary>
        /// Копирование лог. устройства со всей структурой в другое физ.устройство
        /// </summary>
        /// <param name="ID">Id копруемого лог.устройства</param>
        /// <param name="F_new">Id нового физ.устройства</param>
        ///
        private void CopyLogDev(UInt16 ID, UInt16 F_old, UInt16 F_new)
        {
            DataRow[] LogDevs = DS_DescDRV.Tables["LDevices"].Select("id="+ID);
            if (LogDevs.Length != 1)
            {
                MessageBox.Show("Ошибка идентификации логического устройства");
                return;
            }
            DataRow dr2 = DS_DescDRV.Tables["LDevices"].NewRow();
             
                // The copy keeps the source Cod and gets a name prefixed with "_копия ".
                UInt16 ID_NEW= NewIdGen("LDevices");
                
                dr2["Id"] = ID_NEW;
                dr2["Id_Dev"] = F_new;
                dr2["Cod"] = LogDevs[0]["Cod"];
                dr2["Name"] = "_копия "+LogDevs[0]["Name"];
                DS_DescDRV.Tables["LDevices"].Rows.Add(dr2);
                DS_DescDRV.Tables["LDevices"].AcceptChanges();
            
            // As in CopyLogParams, each copy takes its id from NewIdGen once the one before is added.
            foreach (DataRow dr in DS_DescDRV.Tables["LParams"].Select("Id_LD=" + ID)) CopyOneLogParam(UInt16.Parse(dr["Id"].ToString()), ID.ToString(), ID_NEW.ToString(), NewIdGen("LParams"));
            
            // Each specific parameter is copied along with its sub-fields and their values. Every
            // level gets ids from NewIdGen, and its children are pointed at the new parent id.
            foreach (DataRow LogDopParam in DS_DescDRV.Tables["DopParams"].Select("Id_LD=" + ID))
            {
                DataRow newdp = DS_DescDRV.Tables["DopParams"].NewRow();
                UInt16 id_dop_par= NewIdGen("DopParams");
                newdp["Id"] = id_dop_par;
                newdp["Id_LD"] = ID_NEW.ToString();
                newdp["Name"] = LogDopParam["Name"].ToString();
                newdp["TypePar"] = LogDopParam["TypePar"];
                newdp["Offset"] = LogDopParam["Offset"];
                newdp["Len"] = LogDopParam["Len"];
                DS_DescDRV.Tables["DopParams"].Rows.Add(newdp);
                DS_DescDRV.Tables["DopParams"].AcceptChanges();

                // Select returns an array, so rows added to these tables inside the loops are not
                // visited again.
                foreach(DataRow LogDopSubPar in DS_DescDRV.Tables["DopSubParams"].Select("Id_P=" + LogDopParam["Id"].ToString()))
                {
                    newdp = DS_DescDRV.Tables["DopSubParams"].NewRow();
                    UInt16 id_dop_sub_par = NewIdGen("DopSubParams");
                    newdp["Id"] = id_dop_sub_par;
                    newdp["Id_P"] = id_dop_par.ToString();
                    newdp["Name"] = LogDopSubPar["Name"].ToString();
                    newdp["ValCount"] = LogDopSubPar["ValCount"];
                    newdp["Bit_B"] = LogDopSubPar["Bit_B"];
                    newdp["Bit_E"] = LogDopSubPar["Bit_E"];
                    newdp["Str_Val"] = LogDopSubPar["Str_Val"].ToString();
                    DS_DescDRV.Tables["DopSubParams"].Rows.Add(newdp);
                    DS_DescDRV.Tables["DopSubParams"].AcceptChanges();

                    foreach(DataRow LogDopSubVal in DS_DescDRV.Tables["DopSubValue"].Select("Id_SP=" + LogDopSubPar["Id"].ToString()))
                    {
                        newdp = DS_DescDRV.Tables["DopSubValue"].NewRow();
                        // Value ids are kept because they are numbered only within one sub-field,
                        // so they cannot clash under the new parent.
                        newdp["Id"] = LogDopSubVal["Id"];
                        newdp["Id_SP"] = id_dop_sub_par.ToString();
                        newdp["SValue"] = LogDopSubVal["SValue"].ToString();
                        DS_DescDRV.Tables["DopSubValue"].Rows.Add(newdp);
                        DS_DescDRV.Tables["DopSubValue"].AcceptChanges();
                    }
                }

            }
            

        }

        /// <summary>
        /// Turns an empty string into "False" or "0" so that bool.Parse and the numeric column
        /// accept a missing field; for example, "" with IsBool gives "False".
        /// </summary>
        private string NotNull(string s_val, bool IsBool = false)
        {
            if (IsBool)
                return (s_val != String.Empty) ? s_val : "False";
            else
                return (s_val != String.Empty) ? s_val : "0";
        }

        private void m_copyPhisDev_Click(object sender, EventArgs e)
        {
            if (G_Dev.RowCount == 0) return;
            DataRow dr = GetCurrentRow(G_Dev);
            if (MessageBox.Show("Копировать физическое устройство <"+dr["Name"].ToString()+"> со всеми логическими устройствами в новое?", "Копирование физического устройства", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The device is looked up again by id, and anything other than one match aborts
                // the copy.
                DataRow[] DevsT = DS_DescDRV.Tables["Devices"].Select("id=" + dr["Id"].ToString());
                if (DevsT.Length != 1)
                {
                    MessageBox.Show("Ошибка идентификации физического устройства");
                    return;
                }
                DataRow drD = DS_DescDRV.Tables["Devices"].NewRow();
                UInt16 ID_NEW = NewIdGen("Devices");
                drD["Id"] = ID_NEW;
                // The default link settings and both device kinds are carried over to the copy.
                drD["Name"] = "_копия "+DevsT[0]["Name"].ToString();
                drD["Def_TimeOut"] = dr["Def_TimeOut"]; 
                drD["Def_NumTry"] = dr["Def_NumTry"];
                drD["Def_Speed"] = dr["Def_Speed"]; 
                drD["Def_Format"] = dr["Def_Format"];
                drD["Def_Stop"] = dr["Def_Stop"];
                drD["Vid_dev"] = dr["Vid_dev"];
                drD["Vid_dev_conf"]=dr["Vid_dev_Conf"];
                DS_DescDRV.Tables["Devices"].Rows.Add(drD);
                DS_DescDRV.Tables["Devices"].AcceptChanges();
                // Setup parameters are copied with their bit sub-fields and values, each under a
                // fresh id. Value ids stay as they are, since they are numbered within their
                // sub-field.
                foreach(DataRow oldPar in DS_DescDRV.Tables["Params"].Select("Id_Dev=" + dr["Id"].ToString()))
                    {    
                        drD = DS_DescDRV.Tables["Params"].NewRow();
                        UInt16 NEW= NewIdGen("Params");
                        drD["Id"] = NEW;
                        drD["Id_Dev"] = ID_NEW.ToString();
                        drD["Name"] = oldPar["Name"].ToString();
                        drD["TypePar"] = oldPar["TypePar"];
                        drD["Offset"] = oldPar["Offset"];
                        drD["Len"] = oldPar["Len"];
                        drD["InName"] = bool.Parse(NotNull(oldPar["InName"].ToString(),true));
                        drD["Obj_Vol"] = NotNull(oldPar["Obj_Vol"].ToString(), false);
                        DS_DescDRV.Tables["Params"].Rows.Add(drD);
                        DS_DescDRV.Tables["Params"].AcceptChanges();
                        foreach (DataRow oldSubPar in DS_DescDRV.Tables["SubParams"].Select("Id_P=" + oldPar["Id"].ToString()))
                        {
                            drD = DS_DescDRV.Tables["SubParams"].NewRow();
                            UInt16 NEW_SUB= NewIdGen("SubParams");
                            drD["Id"] = NEW_SUB;
                            drD["Id_P"] = NEW.ToString();
                            drD["Name"] = oldSubPar["Name"].ToString();
                            drD["ValCount"] = oldSubPar["ValCount"];
                            drD["Bit_B"] = oldSubPar["Bit_B"];
                            drD["Bit_E"] = oldSubPar["Bit_E"];
                            drD["Str_Val"] = oldSubPar["Str_Val"].ToString();
                            DS_DescDRV.Tables["SubParams"].Rows.Add(drD);
                            DS_DescDRV.Tables["SubParams"].AcceptChanges();

                            foreach (DataRow SubParVal in DS_DescDRV.Tables["SubValue"].Select("Id_SP=" + oldSubPar["Id"].ToString()))
                            {
                                drD = DS_DescDRV.Tables["SubValue"].NewRow();
                                drD["Id"] = SubParVal["Id"];
                                drD["Id_SP"] = NEW_SUB.ToString();
                                drD["SValue"] = SubParVal["SValue"].ToString();
                                DS_DescDRV.Tables["SubValue"].Rows.Add(drD);
                                DS_DescDRV.Tables["SubValue"].AcceptChanges();
                            }

                        }

                    }
                // This Select runs before any copy is added, so only the source device's logical
                // devices are copied, each with its full subtree under ID_NEW.
                foreach (DataRow oldPar in DS_DescDRV.Tables["LDevices"].Select("Id_Dev=" + dr["Id"].ToString())) {
                    CopyLogDev(UInt16.Parse(oldPar["Id"].ToString()), UInt16.Parse(oldPar["Id"].ToString()), ID_NEW); }
            }
        }

        private void b_CopyLogDev_In_Click(object sender, EventArgs e)
        {
            if (G_LogDev.RowCount == 0) return;
            DataRow dr = GetCurrentRow(G_LogDev);
            if (MessageBox.Show("Копировать логическое устройство <" + dr["Name"].ToString() + "> со всей структурой в новое?", "Копирование логического устройства", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                CopyLogDev(UInt16.Parse(dr["Id"].ToString()),UInt16.Parse(dr["Id_dev"].ToString()), UInt16.Parse(dr["Id_dev"].ToString()));
        }
    
        public string InputValue(string vopros, string defval="")
        {
            // Returns the typed text on OK and an empty string otherwise, so callers cannot tell
            // Cancel from blank input.
            string res = String.Empty;
            InputBox dlg = new InputBox();
            dlg.l_vopros.Text = vopros;
            dlg.RezultValue.Text = defval;
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
                res = dlg.RezultValue.Text;
            return res;
        }

        private void b_CopyLogDev_Out_Click(object sender, EventArgs e)
        {
            if (G_LogDev.RowCount == 0) return;
            string newdev = InputValue("Код физического устройства - приемника","");
            // A code that is not a device id (0..65535) matches no device; a code must match exactly
            // one device before anything is copied.
            if (newdev == String.Empty) return;
            DataRow[] DevsT = UInt16.TryParse(newdev, out UInt16 code) ? DS_DescDRV.Tables["Devices"].Select("id=" + code) : new DataRow[0];
            if (DevsT.Length != 1)
            {
                MessageBox.Show("Ошибка идентификации физического устройства");
                return;
            }

            DataRow dr = GetCurrentRow(G_LogDev);
            if (MessageBox.Show("Копировать логическое устройство <" + dr["Name"].ToString() + "> со всей структурой в "+DevsT[0]["Name"].ToString()+"?", "Копирование логического устройства", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                CopyLogDev(UInt16.Parse(dr["Id"].ToString()), UInt16.Parse(dr["Id_dev"].ToString()), UInt16.Parse(newdev));
        }

        private void b_ParUp_Click(object sender, EventArgs e)
        {
            ChangeID(true);
        }
        
        private void ChangeID(bool ToUp=true)
        {
            if (G_LParams.RowCount == 0) return;
            DataRow drCur = GetCurrentRow(G_LParams);
            UInt16 CurID = UInt16.Parse(drCur["Id"].ToString());
            // RCX mode flips the direction, because NewIdGen hands out falling ids in that mode.
            if (isRCX) ToUp = !ToUp;
            DataRow[] LParams;
            // Neighbours are rows of the same logical device with a smaller Id (up) or a larger Id
            // (down). The nearest is the largest below or the smallest above: with ids 4, 7, 9 and
            // 7 current, up picks 4 and down picks 9.
            if (ToUp)
                LParams = DS_DescDRV.Tables["LParams"].Select("Id_LD=" + drCur["Id_LD"].ToString() + "and Id<" + CurID.ToString());
            else
                LParams = DS_DescDRV.Tables["LParams"].Select("Id_LD=" + drCur["Id_LD"].ToString() + "and Id>" + CurID.ToString());
            if (LParams.Length == 0) return;
            UInt16 UpID;
            if (ToUp)
                UpID = Convert.ToUInt16(LParams.AsEnumerable().Max(row => row["Id"]));
            else
                UpID = Convert.ToUInt16(LParams.AsEnumerable().Min(row => row["Id"]));
            DataRow[] drCurspar = DS_DescDRV.Tables["LParams"].Select("Id_LD=" + drCur["Id_LD"].ToString() + "and Id=" + UpID.ToString());
            if (drCurspar.Length != 1) return;
            object NewType = drCurspar[0]["Id_Type"];
            object NewLen = drCurspar[0]["Len"];
            string NewName = drCurspar[0]["Name"].ToString();
            object NewCalcType=drCurspar[0]["CalcType"];
            object NewValType=drCurspar[0]["ValType"];
            object NewEI_Code=drCurspar[0]["EI_Code"];
            //Перемещение
            drCurspar[0]["Id_Type"] = drCur["Id_Type"];
            drCurspar[0]["Len"] = drCur["Len"];
            drCurspar[0]["Name"] = drCur["Name"];
            drCurspar[0]["CalcType"] = drCur["CalcType"];
            drCurspar[0]["ValType"] = drCur["ValType"];
            drCurspar[0]["EI_Code"] = drCur["EI_Code"]; 
            

            drCur["Id_Type"] = NewType;
            drCur["Len"] = NewLen;
            drCur["Name"] = NewName;
            drCur["CalcType"] = NewCalcType;
            drCur["ValType"] = NewValType;
            drCur["EI_Code"] = NewEI_Code;

            DS_DescDRV.Tables["LParams"].AcceptChanges();
            // A throwaway BindingSource over the same filtered view finds the neighbour's
            // position, so the current cell follows the moved content.
            BindingSource bs = new BindingSource();
            bs.DataSource = DS_DescDRV.Tables["LParams"].DefaultView;
            int curindex = bs.Find("Id", UpID);
            G_LParams.CurrentCell = G_LParams[G_LParams.CurrentCell.ColumnIndex,curindex];
        }

        private void b_ParDown_Click(object sender, EventArgs e)
        {
            ChangeID(false);
        }

        private void G_LParams_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Column 7 is the unit column (EI_Code). Its list is narrowed to the units of the
            // row's value type; ValType 7, for example, offers only Па through Bar.
            if (e.ColumnIndex == 7)
            {
                DataRow drPar = GetCurrentRow(G_LParams);
                string ValType = drPar["ValType"].ToString();
                if (ValType != "") eIBindingSource.Filter = "Id_VT=" + ValType;

            }
        }

        /// <summary>
        /// The unit filter is cleared first so other rows show their units again. When column 6
        /// (ValType) changes, the unit is reset to the first unit of the new type, because the old
        /// one may belong to another type; with no type the first of all units, as in
        /// CellBeginEdit, and a type with no units keeps the old one.
        /// </summary>
        private void G_LParams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            eIBindingSource.Filter = String.Empty;
            if (e.ColumnIndex == 6)
            {
                DataRow drPar = GetCurrentRow(G_LParams);
                string ValType = drPar["ValType"].ToString();
                DataRow[] rEI = DS_DescDRV.Tables["EI"].Select(ValType != "" ? "Id_VT=" + ValType : "");
                if (rEI.Length > 0) drPar["EI_Code"] = rEI[0]["Id"];
            }
            // Repaints the grid so a reset unit is shown at once.
            G_LParams.Refresh();
                
            
        }
         
        private void ImportRCX()
        {
            // Opens the import dialog modally and gives it this form.
            F_ImportRCX dlg = new F_ImportRCX(this);
            dlg.gb_TypeCreate.Visible = (G_Dev.RowCount == 0) ? false : true; //если нет устройств, то разрешаем только создание нового
            dlg.rb_Add.Checked = true;
            dlg.ShowDialog();
            return;
        }

        public byte[] HexStringToBytes(string sTemp)
        {
            byte b;
            byte[] bTemp = new byte[] { };
            if (sTemp != "")
            {
                // An odd length gets a leading zero, so "ABC" becomes "0ABC" and yields {0x0A,
                // 0xBC}. An empty string gives an empty array.
                if (sTemp.Length % 2 != 0) sTemp = "0" + sTemp;
                for (int i = 0; i < sTemp.Length; i += 2)
                {
                    // TryParse sets its out value to 0 on failure, so a pair that is not hex adds
                    // a zero byte.
                    byte.TryParse(sTemp.Substring(i, 2),
                      System.Globalization.NumberStyles.HexNumber, null, out b);
                    bTemp = bTemp.Concat(new byte[] { b }).ToArray();
                }
            }
            return bTemp;
        }

        private string[] ParserLine(string Line)
        {
            // Splits a fixed 70-character line into fields of 61, 1, 5 and 3 characters, each
            // trimmed; characters 62 to 66, for example, form the third field. Any other length
            // returns four nulls.
            string[] Params = new string[4];
            if (Line.Length == 70)
            {
                Params[0] = Line.Substring(0, 61).Trim();
                Params[1] = Line.Substring(61, 1).Trim();
                Params[2] = Line.Substring(62, 5).Trim();
                Params[3] = Line.Substring(67, 3).Trim();
            }
            return Params;
        }

        private void m_ImpWin_Click(object sender, EventArgs e)
        {
           
        }

        private void m_ImpDOS_Click(object sender, EventArgs e)
        {

        }

        private void m_ImportRCX_Click(object sender, EventArgs e)
        {
            ImportRCX();
        }

        private void E_TimeOut_ValueChanged(object sender, EventArgs e)
        {
            // Shared handler for every default-setting control, so any change enables saving.
            b_SaveDefParameters.Enabled = true;
        }

        private void b_SaveDefParameters_Click(object sender, EventArgs e)
        {
            DataRow dr = GetCurrentRow(G_Dev);
            dr["Def_TimeOut"] = (UInt16)E_TimeOut.Value;
            dr["Def_NumTry"] = (Byte)E_NumTry.Value;
            // Speed and format are stored as list indexes, not values: 9600 is index 5 and "8E" is
            // index 2.
            dr["Def_Speed"] = (Byte)E_link_speed.SelectedIndex;
            dr["Def_Format"] = (Byte)E_link_parity.SelectedIndex;
            dr["Def_Stop"] = (Byte)E_link_stopbit.Value;
            dr["Vid_dev"] = (UInt16)Viddev.SelectedValue;
            if (Viddev_Conf.SelectedValue != null) dr["Vid_dev_Conf"] = (UInt16)Viddev_Conf.SelectedValue;
            // Commits the edited device row and disables the button until the next change.
            DS_DescDRV.Tables["Devices"].AcceptChanges();
            b_SaveDefParameters.Enabled = false;
        }

        private void G_Dev_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataRow dr = GetCurrentRow(G_Dev);
            // A device without Def_TimeOut gets the full default set (zeros and one stop bit)
            // before its values are loaded into the controls.
            if (dr["Def_TimeOut"].ToString() == "")
            {
                dr["Def_TimeOut"] = 0;
                dr["Def_NumTry"] = 0;
                dr["Def_Speed"] = 0;
                dr["Def_Format"] = 0;
                dr["Def_Stop"] = 1;
                DS_DescDRV.Tables["Devices"].AcceptChanges();
            }

            if (dr["Vid_dev"].ToString() == "")
            {
                dr["Vid_dev"] = 1;
                DS_DescDRV.Tables["Devices"].AcceptChanges();
            }

            // Vid_dev_Conf defaults to 1 only when its reference table has rows.
            if (dr["Vid_dev_Conf"].ToString() == "" && DS_DescDRV.Tables["Vid_dev_Conf"].Rows.Count > 0)
            {
                dr["Vid_dev_Conf"] = 1;
                DS_DescDRV.Tables["Devices"].AcceptChanges();
            }

            E_TimeOut.Value = (UInt16)UInt16.Parse(dr["Def_TimeOut"].ToString());
            E_NumTry.Value = (Byte)Byte.Parse(dr["Def_NumTry"].ToString());
            // Def_Speed is a list index, so a stored 5 selects "9600".
            E_link_speed.SelectedIndex = (Int32)Byte.Parse(dr["Def_Speed"].ToString());
            E_link_parity.SelectedIndex = (Int32)Byte.Parse(dr["Def_Format"].ToString());
            E_link_stopbit.Value = (Byte)Byte.Parse(dr["Def_Stop"].ToString());
            Viddev.SelectedValue = (UInt16)UInt16.Parse(dr["Vid_dev"].ToString());
            if (dr["Vid_dev_Conf"].ToString() != "") Viddev_Conf.SelectedValue = (UInt16)UInt16.Parse(dr["Vid_dev_Conf"].ToString());
            // Setting the controls above fires E_TimeOut_ValueChanged, which enables the button.
            // Disabling it last keeps it off until the user changes something.
            b_SaveDefParameters.Enabled = false;
        }

        private void G_LParams_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Tells the grid not to throw when it cannot format or parse a cell value; the error
            // is otherwise ignored.
            e.ThrowException = false;
        }

        private void b_Run_Click(object sender, EventArgs e)
        {
        }

        public DataRow GetCurrentRow(DataGridView dg)
        {
            // Asks the form's BindingContext for the manager of the grid's own DataSource and
            // DataMember. This works for grids rebound to a DefaultView as well as grids still
            // bound through BS_DSDescDRV.
            CurrencyManager currencyManager1 = (CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember];

            // Returns null for an empty list, for a missing current item, or for an item that is
            // not a DataRowView.
            if (currencyManager1.Count == 0) return null;
            if (currencyManager1.Current == null) return null;

            string ss = currencyManager1.Current.GetType().ToString();

            if (ss != "System.Data.DataRowView") return null;
            DataRowView rowView = (DataRowView)currencyManager1.Current;
           
            return rowView.Row;
        }

       
    private void m_SaveCurrentFile_Click(object sender, EventArgs e)
    {
        // Writes to DefXML, which is the startup file, the last opened file or the last save-as
        // target. Nothing is written when DefXML is empty or null.
        if ((DefXML != string.Empty) && (DefXML!=null))
            DS_DescDRV.WriteXml(DefXML);
    }

    private void m_Sprav_Click(object sender, EventArgs e)
    {
        // Opens the reference-table dialog modally and gives it this form.
        F_sprav dlg = new F_sprav(this);
        dlg.ShowDialog();
    }
      
    }
    
}
