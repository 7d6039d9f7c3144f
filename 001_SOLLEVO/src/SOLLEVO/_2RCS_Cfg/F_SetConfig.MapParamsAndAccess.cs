/*
 * Rebuilds the Map_Params table of the settings form, refreshes every bound collection, and locks
 * or unlocks editors by user role. Inimaptablestruc deletes all map rows and commits. It then adds
 * a fixed list of rows through Addmaprow with ids counting up from Get_MaxId, and commits again.
 * Addmaprow links each new row to DefRegRecord, which ReloadAll re-resolves from RegId after
 * reloading T_Regs, so that record must be current before a rebuild. AccessControl runs one role
 * test and drives Enabled on buttons and menus, and ReadOnly on editors.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SOLLEVO._2RCS_DB;
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        /// <summary>
        /// Creates one row in the main session and adds it to T_Map_Params without committing, so
        /// the caller must commit. val is stored as decimal text, so 0x090909 becomes "592137" and
        /// the default 0 becomes "0".
        /// </summary>
        void Addmaprow(int id, string name, Byte l, uint val = 0)
        {
            Map_Params MR = new Map_Params(dbc._MainSession);

            MR.Id = id;
            MR.Name = name;
            MR.Byte_count = l;
            MR.Value = val.ToString();
            // Every row takes whatever DefRegRecord holds at call time, so the current register
            // record must be resolved before rows are added.
            MR.Reg_Id = DefRegRecord;
            T_Map_Params.Add(MR);
        }

        void Inimaptablestruc()
        {
            int i;
            // Clears all existing map rows and commits before adding new ones. Without this, the
            // rebuilt list would sit beside the old rows instead of replacing them.
            dbc._MainSession.Delete(T_Map_Params);
            dbc.Commit();
            T_Map_Params.Reload();
            // Ids continue from the value Get_MaxId returns. Each ++i gives the next row one more:
            // if it returns 10, SerialNum gets 11 and NetAdr gets 12.
            i = dbc.Get_MaxId(typeof(Map_Params), "Id", false);

            // Rows are listed in offset order as their names read. Each name's second number
            // matches the byte count passed, so the offsets step by that count: 0 + 2 = 2, 2 + 1 =
            // 3, 3 + 3 = 6.
            Addmaprow(++i, "off_0_2_SerialNum", 2);
            Addmaprow(++i, "off_2_1_NetAdr", 1);
            // Only the rows that pass a fourth argument get a default other than "0". These are
            // this row and the three TypeDev rows, with 1, 2 and 3.
            Addmaprow(++i, "off_3_3_ParChanel", 3, 0x090909);
            Addmaprow(++i, "off_6_3_typeProtocolUART", 3);
            Addmaprow(++i, "off_9_1_SRAMSize", 1);
            Addmaprow(++i, "off_0A_1_TypeDevSPI1", 1,1);
            Addmaprow(++i, "off_0b_2_VolDev1SPI1", 2);
            // Each AUTO_ row repeats the offset and size in the previous row's name but is a
            // separate row with its own id. The offset sequence resumes at the next plain row: 0b,
            // then 0d.
            Addmaprow(++i, "AUTO_off_0b_2_VolDev1SPI1", 2);
            Addmaprow(++i, "off_0d_2_VolDev2SPI1", 2);
            Addmaprow(++i, "AUTO_off_0d_2_VolDev2SPI1", 2);
            Addmaprow(++i, "off_0f_2_VolDev3SPI1", 2);
            Addmaprow(++i, "AUTO_off_0f_2_VolDev3SPI1", 2);
            Addmaprow(++i, "off_11_2_VolDev4SPI1", 2);
            Addmaprow(++i, "AUTO_off_11_2_VolDev4SPI1", 2);
            Addmaprow(++i, "off_13_1_TypeDevSPI2", 1, 2);
            Addmaprow(++i, "off_14_2_VolDev1SPI2", 2);
            Addmaprow(++i, "AUTO_off_14_2_VolDev1SPI2", 2);
            Addmaprow(++i, "off_16_2_VolDev2SPI2", 2);
            Addmaprow(++i, "AUTO_off_16_2_VolDev2SPI2", 2);
            Addmaprow(++i, "off_18_2_VolDev3SPI2", 2);
            Addmaprow(++i, "AUTO_off_18_2_VolDev3SPI2", 2);
            Addmaprow(++i, "off_1a_1_TypeDevI2C", 1, 3);
            Addmaprow(++i, "off_1b_2_VolA0I2C", 2);
            Addmaprow(++i, "AUTO_off_1b_2_VolA0I2C", 2);
            Addmaprow(++i, "off_1d_2_VolA2I2C", 2);
            Addmaprow(++i, "AUTO_off_1d_2_VolA2I2C", 2);
            Addmaprow(++i, "off_1f_2_VolA4I2C", 2);
            Addmaprow(++i, "AUTO_off_1f_2_VolA4I2C", 2);
            Addmaprow(++i, "off_21_2_VolA6I2C", 2);
            Addmaprow(++i, "AUTO_off_21_2_VolA6I2C", 2);

            // Four 2-byte counters at 0x23 to 0x29, then 4-byte address and length pairs from 0x2b
            // to 0x9f, each 4 past the last.
            Addmaprow(++i, "off_23_2_FDevicesCount", 2);
            Addmaprow(++i, "off_25_2_LDevicesCount", 2);
            Addmaprow(++i, "off_27_2_DBCount", 2);
            Addmaprow(++i, "off_29_2_TimeTableCount", 2);

            Addmaprow(++i, "off_2b_4_FDevicesAdr", 4);
            Addmaprow(++i, "off_2f_4_FDevicesLen", 4);
            Addmaprow(++i, "off_33_4_LDevicesAdr", 4);
            Addmaprow(++i, "off_37_4_LDevicesLen", 4);
            Addmaprow(++i, "off_3b_4_DBAdr", 4);
            Addmaprow(++i, "off_3f_4_DBLen", 4);
            Addmaprow(++i, "off_43_4_TimeTableAdr", 4);
            Addmaprow(++i, "off_47_4_TimeTableLen", 4);
            Addmaprow(++i, "off_4b_4_UART1Adr", 4);
            Addmaprow(++i, "off_4f_4_UART1Len", 4);
            Addmaprow(++i, "off_53_4_UART2Adr", 4);
            Addmaprow(++i, "off_57_4_UART2Len", 4);
            Addmaprow(++i, "off_5b_4_UART3Adr", 4);
            Addmaprow(++i, "off_5f_4_UART3Len", 4);
            Addmaprow(++i, "off_63_4_UART4Adr", 4);
            Addmaprow(++i, "off_67_4_UART4Len", 4);
            Addmaprow(++i, "off_6b_4_UART5Adr", 4);
            Addmaprow(++i, "off_6f_4_UART5Len", 4);
            Addmaprow(++i, "off_73_4_PORT_IO_Adr", 4);
            Addmaprow(++i, "off_77_4_PORT_IO_Len", 4);
            Addmaprow(++i, "off_7b_4_TRout_Adr", 4);
            Addmaprow(++i, "off_7f_4_TRout_Len", 4);
            Addmaprow(++i, "off_83_4_Auto_Test_Adr", 4);
            Addmaprow(++i, "off_87_4_Auto_Test_Len", 4);
            Addmaprow(++i, "off_8b_4_TDeliv_Adr", 4);
            Addmaprow(++i, "off_8f_4_TDeliv_Len", 4);
            Addmaprow(++i, "off_93_4_modBas_register_Adr", 4);
            Addmaprow(++i, "off_97_4_modBas_register_Len", 4);
            Addmaprow(++i, "off_9b_4_Pasw_L0", 4);
            Addmaprow(++i, "off_9f_4_Pasw_L1", 4);

            // Forty 2-byte rows, eight per UART, step by 2 from 0xa3 to 0xf1. Within one UART, the
            // names differ only in the offset part.
            Addmaprow(++i, "off_0a3_2_UART1_SRAM", 2);
            Addmaprow(++i, "off_0a5_2_UART1_SRAM", 2);
            Addmaprow(++i, "off_0a7_2_UART1_SRAM", 2);
            Addmaprow(++i, "off_0a9_2_UART1_SRAM", 2);
            Addmaprow(++i, "off_0ab_2_UART1_SRAM", 2);
            Addmaprow(++i, "off_0ad_2_UART1_SRAM", 2);
            Addmaprow(++i, "off_0af_2_UART1_SRAM", 2);
            Addmaprow(++i, "off_0b1_2_UART1_SRAM", 2);
            Addmaprow(++i, "off_0b3_2_UART2_SRAM", 2);
            Addmaprow(++i, "off_0b5_2_UART2_SRAM", 2);
            Addmaprow(++i, "off_0b7_2_UART2_SRAM", 2);
            Addmaprow(++i, "off_0b9_2_UART2_SRAM", 2);
            Addmaprow(++i, "off_0bb_2_UART2_SRAM", 2);
            Addmaprow(++i, "off_0bd_2_UART2_SRAM", 2);
            Addmaprow(++i, "off_0bf_2_UART2_SRAM", 2);
            Addmaprow(++i, "off_0c1_2_UART2_SRAM", 2);
            Addmaprow(++i, "off_0c3_2_UART3_SRAM", 2);
            Addmaprow(++i, "off_0c5_2_UART3_SRAM", 2);
            Addmaprow(++i, "off_0c7_2_UART3_SRAM", 2);
            Addmaprow(++i, "off_0c9_2_UART3_SRAM", 2);
            Addmaprow(++i, "off_0cb_2_UART3_SRAM", 2);
            Addmaprow(++i, "off_0cd_2_UART3_SRAM", 2);
            Addmaprow(++i, "off_0cf_2_UART3_SRAM", 2);
            Addmaprow(++i, "off_0d1_2_UART3_SRAM", 2);
            Addmaprow(++i, "off_0d3_2_UART4_SRAM", 2);
            Addmaprow(++i, "off_0d5_2_UART4_SRAM", 2);
            Addmaprow(++i, "off_0d7_2_UART4_SRAM", 2);
            Addmaprow(++i, "off_0d9_2_UART4_SRAM", 2);
            Addmaprow(++i, "off_0db_2_UART4_SRAM", 2);
            Addmaprow(++i, "off_0dd_2_UART4_SRAM", 2);
            Addmaprow(++i, "off_0df_2_UART4_SRAM", 2);
            Addmaprow(++i, "off_0e1_2_UART4_SRAM", 2);
            Addmaprow(++i, "off_0e3_2_UART5_SRAM", 2);
            Addmaprow(++i, "off_0e5_2_UART5_SRAM", 2);
            Addmaprow(++i, "off_0e7_2_UART5_SRAM", 2);
            Addmaprow(++i, "off_0e9_2_UART5_SRAM", 2);
            Addmaprow(++i, "off_0eb_2_UART5_SRAM", 2);
            Addmaprow(++i, "off_0ed_2_UART5_SRAM", 2);
            Addmaprow(++i, "off_0ef_2_UART5_SRAM", 2);
            Addmaprow(++i, "off_0f1_2_UART5_SRAM", 2);

            // 0xf3 + 2 = 0xf5, then + 1 = 0xf6, + 4 = 0xfa, + 2 = 0xfc, + 4 = 0x100. These match
            // the byte counts passed.
            Addmaprow(++i, "off_0f3_2_RTC", 2);
            Addmaprow(++i, "off_0f5_1_BKP", 1);
            Addmaprow(++i, "off_0f6_4_Addr_ASCIIZ", 4);
            Addmaprow(++i, "off_0fa_2_Len_ASCIIZ", 2);
            Addmaprow(++i, "off_0fc_4_Addr_MEK104", 4);
            Addmaprow(++i, "off_100_4_Len_MEK104", 4);

            // Persists the rows that Addmaprow added. Without this commit they exist only in the
            // session.
            dbc.Commit();
        }

        /// <summary>
        /// Re-reads each form collection from the database so the bound views match stored data
        /// after commits or deletions.
        /// </summary>
        void ReloadAll()
        {
            // T_Regs is reloaded first because the final lookup searches it. Moving that lookup
            // above this line would resolve DefRegRecord against stale data.
            T_Regs.Reload();
            T_Vid_Dev_conf.Reload();
            T_Vid_Dev.Reload();
            T_F_Devices.Reload();
            T_L_Devices.Reload();
            T_DB.Reload();
            T_DB_In_LogDev.Reload();
            T_Routes.Reload();
            T_MB_Cell.Reload();
            T_MB_DInp.Reload();
            T_MB_Reg.Reload();
            T_Map_Params.Reload();
            T_TimeTable.Reload();
            T_TT_Rows.Reload();
            T_RefPoint.Reload();
            T_LDrdev.Reload();
            T_DevSelect.Load();
            T_ObjInMem.Reload();
            T_ParamType.Reload();
            T_DBView1Record.Reload();
            T_Delivery.Reload();
            T_Devices.Reload();
            T_LDevices.Reload();
            T_TAT.Reload();
            // Finds the register record whose key equals RegId and casts it to Regs. Addmaprow and
            // any other code reading DefRegRecord see this refreshed object.
            DefRegRecord = (Regs)T_Regs.Lookup((int)RegId);
        }

        /// <summary>
        /// Access depends on a single comparison with the session role. There is no per-control
        /// rule, so every listed control follows the same result.
        /// </summary>
        void AccessControl()
        {
            bool access;

            // Exact string comparison. Any role text that differs in spelling, case or spacing
            // counts as not permitted.
            access = (dbc._DefRole == "Администратор");

            // In this group, true means usable, so menus, buttons, radio buttons and link settings
            // work only for the matching role.
            this.contextMenuStrip1.Enabled = access;
            this.contextMenuStrip2.Enabled = access;
            this.Nav_Compil.Enabled = access;
            this.E_link_speed.Enabled = access;
            this.E_link_parity.Enabled = access;
            this.CB_ReMove.Enabled = access;
            b_BDAdd.Enabled = access;
            b_BDDel.Enabled = access;
            chl_DB.Enabled = access;
            b_ReCalc.Enabled = access;
            link_parity1.Enabled = access;
            link_prot1.Enabled = access;
            link_speed1.Enabled = access;
            link_stop1.Enabled = access;
            link_parity2.Enabled = access;
            link_prot2.Enabled = access;
            link_speed2.Enabled = access;
            link_stop2.Enabled = access;
            link_parity3.Enabled = access;
            link_prot3.Enabled = access;
            link_speed3.Enabled = access;
            link_stop3.Enabled = access;
            b_ReadMemSize.Enabled = access;
            b_AddTablTime.Enabled = access;
            b_DelTablTime.Enabled = access;
            b_AddTORow.Enabled = access;
            b_DelTORow.Enabled = access;
            // The grid is gated through its editable option rather than Enabled, so it can still
            // be viewed and scrolled.
            Par_View2.OptionsBehavior.Editable = access;
            b_Cell_OK.Enabled = access;
            b_Cell_Del.Enabled = access;
            cb_MBReg_Type.Enabled = access;
            b_MBRegSelect.Enabled = access;
            b_DInp_Select.Enabled = access;
            b_LogCellSelect.Enabled = access;
            rb_MB_Cell_Adr.Enabled = access;
            rb_MB_Cell_Ind.Enabled = access;
            // The flag is negated because the controls below use ReadOnly, where true means
            // locked. Reusing the same variable means any control placed after this line gets the
            // opposite sense from those above.
            access = (dbc._DefRole != "Администратор");
            n_MBReg_NRow.ReadOnly = access;
            C0.ReadOnly = access;
            C1.ReadOnly = access;
            n_MBReg_Len.ReadOnly = access;
            N_NumRow_DI.ReadOnly = access;
            N_NumBit_DI.ReadOnly = access;
            N_NumBit.ReadOnly = access;
            I2C_4.ReadOnly = access;
            I2C_3.ReadOnly = access;
            I2C_2.ReadOnly = access;
            I2C_1.ReadOnly = access;
            SPI2_3.ReadOnly = access;
            SPI2_2.ReadOnly = access;
            SPI2_1.ReadOnly = access;
            SPI1_4.ReadOnly = access;
            SPI1_3.ReadOnly = access;
            SPI1_2.ReadOnly = access;
            SPI1_1.ReadOnly = access;
            SRAM.ReadOnly = access;
            BKP.ReadOnly = access;
            RTC.ReadOnly = access;
            NetAdr.ReadOnly = access;
            SerialNum.ReadOnly = access;
            cb_Block.ReadOnly = access;
            ch_Priority.ReadOnly = access;
            cb_TOSelect.ReadOnly = access;
            c_PerOpr.ReadOnly = access;
            n_CountOpr.ReadOnly = access;
            rg_Opros.ReadOnly = access;
            cb_Chanel.ReadOnly = access;
            cb_LenHead.ReadOnly = access;
            cb_Type_Mem.ReadOnly = access;
            sp_RecCount.ReadOnly = access;
            ch_BDAct.ReadOnly = access;
            cb_Type_BD.ReadOnly = access;
            E_link_stopbit.ReadOnly = access;
            E_NumTry.ReadOnly = access;
            E_TimeOut.ReadOnly = access;

            // tl_RP follows the negated flag, so it becomes read-only for every role except the
            // matching one.
            this.tl_RP.ReadOnly = access;
        }
    }
}
