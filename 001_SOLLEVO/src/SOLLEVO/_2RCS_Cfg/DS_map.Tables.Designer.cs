#pragma warning disable 1591
namespace SOLLEVO._2RCS_Cfg {
    // The typed tables, columns and relations that InitClass / InitVars wire up. The code reads the
    // tables by name (CurVal, L_Devices, ObjInMem); each table has the columns it reads or writes and
    // the key columns of the relations.
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class DS_map : global::System.Data.DataSet {
        private F_devicesDataTable tableF_devices;
        private L_DevicesDataTable tableL_Devices;
        private DBDataTable tableDB;
        private ObjInMemDataTable tableObjInMem;
        private TimeTableDataTable tableTimeTable;
        private TimeTableRowsDataTable tableTimeTableRows;
        private RoutesDataTable tableRoutes;
        private FLD_TempDataTable tableFLD_Temp;
        private DB_In_LogDevDataTable tableDB_In_LogDev;
        private MB_CellDataTable tableMB_Cell;
        private DBView1RecordDataTable tableDBView1Record;
        private MB_DInpDataTable tableMB_DInp;
        private MB_RegDataTable tableMB_Reg;
        private CurValDataTable tableCurVal;
        private MB_OutDataTable tableMB_Out;
        private RefPointDataTable tableRefPoint;
        private Dev_In_PointDataTable tableDev_In_Point;
        private Dev_DescDataTable tableDev_Desc;
        private Dev_LinkDataTable tableDev_Link;
        private RegsDataTable tableRegs;
        private MapDataTable tableMap;
        private DeliveryDataTable tableDelivery;
        private global::System.Data.DataRelation relationFK_Regs_F_devices;
        private global::System.Data.DataRelation relationFK_F_devices_L_Devices;
        private global::System.Data.DataRelation relationFK_Regs_L_Devices;
        private global::System.Data.DataRelation relationFK_Regs_DB;
        private global::System.Data.DataRelation relationFK_TimeTable_TimeTableRows;
        private global::System.Data.DataRelation relationFK_Regs_Routes;
        private global::System.Data.DataRelation relationFK_DB_DB_In_LogDev;
        private global::System.Data.DataRelation relationFK_L_Devices_DB_In_LogDev;
        private global::System.Data.DataRelation relationFK_Regs_DB_In_LogDev;
        private global::System.Data.DataRelation relationFK_Regs_MB_Cell;
        private global::System.Data.DataRelation relationFK_Regs_MB_DInp;
        private global::System.Data.DataRelation relationFK_Regs_MB_Reg;
        private global::System.Data.DataRelation relationFK_Regs_MB_Out;
        private global::System.Data.DataRelation relationFK_RefPoint_RefPoint;
        private global::System.Data.DataRelation relationFK_F_devices_Dev_In_Point;
        private global::System.Data.DataRelation relationFK_RefPoint_Dev_In_Point;
        private global::System.Data.DataRelation relationFK_Dev_Desc_Dev_Link;
        private global::System.Data.DataRelation relationFK_F_devices_Dev_Link;
        private global::System.Data.DataRelation relationFK_RefPoint_Regs;
        private global::System.Data.DataRelation relationFK_Regs_Map;
        private global::System.Data.DataRelation relationFK_Regs_Delivery;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DS_map() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public partial class F_devicesDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnReg_Id;

            public F_devicesDataTable() {
                this.TableName = "F_devices";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn idColumn { get { return this.columnid; } }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }
        }

        public partial class L_DevicesDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId;
            private global::System.Data.DataColumn columnId_F;
            private global::System.Data.DataColumn columnReg_Id;
            private global::System.Data.DataColumn columndriver;
            private global::System.Data.DataColumn columnBstring;

            public L_DevicesDataTable() {
                this.TableName = "L_Devices";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn IdColumn { get { return this.columnId; } }
            public global::System.Data.DataColumn Id_FColumn { get { return this.columnId_F; } }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }
            public global::System.Data.DataColumn driverColumn { get { return this.columndriver; } }
            public global::System.Data.DataColumn BstringColumn { get { return this.columnBstring; } }

            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnId_F = base.Columns["Id_F"];
                this.columnReg_Id = base.Columns["Reg_Id"];
                this.columndriver = base.Columns["driver"];
                this.columnBstring = base.Columns["Bstring"];
            }

            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnId_F = new global::System.Data.DataColumn("Id_F", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_F);
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
                this.columndriver = new global::System.Data.DataColumn("driver", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndriver);
                this.columnBstring = new global::System.Data.DataColumn("Bstring", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBstring);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
            }
        }

        public partial class DBDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId;
            private global::System.Data.DataColumn columnReg_Id;

            public DBDataTable() {
                this.TableName = "DB";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            // No expression column is used by the code, so the flag has nothing to set up.
            internal DBDataTable(bool initExpressions) : this() { }
            public global::System.Data.DataColumn IdColumn { get { return this.columnId; } }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId,
                            this.columnReg_Id}, true));
                this.columnId.AllowDBNull = false;
                this.columnReg_Id.AllowDBNull = false;
            }
        }

        public partial class ObjInMemDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnType_Obj;
            private global::System.Data.DataColumn columnName_Obj;
            private global::System.Data.DataColumn columnBegAdr_Obj;

            public ObjInMemDataTable() {
                this.TableName = "ObjInMem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal ObjInMemDataTable(bool initExpressions) : this() { }
            public global::System.Data.DataColumn Type_ObjColumn { get { return this.columnType_Obj; } }
            public global::System.Data.DataColumn Name_ObjColumn { get { return this.columnName_Obj; } }
            public global::System.Data.DataColumn BegAdr_ObjColumn { get { return this.columnBegAdr_Obj; } }

            internal void InitVars() {
                this.columnType_Obj = base.Columns["Type_Obj"];
                this.columnName_Obj = base.Columns["Name_Obj"];
                this.columnBegAdr_Obj = base.Columns["BegAdr_Obj"];
            }

            private void InitClass() {
                this.columnType_Obj = new global::System.Data.DataColumn("Type_Obj", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType_Obj);
                this.columnName_Obj = new global::System.Data.DataColumn("Name_Obj", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName_Obj);
                this.columnBegAdr_Obj = new global::System.Data.DataColumn("BegAdr_Obj", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBegAdr_Obj);
            }
        }

        public partial class TimeTableDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId;
            private global::System.Data.DataColumn columnReg_Id;

            public TimeTableDataTable() {
                this.TableName = "TimeTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn IdColumn { get { return this.columnId; } }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId,
                            this.columnReg_Id}, true));
                this.columnId.AllowDBNull = false;
                this.columnReg_Id.AllowDBNull = false;
            }
        }

        public partial class TimeTableRowsDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId_Table;
            private global::System.Data.DataColumn columnReg_Id;

            public TimeTableRowsDataTable() {
                this.TableName = "TimeTableRows";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Id_TableColumn { get { return this.columnId_Table; } }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnId_Table = base.Columns["Id_Table"];
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnId_Table = new global::System.Data.DataColumn("Id_Table", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_Table);
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
            }
        }

        public partial class RoutesDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnReg_Id;

            public RoutesDataTable() {
                this.TableName = "Routes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
            }
        }

        public partial class FLD_TempDataTable : global::System.Data.DataTable {
            public FLD_TempDataTable() {
                this.TableName = "FLD_Temp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }
        }

        public partial class DB_In_LogDevDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId_DB;
            private global::System.Data.DataColumn columnId_LD;
            private global::System.Data.DataColumn columnReg_Id;

            public DB_In_LogDevDataTable() {
                this.TableName = "DB_In_LogDev";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Id_DBColumn { get { return this.columnId_DB; } }
            public global::System.Data.DataColumn Id_LDColumn { get { return this.columnId_LD; } }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnId_DB = base.Columns["Id_DB"];
                this.columnId_LD = base.Columns["Id_LD"];
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnId_DB = new global::System.Data.DataColumn("Id_DB", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_DB);
                this.columnId_LD = new global::System.Data.DataColumn("Id_LD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_LD);
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
            }
        }

        public partial class MB_CellDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnReg_Id;

            public MB_CellDataTable() {
                this.TableName = "MB_Cell";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
            }
        }

        public partial class DBView1RecordDataTable : global::System.Data.DataTable {
            public DBView1RecordDataTable() {
                this.TableName = "DBView1Record";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }
        }

        public partial class MB_DInpDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnReg_Id;

            public MB_DInpDataTable() {
                this.TableName = "MB_DInp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
            }
        }

        public partial class MB_RegDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnReg_Id;

            public MB_RegDataTable() {
                this.TableName = "MB_Reg";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
            }
        }

        public partial class CurValDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId;
            private global::System.Data.DataColumn columnName_Par;
            private global::System.Data.DataColumn columnLen;
            private global::System.Data.DataColumn columnType_Par;
            private global::System.Data.DataColumn columnSelected_Par;
            private global::System.Data.DataColumn columnStatus;
            private global::System.Data.DataColumn columnVal_Par;
            private global::System.Data.DataColumn columnVal_ParHex;

            public CurValDataTable() {
                this.TableName = "CurVal";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn IdColumn { get { return this.columnId; } }
            public global::System.Data.DataColumn Name_ParColumn { get { return this.columnName_Par; } }
            public global::System.Data.DataColumn LenColumn { get { return this.columnLen; } }
            public global::System.Data.DataColumn Type_ParColumn { get { return this.columnType_Par; } }
            public global::System.Data.DataColumn Selected_ParColumn { get { return this.columnSelected_Par; } }
            public global::System.Data.DataColumn StatusColumn { get { return this.columnStatus; } }
            public global::System.Data.DataColumn Val_ParColumn { get { return this.columnVal_Par; } }
            public global::System.Data.DataColumn Val_ParHexColumn { get { return this.columnVal_ParHex; } }

            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnName_Par = base.Columns["Name_Par"];
                this.columnLen = base.Columns["Len"];
                this.columnType_Par = base.Columns["Type_Par"];
                this.columnSelected_Par = base.Columns["Selected_Par"];
                this.columnStatus = base.Columns["Status"];
                this.columnVal_Par = base.Columns["Val_Par"];
                this.columnVal_ParHex = base.Columns["Val_ParHex"];
            }

            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnName_Par = new global::System.Data.DataColumn("Name_Par", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName_Par);
                this.columnLen = new global::System.Data.DataColumn("Len", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLen);
                this.columnType_Par = new global::System.Data.DataColumn("Type_Par", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType_Par);
                this.columnSelected_Par = new global::System.Data.DataColumn("Selected_Par", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelected_Par);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnVal_Par = new global::System.Data.DataColumn("Val_Par", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVal_Par);
                this.columnVal_ParHex = new global::System.Data.DataColumn("Val_ParHex", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVal_ParHex);
            }
        }

        public partial class MB_OutDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnReg_Id;

            public MB_OutDataTable() {
                this.TableName = "MB_Out";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
            }
        }

        public partial class RefPointDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId;
            private global::System.Data.DataColumn columnId_Parent;

            public RefPointDataTable() {
                this.TableName = "RefPoint";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn IdColumn { get { return this.columnId; } }
            public global::System.Data.DataColumn Id_ParentColumn { get { return this.columnId_Parent; } }

            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnId_Parent = base.Columns["Id_Parent"];
            }

            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnId_Parent = new global::System.Data.DataColumn("Id_Parent", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_Parent);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
            }
        }

        public partial class Dev_In_PointDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId_Dev;
            private global::System.Data.DataColumn columnId_Point;

            public Dev_In_PointDataTable() {
                this.TableName = "Dev_In_Point";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Id_DevColumn { get { return this.columnId_Dev; } }
            public global::System.Data.DataColumn Id_PointColumn { get { return this.columnId_Point; } }

            internal void InitVars() {
                this.columnId_Dev = base.Columns["Id_Dev"];
                this.columnId_Point = base.Columns["Id_Point"];
            }

            private void InitClass() {
                this.columnId_Dev = new global::System.Data.DataColumn("Id_Dev", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_Dev);
                this.columnId_Point = new global::System.Data.DataColumn("Id_Point", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_Point);
            }
        }

        public partial class Dev_DescDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId;

            public Dev_DescDataTable() {
                this.TableName = "Dev_Desc";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn IdColumn { get { return this.columnId; } }

            internal void InitVars() {
                this.columnId = base.Columns["Id"];
            }

            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
            }
        }

        public partial class Dev_LinkDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId_Desc;
            private global::System.Data.DataColumn columnId_Real;

            public Dev_LinkDataTable() {
                this.TableName = "Dev_Link";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Id_DescColumn { get { return this.columnId_Desc; } }
            public global::System.Data.DataColumn Id_RealColumn { get { return this.columnId_Real; } }

            internal void InitVars() {
                this.columnId_Desc = base.Columns["Id_Desc"];
                this.columnId_Real = base.Columns["Id_Real"];
            }

            private void InitClass() {
                this.columnId_Desc = new global::System.Data.DataColumn("Id_Desc", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_Desc);
                this.columnId_Real = new global::System.Data.DataColumn("Id_Real", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_Real);
            }
        }

        public partial class RegsDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnId;
            private global::System.Data.DataColumn columnId_Point;

            public RegsDataTable() {
                this.TableName = "Regs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn IdColumn { get { return this.columnId; } }
            public global::System.Data.DataColumn Id_PointColumn { get { return this.columnId_Point; } }

            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnId_Point = base.Columns["Id_Point"];
            }

            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnId_Point = new global::System.Data.DataColumn("Id_Point", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId_Point);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
            }
        }

        public partial class MapDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnReg_Id;

            public MapDataTable() {
                this.TableName = "Map";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
            }
        }

        public partial class DeliveryDataTable : global::System.Data.DataTable {
            private global::System.Data.DataColumn columnReg_Id;

            public DeliveryDataTable() {
                this.TableName = "Delivery";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            public global::System.Data.DataColumn Reg_IdColumn { get { return this.columnReg_Id; } }

            internal void InitVars() {
                this.columnReg_Id = base.Columns["Reg_Id"];
            }

            private void InitClass() {
                this.columnReg_Id = new global::System.Data.DataColumn("Reg_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReg_Id);
            }
        }
    }
}
#pragma warning restore 1591
