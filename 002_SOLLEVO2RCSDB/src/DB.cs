/*
 * Maps one persistent record with a caller-assigned integer Id, mostly short and int settings, two
 * strings and several flags, to XPO. It points to one TimeTable and one Regs record through named
 * associations and exposes DB_In_LogDev and Delivery objects that point back to it. All setters
 * use SetPropertyValue, so changes are tracked and written only when the owning Session commits.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace SOLLEVO._2RCS_DB {
    public class DB : XPLiteObject {
        private int fABuf_or_ReadCount;
        /// <summary>
        /// Plain int with no Size or index attribute, mapped under its property name; the same
        /// holds for the other unattributed scalar properties.
        /// </summary>
        public int ABuf_or_ReadCount {
            get { return fABuf_or_ReadCount; }
            set { SetPropertyValue<int>("ABuf_or_ReadCount", ref fABuf_or_ReadCount, value); }
        }
        private int fAdress;
        public int Adress {
            get { return fAdress; }
            set { SetPropertyValue<int>("Adress", ref fAdress, value); }
        }
        private short fBlocking;
        public short Blocking {
            get { return fBlocking; }
            set { SetPropertyValue<short>("Blocking", ref fBlocking, value); }
        }
        private string fBName;
        [Size(255)]
        public string BName {
            get { return fBName; }
            set { SetPropertyValue<string>("BName", ref fBName, value); }
        }
        private string fBString;
        /// <summary>
        /// SizeAttribute.Unlimited maps this string to an unbounded text column rather than a
        /// 255-character one, so long values are not cut at a column limit.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string BString {
            get { return fBString; }
            set { SetPropertyValue<string>("BString", ref fBString, value); }
        }
        private int fCount_opr;
        public int Count_opr {
            get { return fCount_opr; }
            set { SetPropertyValue<int>("Count_opr", ref fCount_opr, value); }
        }
        private int fId;
        /// <summary>
        /// Key() with no argument does not auto-generate, so Id must be unique and assigned before
        /// the first save; a duplicate value makes the insert fail.
        /// </summary>
        [Key()]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        private TimeTable fId_Table_opr;
        /// <summary>
        /// Reference to a TimeTable; XPO stores the referenced object's key in this column, and the
        /// property is null until a table is set.
        /// </summary>
        [Association("DBReferencesTimeTable")]
        public TimeTable Id_Table_opr {
            get { return fId_Table_opr; }
            set { SetPropertyValue<TimeTable>("Id_Table_opr", ref fId_Table_opr, value); }
        }
        private int fIdx;
        public int Idx {
            get { return fIdx; }
            set { SetPropertyValue<int>("Idx", ref fIdx, value); }
        }
        private bool fIsActive;
        public bool IsActive {
            get { return fIsActive; }
            set { SetPropertyValue<bool>("IsActive", ref fIsActive, value); }
        }
        private short fLenHead;
        public short LenHead {
            get { return fLenHead; }
            set { SetPropertyValue<short>("LenHead", ref fLenHead, value); }
        }
        private int fLenRec;
        public int LenRec {
            get { return fLenRec; }
            set { SetPropertyValue<int>("LenRec", ref fLenRec, value); }
        }
        private short fNChanal;
        public short NChanal {
            get { return fNChanal; }
            set { SetPropertyValue<short>("NChanal", ref fNChanal, value); }
        }
        private bool fNotValid;
        public bool NotValid {
            get { return fNotValid; }
            set { SetPropertyValue<bool>("NotValid", ref fNotValid, value); }
        }
        private short fPeriod_opr;
        public short Period_opr {
            get { return fPeriod_opr; }
            set { SetPropertyValue<short>("Period_opr", ref fPeriod_opr, value); }
        }
        private bool fPriority;
        public bool Priority {
            get { return fPriority; }
            set { SetPropertyValue<bool>("Priority", ref fPriority, value); }
        }
        private int fRecCount;
        public int RecCount {
            get { return fRecCount; }
            set { SetPropertyValue<int>("RecCount", ref fRecCount, value); }
        }
        private Regs fReg_Id;
        /// <summary>
        /// The index and the association are separate attributes: the index named RegsDB speeds
        /// lookups on this column, while the association pairs this reference by name with a
        /// collection on Regs.
        /// </summary>
        [Indexed(Name = "RegsDB")]
        [Association("DBReferencesRegs")]
        public Regs Reg_Id {
            get { return fReg_Id; }
            set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
        }
        private short fType_db;
        public short Type_db {
            get { return fType_db; }
            set { SetPropertyValue<short>("Type_db", ref fType_db, value); }
        }
        private short fType_mem;
        public short Type_mem {
            get { return fType_mem; }
            set { SetPropertyValue<short>("Type_mem", ref fType_mem, value); }
        }
        private short fType_opr;
        public short Type_opr {
            get { return fType_opr; }
            set { SetPropertyValue<short>("Type_opr", ref fType_opr, value); }
        }
        [Association("DB_In_LogDevReferencesDB", typeof(DB_In_LogDev))]
        public XPCollection<DB_In_LogDev> DB_In_LogDevs {
            get { return GetCollection<DB_In_LogDev>("DB_In_LogDevs"); }
        }
        [Association("DeliveryReferencesDB", typeof(Delivery))]
        public XPCollection<Delivery> Deliveries {
            get { return GetCollection<Delivery>("Deliveries"); }
        }
        /// <summary>
        /// XPO calls this constructor with its Session when it loads rows, so it must stay public
        /// and take a Session.
        /// </summary>
        public DB(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
    }
}
