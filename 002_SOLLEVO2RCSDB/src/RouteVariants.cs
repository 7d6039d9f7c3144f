/*
 * Persistent XPO row for one variant of a Routes row. Its Rings pair with Ring.RouteVariantId, so
 * a ring whose RouteVariantId is set to this variant shows up in Rings.
 */
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// One variant of a route, made of rings.
    /// </summary>
    public class RouteVariants : XPLiteObject {
        public RouteVariants(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue(nameof(ID), ref fID, value); }
        }
        Routes fRouteId;
        [Association(@"RouteVariantsReferencesRoutes")]
        public Routes RouteId {
            get { return fRouteId; }
            set { SetPropertyValue(nameof(RouteId), ref fRouteId, value); }
        }
        [Association(@"RingReferencesRouteVariants", typeof(Ring))]
        public XPCollection<Ring> Rings { get { return GetCollection<Ring>(nameof(Rings)); } }
    }
}
