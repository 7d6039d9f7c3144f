/*
 * Persistent XPO row for a slot of a concrete device link. It carries only a generated ID and the
 * DevLinkConcretization it belongs to, paired by association name with the collection on that
 * class.
 */
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Slot of a concrete device link, like SlotsDict for dictionary links.
    /// </summary>
    public class SlotConfiguration : XPLiteObject {
        public SlotConfiguration(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue(nameof(ID), ref fID, value); }
        }
        DevLinkConcretization fDeviceId;
        [Association(@"SlotConfigurationReferencesDevLinkConcretization")]
        public DevLinkConcretization DeviceId {
            get { return fDeviceId; }
            set { SetPropertyValue(nameof(DeviceId), ref fDeviceId, value); }
        }
    }
}
