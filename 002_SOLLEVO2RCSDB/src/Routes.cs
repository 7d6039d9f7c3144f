/*
 * Persistent XPO row for one route of a registrar: owning Regs, position, channel number, a
 * HasFrames flag and the route bytes as text, with F_devices and RouteVariants rows hanging off
 * it. Unlike the other rows in this group it derives from XPBaseObject with a plain key, so Id is
 * not generated and must be set before the object is saved.
 */
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Route of a registrar channel; BString holds the route bytes as hex text once HasFrames is set.
    /// </summary>
    public class Routes : XPBaseObject {
        public Routes(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fId;
        /// <summary>
        /// Caller-assigned key (Get_MaxId + 1).
        /// </summary>
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue(nameof(Id), ref fId, value); }
        }
        Regs fReg_Id;
        [Association(@"RoutesReferencesRegs")]
        public Regs Reg_Id {
            get { return fReg_Id; }
            set { SetPropertyValue(nameof(Reg_Id), ref fReg_Id, value); }
        }
        int fIdx;
        public int Idx {
            get { return fIdx; }
            set { SetPropertyValue(nameof(Idx), ref fIdx, value); }
        }
        int fNChannel;
        public int NChannel {
            get { return fNChannel; }
            set { SetPropertyValue(nameof(NChannel), ref fNChannel, value); }
        }
        bool fHasFrames;
        public bool HasFrames {
            get { return fHasFrames; }
            set { SetPropertyValue(nameof(HasFrames), ref fHasFrames, value); }
        }
        string fBString;
        /// <summary>
        /// Unlimited size maps to a text column, so long hex text is not cut to the default string
        /// length.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string BString {
            get { return fBString; }
            set { SetPropertyValue(nameof(BString), ref fBString, value); }
        }
        [Association(@"F_devicesReferencesRoutes", typeof(F_devices))]
        public XPCollection<F_devices> F_devicess { get { return GetCollection<F_devices>(nameof(F_devicess)); } }
        [Association(@"RouteVariantsReferencesRoutes", typeof(RouteVariants))]
        public XPCollection<RouteVariants> RouteVariantsCollection { get { return GetCollection<RouteVariants>(nameof(RouteVariantsCollection)); } }
    }
}
