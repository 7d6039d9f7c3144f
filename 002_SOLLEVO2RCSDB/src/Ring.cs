/*
 * Persistent XPO row for one ring of a route variant. It points to its RouteVariants and Templates
 * rows, carries two connection flags and a timeout, and owns the RingDevices rows that make up the
 * ring. Its RouteVariantId association pairs with RouteVariants.Rings, so setting that reference
 * also places the ring in the variant's collection.
 */
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Ring of a route variant: a template (adapter kind) and the communication devices it passes.
    /// </summary>
    public class Ring : XPLiteObject {
        public Ring(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue(nameof(ID), ref fID, value); }
        }
        RouteVariants fRouteVariantId;
        [Association(@"RingReferencesRouteVariants")]
        public RouteVariants RouteVariantId {
            get { return fRouteVariantId; }
            set { SetPropertyValue(nameof(RouteVariantId), ref fRouteVariantId, value); }
        }
        Templates fTemplateId;
        [Association(@"RingReferencesTemplates")]
        public Templates TemplateId {
            get { return fTemplateId; }
            set { SetPropertyValue(nameof(TemplateId), ref fTemplateId, value); }
        }
        bool fSendConnectionSettingsFlag;
        public bool SendConnectionSettingsFlag {
            get { return fSendConnectionSettingsFlag; }
            set { SetPropertyValue(nameof(SendConnectionSettingsFlag), ref fSendConnectionSettingsFlag, value); }
        }
        bool fUsePacketIdentifierFlag;
        public bool UsePacketIdentifierFlag {
            get { return fUsePacketIdentifierFlag; }
            set { SetPropertyValue(nameof(UsePacketIdentifierFlag), ref fUsePacketIdentifierFlag, value); }
        }
        /// <summary>
        /// Stored as a plain integer; neither its unit nor any range check is set here.
        /// </summary>
        int fTimeout;
        public int Timeout {
            get { return fTimeout; }
            set { SetPropertyValue(nameof(Timeout), ref fTimeout, value); }
        }
        /// <summary>
        /// GetCollection loads lazily every RingDevices row whose RingId points to this ring;
        /// nothing here sorts it by Index, so callers that need device order must sort it
        /// themselves.
        /// </summary>
        [Association(@"RingDevicesReferencesRing", typeof(RingDevices))]
        public XPCollection<RingDevices> RingDevicesCollection { get { return GetCollection<RingDevices>(nameof(RingDevicesCollection)); } }
    }
}
