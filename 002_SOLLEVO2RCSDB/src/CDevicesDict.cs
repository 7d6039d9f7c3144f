/*
 * Maps one persistent device-dictionary record for XPO: short and int settings, flags, addressing
 * strings and a TCP port, plus a reference to a Vid_dev record and two collections of dependent
 * objects. Every setter goes through SetPropertyValue, which stores the value and marks the object
 * as changed, so the owning Session writes it on commit. The Vid_dev reference and both
 * collections are resolved through the Session passed to the constructor, so the object must stay
 * attached to that Session while they are used.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace SOLLEVO._2RCS_DB {
    public class CDevicesDict : XPLiteObject {
        private int fActual_Fields_Code;
        /// <summary>
        /// Indexed under the given name so filters on this column can use a database index; it is a
        /// plain int, not a reference to another persistent object.
        /// </summary>
        [Indexed(Name = "Actual_Fields_Code")]
        public int Actual_Fields_Code {
            get { return fActual_Fields_Code; }
            set { SetPropertyValue<int>("Actual_Fields_Code", ref fActual_Fields_Code, value); }
        }
        private bool fBaseRemoteStationFlag;
        public bool BaseRemoteStationFlag {
            get { return fBaseRemoteStationFlag; }
            set { SetPropertyValue<bool>("BaseRemoteStationFlag", ref fBaseRemoteStationFlag, value); }
        }
        private short fDef_Format;
        public short Def_Format {
            get { return fDef_Format; }
            set { SetPropertyValue<short>("Def_Format", ref fDef_Format, value); }
        }
        private short fDef_NumTry;
        public short Def_NumTry {
            get { return fDef_NumTry; }
            set { SetPropertyValue<short>("Def_NumTry", ref fDef_NumTry, value); }
        }
        private short fDef_Speed;
        public short Def_Speed {
            get { return fDef_Speed; }
            set { SetPropertyValue<short>("Def_Speed", ref fDef_Speed, value); }
        }
        private short fDef_Stop;
        public short Def_Stop {
            get { return fDef_Stop; }
            set { SetPropertyValue<short>("Def_Stop", ref fDef_Stop, value); }
        }
        private short fDef_TimeOut;
        public short Def_TimeOut {
            get { return fDef_TimeOut; }
            set { SetPropertyValue<short>("Def_TimeOut", ref fDef_TimeOut, value); }
        }
        private bool fEncapsulation;
        public bool Encapsulation {
            get { return fEncapsulation; }
            set { SetPropertyValue<bool>("Encapsulation", ref fEncapsulation, value); }
        }
        private bool fEncapsulationCustomization;
        public bool EncapsulationCustomization {
            get { return fEncapsulationCustomization; }
            set { SetPropertyValue<bool>("EncapsulationCustomization", ref fEncapsulationCustomization, value); }
        }
        private int fID;
        /// <summary>
        /// Key(true) lets XPO generate the value on first save, so a new object has no usable ID
        /// until its Session commits.
        /// </summary>
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        private string fInitString;
        /// <summary>
        /// Size(255) sets the column width XPO uses for this string; the other string properties
        /// below use the same limit.
        /// </summary>
        [Size(255)]
        public string InitString {
            get { return fInitString; }
            set { SetPropertyValue<string>("InitString", ref fInitString, value); }
        }
        private string fIP_Address;
        [Size(255)]
        public string IP_Address {
            get { return fIP_Address; }
            set { SetPropertyValue<string>("IP_Address", ref fIP_Address, value); }
        }
        private string fName;
        [Size(255)]
        public string Name {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        private string fNetAddressSize;
        [Size(255)]
        public string NetAddressSize {
            get { return fNetAddressSize; }
            set { SetPropertyValue<string>("NetAddressSize", ref fNetAddressSize, value); }
        }
        private string fPhoneNumber;
        [Size(255)]
        public string PhoneNumber {
            get { return fPhoneNumber; }
            set { SetPropertyValue<string>("PhoneNumber", ref fPhoneNumber, value); }
        }
        private string fProtocol;
        [Size(255)]
        public string Protocol {
            get { return fProtocol; }
            set { SetPropertyValue<string>("Protocol", ref fProtocol, value); }
        }
        private string fRadioFrequency;
        [Size(255)]
        public string RadioFrequency {
            get { return fRadioFrequency; }
            set { SetPropertyValue<string>("RadioFrequency", ref fRadioFrequency, value); }
        }
        private int fRouteTemplateId;
        /// <summary>
        /// Another indexed plain int column; it has no Association attribute, so XPO does not
        /// resolve it to an object.
        /// </summary>
        [Indexed(Name = "RouteTemplateId")]
        public int RouteTemplateId {
            get { return fRouteTemplateId; }
            set { SetPropertyValue<int>("RouteTemplateId", ref fRouteTemplateId, value); }
        }
        private int fTCP_Port;
        public int TCP_Port {
            get { return fTCP_Port; }
            set { SetPropertyValue<int>("TCP_Port", ref fTCP_Port, value); }
        }
        private Vid_dev fVid_dev;
        /// <summary>
        /// XPO pairs this reference by association name with a collection on Vid_dev, and stores
        /// the referenced object's key in this record's column.
        /// </summary>
        [Association("CDevicesDictReferencesVid_dev")]
        public Vid_dev Vid_dev {
            get { return fVid_dev; }
            set { SetPropertyValue<Vid_dev>("Vid_dev", ref fVid_dev, value); }
        }
        /// <summary>
        /// GetCollection builds the collection on first access from the C_Devices objects whose
        /// reference uses this association name; the collection belongs to this object and is not
        /// replaced.
        /// </summary>
        [Association("C_DevicesReferencesCDevicesDict", typeof(C_Devices))]
        public XPCollection<C_Devices> C_Devicess {
            get { return GetCollection<C_Devices>("C_Devicess"); }
        }
        [Association("DevDictLinkConcretizationReferencesCDevicesDict", typeof(DevDictLinkConcretization))]
        public XPCollection<DevDictLinkConcretization> DevDictLinkConcretizations {
            get { return GetCollection<DevDictLinkConcretization>("DevDictLinkConcretizations"); }
        }
        public CDevicesDict(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs only for objects created in code, not for ones XPO loads, so
        /// defaults for new records belong here; it now only calls the base.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
    }

}
