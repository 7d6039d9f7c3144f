#pragma warning disable 1591

namespace SOLLEVO._2RCS_DB {
	using DevExpress.Xpo;
	using DevExpress.Data.Filtering;
	
	
	/// <summary>
	/// XPLiteObject, unlike XPBaseObject, does not add optimistic locking, so concurrent edits to
	/// the same row are not detected. Key(true) on ID makes XPO generate the integer key when a new
	/// object is first saved.
	/// </summary>
	public class SlotsDict : DevExpress.Xpo.XPLiteObject {
		private int fAlternativesCode;
		private DevDictLinkConcretization fDeviceId;
		private int fID;
		private int fInterfaceTypeId;
		private short fSlotIndex;
		/// <summary>
		/// XPO needs this Session constructor to create and load instances, and each instance is
		/// tied to the session passed here.
		/// </summary>
		public SlotsDict(Session session) : base(session) { }
		/// <summary>
		/// XPO calls AfterConstruction only for objects created in code, not for objects loaded
		/// from the database, so any default values added here apply just to new rows.
		/// </summary>
		public override void AfterConstruction() { base.AfterConstruction(); }
		/// <summary>
		/// The index is not unique, so several rows can share one AlternativesCode.
		/// </summary>
		[DevExpress.Xpo.IndexedAttribute(Name="AlternativesCode")]
		public int AlternativesCode {
			get { return fAlternativesCode; }
			set { SetPropertyValue(nameof(AlternativesCode), ref fAlternativesCode, value); }
		}
		/// <summary>
		/// Despite its name, DeviceId holds the related object and is stored as a foreign-key
		/// column. Assigning it also updates the matching collection if that collection has already
		/// been loaded.
		/// </summary>
		[DevExpress.Xpo.Association("SlotsDictReferencesDevDictLinkConcretization")]
		public DevDictLinkConcretization DeviceId {
			get { return fDeviceId; }
			set { SetPropertyValue(nameof(DeviceId), ref fDeviceId, value); }
		}
		[DevExpress.Xpo.Key(true)]
		public int ID {
			get { return fID; }
			set { SetPropertyValue(nameof(ID), ref fID, value); }
		}
		[DevExpress.Xpo.IndexedAttribute(Name="InterfaceTypeId")]
		public int InterfaceTypeId {
			get { return fInterfaceTypeId; }
			set { SetPropertyValue(nameof(InterfaceTypeId), ref fInterfaceTypeId, value); }
		}
		public short SlotIndex {
			get { return fSlotIndex; }
			set { SetPropertyValue(nameof(SlotIndex), ref fSlotIndex, value); }
		}
	}

	/// <summary>
	/// Key has no auto-generation flag here, so code must assign Id before saving. A second Status
	/// with an Id that already exists fails when the session commits.
	/// </summary>
	public class Status : DevExpress.Xpo.XPBaseObject {
		int fId;
		string fName;
		public Status(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		[DevExpress.Xpo.Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue(nameof(Id), ref fId, value); }
		}
		/// <summary>
		/// Size(50) sets the column width, so longer names can be rejected or cut off by the
		/// database.
		/// </summary>
		[DevExpress.Xpo.Size(50)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue(nameof(Name), ref fName, value); }
		}
		/// <summary>
		/// GetCollection loads the related rows on first access. Adding a Proj_Versions here sets
		/// its reference back to this Status.
		/// </summary>
		[DevExpress.Xpo.Association("Proj_VersionsReferencesStatus", typeof(Proj_Versions))]
		public XPCollection<Proj_Versions> Proj_Versionss {
			get { return GetCollection<Proj_Versions>(nameof(Proj_Versionss)); }
		}
	}

	/// <summary>
	/// Each SubParams row belongs to one Params through Id_P and owns its SubValue rows. Id is
	/// assigned by hand, not generated.
	/// </summary>
	public class SubParams : DevExpress.Xpo.XPBaseObject {
		int fBit_B;
		int fBit_E;
		int fId;
		Params fId_P;
		string fName;
		int fValCount;
		string fStr_val;
		public SubParams(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		public int Bit_B {
			get { return fBit_B; }
			set { SetPropertyValue(nameof(Bit_B), ref fBit_B, value); }
		}
		public int Bit_E {
			get { return fBit_E; }
			set { SetPropertyValue(nameof(Bit_E), ref fBit_E, value); }
		}
		[DevExpress.Xpo.Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue(nameof(Id), ref fId, value); }
		}
		/// <summary>
		/// This is the many side of the SubParamsReferencesParams association; the foreign key
		/// column is stored in this table.
		/// </summary>
		[DevExpress.Xpo.Association("SubParamsReferencesParams")]
		public Params Id_P {
			get { return fId_P; }
			set { SetPropertyValue(nameof(Id_P), ref fId_P, value); }
		}
		[DevExpress.Xpo.Size(255)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue(nameof(Name), ref fName, value); }
		}
		[DevExpress.Xpo.Size(255)]
		public string Str_val {
			get { return fStr_val; }
			set { SetPropertyValue(nameof(Str_val), ref fStr_val, value); }
		}
		public int ValCount {
			get { return fValCount; }
			set { SetPropertyValue(nameof(ValCount), ref fValCount, value); }
		}
		/// <summary>
		/// The SubValue side of this association is Id_SP, so setting a SubValue's Id_SP to this
		/// object adds it to this collection.
		/// </summary>
		[DevExpress.Xpo.Association("SubValueReferencesSubParams", typeof(SubValue))]
		public XPCollection<SubValue> SubValues {
			get { return GetCollection<SubValue>(nameof(SubValues)); }
		}
	}

	/// <summary>
	/// SubValue stores a single string value under one SubParams. Its Id must be set by the caller
	/// because Key has no auto-generation.
	/// </summary>
	public class SubValue : DevExpress.Xpo.XPBaseObject {
		int fId;
		SubParams fId_SP;
		string fSValue;
		public SubValue(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		[DevExpress.Xpo.Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue(nameof(Id), ref fId, value); }
		}
		/// <summary>
		/// The association name here must match the one on SubParams.SubValues exactly, or XPO
		/// cannot pair the two ends.
		/// </summary>
		[DevExpress.Xpo.Association("SubValueReferencesSubParams")]
		public SubParams Id_SP {
			get { return fId_SP; }
			set { SetPropertyValue(nameof(Id_SP), ref fId_SP, value); }
		}
		[DevExpress.Xpo.Size(255)]
		public string SValue {
			get { return fSValue; }
			set { SetPropertyValue(nameof(SValue), ref fSValue, value); }
		}
	}

	/// <summary>
	/// TAT is a lite object with a hand-assigned Id, and each row points to one Regs through
	/// Reg_Id.
	/// </summary>
	public class TAT : DevExpress.Xpo.XPLiteObject {
		int fAdr;
		string fBString;
		bool fF1;
		bool fF2;
		int fId;
		int fNum;
		bool fOn;
		int fPeriod;
		Regs fReg_Id;
		public TAT(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		public int Adr {
			get { return fAdr; }
			set { SetPropertyValue(nameof(Adr), ref fAdr, value); }
		}
		/// <summary>
		/// BString is limited to 50 characters here, while TimeTable.BString is unlimited.
		/// </summary>
		[DevExpress.Xpo.Size(50)]
		public string BString {
			get { return fBString; }
			set { SetPropertyValue(nameof(BString), ref fBString, value); }
		}
		public bool F1 {
			get { return fF1; }
			set { SetPropertyValue(nameof(F1), ref fF1, value); }
		}
		public bool F2 {
			get { return fF2; }
			set { SetPropertyValue(nameof(F2), ref fF2, value); }
		}
		[DevExpress.Xpo.Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue(nameof(Id), ref fId, value); }
		}
		public int Num {
			get { return fNum; }
			set { SetPropertyValue(nameof(Num), ref fNum, value); }
		}
		public bool On {
			get { return fOn; }
			set { SetPropertyValue(nameof(On), ref fOn, value); }
		}
		public int Period {
			get { return fPeriod; }
			set { SetPropertyValue(nameof(Period), ref fPeriod, value); }
		}
		/// <summary>
		/// Reg_Id is the foreign key for the TATReferencesRegs association; null leaves the row
		/// unlinked.
		/// </summary>
		[DevExpress.Xpo.Association("TATReferencesRegs")]
		public Regs Reg_Id {
			get { return fReg_Id; }
			set { SetPropertyValue(nameof(Reg_Id), ref fReg_Id, value); }
		}
	}

	/// <summary>
	/// The ID is generated on save. TemplateName can hold up to 255 characters.
	/// </summary>
	public class Templates : DevExpress.Xpo.XPLiteObject {
		int fID;
		string fTemplateName;
		public Templates(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		[DevExpress.Xpo.Key(true)]
		public int ID {
			get { return fID; }
			set { SetPropertyValue(nameof(ID), ref fID, value); }
		}
		[DevExpress.Xpo.Size(255)]
		public string TemplateName {
			get { return fTemplateName; }
			set { SetPropertyValue(nameof(TemplateName), ref fTemplateName, value); }
		}
		/// <summary>
		/// Rings lists every Ring whose reference in the RingReferencesTemplates association points
		/// to this template.
		/// </summary>
		[DevExpress.Xpo.Association("RingReferencesTemplates", typeof(Ring))]
		public XPCollection<Ring> Rings {
			get { return GetCollection<Ring>(nameof(Rings)); }
		}
	}

	/// <summary>
	/// A TimeTable belongs to one Regs and is the parent of both DB rows and TT_Rows rows.
	/// </summary>
	public class TimeTable : DevExpress.Xpo.XPBaseObject {
		string fBString;
		int fId;
		int fIdx;
		Regs fReg_Id;
		int fTType;
		public TimeTable(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		/// <summary>
		/// Size(-1) asks XPO for an unlimited-length text column, unlike the fixed sizes used
		/// elsewhere here.
		/// </summary>
		[DevExpress.Xpo.Size(-1)]
		public string BString {
			get { return fBString; }
			set { SetPropertyValue(nameof(BString), ref fBString, value); }
		}
		[DevExpress.Xpo.Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue(nameof(Id), ref fId, value); }
		}
		public int Idx {
			get { return fIdx; }
			set { SetPropertyValue(nameof(Idx), ref fIdx, value); }
		}
		/// <summary>
		/// Reg_Id is both the association end and an index named RegsTimeTable, which speeds up
		/// lookups of timetables by register.
		/// </summary>
		[DevExpress.Xpo.Association("TimeTableReferencesRegs")]
		[DevExpress.Xpo.IndexedAttribute(Name="RegsTimeTable")]
		public Regs Reg_Id {
			get { return fReg_Id; }
			set { SetPropertyValue(nameof(Reg_Id), ref fReg_Id, value); }
		}
		public int TType {
			get { return fTType; }
			set { SetPropertyValue(nameof(TType), ref fTType, value); }
		}
		/// <summary>
		/// DBs and TT_Rowss are two independent one-to-many associations; each child points back
		/// through its own reference property.
		/// </summary>
		[DevExpress.Xpo.Association("DBReferencesTimeTable", typeof(DB))]
		public XPCollection<DB> DBs {
			get { return GetCollection<DB>(nameof(DBs)); }
		}
		[DevExpress.Xpo.Association("TT_RowsReferencesTimeTable", typeof(TT_Rows))]
		public XPCollection<TT_Rows> TT_Rowss {
			get { return GetCollection<TT_Rows>(nameof(TT_Rowss)); }
		}
	}

	/// <summary>
	/// A TT_Rows row belongs to one TimeTable through Id_TT. The caller assigns Id, and Idx, Num1
	/// and Num2 are plain integer columns.
	/// </summary>
	public class TT_Rows : DevExpress.Xpo.XPBaseObject {
		int fId;
		TimeTable fId_TT;
		int fIdx;
		int fNum1;
		int fNum2;
		public TT_Rows(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		[DevExpress.Xpo.Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue(nameof(Id), ref fId, value); }
		}
		/// <summary>
		/// This reference is the many side that TimeTable.TT_Rowss collects; changing it moves the
		/// row from one timetable's collection to another's.
		/// </summary>
		[DevExpress.Xpo.Association("TT_RowsReferencesTimeTable")]
		public TimeTable Id_TT {
			get { return fId_TT; }
			set { SetPropertyValue(nameof(Id_TT), ref fId_TT, value); }
		}
		public int Idx {
			get { return fIdx; }
			set { SetPropertyValue(nameof(Idx), ref fIdx, value); }
		}
		public int Num1 {
			get { return fNum1; }
			set { SetPropertyValue(nameof(Num1), ref fNum1, value); }
		}
		public int Num2 {
			get { return fNum2; }
			set { SetPropertyValue(nameof(Num2), ref fNum2, value); }
		}
	}

	/// <summary>
	/// The string Name is the key, so each user name must be unique and must be set before saving.
	/// Like every key, it cannot be changed once the row exists without XPO treating it as a
	/// different object.
	/// </summary>
	public class Users : DevExpress.Xpo.XPLiteObject {
		string fName;
		string fP1;
		string fP2;
		string fP3;
		string fP4;
		string fPass;
		public Users(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		/// <summary>
		/// Key and Size(50) together make Name a 50-character primary key column.
		/// </summary>
		[DevExpress.Xpo.Key, DevExpress.Xpo.Size(50)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue(nameof(Name), ref fName, value); }
		}
		[DevExpress.Xpo.Size(50)]
		public string P1 {
			get { return fP1; }
			set { SetPropertyValue(nameof(P1), ref fP1, value); }
		}
		[DevExpress.Xpo.Size(50)]
		public string P2 {
			get { return fP2; }
			set { SetPropertyValue(nameof(P2), ref fP2, value); }
		}
		[DevExpress.Xpo.Size(50)]
		public string P3 {
			get { return fP3; }
			set { SetPropertyValue(nameof(P3), ref fP3, value); }
		}
		[DevExpress.Xpo.Size(50)]
		public string P4 {
			get { return fP4; }
			set { SetPropertyValue(nameof(P4), ref fP4, value); }
		}
		/// <summary>
		/// Pass is an ordinary 50-character string column with no other handling in this class.
		/// </summary>
		[DevExpress.Xpo.Size(50)]
		public string Pass {
			get { return fPass; }
			set { SetPropertyValue(nameof(Pass), ref fPass, value); }
		}
		/// <summary>
		/// A Users row is referenced from two separate associations: Proj_User links and Projects,
		/// each with its own name.
		/// </summary>
		[DevExpress.Xpo.Association("Proj_UserReferencesUsers", typeof(Proj_User))]
		public XPCollection<Proj_User> Proj_Users {
			get { return GetCollection<Proj_User>(nameof(Proj_Users)); }
		}
		[DevExpress.Xpo.Association("ProjectsReferencesUsers", typeof(Projects))]
		public XPCollection<Projects> ProjectsCollection {
			get { return GetCollection<Projects>(nameof(ProjectsCollection)); }
		}
	}

	/// <summary>
	/// ValType rows have hand-assigned Ids and are referenced by both EI and Lparams through
	/// separate associations.
	/// </summary>
	public class ValType : DevExpress.Xpo.XPBaseObject {
		int fId;
		string fName;
		public ValType(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		[DevExpress.Xpo.Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue(nameof(Id), ref fId, value); }
		}
		[DevExpress.Xpo.Size(255)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue(nameof(Name), ref fName, value); }
		}
		[DevExpress.Xpo.Association("EIReferencesValType", typeof(EI))]
		public XPCollection<EI> EIs {
			get { return GetCollection<EI>(nameof(EIs)); }
		}
		[DevExpress.Xpo.Association("LparamsReferencesValType", typeof(Lparams))]
		public XPCollection<Lparams> LparamsCollection {
			get { return GetCollection<Lparams>(nameof(LparamsCollection)); }
		}
	}

	/// <summary>
	/// A Vertex row stores integer X and Y coordinates and belongs to one Shapes row through
	/// Id_Shape. ID is generated on save.
	/// </summary>
	public class Vertex : DevExpress.Xpo.XPLiteObject {
		int fID;
		Shapes fId_Shape;
		int fPoint_Id;
		int fPoint_Index;
		int fX;
		int fY;
		public Vertex(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		[DevExpress.Xpo.Key(true)]
		public int ID {
			get { return fID; }
			set { SetPropertyValue(nameof(ID), ref fID, value); }
		}
		[DevExpress.Xpo.Association("VertexReferencesShapes")]
		public Shapes Id_Shape {
			get { return fId_Shape; }
			set { SetPropertyValue(nameof(Id_Shape), ref fId_Shape, value); }
		}
		/// <summary>
		/// Point_Id has its own non-unique index, separate from the generated ID key.
		/// </summary>
		[DevExpress.Xpo.IndexedAttribute(Name="Point_Id")]
		public int Point_Id {
			get { return fPoint_Id; }
			set { SetPropertyValue(nameof(Point_Id), ref fPoint_Id, value); }
		}
		public int Point_Index {
			get { return fPoint_Index; }
			set { SetPropertyValue(nameof(Point_Index), ref fPoint_Index, value); }
		}
		public int X {
			get { return fX; }
			set { SetPropertyValue(nameof(X), ref fX, value); }
		}
		public int Y {
			get { return fY; }
			set { SetPropertyValue(nameof(Y), ref fY, value); }
		}
	}

	/// <summary>
	/// Vid_dev is the one side of six distinct associations. Each collection loads on its first
	/// access, so reading all of them can trigger six separate queries.
	/// </summary>
	public class Vid_dev : DevExpress.Xpo.XPBaseObject {
		int fId;
		bool fInConfig;
		string fName;
		public Vid_dev(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		[DevExpress.Xpo.Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue(nameof(Id), ref fId, value); }
		}
		/// <summary>
		/// InConfig is a plain boolean column that defaults to false for new objects.
		/// </summary>
		public bool InConfig {
			get { return fInConfig; }
			set { SetPropertyValue(nameof(InConfig), ref fInConfig, value); }
		}
		[DevExpress.Xpo.Size(255)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue(nameof(Name), ref fName, value); }
		}
		[DevExpress.Xpo.Association("F_devicesReferencesVid_dev", typeof(F_devices))]
		public XPCollection<F_devices> F_devicess {
			get { return GetCollection<F_devices>(nameof(F_devicess)); }
		}
		[DevExpress.Xpo.Association("C_DevicesReferencesVid_dev", typeof(C_Devices))]
		public XPCollection<C_Devices> C_Devicess {
			get { return GetCollection<C_Devices>(nameof(C_Devicess)); }
		}
		[DevExpress.Xpo.Association("CDevicesDictReferencesVid_dev", typeof(CDevicesDict))]
		public XPCollection<CDevicesDict> CDevicesDicts {
			get { return GetCollection<CDevicesDict>(nameof(CDevicesDicts)); }
		}
		[DevExpress.Xpo.Association("NotInMapDevicesDictionaryReferencesVid_dev", typeof(NotInMapDevicesDictionary))]
		public XPCollection<NotInMapDevicesDictionary> NotInMapDevicesDictionaries {
			get { return GetCollection<NotInMapDevicesDictionary>(nameof(NotInMapDevicesDictionaries)); }
		}
		[DevExpress.Xpo.Association("RegsDictionaryReferencesVid_dev", typeof(RegsDictionary))]
		public XPCollection<RegsDictionary> RegsDictionaries {
			get { return GetCollection<RegsDictionary>(nameof(RegsDictionaries)); }
		}
		[DevExpress.Xpo.Association("DevicesReferencesVid_dev", typeof(Devices))]
		public XPCollection<Devices> DevicesCollection {
			get { return GetCollection<Devices>(nameof(DevicesCollection)); }
		}
	}

	/// <summary>
	/// Vid_dev_conf has a hand-assigned Id. Devices reaches it through a separate association from
	/// the one it uses for Vid_dev, so a Devices row can point to one of each.
	/// </summary>
	public class Vid_dev_conf : DevExpress.Xpo.XPLiteObject {
		int fId;
		string fName;
		public Vid_dev_conf(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }
		[DevExpress.Xpo.Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue(nameof(Id), ref fId, value); }
		}
		[DevExpress.Xpo.Size(50)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue(nameof(Name), ref fName, value); }
		}
		[DevExpress.Xpo.Association("DevicesReferencesVid_dev_conf", typeof(Devices))]
		public XPCollection<Devices> DevicesCollection {
			get { return GetCollection<Devices>(nameof(DevicesCollection)); }
		}
	}
}
#pragma warning restore 1591
