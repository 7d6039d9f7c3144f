/*
 * Imports device descriptions and reference data from an XML file in the DS_Devices layout into
 * the database reached through dbc. It also exports the reference tables to a file, so an RCX
 * description can be prepared in another program. Picking a file in the button editor stores its
 * path in devicesxml and shows the import button. That button checks the RCS serial number when
 * the RCX box is ticked, reads the file into ds_dev and hands off to MergeDevices for a general
 * file or MergeRCX for a one-device RCX file. Both merges create XPO objects in dbc._MainSession,
 * commit after each object and report counts, and the form closes after either merge returns. The
 * create-file button works the other way, filling ds_dev from the database and writing it out.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Xpo;
using SOLLEVO._2RCS_DB;
using SOLLEVO._2RCS_Cfg;

namespace SOLLEVO._2RCC_MPro
{
    public partial class F_devimport : Form
    {
        #region Переменные

        /// <summary>
        /// Database access shared by every handler: it supplies the XPO collections, the Get_MaxId
        /// results used for id blocks, the session that new objects are created in, and Commit.
        /// </summary>
        private DBMClass dbc;
        /// <summary>
        /// Path of the current XML file. The open dialog sets it, and so does the save dialog in
        /// b_CreateRCXFile_Click, so an import reads whichever path was set last.
        /// </summary>
        private String devicesxml = String.Empty;
        private DataRow[] drnew = new DataRow[0];
        /// <summary>
        /// Typed dataset reused for reading imports and for building exports. It is cleared before
        /// each use, and the code below reaches every table and column through string names.
        /// </summary>
        private DS_Devices ds_dev = new DS_Devices();

        #endregion

        #region Конструктор

        /// <summary>
        /// Keeps the database handle that all import and export methods use; nothing is read from
        /// the database until a button is pressed.
        /// </summary>
        public F_devimport(DBMClass _dbc)
        {
            InitializeComponent();
            
            dbc = _dbc;
        }
        #endregion

        #region Функции
        /// <summary>
        /// Picks the description file. The import button is hidden first, so a cancelled dialog
        /// leaves it hidden and an import can only start right after a file was chosen.
        /// </summary>
        private void buttonEdit1_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            b_NewFound.Visible = false;

            openFileDialog1.Filter = "xml files (*.xml)|*.xml";
            openFileDialog1.DefaultExt = "xml";
            // The dialog starts in the process working directory; RestoreDirectory puts that
            // working directory back afterwards, which the relative program path in
            // b_CreateRCXFile_Click relies on.
            openFileDialog1.InitialDirectory = Environment.CurrentDirectory;
            openFileDialog1.RestoreDirectory = true;

            DialogResult dr = openFileDialog1.ShowDialog();

            if (dr != DialogResult.OK) return;
            
            devicesxml = openFileDialog1.FileName;
            xmlname.Text = devicesxml;
            b_NewFound.Visible = true;
        }
        /// <summary>
        /// Entry point of an import. With the RCX box ticked, a zero serial is refused and the
        /// serial must match the SN of a Regs record; in both refusals nothing is read or written.
        /// Otherwise the whole file is loaded and one merge runs. Close follows unconditionally, so
        /// a merge that stops early with a warning still closes the form.
        /// </summary>
        private void b_NewFound_Click(object sender, EventArgs e)
        {
            if (RCXcheck.Checked && RCSSN.Value == 0)
            {
                MessageBox.Show("Не указан серйный номер регистратора RCS", "Проверка");
                return;
            }

            if (RCXcheck.Checked)
            {
                // The spin value is a whole decimal, so a serial of 123 is searched as the text
                // "123" in the SN field of Regs.
                XPCollection x = dbc.Get_Collection(typeof(Regs), "SN", RCSSN.Value.ToString());
                if (x.Count == 0)
                {
                    MessageBox.Show("Указан серйный номер регистратора RCS, которого нет в проекте.", "Проверка");
                    return;
                }
            }

            // Clearing first drops rows left from an earlier read or from an export, so only this
            // file's rows are merged.
            ds_dev.Clear();
            ds_dev.ReadXml(devicesxml);

            // The checkbox alone picks the merge; each merge then checks the device row count
            // against it.
            if (!RCXcheck.Checked) MergeDevices();
            else MergeRCX();
            
            Close();
        }
        /// <summary>
        /// Imports a one-device RCX description bound to the RCS serial in RCSSN. The target device
        /// is either an existing device already bound to that serial that the user agrees to reuse,
        /// or a new one created from the first Devices row. The parameter tree is copied only for a
        /// new device. Language drivers are then added to the target by Cod, skipping codes it
        /// already has. All new child ids are computed here, and file ids serve only to find each
        /// row's children in ds_dev.
        /// </summary>
        private void MergeRCX()
        {
            int newdevice = 0;
            int newlangdev = 0;
            
            // на всякий случай проверка, что этот файл действительно описание RCX
            if (ds_dev.Tables["Devices"].Rows.Count != 1 && RCXcheck.Checked)
            {
                MessageBox.Show("Этот файл НЕ похож на описание RCX регистратора, но отметка об этом стоит. Импорт прекращен.", "Внимание!");
                return;
            }

            XPCollection vdc = dbc.Get_Collection(typeof(Vid_dev));
            XPCollection vdcc = dbc.Get_Collection(typeof(Vid_dev_conf));
            XPCollection ptc = dbc.Get_Collection(typeof(ParamType));
            XPCollection ctc = dbc.Get_Collection(typeof(CalcType));
            XPCollection vtc = dbc.Get_Collection(typeof(ValType));
            XPCollection eic = dbc.Get_Collection(typeof(EI));
            XPCollection stc = dbc.Get_Collection(typeof(Status));
            XPCollection atc = dbc.Get_Collection(typeof(AttrType));
            XPCollection dc = dbc.Get_Collection(typeof(Devices));
            XPCollection pc = dbc.Get_Collection(typeof(Params));
            
            // Проверка, что старая структура не содержит данных о типах атрибутов
            DataRow[] drpv0 = ds_dev.Tables["Params"].Select("id_dev>0");
            // Only the first parameter row with a positive id_dev is looked at. An empty AttrType
            // there stops the import before any device or driver is written.
            if (drpv0.Count() > 0 && drpv0[0]["AttrType"].ToString() == "") // таблица сделана старого типа без полей АтрТип
            {
                MessageBox.Show("Структура указанного файла устарела и не содержит информации по типам атрибутов. Поэтому сравнение драйверов произведено не будет.", "Внимание!");
                return;
            }

            // Ищем девайс с таким же серийным номером RCS 
            Devices rDev = null;
            // Every device already bound to this serial asks its own question. If the user answers
            // Yes more than once, the last one answered Yes becomes the target; answering No to
            // all leads to a new device.
            foreach (Devices devi in dc)
            {
                if (devi.Only_For_Reg == 0) continue;
                // A serial above 65535 makes this decimal-to-int comparison fine but the ushort
                // cast further down throws OverflowException.
                if (devi.Only_For_Reg != (int)RCSSN.Value) continue;

                // Случай, когда описание параметра для субрегистратора уже есть - запрашивать будем.

                if (MessageBox.Show("У указанного регистратора уже есть RCX устройство. Импортировать драйверы в него?", 
                    "Импорт описаний RCX",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                        rDev = devi;
            }

            // устройство будет описано 1-й строкой
            DataRow dr0 = ds_dev.Tables["Devices"].Rows[0];

            // New device: its Id is the first value not present in dc when counting down from
            // 65535. For example, with 65535 and 65534 taken it gets 65533.
            if (rDev == null)
            {
                // ищем 
                int i = 65535;
                while (dc.Lookup(i) != null) i--;

                newdevice++;
                // Добавление нового устройства для регистратора
                rDev = new Devices(dbc._MainSession);
                rDev.Id = i;
                rDev.Name = dr0["Name"].ToString();
                // TypeDevice and the Def_ settings have no empty-value fallback, so an empty cell
                // here throws FormatException before the device is added.
                rDev.TypeDevice = int.Parse(dr0["TypeDevice"].ToString());
                rDev.Def_NumTry = int.Parse(dr0["Def_NumTry"].ToString());
                rDev.Def_Format = int.Parse(dr0["Def_Format"].ToString());
                rDev.Def_Speed = int.Parse(dr0["Def_Speed"].ToString());
                rDev.Def_Stop = int.Parse(dr0["Def_Stop"].ToString());
                rDev.Def_TimeOut = int.Parse(dr0["Def_TimeOut"].ToString());

                // An empty Vid_dev or Vid_dev_Conf cell falls back to the record with Id 1; a
                // filled one is looked up by its number.
                if (!String.IsNullOrEmpty(dr0["Vid_dev"].ToString()))
                    rDev.Vid_dev = (Vid_dev)vdc.Lookup(int.Parse(dr0["Vid_dev"].ToString()));
                else rDev.Vid_dev = (Vid_dev)vdc.Lookup(1);

                if (!String.IsNullOrEmpty(dr0["Vid_dev_Conf"].ToString()))
                    rDev.Vid_dev_conf = (Vid_dev_conf)vdcc.Lookup(int.Parse(dr0["Vid_dev_Conf"].ToString()));
                else rDev.Vid_dev_conf = (Vid_dev_conf)vdcc.Lookup(1);

                // An empty IsUse cell means 0.
                if (dr0["IsUse"].ToString() != "") rDev.IsUse = int.Parse(dr0["IsUse"].ToString());
                else rDev.IsUse = 0;

                // Always taken here, because b_NewFound_Click calls MergeRCX only with the box
                // ticked. The decimal-to-ushort cast throws OverflowException for a serial above
                // 65535.
                if (RCXcheck.Checked)
                    rDev.Only_For_Reg = (ushort)RCSSN.Value;

                dc.Add(rDev);

                // Each object is committed as soon as it is filled. An exception on a later row
                // therefore leaves everything committed up to that point in the database.
                dbc.Commit();

                // Параметры описания 
                DataRow[] drparams = ds_dev.Tables["Params"].Select("id_dev=" + dr0["Id"].ToString());

                // максимальный Id будем искать как минимум с 65536
                int pc_maxid = dbc.Get_MaxId(typeof(Params), "Id", true);
                // A result of 0 from Get_MaxId is replaced by 65536.
                if (pc_maxid == 0) pc_maxid = 65536;
                // Parameters take the block just below that value. With 65536 and three parameter
                // rows, the ids are 65533, 65534 and 65535.
                pc_maxid = pc_maxid - drparams.Length;

                foreach (DataRow dr in drparams)
                {
                    Params par = new Params(dbc._MainSession);
                    par.Id = pc_maxid++;
                    par.Name = dr["Name"].ToString();
                    par.Id_Dev = rDev;

                    // An empty TypePar cell links the parameter to ParamType 0.
                    if (dr["TypePar"] != null && dr["TypePar"].ToString() != "")
                        par.TypePar = (ParamType)ptc.Lookup(int.Parse(dr["TypePar"].ToString()));
                    else par.TypePar = (ParamType)ptc.Lookup(0);

                    // Offset and Len have no fallback, so an empty cell throws FormatException.
                    par.Offset = int.Parse(dr["Offset"].ToString());

                    if (dr["Obj_Vol"].ToString() != "") par.Obj_Vol = int.Parse(dr["Obj_Vol"].ToString());
                    else par.Obj_Vol = 0;

                    par.Len = int.Parse(dr["Len"].ToString());

                    // InName goes through bool.Parse, which accepts only "True" or "False" in any
                    // letter case; an empty cell means false.
                    if (dr["InName"].ToString() != "") par.InName = bool.Parse(dr["InName"].ToString());
                    else par.InName = false;

                    // AttrType is parsed without a fallback, so every parameter row needs a number
                    // there, not just the first one checked above.
                    par.AttrType = (AttrType)atc.Lookup(int.Parse(dr["AttrType"].ToString()));

                    dbc.Commit();

                    // Sub-parameters are found by the parameter's Id in the file, while the new
                    // record carries the computed Id. The link is kept through the par object.
                    DataRow[] drsubp = ds_dev.Tables["SubParams"].Select("id_p=" + dr["Id"].ToString());

                    // максимальный Id будем искать как минимум с 65536
                    int sp_maxid = dbc.Get_MaxId(typeof(SubParams), "Id", true);
                    // Recomputed for each parameter, so each parameter's sub-parameters take a
                    // fresh block below the current Get_MaxId result. The 65536 fallback works the
                    // same way.
                    if (sp_maxid == 0) sp_maxid = 65536;
                    sp_maxid = sp_maxid - drsubp.Length;

                    foreach (DataRow drsp in drsubp)
                    {
                        SubParams sp = new SubParams(dbc._MainSession);
                        sp.Id = sp_maxid++;
                        sp.Name = drsp["Name"].ToString();
                        sp.Id_P = par;
                        sp.ValCount = int.Parse(drsp["ValCount"].ToString());
                        sp.Str_val = drsp["Str_val"].ToString();
                        sp.Bit_B = int.Parse(drsp["Bit_B"].ToString());
                        sp.Bit_E = int.Parse(drsp["Bit_E"].ToString());

                        dbc.Commit();

                        DataRow[] drspval = ds_dev.Tables["SubValue"].Select("id_sp=" + drsp["Id"].ToString());

                        // максимальный Id будем искать как минимум с 65536
                        int spv_maxid = dbc.Get_MaxId(typeof(SubValue), "Id", true);
                        // Same block scheme, recomputed for each sub-parameter's values.
                        if (spv_maxid == 0) spv_maxid = 65536;
                        spv_maxid = spv_maxid - drspval.Length;

                        foreach (DataRow drspv in drspval)
                        {
                            SubValue spv = new SubValue(dbc._MainSession);
                            spv.Id = spv_maxid++;
                            spv.Id_SP = sp;
                            spv.SValue = drspv["SValue"].ToString();

                            dbc.Commit();
                        }
                    }
                }
            }

            // Добавление или корректировка языковых драйверов
            XPCollection ldc = dbc.Get_Collection(typeof(LDevices));
            // The driver block is computed once from the total LDevices row count, including rows
            // later skipped as existing. Added drivers therefore take consecutive ids from the
            // bottom of the block, in file order.
            int lang_maxid = dbc.Get_MaxId(typeof(LDevices), "Id", true);
            if (lang_maxid == 0) lang_maxid = 65536;
            lang_maxid = lang_maxid - ds_dev.Tables["LDevices"].Rows.Count;

            foreach (DataRow dr in ds_dev.Tables["LDevices"].Rows)
            {
                LDevices ld = null;
                // Cod is the key for drivers in this merge; the driver's Id in the file is used
                // only to find its LParams and DopParams rows.
                int cod = int.Parse(dr["Cod"].ToString());

                // Поиск драйвера с таким номером в наличии
                foreach (LDevices lddd in ldc)
                {
                    // A match needs the same Cod on the same device object. The loop runs to the
                    // end, so among duplicates the last match wins.
                    if (lddd.Cod == cod && lddd.Id_Dev == rDev) ld = lddd;
                }

                // An existing driver and its parameters stay unchanged; only missing codes are
                // added.
                if (ld == null) // добавляем новый драйвер
                {
                    newlangdev++;

                    LDevices LLD = new LDevices(dbc._MainSession);

                    LLD.Id = lang_maxid++;
                    LLD.Name = dr["Name"].ToString();
                    LLD.Id_Dev = rDev;
                    LLD.Cod = int.Parse(dr["Cod"].ToString());
                    // RCX часть
                    if (RCXcheck.Checked)
                    {
                        // Rcx_IdxBD and Rcx_TypeBD must fit a byte (0–255) and Rcx_IdxDev an
                        // unsigned 16-bit value (0–65535). Larger or negative text throws
                        // OverflowException, and empty text throws FormatException.
                        LLD.Rcx_IdxBD = (short)Byte.Parse(dr["Rcx_IdxBD"].ToString());
                        LLD.Rcx_TypeBD = (short)Byte.Parse(dr["Rcx_TypeBD"].ToString());
                        LLD.Rcx_IdxDev = (int)UInt16.Parse(dr["Rcx_IdxDev"].ToString());
                    }

                    dbc.Commit();

                    // LParams rows belong to a driver through Id_LD matching the driver's Id in
                    // the file.
                    DataRow[] drlparams = ds_dev.Tables["LParams"].Select("Id_LD=" + dr["Id"].ToString());
                    int lpindex = 0;
                    int lp_maxid = dbc.Get_MaxId(typeof(Lparams), "Id", true);
                    if (lp_maxid == 0) lp_maxid = 65536;
                    // The same fallback-and-block scheme as for parameters, computed per driver
                    // from its LParams count.
                    lp_maxid = lp_maxid - drlparams.Length;

                    foreach (DataRow drp in drlparams)
                    {
                        Lparams lp = new Lparams(dbc._MainSession);

                        lp.Id = lp_maxid++;
                        lp.Name = drp["Name"].ToString();
                        lp.Id_LD = LLD;
                        // Idx numbers the parameters 1, 2, 3… in the order Select returns them and
                        // restarts for each driver. Nothing from the file sets it.
                        lp.Idx = ++lpindex;

                        if (drp["Id_Type"] != null && drp["Id_Type"].ToString() != "")
                            lp.Id_Type = (ParamType)ptc.Lookup(int.Parse(drp["Id_Type"].ToString()));
                        else lp.Id_Type = (ParamType)ptc.Lookup(0);

                        lp.Len = int.Parse(drp["Len"].ToString());

                        // An empty CalcType or ValType cell links to id 0.
                        if (drp["CalcType"].ToString() != "") lp.CalcType = (CalcType)ctc.Lookup(int.Parse(drp["CalcType"].ToString()));
                        else lp.CalcType = (CalcType)ctc.Lookup(0);
                        if (drp["ValType"].ToString() != "") lp.ValType = (ValType)vtc.Lookup(int.Parse(drp["ValType"].ToString()));
                        else lp.ValType = (ValType)vtc.Lookup(0);
                        // An empty Mult cell means 0. Other Mult values are parsed with the
                        // current culture's number format.
                        if (drp["Mult"].ToString() != "") lp.Mult = Double.Parse(drp["Mult"].ToString());
                        else lp.Mult = 0;

                        //RCX часть
                        if (RCXcheck.Checked)
                        {
                            // Rcx_Len and Rcx_offset must fit 0–65535; Rcx_Type is copied as text.
                            lp.Rcx_Len = (int)UInt16.Parse(drp["Rcx_Len"].ToString());
                            lp.Rcx_offset = (int)UInt16.Parse(drp["Rcx_offset"].ToString());
                            lp.Rcx_Type = drp["Rcx_Type"].ToString();
                        }

                        dbc.Commit();
                    }

                    // DopParams hang off the same file driver Id and get their own id block per
                    // driver.
                    DataRow[] drdparams = ds_dev.Tables["DopParams"].Select("Id_LD=" + dr["Id"].ToString());
                    
                    int dp_maxid = dbc.Get_MaxId(typeof(DopParams), "Id", true);
                    if (dp_maxid == 0) dp_maxid = 65536;
                    dp_maxid = dp_maxid - drdparams.Length;

                    foreach (DataRow drp in drdparams)
                    {
                        DopParams lp = new DopParams(dbc._MainSession);

                        lp.Id = dp_maxid++;
                        lp.Name = drp["Name"].ToString();
                        lp.Id_LD = LLD;
                        if (drp["TypePar"] != null && drp["TypePar"].ToString() != "")
                            lp.TypePar = (ParamType)ptc.Lookup(int.Parse(drp["TypePar"].ToString()));
                        else lp.TypePar = (ParamType)ptc.Lookup(0);

                        // Len and Offset have no empty-value fallback.
                        lp.Len = int.Parse(drp["Len"].ToString());
                        lp.Offset = int.Parse(drp["Offset"].ToString());

                        dbc.Commit();

                        // DopSubParams are found by the file Id of their DopParams row, and each
                        // gets a fresh id block per parent.
                        DataRow[] drsubp = ds_dev.Tables["DopSubParams"].Select("id_p=" + drp["Id"].ToString());
                        
                        int dsp_maxid = dbc.Get_MaxId(typeof(DopSubParams), "Id", true);
                        if (dsp_maxid == 0) dsp_maxid = 65536;
                        dsp_maxid = dsp_maxid - drsubp.Length;

                        foreach (DataRow drsp in drsubp)
                        {
                            DopSubParams sp = new DopSubParams(dbc._MainSession);
                            sp.Id = dsp_maxid++;
                            sp.Name = drsp["Name"].ToString();
                            sp.Id_P = lp;
                            sp.ValCount = int.Parse(drsp["ValCount"].ToString());
                            sp.Str_val = drsp["Str_val"].ToString();
                            sp.Bit_B = int.Parse(drsp["Bit_B"].ToString());
                            sp.Bit_E = int.Parse(drsp["Bit_E"].ToString());

                            dbc.Commit();

                            // DopSubValue rows follow the same pattern one level down, with a
                            // block recomputed per sub-parameter.
                            DataRow[] drspval = ds_dev.Tables["DopSubValue"].Select("id_sp=" + drsp["Id"].ToString());

                            int dspv_maxid = dbc.Get_MaxId(typeof(DopSubValue), "Id", true);
                            if (dspv_maxid == 0) dspv_maxid = 65536;
                            dspv_maxid = dspv_maxid - drspval.Length;

                            foreach (DataRow drspv in drspval)
                            {
                                DopSubValue spv = new DopSubValue(dbc._MainSession);
                                spv.Id = dspv_maxid++;
                                spv.Id_SP = sp;
                                spv.SValue = drspv["SValue"].ToString();

                                dbc.Commit();
                            }
                        }
                    }
                }
            }

            // The device count here is 0 or 1, because at most one device is created.
            MessageBox.Show("Импортировано новых описаний - " + newdevice.ToString() + ", драйверов - " +
                newlangdev.ToString());
        }
        /// <summary>
        /// Merges a general description file, keeping the file's own Ids for almost all new
        /// records. First the reference tables are merged: AttrType, Vid_dev and Vid_dev_conf are
        /// added or renamed; ParamType, CalcType, ValType and EI are only added; Status 1 and 2 are
        /// ensured. Next, each device is added with its full parameter tree when its Id is new. An
        /// existing device instead has its type references and its parameters' attribute types
        /// corrected. Last, language drivers missing by Id are added with their parameters.
        /// </summary>
        private void MergeDevices()
        {
            int newdevice = 0;
            int addtypedata = 0;
            int newlangdev = 0;

            // на всякий случай проверка, что этот файл действительно описание RCX не отмечено, по этому импорта не будет
            if (ds_dev.Tables["Devices"].Rows.Count == 1 && !RCXcheck.Checked)
            {
                // Reached for any file with exactly one Devices row, since MergeDevices runs only
                // with the box unticked. Nothing has been written yet at this point.
                MessageBox.Show("Этот файл похож на описание RCX регистратора, но отметка об этом не стоит. Импорт прекращен.", "Внимание!");
                return;
            }

            XPCollection vdc = dbc.Get_Collection(typeof(Vid_dev));
            XPCollection vdcc = dbc.Get_Collection(typeof(Vid_dev_conf));
            XPCollection ptc = dbc.Get_Collection(typeof(ParamType));
            XPCollection ctc = dbc.Get_Collection(typeof(CalcType));
            XPCollection vtc = dbc.Get_Collection(typeof(ValType));
            XPCollection eic = dbc.Get_Collection(typeof(EI));
            XPCollection stc = dbc.Get_Collection(typeof(Status));
            XPCollection atc = dbc.Get_Collection(typeof(AttrType));

            // Атрибуты параметра
            foreach (DataRow dr in ds_dev.Tables["AttrType"].Rows)
            {
                AttrType nDat = null;
                // Reference rows are matched by Id. A missing one is created with the file's Id.
                nDat = (AttrType)atc.Lookup(int.Parse(dr["Id"].ToString()));
                if (nDat == null) // добавляем новый тип данных
                {
                    // addtypedata counts only additions across all reference tables, not renames.
                    addtypedata++;
                    AttrType oneDat = new AttrType(dbc._MainSession);
                    oneDat.Id = int.Parse(dr["Id"].ToString());
                    oneDat.Name = dr["Name"].ToString();

                    atc.Add(oneDat);

                    dbc.Commit();
                }
                else
                {
                    // Only the name is compared. A different name overwrites the stored one and is
                    // committed.
                    if (nDat.Name != dr["Name"].ToString())
                    {
                        nDat.Name = dr["Name"].ToString();

                        dbc.Commit();
                    }
                }
            }
            // Тип устройства
            foreach (DataRow dr in ds_dev.Tables["Vid_dev"].Rows)
            {
                Vid_dev nDat = null;
                nDat = (Vid_dev)vdc.Lookup(int.Parse(dr["Id"].ToString()));
                if (nDat == null) // добавляем новый тип данных
                {
                    addtypedata++;
                    Vid_dev oneDat = new Vid_dev(dbc._MainSession);
                    oneDat.Id = int.Parse(dr["Id"].ToString());
                    oneDat.Name = dr["Name"].ToString();

                    vdc.Add(oneDat);

                    dbc.Commit();
                }
                else
                {
                    // Same add-or-rename rule for device types.
                    if (nDat.Name != dr["Name"].ToString())
                    {
                        nDat.Name = dr["Name"].ToString();

                        dbc.Commit();
                    }
                }
            }
            // Тип конфигурации устройства
            foreach (DataRow dr in ds_dev.Tables["Vid_dev_conf"].Rows)
            {
                Vid_dev_conf nDat = null;
                nDat = (Vid_dev_conf)vdcc.Lookup(int.Parse(dr["Id"].ToString()));
                if (nDat == null) // добавляем новый тип данных
                {
                    addtypedata++;
                    Vid_dev_conf oneDat = new Vid_dev_conf(dbc._MainSession);
                    oneDat.Id = int.Parse(dr["Id"].ToString());
                    oneDat.Name = dr["Name"].ToString();

                    vdcc.Add(oneDat);

                    dbc.Commit();
                }
                else
                {
                    // Same add-or-rename rule for configuration types.
                    if (nDat.Name != dr["Name"].ToString())
                    {
                        nDat.Name = dr["Name"].ToString();

                        dbc.Commit();
                    }
                }
            }
            // Типы Параметров регистратора - только добавление 
            foreach (DataRow dr in ds_dev.Tables["ParamType"].Rows)
            {
                ParamType nDat = null;
                // ParamType is keyed by id_type, not Id. Existing entries keep their names even if
                // the file's differ.
                nDat = (ParamType)ptc.Lookup(int.Parse(dr["id_type"].ToString()));
                if (nDat == null)
                {
                    addtypedata++;
                    ParamType oneDat = new ParamType(dbc._MainSession);
                    oneDat.id_type = int.Parse(dr["id_type"].ToString());
                    oneDat.EnName = dr["EnName"].ToString();
                    oneDat.RusName = dr["RusName"].ToString();
                    oneDat.InOut = int.Parse(dr["InOut"].ToString());

                    ptc.Add(oneDat);

                    dbc.Commit();
                }
            }
            // Типы Параметров вычислений - только добавление 
            foreach (DataRow dr in ds_dev.Tables["CalcType"].Rows)
            {
                CalcType nDat = null;
                // Existing calculation types are not renamed.
                nDat = (CalcType)ctc.Lookup(int.Parse(dr["Id"].ToString()));
                if (nDat == null)
                {
                    addtypedata++;
                    CalcType oneDat = new CalcType(dbc._MainSession);

                    oneDat.Id = int.Parse(dr["Id"].ToString());
                    oneDat.Name = dr["Name"].ToString();

                    ctc.Add(oneDat);

                    dbc.Commit();
                }
            }
            // Типы данных параметров - только добавление 
            foreach (DataRow dr in ds_dev.Tables["ValType"].Rows)
            {
                ValType nDat = null;
                // Existing value types are not renamed.
                nDat = (ValType)vtc.Lookup(int.Parse(dr["Id"].ToString()));
                if (nDat == null)
                {
                    addtypedata++;
                    ValType oneDat = new ValType(dbc._MainSession);

                    oneDat.Id = int.Parse(dr["Id"].ToString());
                    oneDat.Name = dr["Name"].ToString();

                    vtc.Add(oneDat);

                    dbc.Commit();
                }
            }
            // Единица измерения - только добавление 
            foreach (DataRow dr in ds_dev.Tables["EI"].Rows)
            {
                EI nDat = null;
                nDat = (EI)eic.Lookup(int.Parse(dr["Id"].ToString()));
                if (nDat == null)
                {
                    addtypedata++;
                    EI oneDat = new EI(dbc._MainSession);

                    oneDat.Id = int.Parse(dr["Id"].ToString());
                    oneDat.Name = dr["Name"].ToString();
                    // Id_VT is optional; when empty, the unit has no value-type link. ValType is
                    // merged before EI, so a value type new in the same file is already committed
                    // when this lookup runs.
                    if (dr["Id_VT"].ToString() != "") oneDat.Id_VT = (ValType)vtc.Lookup(int.Parse(dr["Id_VT"].ToString()));
                    oneDat.Code = int.Parse(dr["Code"].ToString());

                    eic.Add(oneDat);

                    dbc.Commit();
                }
            }
            // состояние записи - только добавление 
            for (int i = 1; i < 3; i++)
            {
                Status nDat = null;
                nDat = (Status)stc.Lookup(i);
                if (nDat == null)
                {
                    addtypedata++;
                    Status oneDat = new Status(dbc._MainSession);

                    oneDat.Id = i;
                    if (i == 1) oneDat.Name = "В работе"; else oneDat.Name = "Архив";

                    stc.Add(oneDat);

                    dbc.Commit();
                }
            }

            // All reference collections are reloaded before the device pass looks up records in
            // them.
            vdc.Reload();
            ptc.Reload();
            vtc.Reload();
            ctc.Reload();
            eic.Reload();
            atc.Reload();
            vdcc.Reload();

            XPCollection dc = dbc.Get_Collection(typeof(Devices));
            XPCollection pc = dbc.Get_Collection(typeof(Params));

            // Проверка, что старая структура не содержит данных о типах атрибутов
            DataRow[] drpv0 = ds_dev.Tables["Params"].Select("id_dev>0");
            // This check runs after the reference tables were already merged and committed. An
            // old-layout file therefore still updates reference data but adds no devices or
            // drivers.
            if (drpv0.Count() > 0 && drpv0[0]["AttrType"].ToString() == "") // таблица сделана старого типа без полей АтрТип
            {
                MessageBox.Show("Структура указанного файла устарела и не содержит информации по типам атрибутов. Поэтому сравнение драйверов произведено не будет.", "Внимание!");
                return;
            }

            // Устройства
            foreach (DataRow dr in ds_dev.Tables["Devices"].Rows)
            {
                Devices rDev = null;
                // Devices are matched by the Id in the file.
                rDev = (Devices)dc.Lookup(int.Parse(dr["Id"].ToString()));

                if (rDev == null) // добавляем новое устройство
                {
                    newdevice++;
                    Devices nDev = new Devices(dbc._MainSession);

                    // New records in this pass take their Ids straight from the file, unlike
                    // MergeRCX, which computes them.
                    nDev.Id = int.Parse(dr["Id"].ToString());
                    nDev.Name = dr["Name"].ToString();
                    nDev.TypeDevice = int.Parse(dr["TypeDevice"].ToString());
                    nDev.Def_NumTry = int.Parse(dr["Def_NumTry"].ToString());
                    nDev.Def_Format = int.Parse(dr["Def_Format"].ToString());
                    nDev.Def_Speed = int.Parse(dr["Def_Speed"].ToString());
                    nDev.Def_Stop = int.Parse(dr["Def_Stop"].ToString());
                    nDev.Def_TimeOut = int.Parse(dr["Def_TimeOut"].ToString());

                    if (!String.IsNullOrEmpty(dr["Vid_dev"].ToString()))
                        nDev.Vid_dev = (Vid_dev)vdc.Lookup(int.Parse(dr["Vid_dev"].ToString()));
                    else nDev.Vid_dev = (Vid_dev)vdc.Lookup(1);

                    if (!String.IsNullOrEmpty(dr["Vid_dev_Conf"].ToString()))
                        nDev.Vid_dev_conf = (Vid_dev_conf)vdcc.Lookup(int.Parse(dr["Vid_dev_Conf"].ToString()));
                    else nDev.Vid_dev_conf = (Vid_dev_conf)vdcc.Lookup(1);

                    if (dr["IsUse"].ToString() != "") nDev.IsUse = int.Parse(dr["IsUse"].ToString());
                    else nDev.IsUse = 0;

                    // 'RCX часть (нулевое устройство и все параметры))
                    if (RCXcheck.Checked)
                        nDev.Only_For_Reg = (ushort)RCSSN.Value;

                    dc.Add(nDev);

                    dbc.Commit();

                    // Parameters, sub-parameters and values below are found by file Id and stored
                    // under the same Ids.
                    DataRow[] drparams = ds_dev.Tables["Params"].Select("id_dev=" + dr["Id"].ToString());
                    foreach (DataRow drp in drparams)
                    {
                        Params par = new Params(dbc._MainSession);
                        par.Id = int.Parse(drp["Id"].ToString());
                        par.Name = drp["Name"].ToString();
                        par.Id_Dev = nDev;

                        if (drp["TypePar"] != null && drp["TypePar"].ToString() != "")
                            par.TypePar = (ParamType)ptc.Lookup(int.Parse(drp["TypePar"].ToString()));
                        else par.TypePar = (ParamType)ptc.Lookup(0);

                        par.Offset = int.Parse(drp["Offset"].ToString());

                        if (drp["Obj_Vol"].ToString() != "") par.Obj_Vol = int.Parse(drp["Obj_Vol"].ToString());
                        else par.Obj_Vol = 0;

                        par.Len = int.Parse(drp["Len"].ToString());

                        if (drp["InName"].ToString() != "") par.InName = bool.Parse(drp["InName"].ToString());
                        else par.InName = false;

                        // AttrType has no empty-value fallback here either.
                        par.AttrType = (AttrType)atc.Lookup(int.Parse(drp["AttrType"].ToString()));

                        dbc.Commit();

                        DataRow[] drsubp = ds_dev.Tables["SubParams"].Select("id_p=" + drp["Id"].ToString());
                        foreach (DataRow drsp in drsubp)
                        {
                            SubParams sp = new SubParams(dbc._MainSession);
                            sp.Id = int.Parse(drsp["Id"].ToString());
                            sp.Name = drsp["Name"].ToString();
                            sp.Id_P = par;
                            sp.ValCount = int.Parse(drsp["ValCount"].ToString());
                            sp.Str_val = drsp["Str_val"].ToString();
                            sp.Bit_B = int.Parse(drsp["Bit_B"].ToString());
                            sp.Bit_E = int.Parse(drsp["Bit_E"].ToString());

                            dbc.Commit();

                            DataRow[] drspval = ds_dev.Tables["SubValue"].Select("id_sp=" + drsp["Id"].ToString());
                            foreach (DataRow drspv in drspval)
                            {
                                SubValue spv = new SubValue(dbc._MainSession);
                                spv.Id = int.Parse(drspv["Id"].ToString());
                                spv.Id_SP = sp;
                                spv.SValue = drspv["SValue"].ToString();

                                dbc.Commit();
                            }
                        }
                    }
                }
                else
                {
                    // Проверяем корректность ключей 
                    if (rDev.Vid_dev == null || rDev.Vid_dev.Id.ToString() != dr["Vid_dev"].ToString())
                    {
                        // The comparison is by text: a stored Id 5 matches a cell "5". An empty
                        // cell never matches any stored Id, so the reference is set to Vid_dev 1
                        // and committed again on every import.
                        rDev.Vid_dev = (Vid_dev)vdc.Lookup(dr["Vid_dev"].ToString() != "" ? int.Parse(dr["Vid_dev"].ToString()) : 1);

                        dbc.Commit();
                    }

                    if (rDev.Vid_dev_conf == null || rDev.Vid_dev_conf.Id.ToString() != dr["Vid_dev_Conf"].ToString())
                    {
                        // Same text comparison and fallback to 1 for the configuration type.
                        rDev.Vid_dev_conf = (Vid_dev_conf)vdcc.Lookup(dr["Vid_dev_Conf"].ToString() != "" ? int.Parse(dr["Vid_dev_Conf"].ToString()) : 1);

                        dbc.Commit();
                    }

                    DataRow[] drparams = ds_dev.Tables["Params"].Select("id_dev=" + dr["Id"].ToString());
                    foreach (DataRow drp in drparams)
                    {
                        // Only parameters already present by Id are corrected. A parameter new in
                        // the file under an existing device is not added.
                        Params par = (Params)pc.Lookup(int.Parse(drp["Id"].ToString()));
                        if (par != null)
                        {
                            // The file value is parsed as Int16 for the comparison, so a value
                            // above 32767 throws here even though the assignment would accept it
                            // as int.
                            if (par.AttrType == null || (par.AttrType != null && par.AttrType.Id != Int16.Parse(drp["AttrType"].ToString())))
                                par.AttrType = (AttrType)atc.Lookup(int.Parse(drp["AttrType"].ToString()));

                            // Commit runs even when nothing changed.
                            dbc.Commit();
                        }
                    }
                }
            }

            // Добавление или корректировка языковых драйверов
            XPCollection ldc = dbc.Get_Collection(typeof(LDevices));
            // DopSubValue ids are not taken from the file. Numbering starts one above the
            // Get_MaxId result and grows across every driver added in this run; if it returns 40,
            // the values get 41, 42, 43 and so on.
            int lp_maxid = dbc.Get_MaxId(typeof(DopSubValue), "Id", false) + 1;

            foreach (DataRow dr in ds_dev.Tables["LDevices"].Rows)
            {
                LDevices ld = null;
                int id = int.Parse(dr["Id"].ToString());

                // Поиск драйвера с таким номером в наличии
                ld = (LDevices)ldc.Lookup(id);

                // A driver found by Id is left as it is. Only a missing one is copied together
                // with its LParams and DopParams trees.
                if (ld == null) // добавляем новый драйвер
                {
                    newlangdev++;
                    LDevices LLD = new LDevices(dbc._MainSession);

                    LLD.Id = int.Parse(dr["Id"].ToString());
                    LLD.Name = dr["Name"].ToString();
                    // The owner device is resolved through dc by the file's Id_Dev; devices added
                    // earlier in this run were added to dc.
                    LLD.Id_Dev = (Devices)dc.Lookup(int.Parse(dr["Id_Dev"].ToString()));
                    LLD.Cod = int.Parse(dr["Cod"].ToString());
                    // RCX часть
                    if (RCXcheck.Checked)
                    {
                        LLD.Rcx_IdxBD = (short)Byte.Parse(dr["Rcx_IdxBD"].ToString());
                        LLD.Rcx_TypeBD = (short)Byte.Parse(dr["Rcx_TypeBD"].ToString());
                        LLD.Rcx_IdxDev = (int)UInt16.Parse(dr["Rcx_IdxDev"].ToString());
                    }

                    dbc.Commit();

                    DataRow[] drlparams = ds_dev.Tables["LParams"].Select("Id_LD=" + dr["Id"].ToString());
                    int lpindex = 0;
                    
                    foreach (DataRow drp in drlparams)
                    {
                        Lparams lp = new Lparams(dbc._MainSession);

                        lp.Id = int.Parse(drp["Id"].ToString());
                        lp.Name = drp["Name"].ToString();
                        lp.Id_LD = LLD;
                        // Idx restarts at 1 for each driver and follows the order Select returns.
                        lp.Idx = ++lpindex;

                        if (drp["Id_Type"] != null && drp["Id_Type"].ToString() != "")
                            lp.Id_Type = (ParamType)ptc.Lookup(int.Parse(drp["Id_Type"].ToString()));
                        else lp.Id_Type = (ParamType)ptc.Lookup(0);

                        lp.Len = int.Parse(drp["Len"].ToString());

                        // An empty CalcType or ValType cell links to id 0, and an empty Mult cell
                        // means 0, as in MergeRCX.
                        if (drp["CalcType"].ToString() != "") lp.CalcType = (CalcType)ctc.Lookup(int.Parse(drp["CalcType"].ToString()));
                        else lp.CalcType = (CalcType)ctc.Lookup(0);
                        if (drp["ValType"].ToString() != "") lp.ValType = (ValType)vtc.Lookup(int.Parse(drp["ValType"].ToString()));
                        else lp.ValType = (ValType)vtc.Lookup(0);
                        if (drp["Mult"].ToString() != "") lp.Mult = Double.Parse(drp["Mult"].ToString());
                        else lp.Mult = 0;

                        //RCX часть
                        if (RCXcheck.Checked)
                        {
                            lp.Rcx_Len = (int)UInt16.Parse(drp["Rcx_Len"].ToString());
                            lp.Rcx_offset = (int)UInt16.Parse(drp["Rcx_offset"].ToString());
                            lp.Rcx_Type = drp["Rcx_Type"].ToString();
                        }
                        dbc.Commit();
                    }

                    DataRow[] drdparams = ds_dev.Tables["DopParams"].Select("Id_LD=" + dr["Id"].ToString());
                    foreach (DataRow drp in drdparams)
                    {
                        DopParams lp = new DopParams(dbc._MainSession);

                        // DopParams and DopSubParams keep their file Ids.
                        lp.Id = int.Parse(drp["Id"].ToString());
                        lp.Name = drp["Name"].ToString();
                        lp.Id_LD = LLD;
                        if (drp["TypePar"] != null && drp["TypePar"].ToString() != "")
                            lp.TypePar = (ParamType)ptc.Lookup(int.Parse(drp["TypePar"].ToString()));
                        else lp.TypePar = (ParamType)ptc.Lookup(0);

                        lp.Len = int.Parse(drp["Len"].ToString());
                        lp.Offset = int.Parse(drp["Offset"].ToString());

                        dbc.Commit();

                        DataRow[] drsubp = ds_dev.Tables["DopSubParams"].Select("id_p=" + drp["Id"].ToString());
                        foreach (DataRow drsp in drsubp)
                        {
                            DopSubParams sp = new DopSubParams(dbc._MainSession);
                            sp.Id = int.Parse(drsp["Id"].ToString());
                            sp.Name = drsp["Name"].ToString();
                            sp.Id_P = lp;
                            sp.ValCount = int.Parse(drsp["ValCount"].ToString());
                            sp.Str_val = drsp["Str_val"].ToString();
                            sp.Bit_B = int.Parse(drsp["Bit_B"].ToString());
                            sp.Bit_E = int.Parse(drsp["Bit_E"].ToString());

                            dbc.Commit();

                            DataRow[] drspval = ds_dev.Tables["DopSubValue"].Select("id_sp=" + drsp["Id"].ToString());
                            foreach (DataRow drspv in drspval)
                            {
                                DopSubValue spv = new DopSubValue(dbc._MainSession);
                                // Values take the running counter set before the driver loop, not
                                // the file's Id.
                                spv.Id = lp_maxid++;
                                spv.Id_SP = sp;
                                spv.SValue = drspv["SValue"].ToString();

                                dbc.Commit();
                            }
                        }
                    }
                }
            }

            // Reports additions only; renamed reference rows and corrected devices or parameters
            // are not counted.
            MessageBox.Show("Импортировано новых описаний - " + newdevice.ToString() + ", драйверов - " +
                newlangdev.ToString() + ", справочных данных - " + addtypedata.ToString());
        }
        private void RCXcheck_CheckedChanged(object sender, EventArgs e)
        {
            // The RCS serial group, with its serial field and the create-file button, can be used
            // only while the box is ticked.
            RCS_group.Enabled = RCXcheck.Checked;
        }
        private void F_devimport_Load(object sender, EventArgs e)
        {
            // Gives both labels and the checkbox the panel's background color.
            labelControl1.BackColor = RCXlabel.BackColor = RCXcheck.BackColor = panelControl1.BackColor;
        }
        /// <summary>
        /// Exports the database's reference tables to an XML file for preparing an RCX description
        /// elsewhere. The chosen path replaces devicesxml, then ds_dev is cleared and filled with
        /// AttrType, Vid_dev, Vid_dev_conf, ParamType, CalcType, ValType and EI rows; device and
        /// driver tables stay empty. After writing, the user may start the preparation program with
        /// the file path.
        /// </summary>
        private void b_CreateRCXFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Filter = "xml files (*.xml)|*.xml";
            sfd.DefaultExt = "xml";
            sfd.InitialDirectory = Environment.CurrentDirectory;
            sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() != DialogResult.OK) return;

            // This also replaces the import path, so pressing a still-visible import button
            // afterwards reads this exported file.
            devicesxml = sfd.FileName;

            // Clearing removes rows from a previous import so that only reference data is written.
            ds_dev.Clear();

            XPCollection vdc = dbc.Get_Collection(typeof(Vid_dev));
            XPCollection vdcc = dbc.Get_Collection(typeof(Vid_dev_conf));
            XPCollection ptc = dbc.Get_Collection(typeof(ParamType));
            XPCollection ctc = dbc.Get_Collection(typeof(CalcType));
            XPCollection vtc = dbc.Get_Collection(typeof(ValType));
            XPCollection eic = dbc.Get_Collection(typeof(EI));
            XPCollection atc = dbc.Get_Collection(typeof(AttrType));
            
            // Атрибуты параметра
            foreach (AttrType at in atc)
            {
                DataRow dr = ds_dev.Tables["AttrType"].NewRow();

                dr["Id"] = at.Id;
                dr["Name"] = at.Name;

                ds_dev.Tables["AttrType"].Rows.Add(dr);
            }
            // Тип устройства
            foreach (Vid_dev vd in vdc)
            {
                DataRow dr = ds_dev.Tables["Vid_dev"].NewRow();

                dr["Id"] = vd.Id;
                dr["Name"] = vd.Name;

                ds_dev.Tables["Vid_dev"].Rows.Add(dr);
            }
            // Тип конфигурации устройства
            foreach (Vid_dev_conf vd in vdcc)
            {
                DataRow dr = ds_dev.Tables["Vid_dev_conf"].NewRow();

                dr["Id"] = vd.Id;
                dr["Name"] = vd.Name;

                ds_dev.Tables["Vid_dev_conf"].Rows.Add(dr);
            }
            // Типы Параметров регистратора - только добавление 
            foreach (ParamType pt in ptc)
            {
                DataRow dr = ds_dev.Tables["ParamType"].NewRow();

                dr["id_type"] = pt.id_type;
                dr["RusName"] = pt.RusName;
                dr["EnName"] = pt.EnName;
                dr["InOut"] = pt.InOut;

                ds_dev.Tables["ParamType"].Rows.Add(dr);
            }
            // Типы Параметров вычислений - только добавление 
            foreach (CalcType pt in ctc)
            {
                DataRow dr = ds_dev.Tables["CalcType"].NewRow();

                dr["Id"] = pt.Id;
                dr["Name"] = pt.Name;

                ds_dev.Tables["CalcType"].Rows.Add(dr);
            }
            // Типы данных параметров - только добавление 
            foreach (ValType pt in vtc)
            {
                DataRow dr = ds_dev.Tables["ValType"].NewRow();

                dr["Id"] = pt.Id;
                dr["Name"] = pt.Name;

                ds_dev.Tables["ValType"].Rows.Add(dr);
            }
            // Единица измерения - только добавление 
            foreach (EI pt in eic)
            {
                DataRow dr = ds_dev.Tables["EI"].NewRow();

                dr["Id"] = pt.Id;
                dr["Name"] = pt.Name;
                dr["Code"] = pt.Code;

                // Id_VT is written only when a link exists; otherwise the cell stays empty, which
                // MergeDevices reads as no link.
                if (pt.Id_VT != null) dr["Id_VT"] = pt.Id_VT.Id;
                ds_dev.Tables["EI"].Rows.Add(dr);
            }

            ds_dev.AcceptChanges();

            // WriteXml with a file name creates the file, replacing an existing one at that path.
            ds_dev.WriteXml(devicesxml);
            // По желанию запускаем специальную программу 
            if (MessageBox.Show("Запустить программу для подготовки файла описаний?", "Подготовка файла описаний RCX",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // The name is relative, so File.Exists looks for it in the process working directory.
            String pr = "SOLLEVO.2RCS_DevDesc.exe";

            // The path is wrapped in double quotes so that a path with spaces reaches the program
            // as one argument.
            if (File.Exists(pr))
                Process.Start(pr, '"' + devicesxml + '"');
            else MessageBox.Show("Не удалось найти исполняемый файл программы " + pr, "Подготовка файла описаний RCX");
        }

        #endregion
    }
}
