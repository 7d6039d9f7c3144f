/*
 * Persistent XPO link row that places one C_Devices in a Ring. The device order within a ring is
 * held only in Index, and the database generates ID on save.
 */
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Communication device in a ring, ordered by Index.
    /// </summary>
    public class RingDevices : XPLiteObject {
        public RingDevices(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue(nameof(ID), ref fID, value); }
        }
        Ring fRingId;
        [Association(@"RingDevicesReferencesRing")]
        public Ring RingId {
            get { return fRingId; }
            set { SetPropertyValue(nameof(RingId), ref fRingId, value); }
        }
        C_Devices fDeviceId;
        [Association(@"RingDevicesReferencesC_Devices")]
        public C_Devices DeviceId {
            get { return fDeviceId; }
            set { SetPropertyValue(nameof(DeviceId), ref fDeviceId, value); }
        }
        /// <summary>
        /// Gaps and duplicates are not checked here; two devices with equal Index have no defined
        /// order between them.
        /// </summary>
        int fIndex;
        public int Index {
            get { return fIndex; }
            set { SetPropertyValue(nameof(Index), ref fIndex, value); }
        }
    }
}
