/*
 * Maps a registrar row through XPO. Each setter goes through SetPropertyValue so the session
 * records the change, and each XPCollection property loads related rows through an Association
 * name that must match the reference on the other class. The main form's ChangeDefaultReg reads
 * this object to fill the shared connection data: IsPort chooses between the COM fields and the
 * Ethernet fields, while TimeOut, N_Block, N_Try, NetAdr and s0 to s2 are copied for both
 * channels.
 */
using System;
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Registrar (controller) of a project version: connection settings, compiled map and the per-registrar tables.
    /// </summary>
    public class Regs : XPBaseObject {
        public Regs(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fId;
        /// <summary>
        /// Caller-assigned key (Get_MaxId + 1 in DBMClass.Create_Registrator).
        /// </summary>
        [Key]
        public int Id {
            get { return fId; }
            // Converted to text for the list item key and for the filter value in the main form.
            set { SetPropertyValue(nameof(Id), ref fId, value); }
        }
        int fSN;
        public int SN {
            get { return fSN; }
            // Shown after "№" in the main form's registrar list.
            set { SetPropertyValue(nameof(SN), ref fSN, value); }
        }
        RefPoint fId_Point;
        [Association(@"RegsReferencesRefPoint")]
        public RefPoint Id_Point {
            get { return fId_Point; }
            // May be null, in which case the main form shows no point name.
            set { SetPropertyValue(nameof(Id_Point), ref fId_Point, value); }
        }
        Proj_Versions fId_ProjVers;
        [Association(@"RegsReferencesProj_Versions")]
        public Proj_Versions Id_ProjVers {
            // The main form lists registrars by filtering on this reference with the version id.
            get { return fId_ProjVers; }
            set { SetPropertyValue(nameof(Id_ProjVers), ref fId_ProjVers, value); }
        }
        RegsDictionary fId_Prototype;
        [Association(@"RegsReferencesRegsDictionary")]
        public RegsDictionary Id_Prototype {
            get { return fId_Prototype; }
            set { SetPropertyValue(nameof(Id_Prototype), ref fId_Prototype, value); }
        }
        bool fIsActualMap;
        public bool IsActualMap {
            get { return fIsActualMap; }
            set { SetPropertyValue(nameof(IsActualMap), ref fIsActualMap, value); }
        }
        bool fIsCompil;
        public bool IsCompil {
            get { return fIsCompil; }
            set { SetPropertyValue(nameof(IsCompil), ref fIsCompil, value); }
        }
        bool fIsDel;
        public bool IsDel {
            get { return fIsDel; }
            set { SetPropertyValue(nameof(IsDel), ref fIsDel, value); }
        }
        bool fIsPort;
        /// <summary>
        /// True selects channel "com" with COM_Port, COM_Speed and COM_Parity; false selects
        /// channel "eth" with E_IP and E_Port.
        /// </summary>
        public bool IsPort {
            get { return fIsPort; }
            set { SetPropertyValue(nameof(IsPort), ref fIsPort, value); }
        }
        byte[] fCMap;
        /// <summary>
        /// Compiled configuration map written to the device.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public byte[] CMap {
            get { return fCMap; }
            set { SetPropertyValue(nameof(CMap), ref fCMap, value); }
        }
        DateTime fDate_Comp;
        public DateTime Date_Comp {
            get { return fDate_Comp; }
            set { SetPropertyValue(nameof(Date_Comp), ref fDate_Comp, value); }
        }
        string fCOM_Parity;
        [Size(50)]
        public string COM_Parity {
            get { return fCOM_Parity; }
            set { SetPropertyValue(nameof(COM_Parity), ref fCOM_Parity, value); }
        }
        string fCOM_Port;
        [Size(50)]
        public string COM_Port {
            get { return fCOM_Port; }
            set { SetPropertyValue(nameof(COM_Port), ref fCOM_Port, value); }
        }
        string fCOM_Speed;
        /// <summary>
        /// Baud rate as text; read back with int.Parse.
        /// </summary>
        [Size(50)]
        public string COM_Speed {
            get { return fCOM_Speed; }
            set { SetPropertyValue(nameof(COM_Speed), ref fCOM_Speed, value); }
        }
        string fE_IP;
        [Size(50)]
        public string E_IP {
            get { return fE_IP; }
            set { SetPropertyValue(nameof(E_IP), ref fE_IP, value); }
        }
        int fE_Port;
        public int E_Port {
            // Turned into text for data.ethernetPort and used only when IsPort is false.
            get { return fE_Port; }
            set { SetPropertyValue(nameof(E_Port), ref fE_Port, value); }
        }
        int fTimeOut;
        public int TimeOut {
            // Copied to data.portTimeout for either channel.
            get { return fTimeOut; }
            set { SetPropertyValue(nameof(TimeOut), ref fTimeOut, value); }
        }
        int fN_Block;
        public int N_Block {
            get { return fN_Block; }
            set { SetPropertyValue(nameof(N_Block), ref fN_Block, value); }
        }
        int fN_Try;
        public int N_Try {
            // Cast to byte for data.countTryToConnect, so only values 0 to 255 carry over
            // unchanged.
            get { return fN_Try; }
            set { SetPropertyValue(nameof(N_Try), ref fN_Try, value); }
        }
        int fNetAdr;
        public int NetAdr {
            // Cast to byte for data.abonent, the address that is also edited in the settings
            // dialog.
            get { return fNetAdr; }
            set { SetPropertyValue(nameof(NetAdr), ref fNetAdr, value); }
        }
        string fDescription;
        [Size(255)]
        public string Description {
            get { return fDescription; }
            set { SetPropertyValue(nameof(Description), ref fDescription, value); }
        }
        int fSRAM_Free;
        public int SRAM_Free {
            get { return fSRAM_Free; }
            set { SetPropertyValue(nameof(SRAM_Free), ref fSRAM_Free, value); }
        }
        byte[] fs0;
        /// <summary>
        /// User (s0) and admin (s1) password bytes; s2 is the encryption flag.
        /// </summary>
        public byte[] s0 {
            get { return fs0; }
            set { SetPropertyValue(nameof(s0), ref fs0, value); }
        }
        byte[] fs1;
        /// <summary>
        /// Same rule as s0, applied to data.passAdmin.
        /// </summary>
        public byte[] s1 {
            get { return fs1; }
            set { SetPropertyValue(nameof(s1), ref fs1, value); }
        }
        bool fs2;
        /// <summary>
        /// Copied directly to data.encryptionData.
        /// </summary>
        public bool s2 {
            get { return fs2; }
            set { SetPropertyValue(nameof(s2), ref fs2, value); }
        }
        [Association(@"DBReferencesRegs", typeof(DB))]
        public XPCollection<DB> DBs { get { return GetCollection<DB>(nameof(DBs)); } }
        [Association(@"DB_In_LogDevReferencesRegs", typeof(DB_In_LogDev))]
        public XPCollection<DB_In_LogDev> DB_In_LogDevs { get { return GetCollection<DB_In_LogDev>(nameof(DB_In_LogDevs)); } }
        [Association(@"DeliveryReferencesRegs", typeof(Delivery))]
        public XPCollection<Delivery> Deliveries { get { return GetCollection<Delivery>(nameof(Deliveries)); } }
        [Association(@"DevLinkConcretizationReferencesRegs", typeof(DevLinkConcretization))]
        public XPCollection<DevLinkConcretization> DevLinkConcretizations { get { return GetCollection<DevLinkConcretization>(nameof(DevLinkConcretizations)); } }
        [Association(@"F_devicesReferencesRegs", typeof(F_devices))]
        public XPCollection<F_devices> F_devicess { get { return GetCollection<F_devices>(nameof(F_devicess)); } }
        [Association(@"InitializationCommDevicesReferencesRegs", typeof(InitializationCommDevices))]
        public XPCollection<InitializationCommDevices> InitializationCommDevicesCollection { get { return GetCollection<InitializationCommDevices>(nameof(InitializationCommDevicesCollection)); } }
        [Association(@"L_DevicesReferencesRegs", typeof(L_Devices))]
        public XPCollection<L_Devices> L_Devicess { get { return GetCollection<L_Devices>(nameof(L_Devicess)); } }
        [Association(@"MB_CellReferencesRegs", typeof(MB_Cell))]
        public XPCollection<MB_Cell> MB_Cells { get { return GetCollection<MB_Cell>(nameof(MB_Cells)); } }
        [Association(@"MB_DInpReferencesRegs", typeof(MB_DInp))]
        public XPCollection<MB_DInp> MB_DInps { get { return GetCollection<MB_DInp>(nameof(MB_DInps)); } }
        [Association(@"MB_RegReferencesRegs", typeof(MB_Reg))]
        public XPCollection<MB_Reg> MB_Regs { get { return GetCollection<MB_Reg>(nameof(MB_Regs)); } }
        [Association(@"Map_ParamsReferencesRegs", typeof(Map_Params))]
        public XPCollection<Map_Params> Map_Paramss { get { return GetCollection<Map_Params>(nameof(Map_Paramss)); } }
        [Association(@"P104HeadReferencesRegs", typeof(P104Head))]
        public XPCollection<P104Head> P104Heads { get { return GetCollection<P104Head>(nameof(P104Heads)); } }
        [Association(@"ResetCommDevicesReferencesRegs", typeof(ResetCommDevices))]
        public XPCollection<ResetCommDevices> ResetCommDevicesCollection { get { return GetCollection<ResetCommDevices>(nameof(ResetCommDevicesCollection)); } }
        [Association(@"RoutesReferencesRegs", typeof(Routes))]
        public XPCollection<Routes> RoutesCollection { get { return GetCollection<Routes>(nameof(RoutesCollection)); } }
        [Association(@"TATReferencesRegs", typeof(TAT))]
        public XPCollection<TAT> TATs { get { return GetCollection<TAT>(nameof(TATs)); } }
        [Association(@"TimeTableReferencesRegs", typeof(TimeTable))]
        public XPCollection<TimeTable> TimeTables { get { return GetCollection<TimeTable>(nameof(TimeTables)); } }
    }
}
