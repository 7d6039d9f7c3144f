namespace SOLLEVO._2RCS_Cfg {
    public partial class DS_map : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableF_devices = ((F_devicesDataTable)(base.Tables["F_devices"]));
            if ((initTable == true)) {
                if ((this.tableF_devices != null)) {
                    this.tableF_devices.InitVars();
                }
            }
            this.tableL_Devices = ((L_DevicesDataTable)(base.Tables["L_Devices"]));
            if ((initTable == true)) {
                if ((this.tableL_Devices != null)) {
                    this.tableL_Devices.InitVars();
                }
            }
            this.tableDB = ((DBDataTable)(base.Tables["DB"]));
            if ((initTable == true)) {
                if ((this.tableDB != null)) {
                    this.tableDB.InitVars();
                }
            }
            this.tableObjInMem = ((ObjInMemDataTable)(base.Tables["ObjInMem"]));
            if ((initTable == true)) {
                if ((this.tableObjInMem != null)) {
                    this.tableObjInMem.InitVars();
                }
            }
            this.tableTimeTable = ((TimeTableDataTable)(base.Tables["TimeTable"]));
            if ((initTable == true)) {
                if ((this.tableTimeTable != null)) {
                    this.tableTimeTable.InitVars();
                }
            }
            this.tableTimeTableRows = ((TimeTableRowsDataTable)(base.Tables["TimeTableRows"]));
            if ((initTable == true)) {
                if ((this.tableTimeTableRows != null)) {
                    this.tableTimeTableRows.InitVars();
                }
            }
            this.tableRoutes = ((RoutesDataTable)(base.Tables["Routes"]));
            if ((initTable == true)) {
                if ((this.tableRoutes != null)) {
                    this.tableRoutes.InitVars();
                }
            }
            this.tableFLD_Temp = ((FLD_TempDataTable)(base.Tables["FLD_Temp"]));
            if ((initTable == true)) {
                if ((this.tableFLD_Temp != null)) {
                    this.tableFLD_Temp.InitVars();
                }
            }
            this.tableDB_In_LogDev = ((DB_In_LogDevDataTable)(base.Tables["DB_In_LogDev"]));
            if ((initTable == true)) {
                if ((this.tableDB_In_LogDev != null)) {
                    this.tableDB_In_LogDev.InitVars();
                }
            }
            this.tableMB_Cell = ((MB_CellDataTable)(base.Tables["MB_Cell"]));
            if ((initTable == true)) {
                if ((this.tableMB_Cell != null)) {
                    this.tableMB_Cell.InitVars();
                }
            }
            this.tableDBView1Record = ((DBView1RecordDataTable)(base.Tables["DBView1Record"]));
            if ((initTable == true)) {
                if ((this.tableDBView1Record != null)) {
                    this.tableDBView1Record.InitVars();
                }
            }
            this.tableMB_DInp = ((MB_DInpDataTable)(base.Tables["MB_DInp"]));
            if ((initTable == true)) {
                if ((this.tableMB_DInp != null)) {
                    this.tableMB_DInp.InitVars();
                }
            }
            this.tableMB_Reg = ((MB_RegDataTable)(base.Tables["MB_Reg"]));
            if ((initTable == true)) {
                if ((this.tableMB_Reg != null)) {
                    this.tableMB_Reg.InitVars();
                }
            }
            this.tableCurVal = ((CurValDataTable)(base.Tables["CurVal"]));
            if ((initTable == true)) {
                if ((this.tableCurVal != null)) {
                    this.tableCurVal.InitVars();
                }
            }
            this.tableMB_Out = ((MB_OutDataTable)(base.Tables["MB_Out"]));
            if ((initTable == true)) {
                if ((this.tableMB_Out != null)) {
                    this.tableMB_Out.InitVars();
                }
            }
            this.tableRefPoint = ((RefPointDataTable)(base.Tables["RefPoint"]));
            if ((initTable == true)) {
                if ((this.tableRefPoint != null)) {
                    this.tableRefPoint.InitVars();
                }
            }
            this.tableDev_In_Point = ((Dev_In_PointDataTable)(base.Tables["Dev_In_Point"]));
            if ((initTable == true)) {
                if ((this.tableDev_In_Point != null)) {
                    this.tableDev_In_Point.InitVars();
                }
            }
            this.tableDev_Desc = ((Dev_DescDataTable)(base.Tables["Dev_Desc"]));
            if ((initTable == true)) {
                if ((this.tableDev_Desc != null)) {
                    this.tableDev_Desc.InitVars();
                }
            }
            this.tableDev_Link = ((Dev_LinkDataTable)(base.Tables["Dev_Link"]));
            if ((initTable == true)) {
                if ((this.tableDev_Link != null)) {
                    this.tableDev_Link.InitVars();
                }
            }
            this.tableRegs = ((RegsDataTable)(base.Tables["Regs"]));
            if ((initTable == true)) {
                if ((this.tableRegs != null)) {
                    this.tableRegs.InitVars();
                }
            }
            this.tableMap = ((MapDataTable)(base.Tables["Map"]));
            if ((initTable == true)) {
                if ((this.tableMap != null)) {
                    this.tableMap.InitVars();
                }
            }
            this.tableDelivery = ((DeliveryDataTable)(base.Tables["Delivery"]));
            if ((initTable == true)) {
                if ((this.tableDelivery != null)) {
                    this.tableDelivery.InitVars();
                }
            }
            this.relationFK_Regs_F_devices = this.Relations["FK_Regs_F_devices"];
            this.relationFK_F_devices_L_Devices = this.Relations["FK_F_devices_L_Devices"];
            this.relationFK_Regs_L_Devices = this.Relations["FK_Regs_L_Devices"];
            this.relationFK_Regs_DB = this.Relations["FK_Regs_DB"];
            this.relationFK_TimeTable_TimeTableRows = this.Relations["FK_TimeTable_TimeTableRows"];
            this.relationFK_Regs_Routes = this.Relations["FK_Regs_Routes"];
            this.relationFK_DB_DB_In_LogDev = this.Relations["FK_DB_DB_In_LogDev"];
            this.relationFK_L_Devices_DB_In_LogDev = this.Relations["FK_L_Devices_DB_In_LogDev"];
            this.relationFK_Regs_DB_In_LogDev = this.Relations["FK_Regs_DB_In_LogDev"];
            this.relationFK_Regs_MB_Cell = this.Relations["FK_Regs_MB_Cell"];
            this.relationFK_Regs_MB_DInp = this.Relations["FK_Regs_MB_DInp"];
            this.relationFK_Regs_MB_Reg = this.Relations["FK_Regs_MB_Reg"];
            this.relationFK_Regs_MB_Out = this.Relations["FK_Regs_MB_Out"];
            this.relationFK_RefPoint_RefPoint = this.Relations["FK_RefPoint_RefPoint"];
            this.relationFK_F_devices_Dev_In_Point = this.Relations["FK_F_devices_Dev_In_Point"];
            this.relationFK_RefPoint_Dev_In_Point = this.Relations["FK_RefPoint_Dev_In_Point"];
            this.relationFK_Dev_Desc_Dev_Link = this.Relations["FK_Dev_Desc_Dev_Link"];
            this.relationFK_F_devices_Dev_Link = this.Relations["FK_F_devices_Dev_Link"];
            this.relationFK_RefPoint_Regs = this.Relations["FK_RefPoint_Regs"];
            this.relationFK_Regs_Map = this.Relations["FK_Regs_Map"];
            this.relationFK_Regs_Delivery = this.Relations["FK_Regs_Delivery"];
        }
    }
}
#pragma warning restore 1591
