/*
 * Stores one entry for a kind of device: a name, two address strings with their own length limits,
 * a NetAddressSize string, an indexed ActualFieldsCode and a link to a Vid_dev. The entry sits on
 * the collection side of two associations. It holds the NotInMapDevices that name it as their
 * Id_Prototype and the DevDictLinkConcretization rows that refer to it, so reassigning or removing
 * an entry changes what those collections return.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class NotInMapDevicesDictionary :  XPLiteObject
        {        
            public NotInMapDevicesDictionary(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            int fActualFieldsCode;
            /// <summary>
            /// The index only speeds lookups by this code and is not unique, so several entries may
            /// share one value.
            /// </summary>
            [Indexed(Name = @"ActualFieldsCode")]
            public int ActualFieldsCode
            {
                get { return fActualFieldsCode; }
                set { SetPropertyValue(nameof(ActualFieldsCode), ref fActualFieldsCode, value); }
            }
            string fConcentratorAddress;
            /// <summary>
            /// This field is limited to 50 characters, narrower than the 255 used by the same-named
            /// field on NotInMapDevices. Values copied between the two classes must fit this limit.
            /// </summary>
            [Size(50)]
            public string ConcentratorAddress
            {
                get { return fConcentratorAddress; }
                set { SetPropertyValue(nameof(ConcentratorAddress), ref fConcentratorAddress, value); }
            }
            int fID;
            [Key(true)]
            public int ID
            {
                get { return fID; }
                set { SetPropertyValue(nameof(ID), ref fID, value); }
            }
            string fName;
            [Size(255)]
            public string Name
            {
                get { return fName; }
                set { SetPropertyValue(nameof(Name), ref fName, value); }
            }
            string fNetAddress;
            [Size(50)]
            public string NetAddress
            {
                get { return fNetAddress; }
                set { SetPropertyValue(nameof(NetAddress), ref fNetAddress, value); }
            }
            string fNetAddressSize;
            [Size(255)]
            public string NetAddressSize
            {
                get { return fNetAddressSize; }
                set { SetPropertyValue(nameof(NetAddressSize), ref fNetAddressSize, value); }
            }
            Vid_dev fVid_dev;
            [Association(@"NotInMapDevicesDictionaryReferencesVid_dev")]
            public Vid_dev Vid_dev
            {
                get { return fVid_dev; }
                set { SetPropertyValue(nameof(Vid_dev), ref fVid_dev, value); }
            }
            [Association(@"DevDictLinkConcretizationReferencesNotInMapDevicesDictionary", typeof(DevDictLinkConcretization))]
            public XPCollection<DevDictLinkConcretization> DevDictLinkConcretizations { get { return GetCollection<DevDictLinkConcretization>(nameof(DevDictLinkConcretizations)); } }
            /// <summary>
            /// XPO fills this from the NotInMapDevices rows whose Id_Prototype is this entry, and
            /// adding an item here sets that reference on the item.
            /// </summary>
            [Association(@"NotInMapDevicesReferencesNotInMapDevicesDictionary", typeof(NotInMapDevices))]
            public XPCollection<NotInMapDevices> NotInMapDevicesCollection { get { return GetCollection<NotInMapDevices>(nameof(NotInMapDevicesCollection)); } }
        }

}
