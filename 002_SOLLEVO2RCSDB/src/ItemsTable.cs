/*
 * Declares the persistent XPO classes for a group of linked tables, with no logic beyond storing
 * properties. F_devices is the hub: it refers to Devices, RefPoint, Regs, Routes and Vid_dev, and
 * its collections hold the F_Parameters, L_Devices and DevLinkConcretization rows that point back
 * to it. L_Devices joins an F_devices row to an LDevices row and owns the L_Parameters and
 * L_DopParameters rows. Lparams rows hang off LDevices and are referenced by L_Parameters.
 * MB_Cell, MB_DInp, MB_Reg, Map_Params, InitializationCommDevices, F_devices and L_Devices each
 * point to a Regs row. Every setter goes through SetPropertyValue, so the owning Session tracks
 * each change until commit.
 */
namespace SOLLEVO._2RCS_DB {
	using DevExpress.Xpo;
	using DevExpress.Data.Filtering;
	
	/// <summary>
	/// Id is declared with [Key] and no auto-generation, so each new F_devices must get a unique Id
	/// before the Session commits, and the database rejects a duplicate. The same holds for every
	/// XPBaseObject class in this file.
	/// </summary>
	public class F_devices : XPBaseObject {
		/// <summary>
		/// The Session passed in owns the object. Its changes are saved through that session, and
		/// it cannot be linked to objects that belong to another session.
		/// </summary>
		public F_devices(Session session) : base(session) { }
		/// <summary>
		/// XPO calls this only for objects created in code, not for rows it loads from the
		/// database, so any default placed here affects new rows only.
		/// </summary>
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		string fBString;
		/// <summary>
		/// Unlimited size maps the column to a text or memo type rather than a bounded varchar, so
		/// long strings are not cut to 255 characters. The same applies to the other BString
		/// columns below.
		/// </summary>
		[Size(SizeAttribute.Unlimited)]
		public string BString {
			get { return fBString; }
			// SetPropertyValue stores the value, marks the object modified when the value changes,
			// and raises change notification under the given name. The name must equal the
			// property name, or change tracking reports the wrong member.
			set { SetPropertyValue<string>("BString", ref fBString, value); }
		}
		Devices fD_Id;
		/// <summary>
		/// Reference side of F_devicesReferencesDevices. XPO pairs it by this exact name with the
		/// collection side of the association, so renaming one side alone breaks the link.
		/// </summary>
		[Association("F_devicesReferencesDevices")]
		public Devices D_Id {
			get { return fD_Id; }
			set { SetPropertyValue<Devices>("D_Id", ref fD_Id, value); }
		}
		string fFName;
		[Size(255)]
		public string FName {
			get { return fFName; }
			set { SetPropertyValue<string>("FName", ref fFName, value); }
		}
		string fFormat;
		[Size(255)]
		public string Format {
			get { return fFormat; }
			set { SetPropertyValue<string>("Format", ref fFormat, value); }
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		RefPoint fId_Point;
		[Association("F_devicesReferencesRefPoint")]
		public RefPoint Id_Point {
			get { return fId_Point; }
			set { SetPropertyValue<RefPoint>("Id_Point", ref fId_Point, value); }
		}
		int fIdx;
		public int Idx {
			get { return fIdx; }
			set { SetPropertyValue<int>("Idx", ref fIdx, value); }
		}
		bool fIsDel;
		/// <summary>
		/// An ordinary boolean column, separate from XPO deletion. Setting it does not remove the
		/// row or hide it from queries.
		/// </summary>
		public bool IsDel {
			get { return fIsDel; }
			set { SetPropertyValue<bool>("IsDel", ref fIsDel, value); }
		}
		int fNChanel;
		public int NChanel {
			get { return fNChanel; }
			set { SetPropertyValue<int>("NChanel", ref fNChanel, value); }
		}
		int fNTry;
		public int NTry {
			get { return fNTry; }
			set { SetPropertyValue<int>("NTry", ref fNTry, value); }
		}
		Regs fReg_Id;
		[Association("F_devicesReferencesRegs")]
		public Regs Reg_Id {
			get { return fReg_Id; }
			set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
		}
		Routes fRout_Id;
		[Association("F_devicesReferencesRoutes")]
		public Routes Rout_Id {
			get { return fRout_Id; }
			set { SetPropertyValue<Routes>("Rout_Id", ref fRout_Id, value); }
		}
		int fSIdx;
		public int SIdx {
			get { return fSIdx; }
			set { SetPropertyValue<int>("SIdx", ref fSIdx, value); }
		}
		int fSpeed;
		public int Speed {
			get { return fSpeed; }
			set { SetPropertyValue<int>("Speed", ref fSpeed, value); }
		}
		short fStopBit;
		/// <summary>
		/// short maps to a 16-bit column, so only values from -32768 to 32767 fit. An unchecked
		/// cast from a larger int wraps around before it reaches this setter.
		/// </summary>
		public short StopBit {
			get { return fStopBit; }
			set { SetPropertyValue<short>("StopBit", ref fStopBit, value); }
		}
		int fTimeOut;
		public int TimeOut {
			get { return fTimeOut; }
			set { SetPropertyValue<int>("TimeOut", ref fTimeOut, value); }
		}
		bool fToRedraw;
		public bool ToRedraw {
			get { return fToRedraw; }
			set { SetPropertyValue<bool>("ToRedraw", ref fToRedraw, value); }
		}
		Vid_dev fVid_dev;
		[Association("F_devicesReferencesVid_dev")]
		public Vid_dev Vid_dev {
			get { return fVid_dev; }
			set { SetPropertyValue<Vid_dev>("Vid_dev", ref fVid_dev, value); }
		}
		/// <summary>
		/// GetCollection returns the F_Parameters rows whose Id_F points to this object. Its string
		/// argument must match the property name exactly.
		/// </summary>
		[Association("F_ParametersReferencesF_devices", typeof(F_Parameters))]
		public XPCollection<F_Parameters> F_Parameterss { get { return GetCollection<F_Parameters>("F_Parameterss"); } }
		/// <summary>
		/// Filled from L_Devices.Id_F. Assigning that reference on an L_Devices also makes it
		/// appear here once this collection is loaded.
		/// </summary>
		[Association("L_DevicesReferencesF_devices", typeof(L_Devices))]
		public XPCollection<L_Devices> L_Devicess { get { return GetCollection<L_Devices>("L_Devicess"); } }
		[Association("DevLinkConcretizationReferencesF_devices", typeof(DevLinkConcretization))]
		public XPCollection<DevLinkConcretization> DevLinkConcretizations { get { return GetCollection<DevLinkConcretization>("DevLinkConcretizations"); } }
	}

	/// <summary>
	/// One value row that ties an F_devices (Id_F) to a Params (ID_Par). Val is stored as text of
	/// at most 50 characters, so callers convert to and from string.
	/// </summary>
	public class F_Parameters : XPBaseObject {
		public F_Parameters(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		F_devices fId_F;
		[Association("F_ParametersReferencesF_devices")]
		public F_devices Id_F {
			get { return fId_F; }
			set { SetPropertyValue<F_devices>("Id_F", ref fId_F, value); }
		}
		Params fID_Par;
		[Association("F_ParametersReferencesParams")]
		public Params ID_Par {
			get { return fID_Par; }
			set { SetPropertyValue<Params>("ID_Par", ref fID_Par, value); }
		}
		string fVal;
		[Size(50)]
		public string Val {
			get { return fVal; }
			set { SetPropertyValue<string>("Val", ref fVal, value); }
		}
	}

	/// <summary>
	/// An XPLiteObject with [Key(true)]: XPO generates Id on save, so a new object needs no Id. By
	/// contrast, the [Key] classes in this file have their keys assigned by callers.
	/// </summary>
	public class InitializationCommDevices : XPLiteObject {
		public InitializationCommDevices(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		string fBString;
		[Size(SizeAttribute.Unlimited)]
		public string BString {
			get { return fBString; }
			set { SetPropertyValue<string>("BString", ref fBString, value); }
		}
		int fId;
		[Key(true)]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		int fIndexChannelReg;
		public int IndexChannelReg {
			get { return fIndexChannelReg; }
			set { SetPropertyValue<int>("IndexChannelReg", ref fIndexChannelReg, value); }
		}
		bool fBaseCh;
		public bool BaseCh {
			get { return fBaseCh; }
			set { SetPropertyValue<bool>("BaseCh", ref fBaseCh, value); }
		}
		bool fHead;
		public bool Head {
			get { return fHead; }
			set { SetPropertyValue<bool>("Head", ref fHead, value); }
		}
		int fIdx;
		public int Idx {
			get { return fIdx; }
			set { SetPropertyValue<int>("Idx", ref fIdx, value); }
		}
		Regs fReg_Id;
		/// <summary>
		/// Reference side of InitializationCommDevicesReferencesRegs. The association name must
		/// match the collection declared on Regs.
		/// </summary>
		[Association("InitializationCommDevicesReferencesRegs")]
		public Regs Reg_Id {
			get { return fReg_Id; }
			set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
		}
	}

	/// <summary>
	/// The definition row that Lparams, DopParams and L_Devices point to through the three
	/// collections below. Id is caller-assigned like the other [Key] classes.
	/// </summary>
	public class LDevices : XPBaseObject {
		public LDevices(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		int fCod;
		public int Cod {
			get { return fCod; }
			set { SetPropertyValue<int>("Cod", ref fCod, value); }
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		Devices fId_Dev;
		[Association("LDevicesReferencesDevices")]
		public Devices Id_Dev {
			get { return fId_Dev; }
			set { SetPropertyValue<Devices>("Id_Dev", ref fId_Dev, value); }
		}
		string fName;
		[Size(255)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue<string>("Name", ref fName, value); }
		}
		[Association("DopParamsReferencesLDevices", typeof(DopParams))]
		public XPCollection<DopParams> DopParamsCollection { get { return GetCollection<DopParams>("DopParamsCollection"); } }
		[Association("LparamsReferencesLDevices", typeof(Lparams))]
		public XPCollection<Lparams> LparamsCollection { get { return GetCollection<Lparams>("LparamsCollection"); } }
		[Association("L_DevicesReferencesLDevices", typeof(L_Devices))]
		public XPCollection<L_Devices> L_Devicess { get { return GetCollection<L_Devices>("L_Devicess"); } }

		#region RcX
		short fRcx_IdxBD;
		public short Rcx_IdxBD
		{
			get { return fRcx_IdxBD; }
			set { SetPropertyValue<short>("Rcx_IdxBD", ref fRcx_IdxBD, value); }
		}
		 
		short fRcx_TypeBD;
		public short Rcx_TypeBD
		{
			get { return fRcx_TypeBD; }
			set { SetPropertyValue<short>("Rcx_TypeBD", ref fRcx_TypeBD, value); }
		}

		int fRcx_IdxDev;
		public int Rcx_IdxDev
		{
			get { return fRcx_IdxDev; }
			set { SetPropertyValue<int>("Rcx_IdxDev", ref fRcx_IdxDev, value); }
		}

		#endregion

	}

	/// <summary>
	/// Describes one parameter belonging to an LDevices (Id_LD). It references CalcType, EI,
	/// ParamType and ValType, and stores position, length and a double multiplier. L_Parameters
	/// links here through a plain indexed reference, so this class has no collection of them.
	/// </summary>
	public class Lparams : XPBaseObject {
		public Lparams(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		CalcType fCalcType;
		[Association("LparamsReferencesCalcType")]
		public CalcType CalcType {
			get { return fCalcType; }
			set { SetPropertyValue<CalcType>("CalcType", ref fCalcType, value); }
		}
		EI fEI_Code;
		[Association("LparamsReferencesEI")]
		public EI EI_Code {
			get { return fEI_Code; }
			set { SetPropertyValue<EI>("EI_Code", ref fEI_Code, value); }
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		LDevices fId_LD;
		[Association("LparamsReferencesLDevices")]
		public LDevices Id_LD {
			get { return fId_LD; }
			set { SetPropertyValue<LDevices>("Id_LD", ref fId_LD, value); }
		}
		ParamType fId_Type;
		[Association("LparamsReferencesParamType")]
		public ParamType Id_Type {
			get { return fId_Type; }
			set { SetPropertyValue<ParamType>("Id_Type", ref fId_Type, value); }
		}
		int fIdx;
		public int Idx {
			get { return fIdx; }
			set { SetPropertyValue<int>("Idx", ref fIdx, value); }
		}
		int fLen;
		public int Len {
			get { return fLen; }
			set { SetPropertyValue<int>("Len", ref fLen, value); }
		}
		/// <summary>
		/// Stored as a double, so fractional multipliers such as 0.1 keep binary floating-point
		/// rounding. For example, 3 × 0.1 gives 0.30000000000000004.
		/// </summary>
		double fMult;
		public double Mult {
			get { return fMult; }
			set { SetPropertyValue<double>("Mult", ref fMult, value); }
		}
		string fName;
		[Size(255)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue<string>("Name", ref fName, value); }
		}
		ValType fValType;
		[Association("LparamsReferencesValType")]
		public ValType ValType {
			get { return fValType; }
			set { SetPropertyValue<ValType>("ValType", ref fValType, value); }
		}
		#region RcX
		int fRcx_Len;
		public int Rcx_Len
		{
			get { return fRcx_Len; }
			set { SetPropertyValue<int>("Rcx_Len", ref fRcx_Len, value); }
		}

		int fRcx_offset;
		public int Rcx_offset
		{
			get { return fRcx_offset; }
			set { SetPropertyValue<int>("Rcx_offset", ref fRcx_offset, value); }
		}

		string fRcx_Type;
		[Size(50)]
		public string Rcx_Type
		{
			get { return fRcx_Type; }
			set { SetPropertyValue<string>("Rcx_Type", ref fRcx_Type, value); }
		}
		#endregion

	}

	/// <summary>
	/// With deferred deletion off, deleting an L_Devices removes its row on commit instead of
	/// marking it for a later purge. L_DopParameters and L_Parameters below use the same setting.
	/// </summary>
	[DeferredDeletion(false)]
	public class L_Devices : XPBaseObject {
		public L_Devices(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		string fBString;
		[Size(SizeAttribute.Unlimited)]
		public string BString {
			get { return fBString; }
			set { SetPropertyValue<string>("BString", ref fBString, value); }
		}
		int fDriver;
		public int Driver {
			get { return fDriver; }
			set { SetPropertyValue<int>("Driver", ref fDriver, value); }
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		F_devices fId_F;
		[Association("L_DevicesReferencesF_devices")]
		public F_devices Id_F {
			get { return fId_F; }
			set { SetPropertyValue<F_devices>("Id_F", ref fId_F, value); }
		}
		int fIdx;
		public int Idx {
			get { return fIdx; }
			set { SetPropertyValue<int>("Idx", ref fIdx, value); }
		}
		LDevices fL_Id;
		[Association("L_DevicesReferencesLDevices")]
		public LDevices L_Id {
			get { return fL_Id; }
			set { SetPropertyValue<LDevices>("L_Id", ref fL_Id, value); }
		}
		int fLen;
		public int Len {
			get { return fLen; }
			set { SetPropertyValue<int>("Len", ref fLen, value); }
		}
		Regs fReg_Id;
		[Association("L_DevicesReferencesRegs")]
		public Regs Reg_Id {
			get { return fReg_Id; }
			set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
		}
		int fSIdx;
		public int SIdx {
			get { return fSIdx; }
			set { SetPropertyValue<int>("SIdx", ref fSIdx, value); }
		}
		[Association("DB_In_LogDevReferencesL_Devices", typeof(DB_In_LogDev))]
		public XPCollection<DB_In_LogDev> DB_In_LogDevs { get { return GetCollection<DB_In_LogDev>("DB_In_LogDevs"); } }
		[Association("L_DopParametersReferencesL_Devices", typeof(L_DopParameters))]
		public XPCollection<L_DopParameters> L_DopParameterss { get { return GetCollection<L_DopParameters>("L_DopParameterss"); } }
		/// <summary>
		/// Filled from L_Parameters.Id_L through L_ParametersReferencesL_Devices. The GetCollection
		/// key must equal the property name.
		/// </summary>
		[Association("L_ParametersReferencesL_Devices", typeof(L_Parameters))]
		public XPCollection<L_Parameters> L_Parameterss { get { return GetCollection<L_Parameters>("L_Parameterss"); } }
	}

	[DeferredDeletion(false)]
	public class L_DopParameters : XPBaseObject {
		public L_DopParameters(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		L_Devices fId_L;
		[Association("L_DopParametersReferencesL_Devices")]
		public L_Devices Id_L {
			get { return fId_L; }
			set { SetPropertyValue<L_Devices>("Id_L", ref fId_L, value); }
		}
		DopParams fID_Par;
		[Association("L_DopParametersReferencesDopParams")]
		public DopParams ID_Par {
			get { return fID_Par; }
			set { SetPropertyValue<DopParams>("ID_Par", ref fID_Par, value); }
		}
		string fVal;
		[Size(50)]
		public string Val {
			get { return fVal; }
			set { SetPropertyValue<string>("Val", ref fVal, value); }
		}
	}

	[DeferredDeletion(false)]
	public class L_Parameters : XPBaseObject {
		public L_Parameters(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		L_Devices fId_L;
		[Association("L_ParametersReferencesL_Devices")]
		public L_Devices Id_L {
			get { return fId_L; }
			set { SetPropertyValue<L_Devices>("Id_L", ref fId_L, value); }
		}
		Lparams fID_Par;
		/// <summary>
		/// Indexed without an Association. The database gets an index named LParamsL_Parameters on
		/// this column, but Lparams has no paired collection. Finding the L_Parameters of a given
		/// Lparams therefore needs a query, such as an XPCollection with a criterion on ID_Par.
		/// </summary>
		[Indexed(Name = "LParamsL_Parameters")]
		public Lparams ID_Par {
			get { return fID_Par; }
			set { SetPropertyValue<Lparams>("ID_Par", ref fID_Par, value); }
		}
		bool fIsSelect;
		public bool IsSelect {
			get { return fIsSelect; }
			set { SetPropertyValue<bool>("IsSelect", ref fIsSelect, value); }
		}
		string fVal;
		[Size(50)]
		public string Val {
			get { return fVal; }
			set { SetPropertyValue<string>("Val", ref fVal, value); }
		}
	}

	/// <summary>
	/// Row tied to a Regs through MB_CellReferencesRegs, with type, index, bit number and attribute
	/// text columns.
	/// </summary>
	public class MB_Cell : XPBaseObject {
		public MB_Cell(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		string fAtr1;
		[Size(255)]
		public string Atr1 {
			get { return fAtr1; }
			set { SetPropertyValue<string>("Atr1", ref fAtr1, value); }
		}
		string fBString;
		[Size(SizeAttribute.Unlimited)]
		public string BString {
			get { return fBString; }
			set { SetPropertyValue<string>("BString", ref fBString, value); }
		}
		int fCType;
		public int CType {
			get { return fCType; }
			set { SetPropertyValue<int>("CType", ref fCType, value); }
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		int fIdx;
		public int Idx {
			get { return fIdx; }
			set { SetPropertyValue<int>("Idx", ref fIdx, value); }
		}
		int fNBit;
		public int NBit {
			get { return fNBit; }
			set { SetPropertyValue<int>("NBit", ref fNBit, value); }
		}
		Regs fReg_Id;
		/// <summary>
		/// Indexed and Association on one property. The link can be navigated from the Regs
		/// collection, and the RegsMB_Cell index lets the database find all cells of one Regs row
		/// without scanning the table.
		/// </summary>
		[Indexed(Name = "RegsMB_Cell"), Association("MB_CellReferencesRegs")]
		public Regs Reg_Id {
			get { return fReg_Id; }
			set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
		}
	}

	/// <summary>
	/// Row tied to a Regs through MB_DInpReferencesRegs, with index, bit, row and NDB numbers plus
	/// attribute text.
	/// </summary>
	public class MB_DInp : XPBaseObject {
		public MB_DInp(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		string fAtr1;
		[Size(255)]
		public string Atr1 {
			get { return fAtr1; }
			set { SetPropertyValue<string>("Atr1", ref fAtr1, value); }
		}
		string fBString;
		[Size(SizeAttribute.Unlimited)]
		public string BString {
			get { return fBString; }
			set { SetPropertyValue<string>("BString", ref fBString, value); }
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		int fIdx;
		public int Idx {
			get { return fIdx; }
			set { SetPropertyValue<int>("Idx", ref fIdx, value); }
		}
		int fNBit;
		public int NBit {
			get { return fNBit; }
			set { SetPropertyValue<int>("NBit", ref fNBit, value); }
		}
		int fNDB;
		public int NDB {
			get { return fNDB; }
			set { SetPropertyValue<int>("NDB", ref fNDB, value); }
		}
		int fNRow;
		public int NRow {
			get { return fNRow; }
			set { SetPropertyValue<int>("NRow", ref fNRow, value); }
		}
		Regs fReg_Id;
		/// <summary>
		/// Same pattern as MB_Cell.Reg_Id: an association pairing plus an index named RegsMB_DInp
		/// on the Regs column.
		/// </summary>
		[Indexed(Name = "RegsMB_DInp"), Association("MB_DInpReferencesRegs")]
		public Regs Reg_Id {
			get { return fReg_Id; }
			set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
		}
	}

	/// <summary>
	/// Row tied to a Regs through MB_RegReferencesRegs. It holds integer index, length, type and
	/// offset columns, plus two 255-character text columns C0 and C1.
	/// </summary>
	public class MB_Reg : XPBaseObject {
		public MB_Reg(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		int fBDInd;
		public int BDInd {
			get { return fBDInd; }
			set { SetPropertyValue<int>("BDInd", ref fBDInd, value); }
		}
		int fBDLen;
		public int BDLen {
			get { return fBDLen; }
			set { SetPropertyValue<int>("BDLen", ref fBDLen, value); }
		}
		int fBDType;
		public int BDType {
			get { return fBDType; }
			set { SetPropertyValue<int>("BDType", ref fBDType, value); }
		}
		string fBString;
		[Size(SizeAttribute.Unlimited)]
		public string BString {
			get { return fBString; }
			set { SetPropertyValue<string>("BString", ref fBString, value); }
		}
		string fC0;
		[Size(255)]
		public string C0 {
			get { return fC0; }
			set { SetPropertyValue<string>("C0", ref fC0, value); }
		}
		string fC1;
		[Size(255)]
		public string C1 {
			get { return fC1; }
			set { SetPropertyValue<string>("C1", ref fC1, value); }
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		int fIdx;
		public int Idx {
			get { return fIdx; }
			set { SetPropertyValue<int>("Idx", ref fIdx, value); }
		}
		int fParOff;
		public int ParOff {
			get { return fParOff; }
			set { SetPropertyValue<int>("ParOff", ref fParOff, value); }
		}
		int fRecInd;
		public int RecInd {
			get { return fRecInd; }
			set { SetPropertyValue<int>("RecInd", ref fRecInd, value); }
		}
		Regs fReg_Id;
		/// <summary>
		/// Same pattern as the other MB classes: an association pairing plus an index named
		/// RegsMB_Reg on the Regs column.
		/// </summary>
		[Indexed(Name = "RegsMB_Reg"), Association("MB_RegReferencesRegs")]
		public Regs Reg_Id {
			get { return fReg_Id; }
			set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
		}
		int fRegLen;
		public int RegLen {
			get { return fRegLen; }
			set { SetPropertyValue<int>("RegLen", ref fRegLen, value); }
		}
		int fRegType;
		public int RegType {
			get { return fRegType; }
			set { SetPropertyValue<int>("RegType", ref fRegType, value); }
		}
	}

	/// <summary>
	/// An XPLiteObject whose [Key] has no auto-generation. Unlike InitializationCommDevices, the
	/// caller must set Id before saving.
	/// </summary>
	public class Map_Params : XPLiteObject {
		public Map_Params(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		int fByte_count;
		public int Byte_count {
			get { return fByte_count; }
			set { SetPropertyValue<int>("Byte_count", ref fByte_count, value); }
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		string fName;
		[Size(255)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue<string>("Name", ref fName, value); }
		}
		Regs fReg_Id;
		/// <summary>
		/// An index named RegsMap on the Regs column, combined with the Map_ParamsReferencesRegs
		/// association, so the Map_Params rows of one Regs can be loaded by index.
		/// </summary>
		[Indexed(Name = "RegsMap"), Association("Map_ParamsReferencesRegs")]
		public Regs Reg_Id {
			get { return fReg_Id; }
			set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
		}
		string fValue;
		[Size(255)]
		public string Value {
			get { return fValue; }
			set { SetPropertyValue<string>("Value", ref fValue, value); }
		}
	}

}
