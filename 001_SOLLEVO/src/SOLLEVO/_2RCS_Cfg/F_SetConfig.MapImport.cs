/*
 * Rebuilds the project's configuration rows from a parsed binary map (the record lists in map and
 * the TAT and M104 arrays in data) and stores them through dbc under DefRegRecord. It works in a
 * fixed order: routes, physical devices with their parameters, logical devices with selected and
 * extra parameters, time tables, databases with their logical-device links, ModBus cells, discrete
 * inputs and registers, then TAT and the 104 header with its groups. That order is required
 * because later sections find earlier rows through the shared T_ collections: routes by Idx,
 * physical devices by Idx, logical devices by SIdx, time tables by Idx and databases by Idx. Each
 * new row gets an Id from Get_MaxId plus a running counter, and commits happen section by section,
 * so an early return from a failed lookup keeps everything committed before it. The method ends by
 * reindexing the project and regenerating the stored map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLLEVO._2RCS_DB;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using System.Resources;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        /// <summary>
        /// Each record is read as raw bytes and also kept as an uppercase hex string in BString, so
        /// the source bytes of every imported row can be recovered.
        /// </summary>
        void LoadMap()
        {
            string s_hex;
            byte[] buf = new byte[0];

            List<byte> record = new List<byte>();
            // Ids continue from the current maximum in the table, so imported routes never collide
            // with existing ones; the counter is pre-incremented, giving max+1 for the first
            // route.
            int max_idroute = dbc.Get_MaxId(typeof(Routes), "Id");
            for (int i = 0; i < map.routes_List.Count; i++)
            {
                // Маршруты
                record = map.routes_List[i];
                s_hex = "";

                foreach (byte b in record)
                    s_hex += b.ToString("X2");
                Routes r = new Routes(dbc._MainSession);
                // Idx is the zero-based position in routes_List; physical devices later refer to a
                // route by this value.
                r.Id = ++max_idroute;   
                r.Idx = i;
                r.Reg_Id = DefRegRecord;
                // The channel byte is stored zero-based in the record and kept one-based here,
                // e.g. byte 0 gives NChannel 1.
                r.NChannel = (int)record[1] + 1;
                r.BString = s_hex;
                T_Routes.Add(r);
                dbc.Commit();

            }

            // Физические устройства
            int max_iddev = dbc.Get_MaxId(typeof(F_devices), "Id");
            for (int i = 0; i < map.physicalDevises_List.Count; i++)
            {
                record = map.physicalDevises_List[i];
                s_hex = "";
                foreach (byte b in record)
                    s_hex += b.ToString("X2");

                buf = mainForm.HexStringToBytes(s_hex);

                // The first two bytes of the record, read as a UInt16, are the device type code
                // looked up in T_Devices; dev is dereferenced right after, so the code must exist
                // there.
                Devices dev = (Devices)T_Devices.Lookup((int)BitConverter.ToUInt16(new byte[2] { record[0], record[1] }, 0));

                string div_nm = dev.Name;
                string ext_nm = GetFUDopName(BitConverter.ToUInt16(new byte[2] { record[0], record[1] }, 0), s_hex, buf);
                Routes r_ch=null;
                ushort s_ch;
                // Bytes 3-4 hold the route index; 65535 marks a device with no route, and then
                // r_ch stays null.
                s_ch = BitConverter.ToUInt16(buf, 3);

                if (s_ch != 65535)
                {
                    foreach (Routes rr in T_Routes)
                    {
                        if (s_ch == rr.Idx)
                        {
                            r_ch = rr;
                            break;
                        }
                    }
                }

                // Devices with no Vid_dev of their own fall back to the entry with key 1 in
                // T_Vid_Dev_conf.
                Vid_dev vd = null;
                if (dev.Vid_dev != null) vd = dev.Vid_dev;
                else vd = (Vid_dev)T_Vid_Dev_conf.Lookup(1);



                // Byte 5 is split as a bit string: characters 4-7 index the E_link_speed items
                // (parsed as an int), characters 1-3 index the E_link_parity items, and character
                // 0 is passed as a separate value. Bytes 6-7 and byte 8 go into the next
                // arguments.
                string sBin = Byte2Bin(buf[5]);
                F_devices f_dev = dbc.Create_F_devices(i + 1, i, DefRegRecord, vd, (Devices)T_Devices.Lookup((int)BitConverter.ToUInt16(buf, 0)), div_nm, (int)record[2] + 1, int.Parse(E_link_speed.Items[Bin2Byte(sBin.Substring(4, 4))].ToString()), E_link_parity.Items[Bin2Byte(sBin.Substring(1, 3))].ToString(), Bin2Byte(sBin.Substring(0, 1)), (int)BitConverter.ToUInt16(buf, 6), buf[8], r_ch);

                f_dev.BString = s_hex;

                dbc.Commit();

                // The device is added to T_F_Devices after its commit, because logical devices
                // below find their physical device through this collection.
                T_F_Devices.Add(f_dev);

                // Параметры устройства
                var p_list = dbc.Get_Collection(typeof(Params), "Id_Dev", f_dev.D_Id.Id.ToString());
                // Get_MaxId plus one with post-increment gives the same first Id as the
                // pre-increment style used elsewhere.
                int gid_par = dbc.Get_MaxId(typeof(F_Parameters), "Id") + 1;

                // Parameter values start at byte 9 and follow back to back in the order of p_list,
                // each taking pr.Len bytes; with lengths 2 and 4 they are read from offsets 9 and
                // 11.
                int sr_par = 9;
                byte[] sr_buffer;
                foreach (Params pr in p_list)
                {
                    sr_buffer = SubArray(buf, sr_par, pr.Len);

                    F_Parameters f_prm = new F_Parameters(dbc._MainSession);
                    f_prm.Id = gid_par++;
                    f_prm.Id_F = f_dev;
                    f_prm.ID_Par = pr;
                    // The slice is turned into text by DeCodeResult2Str according to the
                    // parameter's type id.
                    f_prm.Val = mainForm.DeCodeResult2Str(sr_buffer, pr.TypePar.id_type);

                    sr_par += pr.Len;
                }
                dbc.Commit();
            }

            F_devices fdev = null;
            int max_idldev = dbc.Get_MaxId(typeof(L_Devices), "Id");
            ushort lCod = 0;
            for (int i = 0; i < map.logicalDevises_List.Count; i++)
            {
                record = map.logicalDevises_List[i];
                // Bytes 1-2 give the zero-based index of the owning physical device; it is
                // compared with Idx minus one, so lCod 0 matches the device whose Idx is 1.
                lCod = BitConverter.ToUInt16(new byte[2] { record[1], record[2] }, 0);
                fdev = null;
                foreach (F_devices fd in T_F_Devices)
                {
                    if (lCod == fd.Idx - 1)
                    {
                        fdev = fd;
                        break;
                    }
                }

                // A logical device whose physical device cannot be found stops the whole import;
                // rows committed by earlier sections and iterations stay in the database.
                if (fdev == null)
                {
                    MessageBox.Show("Не найдено устройство с индексом " + lCod.ToString() + ". Декомпиляция проекта прервана", "Декомпиляция проекта");
                    return;
                }
                
                s_hex = "";
                foreach (byte b in record)
                    s_hex += b.ToString("X2");

                buf = mainForm.HexStringToBytes(s_hex);

                LDevices l_dev = null;
                foreach (LDevices ld in T_LDevices)
                {
                    // The driver is chosen by the physical device's type entry together with the
                    // driver code in byte 0; both must match.
                    if (ld.Id_Dev == fdev.D_Id && ld.Cod == (int)record[0])
                    {
                        l_dev = ld;
                        break;
                    }
                }

                if (l_dev == null)
                {
                    MessageBox.Show("Не найден драйвер с кодом " + record[0].ToString() + " для устройства <" + fdev.D_Id.Name + ">. Декомпиляция проекта прервана", "Декомпиляция проекта");
                    return;
                }

                if (l_dev.Id_Dev.TypeDevice == 2) //rcx
                {
                    // In this layout the parameter entries begin at byte 14 and are 8 bytes each,
                    // with the address in bytes 2-3 of every entry.
                    int fi = 14;
                    byte[] buf3 = new byte[8];
                    // The record is rebuilt into an 8-byte header: bytes 0-2 copied, byte 3 set to
                    // 8, byte 4 later set to the mask length, and bytes 5-7 taken from source
                    // bytes 6-8; the mask bytes are appended after it.
                    Array.Copy(buf, buf3, 3);
                    buf3[3] = 8;

                    buf3[5] = buf[6];
                    buf3[6] = buf[7];
                    buf3[7] = buf[8];

                    byte[] arr = new byte[8];
                    // The part after byte 14 must be a whole number of 8-byte entries; otherwise a
                    // message is shown and the import stops.
                    if ((buf.Length - fi) % 8 != 0)
                    {
                        MessageBox.Show("Ошибка чтения данных об устройстве типа RCX", "Ошибка");
                        return;
                    }
                    int recCnt = (buf.Length - fi) / 8;
                    ushort[] adrs = new ushort[recCnt];
                    for (int i_cnt = 0; i_cnt < recCnt; i_cnt++)
                    {
                        arr = SubArray(buf, fi + (i_cnt) * 8, 8);
                        adrs[i_cnt] = BitConverter.ToUInt16(arr, 2);

                    }

                    string s_rcx = string.Empty;
                    // One mask bit is made per Lparams of this driver: "1" when its Rcx_offset
                    // appears among the addresses read from the entries, "0" otherwise.
                    var objList = dbc.Get_Collection(typeof(Lparams), "Id_LD=" + l_dev.Id.ToString());
                    int cntCollection = objList.Count;
                    // The mask length is the parameter count rounded up to whole bytes, e.g. 10
                    // parameters give 10/8 = 1 plus 1 for the remainder, so 2 bytes.
                    buf3[4] = (byte)(cntCollection / 8);
                    if (cntCollection % 8 != 0)
                        buf3[4]++;

                    ushort id;
                    foreach (Lparams lpr in objList)
                    {
                        id = (ushort)lpr.Rcx_offset;
                        if (Array.IndexOf(adrs, id) > -1)
                            s_rcx += "1";
                        else
                            s_rcx += "0";
                    }
                    // The bit string is cut or zero-padded to exactly mask-length times 8
                    // characters so every mask byte gets 8 bits.
                    if (s_rcx.Length > buf3[4] * 8)
                        s_rcx = s_rcx.Substring(0, buf3[4] * 8);
                    if (s_rcx.Length < buf3[4] * 8)
                        s_rcx = s_rcx.PadRight(buf3[4] * 8, '0');

                    // Each 8-character group is reversed before conversion; the reading loop below
                    // reverses each byte's bits again, so bit order round-trips for the same
                    // parameter list.
                    for (int i_cnt = 0; i_cnt < buf3[4]; i_cnt++)
                        buf3 = buf3.Concat(new byte[] { Bin2Byte(new string(s_rcx.Substring(i_cnt * 8, 8).Reverse().ToArray())) }).ToArray();

                    // From here on buf and s_hex describe the rebuilt record, so the selection
                    // mask and BString below use the new layout.
                    buf = buf3;
                    s_hex = string.Empty;
                    foreach (byte b1 in buf)
                        s_hex += b1.ToString("X2");

                }

                L_Devices l_dev1 = new L_Devices(dbc._MainSession);
                l_dev1.Id = ++max_idldev;
                l_dev1.Id_F = fdev;
                l_dev1.Idx = i + 1;
                l_dev1.SIdx = i;
                l_dev1.L_Id = l_dev;
                l_dev1.Driver = l_dev.Cod;
                l_dev1.BString = s_hex;

                l_dev1.Reg_Id = DefRegRecord;

                // Parameters are sorted by Id so that position c1 in the mask lines up with the
                // same parameter order each time.
                SortingCollection sc = new SortingCollection();
                sc.Add(new SortProperty("Id", DevExpress.Xpo.DB.SortingDirection.Ascending));
                XPCollection par_collection = dbc.Get_Collection(typeof(Lparams), "Id_LD", l_dev.Id.ToString());
                par_collection.Sorting = sc;
                string bin = string.Empty;
                // Byte 4 gives how many trailing bytes hold the selection mask; 0 is treated as 1,
                // so at least the last byte is always read.
                int binBt = buf[4];
                if (binBt == 0) binBt = 1;
                // Each mask byte's bit string is reversed and appended, so character c1 of bin
                // answers whether parameter number c1 is selected.
                for (int ib = buf.Length - binBt; ib < buf.Length; ib++)
                {
                    string sTr = Byte2Bin(buf[ib]);

                    char[] charArray = sTr.ToCharArray();
                    Array.Reverse(charArray);
                    sTr = new string(charArray);

                    bin += sTr;
                }


                int gid_lpar = dbc.Get_MaxId(typeof(L_Parameters), "Id");
                L_Parameters l_par;
                int c1 = 0;
                int len_par = 0;
                foreach (Lparams lpr in par_collection)
                {
                    l_par = new L_Parameters(dbc._MainSession);
                    l_par.Id = ++gid_lpar;
                    l_par.Id_L = l_dev1;
                    l_par.ID_Par = lpr;
                    l_par.Val = "";
                    // bin must have at least as many characters as par_collection has parameters,
                    // since one character is read per parameter.
                    l_par.IsSelect = bin.Substring(c1, 1) == "1";
                    if (l_par.IsSelect)
                        len_par += lpr.Len + 1;
                    c1++;
                }

                // доп параметры
                var dpobj = dbc.Get_Collection(typeof(DopParams), "Id_LD", l_dev.Id.ToString());
                int gid_dpar = dbc.Get_MaxId(typeof(L_DopParameters), "Id");

                int sr_par = 5;

                foreach (DopParams dpr in dpobj)
                {
                    // Each extra parameter is read at a fixed position, 5 plus its Offset, not
                    // sequentially; Offset 3 reads from byte 8.
                    sr_par = 5 + dpr.Offset;
                    byte[] sr_buffer = SubArray(buf, sr_par, dpr.Len);

                    L_DopParameters f_prm = new L_DopParameters(dbc._MainSession);
                    f_prm.Id = ++gid_dpar;
                    f_prm.Id_L = l_dev1;
                    f_prm.ID_Par = dpr;
                    // The value text is produced by BytesArray2String using the parameter type id
                    // as a string.
                    f_prm.Val = BytesArray2String(sr_buffer, dpr.TypePar.id_type.ToString());
                }
                
                // Len is set only after the selection loop has summed the selected parameter
                // lengths.
                l_dev1.Len = len_par;

                T_L_Devices.Add(l_dev1);
                dbc.Commit();

            }

            int max_id = dbc.Get_MaxId(typeof(TimeTable), "Id");
            for (int i = 0; i < map.tableTime_List.Count; i++)
            {
                record = map.tableTime_List[i];
                s_hex = "";
                foreach (byte b in record)
                    s_hex += b.ToString("X2");


                TimeTable r = new TimeTable(dbc._MainSession);
                r.Id = ++max_id;    
                // Byte 0 is the table type; byte 1 is skipped and the rows start at byte 2.
                r.TType = (int)record[0];
                r.Idx = i + 1;
                r.Reg_Id = DefRegRecord;
                r.BString = s_hex;
                T_TimeTable.Add(r);
                dbc.Commit();

                int row_max_id = dbc.Get_MaxId(typeof(TT_Rows), "Id");
                // Rows are byte pairs after the two header bytes; a 6-byte record gives (6-2)/2 =
                // 2 rows from bytes 2-3 and 4-5, and an odd trailing byte is ignored.
                for (int j = 0; j < (record.Count - 2) / 2; j++)
                {
                    TT_Rows tr = new TT_Rows(dbc._MainSession);
                    tr.Id = ++row_max_id;
                    tr.Id_TT = r;
                    tr.Idx = j + 1;
                    // Each row value is stored as BCD and converted through BCDToBytes before it
                    // is kept as an int.
                    buf = mainForm.BCDToBytes(new byte[1] { record[2 + (2) * j] });
                    tr.Num1 = (int)buf[0];
                    buf = mainForm.BCDToBytes(new byte[1] { record[3 + (2) * j] });
                    tr.Num2 = (int)buf[0];
                    T_TT_Rows.Add(tr);
                }
                dbc.Commit();

            }


            int dec_max = dbc.Get_MaxId(typeof(DB), "Id");
            for (int i = 0; i < map.DataBases_List.Count; i++)
            {
                record = map.DataBases_List[i];
                s_hex = "";
                foreach (byte b in record)
                    s_hex += b.ToString("X2");

                // Database records have a fixed head: byte 0 holds type, blocking and priority,
                // byte 1 memory type and channel, bytes 2-5 address, 6-7 record length, 8-9 record
                // count and byte 10 header length.
                buf = mainForm.HexStringToBytes(s_hex);
                DB ddb = new DB(dbc._MainSession);
                ddb.Id = ++dec_max;
                ddb.Idx = i;
                ddb.BString = s_hex;
                ddb.NotValid = false;

                ddb.Reg_Id = DefRegRecord;

                // In the bit string of byte 0, characters 4-7 give the database type, 1-3 the
                // blocking value and character 0 the priority flag.
                string sBin = Byte2Bin(buf[0]);
                byte type_db = Bin2Byte(sBin.Substring(4, 4));

                ddb.Type_db = (short)type_db;

                ddb.Blocking = (short)Bin2Byte(sBin.Substring(1, 3));
                ddb.Priority = (Bin2Byte(sBin.Substring(0, 1)) == 1) ? true : false;
                // The display name depends on the type; only type 3 gets a fixed name without the
                // index.
                switch (type_db)
                {
                    case 1:
                        ddb.BName = i.ToString() + "(пер.)";
                        break;
                    case 2:
                        ddb.BName = i.ToString() + "(изм.)";
                        break;
                    case 3:
                        ddb.BName = "Журнал";
                        break;
                    case 4:
                        ddb.BName = i.ToString() + "(арх.)";
                        break;
                    default:
                        ddb.BName = i.ToString() + "(ошибка.)";
                        break;
                }

                sBin = Byte2Bin(buf[1]);
                byte type_mem = Bin2Byte(sBin.Substring(4, 4));


                ddb.Type_mem = (short)type_mem;
                // Characters 0-3 of byte 1 give the channel, stored one higher, so 0 becomes 1.
                ddb.NChanal = (short)((Bin2Byte(sBin.Substring(0, 4)) + 1));

                ddb.Adress = (int)BitConverter.ToUInt32(buf, 2);
                ddb.LenRec = (int)BitConverter.ToUInt16(buf, 6);
                ddb.RecCount = (int)BitConverter.ToUInt16(buf, 8);
                ddb.LenHead = buf[10];
                // Byte 11 is optional: if its first bit character is "1", characters 1-7 name the
                // time table by Idx and Type_opr is 1; otherwise they are a count and Type_opr is
                // 0.
                if (buf.Length >= 12)
                {
                    sBin = Byte2Bin(buf[11]);
                    if (sBin.Substring(0, 1) == "1")
                    {
                        byte tt_idx = Bin2Byte(sBin.Substring(1, 7));
                        // Time tables imported above are numbered from 1, so tt_idx matches their
                        // Idx directly; with no match Id_Table_opr stays unset while Type_opr is
                        // still 1.
                        foreach (TimeTable tt in T_TimeTable)
                            if (tt.Idx == tt_idx)
                            {
                                ddb.Id_Table_opr = tt;
                                break;
                            }
                        ddb.Type_opr = 1;
                    }
                    else
                    {
                        ddb.Type_opr = 0;
                        ddb.Count_opr = Bin2Byte(sBin.Substring(1, 7));
                    }
                }

                if (buf.Length >= 13)
                {
                    sBin = Byte2Bin(buf[12]);

                    // A "1" in the first character of byte 12 marks the database inactive;
                    // characters 1-7 give the period.
                    ddb.IsActive = !(sBin.Substring(0, 1) == "1");
                    ddb.Period_opr = Bin2Byte(sBin.Substring(1, 7));
                }

                // Bytes 15-18 are read only for types below 3 and only when the record is at least
                // 20 bytes long.
                if ((ddb.Type_db < 3) && (buf.Length >= 20))
                    ddb.ABuf_or_ReadCount = (int)BitConverter.ToUInt32(buf, 15);

                T_DB.Add(ddb);
                dbc.Commit();

                int db_logdev_count = 0;

                int db_logdev_maxid = dbc.Get_MaxId(typeof(DB_In_LogDev), "Id");

                // For types 1 and 2 the logical devices are given as a bit mask at the end of the
                // record; type 4 names one device, and type 3 gets no links.
                if (type_db < 3) // для статусного технологического и аварийного
                {
                    string bin = "";
                    // Bytes 13-14 hold a count from which the mask length is derived: 15 gives
                    // 16/8 = 2 bytes, 9 gives 1 byte plus 1 for the remainder, and 0 gives 1 byte.
                    int ldev_intxt = BitConverter.ToInt16(buf, 13);
                    db_logdev_count = (ldev_intxt + 1) / 8;

                    if ((ldev_intxt == 0) || ((ldev_intxt + 1) % 8 != 0)) db_logdev_count++;

                    // Mask bytes are taken from the last byte backwards and then the whole string
                    // is reversed, so the lowest-addressed mask byte comes first and bit position
                    // j is character j.
                    for (int k = buf.Length - 1; k > buf.Length - 1 - db_logdev_count; k--)
                    {
                        bin += Byte2Bin(buf[k]);
                    }
                    char[] charArray = bin.ToCharArray();
                    Array.Reverse(charArray);
                    bin = new string(charArray);

                    for (int j = 0; j < bin.Length; j++)
                    {
                        // A set bit j links the database to the logical device whose SIdx is j;
                        // SIdx is the zero-based position in logicalDevises_List, and bits with no
                        // matching device are passed over.
                        if (bin[j] == '1')
                        {
                            L_Devices l_dev = null;
                            foreach (L_Devices ld in T_L_Devices)
                            {
                                if (ld.SIdx == j)
                                {
                                    l_dev = ld;
                                    break;
                                }
                            }

                            if (l_dev != null)
                            {
                                DB_In_LogDev ddev = new DB_In_LogDev(dbc._MainSession);
                                ddev.Id = ++db_logdev_maxid;
                                ddev.Reg_Id = DefRegRecord;
                                ddev.Id_DB = ddb;
                                ddev.Id_LD = l_dev;
                                T_DB_In_LogDev.Add(ddev);
                                dbc.Commit();
                            }
                        }
                    }




                }
                else if (type_db == 4) // архивный
                {

                    L_Devices l_dev = null;
                    foreach (L_Devices ld in T_L_Devices)
                    {
                        // For an archive database, bytes 13-14 give the SIdx of its single logical
                        // device.
                        if (ld.SIdx == BitConverter.ToInt16(buf, 13))
                        {
                            l_dev = ld;
                            break;
                        }
                    }

                    if (l_dev != null)
                    {
                        DB_In_LogDev ddev = new DB_In_LogDev(dbc._MainSession);
                        ddev.Id = ++db_logdev_maxid;
                        ddev.Id_DB = ddb;
                        ddev.Reg_Id = DefRegRecord;
                        ddev.Id_LD = l_dev;
                        T_DB_In_LogDev.Add(ddev);
                        dbc.Commit();
                    }

                }





            }

            // КЭШ
            int mbCl_id = dbc.Get_MaxId(typeof(MB_Cell), "Id");
            // mbCl_id_sq numbers the items of each ModBus section from 1; it is reset before each
            // section.
            int mbCl_id_sq = 0;
            for (int i = 0; i < map.ModBus_LogCeel.Count; i++)
            {
                record = map.ModBus_LogCeel[i];
                s_hex = "";
                foreach (byte b in record)
                    s_hex += b.ToString("X2");

                buf = mainForm.HexStringToBytes(s_hex);

                MB_Cell ddev = new MB_Cell(dbc._MainSession);
                ddev.Id = ++mbCl_id;
                ddev.Idx = ++mbCl_id_sq;
                uint atr1 = BitConverter.ToUInt32(buf, 0);
                // Values above 0x80000000 are a direct value with the top bit removed (0x80000005
                // becomes "5", CType 1); other values, 0x80000000 included, are a database index
                // stored as that database's Id.
                if (atr1 > 0x80000000)
                {
                    ddev.CType = 1;
                    ddev.Atr1 = (atr1 - 0x80000000).ToString();
                }
                else
                {
                    ddev.CType = 0;
                    foreach (DB db in T_DB)
                    {
                        if (db.Idx == atr1)
                        {
                            ddev.Atr1 = db.Id.ToString();
                            break;
                        }
                    }
                }

                ddev.NBit = buf[4];
                ddev.BString = s_hex;
                ddev.Reg_Id = DefRegRecord;

                T_MB_Cell.Add(ddev);
                dbc.Commit();


            }

            // Dsc модбас
            int MB_DInp_id = dbc.Get_MaxId(typeof(MB_DInp), "Id");
            mbCl_id_sq = 0;
            for (int i = 0; i < map.ModBus_DiscInput.Count; i++)
            {
                record = map.ModBus_DiscInput[i];
                s_hex = "";
                foreach (byte b in record)
                    s_hex += b.ToString("X2");

                buf = mainForm.HexStringToBytes(s_hex);

                MB_DInp ddev = new MB_DInp(dbc._MainSession);
                ddev.Id = ++MB_DInp_id;
                ddev.Idx = ++mbCl_id_sq;
                // Bytes 0-1 give Atr1, bytes 2-3 the database Idx mapped to its Id, byte 4 the bit
                // and byte 5 the row.
                ddev.Atr1 = BitConverter.ToUInt16(buf, 0).ToString();

                    foreach (DB db in T_DB)
                    {
                        if (db.Idx == BitConverter.ToUInt16(buf, 2))
                        {
                            ddev.NDB = db.Id;
                            break;
                        }
                    }
                

                ddev.NBit = buf[4];
                ddev.NRow = buf[5];
                ddev.BString = s_hex;
                ddev.Reg_Id = DefRegRecord;

                T_MB_DInp.Add(ddev);
                dbc.Commit();


            }

            // Reg модбас
            int MB_Reg_id = dbc.Get_MaxId(typeof(MB_Reg), "Id");
            mbCl_id_sq = 0;
            for (int i = 0; i < map.ModBus_RegInput.Count; i++)
            {
                record = map.ModBus_RegInput[i];
                s_hex = "";
                foreach (byte b in record)
                    s_hex += b.ToString("X2");

                buf = mainForm.HexStringToBytes(s_hex);
                // Records whose bit string of byte 0 has anything but "00" in characters 3-4 are
                // skipped; the sequence counter is not advanced for them, so Idx stays contiguous.
                if (Byte2Bin(buf[0]).Substring(3, 2) != "00")
                    continue;

                MB_Reg ddev = new MB_Reg(dbc._MainSession);
                ddev.Id = ++MB_Reg_id;
                ddev.Idx = ++mbCl_id_sq;
                // Characters 5-7 of byte 0 give the register length and characters 0-2 its type.
                ddev.RegLen = Bin2Byte(Byte2Bin(buf[0]).Substring(5, 3));
                byte restype = Bin2Byte(Byte2Bin(buf[0]).Substring(0, 3));
                // Type codes of 3 and above are shifted down by one, e.g. 3 becomes 2 and 4
                // becomes 3, while 0-2 are kept as they are.
                if (restype < 3)
                    ddev.RegType = restype;
                else ddev.RegType = restype - 1;


                foreach (DB db in T_DB)
                {
                    if (db.Idx == BitConverter.ToUInt16(buf, 1))
                    {
                        ddev.BDInd = db.Id;
                        break;
                    }
                }


                // Bytes 1-2 pick the database by Idx, bytes 3-4 give the parameter offset, and
                // byte 5 packs length and type.
                ddev.ParOff = (int)BitConverter.ToInt16(buf, 3);


                // Characters 3-7 of byte 5 give the length stored one lower, so 0 becomes 1;
                // characters 0-2 give the data type.
                ddev.BDLen = Bin2Byte(Byte2Bin(buf[5]).Substring(3, 5)) + 1;

                ddev.BDType = Bin2Byte(Byte2Bin(buf[5]).Substring(0, 3));

                // Bytes 6-9 and 10-13 are single-precision coefficients kept as text, and byte 14
                // is the record index.
                ddev.C1 = (BitConverter.ToSingle(buf, 6)).ToString();
                ddev.C0 = (BitConverter.ToSingle(buf, 10)).ToString();
                ddev.RecInd = (int)buf[14];


                ddev.BString = s_hex;
                ddev.Reg_Id = DefRegRecord;

                T_MB_Reg.Add(ddev);
                dbc.Commit();


            }

            // TAT data is imported only when it is exactly 7 bytes: byte 0 period, byte 1 number,
            // byte 2 flags and bytes 3-6 the address.
            if (data.TAT.Length == 7)
            {
                int MB_TAT_id = dbc.Get_MaxId(typeof(TAT), "Id");
                // ТАТ
                TAT ddev1 = new TAT(dbc._MainSession);
                ddev1.Id = ++MB_TAT_id;
                ddev1.Reg_Id = DefRegRecord;

                ddev1.On = true;
                ddev1.BString = Bytes2HexString(data.TAT);
                ddev1.Adr = (int)BitConverter.ToInt32(data.TAT, 3);
                ddev1.Period = (int)data.TAT[0];
                ddev1.Num = (int)data.TAT[1];
                // Flag byte 2 sets F1 for 1 or 3 and F2 for anything above 1, e.g. 2 gives F1
                // false and F2 true, while 3 sets both.
                ddev1.F1 = ((data.TAT[2] == 1) || (data.TAT[2] == 3)) ? true : false;
                ddev1.F2 = (data.TAT[2] > 1) ? true : false;

                dbc.Commit();
            }

            // The 104 data is a 141-byte header followed by group blocks, so it is read only when
            // at least one byte follows the header.
            if (data.M104.Length > 141)
            {
                // P104Head
                int MBConf_id = dbc.Get_MaxId(typeof(P104Head), "Id") + 1;
                buf = new byte[141];
                Array.Copy(data.M104, buf, buf.Length);

                P104Head ddev1 = new P104Head(dbc._MainSession);
                ddev1.Id = MBConf_id;
                ddev1.Reg_Id = DefRegRecord;
                ddev1.IsNeed = true;
                ddev1.BString = Bytes2HexString(buf);
                ddev1.P1 = (short)(buf[0]);
                ddev1.P2 = (short)(buf[1]);
                ddev1.P3 = (int)(BitConverter.ToUInt32(buf, 2));
                ddev1.P4 = (short)(buf[6]);
                ddev1.P4_1 = (short)(buf[7]);
                ddev1.P5 = (short)(buf[8]);
                ddev1.P6 = (short)(buf[9]);
                uint[] p7 = new uint[16];
                uint p7_cnt = 0;
                int cnt_un = 1;
                for (int i = 0; i < 16; i++)
                {
                    // Sixteen group lengths are read as 4-byte values at an 8-byte stride from
                    // offset 16; a zero length means no group in that slot.
                    p7[i] = BitConverter.ToUInt32(buf, 16 + i * 8);
                    if (p7[i]!=0)
                    {
                        // p7_cnt is the offset of the next group after the header; a group that
                        // would run past the end of the data stops the import with a message.
                        if ((long)p7[i] > data.M104.Length - 141L - p7_cnt)
                        {
                            MessageBox.Show("Ошибка чтения данных группы МЭК 104", "Ошибка");
                            return;
                        }
                        byte[] s105g = new byte[(long)p7[i]];
                        Array.Copy(data.M104, 141 + p7_cnt, s105g, 0, (long)p7[i]);

                        P104Groups pp = new P104Groups(dbc._MainSession);
                        pp.BString = Bytes2HexString(s105g);
                        pp.Npp = cnt_un++;
                        pp.Id_P104 = ddev1;
                        // P1 keeps the position of the first group byte in List_InfoType, or -1
                        // when it is not listed.
                        pp.P1 = (short)Array.IndexOf(List_InfoType, (s105g[0]));
                        pp.P2 = (short)s105g[1];
                        pp.P3_1 = (short)BitConverter.ToUInt16(s105g, 2);
                        pp.P3 = (int)BitConverter.ToUInt32(s105g, 4);
                        pp.P4 = (short)s105g[8];
                        pp.P5 = (short)s105g[9];
                        pp.P6 = (short)BitConverter.ToUInt16(s105g, 10);
                        pp.P7 = (int)(short)BitConverter.ToUInt16(s105g, 12);
                        pp.P8 = (int)(short)BitConverter.ToUInt16(s105g, 14);
                        pp.P9 = (int)BitConverter.ToUInt32(s105g, 16);

                         // GT1-return
                        int start = 29 + (((int)pp.P6 - 1) * 9)+1;
                        uint P11 = BitConverter.ToUInt32(s105g, start );
                        uint P12 = BitConverter.ToUInt32(s105g, start + 4);
                        uint P13 = BitConverter.ToUInt32(s105g, start + 8);


                        start += 12;
                        // The three tables take 9, 8 and 4 bytes per entry, and all of them must
                        // fit in what is left of the group after the counts.
                        if ((long)P11 * 9 + (long)P12 * 8 + (long)P13 * 4 > s105g.Length - start)
                        {
                            MessageBox.Show("Ошибка чтения данных группы МЭК 104", "Ошибка");
                            return;
                        }
                        for (int j2 = 0; j2 < P11; j2++)
                        {
                            P104_GT1 pp1 = new P104_GT1(dbc._MainSession);
                            pp1.Id_Group = pp;
                            pp1.GetFromType = (short)s105g[start];
                            // The database is picked by its position in T_DB, not by Idx, and its
                            // Id is stored.
                            pp1.Id_BD = ((DB)T_DB[(int)BitConverter.ToInt16(s105g, start + 1)]).Id;
                            pp1.Data_Off = (int)BitConverter.ToInt16(s105g, start + 3);
                            string sBin1 = Byte2Bin(s105g[start + 5]);

                            // In the bit string of the length byte, characters 3-7 give the length
                            // stored one lower and characters 0-2 the type, as with the ModBus
                            // registers.
                            pp1.Data_Len = Bin2Byte(sBin1.Substring(3, 5)) + 1;
                            pp1.Data_Type = (int)Bin2Byte(sBin1.Substring(0, 3));

                            pp1.Time_Off = (int)BitConverter.ToInt16(s105g, start + 6);

                            sBin1 = Byte2Bin(s105g[start + 8]);

                            pp1.Time_Len = Bin2Byte(sBin1.Substring(3, 5)) + 1;
                            pp1.Time_Type = (int)Bin2Byte(sBin1.Substring(0, 3));

                            start += 9;
                            pp.P104_GT1s.Add(pp1);
                        }

                        for (int j2 = 0; j2 < P12; j2++)
                        {
                            P104_GT2 pp2 = new P104_GT2(dbc._MainSession);
                            pp2.Id_Group = pp;
                            pp2.C1 = (double)(BitConverter.ToSingle(s105g, start));
                            pp2.C0 = (double)(BitConverter.ToSingle(s105g, start + 4));
                            start += 8;
                            pp.P104_GT2s.Add(pp2);
                        }

                        for (int j2 = 0; j2 < P13; j2++)
                        {
                            P104_GT3 pp3 = new P104_GT3(dbc._MainSession);
                            pp3.Id_Group = pp;
                            pp3.Appertur = (double)(BitConverter.ToSingle(s105g, start));
                            start += 4;
                            pp.P104_GT3s.Add(pp3);
                        }


                        // Object entries are read after the three tables because they refer to
                        // table rows by position in P104_GT1s, P104_GT2s and P104_GT3s.
                        for (int j2 = 0; j2 < pp.P6; j2++)
                        {
                            P104_OInf pp1 = new P104_OInf(dbc._MainSession);
                            pp1.Id_Group = pp;
                            short Idx = BitConverter.ToInt16(s105g, 20 + j2 * 9);
                            int Ind = BitConverter.ToInt16(s105g, 22 + j2 * 9);


                            pp1.P2 = (short)Ind;
                            pp1.P3 = (short)s105g[24 + j2 * 9];


                            // The value 255 in a reference byte means no reference; any other
                            // value must be a valid index into the table read above.
                            if (s105g[25 + j2 * 9] != 255)
                                pp1.P4 = (P104_GT1)(pp.P104_GT1s[(int)s105g[25 + j2 * 9]]);

                            if (s105g[26 + j2 * 9] != 255)
                                pp1.P5 = (P104_GT2)(pp.P104_GT2s[(int)s105g[26 + j2 * 9]]);



                            if (s105g[27 + j2 * 9] != 255)
                                pp1.P6 = (P104_GT3)(pp.P104_GT3s[(int)s105g[27 + j2 * 9]]);



                            pp1.P7 = (short)s105g[28 + j2 * 9];
                            // The database is matched by Idx without stopping early, so if several
                            // share the Idx the last one decides P1 and IsField; IsField is true
                            // when the offset reaches the database header length.
                            foreach (DB db in T_DB)
                            {
                                if (db.Idx == Idx)
                                {
                                    pp1.P1 = (short)db.Id;
                                    pp1.IsField = (Ind >= db.LenHead)?true:false;
                                }
                            }
                        }
                        // The group length is added only after the group is fully read, which
                        // moves the offset to the next group block.
                        p7_cnt += p7[i];


                    }
                }
                dbc.Commit();
            }

            // построение схемы
            ReindexProject(true);
            // After reindexing, the map is regenerated from the project and stored on
            // DefRegRecord, flagged as current and not compiled.
            byte[] ddd = map.CreateConfig();
            DefRegRecord.CMap = ddd;
            DefRegRecord.IsCompil = false;
            DefRegRecord.IsActualMap = true;
            dbc.Commit();





        }
    }
}
