/*
 * Maps database tables onto DevExpress XPO persistent classes, one class per table, with each
 * public property that has a setter stored as a column of the same name. Every object belongs to
 * the Session passed to its constructor. Setters go through SetPropertyValue, so the session
 * records each change and writes it on commit. A reference property marked with Association links
 * to another class, and an XPCollection on that class carrying the same association name lists the
 * back-references. Classes keyed with plain [Key] expect the caller to assign the Id before
 * saving, while [Key(true)] lets XPO generate it.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Drawing;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
namespace SOLLEVO._2RCS_DB {
    #region Class DBView1Record
    /// <summary>
    /// Keyed by Id with no associations, so every value, including Id_F and Id_L, is a plain
    /// column. Nothing here ties those numbers to rows of another class, and XPO neither loads nor
    /// checks them.
    /// </summary>
    public class DBView1Record : XPLiteObject {
        /// <summary>
        /// Backing fields hold the current values. XPO maps the public properties, not these
        /// private fields, so outside code reads and writes through the properties.
        /// </summary>
        string fFlag;
        /// <summary>
        /// Size(255) sets the column length XPO uses when it creates the schema; the database may
        /// reject or cut a longer string on commit.
        /// </summary>
        [Size(255)]
        public string Flag {
            get { return fFlag; }
            // SetPropertyValue compares the old and new values, stores the new one in the field
            // and raises the change notification that marks the object modified. The string must
            // equal the property name, so renaming the property alone breaks change tracking.
            set { SetPropertyValue<string>("Flag", ref fFlag, value); }
        }
        int fId;
        /// <summary>
        /// Plain Key does not auto-generate, so a new record keeps Id 0 until the caller sets a
        /// unique value; two new records left at 0 collide on commit.
        /// </summary>
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        int fId_F;
        public int Id_F {
            get { return fId_F; }
            set { SetPropertyValue<int>("Id_F", ref fId_F, value); }
        }
        int fId_L;
        public int Id_L {
            get { return fId_L; }
            set { SetPropertyValue<int>("Id_L", ref fId_L, value); }
        }
        string fName;
        [Size(255)]
        public string Name {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        string fName_F;
        [Size(255)]
        public string Name_F {
            get { return fName_F; }
            set { SetPropertyValue<string>("Name_F", ref fName_F, value); }
        }
        string fName_L;
        [Size(255)]
        public string Name_L {
            get { return fName_L; }
            set { SetPropertyValue<string>("Name_L", ref fName_L, value); }
        }
        int fPar_Len;
        public int Par_Len {
            get { return fPar_Len; }
            set { SetPropertyValue<int>("Par_Len", ref fPar_Len, value); }
        }
        /// <summary>
        /// Par_Type is a short column, so values outside -32768..32767 cannot be stored in it.
        /// </summary>
        short fPar_Type;
        public short Par_Type {
            get { return fPar_Type; }
            set { SetPropertyValue<short>("Par_Type", ref fPar_Type, value); }
        }
        string fValPar;
        [Size(255)]
        public string ValPar {
            get { return fValPar; }
            set { SetPropertyValue<string>("ValPar", ref fValPar, value); }
        }
        /// <summary>
        /// XPO calls this constructor both for new objects and when loading rows, so it must stay
        /// and must not assume that field values are already set.
        /// </summary>
        public DBView1Record(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs only for objects created in code, not for loaded ones, which
        /// makes it the place for defaults. It sets none here, so ints start at 0 and strings at
        /// null.
        /// </summary>
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DBView1Record

    #region Class DB_In_LogDev
    /// <summary>
    /// Link row joining one DB, one L_Devices and one Regs. Each reference is stored as that
    /// object's key column and pairs, through its association name, with a collection on the
    /// referenced class.
    /// </summary>
    public class DB_In_LogDev : XPLiteObject {
        int fId;
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        DB fId_DB;
        /// <summary>
        /// The association name must match the attribute on the collection side exactly; if it
        /// differs, XPO cannot pair the two ends.
        /// </summary>
        [Association(@"DB_In_LogDevReferencesDB")]
        public DB Id_DB {
            get { return fId_DB; }
            set { SetPropertyValue<DB>("Id_DB", ref fId_DB, value); }
        }
        L_Devices fId_LD;
        [Association(@"DB_In_LogDevReferencesL_Devices")]
        public L_Devices Id_LD {
            get { return fId_LD; }
            set { SetPropertyValue<L_Devices>("Id_LD", ref fId_LD, value); }
        }
        Regs fReg_Id;
        [Association(@"DB_In_LogDevReferencesRegs")]
        [Indexed(Name = @"RegsDB_In_LogDev")]
        public Regs Reg_Id {
            get { return fReg_Id; }
            set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
        }
        public DB_In_LogDev(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DB_In_LogDev

    #region Class Delivery
    /// <summary>
    /// Derives from XPBaseObject rather than XPLiteObject and is keyed by an Id that callers must
    /// assign. It ties a text payload in BString and an Idx number to one DB and one Regs.
    /// </summary>
    public class Delivery : XPBaseObject {
        string fBString;
        /// <summary>
        /// Size(-1) requests an unlimited-length column, so BString maps to the database's
        /// large-text type rather than a 255-character one.
        /// </summary>
        [Size(-1)]
        public string BString {
            get { return fBString; }
            set { SetPropertyValue<string>("BString", ref fBString, value); }
        }
        DB fDB_Id;
        [Association(@"DeliveryReferencesDB")]
        public DB DB_Id {
            get { return fDB_Id; }
            set { SetPropertyValue<DB>("DB_Id", ref fDB_Id, value); }
        }
        int fId;
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        /// <summary>
        /// Idx is a plain int with no index or uniqueness rule here, so several Delivery rows may
        /// share one value.
        /// </summary>
        int fIdx;
        public int Idx {
            get { return fIdx; }
            set { SetPropertyValue<int>("Idx", ref fIdx, value); }
        }
        Regs fReg_Id;
        [Association(@"DeliveryReferencesRegs")]
        public Regs Reg_Id {
            get { return fReg_Id; }
            set { SetPropertyValue<Regs>("Reg_Id", ref fReg_Id, value); }
        }
        public Delivery(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion Delivery

    #region Class DevDictLinkConcretization
    /// <summary>
    /// Link row that can point to a DeviceCategory, a CDevicesDict entry, a Devices row, a
    /// NotInMapDevicesDictionary entry and a RegsDictionary entry. Nothing here requires any of
    /// these, so each reference may be null.
    /// </summary>
    public class DevDictLinkConcretization : XPLiteObject {
        CDevicesDict fCDeviceId;
        [Association(@"DevDictLinkConcretizationReferencesCDevicesDict")]
        public CDevicesDict CDeviceId {
            get { return fCDeviceId; }
            set { SetPropertyValue<CDevicesDict>("CDeviceId", ref fCDeviceId, value); }
        }
        DeviceCategory fDeviceCategoryId;
        [Association(@"DevDictLinkConcretizationReferencesDeviceCategory")]
        public DeviceCategory DeviceCategoryId {
            get { return fDeviceCategoryId; }
            set { SetPropertyValue<DeviceCategory>("DeviceCategoryId", ref fDeviceCategoryId, value); }
        }
        Devices fFDeviceId;
        [Association(@"DevDictLinkConcretizationReferencesDevices")]
        public Devices FDeviceId {
            get { return fFDeviceId; }
            set { SetPropertyValue<Devices>("FDeviceId", ref fFDeviceId, value); }
        }
        int fID;
        /// <summary>
        /// Key(true) makes XPO generate ID on first save, so new rows should leave it unset; it
        /// reads 0 until the commit assigns it.
        /// </summary>
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        NotInMapDevicesDictionary fNotInMapDeviceId;
        [Association(@"DevDictLinkConcretizationReferencesNotInMapDevicesDictionary")]
        public NotInMapDevicesDictionary NotInMapDeviceId {
            get { return fNotInMapDeviceId; }
            set { SetPropertyValue<NotInMapDevicesDictionary>("NotInMapDeviceId", ref fNotInMapDeviceId, value); }
        }
        RegsDictionary fRegId;
        [Association(@"DevDictLinkConcretizationReferencesRegsDictionary")]
        public RegsDictionary RegId {
            get { return fRegId; }
            set { SetPropertyValue<RegsDictionary>("RegId", ref fRegId, value); }
        }
        /// <summary>
        /// Filled from SlotsDict rows whose reference uses this same association name.
        /// GetCollection loads them on first access through the owning session, and the name passed
        /// to it must equal the property name.
        /// </summary>
        [Association(@"SlotsDictReferencesDevDictLinkConcretization", typeof(SlotsDict))]
        public XPCollection<SlotsDict> SlotsDicts { get { return GetCollection<SlotsDict>("SlotsDicts"); } }
        public DevDictLinkConcretization(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DevDictLinkConcretization

    #region Class DeviceCategory
    /// <summary>
    /// Auto-keyed category name that both DevDictLinkConcretization and DevLinkConcretization point
    /// to. Its two collections list the rows of each kind that reference this category.
    /// </summary>
    public class DeviceCategory : XPLiteObject {
        string fCategory;
        [Size(255)]
        public string Category {
            get { return fCategory; }
            set { SetPropertyValue<string>("Category", ref fCategory, value); }
        }
        int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        /// <summary>
        /// Pairs with DevDictLinkConcretization.DeviceCategoryId under the same association name.
        /// Adding a row here sets that row's reference to this category, and setting the reference
        /// on the row adds it here.
        /// </summary>
        [Association(@"DevDictLinkConcretizationReferencesDeviceCategory", typeof(DevDictLinkConcretization))]
        public XPCollection<DevDictLinkConcretization> DevDictLinkConcretizations { get { return GetCollection<DevDictLinkConcretization>("DevDictLinkConcretizations"); } }
        [Association(@"DevLinkConcretizationReferencesDeviceCategory", typeof(DevLinkConcretization))]
        public XPCollection<DevLinkConcretization> DevLinkConcretizations { get { return GetCollection<DevLinkConcretization>("DevLinkConcretizations"); } }
        public DeviceCategory(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DeviceCategory

    #region Class Devices
    /// <summary>
    /// Keyed by a manually assigned Id. Holds Def_* numbers, int flags and references to Vid_dev
    /// and Vid_dev_conf, and four collections list the F_devices, LDevices, Params and
    /// DevDictLinkConcretization rows that reference it.
    /// </summary>
    public class Devices : XPBaseObject {
        /// <summary>
        /// The Def_* ints start at 0 on a new object, since AfterConstruction sets nothing; callers
        /// set real values before saving.
        /// </summary>
        int fDef_Format;
        public int Def_Format {
            get { return fDef_Format; }
            set { SetPropertyValue<int>("Def_Format", ref fDef_Format, value); }
        }
        int fDef_NumTry;
        public int Def_NumTry {
            get { return fDef_NumTry; }
            set { SetPropertyValue<int>("Def_NumTry", ref fDef_NumTry, value); }
        }
        int fDef_Speed;
        public int Def_Speed {
            get { return fDef_Speed; }
            set { SetPropertyValue<int>("Def_Speed", ref fDef_Speed, value); }
        }
        int fDef_Stop;
        public int Def_Stop {
            get { return fDef_Stop; }
            set { SetPropertyValue<int>("Def_Stop", ref fDef_Stop, value); }
        }
        int fDef_TimeOut;
        public int Def_TimeOut {
            get { return fDef_TimeOut; }
            set { SetPropertyValue<int>("Def_TimeOut", ref fDef_TimeOut, value); }
        }
        int fId;
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        int fIsUse;
        /// <summary>
        /// IsUse, like Only_For_Reg, is an int rather than a bool, so any number can be stored;
        /// code reading it should not assume only 0 and 1.
        /// </summary>
        public int IsUse {
            get { return fIsUse; }
            set { SetPropertyValue<int>("IsUse", ref fIsUse, value); }
        }
        string fName;
        [Size(255)]
        public string Name {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        int fTypeDevice;
        public int TypeDevice {
            get { return fTypeDevice; }
            set { SetPropertyValue<int>("TypeDevice", ref fTypeDevice, value); }
        }
        Vid_dev fVid_dev;
        [Association(@"DevicesReferencesVid_dev")]
        public Vid_dev Vid_dev {
            get { return fVid_dev; }
            set { SetPropertyValue<Vid_dev>("Vid_dev", ref fVid_dev, value); }
        }
        Vid_dev_conf fVid_dev_conf;
        [Association(@"DevicesReferencesVid_dev_conf")]
        public Vid_dev_conf Vid_dev_conf {
            get { return fVid_dev_conf; }
            set { SetPropertyValue<Vid_dev_conf>("Vid_dev_conf", ref fVid_dev_conf, value); }
        }
        int fOnly_For_Reg;
        public int Only_For_Reg {
            get { return fOnly_For_Reg; }
            set { SetPropertyValue<int>("Only_For_Reg", ref fOnly_For_Reg, value); }
        }
        /// <summary>
        /// The collection property is named F_devicess, and the string passed to GetCollection must
        /// keep that exact spelling so XPO finds the member.
        /// </summary>
        [Association(@"F_devicesReferencesDevices", typeof(F_devices))]
        public XPCollection<F_devices> F_devicess { get { return GetCollection<F_devices>("F_devicess"); } }
        [Association(@"LDevicesReferencesDevices", typeof(LDevices))]
        public XPCollection<LDevices> LDevicesCollection { get { return GetCollection<LDevices>("LDevicesCollection"); } }
        [Association(@"ParamsReferencesDevices", typeof(Params))]
        public XPCollection<Params> ParamsCollection { get { return GetCollection<Params>("ParamsCollection"); } }
        /// <summary>
        /// Pairs with DevDictLinkConcretization.FDeviceId, so the concretization rows that name
        /// this device appear here.
        /// </summary>
        [Association(@"DevDictLinkConcretizationReferencesDevices", typeof(DevDictLinkConcretization))]
        public XPCollection<DevDictLinkConcretization> DevDictLinkConcretizations { get { return GetCollection<DevDictLinkConcretization>("DevDictLinkConcretizations"); } }
        public Devices(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion Devices

    #region Class DevLinkConcretization
    /// <summary>
    /// Auto-keyed row that ties a DeviceCategory to a C_Devices entry, an F_devices row, a
    /// NotInMapDevices entry and a Regs row. It also lists the Shapes and SlotConfiguration rows
    /// that point back at it.
    /// </summary>
    public class DevLinkConcretization : XPLiteObject {
        C_Devices fCDeviceId;
        [Association(@"DevLinkConcretizationReferencesC_Devices")]
        public C_Devices CDeviceId {
            get { return fCDeviceId; }
            set { SetPropertyValue<C_Devices>("CDeviceId", ref fCDeviceId, value); }
        }
        DeviceCategory fDeviceCategoryId;
        [Association(@"DevLinkConcretizationReferencesDeviceCategory")]
        public DeviceCategory DeviceCategoryId {
            get { return fDeviceCategoryId; }
            set { SetPropertyValue<DeviceCategory>("DeviceCategoryId", ref fDeviceCategoryId, value); }
        }
        F_devices fFDeviceId;
        [Association(@"DevLinkConcretizationReferencesF_devices")]
        public F_devices FDeviceId {
            get { return fFDeviceId; }
            set { SetPropertyValue<F_devices>("FDeviceId", ref fFDeviceId, value); }
        }
        int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        NotInMapDevices fNotInMapDeviceId;
        [Association(@"DevLinkConcretizationReferencesNotInMapDevices")]
        public NotInMapDevices NotInMapDeviceId {
            get { return fNotInMapDeviceId; }
            set { SetPropertyValue<NotInMapDevices>("NotInMapDeviceId", ref fNotInMapDeviceId, value); }
        }
        Regs fRegId;
        [Association(@"DevLinkConcretizationReferencesRegs")]
        [Indexed(Name = @"RegId")]
        public Regs RegId {
            get { return fRegId; }
            set { SetPropertyValue<Regs>("RegId", ref fRegId, value); }
        }
        /// <summary>
        /// Shapes rows reach this class under an association name different from the one used on
        /// Diagram, so each Shapes row can reference both a diagram and a concretization.
        /// </summary>
        [Association(@"ShapesReferencesDevLinkConcretization", typeof(Shapes))]
        public XPCollection<Shapes> ShapesCollection { get { return GetCollection<Shapes>("ShapesCollection"); } }
        [Association(@"SlotConfigurationReferencesDevLinkConcretization", typeof(SlotConfiguration))]
        public XPCollection<SlotConfiguration> SlotConfigurations { get { return GetCollection<SlotConfiguration>("SlotConfigurations"); } }
        public DevLinkConcretization(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DevLinkConcretization

    #region Class Dev_Desc
    /// <summary>
    /// Keyed by a manually assigned Id. Holds two dates, a period number, InvNum and SN, with no
    /// associations to other classes.
    /// </summary>
    public class Dev_Desc : XPBaseObject {
        /// <summary>
        /// A new object's DateTime fields start at DateTime.MinValue until they are set, since
        /// AfterConstruction gives no default.
        /// </summary>
        DateTime fCheck_Date;
        public DateTime Check_Date {
            get { return fCheck_Date; }
            set { SetPropertyValue<DateTime>("Check_Date", ref fCheck_Date, value); }
        }
        /// <summary>
        /// Check_Period is a bare int; no code in this class derives Check_Date from it or keeps
        /// the two in step.
        /// </summary>
        int fCheck_Period;
        public int Check_Period {
            get { return fCheck_Period; }
            set { SetPropertyValue<int>("Check_Period", ref fCheck_Period, value); }
        }
        int fId;
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        string fInvNum;
        [Size(255)]
        public string InvNum {
            get { return fInvNum; }
            set { SetPropertyValue<string>("InvNum", ref fInvNum, value); }
        }
        DateTime fProd_Date;
        public DateTime Prod_Date {
            get { return fProd_Date; }
            set { SetPropertyValue<DateTime>("Prod_Date", ref fProd_Date, value); }
        }
        string fSN;
        [Size(255)]
        public string SN {
            get { return fSN; }
            set { SetPropertyValue<string>("SN", ref fSN, value); }
        }
        public Dev_Desc(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion Dev_Desc

    #region Class Dev_Link
    /// <summary>
    /// Has no single Id; its key is the pair of columns Id_Desc and Id_Dev held in CompoundKey1, so
    /// each pair can exist only once. Both are plain ints, not references, so XPO does not load or
    /// check the linked rows.
    /// </summary>
    public class Dev_Link : XPBaseObject {
        /// <summary>
        /// A public field marked Persistent and Key makes XPO map the struct's members as key
        /// columns. Assigning this field does not go through SetPropertyValue, so no change
        /// notification is raised, and the key should be set before the first save.
        /// </summary>
        [Persistent]
        [Key]
        public CompoundKey1Struct CompoundKey1;
        public struct CompoundKey1Struct {
            /// <summary>
            /// Persistent with a name fixes the column name, here Id_Desc, so renaming the member
            /// keeps the stored column.
            /// </summary>
            [Persistent("Id_Desc")]
            public int Id_Desc;
            [Persistent("Id_Dev")]
            public int Id_Dev;
        }
        /// <summary>
        /// A new Dev_Link starts with both key members at 0, so two new objects left unset share
        /// the key (0, 0).
        /// </summary>
        public Dev_Link(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion Dev_Link

    #region Class Diagram
    /// <summary>
    /// Auto-keyed drawing settings for one Proj_Versions: size, background colours stored as ints,
    /// an optional background image with display options, and a resize factor. The Shapes rows that
    /// reference it form ShapesCollection.
    /// </summary>
    public class Diagram : XPLiteObject {
        /// <summary>
        /// Colours are kept as int values; nothing in this class converts them to or from Color.
        /// </summary>
        int fBackground_Color;
        public int Background_Color {
            get { return fBackground_Color; }
            set { SetPropertyValue<int>("Background_Color", ref fBackground_Color, value); }
        }
        int fBackground_Gradient_End_Color;
        public int Background_Gradient_End_Color {
            get { return fBackground_Gradient_End_Color; }
            set { SetPropertyValue<int>("Background_Gradient_End_Color", ref fBackground_Gradient_End_Color, value); }
        }
        string fBackground_Image_File_Name;
        [Size(255)]
        public string Background_Image_File_Name {
            get { return fBackground_Image_File_Name; }
            set { SetPropertyValue<string>("Background_Image_File_Name", ref fBackground_Image_File_Name, value); }
        }
        string fDiagramName;
        [Size(255)]
        public string DiagramName {
            get { return fDiagramName; }
            set { SetPropertyValue<string>("DiagramName", ref fDiagramName, value); }
        }
        int fHeight;
        public int Height {
            get { return fHeight; }
            set { SetPropertyValue<int>("Height", ref fHeight, value); }
        }
        int fId;
        [Key(true)]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        Proj_Versions fId_Project_Version;
        [Association(@"DiagramReferencesProj_Versions")]
        public Proj_Versions Id_Project_Version {
            get { return fId_Project_Version; }
            set { SetPropertyValue<Proj_Versions>("Id_Project_Version", ref fId_Project_Version, value); }
        }
        Image fImage;
        /// <summary>
        /// Size(-1) gives an unlimited column. ImageValueConverter turns the Image into bytes on
        /// save and back into an Image on load, so the database holds the encoded image, not the
        /// object.
        /// </summary>
        [Size(-1)]
        [ValueConverter(typeof(ImageValueConverter))]
        public Image Image {
            get { return fImage; }
            set { SetPropertyValue<Image>("Image", ref fImage, value); }
        }
        /// <summary>
        /// Image_Gamma and ResizeCoefft are doubles that start at 0 on new objects, because
        /// AfterConstruction supplies no defaults.
        /// </summary>
        double fImage_Gamma;
        public double Image_Gamma {
            get { return fImage_Gamma; }
            set { SetPropertyValue<double>("Image_Gamma", ref fImage_Gamma, value); }
        }
        bool fImage_Gray_Scale;
        public bool Image_Gray_Scale {
            get { return fImage_Gray_Scale; }
            set { SetPropertyValue<bool>("Image_Gray_Scale", ref fImage_Gray_Scale, value); }
        }
        short fImage_Layout;
        public short Image_Layout {
            get { return fImage_Layout; }
            set { SetPropertyValue<short>("Image_Layout", ref fImage_Layout, value); }
        }
        short fImage_Transparency;
        public short Image_Transparency {
            get { return fImage_Transparency; }
            set { SetPropertyValue<short>("Image_Transparency", ref fImage_Transparency, value); }
        }
        int fImage_Transparent_Color;
        public int Image_Transparent_Color {
            get { return fImage_Transparent_Color; }
            set { SetPropertyValue<int>("Image_Transparent_Color", ref fImage_Transparent_Color, value); }
        }
        double fResizeCoefft;
        public double ResizeCoefft {
            get { return fResizeCoefft; }
            set { SetPropertyValue<double>("ResizeCoefft", ref fResizeCoefft, value); }
        }
        int fWidth;
        public int Width {
            get { return fWidth; }
            set { SetPropertyValue<int>("Width", ref fWidth, value); }
        }
        [Association(@"ShapesReferencesDiagram", typeof(Shapes))]
        public XPCollection<Shapes> ShapesCollection { get { return GetCollection<Shapes>("ShapesCollection"); } }
        public Diagram(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion Diagram

    #region Class DopParams
    /// <summary>
    /// Keyed by a manually assigned Id. Belongs to one LDevices entry, carries Name, Offset, Len
    /// and a ParamType reference, and lists its DopSubParams children and the L_DopParameters rows
    /// that use it.
    /// </summary>
    public class DopParams : XPBaseObject {
        int fId;
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        LDevices fId_LD;
        [Association(@"DopParamsReferencesLDevices")]
        public LDevices Id_LD {
            get { return fId_LD; }
            set { SetPropertyValue<LDevices>("Id_LD", ref fId_LD, value); }
        }
        int fLen;
        public int Len {
            get { return fLen; }
            set { SetPropertyValue<int>("Len", ref fLen, value); }
        }
        string fName;
        [Size(255)]
        public string Name {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        /// <summary>
        /// Offset and Len are plain ints with no range check here, so negative or overlapping
        /// values are stored as given.
        /// </summary>
        int fOffset;
        public int Offset {
            get { return fOffset; }
            set { SetPropertyValue<int>("Offset", ref fOffset, value); }
        }
        ParamType fTypePar;
        [Association(@"DopParamsReferencesParamType")]
        public ParamType TypePar {
            get { return fTypePar; }
            set { SetPropertyValue<ParamType>("TypePar", ref fTypePar, value); }
        }
        /// <summary>
        /// Pairs with DopSubParams.Id_P. DopParams, DopSubParams and DopSubValue form a three-level
        /// chain in which each level's reference fills the collection one level up.
        /// </summary>
        [Association(@"DopSubParamsReferencesDopParams", typeof(DopSubParams))]
        public XPCollection<DopSubParams> DopSubParamsCollection { get { return GetCollection<DopSubParams>("DopSubParamsCollection"); } }
        [Association(@"L_DopParametersReferencesDopParams", typeof(L_DopParameters))]
        public XPCollection<L_DopParameters> L_DopParameterss { get { return GetCollection<L_DopParameters>("L_DopParameterss"); } }
        public DopParams(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DopParams

    #region Class DopSubParams
    /// <summary>
    /// Child of one DopParams through Id_P. Holds Bit_B, Bit_E, a name, a string value and a count,
    /// and its DopSubValues list the values that point back to it.
    /// </summary>
    public class DopSubParams : XPBaseObject {
        /// <summary>
        /// Bit_B and Bit_E are not checked against each other here, so Bit_B may be stored larger
        /// than Bit_E.
        /// </summary>
        int fBit_B;
        public int Bit_B {
            get { return fBit_B; }
            set { SetPropertyValue<int>("Bit_B", ref fBit_B, value); }
        }
        int fBit_E;
        public int Bit_E {
            get { return fBit_E; }
            set { SetPropertyValue<int>("Bit_E", ref fBit_E, value); }
        }
        int fId;
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        DopParams fId_P;
        [Association(@"DopSubParamsReferencesDopParams")]
        public DopParams Id_P {
            get { return fId_P; }
            set { SetPropertyValue<DopParams>("Id_P", ref fId_P, value); }
        }
        string fName;
        [Size(255)]
        public string Name {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        string fStr_val;
        [Size(255)]
        public string Str_val {
            get { return fStr_val; }
            set { SetPropertyValue<string>("Str_val", ref fStr_val, value); }
        }
        /// <summary>
        /// ValCount is stored on its own and is not kept equal to the number of items in
        /// DopSubValues by this class.
        /// </summary>
        int fValCount;
        public int ValCount {
            get { return fValCount; }
            set { SetPropertyValue<int>("ValCount", ref fValCount, value); }
        }
        [Association(@"DopSubValueReferencesDopSubParams", typeof(DopSubValue))]
        public XPCollection<DopSubValue> DopSubValues { get { return GetCollection<DopSubValue>("DopSubValues"); } }
        public DopSubParams(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DopSubParams

    #region Class DopSubValue
    /// <summary>
    /// Leaf of the DopParams chain: one string SValue under a DopSubParams, keyed by a manually
    /// assigned Id.
    /// </summary>
    public class DopSubValue : XPBaseObject {
        int fId;
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        DopSubParams fId_SP;
        /// <summary>
        /// Setting Id_SP adds this value to that parent's DopSubValues through the shared
        /// association name; leaving it null keeps the row unattached.
        /// </summary>
        [Association(@"DopSubValueReferencesDopSubParams")]
        public DopSubParams Id_SP {
            get { return fId_SP; }
            set { SetPropertyValue<DopSubParams>("Id_SP", ref fId_SP, value); }
        }
        string fSValue;
        [Size(255)]
        public string SValue {
            get { return fSValue; }
            set { SetPropertyValue<string>("SValue", ref fSValue, value); }
        }
        public DopSubValue(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DopSubValue

    #region Class DTBinding
    /// <summary>
    /// Auto-keyed pair of int ids, Id_Own_DT and Id_Adjoined_DT. They are plain columns, so XPO
    /// does not resolve them to objects or check that they exist.
    /// </summary>
    public class DTBinding : XPLiteObject {
        int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        int fId_Adjoined_DT;
        /// <summary>
        /// Each id has its own named index, so lookups by either side are served. The pair itself
        /// is not declared unique, so the same binding can be stored twice.
        /// </summary>
        [Indexed(Name=@"Id_Adjoined_DT")]
        public int Id_Adjoined_DT {
            get { return fId_Adjoined_DT; }
            set { SetPropertyValue<int>("Id_Adjoined_DT", ref fId_Adjoined_DT, value); }
        }
        int fId_Own_DT;
        [Indexed(Name=@"Id_Own_DT")]
        public int Id_Own_DT {
            get { return fId_Own_DT; }
            set { SetPropertyValue<int>("Id_Own_DT", ref fId_Own_DT, value); }
        }
        public DTBinding(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DTBinding

    #region Class DTPlacement
    /// <summary>
    /// Auto-keyed record that ties a device id and a radio-registrar id, both indexed plain ints,
    /// to RiserNumber and AppartmentNumber. The numbers start at 0 on new objects, and nothing here
    /// checks that the ids exist.
    /// </summary>
    public class DTPlacement : XPLiteObject {
        int fAppartmentNumber;
        public int AppartmentNumber {
            get { return fAppartmentNumber; }
            set { SetPropertyValue<int>("AppartmentNumber", ref fAppartmentNumber, value); }
        }
        int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        int fId_Device;
        [Indexed(Name=@"Id_Device")]
        public int Id_Device {
            get { return fId_Device; }
            set { SetPropertyValue<int>("Id_Device", ref fId_Device, value); }
        }
        int fId_RadioRegistrar;
        [Indexed(Name=@"Id_RadioRegistrar")]
        public int Id_RadioRegistrar {
            get { return fId_RadioRegistrar; }
            set { SetPropertyValue<int>("Id_RadioRegistrar", ref fId_RadioRegistrar, value); }
        }
        int fRiserNumber;
        public int RiserNumber {
            get { return fRiserNumber; }
            set { SetPropertyValue<int>("RiserNumber", ref fRiserNumber, value); }
        }
        public DTPlacement(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        }

    #endregion DTPlacement

}
