/*
 * Validates a configuration project held in XPO collections, encodes each database, time table,
 * ModBus item, autotest entry and P104 protocol record into a byte string stored on that object,
 * then builds a configuration image and saves it on DefRegRecord. CompilPro runs in two modes: a
 * full compile shows a confirmation, runs a chain of checks that can delete objects or abort with
 * a message, rebuilds memory allocation and closes the form; a pre-compile skips straight to
 * encoding and image building. Commits go through dbc after each stage, so objects fixed or
 * deleted by a check stay changed even when compilation is aborted.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SOLLEVO._2RCS_DB;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.DB;
using DevExpress.XtraTreeList;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        
        /// <summary>
        /// PreCompil selects the short path: when true, the confirmation, all validation, memory
        /// reallocation and the final Close are skipped, while device compilation, byte-string
        /// encoding and image creation still run.
        /// </summary>
        private void CompilPro(Boolean PreCompil = false)
        {
            // Collections are reloaded first so the checks and encoders below see the stored
            // state, not stale in-memory lists.
            ReloadAll();

            // If the selected tree node's text contains "Маршрут", that route is saved before
            // compiling so unsaved route edits are included.
            TreeNode tn = TreeMap.SelectedNode;
            if (tn != null)
                if (tn.Text.IndexOf("Маршрут") > -1)
                    SaveRoute();

            int i, j;
            // Everything inside this block runs only for a full compile; each failed check returns
            // before any encoding happens.
            if (!PreCompil)
            {
                if (MessageBox.Show("Внимание! При компиляции индексы (номера) всех объектов будут упорядочены. После компиляции следует помнить об этом. После компиляции эта форма будет закрыта. Продолжить?", "Компиляция проекта", 
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) != DialogResult.Yes)
                    return;
                // Objects are renumbered before validation, so the Idx values quoted in the error
                // messages below are the new ones.
                ReindexProject(true, 0);                
                //Проверка наличия устройств, удаленных на внешней программе
                {
                    // Any device with IsDel set aborts the compile; the count only needs to be
                    // nonzero.
                    j = 0;
                    foreach (F_devices Dev in T_F_Devices)
                    {
                        if (Dev.IsDel == true) j++; 
                    }
                    if (j != 0)
                    {
                        MessageBox.Show("Внимание!\r\nОбнаружены физические устройства помеченные на удаление внешней программой и не удаленные в конфигураторе. Это недопустимо. Компиляция прервана.", "Компиляция проекта", 
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                }

                //Проверка наличия журнала и базы не привязанные ни к одному логическому устройству, а также компиляции
                {
                    // The first pass gathers three facts: how many type 3 databases exist, how
                    // many are already flagged NotValid, and which non-type-3 databases have no
                    // DB_In_LogDev link at all.
                    int JrnDb = 0;
                    int NotValid = 0;
                    // NotUse grows by one per unlinked database through Array.Resize; an empty
                    // array means every non-type-3 database has at least one link.
                    int[] NotUse = new int[0];
                    foreach (DB Db in T_DB)
                    {
                        if (Db.Type_db == 3) JrnDb++;
                        if (Db.NotValid == true) NotValid++;
                        if (Db.Type_db != 3)
                        {
                            // Fetches the link rows whose Id_DB equals this database's Id; an
                            // empty result puts the database on the NotUse list.
                            XPCollection DbDevs = dbc.Get_Collection(typeof(DB_In_LogDev), "Id_DB", Db.Id.ToString());
                            if (DbDevs.Count == 0)
                            {
                                Array.Resize(ref NotUse, NotUse.Length + 1);
                                NotUse[NotUse.Length - 1] = Db.Id;
                            }
                        }
                    }
                    // The second pass recomputes each record length from its linked logical
                    // devices and compares it with the stored LenRec; it also checks that all
                    // linked devices share one channel.
                    int NotValidCount = 0;
                    string NotValidList = "";
                    string NotChanal = "";
                    foreach (DB Db in T_DB)
                    {
                        // TestLen starts as the sum of Len over the linked logical devices; type 3
                        // databases skip the sum because their expected length is fixed.
                        int TestLen = 0;
                        if (Db.Type_db != 3)
                        {
                            XPCollection DbDevs = dbc.Get_Collection(typeof(DB_In_LogDev), "Id_DB", Db.Id.ToString());
                            int Ch = -1;
                            foreach (DB_In_LogDev DbDev in DbDevs)
                            {
                                TestLen += DbDev.Id_LD.Len;
                                // Ch holds the previous device's channel, so the database Idx is
                                // appended each time two consecutive links differ; a database may
                                // therefore appear several times in NotChanal.
                                if ((Ch != -1) && (Ch != DbDev.Id_LD.Id_F.NChanel))
                                    NotChanal = NotChanal + Db.Idx + ",";
                                Ch = DbDev.Id_LD.Id_F.NChanel;
                            }
                        }
                        // Expected length by type: type 3 is always 16; type 4 is LenHead + 1 +
                        // sum; any other type adds one more byte. Example: LenHead 4 with devices
                        // of Len 6 and 2 gives 13 for type 4 and 14 otherwise.
                        switch(Db.Type_db)
                        {
                            case 3:
                                TestLen = 16;
                                break;
                            case 4:
                                TestLen = Db.LenHead + 1 + TestLen;
                                break;
                            default:
                                TestLen = Db.LenHead + 1 + TestLen + 1;
                                break;
                        }
                        // A mismatch flags the database NotValid and commits it at once, so the
                        // flag persists even though compilation stops below.
                        if (Db.LenRec != TestLen)
                        {
                            Db.NotValid = true;
                            dbc.Commit();
                            NotValidCount++;
                            NotValidList = NotValidList + Db.Idx + ",";                            
                        }
                    }
                    // Checks are reported in a fixed order (mixed channels, bad length, journal
                    // count, NotValid flag, unlinked databases), and only the first failing one is
                    // shown. Substring drops the trailing comma of the Idx list.
                    if (NotChanal.Length > 0)
                    {
                        NotChanal = NotChanal.Substring(0, NotChanal.Length - 1);
                        MessageBox.Show("Внимание!\r\n При компиляции обнаружены базы (№" + NotChanal + ") с привязкой к устройствам с разных каналов. Это недопустимо. Компиляция прервана.", "Компиляция проекта", 
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        // Reloads T_DB after the commits above before leaving.
                        T_DB.Reload();
                        return;
                    }

                    if (NotValidCount > 0)
                    {
                        NotValidList = NotValidList.Substring(0, NotValidList.Length - 1);
                        MessageBox.Show("Внимание!\r\n При компиляции обнаружены базы (№" + NotValidList + ") с некорректной длиной записи. Они помечены как невалидные. Компиляция прервана.", "Компиляция проекта",
                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        T_DB.Reload();
                        return;
                    }
                    // Exactly one type 3 database is required: more than one or none aborts.
                    if (JrnDb > 1)
                    {
                        MessageBox.Show("Внимание!\r\n При компиляции обнаружено несколько баз журналов. Это недопустимо. Компиляция прервана.", "Компиляция проекта", 
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    if (JrnDb == 0)
                    {
                        MessageBox.Show("Внимание!\r\n При компиляции не обнаружено базы журналов. Это недопустимо. Компиляция прервана.", "Компиляция проекта", 
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    // NotValid was counted in the first pass, so it covers only flags set before
                    // this compile; new length failures already returned above.
                    if(NotValid != 0)
                    {
                        MessageBox.Show("Внимание!\r\n При компиляции обнаружены не валидные базы. Это недопустимо. Компиляция прервана.", "Компиляция проекта", 
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    // Unlinked databases are the only check here the user can resolve in place: OK
                    // deletes them and continues, Cancel aborts.
                    if (NotUse.Length > 0)
                    {                        
                        switch (MessageBox.Show("Внимание!\r\n При компиляции обнаружены базы, не привязанные ни к одному логическому устройству(драйверу). Удалить эти базы? <Ок> - удалить и продолжить компиляцию, <Отмена> -прервать компиляцию.",
                                    "Компиляция проекта",System.Windows.Forms.MessageBoxButtons.OKCancel,MessageBoxIcon.Warning))
                        {
	                        case DialogResult.OK:
                                // Keys are looked up again because deletions can shift nothing by
                                // key, and a key that no longer resolves is skipped.
                                foreach (int n in NotUse)
                                {
                                    DB Db = (DB)T_DB.Lookup(n);
                                        if(Db != null) Db.Delete();
                                }
                                dbc.Commit();
                                // Deleting databases leaves gaps in the numbering, so the project
                                // is reindexed again before the remaining checks.
                                ReindexProject(true, 0);
                                break;
	                        case DialogResult.Cancel:
		                        return;
                        }
                    }
                }
                {
                    // The parameter map must hold exactly 110 entries; any other count aborts.
                    if (T_Map_Params.Count != 110)
                    {
                        MessageBox.Show("Внимание!\r\n При компиляции обнаружено несоответствие количества начальных параметров конфигурации. Это недопустимо. Компиляция прервана.", "Компиляция проекта",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    //Проверка ссылок первичных параметров на базы
                    int DelCount = 0;
                    // Only cells with CType 0 refer to a database, through Atr1 parsed as an
                    // integer key; other cell types are left alone here.
                    foreach(MB_Cell xxx_Cell in T_MB_Cell)
                    {
                        if (xxx_Cell.CType == 0)
                        {
                            DB xxx_DB = (DB)T_DB.Lookup(Int32.Parse(xxx_Cell.Atr1));
                            if (xxx_DB == null)
                            {
                                xxx_Cell.Delete();
                                DelCount++;
                            }
                        }
                    }
                    // Discrete inputs refer to a database by NDB and registers by BDInd; any whose
                    // database cannot be found is deleted.
                    foreach(MB_DInp xxx_DInp in T_MB_DInp)
                    {
                        DB xxx_DB = (DB)T_DB.Lookup(xxx_DInp.NDB);
                        if (xxx_DB == null)
                        {
                            xxx_DInp.Delete();
                            DelCount++;
                        }
                    }
                    foreach(MB_Reg xxx_Reg in T_MB_Reg)
                    {
                        DB xxx_DB = (DB)T_DB.Lookup(xxx_Reg.BDInd);
                        if (xxx_DB == null)
                        {
                            xxx_Reg.Delete();
                            DelCount++;
                        }
                    }
                    // The deletions are committed before the abort, so a second compile run finds
                    // no dangling references and can pass this check.
                    dbc.Commit();
                    if (DelCount > 0)
                    {
                        MessageBox.Show("Внимание!\r\n При компиляции не найдены базы, на которые ссылаются ModBus регистры. Удалено " + DelCount.ToString() + 
                                        " таких регистров. Компиляция прервана.", "Компиляция проекта", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    //Проверка единственности автотестирования
                    if (T_TAT.Count > 1)
                    {
                        // More than one autotest description removes every one of them, not just
                        // the extras, and the user must enter it again.
                        dbc._MainSession.Delete(T_TAT);
                        dbc.Commit();
                        MessageBox.Show("Внимание!\r\n При компиляции обнаружено более одного описания таблиц автотестирования. Все описания удалены. Компиляция прервана. Следует заново задать параметры автотестирвания.", "Компиляция проекта",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);                        
                        return;
                    }
                }
            }

            // Device compilation runs in both modes and precedes database encoding, which reads
            // logical-device SIdx values.
            F_Devices_Compil();
            L_devices_Compil();

            // Each database is packed into a byte array b7 and stored as text in Db.BString.
            foreach (DB Db in T_DB)
            {
                // The first byte is assembled as a binary string: Priority as one character, then
                // three characters of Blocking, then the last four characters of Type_db, eight
                // characters in all for Bin2Byte.
                string B1 = Byte2Bin((byte)Db.Type_db).Substring(4, 4);
                B1 = Byte2Bin((byte)Db.Blocking).Substring(5, 3) + B1;
                if (Db.Priority == false) B1 = "0" + B1;
                else B1 = "1" + B1;
                byte b1 = Bin2Byte(B1);
                // The second byte combines four characters of (NChanal - 1) with four characters
                // of Type_mem; type 3 databases put zero in the channel part.
                string B2 = Byte2Bin((byte)Db.Type_mem).Substring(4, 4);
                string C2;
                if (Db.Type_db != 3)
                    C2 = Byte2Bin((byte)(Db.NChanal - 1)).Substring(4, 4);
                else
                    C2 = Byte2Bin(0).Substring(4, 4);
                byte b2 = Bin2Byte(C2+B2);
                // BitConverter writes in the machine's byte order, so Adress takes 4 bytes and
                // RecCount 2.
                byte[] b3 = System.BitConverter.GetBytes((UInt32)Db.Adress);
                byte[] b4 = System.BitConverter.GetBytes((UInt16)Db.RecCount);
                byte b5 = (byte)Db.LenHead;
                UInt16 lda = 0;
                int mask_len = 0;
                UInt16 vars_len = 0;
                byte[] info_fld = new byte[0];
                string bs = string.Empty;
                if (Db.Type_db != 3)
                {
                    XPCollection DbDevs = dbc.Get_Collection(typeof(DB_In_LogDev), "Id_DB", Db.Id.ToString());
                    // Initial mask capacity from the number of logical devices, in whole bytes.
                    // Example: 20 devices gives 20 / 8 + 1 = 3, then 4 because 3 is not a multiple
                    // of 8, so Mask holds 32 entries; with 0 devices it holds 16.
                    mask_len = T_L_Devices.Count / 8 + 1;
                    if ((mask_len == 0) || ((mask_len % 8) != 0)) mask_len++;
                    String[] Mask = new String[mask_len * 8];

                    // Every bit starts as "0"; the loop sets "1" at each linked device's SIdx, so
                    // SIdx must be below Mask.Length, and tracks the highest SIdx in lda.
                    for (i = 0; i < Mask.Length; i++) Mask[i] = "0";
                    foreach (DB_In_LogDev DbDev in DbDevs)
                    {
                        if (DbDev.Id_LD.SIdx > lda) lda = (ushort)DbDev.Id_LD.SIdx;
                        Mask[DbDev.Id_LD.SIdx] = "1";
                        // vars_len adds up the linked devices' Len values.
                        vars_len += (ushort)DbDev.Id_LD.Len;
                    }
                    // Shrinks the mask to the bytes needed to reach lda. Example: lda 10 gives 11
                    // / 8 = 1, plus one since 11 is not a multiple of 8, so 2 bytes; lda 7 gives
                    // exactly 1; lda 0 (no links or only SIdx 0) gives 1.
                    mask_len = (lda + 1) / 8;
                    if ((lda == 0) || ((lda + 1) % 8 != 0)) mask_len++;
                    if (Mask.Length > (mask_len * 8)) Array.Resize(ref Mask, mask_len * 8);

                    bs = string.Empty;
                    // Reversing puts the highest SIdx first in the string, and reversing the bytes
                    // afterwards puts SIdx 0 to 7 in info_fld[0]. Example with 2 bytes: string
                    // positions 0 to 7 hold SIdx 15 to 8 and 8 to 15 hold SIdx 7 to 0; after the
                    // byte reversal info_fld is [SIdx 7..0, SIdx 15..8].
                    Array.Reverse(Mask);
                    for (i = 0; i < (mask_len * 8); i++) bs += Mask[i];
                    info_fld = new byte[mask_len];
                    for (i = 0; i < mask_len; i++) info_fld[i] = Bin2Byte(bs.Substring(i * 8, 8));
                    Array.Reverse(info_fld);
                }
                // The length field is 16 for type 3 and the stored LenRec for every other type.
                byte[] b6 = new byte[2];                
                switch (Db.Type_db)
                {
                    case 3:
                        b6 = System.BitConverter.GetBytes((ushort)16);
                        break;
                    case 4:
                        b6 = System.BitConverter.GetBytes((ushort)Db.LenRec);
                        break;
                    default:
                        b6 = System.BitConverter.GetBytes((ushort)Db.LenRec);
                        break;
                }

                // Common 11-byte header: b1, b2, Adress (4), length (2), RecCount (2), LenHead
                // (1).
                byte[] b7 = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(new byte[] { b1 }, System.Linq.Enumerable.Concat(new byte[] { b2 }, System.Linq.Enumerable.Concat(b3, System.Linq.Enumerable.Concat(b6, System.Linq.Enumerable.Concat(b4, new byte[] { b5 }))))));

                if (Db.Type_db != 3)
                {
                    byte alg;
                    // alg holds Count_opr when Type_opr is 0; otherwise it is 128 plus the Idx of
                    // the referenced operation table.
                    if (Db.Type_opr == 0)
                        alg = (byte)Db.Count_opr;
                    else
                        alg = (byte)((byte)128 + Db.Id_Table_opr.Idx);
                    byte opr = (byte)Db.Period_opr;
                    // Adding 128 marks an inactive database in the same byte as the period.
                    if (Db.IsActive == false) opr += 128;
                    byte[] lda_to_b = System.BitConverter.GetBytes(lda);
                    // Type 4 databases get header plus alg, opr and lda (15 bytes); other
                    // non-type-3 databases also get ABuf_or_ReadCount (4 bytes) and the device
                    // mask, 19 + mask_len bytes.
                    byte[] b8 = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(b7, System.Linq.Enumerable.Concat(new byte[] { alg }, System.Linq.Enumerable.Concat(new byte[] { opr }, lda_to_b))));
                    byte[] b9 = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(b7, System.Linq.Enumerable.Concat(new byte[] { alg }, System.Linq.Enumerable.Concat(new byte[] { opr }, System.Linq.Enumerable.Concat(lda_to_b, System.Linq.Enumerable.Concat(System.BitConverter.GetBytes((UInt32)Db.ABuf_or_ReadCount), info_fld))))));
                    if (Db.Type_db != 4)
                        b7 = b9;
                    else
                        b7 = b8;
                }
                // Type 3 databases keep only the 11-byte header.
                Db.BString = GetBString(b7);
                dbc.Commit();
            }

            //Перекомпиляция таблиц времени
            foreach (TimeTable TT in T_TimeTable)
            {     
                // Time table layout: TType, row count, then two bytes per row placed by the row's
                // Idx.
                XPCollection TTRows = dbc.Get_Collection(typeof(TT_Rows), "Id_TT", TT.Id.ToString());
                // Rows are written at Idx * 2, so with N rows Idx must run from 1 to N. Example: 3
                // rows make an 8-byte array and row Idx 3 lands in bytes 6 and 7.
                byte[] TTbyte = new byte[2 + TTRows.Count*2];
                TTbyte[0] = (byte)TT.TType;
                TTbyte[1] = (byte)TTRows.Count;
                foreach (TT_Rows TTR in TTRows)
                {                    
                    // Only the first byte returned by IntToBCDArray is stored for each number.
                    byte[] Num1 = mainForm.IntToBCDArray((byte)TTR.Num1);
                    byte[] Num2 = mainForm.IntToBCDArray((byte)TTR.Num2);
                    TTbyte[TTR.Idx*2] = Num1[0];
                    TTbyte[TTR.Idx*2+1] = Num2[0];
                }
                TT.BString = GetBString(TTbyte);
                dbc.Commit();
            }

            //Перекомпиляция Описаний первичных параметров ModBus
            foreach(MB_Cell xxx_Cell in T_MB_Cell)
            {
                // Cells with CType 0 whose database is missing are skipped; the reference check
                // above removes such cells in a full compile, but a pre-compile can still reach
                // them.
                DB xxx_DB =  (DB)T_DB.Lookup(Int32.Parse(xxx_Cell.Atr1));
                if (xxx_DB == null && xxx_Cell.CType == 0) continue;
                // CType 0 encodes the database's current Idx; other types encode Atr1 itself, and
                // CType 1 adds 2147483648, which sets the top bit of the 32-bit value.
                UInt32 Dot_and_Idx = xxx_Cell.CType == 0 ? (UInt32)xxx_DB.Idx : UInt32.Parse(xxx_Cell.Atr1);
                if (xxx_Cell.CType == 1)
                    Dot_and_Idx += 2147483648;
                Byte[] B = System.BitConverter.GetBytes((Int32)Dot_and_Idx);
                // S_out is a class-level field, overwritten for each cell: 4 bytes as hex pairs
                // plus NBit, ten hex characters, stored directly without GetBString.
                S_out = string.Empty;
                foreach(byte BB in B) S_out += BB.ToString("X2");
                S_out += ((byte)xxx_Cell.NBit).ToString("X2");

                xxx_Cell.BString = S_out;
            }
            dbc.Commit();
            foreach(MB_DInp xxx_DInp in T_MB_DInp)
            {
                // Discrete input layout, 6 bytes: Atr1 as a 16-bit number, database index from
                // Get_DBIndx, NBit, NRow.
                Byte[] B = System.BitConverter.GetBytes(UInt16.Parse(xxx_DInp.Atr1));
                B = B.Concat(System.BitConverter.GetBytes((ushort)Get_DBIndx(xxx_DInp.NDB))).ToArray();
                B = B.Concat(new Byte[] { (byte)(xxx_DInp.NBit) }).ToArray();
                B = B.Concat(new Byte[] { (byte)(xxx_DInp.NRow) }).ToArray();
                xxx_DInp.BString = GetBString(B);
            }
            dbc.Commit();
            foreach(MB_Reg xxx_Reg in T_MB_Reg)
            {
                // First register byte: three characters of RegType, two reserved zeros, three
                // characters of RegLen.
                byte a = (byte)xxx_Reg.RegLen;
                byte b = (byte)xxx_Reg.RegType;
                string LB1 = Byte2Bin(a).Substring(5,3);
                string LB2;
                // Type values of 3 and above are stored one higher, so type 3 is encoded as 4.
                if(b < 3)
                    LB2 = Byte2Bin(b).Substring(5,3);
                else
                    LB2 = Byte2Bin((byte)(b+1)).Substring(5,3);
                byte ab1 = Bin2Byte(LB2 + "00" + LB1);//00 это резерв и начальное значение регистра

                byte[] ab2 = System.BitConverter.GetBytes((ushort)Get_DBIndx(xxx_Reg.BDInd));
                byte[] ab3 = System.BitConverter.GetBytes((ushort)xxx_Reg.ParOff);
                byte cb1 = (byte)xxx_Reg.BDLen;
                byte cb2 = (byte)xxx_Reg.BDType;
                // BDLen is stored minus one in five characters, and BDType in three characters, to
                // form one byte.
                LB1 = Byte2Bin((byte)(cb1-1)).Substring(3,5);
                LB2 = Byte2Bin(cb2).Substring(5,3);
                byte cb3 = Bin2Byte(LB2 + LB1);
                // C1 and C0 are parsed with the current culture, so the decimal separator in the
                // stored strings must match it.
                float ac1 =  float.Parse(xxx_Reg.C1);
                float ac0 = 	float.Parse(xxx_Reg.C0);
                byte[] ac2 = System.BitConverter.GetBytes(ac1);
                byte[] ac0_b = System.BitConverter.GetBytes(ac0);
                byte d1 = (byte)xxx_Reg.RecInd;
                
                // Register layout, 15 bytes: type/length byte, database index (2), ParOff (2),
                // data type/length byte, C1 float (4), C0 float (4), RecInd.
                Byte[] B = new byte[] { ab1 }.Concat(ab2).ToArray().Concat(ab3).ToArray().Concat(new byte[] {cb3}).ToArray().Concat(ac2).ToArray().Concat(ac0_b).ToArray().Concat(new byte[] {d1}).ToArray();

                xxx_Reg.BString = GetBString(B);
            }
            dbc.Commit();

            //Перекомпиляция Описаний автотестирования
            foreach (TAT tat in T_TAT)
            {
                // Autotest layout, 7 bytes: Period, Num, flag byte (F1 is bit value 1, F2 adds 2),
                // Adr as 4 bytes; these entries are committed by the Commit that follows the loop.
                Byte[] B = new byte[3];
                B[0] = (byte)tat.Period;
                B[1] = (byte)tat.Num;
                byte fb = 0;
                if (tat.F1 == true) fb = 1;
                if (tat.F2 == true) fb += 2;
                B[2] = fb;
                byte[] b3 = System.BitConverter.GetBytes((UInt32)tat.Adr);
                B = B.Concat(b3).ToArray();
                tat.BString = GetBString(B);
            }

            //Перекомпиляция протокола P104
            dbc.Commit();
            // The P104 record is encoded only when exactly one head exists and its IsNeed is set.
            if (T_P104Head.Count == 1)
            {
                P104Head tP104Head = (P104Head)T_P104Head[0];
                if (tP104Head.IsNeed == true)
                {
                    // Fixed 140-byte head: P1, group count, P3 (4 bytes at 2), P4, P4_1, P5, P6,
                    // two 255 bytes at 10 and 11, then one 4-byte group length per group at 16,
                    // 24, 32 and so on.
                    byte[] HeadByt = new byte[14 * 10];
                    for (i = 0; i < HeadByt.Length; i++)
                        HeadByt[i] = 0;        
                    HeadByt[0] = (byte)tP104Head.P1;
                    HeadByt[1] = (byte)tP104Head.P104Groupss.Count;
                    byte[] tbt;
                    tbt = System.BitConverter.GetBytes((UInt32)tP104Head.P3);
                    InsArrayIntoArray(ref HeadByt, tbt, 2);
                    HeadByt[6] = (byte)tP104Head.P4;
                    HeadByt[7] = (byte)tP104Head.P4_1;
                    HeadByt[8] = (byte)tP104Head.P5;
                    HeadByt[9] = (byte)tP104Head.P6;
                    HeadByt[10] = 255;
                    HeadByt[11] = 255;

                    // S counts groups so each group's total length goes into its own slot in the
                    // head.
                    int S = 0;
                    foreach (P104Groups tGroup in tP104Head.P104Groupss)
                    {
                        // Each group starts with a 20-byte fixed part, with InfoType translated
                        // through List_InfoType and the object count at offset 10.
                        byte[] GroupByt = new byte[20];
                        GroupByt[0] = List_InfoType[(int)tGroup.P1];
                        GroupByt[1] = (byte)tGroup.P2;
                        tbt = System.BitConverter.GetBytes((UInt16)tGroup.P3_1);
                        InsArrayIntoArray(ref GroupByt, tbt, 2);
                        tbt = System.BitConverter.GetBytes((UInt32)tGroup.P3);
                        InsArrayIntoArray(ref GroupByt, tbt, 4);
                        GroupByt[8] = (byte)tGroup.P4;
                        GroupByt[9] = (byte)tGroup.P5;
                        tbt = System.BitConverter.GetBytes((UInt16)tGroup.P104_OInfs.Count);
                        InsArrayIntoArray(ref GroupByt, tbt, 10);
                        tbt = System.BitConverter.GetBytes((UInt16)tGroup.P7);
                        InsArrayIntoArray(ref GroupByt, tbt, 12);
                        tbt = System.BitConverter.GetBytes((UInt16)tGroup.P8);
                        InsArrayIntoArray(ref GroupByt, tbt, 14);
                        tbt = System.BitConverter.GetBytes((UInt32)tGroup.P9);
                        InsArrayIntoArray(ref GroupByt, tbt, 16);
                        int R = 0;
                        // Each information object adds 9 bytes: database index (2), P2 (2), P3,
                        // three indexes into the GT1, GT2 and GT3 lists, and P7.
                        foreach (P104_OInf tOInf in tGroup.P104_OInfs)
                        {
                            Array.Resize<byte>(ref GroupByt, GroupByt.Length + 9);
                            tbt = System.BitConverter.GetBytes((UInt16)Get_DBIndx(tOInf.P1));
                            InsArrayIntoArray(ref GroupByt, tbt, 20 + R*9);
                            tbt = System.BitConverter.GetBytes((UInt16)tOInf.P2);
                            InsArrayIntoArray(ref GroupByt, tbt, 22 + R * 9);
                            GroupByt[24 + R * 9] = (byte)tOInf.P3;
                            // A missing reference is written as 255; otherwise the position of the
                            // referenced item in its group list is stored, matching the order of
                            // the extra block below.
                            if (tOInf.P4 != null)
                                GroupByt[25 + R * 9] = (byte)tGroup.P104_GT1s.IndexOf(tOInf.P4);
                            else
                                GroupByt[25 + R * 9] = 255;

                            if (tOInf.P5 != null)
                                GroupByt[26 + R * 9] = (byte)tGroup.P104_GT2s.IndexOf(tOInf.P5);
                            else
                                GroupByt[26 + R * 9] = 255;

                            if (tOInf.P6 != null)
                                GroupByt[27 + R * 9] = (byte)tGroup.P104_GT3s.IndexOf(tOInf.P6);
                            else
                                GroupByt[27 + R * 9] = 255;
                            GroupByt[28 + R * 9] = (byte)tOInf.P7;                                                        
                            R++;
                        }
                        // A CRC8 over the fixed part and objects is appended. Example: two objects
                        // give 20 + 18 = 38 bytes plus 1 CRC byte.
                        GroupByt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(GroupByt, new byte[] { mainForm.CRC8_dallas(GroupByt) }));                        

                        //Дополнительные элементы в группах
                        byte[] GroupExByt = new byte[0];
                        // Extra block: three 4-byte counts for GT1, GT2 and GT3, followed by their
                        // items in that order.
                        tbt = System.BitConverter.GetBytes((UInt32)tGroup.P104_GT1s.Count);
                        GroupExByt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(GroupExByt, tbt));
                        tbt = System.BitConverter.GetBytes((UInt32)tGroup.P104_GT2s.Count);
                        GroupExByt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(GroupExByt, tbt));
                        tbt = System.BitConverter.GetBytes((UInt32)tGroup.P104_GT3s.Count);
                        GroupExByt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(GroupExByt, tbt));
                        // Each GT1 item takes 9 bytes: GetFromType, database index (2), Data_Off
                        // (2), data type/length byte, Time_Off (2), time type/length byte.
                        foreach (P104_GT1 tP104_GT1 in tGroup.P104_GT1s)
                        {
                            int ex = GroupExByt.Length;
                            Array.Resize<byte>(ref GroupExByt, ex + 9);
                            GroupExByt[ex] = (byte)tP104_GT1.GetFromType;
                            tbt = System.BitConverter.GetBytes((UInt16)Get_DBIndx(tP104_GT1.Id_BD));
                            InsArrayIntoArray(ref GroupExByt, tbt, ex + 1);
                            tbt = System.BitConverter.GetBytes((UInt16)tP104_GT1.Data_Off);
                            InsArrayIntoArray(ref GroupExByt, tbt, ex + 3);
                            byte tb;
                            tb = (byte)tP104_GT1.Data_Len;
                            // Lengths are stored minus one, except that 0 stays 0.
                            if (tb > 0) tb--;
                            string a, b;
                            a = Byte2Bin((byte)tP104_GT1.Data_Type).Substring(5, 3);
                            b = Byte2Bin(tb).Substring(3, 5);
                            GroupExByt[ex + 5] = Bin2Byte(a + b);
                            tbt = System.BitConverter.GetBytes((UInt16)tP104_GT1.Time_Off);
                            InsArrayIntoArray(ref GroupExByt, tbt, ex + 6);
                            tb = (byte)tP104_GT1.Time_Len;
                            if (tb > 0) tb--;
                            a = Byte2Bin((byte)tP104_GT1.Time_Type).Substring(5, 3);
                            b = Byte2Bin(tb).Substring(3, 5);
                            GroupExByt[ex + 8] = Bin2Byte(a + b);
                        }

                        // GT2 items are two floats, C1 then C0 (8 bytes); GT3 items are one float,
                        // Appertur (4 bytes).
                        foreach (P104_GT2 tP104_GT2 in tGroup.P104_GT2s)
                        {
                            int ex = GroupExByt.Length;
                            Array.Resize<byte>(ref GroupExByt, ex + 8);
                            tbt = System.BitConverter.GetBytes((Single)tP104_GT2.C1);
                            InsArrayIntoArray(ref GroupExByt, tbt, ex);
                            tbt = System.BitConverter.GetBytes((Single)tP104_GT2.C0);
                            InsArrayIntoArray(ref GroupExByt, tbt, ex + 4);
                        }

                        foreach (P104_GT3 tP104_GT3 in tGroup.P104_GT3s)
                        {
                            int ex = GroupExByt.Length;
                            Array.Resize<byte>(ref GroupExByt, ex + 4);
                            tbt = System.BitConverter.GetBytes((Single)tP104_GT3.Appertur);
                            InsArrayIntoArray(ref GroupExByt, tbt, ex);
                        }

                        // The extra block gets its own CRC8 before being appended to the group.
                        GroupExByt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(GroupExByt, new byte[] { mainForm.CRC8_dallas(GroupExByt) }));

                        GroupByt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(GroupByt, GroupExByt));

                        tGroup.BString = GetBString(GroupByt);
                        tbt = System.BitConverter.GetBytes((UInt32)GroupByt.Length);
                        // The group's full length, including both CRC bytes, goes into the head
                        // slot at 16 + S * 8.
                        InsArrayIntoArray(ref HeadByt, tbt, 16 + S*8);
                        S++;
                    }
                    // The head CRC is computed last, after every group length has been written,
                    // and appended as byte 141.
                    byte ChHead = mainForm.CRC8_dallas(HeadByt);
                    HeadByt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(HeadByt, new byte[]{ChHead}));
                    tP104Head.BString = GetBString(HeadByt);
                    dbc.Commit();
                }
            }

            if (PreCompil == false)
            {
                // A full compile discards all previous memory assignments and rebuilds them with
                // CreateMemList.
                T_ObjInMem.Load();
                if (T_ObjInMem.Count > 0)
                {
                    dbc._MainSession.Delete(new XPCollection(dbc._MainSession, typeof(ObjInMem)));
                    dbc.Commit();
                    T_ObjInMem.Reload();
                }
                CreateMemList();
                // The IsRigth check below runs after the selection has been moved through indexes
                // 0 to 3.
                C_MemType.SelectedIndex = 0;
                C_MemType.SelectedIndex = 1;
                C_MemType.SelectedIndex = 2;
                C_MemType.SelectedIndex = 3;

                //Проверка правильности распределения памяти
                bool IsErrorMem = false;
                // Any object with IsRigth false aborts before the image is built.
                foreach(ObjInMem tOIM in T_ObjInMem)
                    if (tOIM.IsRigth == false) IsErrorMem = true;
                if (IsErrorMem == true)
                {
                    MessageBox.Show("Внимание!\r\nОбнаружены объекты, распределение памяти под которые произведено с ошибкой. Это недопустимо. Компиляция прервана. Требуется перераспределение памяти.", "Компиляция проекта",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
            }

            // CreateMap prepares the data that the Map instance turns into the binary image; a
            // null result means errors were found.
            CreateMap();
            Map MYCONFIG = Map.GetInstance();
            byte[] Cbin = MYCONFIG.CreateConfig();
            if (Cbin != null)
            {
                // Only a successful build copies the map back to storage and stores the image,
                // time and both flags on DefRegRecord.
                CopyMap2BD();
                DefRegRecord.CMap = Cbin;
                DefRegRecord.Date_Comp = DateTime.Now;
                DefRegRecord.IsCompil = true;
                DefRegRecord.IsActualMap = true;
                dbc.Commit();
            }
            else
                MessageBox.Show("Внимание!\r\n При сборке объектов обнаружены ошибки. Компиляция прервана.", "Компиляция проекта",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);

            // A full compile closes the form even when the image build failed; a pre-compile
            // leaves it open.
            if (PreCompil == false) this.Close();
        }		
    }
}
