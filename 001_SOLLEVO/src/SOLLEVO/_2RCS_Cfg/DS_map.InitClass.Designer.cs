namespace SOLLEVO._2RCS_Cfg {
    
    
    public partial class DS_map : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DS_map";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DS_map.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableF_devices = new F_devicesDataTable();
            base.Tables.Add(this.tableF_devices);
            this.tableL_Devices = new L_DevicesDataTable();
            base.Tables.Add(this.tableL_Devices);
            this.tableDB = new DBDataTable(false);
            base.Tables.Add(this.tableDB);
            this.tableObjInMem = new ObjInMemDataTable(false);
            base.Tables.Add(this.tableObjInMem);
            this.tableTimeTable = new TimeTableDataTable();
            base.Tables.Add(this.tableTimeTable);
            this.tableTimeTableRows = new TimeTableRowsDataTable();
            base.Tables.Add(this.tableTimeTableRows);
            this.tableRoutes = new RoutesDataTable();
            base.Tables.Add(this.tableRoutes);
            this.tableFLD_Temp = new FLD_TempDataTable();
            base.Tables.Add(this.tableFLD_Temp);
            this.tableDB_In_LogDev = new DB_In_LogDevDataTable();
            base.Tables.Add(this.tableDB_In_LogDev);
            this.tableMB_Cell = new MB_CellDataTable();
            base.Tables.Add(this.tableMB_Cell);
            this.tableDBView1Record = new DBView1RecordDataTable();
            base.Tables.Add(this.tableDBView1Record);
            this.tableMB_DInp = new MB_DInpDataTable();
            base.Tables.Add(this.tableMB_DInp);
            this.tableMB_Reg = new MB_RegDataTable();
            base.Tables.Add(this.tableMB_Reg);
            this.tableCurVal = new CurValDataTable();
            base.Tables.Add(this.tableCurVal);
            this.tableMB_Out = new MB_OutDataTable();
            base.Tables.Add(this.tableMB_Out);
            this.tableRefPoint = new RefPointDataTable();
            base.Tables.Add(this.tableRefPoint);
            this.tableDev_In_Point = new Dev_In_PointDataTable();
            base.Tables.Add(this.tableDev_In_Point);
            this.tableDev_Desc = new Dev_DescDataTable();
            base.Tables.Add(this.tableDev_Desc);
            this.tableDev_Link = new Dev_LinkDataTable();
            base.Tables.Add(this.tableDev_Link);
            this.tableRegs = new RegsDataTable();
            base.Tables.Add(this.tableRegs);
            this.tableMap = new MapDataTable();
            base.Tables.Add(this.tableMap);
            this.tableDelivery = new DeliveryDataTable();
            base.Tables.Add(this.tableDelivery);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_F_devices", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableF_devices.Reg_IdColumn});
            this.tableF_devices.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_F_devices_L_Devices", new global::System.Data.DataColumn[] {
                        this.tableF_devices.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableL_Devices.Id_FColumn});
            this.tableL_Devices.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_L_Devices", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableL_Devices.Reg_IdColumn});
            this.tableL_Devices.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_DB", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDB.Reg_IdColumn});
            this.tableDB.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_TimeTable_TimeTableRows", new global::System.Data.DataColumn[] {
                        this.tableTimeTable.IdColumn,
                        this.tableTimeTable.Reg_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTimeTableRows.Id_TableColumn,
                        this.tableTimeTableRows.Reg_IdColumn});
            this.tableTimeTableRows.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_Routes", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRoutes.Reg_IdColumn});
            this.tableRoutes.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DB_DB_In_LogDev", new global::System.Data.DataColumn[] {
                        this.tableDB.IdColumn,
                        this.tableDB.Reg_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDB_In_LogDev.Id_DBColumn,
                        this.tableDB_In_LogDev.Reg_IdColumn});
            this.tableDB_In_LogDev.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_L_Devices_DB_In_LogDev", new global::System.Data.DataColumn[] {
                        this.tableL_Devices.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDB_In_LogDev.Id_LDColumn});
            this.tableDB_In_LogDev.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_DB_In_LogDev", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDB_In_LogDev.Reg_IdColumn});
            this.tableDB_In_LogDev.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_MB_Cell", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMB_Cell.Reg_IdColumn});
            this.tableMB_Cell.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_MB_DInp", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMB_DInp.Reg_IdColumn});
            this.tableMB_DInp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_MB_Reg", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMB_Reg.Reg_IdColumn});
            this.tableMB_Reg.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_MB_Out", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMB_Out.Reg_IdColumn});
            this.tableMB_Out.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_RefPoint_RefPoint", new global::System.Data.DataColumn[] {
                        this.tableRefPoint.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRefPoint.Id_ParentColumn});
            this.tableRefPoint.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_F_devices_Dev_In_Point", new global::System.Data.DataColumn[] {
                        this.tableF_devices.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableDev_In_Point.Id_DevColumn});
            this.tableDev_In_Point.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_RefPoint_Dev_In_Point", new global::System.Data.DataColumn[] {
                        this.tableRefPoint.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDev_In_Point.Id_PointColumn});
            this.tableDev_In_Point.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Dev_Desc_Dev_Link", new global::System.Data.DataColumn[] {
                        this.tableDev_Desc.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDev_Link.Id_DescColumn});
            this.tableDev_Link.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_F_devices_Dev_Link", new global::System.Data.DataColumn[] {
                        this.tableF_devices.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableDev_Link.Id_RealColumn});
            this.tableDev_Link.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_RefPoint_Regs", new global::System.Data.DataColumn[] {
                        this.tableRefPoint.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRegs.Id_PointColumn});
            this.tableRegs.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_Map", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMap.Reg_IdColumn});
            this.tableMap.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Regs_Delivery", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDelivery.Reg_IdColumn});
            this.tableDelivery.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationFK_Regs_F_devices = new global::System.Data.DataRelation("FK_Regs_F_devices", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableF_devices.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_F_devices);
            this.relationFK_F_devices_L_Devices = new global::System.Data.DataRelation("FK_F_devices_L_Devices", new global::System.Data.DataColumn[] {
                        this.tableF_devices.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableL_Devices.Id_FColumn}, false);
            this.Relations.Add(this.relationFK_F_devices_L_Devices);
            this.relationFK_Regs_L_Devices = new global::System.Data.DataRelation("FK_Regs_L_Devices", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableL_Devices.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_L_Devices);
            this.relationFK_Regs_DB = new global::System.Data.DataRelation("FK_Regs_DB", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDB.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_DB);
            this.relationFK_TimeTable_TimeTableRows = new global::System.Data.DataRelation("FK_TimeTable_TimeTableRows", new global::System.Data.DataColumn[] {
                        this.tableTimeTable.IdColumn,
                        this.tableTimeTable.Reg_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTimeTableRows.Id_TableColumn,
                        this.tableTimeTableRows.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_TimeTable_TimeTableRows);
            this.relationFK_Regs_Routes = new global::System.Data.DataRelation("FK_Regs_Routes", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRoutes.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_Routes);
            this.relationFK_DB_DB_In_LogDev = new global::System.Data.DataRelation("FK_DB_DB_In_LogDev", new global::System.Data.DataColumn[] {
                        this.tableDB.IdColumn,
                        this.tableDB.Reg_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDB_In_LogDev.Id_DBColumn,
                        this.tableDB_In_LogDev.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_DB_DB_In_LogDev);
            this.relationFK_L_Devices_DB_In_LogDev = new global::System.Data.DataRelation("FK_L_Devices_DB_In_LogDev", new global::System.Data.DataColumn[] {
                        this.tableL_Devices.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDB_In_LogDev.Id_LDColumn}, false);
            this.Relations.Add(this.relationFK_L_Devices_DB_In_LogDev);
            this.relationFK_Regs_DB_In_LogDev = new global::System.Data.DataRelation("FK_Regs_DB_In_LogDev", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDB_In_LogDev.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_DB_In_LogDev);
            this.relationFK_Regs_MB_Cell = new global::System.Data.DataRelation("FK_Regs_MB_Cell", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMB_Cell.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_MB_Cell);
            this.relationFK_Regs_MB_DInp = new global::System.Data.DataRelation("FK_Regs_MB_DInp", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMB_DInp.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_MB_DInp);
            this.relationFK_Regs_MB_Reg = new global::System.Data.DataRelation("FK_Regs_MB_Reg", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMB_Reg.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_MB_Reg);
            this.relationFK_Regs_MB_Out = new global::System.Data.DataRelation("FK_Regs_MB_Out", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMB_Out.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_MB_Out);
            this.relationFK_RefPoint_RefPoint = new global::System.Data.DataRelation("FK_RefPoint_RefPoint", new global::System.Data.DataColumn[] {
                        this.tableRefPoint.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRefPoint.Id_ParentColumn}, false);
            this.Relations.Add(this.relationFK_RefPoint_RefPoint);
            this.relationFK_F_devices_Dev_In_Point = new global::System.Data.DataRelation("FK_F_devices_Dev_In_Point", new global::System.Data.DataColumn[] {
                        this.tableF_devices.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableDev_In_Point.Id_DevColumn}, false);
            this.Relations.Add(this.relationFK_F_devices_Dev_In_Point);
            this.relationFK_RefPoint_Dev_In_Point = new global::System.Data.DataRelation("FK_RefPoint_Dev_In_Point", new global::System.Data.DataColumn[] {
                        this.tableRefPoint.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDev_In_Point.Id_PointColumn}, false);
            this.Relations.Add(this.relationFK_RefPoint_Dev_In_Point);
            this.relationFK_Dev_Desc_Dev_Link = new global::System.Data.DataRelation("FK_Dev_Desc_Dev_Link", new global::System.Data.DataColumn[] {
                        this.tableDev_Desc.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDev_Link.Id_DescColumn}, false);
            this.Relations.Add(this.relationFK_Dev_Desc_Dev_Link);
            this.relationFK_F_devices_Dev_Link = new global::System.Data.DataRelation("FK_F_devices_Dev_Link", new global::System.Data.DataColumn[] {
                        this.tableF_devices.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableDev_Link.Id_RealColumn}, false);
            this.Relations.Add(this.relationFK_F_devices_Dev_Link);
            this.relationFK_RefPoint_Regs = new global::System.Data.DataRelation("FK_RefPoint_Regs", new global::System.Data.DataColumn[] {
                        this.tableRefPoint.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRegs.Id_PointColumn}, false);
            this.Relations.Add(this.relationFK_RefPoint_Regs);
            this.relationFK_Regs_Map = new global::System.Data.DataRelation("FK_Regs_Map", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMap.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_Map);
            this.relationFK_Regs_Delivery = new global::System.Data.DataRelation("FK_Regs_Delivery", new global::System.Data.DataColumn[] {
                        this.tableRegs.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDelivery.Reg_IdColumn}, false);
            this.Relations.Add(this.relationFK_Regs_Delivery);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeF_devices() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeL_Devices() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDB() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeObjInMem() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTimeTable() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTimeTableRows() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeRoutes() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeFLD_Temp() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDB_In_LogDev() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMB_Cell() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDBView1Record() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMB_DInp() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMB_Reg() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCurVal() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMB_Out() {
            return false;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeRefPoint() {
            return false;
        }
    }
}
