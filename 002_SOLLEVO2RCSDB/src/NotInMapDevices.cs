/*
 * Stores a device record with a name and two address strings. Id_Prototype links it to one
 * NotInMapDevicesDictionary entry, and DevLinkConcretizations gathers the DevLinkConcretization
 * rows that refer to it. Id_Prototype and the dictionary's NotInMapDevicesCollection are the two
 * ends of one XPO association, matched by their shared association name, so XPO keeps the two
 * sides in step when either is changed.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class NotInMapDevices :  XPLiteObject
        {        
            public NotInMapDevices(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            int fID;
            [Key(true)]
            public int ID
            {
                get { return fID; }
                set { SetPropertyValue(nameof(ID), ref fID, value); }
            }
            NotInMapDevicesDictionary fId_Prototype;
            /// <summary>
            /// This string must match the one on
            /// NotInMapDevicesDictionary.NotInMapDevicesCollection exactly, or XPO cannot pair the
            /// reference with that collection when it builds its metadata.
            /// </summary>
            [Association(@"NotInMapDevicesReferencesNotInMapDevicesDictionary")]
            public NotInMapDevicesDictionary Id_Prototype
            {
                get { return fId_Prototype; }
                set { SetPropertyValue(nameof(Id_Prototype), ref fId_Prototype, value); }
            }
            string fName;
            [Size(255)]
            public string Name
            {
                get { return fName; }
                set { SetPropertyValue(nameof(Name), ref fName, value); }
            }
            string fConcentratorAddress;
            [Size(255)]
            public string ConcentratorAddress
            {
                get { return fConcentratorAddress; }
                set { SetPropertyValue(nameof(ConcentratorAddress), ref fConcentratorAddress, value); }
            }
            string fNetAddress;
            [Size(255)]
            public string NetAddress
            {
                get { return fNetAddress; }
                set { SetPropertyValue(nameof(NetAddress), ref fNetAddress, value); }
            }
            /// <summary>
            /// XPO loads this collection lazily on first access, and the DevLinkConcretization
            /// class must declare a reference property under this same association name.
            /// </summary>
            [Association(@"DevLinkConcretizationReferencesNotInMapDevices", typeof(DevLinkConcretization))]
            public XPCollection<DevLinkConcretization> DevLinkConcretizations { get { return GetCollection<DevLinkConcretization>(nameof(DevLinkConcretizations)); } }
        }

}
